/*
 * Renders one StateDevice as a card with its number, its type name from StaticConverter, a display
 * name looked up by number in StaticData.Pribor.Devices, and a status line built from the device's
 * flags. The flags are checked in a fixed order and each one overwrites the border colour, so the
 * last flag that matches decides it. Devices whose zone number is 13 skip the armed/disarmed text
 * and the event and alarm flags. The card starts collapsed at minHeight, and btCollapsed toggles
 * its height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls
{
    public partial class StateItemDevice : UserControl
    {
        /// <summary>
        /// Collapsed height, enough for the top row, where labNumber sits at y 2 and is 26 pixels
        /// high.
        /// </summary>
        private int minHeight = 38;
        /// <summary>
        /// Overwritten on every toggle from the current label heights.
        /// </summary>
        private int maxHeight = 75;

        private Image imgIsAlarm;

        public StateDevice Device { get; set; }

        public StateItemDevice()
        {
            InitializeComponent();
            this.Height = minHeight;
        }

        public void DrawForm(StateDevice device)
        {
            var color = System.Drawing.Color.LightGray;

            Device = device;

            labNumber.Text = "№" + device.Number;

            labType.Text = "Тип: " + StaticConverter.GetDisplaySourceCode(device.Type).Name;

            labName.Text = "Название: ";
            // A device with no entry in the list, or whose name is blank after trimming, gets the
            // placeholder name text instead.
            var devPrb = StaticData.Pribor.Devices.FirstOrDefault(x => x.Number == device.Number);

            if (devPrb != null)
            {
                if (devPrb.Name.Trim() != "")
                {
                    labName.Text += devPrb.Name;
                }
                else
                {
                    labName.Text = "Нет названия";
                }
            }
            else
            {
                labName.Text = "Нет названия";
            }


            // Pieces are appended as "text, " and the last two characters are cut off at the end.
            string infoLab = "Состояние: ";

            // When LinkLost is true, the no-link branch runs and the armed/disarmed text is
            // skipped.
            if (device.LinkLost)
            {
                color = System.Drawing.Color.Orange;
                infoLab += "Нет связи, ";
            }
            else
            {
                // For zone-13 devices that still have a link, the border stays LightGray unless a
                // later flag sets a colour.
                if (!ChangeZoneNotificarion(device))
                {
                    color = System.Drawing.Color.Gray;

                    infoLab = infoLab ?? "";
                    if (device.State == EnOnOff.On)
                    {
                        color = System.Drawing.Color.Green;
                        infoLab += "На охране, ";
                    }
                    else
                    {
                        color = System.Drawing.Color.Orange;
                        infoLab += "Снят с охраны, ";
                    }
                }
            }

            // Order sets precedence: a device with a dead battery and Fire ends Red, because Fire
            // is checked later and overwrites Orange.
            if (device.BatteryDead1)
            {
                infoLab += "Разряд батареи 1, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleYellow;
                color = System.Drawing.Color.Orange;
            }
            if (device.BatteryDead2)
            {
                infoLab += "Разряд батареи 2, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleYellow;
                color = System.Drawing.Color.Orange;
            }
            if (device.Fault)
            {
                infoLab += "Неисправность (общая), ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleYellow;
                color = System.Drawing.Color.Orange;
            }
            if (device.FaultRR)
            {
                infoLab += "Неисправность РУ, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleYellow;
                color = System.Drawing.Color.Orange;
            }
            if (device.BodyOpen)
            {
                infoLab += "Вскрытие, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleBlue;
                color = System.Drawing.Color.SkyBlue;
            }

            // These event and alarm flags are ignored for zone-13 devices, so they add no text and
            // no colour there.
            if (device.ActionEvent && !ChangeZoneNotificarion(device))
            {
                infoLab += "Сработка, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleRed;
                color = System.Drawing.Color.SkyBlue;
            }
            if (device.Silent && !ChangeZoneNotificarion(device))
            {
                infoLab += "Тихая тревога, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleBlue;
                color = System.Drawing.Color.SkyBlue;
            }
            if (device.Alarm && !ChangeZoneNotificarion(device))
            {
                infoLab += "Тревога, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleBlue;
                color = System.Drawing.Color.SkyBlue;
            }
            if (device.Fire && !ChangeZoneNotificarion(device))
            {
                infoLab += "Пожар, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleRed;
                color = System.Drawing.Color.Red;
            }
            if (device.Fire2 && !ChangeZoneNotificarion(device))
            {
                infoLab += "Пожар2, ";
                imgIsAlarm = PelreNor.Properties.Resources.CircleRed;
                color = System.Drawing.Color.Red;
            }


            panelBorder.BackColor = color;


            // Assigned only when the text differs, so an unchanged status does not reset the
            // label.
            if (labInfo.Text != infoLab)
            {
                labInfo.Text = infoLab;
            }

            if (labInfo.Text.Trim() == "") imgIsAlarm = null;
            // infoLab always starts with the state prefix, so the text is never empty. "…Нет
            // связи, " loses its trailing ", ", and a prefix with no pieces added loses its last
            // two characters instead.
            if (labInfo.Text.Length != 0) labInfo.Text = labInfo.Text.Remove(labInfo.Text.Length - 2, 2);
        }

        public void UpdateForm(StateDevice device)
        {
            Device = device;

            DrawForm(Device);
        }

        /// <summary>
        /// The expanded height follows the labels: 26 + 15 + 15 + 25 = 81 at the designer sizes.
        /// </summary>
        private void btCollapsed_Click(object sender, EventArgs e)
        {
            maxHeight = labNumber.Height + labName.Height + labInfo.Height + 25;

            // Any height other than minHeight counts as expanded, so the next click collapses the
            // card.
            this.Height = this.Height == minHeight ? maxHeight : minHeight;
        }
        /// <summary>
        /// True only for devices whose NumberZone is 13.
        /// </summary>
        private bool ChangeZoneNotificarion(StateDevice device)
        {
            return device.NumberZone == 13;
        }
    }
}
