/*
 * Edits one Zone's settings through check boxes and radio-button groups. DrawForm copies the
 * zone's integer codes into the controls and uses StaticData.Pribor.Devices whose NumberZone()
 * equals the zone's NummLine to decide which groups are shown and enabled. SaveData copies the
 * controls back into the same CurrentZone as 0/1 flags and 0–3 codes, so DrawForm with a non-null
 * zone must run first. ChangeZone is raised after a non-null DrawForm and by UpdateForm, and
 * ClickBlock when the control itself is clicked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls.TakticaPanel
{
    public partial class UsTakticaPanel : UserControl
    {
        public delegate void ChangeZoneD(UsTakticaPanel sender);

        public delegate void ClickBlockD(UsTakticaPanel sender);

        /// <summary>
        /// True only while DrawForm loads a zone, so ch_CheckedChanged keeps the loaded entry-delay
        /// button instead of selecting 15; the finally block in DrawForm lowers it even if loading
        /// throws.
        /// </summary>
        private bool isCheck;

        /// <summary>
        /// Zone shown and edited. DrawForm replaces it, with null as well, and SaveData writes into
        /// it without checking for null.
        /// </summary>
        public Zone CurrentZone { get; set; }

        public event ClickBlockD ClickBlock;
        public event ChangeZoneD ChangeZone;

        public UsTakticaPanel()
        {
            InitializeComponent();
           
            panelFire.Location = panelSecure.Location;
            FillControls();
        }

        /// <summary>
        /// Hides both groups without touching any check box or CurrentZone. A later DrawForm with a
        /// zone sets visibility again, but DrawForm(null) returns before visibility is set, so the
        /// groups stay hidden.
        /// </summary>
        public void ClearPanel()
        {
            panelSecure.Visible = false;
            panelFire.Visible = false;
        }

        public void FillControls()
        {
        }

        /// <summary>
        /// Shared handler for chDelSet and chDelSir. Checking a box enables its delay panel and
        /// selects the shortest delay, so a checked box never saves without a button picked;
        /// while DrawForm fills the controls, the entry delay keeps the stored button.
        /// </summary>
        private void ch_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox) sender;
            string name = checkBox.Name;
            int i = checkBox.Checked ? 1 : 0;
            switch (name)
            {
                case "chDelSet":
                    if (i == 1)
                    {
                        panelDelSet.Enabled = true;
                        rbDelSet32.Checked = true;
                    }
                    else
                    {
                        panelDelSet.Enabled = false;
                    }
                    break;
                case "chDelSir":
                    if (i == 1)
                    {
                        panelDelSir.Enabled = true;
                        // DrawForm has already selected the stored entry delay.
                        if (!isCheck)
                            rbDelAlarm15.Checked = true;
                    }
                    else
                    {
                        panelDelSir.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads a zone in a fixed order: enable the delay controls, set visibility from the device
        /// list, set the DelSet and DelAlarm buttons, then the check boxes, then lock controls for
        /// matching undeleted type-5 devices. It also writes into the zone, setting DelIn from
        /// DelSir and possibly NotmFire to 1.
        /// </summary>
        public void DrawForm(Zone zone)
        {
            CurrentZone = zone;
            try
            {
                // Unchecking chDelSet here also raises ch_CheckedChanged, which disables
                // panelDelSet. This branch returns inside the try, so the finally still runs but
                // ChangeZone is not raised.
                if (zone == null)
                {
                    chDelSet.Checked = false;
                    panelDelSet.Enabled = false;
                    panelDelSir.Enabled = false;
                    rbDelSet32.Checked = false;
                    rbDelSet64.Checked = false;
                    rbDelSet96.Checked = false;
                    chNotmFire.Checked = false;
                    chNotmSecury.Checked = false;
                    chDelSir.Checked = false;
                    chSilent.Checked = false;

                    return;
                }

                chDelSir.Enabled = true;
                panelDelSir.Enabled = true;

                chDelSet.Enabled = true;
                panelDelSet.Enabled = true;

                chSilent.Enabled = true;

                // Both lists count every matching device, including those for which IsDelete() is
                // true, unlike the type-5 loop below.
                bool flagFire = StaticData.Pribor.Devices.Any(x => x.TypeDevice == 1 && x.NumberZone() == zone.NummLine);
                bool flagSecurity = StaticData.Pribor.Devices
                    .Any(x => (x.TypeDevice == 2 || x.TypeDevice == 5) && x.NumberZone() == zone.NummLine);
                isCheck = true;
                panelFire.Visible = flagFire;
                panelSecure.Visible = flagSecurity;
                // With both kinds on the zone, NotmFire is forced to 1 on the zone before it is
                // read into chNotmFire, so the box shows checked, is locked, and SaveData writes 1
                // back.
                if (flagFire & flagSecurity)
                {
                    zone.NotmFire = 1;
                    chNotmFire.Enabled = false;
                }
                else
                {
                    chNotmFire.Enabled = true;
                }

                // DelSet 0 to 3 maps to off, 32, 64 and 96; any other value leaves the controls as
                // they were. Setting chDelSet.Checked to true raises the handler, which selects
                // 32, and the stored button is set afterwards so it wins. For example, DelSet 2
                // first selects 32, then rbDelSet64 replaces it.
                switch (zone.DelSet)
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

                // DelAlarm 0 to 3 maps to 15, 30, 45 and 60; any other value keeps the previous
                // selection. These buttons are set before chDelSir so that the handler, seeing
                // isCheck raised, leaves them alone.
                switch (zone.DelAlarm)
                {
                    case 0:
                        rbDelAlarm15.Checked = true;
                        rbDelAlarm30.Checked = false;
                        rbDelAlarm45.Checked = false;
                        rbDelAlarm60.Checked = false;
                        break;
                    case 1:
                        rbDelAlarm15.Checked = false;
                        rbDelAlarm30.Checked = true;
                        rbDelAlarm45.Checked = false;
                        rbDelAlarm60.Checked = false;
                        break;
                    case 2:
                        rbDelAlarm15.Checked = false;
                        rbDelAlarm30.Checked = false;
                        rbDelAlarm45.Checked = true;
                        rbDelAlarm60.Checked = false;
                        break;
                    case 3:
                        rbDelAlarm15.Checked = false;
                        rbDelAlarm30.Checked = false;
                        rbDelAlarm45.Checked = false;
                        rbDelAlarm60.Checked = true;
                        break;
                }

                chNotmFire.Checked = Convert.ToBoolean(zone.NotmFire);
                chNotmSecury.Checked = Convert.ToBoolean(zone.NotmSecury);

                // Setting Checked here raises ch_CheckedChanged, which leaves the DelAlarm button
                // shown above while isCheck is raised.
                chDelSir.Checked = Convert.ToBoolean(zone.DelSir);

                // DelIn is derived here from the loaded DelSir: 0 clears all entry-delay buttons
                // and DelIn, 1 sets DelIn to 1 and enables the group.
                if (!chDelSir.Checked)
                {
                    panelDelSir.Enabled = false;
                    rbDelAlarm15.Checked = false;
                    rbDelAlarm30.Checked = false;
                    rbDelAlarm45.Checked = false;
                    rbDelAlarm60.Checked = false;
                    zone.DelIn = 0;
                }
                else
                {
                    zone.DelIn = 1;
                    panelDelSir.Enabled = true;
                }


                chSilent.Checked = Convert.ToBoolean(zone.Silent);
                // Runs after all the enables above, so a non-deleted type-5 device on this zone
                // disables the delay and silent controls while keeping the values just loaded.
                var res = StaticData.Pribor.Devices.Where(x => x.TypeDevice == 5 && !x.IsDelete()).ToList();
                foreach (var rDevice in res)
                {
                    if (zone.NummLine == rDevice.NumberZone())
                    {
                        chDelSir.Enabled = false;
                        panelDelSir.Enabled = false;
                        chDelSet.Enabled = false;
                        panelDelSet.Enabled = false;
                        chSilent.Enabled = false;
                    }
                }

               
            }
            catch
            {
                
            }
            finally
            {
                isCheck = false;
            }

            // Raised after the finally, so listeners see CurrentZone and the controls as loaded,
            // including when the catch has absorbed an exception.
            ChangeZone?.Invoke(this);
        }

        /// <summary>
        /// Raises ChangeZone without reloading the controls from CurrentZone.
        /// </summary>
        public void UpdateForm()
        {
            ChangeZone?.Invoke(this);
        }

        /// <summary>
        /// Reads every control, disabled or not. If chDelSet is checked but no DelSet button is,
        /// DelSet keeps its old value, and the same holds for DelAlarm. For example, chDelSir
        /// checked with 45 selected gives DelSir 1, DelAlarm 2 and DelIn 1; unchecked gives DelSir
        /// 0, DelAlarm 0 and DelIn 0.
        /// </summary>
        public void SaveData()
        {
            if (!chDelSet.Checked)
            {
                CurrentZone.DelSet = 0;
            }
            else
            {
                if (rbDelSet32.Checked)
                {
                    CurrentZone.DelSet = 1;
                }
                else if (rbDelSet64.Checked)
                {
                    CurrentZone.DelSet = 2;
                }
                else if (rbDelSet96.Checked)
                {
                    CurrentZone.DelSet = 3;
                }
            }

            if (!chDelSir.Checked)
            {
                CurrentZone.DelSir = 0;
                CurrentZone.DelAlarm = 0;
            }
            else
            {
                CurrentZone.DelSir = 1;
                if (rbDelAlarm15.Checked)
                {
                    CurrentZone.DelAlarm = 0;
                }
                else if (rbDelAlarm30.Checked)
                {
                    CurrentZone.DelAlarm = 1;
                }
                else if (rbDelAlarm45.Checked)
                {
                    CurrentZone.DelAlarm = 2;
                }
                else if (rbDelAlarm60.Checked)
                {
                    CurrentZone.DelAlarm = 3;
                }
            }

            // Each box becomes 1 when checked and 0 otherwise, the same form DrawForm reads back
            // with Convert.ToBoolean.
            CurrentZone.NotmFire = chNotmFire.Checked == true ? 1 : 0;
            CurrentZone.NotmSecury = chNotmSecury.Checked == true ? 1 : 0;
            CurrentZone.DelIn = chDelSir.Checked == true ? 1 : 0;

            CurrentZone.Silent = chSilent.Checked == true ? 1 : 0;

        }

        /// <summary>
        /// Raised only for clicks on the control's own surface; the designer wires no click handler
        /// for the child panels or boxes.
        /// </summary>
        private void UsTakticaPanel_Click(object sender, EventArgs e)
        {
            ClickBlock?.Invoke(this);
        }

        private void panelView_Click(object sender, EventArgs e)
        {
            ClickBlock?.Invoke(this);
        }

        public void ActivationControl()
        {
        }

        public void DeActivationControl()
        {
        }

        /// <summary>
        /// Disabling the UserControl makes every child control unusable as well, without changing
        /// their values or CurrentZone.
        /// </summary>
        public void BlockedControls(bool flag)
        {
            Enabled = !flag;
        }

        private void UsTakticaPanel_Load(object sender, EventArgs e)
        {
        }
    }
}
