/*
 * Each property is computed on every access: it calls Blank and returns a new Bitmap of a fixed
 * size. Square sizes are 16, 24, 32, 48 and 64, used for icons, buttons, tabs and a tile, plus one
 * wide bitmap. Two reads of the same property give two separate objects. Each one belongs to the
 * code that read it, and disposing it is that code's job.
 */
using System.Drawing;

namespace PelreNor.Properties
{
    /// <summary>
    /// The program's images. The art is missing: each one is a blank, transparent placeholder
    /// of the size the screens lay it out at.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Bitmap throws ArgumentException for a zero or negative size. Every size listed below is
        /// positive.
        /// </summary>
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        /// <summary>
        /// Expression-bodied, so nothing is cached. A screen that reuses an image must keep its own
        /// reference.
        /// </summary>
        internal static Bitmap Add => Blank(24, 24);
        internal static Bitmap Add_block => Blank(24, 24);
        internal static Bitmap Back => Blank(24, 24);
        internal static Bitmap cancel_32 => Blank(32, 32);
        internal static Bitmap cbNo => Blank(16, 16);
        internal static Bitmap CBTab => Blank(48, 48);
        internal static Bitmap cbYes => Blank(16, 16);
        internal static Bitmap CircleBlue => Blank(16, 16);
        internal static Bitmap CircleGreen => Blank(16, 16);
        internal static Bitmap CircleRed => Blank(16, 16);
        internal static Bitmap CircleYellow => Blank(16, 16);
        internal static Bitmap Connect => Blank(32, 32);
        internal static Bitmap del => Blank(16, 16);
        internal static Bitmap Delete => Blank(24, 24);
        internal static Bitmap Delete_block => Blank(24, 24);
        internal static Bitmap Disconnect => Blank(32, 32);
        internal static Bitmap edit => Blank(24, 24);
        internal static Bitmap edit_block => Blank(24, 24);
        internal static Bitmap events => Blank(32, 32);
        internal static Bitmap fire => Blank(32, 32);
        /// <summary>
        /// The only size that isn't square: 200 wide, 40 high.
        /// </summary>
        internal static Bitmap FonBottom => Blank(200, 40);
        internal static Bitmap FonPlitka => Blank(64, 64);
        internal static Bitmap keyTab => Blank(48, 48);
        internal static Bitmap modemTab => Blank(48, 48);
        internal static Bitmap Ok => Blank(24, 24);
        internal static Bitmap partTab => Blank(48, 48);
        internal static Bitmap pog => Blank(32, 32);
        internal static Bitmap section_collapsed => Blank(16, 16);
        internal static Bitmap section_expanded => Blank(16, 16);
        internal static Bitmap secure => Blank(32, 32);
        internal static Bitmap sett => Blank(24, 24);
        internal static Bitmap zoneTab => Blank(48, 48);
    }
}
