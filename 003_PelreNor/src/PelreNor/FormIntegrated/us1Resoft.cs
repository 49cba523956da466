/*
 * A user control that shows only a page header, laid out entirely by InitializeComponent.
 */
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    public partial class us1Resoft : UserControl
    {
        public us1Resoft()
        {
            InitializeComponent();
        }
    }
}
