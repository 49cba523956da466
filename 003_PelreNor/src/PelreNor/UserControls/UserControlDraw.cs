using System.Windows.Forms;

namespace PelreNor.UserControls
{
    /// <summary>
    /// Base of the settings pages that fill their controls from StaticData.Pribor in DrawTable.
    /// </summary>
    public class UserControlDraw : UserControl
    {
        /// <summary>
        /// Redraws the page from the model; a page without a table of its own only repaints.
        /// </summary>
        public virtual void DrawTable()
        {
            Invalidate();
        }
    }
}
