/*
 * A plain data holder for a menu entry: its text, enum value, image and enabled flag.
 */
using System.Drawing;

namespace libObjects
{
    public class ItemForMenu
    {
        public string NameItem { get; set; }
        public EnTypeItemsMenu ValueItem { get; set; }
        public Image ImageItem { get; set; }
        public bool Enabled { get; set; }
    }
}
