/*
 * Shows and edits one Zone's settings in a WinForms user control. The constructor stores the zone
 * and calls DrawForm, which raises either the notification panel or the zone panel and then calls
 * FillPanelZone to copy Zone values into the controls. The checkbox and radio handlers write
 * changes back into the same Zone object. The isLoad flag keeps those handlers from writing back
 * while the form is being filled. Which fire or security sections appear depends on the devices in
 * StaticData.Pribor.Devices that are linked to the zone's line number.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;
using static PelreNor.FormIntegrated.usZoneBlock;

namespace PelreNor.FormIntegrated
{
    public partial class usZoneBlockV2 : UserControl
    {
        
        /// <summary>
        /// While true, ch_CheckedChanged returns at once, so setting Checked during filling does
        /// not write values back into Zone; DrawForm sets it around FillPanelZone.
        /// </summary>
        private bool isLoad = false;
        public EnTypeDataPanel TypePage { get; set; }

        public int NumberZone { get; set; }

        /// <summary>
        /// Raised by panelNumber_Click with the Zone this block shows.
        /// </summary>
        public delegate void ClickItemD(Zone zone);
        public event ClickItemD ClickItem;
        public Zone Zone { get; set; }


        /// <summary>
        /// Copies each edit straight into Zone.NameZone; this handler does not check isLoad, so
        /// filling tbName in FillGetSett writes the same name back.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            Zone.NameZone = ((TextBox)sender).Text;

        }



        /// <summary>
        /// One handler for all checkboxes and radio buttons: it picks the Zone field by the
        /// control's Name and stores 1 or 0. For example, checking rbDelSet64 stores DelSet = 2,
        /// while the radio losing its check stores nothing.
        /// </summary>
        private void ch_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            var name = "";
            var check = 0;
            if (sender is CheckBox)
            {
                var cb = (CheckBox)sender;
                name = cb.Name;
                check = (cb.Checked) ? 1 : 0;
            }
            else if (sender is RadioButton)
            {
                var rb = (RadioButton)sender;
                name = rb.Name;
                check = (rb.Checked) ? 1 : 0;
            }
            switch (name)
            {
                case "chNotmFire":
                    Zone.NotmFire = check; break;
                case "chNotmSecury":
                    Zone.NotmSecury = check; break;
                case "chDelSir":
                    Zone.DelSir = check; break;
                case "chDelIn":
                    Zone.DelIn = check; break;
                case "chSilent":
                    Zone.Silent = check; break;
                case "chDelSet":
                    // Unchecking clears the radios; the re-entrant calls carry check 0, so they
                    // store nothing before DelSet is set to 0. Checking selects the radio for the
                    // current DelSet, and 0 maps to 32, so the re-entrant call for rbDelSet32
                    // stores DelSet = 1.
                    if (check == 0)
                    {
                        rbDelSet32.Checked = false;
                        rbDelSet64.Checked = false;
                        rbDelSet96.Checked = false;
                        panelDelSet.Enabled = false;
                        Zone.DelSet = 0;
                    }
                    else
                    {
                        if (Zone.DelSet == 0) rbDelSet32.Checked = true;
                        if (Zone.DelSet == 1) rbDelSet32.Checked = true;
                        if (Zone.DelSet == 2) rbDelSet64.Checked = true;
                        if (Zone.DelSet == 3) rbDelSet96.Checked = true;
                        panelDelSet.Enabled = true;
                    }
                    break;
                case "rbDelSet3":
                    if (check == 1) Zone.DelSet = 0;
                    break;
                case "rbDelSet32":
                    if (check == 1) Zone.DelSet = 1;
                    break;
                case "rbDelSet64":
                    if (check == 1) Zone.DelSet = 2;
                    break;
                case "rbDelSet96":
                    if (check == 1) Zone.DelSet = 3;
                    break;
            }
            // Runs after every change, so "Вход" can only be on while chDelSir is on. Unchecking
            // chDelSir unchecks chDelIn, which re-enters this handler and stores DelIn = 0.
            if (!chDelSir.Checked) chDelIn.Checked = false;
            chDelIn.Enabled = chDelSir.Checked;

        }


        

        /// <summary>
        /// The designer wires this to panelNotification's Click; it repaints first and then raises
        /// ClickItem.
        /// </summary>
        private void panelNumber_Click(object sender, EventArgs e)
        {
            Refresh();
            ClickItem?.Invoke(Zone);
        }


        /// <summary>
        /// Zone must be non-null before InitializeComponent runs. NumberZone is copied once here
        /// and is not kept in sync with later changes to NummLine.
        /// </summary>
        public usZoneBlockV2(EnTypeDataPanel typePanel, Zone _zone)
        {
            TypePage = typePanel;
            Zone = _zone;
            if (Zone == null)
                throw new Exception("Переменная zone не может быть null перед отрисовкой. Метод DrawForm");
            NumberZone = Zone.NummLine;
            InitializeComponent();

            // DrawForm replaces TypePage with EnTypeDataPanel.Zone, so the typePanel argument is
            // overwritten.
            DrawForm(EnTypeDataPanel.Zone);
        }

        /// <summary>
        /// Any exception is logged and not rethrown; the finally block clears isLoad on every path.
        /// </summary>
        public void DrawForm(EnTypeDataPanel typePanel)
        {
            isLoad = true;
            try
            {
                TypePage = typePanel;
                if (Zone.NummLine == 13)
                {
                    ActionPanel(panelNotification, true);
                }
                else
                {
                    ActionPanel(panelZone, true);
                }

                ActionPanel(panelTop, true);
                FillPanelZone();
                isLoad = false;
            }
            catch (Exception ex)
            {
                LibrarySYRETIA.Classes.WriteLog.ConsoleWriteLine(ex.Message, true);
                isLoad = false;
            }
            finally
            {
                isLoad = false;
            }
        }

        private void FillGetSett()
        {
            var capNumber = "";
            if (Zone.NummLine == 13)
                capNumber = "Зона оповещения";
            else
                capNumber = "№" + Zone.NummLine;

            labNumber.Text = capNumber;
            tbName.Text = Zone.NameZone;
        }

        public void FillPanelZone()
        {
            // A zone with no linked device is drawn gray; one with a device uses
            // ColorEnableCaption.
            var zoneD = StaticData.Pribor.Devices.FirstOrDefault(x => x.IsZoneToDevice(Zone.NummLine));
            var red = Color.Gray;
            var gray = Color.LightGray;
            var black = Color.Black;
            var blue = StaticData.ColorEnableCaption;
            if (zoneD == null)
            {
                labNumber.ForeColor = red;
                labNotification.ForeColor = red;
                panelSetting.BackColor = gray;
                panelControlsSetting.BackColor = gray;
                panelTop.BackColor = gray;
                BackColor = gray;
            }
            else
            {
                labNumber.ForeColor = black;
                labNotification.ForeColor = black;
                panelSetting.BackColor = blue;
                panelControlsSetting.BackColor = blue;
                panelTop.BackColor = blue;
                BackColor = blue;
            }
            FillGetSett();
            // Fire means a device of TypeDevice 1 on this zone, and security means TypeDevice 2. A
            // flag whose device type is absent is forced to 0 in Zone.
            var isZoneFire =
                StaticData.Pribor.Devices.Any(x => x.TypeDevice == 1 && x.NumberZone() == Zone.NummLine);
            var isZoneSecurity =
                StaticData.Pribor.Devices.Any(x => x.TypeDevice == 2 && x.NumberZone() == Zone.NummLine);
            if (!isZoneFire)
                Zone.NotmFire = 0;
            if (!isZoneSecurity)
                Zone.NotmSecury = 0;
            panelFire.Visible = isZoneFire;
            panelSecure.Visible = isZoneSecurity;
            // When both device types exist, fire round-the-clock mode is forced on and its
            // checkbox is locked.
            if (isZoneFire & isZoneSecurity)
            {
                Zone.NotmFire = 1;
                chNotmFire.Enabled = false;
            }
            else
            {
                chNotmFire.Enabled = true;
            }
            // The name box shows only when at least one fire or security device exists.
            tbName.Visible = isZoneFire | isZoneSecurity;
            panelImageFire.Visible = isZoneFire;
            panelImageSecure.Visible = isZoneSecurity;
            // DelSet values 1 to 3 select the 32, 64 or 96 radio and 0 disables the group. Any
            // other value leaves these controls unchanged.
            switch (Zone.DelSet)
            {
                case 0:
                    chDelSet.Checked = false;
                    panelDelSet.Enabled = false;
                    rbDelSet32.Checked = false;
                    rbDelSet64.Checked = false;
                    rbDelSet96.Checked = false;
                    break;
                case 1:
                    chDelSet.Checked = true;
                    panelDelSet.Enabled = true;
                    rbDelSet32.Checked = true;
                    break;
                case 2:
                    chDelSet.Checked = true;
                    panelDelSet.Enabled = true;
                    rbDelSet64.Checked = true;
                    break;
                case 3:
                    chDelSet.Checked = true;
                    panelDelSet.Enabled = true;
                    rbDelSet96.Checked = true;
                    break;
            }

            // Any nonzero Zone value shows as checked.
            chNotmFire.Checked = Convert.ToBoolean(Zone.NotmFire);
            chNotmSecury.Checked = Convert.ToBoolean(Zone.NotmSecury);
            chDelSir.Checked = Convert.ToBoolean(Zone.DelSir);
            chDelIn.Checked = Convert.ToBoolean(Zone.DelIn);
            chSilent.Checked = Convert.ToBoolean(Zone.Silent);
            chDelIn.Enabled = chDelSir.Checked;
        }

        private void DrawNumber()
        {
        }


        /// <summary>
        /// NoSelect and Select stop timer1 and set a background color. Blick starts timer1 (1000 ms
        /// interval) and leaves the color as it is.
        /// </summary>
        public void DrawColor()
        {
            switch (Zone.State)
            {
                case Zone.EnStateItemZoneDisplay.NoSelect:
                    timer1.Stop();
                    
                    BackColor = SystemColors.Control;  
                    break;
                case Zone.EnStateItemZoneDisplay.Select:
                    timer1.Stop();
                    BackColor = SystemColors.ActiveCaption;  
                    break;
                case Zone.EnStateItemZoneDisplay.Blick:
                    timer1.Start();
                    break;
            }
        }

        /// <summary>
        /// Besides setting visibility, this changes z-order so a shown panel lies on top of its
        /// siblings.
        /// </summary>
        public void ActionPanel(Panel panel, bool isShow)
        {
            panel.Visible = isShow;
            if (isShow)
                panel.BringToFront();
            else
                panel.SendToBack();
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the whole control green when selected. The child panels start at (3,3) and are 6
        /// px smaller than the control, so the green shows as a 3-pixel frame around them.
        /// </summary>
        private void usZoneBlockV2_Paint(object sender, PaintEventArgs e)
        {
            var gr = e.Graphics;
            if (Zone.State == Zone.EnStateItemZoneDisplay.Select)
            {
               
                gr.FillRectangle(new SolidBrush(Color.Green), 
                    new Rectangle(0, 0 ,this.Width,this.Height));  
            }
        }

        private void panelNotification_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Activation, DeActivation and Blick only set Zone.State and repaint; they do not call
        /// DrawColor.
        /// </summary>
        public void Activation()
        {
            Zone.State = Zone.EnStateItemZoneDisplay.Select;
            Refresh();
        }

        public void DeActivation()
        {
            Zone.State = Zone.EnStateItemZoneDisplay.NoSelect;
            Refresh();
        }

        public void Blick()
        {
            Zone.State = Zone.EnStateItemZoneDisplay.Blick;
            Refresh();
        }
    }
}
