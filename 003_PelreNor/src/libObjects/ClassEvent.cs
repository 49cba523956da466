/*
 * A hub of events for passing notices between parts of the program. Each public method raises its
 * matching event with the arguments it receives and does nothing when no handler is attached.
 * WriteVisible also sets a WritePart flag for the named part first, so those flags accumulate
 * until WritePart.SetAllFlag resets them.
 */
using PelreNor.UserControls.DeviceList;
using System.Windows.Forms;

namespace libObjects
{
    public class ClassEvent
    {
        public delegate void WriteVisibleD(string part);
        public event WriteVisibleD WriteVisibleEvent;
        /// <summary>
        /// Only four part names are recognised, and the match is case-sensitive. "Zone" sets
        /// WritePart.Device rather than a flag of its own. Any other string, including an empty
        /// one, sets nothing and raises no event.
        /// </summary>
        public void WriteVisible(string part)
        {
            switch (part)
            {
                case "General":
                    WritePart.General = true;
                    WriteVisibleEvent?.Invoke(part);
                    break;
                case "Zone":
                    WritePart.Device = true;
                    WriteVisibleEvent?.Invoke(part);
                    break;
                case "Key":
                    WritePart.Key = true;
                    WriteVisibleEvent?.Invoke(part);
                    break;
                case "Modem":
                    WritePart.Modem = true;
                    WriteVisibleEvent?.Invoke(part);
                    break;

                default:
                    break;
            }
        }
        public delegate void AddKeyD(string part, Key key);
        public event AddKeyD AddKeyEvent;
        public void AddKey(string part, Key key)
        {
            AddKeyEvent?.Invoke(part, key);
        }
        public delegate void AddDeviceD(string part, RDevice device);
        public event AddDeviceD AddDeviceEvent;
        public void AddDevice(string part, RDevice device)
        {
            AddDeviceEvent?.Invoke(part, device);
        }
        /// <summary>
        /// The identifier array is passed to handlers without copying, so each handler sees the
        /// caller's array.
        /// </summary>
        public delegate void FindDeviceD(string part, byte[] indentificator);
        public event FindDeviceD FindDeviceEvent;
        public void FindDevice(string part, byte[] indentificator)
        {
            FindDeviceEvent?.Invoke(part, indentificator);
        }
        public delegate void FindNoDeviceD(string part, byte[] indentificator);
        public event FindNoDeviceD FindNoDeviceEvent;
        public void FindNoDevice(string part, byte[] indentificator)
        {
            FindNoDeviceEvent?.Invoke(part, indentificator);
        }
        public delegate void BlockFormD(string part);
        public event BlockFormD BlockFormEvent;
        /// <summary>
        /// part defaults to an empty string, so a caller that names no part still raises the event
        /// with "" rather than null.
        /// </summary>
        public void BlockForm(string part = "")
        {
            BlockFormEvent?.Invoke(part);
        }
        public delegate void UnBlockFormD(string part);
        public event UnBlockFormD UnBlockFormEvent;
        public void UnBlockForm(string part = "")
        {
            UnBlockFormEvent?.Invoke(part);
        }
        public delegate void CheckPartProgramD(string part);
        public event CheckPartProgramD CheckPartProgramEvent;
        public void CheckPartProgram(string part = "")
        {
            CheckPartProgramEvent?.Invoke(part);
        }
    }
}
