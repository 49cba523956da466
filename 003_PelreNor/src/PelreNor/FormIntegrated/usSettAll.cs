/*
 * Builds a settings page with three captioned, scrollable section panels through
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace PelreNor.FormIntegrated {
    public partial class usSettAll : UserControl {
        public usSettAll() {
            InitializeComponent();
        }
    }
}
