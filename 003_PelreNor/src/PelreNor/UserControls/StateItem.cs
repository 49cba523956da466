/*
 * A single status row that shows a name label and a status image, both set through write-only
 * properties.
 */
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls
{
    public partial class StateItem : UserControl
    {
        public bool ValueItem
        {
            set
            {
                // True shows the green circle image and false shows the yellow one.
                panelImage.BackgroundImage = value ? PelreNor.Properties.Resources.CircleGreen : PelreNor.Properties.Resources.CircleYellow;
            }
        }

        public string NameItem
        {
            set
            {
                labName.Text = value;
            }
        }

        public StateItem()
        {
            InitializeComponent();
        }
    }
}
