// Stand-in for IPAddressControlLib.IPAddressControl (outside control, not in any registry):
// a box holding a dotted IPv4 address; IPAddress is parsed from its text, empty parts count 0.
using System;
using System.Net;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        /// <summary>Whether Tab moves between the four parts; the box is one field here, so Tab always leaves it.</summary>
        public bool AllowInternalTab { get; set; }

        /// <summary>Height follows the font.</summary>
        public bool AutoHeight
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }

        public IPAddress IPAddress
        {
            get
            {
                var b = new byte[4];
                var parts = Text.Split('.');
                for (int i = 0; i < 4 && i < parts.Length; i++)
                {
                    int v;
                    if (int.TryParse(parts[i].Trim(), out v) && v >= 0 && v <= 255) b[i] = (byte)v;
                }
                return new IPAddress(b);
            }
        }
    }
}
