/*
 * Shows and edits the central-unit settings stored in libObjects.StaticData.Pribor as groups of
 * radio buttons, one panel per setting. DrawTable pulls each integer code out of Pribor and checks
 * the matching button. clickCheck goes the other way: it turns a button's Name into a code and
 * writes that code back into Pribor. Each setting has one mapping used by both methods. A code and
 * its button must therefore be changed in both switches together, or a value saved by clickCheck
 * will be shown as a different button by DrawTable.
 */
using PelreNor.UserControls;
using libObjects;
using System;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    public partial class us2CB : UserControlDraw
    {
        /// <summary>
        /// Builds the designer layout. The buttons marked Checked there stay selected until
        /// DrawTable is called with the real Pribor values.
        /// </summary>
        public us2CB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refreshes every group from Pribor, and each group takes the same two steps. It first
        /// unchecks all of the group's buttons, then checks the one whose case matches the code.
        /// Clearing first matters because a code outside the listed cases, such as Pcn1mode = 7,
        /// hits no case. The group is then left with nothing checked instead of keeping the
        /// previous selection.
        /// </summary>
        public override void DrawTable()
        {
            // Assigning Checked from code raises CheckedChanged on each button whose state
            // changes. clickCheck therefore runs during this method for any button it is attached
            // to.
            modePcn1ClosedNormal.Checked = false;
            modePcn1OpenedAlarm.Checked = false;
            modePcn1ClosedAlarm.Checked = false;
            modePcn1RemoteManagement.Checked = false;

            // Codes 0 to 3 follow the buttons from top to bottom in the panel: ClosedNormal,
            // OpenedAlarm, ClosedAlarm, RemoteManagement. For example, Pcn1mode = 2 checks
            // modePcn1ClosedAlarm.
            switch (libObjects.StaticData.Pribor.Pcn1mode)
            {
                case 0:
                    modePcn1ClosedNormal.Checked = true;
                    break;
                case 1:
                    modePcn1OpenedAlarm.Checked = true;
                    break;
                case 2:
                    modePcn1ClosedAlarm.Checked = true;
                    break;
                case 3:
                    modePcn1RemoteManagement.Checked = true;
                    break;
            }

            modePcn2ClosedNormal.Checked = false;
            modePcn2OpenedAlarm.Checked = false;
            modePcn2ClosedAlarm.Checked = false;
            modePcn2RemoteManagement.Checked = false;

            // Uses the same 0 to 3 layout as Pcn1mode, applied to the second relay's buttons.
            switch (libObjects.StaticData.Pribor.Pcn2mode)
            {
                case 0:
                    modePcn2ClosedNormal.Checked = true;
                    break;
                case 1:
                    modePcn2OpenedAlarm.Checked = true;
                    break;
                case 2:
                    modePcn2ClosedAlarm.Checked = true;
                    break;
                case 3:
                    modePcn2RemoteManagement.Checked = true;
                    break;
            }

            modePcn3AlwaysOpened.Checked = false;
            modePcn3ClosedFire.Checked = false;
            modePcn3ClosedPost.Checked = false;
            modePcn3RemoteManagement.Checked = false;

            // PCN3 offers a different set of four modes from PCN1 and PCN2, but keeps the same
            // top-to-bottom 0 to 3 order: AlwaysOpened, ClosedFire, ClosedPost, RemoteManagement.
            switch (libObjects.StaticData.Pribor.Pcn3)
            {
                case 0:
                    modePcn3AlwaysOpened.Checked = true;
                    break;
                case 1:
                    modePcn3ClosedFire.Checked = true;
                    break;
                case 2:
                    modePcn3ClosedPost.Checked = true;
                    break;
                case 3:
                    modePcn3RemoteManagement.Checked = true;
                    break;
            }

            modeOPVAlwaysOff.Checked = false;
            modeOPVStart.Checked = false;
            modeOPVPost.Checked = false;
            modeOPVRemoteManagement.Checked = false;

            // The output whose panel is labelled ОПВ is stored in the field Ok. Codes 0 to 3
            // select modeOPVAlwaysOff, modeOPVStart, modeOPVPost and modeOPVRemoteManagement in
            // that order.
            switch (libObjects.StaticData.Pribor.Ok)
            {
                case 0:
                    modeOPVAlwaysOff.Checked = true;
                    break;
                case 1:
                    modeOPVStart.Checked = true;
                    break;
                case 2:
                    modeOPVPost.Checked = true;
                    break;
                case 3:
                    modeOPVRemoteManagement.Checked = true;
                    break;
            }

            fire1ToPCN1Yes.Checked = false;
            fire1ToPCN1No.Checked = false;

            // Two-state groups here store 1 for the Yes button and 0 for No. The same holds for
            // Fault220, ModeUdp, Tm, Fault_fix, AutoSet and Zv below.
            switch (libObjects.StaticData.Pribor.FireNoGet)
            {
                case 0:
                    fire1ToPCN1No.Checked = true;
                    break;
                case 1:
                    fire1ToPCN1Yes.Checked = true;
                    break;
            }

            no220ToRelePCN4Send.Checked = false;
            no220ToRelePCN4NoSend.Checked = false;

            switch (libObjects.StaticData.Pribor.Fault220)
            {
                case 0:
                    no220ToRelePCN4NoSend.Checked = true;
                    break;
                case 1:
                    no220ToRelePCN4Send.Checked = true;
                    break;
            }

            UDPYes.Checked = false;
            UDPNo.Checked = false;

            switch (libObjects.StaticData.Pribor.ModeUdp)
            {
                case 0:
                    UDPNo.Checked = true;
                    break;
                case 1:
                    UDPYes.Checked = true;
                    break;
            }

            controlTMYes.Checked = false;
            controlTMNo.Checked = false;

            switch (libObjects.StaticData.Pribor.Tm)
            {
                case 0:
                    controlTMNo.Checked = true;
                    break;
                case 1:
                    controlTMYes.Checked = true;
                    break;
            }

            buttonControlYes.Checked = false;
            buttonControlNo.Checked = false;

            // NoContr runs the other way from the other yes/no groups. 0 checks buttonControlYes
            // and 1 checks buttonControlNo, and clickCheck writes the same inverse.
            switch (libObjects.StaticData.Pribor.NoContr)
            {
                case 0:
                    buttonControlYes.Checked = true;
                    break;
                case 1:
                    buttonControlNo.Checked = true;
                    break;
            }

            startFire1.Checked = false;
            startFire2.Checked = false;

            // 0 selects startFire1 and 1 selects startFire2, so the field named StartFire2 is
            // nonzero only for the second option.
            switch (libObjects.StaticData.Pribor.StartFire2)
            {
                case 0:
                    startFire1.Checked = true;
                    break;
                case 1:
                    startFire2.Checked = true;
                    break;
            }

            fixFaultYes.Checked = false;
            fixFaultNo.Checked = false;

            switch (libObjects.StaticData.Pribor.Fault_fix)
            {
                case 0:
                    fixFaultNo.Checked = true;
                    break;
                case 1:
                    fixFaultYes.Checked = true;
                    break;
            }

            autoReturnYes.Checked = false;
            autoReturnNo.Checked = false;

            switch (libObjects.StaticData.Pribor.AutoSet)
            {
                case 0:
                    autoReturnNo.Checked = true;
                    break;
                case 1:
                    autoReturnYes.Checked = true;
                    break;
            }

            verifSoundYes.Checked = false;
            verifSoundNo.Checked = false;

            switch (libObjects.StaticData.Pribor.Zv)
            {
                case 0:
                    verifSoundNo.Checked = true;
                    break;
                case 1:
                    verifSoundYes.Checked = true;
                    break;
            }

            limitTimeSoundFireYes.Checked = false;
            limitTimeSoundFireNo.Checked = false;

            // FireZv is inverted like NoContr: 0 checks limitTimeSoundFireYes and 1 checks
            // limitTimeSoundFireNo.
            switch (libObjects.StaticData.Pribor.FireZv)
            {
                case 0:
                    limitTimeSoundFireYes.Checked = true;
                    break;
                case 1:
                    limitTimeSoundFireNo.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Writes back the code for the button that raised the event, found by matching its Name
        /// string. That string must equal the Name the designer assigns. A renamed control, or any
        /// name not listed, matches no case and leaves Pribor unchanged. The sender is cast
        /// directly to RadioButton, so attaching this handler to any other kind of control throws
        /// InvalidCastException.
        /// </summary>
        private void clickCheck(object sender, EventArgs e)
        {
            var name = ((RadioButton)sender).Name;
            switch (name)
            {
                #region PCN1
                // Each case here is the exact reverse of the DrawTable switch for the same field.
                // For example, modePcn1OpenedAlarm writes 1, and DrawTable turns Pcn1mode = 1 back
                // into that button.
                case  "modePcn1ClosedNormal":
                    libObjects.StaticData.Pribor.Pcn1mode = 0;
                    break;
                case "modePcn1OpenedAlarm":
                    libObjects.StaticData.Pribor.Pcn1mode = 1;
                    break;
                case "modePcn1ClosedAlarm":
                    libObjects.StaticData.Pribor.Pcn1mode = 2;
                    break;
                case "modePcn1RemoteManagement":
                    libObjects.StaticData.Pribor.Pcn1mode = 3;
                    break;
                #endregion
                #region PCN2
                case "modePcn2ClosedNormal":
                    libObjects.StaticData.Pribor.Pcn2mode = 0;
                    break;
                case "modePcn2OpenedAlarm":
                    libObjects.StaticData.Pribor.Pcn2mode = 1;
                    break;
                case "modePcn2ClosedAlarm":
                    libObjects.StaticData.Pribor.Pcn2mode = 2;
                    break;
                case "modePcn2RemoteManagement":
                    libObjects.StaticData.Pribor.Pcn2mode = 3;
                    break;
                #endregion
                #region PCN3
                // Mirrors the PCN3 order in DrawTable: AlwaysOpened 0, ClosedFire 1, ClosedPost 2,
                // RemoteManagement 3.
                case "modePcn3AlwaysOpened":
                    libObjects.StaticData.Pribor.Pcn3 = 0;
                    break;
                case "modePcn3ClosedFire":
                    libObjects.StaticData.Pribor.Pcn3 = 1;
                    break;
                case "modePcn3ClosedPost":
                    libObjects.StaticData.Pribor.Pcn3 = 2;
                    break;
                case "modePcn3RemoteManagement":
                    libObjects.StaticData.Pribor.Pcn3 = 3;
                    break;
                #endregion
                #region OPV
                // The ОПВ buttons write into Ok, using the same 0 to 3 order DrawTable reads.
                case "modeOPVAlwaysOff":
                    libObjects.StaticData.Pribor.Ok = 0;
                    break;
                case "modeOPVStart":
                    libObjects.StaticData.Pribor.Ok = 1;
                    break;
                case "modeOPVPost":
                    libObjects.StaticData.Pribor.Ok = 2;
                    break;
                case "modeOPVRemoteManagement":
                    libObjects.StaticData.Pribor.Ok = 3;
                    break;
                #endregion
                #region Fire1 to PCN1
                // From here through Zv, the Yes/No pairs write 1 for Yes and 0 for No, matching
                // DrawTable. The button-control pair below is the one exception.
                case "fire1ToPCN1Yes":
                    libObjects.StaticData.Pribor.FireNoGet = 1;
                    break;
                case "fire1ToPCN1No":
                    libObjects.StaticData.Pribor.FireNoGet = 0;
                    break;
                #endregion
                #region 220 to PCN4
                case "no220ToRelePCN4Send":
                    libObjects.StaticData.Pribor.Fault220 = 1;
                    break;
                case "no220ToRelePCN4NoSend":
                    libObjects.StaticData.Pribor.Fault220 = 0;
                    break;
                #endregion
                #region UDP
                case "UDPYes":
                    libObjects.StaticData.Pribor.ModeUdp = 1;
                    break;
                case "UDPNo":
                    libObjects.StaticData.Pribor.ModeUdp = 0;
                    break;
                #endregion
                #region TM
                case "controlTMYes":
                    libObjects.StaticData.Pribor.Tm = 1;
                    break;
                case "controlTMNo":
                    libObjects.StaticData.Pribor.Tm = 0;
                    break;
                #endregion
                #region control Button
                // Inverse mapping, matching DrawTable: allowing the button stores NoContr = 0, and
                // forbidding it stores 1.
                case "buttonControlYes":
                    libObjects.StaticData.Pribor.NoContr = 0;
                        break;
                case "buttonControlNo":
                    libObjects.StaticData.Pribor.NoContr = 1;
                    break;
                #endregion
                #region StartFire
                // startFire1 stores 0 and startFire2 stores 1. These are the same codes DrawTable
                // reads from StartFire2.
                case "startFire1":
                    libObjects.StaticData.Pribor.StartFire2 = 0;
                    break;
                case "startFire2":
                    libObjects.StaticData.Pribor.StartFire2 = 1;
                    break;
                #endregion
                #region FixFault
                case "fixFaultYes":
                    libObjects.StaticData.Pribor.Fault_fix = 1;
                    break;
                case "fixFaultNo":
                    libObjects.StaticData.Pribor.Fault_fix = 0;
                    break;
                #endregion
                #region AutoReturn
                case "autoReturnYes":
                    libObjects.StaticData.Pribor.AutoSet = 1;
                    break;
                case "autoReturnNo":
                    libObjects.StaticData.Pribor.AutoSet = 0;
                        break;
                #endregion
                #region Verif Sound
                case "verifSoundYes":
                    libObjects.StaticData.Pribor.Zv = 1;
                    break;
                case "verifSoundNo":
                    libObjects.StaticData.Pribor.Zv = 0;
                    break;
                #endregion
                #region limitTimeSoundFire
                // Inverse mapping as in DrawTable: choosing limitTimeSoundFireYes stores FireZv =
                // 0, and choosing the No button stores 1.
                case "limitTimeSoundFireYes":
                    libObjects.StaticData.Pribor.FireZv = 0;
                    break;
                case "limitTimeSoundFireNo":
                    libObjects.StaticData.Pribor.FireZv = 1;
                    break;
                #endregion
            }
        }
    }
}
