/*
 * Four global flags, one per configuration part, which ClassEvent.WriteVisible sets to true one at
 * a time.
 */
namespace libObjects
{
    public static class WritePart
    {
        public static bool General { get; set; } = false;
        public static bool Device { get; set; } = false;
        public static bool Key { get; set; } = false;
        public static bool Modem { get; set; } = false;

        /// <summary>
        /// Sets all four to one value; passing false clears every flag that WriteVisible has set.
        /// </summary>
        public static void SetAllFlag(bool flag)
        {
            General = flag;
            Device = flag;
            Key = flag;
            Modem = flag;
        }
    }
}
