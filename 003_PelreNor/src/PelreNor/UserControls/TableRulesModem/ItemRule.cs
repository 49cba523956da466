#region

using System;
using System.Linq;
using System.Windows.Forms;
using PelreNor.Properties;
using LibrarySYRETIA.Classes; using ExtensionClassis = LibrarySYRETIA.Classes.ExtensionClassis;
using libObjects;

#endregion

namespace PelreNor.UserControls.TableRulesModem
{
    public partial class ItemRule : UserControl
    {
        public delegate void isValidD(bool valid);

        public delegate void DeleteItemD(Control item);

        private Link link;
        private bool[] maskInterfice = new bool[4];

        public ItemRule()
        {
            InitializeComponent();
        }

        private void DefaultValues()
        {
            link.Interfice = Link.LinkType.Ethernet;
            link.Pcn.Address = "";
            link.Pcn.Port = 1235;
            link.IntervalTime = 5;
        }


        /// <summary>
        /// Order matters: the panel choice comes first, and fillText reads the interface combo, so
        /// fillInterfice must fill it before fillText and fillInterval run. A null link means an
        /// empty row that only shows the add button.
        /// </summary>
        public void DrawForm(Link _link, bool[] _maskInterfice)
        {
            maskInterfice = _maskInterfice;
            link = _link;
            SetPanelSettOrEmpty();
            fillInterfice();
            fillText();
            fillInterval();
            isValidControl();
        }

        public void ChangeMaskInterfice(bool[] _maskInterfice)
        {
            maskInterfice = _maskInterfice;
            fillInterfice();
        }

        /// <summary>
        /// The mask holds the enabled channels (SIM1, SIM2, Ethernet, Wi-Fi); only their interfaces
        /// are listed, in enum order, so the combo index equals the position in that filtered list.
        /// GetInterficeToCBSelect reads the type back from the item.
        /// </summary>
        private void fillInterfice()
        {
            cbInterfice.Items.Clear();
            var allNames = Enum.GetNames(typeof(Link.LinkType));
            if (!maskInterfice[0]) allNames = allNames.Where(x => x != Link.LinkType.CSDSim1.ToString() && x != Link.LinkType.GPRSSim1.ToString() && x != Link.LinkType.SMSSim1.ToString()).ToArray();
            if (!maskInterfice[1]) allNames = allNames.Where(x => x != Link.LinkType.CSDSim2.ToString() && x != Link.LinkType.GPRSSim2.ToString() && x != Link.LinkType.SMSSim2.ToString()).ToArray();
            if (!maskInterfice[2]) allNames = allNames.Where(x => x != Link.LinkType.Ethernet.ToString()).ToArray();
            if (!maskInterfice[3]) allNames = allNames.Where(x => x != Link.LinkType.WiFi.ToString()).ToArray();

            var values = Enum.GetValues(typeof(Link.LinkType));
            var allInterfice = values.OfType<Link.LinkType>().Where(x => allNames.Contains(x.ToString())).ToList();
            for (var i = 0; i < allInterfice.Count; i++)
            {
                cbInterfice.Items.Add(new ExtensionClassis.NV(allInterfice[i].GetDescription(), (int)allInterfice[i]));
                // Setting SelectedIndex raises cbInterfice_SelectedIndexChanged, which writes the
                // same value back into link and refreshes the text panels.
                if ((link != null) && (allInterfice[i] == link.Interfice)) cbInterfice.SelectedIndex = i;
            }

            // For an empty row this still selects a value when the mask leaves any, so the combo
            // sits at -1 only when no channel is enabled. The change handler returns early because
            // link is null. A link whose interface is masked out is left with no selection.
            if ((link == null) && (cbInterfice.Items.Count > 0))
                cbInterfice.SelectedIndex = 0;
        }

        private void fillText()
        {
            // With no selection (the link's interface is masked out) nothing is filled, and
            // isValidControl reports the row invalid.
            if ((link == null) || (cbInterfice.SelectedIndex == -1)) return;
            switch (GetInterficeToCBSelect())
            {
                case Link.LinkType.CSDSim1:
                case Link.LinkType.SMSSim1:
                case Link.LinkType.CSDSim2:
                case Link.LinkType.SMSSim2:
                    // Both panels share one location. The other one is hidden, so isValidControl
                    // checks only the fields of the panel shown.
                    panelIp.Visible = false;
                    panelText.Visible = true;
                    panelText.BringToFront();
                    tbAddress.Text = link.Pcn.Address;
                    break;
                case Link.LinkType.WiFi:
                case Link.LinkType.GPRSSim1:
                case Link.LinkType.Ethernet:
                case Link.LinkType.GPRSSim2:
                    panelText.Visible = false;
                    panelIp.Visible = true;
                    panelIp.BringToFront();
                    tbipAddress.Text = link.Pcn.Address;
                    tbPort.Text = link.Pcn.Port.ToString();
                    break;
            }
        }

        /// <summary>
        /// Offers 5 to 254 seconds, 250 entries, with the entry's value equal to the seconds. An
        /// IntervalTime outside that range leaves nothing selected, and isValidControl then reports
        /// invalid.
        /// </summary>
        private void fillInterval()
        {
            cbInterval.Items.Clear();
            for (var i = 5; i < 255; i++)
            {
                cbInterval.Items.Add(new ExtensionClassis.NV(i + " сек.", i));
                // The item was just appended, so its index is Count - 1. For i = 5 that is index
                // 0.
                if ((link != null) && (i == link.IntervalTime)) cbInterval.SelectedIndex = cbInterval.Items.Count - 1;
            }

            if (link == null)
                cbInterval.SelectedIndex = 0;
        }

        private Link.LinkType GetInterficeToCBSelect()
        {
            return (Link.LinkType)((ExtensionClassis.NV)cbInterfice.Items[cbInterfice.SelectedIndex]).Value;
        }

        private void SetPanelSettOrEmpty()
        {
            if (link == null)
            {
                panelEmpty.Visible = true;
                panelSett.Visible = false;
                panelEmpty.BringToFront();
            }
            else
            {
                panelEmpty.Visible = false;
                panelSett.Visible = true;
                panelSett.BringToFront();
            }
        }

        /// <summary>
        /// Turns an empty row into an editing row holding a new Link with default values. The
        /// interface combo is refilled to show the link's interface; the interval combo keeps
        /// what it shows. A row that already holds a link keeps it.
        /// </summary>
        public void LiveLike()
        {
            if (link != null) return;
            link = new Link();
            DefaultValues();
            SetPanelSettOrEmpty();
            fillInterfice();
        }

        /// <summary>
        /// Raises isValid with the result every time it runs, not only when the result changes.
        /// Nothing is raised when no handler is attached.
        /// </summary>
        private void isValidControl()
        {
            var valid = true;

            if (cbInterfice.SelectedIndex == -1) valid = false;

            if ((panelIp.Visible) && (tbipAddress.Text.Trim() == "")) valid = false;

            if ((panelIp.Visible) && (tbPort.Text.Trim() == "")) valid = false;

            if ((panelText.Visible) && (tbAddress.Text.Trim() == "")) valid = false;

            if (cbInterval.SelectedIndex == -1) valid = false;
            if (isValid != null) isValid(valid);
        }

        public void SetEnableAdd(bool flag)
        {
            btAdd.Enabled = flag;
        }


        #region Обработка событий

        public event isValidD isValid;

        public event DeleteItemD DeleteItem;
        /// <summary>
        /// Starts with an empty handler, so the event is never null unless every handler is
        /// removed.
        /// </summary>
        public event EventHandler ApplyLink = (b, e) => { };

        private void cbInterfice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against the selection changes that happen while an empty row is being filled.
            if (link == null) return;
            var nv = (ExtensionClassis.NV)cbInterfice.Items[cbInterfice.SelectedIndex];
            link.Interfice = (Link.LinkType)(nv.Value);
            fillText();
            isValidControl();
        }

        private void tbipAddress_TextChanged(object sender, EventArgs e)
        {
            if (link == null) return;
            link.Pcn.Address = tbipAddress.Text;
            isValidControl();
        }

        private void tbAddress_TextChanged(object sender, EventArgs e)
        {
            if (link == null) return;
            link.Pcn.Address = tbAddress.Text;
            isValidControl();
        }

        private void tbPort_TextChanged(object sender, EventArgs e)
        {
            if (link == null) return;
            int port;
            if (int.TryParse(tbPort.Text.Trim(), out port)) link.Pcn.Port = port;
            isValidControl();
        }

        private void cbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (link == null) return;
            var nv = (ExtensionClassis.NV)cbInterval.Items[cbInterval.SelectedIndex];
            link.IntervalTime = nv.Value;
            isValidControl();
        }

        /// <summary>
        /// Creates the Link inside the row before the container is told. The container's handler
        /// then turns rows into editing rows and appends a new empty row below.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            link = new Link();
            DefaultValues();
            SetPanelSettOrEmpty();
            fillInterfice();
            if (ApplyLink != null) ApplyLink(this, new EventArgs());
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            if (DeleteItem != null) DeleteItem(this);
        }

        #endregion
    }
}
