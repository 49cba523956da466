/*
 * Holds a single global switch, DeleteDevice, which starts true and can be changed by any code.
 */
namespace libObjects
{
    public static class MessagePermission
    {
        public static bool DeleteDevice { get; set; } = true;
    }
}
