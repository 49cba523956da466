/*
 * Title header whose _name setter sets the label text and widens the underline bar to the label's
 * width.
 */
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public partial class namePage : UserControl
    {
        public namePage()
        {
            InitializeComponent();
        }

        public string _name
        {
            get
            {
                return label6.Text;
            }
            set
            {
                label6.Text = value;
                label6.Refresh();

                // label6 is AutoSize, so its width follows the new text, and the bar is matched to
                // it.
                panel3.Width = label6.Width;
            }
        }

    }
}
