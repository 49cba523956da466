/*
 * Shows one journal entry as a time label and an event text label inside panelBase, and hides or
 * shows itself by event type. DrawForm fills the labels and stores the entry. UpdateForm then
 * reads the stored entry's TypeEvent and sets the control's own Visible from the matching flag of
 * the given filter.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using libObjects;

#endregion

namespace PelreNor.UserControls.Journal {
    public partial class JournalItemUs : UserControl {
        private JournalItem ji;

        // конструктор -------------------------------------------------
        public JournalItemUs() {
            InitializeComponent();
        }

        // отрисовка формы ---------------------------------------------
        public void DrawForm(JournalItem _ji) {
            // On the error path below the panel stays hidden and the entry is not stored in ji, so
            // a later UpdateForm sees only what ji already held.
            panelBase.Visible = false;
            // проверка на ошибку разбора события
            if (_ji.Error) {
                labTextEvent.Text = "Не удалось расшифровать событие";
                labTextEvent.ForeColor = Color.Red;
                labDate.Text = "---";
                return;
            }
            ji = _ji;

            // With logging on, the time is prefixed with the entry number; for example, number 17
            // gives "№17 | " followed by the display time.
            if (StaticData.Logging) {
                labDate.Text = "№" + ji.Number + " | ";
                labDate.Text+=ji.GetDisplayTime();
            } else {
                labDate.Text = ji.GetDisplayTime();
            }
            
            labTextEvent.Text = ji.GetDisplayEvent();
            panelBase.Visible = true;
        }

        // обновление формы ---------------------------------------------
        public void UpdateForm(JournalItem.TransportFilter tFilter) {
            // Hidden first, so an entry that is null or failed to parse leaves the panel hidden
            // while the control's own Visible stays as it was.
            panelBase.Visible = false;

            // проверка на ошибку разбора события
            if(ji == null || ji.Error)
                return;

            bool flagVisible = false;
            // An event type with no case here keeps flagVisible false, so the control is hidden.
            switch(ji.TypeEvent) {
                case JournalItem.EnTypeEvent.Norma: {
                    flagVisible = tFilter.Norma;
                    break;
                }
                case JournalItem.EnTypeEvent.Fault: {
                    flagVisible = tFilter.Fault;
                    break;
                }
                case JournalItem.EnTypeEvent.Alarm: {
                    flagVisible = tFilter.Alarm;
                    break;
                }
                case JournalItem.EnTypeEvent.Fire: {
                    flagVisible = tFilter.Fire;
                    break;
                }
                case JournalItem.EnTypeEvent.Action: {
                    flagVisible = tFilter.Action;
                    break;
                }
                case JournalItem.EnTypeEvent.Neutral: {
                    flagVisible = tFilter.Neutral;
                    break;
                }
            }
            // The panel is always shown again; whether the entry passes the filter is carried by
            // the control's own Visible.
            panelBase.Visible = true;
            this.Visible = flagVisible;
        }
    }
}
