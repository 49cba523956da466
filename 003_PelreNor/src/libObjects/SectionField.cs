/*
 * Describes one field with an element kind, an index, a shift and text.
 */
using System;


namespace libObjects
{
    public class SectionField
    {
        /// <summary>
        /// None = 0 is the TypeEllement value of a new instance until it is set.
        /// </summary>
        public enum enTypeEllement
        {
            None = 0,
            RR = 1,
            Zone = 2,
            Identificator = 3,
            Script = 4,
            Rele = 5,
        }

        public enTypeEllement TypeEllement { get; set; }
        public int Index { get; set; }
        public int Shift { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Delegates to Func.AsciiArrayToString and does not assign Text.
        /// </summary>
        public string GetText(byte[] arr)
        {
            return Func.AsciiArrayToString(arr);
        }

    }

}
