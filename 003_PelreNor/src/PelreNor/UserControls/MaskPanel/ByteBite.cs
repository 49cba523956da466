using System;

namespace PelreNor.UserControls.MaskPanel
{
    /// <summary>
    /// расчет позиции байтной маски
    /// </summary>
    public class ByteBite
    {
        /// <summary>
        /// Gets or sets the byte.
        /// </summary>
        public int Byte { get; set; }
        /// <summary>
        /// Gets or sets the bite.
        /// </summary>
        public int Bite { get; set; }

        /// <summary>
        /// Holds the byte and bit position that CalculateByte computes for a tile index.
        /// </summary>
        public ByteBite()
        {

        }
    }
}
