using PelreNor.UserControls.KeyF.KeyFNoMask;

namespace PelreNor.UserControls.DeviceF.DeviceFNoMask
{
    /// <summary>
    /// The add-mode panel of the device list: the same panel as the key list's, with its OK and
    /// Cancel buttons and help text.
    /// </summary>
    public class ItemDeviceNoMaskAdd : ItemKeyNoMaskAdd
    {
    }
}
