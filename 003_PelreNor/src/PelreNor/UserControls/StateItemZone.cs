/*
 * Renders one zone tile with its number and a name looked up in StaticData.Pribor.Zones by
 * NummLine. The status line and state colours are applied only when listStateDevice holds at least
 * one device in this zone. Zone 13 brings panelNotification to the front instead of panelZone.
 * Clicks on the tile, its labels and the notification panel all raise ClickItem with the zone that
 * was last drawn. StateBlockZone finds tiles by Number and calls DrawForm again to refresh them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls
{
    public partial class StateItemZone : UserControl
    {
        /// <summary>
        /// Copied from the zone on each DrawForm; StateBlockZone uses it as the lookup key.
        /// </summary>
        public int Number { get; set; }

        public delegate void ClickItemD(StateZone zoneState);
        public event ClickItemD ClickItem;

        private int minHeight = 25;
        private int shiftHeight = 0;
        private Image imgIsAlarm;

        /// <summary>
        /// The zone passed to ClickItem. It is null before the first DrawForm, so a click before
        /// then passes null.
        /// </summary>
        private StateZone zone;

        private bool blincTimer;

        public StateItemZone()
        {
            InitializeComponent();
        }

        private void StateItemZone_Click(object sender, EventArgs e)
        {
            if (ClickItem != null) ClickItem(zone);
        }

        public void DrawForm(StateZone _zone, List<StateDevice> listStateDevice)
        {
            zone = _zone;

            this.Visible = true;

            Number = _zone.Number;

            labNummberZone.Text = "№ " + Number;

            // If no zone entry matches, labName keeps the text it had before.
            var z = StaticData.Pribor.Zones.FirstOrDefault(x => x.NummLine == Number);
            if (z != null)
            {
                this.labName.Text = z.NameZone;
            }

            // Both panels have the same location and size, so BringToFront decides which one
            // shows.
            if (Number == 13)
            {
                this.panelNotification.Visible = true;
                this.panelNotification.BringToFront();
            }
            else
            {
                this.panelZone.Visible = true;
                this.panelZone.BringToFront();
            }

            Color color = System.Drawing.Color.LightGray;
            Color colorForeColor = System.Drawing.Color.Gray;

            string infoLab = "";

            // When the zone has no devices, labInfo and the control's BackColor are left as they
            // were, and only the gray text and LightGray panel colours are applied.
            var listStateDeviceInZones = listStateDevice.Where(xx => xx.NumberZone == zone.Number);
            var res = listStateDeviceInZones.ToList();
            if (res != null && res.Count() != 0)
            {
                // BackColor is reset first, then raised to Orange or Red by the disarmed,
                // link-loss and alarm checks below.
                this.BackColor = SystemColors.Control;

                colorForeColor = System.Drawing.Color.Black;

                if (zone.State == EnOnOff.On)
                {
                    color = System.Drawing.Color.Green;
                    infoLab += "Поставлен на охрану, ";
                }
                else
                {
                    color = System.Drawing.Color.Orange;
                    infoLab += "Снят с охраны, ";
                    if (this.BackColor != color)
                    {
                        this.BackColor = color;
                    }
                }

                if (zone.LinkLost)
                {
                    this.BackColor = Color.Red;
                    color = System.Drawing.Color.Orange;
                    infoLab += "Нет связи, ";
                }

                // This check runs again after link loss and overwrites its Orange: an armed zone
                // with no link ends with a Green panel and a Red outer BackColor.
                if (zone.State == EnOnOff.On)
                {
                    color = System.Drawing.Color.Green;
                }
                else
                {
                    color = System.Drawing.Color.Orange;
                }

                // Later flags overwrite earlier colours; for example, Fault together with Test
                // gives Red.
                if (zone.Fault)
                {
                    color = System.Drawing.Color.Orange;
                    infoLab += "Неисправность, ";
                }
                if (zone.BatteryDead1 || zone.BatteryDead2)
                {
                    color = System.Drawing.Color.Orange;
                    infoLab += "Батарея разряжена, ";
                }
                if (zone.Test)
                {
                    color = System.Drawing.Color.Red;
                    infoLab += "Тест, ";
                }

                // These flags also turn the outer BackColor Red. It shows as the 3-pixel frame
                // between the 226×219 control and the 220×213 panel at (3,3).
                if (_zone.BodyOpen)
                {
                    infoLab += "Вскрытие, ";
                    color = System.Drawing.Color.SkyBlue;
                    this.BackColor = System.Drawing.Color.Red;
                }
                if (_zone.ActionEvent)
                {
                    infoLab += "Сработка, ";
                    color = System.Drawing.Color.SkyBlue;
                    this.BackColor = System.Drawing.Color.Red;
                }
                if (_zone.Alarm)
                {
                    infoLab += "Тревога, ";
                    color = System.Drawing.Color.SkyBlue;
                    this.BackColor = System.Drawing.Color.Red;
                }
                if (_zone.Fire)
                {
                    infoLab += "Пожар, ";
                    color = System.Drawing.Color.Red;
                    this.BackColor = System.Drawing.Color.Red;
                }
                if (_zone.Fire2)
                {
                    infoLab += "Пожар2, ";
                    color = System.Drawing.Color.Red;
                    this.BackColor = System.Drawing.Color.Red;
                }
                // Silent is checked last, so Silent together with Fire leaves the panel SkyBlue.
                if (_zone.Silent)
                {
                    infoLab += "Тихая тревога, ";
                    color = System.Drawing.Color.SkyBlue;
                    this.BackColor = System.Drawing.Color.Red;
                }

                if (labInfo.Text != infoLab)
                {
                    labInfo.Text = infoLab;
                }

                if (labInfo.Text.Trim() == "") imgIsAlarm = null;
                // The armed or disarmed piece is always added, so there is always a trailing ", "
                // to cut here.
                if (labInfo.Text.Length != 0) labInfo.Text = labInfo.Text.Remove(labInfo.Text.Length - 2, 2);
            }

            // Text colours are applied whether or not the zone has devices.
            this.labNummberZone.ForeColor = colorForeColor;
            this.labInfo.ForeColor = colorForeColor;
            this.labName.ForeColor = colorForeColor;

            this.labelNotification.ForeColor = colorForeColor;


            if (panelZone.BackColor != color)
            {
                panelZone.BackColor = color;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
    }

}
