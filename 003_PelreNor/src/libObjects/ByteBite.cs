/*
 * Holds two integer properties, Byte and Bite, with no logic.
 */
using System;

namespace libObjects
{
    public class ByteBite
    {
        public int Byte { get; set; }
        public int Bite { get; set; }
    }
}
