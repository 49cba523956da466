/*
 * Rebuilds a zone table: DrawTable disposes old header and row controls, clears the control, adds
 * a header, then stacks one usZone row per entry in StaticData.Pribor.Zones. The constructor only
 * loads the designer layout, so rows appear after DrawTable is called.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using PelreNor.UserControls;
using libObjects;

namespace PelreNor.FormIntegrated {
    public partial class us2Zone : UserControl {
        int startX = 50;
        int startY = 70;
        int widthRow = 1100;
        public us2Zone() {
            InitializeComponent();
        }

        public void DrawTable() {
            //сначала чистим всё
            foreach (Control old in this.Controls.OfType<Control>().Where(c => c is HeaderTableZone || c is usZone).ToList())
                old.Dispose();
            // Clear detaches every remaining child, so each call starts empty.
            this.Controls.Clear();

            // рисуем заговок
            HeaderTableZone htz = new HeaderTableZone();
            htz.Location = new Point(startX, 25);
            htz.Size = new Size(1100, 27);
            this.Controls.Add(htz);


            // координаты столбца
            int y = startY;
            for (int i = 0; i < StaticData.Pribor.Zones.Count; i++) {
                usZone uz = new usZone();
                uz._indexZone = i;
                uz.Location = new Point(startX, y);
                uz.Size = new Size(widthRow, 43);

                // заполняем данными
                uz.DrawControl();

                this.Controls.Add(uz);

                // Uses the row's height after DrawControl; with 43 each, rows start at 70, 113,
                // 156.
                y = y + uz.Height;
            }
        }
    }
}
