/*
 * A WinForms user control with a caption strip over a button strip that switches between a normal
 * state (add, edit, delete) and an edit state (OK, optional Cancel and help, optional zone-number
 * panel). The add, edit and delete handlers record ModeBlock, then raise ActivationControlEvent
 * followed by their own click event. OK and Cancel reset ModeBlock to None and raise
 * DeActivationControlEvent before their own event. Callers move between the states with
 * EditControl/DeEditControl or the Activation* methods, each of which ends in SetLocationButtons
 * to repack the visible panels. The link label toggles SwitchView between All and Zone and reports
 * the new value through ClickVisibleAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls
{
    public partial class ContentBlock : UserControl
    {
        #region Section Public properties

        /// <summary>
        /// Read only by ActivationOnlyYes and ActivationYesNo, which show the help button just for
        /// Key and Device blocks.
        /// </summary>
        public TypeBlocksInterfice TypeBlock { get; set; }

        /// <summary>
        /// Set to Add, Edit or Del by the button handlers before any event is raised, so
        /// subscribers can read it; OK and Cancel set it back to None.
        /// </summary>
        public TypeMode ModeBlock { get; set; }

        /// <summary>
        /// Starts at All, matching the link text set in the constructor; with None, clicking the
        /// link does nothing.
        /// </summary>
        public TypeSwitchViewList SwitchView { get; set; } = TypeSwitchViewList.All;

        /// <summary>
        /// Changing Enabled fires the EnabledChanged handlers at the end of the class, which swap
        /// the button icon between its normal and blocked image.
        /// </summary>
        public bool EnableButtonAdd
        {
            get { return btAddDevice.Enabled; }
            set { btAddDevice.Enabled = value; }
        }

        public bool EnableButtonEdit
        {
            get { return btMoveDevice.Enabled; }
            set { btMoveDevice.Enabled = value; }
        }

        public bool EnableButtonDel
        {
            get { return btDelDevice.Enabled; }
            set { btDelDevice.Enabled = value; }
        }

        /// <summary>
        /// These three are not applied when set: DeActivationYesNo copies them onto the add, move
        /// and delete panels. They default to false, so the constructor's DeActivateControl leaves
        /// all three panels hidden until a caller sets them and runs DeEditControl again.
        /// </summary>
        public bool VisibleButtonAdd { get; set; }

        public bool VisibleButtonMove { get; set; }

        public bool VisibleButtonDel { get; set; }

        /// <summary>
        /// Writes the panel visibility directly without calling SetLocationButtons, so the panel
        /// keeps its previous position until the next layout call.
        /// </summary>
        public bool VisibleButtonOk
        {
            get { return panelOk.Visible; }
            set { panelOk.Visible = value; }
        }

        public bool VisibleButtonCancel
        {
            get { return panelCancel.Visible; }
            set { panelCancel.Visible = value; }
        }

        public bool VisibleButtonQuery
        {
            get { return panelQuery.Visible; }
            set { panelQuery.Visible = value; }
        }

        public bool VisibleButtonFilter
        {
            get { return llShowAllDevice.Visible; }
            set { llShowAllDevice.Visible = value; }
        }

        /// <summary>
        /// Set true by ActivateControl and false by DeActivateControl.
        /// </summary>
        public bool SelectBlock { get; set; }


        public string TextCaption
        {
            get { return labName.Text; }
            set { labName.Text = value; }
        }

        public bool VisiblePanelButtonEdit
        {
            get { return panelButton.Visible; }
            set { panelButton.Visible = value; }
        }
        /// <summary>
        /// Shown as the message text when the help button is clicked.
        /// </summary>
        public string TextInfo { get; set; }

        /// <summary>
        /// Returns 0 while the up-down is disabled, which is the case whenever the auto-number
        /// checkbox is checked (the designer default). The setter writes Value directly; the
        /// designer sets Maximum to 47 and leaves Minimum at its default of 0, so setting 0 is
        /// accepted and then raised to 1 by nudZoneNumber_ValueChanged.
        /// </summary>
        public int NumberZone
        {
            get
            {
                if (!nudZoneNumber.Enabled)
                {
                    return 0;
                }

                return (int) nudZoneNumber.Value;
            }
            set { nudZoneNumber.Value = value; }
        }
        #endregion


        #region Section Internal events

        /// <summary>
        /// Each delegate passes the control raising the event; ClickVisibleAllE also carries the
        /// newly selected SwitchView.
        /// </summary>
        public delegate void ActivationControlE(object sender);

        public delegate void ClickAddE(object sender);

        public delegate void ClickCancelE(object sender);

        public delegate void ClickDelE(object sender);

        public delegate void ClickMoveE(object sender);

        public delegate void ClickOkE(object sender);

        public delegate void ClickVisibleAllE(object sender, TypeSwitchViewList switchView);

        public delegate void DeActivationControlE(object sender);

        public event ActivationControlE ActivationControlEvent;
        public event DeActivationControlE DeActivationControlEvent;
        public event ClickAddE ClickAddEvent;
        public event ClickMoveE ClickMoveEvent;
        public event ClickDelE ClickDelEvent;
        public event ClickOkE ClickOkEvent;
        public event ClickCancelE ClickCancelEvent;
        public event ClickVisibleAllE ClickVisibleAll;

        #endregion

        #region Section Private methods

        /// <summary>
        /// DeActivateControl runs the normal-state layout; its DeActivationControlEvent reaches no
        /// one here, since nothing can have subscribed inside the constructor.
        /// </summary>
        public ContentBlock()
        {
            InitializeComponent();

            llShowAllDevice.Text = @"Показать в зоне";

            DeActivateControl();

            panelOk.Visible = false;
            panelCancel.Visible = false;
            panelQuery.Visible = false;

            
            SetLocationButtons();
        }

        /// <summary>
        /// Flips the view: All switches to Zone and Zone switches to All, each raising
        /// ClickVisibleAll.
        /// </summary>
        private void llShowAllDevice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            switch (SwitchView)
            {
                case TypeSwitchViewList.None:
                    break;

                case TypeSwitchViewList.All:
                    ModeShowZone();
                    break;

                case TypeSwitchViewList.Zone:
                    ModeShowAll();
                    break;
            }
        }

        private void btAddDevice_Click(object sender, EventArgs e)
        {
            ModeBlock = TypeMode.Add;

            ResetStateLinkView(false);

            ActivationControlEvent?.Invoke(this);

            ClickAddEvent?.Invoke(this);
        }

        private void btMoveDevice_Click(object sender, EventArgs e)
        {
            ModeBlock = TypeMode.Edit;

            ResetStateLinkView(false);

            ActivationControlEvent?.Invoke(this);

            ClickMoveEvent?.Invoke(this);
        }

        private void btDelDevice_Click(object sender, EventArgs e)
        {
            ModeBlock = TypeMode.Del;

            ResetStateLinkView(false);

            ActivationControlEvent?.Invoke(this);

            ClickDelEvent?.Invoke(this);
        }

        /// <summary>
        /// ClickButtonOk runs with isEvent true, so ClickOkEvent is raised and the edit-state
        /// buttons stay in place.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            ModeBlock = TypeMode.None;

            DeActivationControlEvent?.Invoke(this);

            ClickButtonOk();
        }


        /// <summary>
        /// The buttons are not restored here; only the events are raised.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            ModeBlock = TypeMode.None;

            DeActivationControlEvent?.Invoke(this);

            ClickCancelEvent?.Invoke(this);
        }

        /// <summary>
        /// Shows TextInfo with StaticData.NameProgramm as the message box caption.
        /// </summary>
        private void btQuery_Click(object sender, EventArgs e)
        {
            MessageBox.Show(TextInfo, StaticData.NameProgramm);
        }

        private void Caption_Click(object sender, EventArgs e)
        {
        }

        private void Content_Click(object sender, EventArgs e)
        {
            ActivateControl();
        }

        private void panelButton_Click(object sender, EventArgs e)
        {
        }

        public void ResetStateLinkView(bool enabledLink = true)
        {
        }


        /// <summary>
        /// Raises any value below 1 to 1, e.g. 0 becomes 1, since the control's Minimum is 0.
        /// </summary>
        private void nudZoneNumber_ValueChanged(object sender, EventArgs e)
        {
            if (nudZoneNumber.Value < 1)
            {
                nudZoneNumber.Value = 1;
            }

            if (nudZoneNumber.Value > 47)
            {
                nudZoneNumber.Value = 47;
            }
        }

        /// <summary>
        /// The up-down is enabled only while the checkbox is unchecked, and only then does
        /// NumberZone report its value instead of 0.
        /// </summary>
        private void chbAutoZoneNumber_CheckedChanged(object sender, EventArgs e)
        {
            nudZoneNumber.Enabled = !chbAutoZoneNumber.Checked;

            if (chbAutoZoneNumber.Checked)
            {
                nudZoneNumber.Enabled = false;
            }
            else
            {
                nudZoneNumber.Enabled = true;
            }
        }


        /// <summary>
        /// The link text always names the view the next click will switch to, so in All mode it
        /// offers the zone view.
        /// </summary>
        public void ModeShowAll()
        {
            SwitchView = TypeSwitchViewList.All;
            llShowAllDevice.Text = @"Показать в зоне";
            ClickVisibleAll?.Invoke(this, SwitchView);
        }

        public void ModeShowZone()
        {
            SwitchView = TypeSwitchViewList.Zone;
            llShowAllDevice.Text = @"Показать все";
            ClickVisibleAll?.Invoke(this, SwitchView);
        }

        /// <summary>
        /// Packs the visible panels left to right in the fixed order Add, Move, Del, Ok, Cancel,
        /// Query, SetZone with a 1-pixel gap; hidden panels keep their old location. Example: with
        /// Ok, Cancel and Query visible (38 wide each) they land at x = 0, 39 and 78, and a visible
        /// SetZone at 117. The link label is not moved; the designer anchors it to the right.
        /// Panels are looked up by their designer Name, so renaming one makes Find return null.
        /// </summary>
        private void SetLocationButtons()
        {
            List<Panel> p = panelButton.Controls.OfType<Panel>().ToList();

            int x = 0;

            Panel tempPanel;

            tempPanel = p.Find(x1 => x1.Name == "panelAdd");
            if (tempPanel.Visible)
            {
                tempPanel.Location = new System.Drawing.Point(x, tempPanel.Location.Y);
                x += tempPanel.Width + 1;
            }


            tempPanel = p.Find(x1 => x1.Name == "panelMove");
            if (tempPanel.Visible)
            {
                tempPanel.Location = new System.Drawing.Point(x, tempPanel.Location.Y);
                x += tempPanel.Width + 1;
            }

            tempPanel = p.Find(x1 => x1.Name == "panelDel");
            if (tempPanel.Visible)
            {
                tempPanel.Location = new System.Drawing.Point(x, tempPanel.Location.Y);
                x += tempPanel.Width + 1;
            }

            tempPanel = p.Find(x1 => x1.Name == "panelOk");
            if (tempPanel.Visible)
            {
                tempPanel.Location = new System.Drawing.Point(x, tempPanel.Location.Y);
                x += tempPanel.Width + 1;
            }

            tempPanel = p.Find(x1 => x1.Name == "panelCancel");
            if (tempPanel.Visible)
            {
                tempPanel.Location = new System.Drawing.Point(x, tempPanel.Location.Y);
                x += tempPanel.Width + 1;
            }

            tempPanel = p.Find(x1 => x1.Name == "panelQuery");
            if (tempPanel.Visible)
            {
                tempPanel.Location = new System.Drawing.Point(x, tempPanel.Location.Y);
                x += tempPanel.Width + 1;
            }


            tempPanel = p.Find(x1 => x1.Name == "panelSetZone");
            if (tempPanel.Visible)
            {
                tempPanel.Location = new System.Drawing.Point(x, tempPanel.Location.Y);
                x += tempPanel.Width + 1;
            }
        }

        /// <summary>
        /// With isEvent true, or a block still in edit mode, only ClickOkEvent is raised and the
        /// buttons stay as they are; the handler is expected to restore them. Otherwise no event is
        /// raised, and the zone panel and normal buttons are restored directly.
        /// </summary>
        public void ClickButtonOk(bool isEvent = true)
        {
            ResetStateLinkView();

            // IsEditControl is true while OK or Cancel is visible, so even with isEvent false a
            // block still in its edit state raises the event.
            if (isEvent || IsEditControl())
            {
                ClickOkEvent?.Invoke(this);
            }
            else
            {
                DeActivatePanelSetZone();

                DeEditControl();
            }
        }

        /// <summary>
        /// Shows the zone-number panel and repacks so it follows the last visible button.
        /// </summary>
        public void ActivatePanelSetZone()
        {
            panelSetZone.Visible = true;
            SetLocationButtons();
        }

        public void DeActivatePanelSetZone()
        {
            panelSetZone.Visible = false;
            SetLocationButtons();
        }

        /// <summary>
        /// Only relayouts the buttons; these two methods change no visibility themselves.
        /// </summary>
        public void ActivatePanelInfo()
        {
            SetLocationButtons();
        }

        public void DeActivatePanelInfo()
        {
            SetLocationButtons();
        }

        /// <summary>
        /// The single-button edit state: OK without Cancel. The normal buttons are hidden and help
        /// appears only for Key or Device blocks.
        /// </summary>
        public void ActivationOnlyYes()
        {
            panelAdd.Visible = false;
            panelMove.Visible = false;
            panelDel.Visible = false;

            panelOk.Visible = true;
            panelCancel.Visible = false;

            panelQuery.Visible = TypeBlock == TypeBlocksInterfice.Key || TypeBlock == TypeBlocksInterfice.Device;

            SetLocationButtons();
        }

        public void ActivationYesNo()
        {
            panelAdd.Visible = false;
            panelMove.Visible = false;
            panelDel.Visible = false;

            panelOk.Visible = true;
            panelCancel.Visible = true;

            panelQuery.Visible = TypeBlock == TypeBlocksInterfice.Key || TypeBlock == TypeBlocksInterfice.Device;

            SetLocationButtons();
        }

        /// <summary>
        /// Restores the normal state from the VisibleButton* properties and hides OK, Cancel and
        /// help.
        /// </summary>
        public void DeActivationYesNo()
        {
            panelAdd.Visible = VisibleButtonAdd;
            panelMove.Visible = VisibleButtonMove;
            panelDel.Visible = VisibleButtonDel;

            panelOk.Visible = false;
            panelCancel.Visible = false;
            panelQuery.Visible = false;

            SetLocationButtons();
        }

        /// <summary>
        /// The edit state is recognised purely by OK or Cancel being visible.
        /// </summary>
        public bool IsEditControl()
        {
            if (panelOk.Visible || panelCancel.Visible)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Disables the view link so SwitchView cannot change while the block is being edited.
        /// </summary>
        public void EditControl()
        {
            ActivationYesNo();

            ActivatePanelInfo();

            llShowAllDevice.Enabled = false;
        }

        public void DeEditControl()
        {
            DeActivationYesNo();

            DeActivatePanelInfo();

            llShowAllDevice.Enabled = true;
        }

        public void ActivateControl()
        {
            SelectBlock = true;

            ActivationControlEvent?.Invoke(this);
        }

        /// <summary>
        /// Clears the selection and leaves the edit state before notifying subscribers, then
        /// repaints the control.
        /// </summary>
        public void DeActivateControl()
        {
            SelectBlock = false;

            DeEditControl();

            DeActivationControlEvent?.Invoke(this);

            Invalidate();
        }

        /// <summary>
        /// Same effect as the VisiblePanelButtonEdit setter.
        /// </summary>
        public void SetVisiblePanelButton(bool flag)
        {
            panelButton.Visible = flag;
        }

        public enum TypeSwitchViewList
        {
            None,
            All,
            Zone
        }

        /// <summary>
        /// Only Device and Key change behaviour in this class, by enabling the help button in the
        /// edit state.
        /// </summary>
        public enum TypeBlocksInterfice
        {
            None,
            Device,
            Key,
            Tactiks,
            Zone,
            Modem,
            Rele,
        }

        /// <summary>
        /// Values assigned to ModeBlock by the button handlers; None after OK or Cancel.
        /// </summary>
        public enum TypeMode
        {
            None,
            Add,
            Edit,
            Del,
        }

        #endregion

        /// <summary>
        /// Keeps the icon in step with Enabled: the normal image when enabled, the blocked image
        /// when disabled. The other two handlers follow the same pattern.
        /// </summary>
        private void btAddDevice_EnabledChanged(object sender, EventArgs e)
        {
            if (btAddDevice.Enabled)
            {
                btAddDevice.BackgroundImage = Properties.Resources.Add;
            }
            else
            {
                btAddDevice.BackgroundImage = Properties.Resources.Add_block;
            }
        }

        private void btMoveDevice_EnabledChanged(object sender, EventArgs e)
        {
            if (btMoveDevice.Enabled)
            {
                btMoveDevice.BackgroundImage = Properties.Resources.edit;
            }
            else
            {
                btMoveDevice.BackgroundImage = Properties.Resources.edit_block;
            }
        }

        private void btDelDevice_EnabledChanged(object sender, EventArgs e)
        {
            if (btDelDevice.Enabled)
            {
                btDelDevice.BackgroundImage = Properties.Resources.Delete;
            }
            else
            {
                btDelDevice.BackgroundImage = Properties.Resources.Delete_block;
            }
        }
    }
}
