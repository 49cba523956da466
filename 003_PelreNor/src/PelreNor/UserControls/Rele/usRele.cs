/*
 * Shows and edits relay settings kept in the shared libObjects.StaticData.Pribor object: one
 * checkbox for Fault220 and four drop-down lists for Pcn1mode, Pcn2mode, Pcn3 and OPV. DrawForm
 * fills each list with ten modes coded 0 to 9 and selects the stored code. SaveData writes the
 * selections back, so it relies on DrawForm having filled the lists first.
 */
using LibrarySYRETIA.Classes.ExtensionClassis;
using System;
using System.Windows.Forms;


namespace PelreNor.UserControls.Rele
{
    public partial class usRele : UserControl
    {
        public usRele()
        {
            InitializeComponent();
        }

        public void DrawForm()
        {
            // Any non-zero stored value checks the box; SaveData writes back 1 or 0.
            chbFault220.Checked = Convert.ToBoolean(libObjects.StaticData.Pribor.Fault220);

            FillControlsRele(cbRele1, libObjects.StaticData.Pribor.Pcn1mode);

            FillControlsRele(cbRele2, libObjects.StaticData.Pribor.Pcn2mode);

            FillControlsRele(cbRele3, libObjects.StaticData.Pribor.Pcn3);

            FillControlsRele(cbRele4, libObjects.StaticData.Pribor.OPV);

        }

        public void SaveData()
        {
            libObjects.StaticData.Pribor.Fault220 = Convert.ToInt32(chbFault220.Checked);

            // A list left without a selection, such as when the stored code is outside 0 to 9,
            // leaves that stored value unchanged.
            if (cbRele1.SelectedIndex >= 0)
                libObjects.StaticData.Pribor.Pcn1mode = ((NV)cbRele1.Items[cbRele1.SelectedIndex]).Value;
            if (cbRele2.SelectedIndex >= 0)
                libObjects.StaticData.Pribor.Pcn2mode = ((NV)cbRele2.Items[cbRele2.SelectedIndex]).Value;

            if (cbRele3.SelectedIndex >= 0)
                libObjects.StaticData.Pribor.Pcn3 = ((NV)cbRele3.Items[cbRele3.SelectedIndex]).Value;

            if (cbRele4.SelectedIndex >= 0)
                libObjects.StaticData.Pribor.OPV = ((NV)cbRele4.Items[cbRele4.SelectedIndex]).Value;

        }


        private void FillControlsRele(ComboBox cb, int selectedValue)
        {
            // Clearing first keeps repeated DrawForm calls from duplicating entries, so each
            // item's position equals its code.
            cb.Items.Clear();

            cb.Items.Add(new NV("Всегда выключено", 0, selectedValue));
            cb.Items.Add(new NV("Включить при  пожаре или оповещении", 1, selectedValue));
            cb.Items.Add(new NV("Включить при оповещении", 2, selectedValue));
            cb.Items.Add(new NV("Включить при пожаре", 3, selectedValue));
            cb.Items.Add(new NV("Включить при тревоге", 4, selectedValue));
            cb.Items.Add(new NV("Включить при отсутствии неисправности", 5, selectedValue));
            cb.Items.Add(new NV("Включить/Отключить кнопкой №3 брелка", 6, selectedValue));
            cb.Items.Add(new NV("Выключить на 3 сек. при нажатии кнопки №4 брелка", 7, selectedValue));
            cb.Items.Add(new NV("Включить при взятии на охрану любой зоны" , 8, selectedValue));
            cb.Items.Add(new NV("Включить/Отключить удалённо с пульта" , 9, selectedValue));


            // Picks the entry whose code equals selectedValue; for example, a stored 3 selects
            // index 3, "Включить при пожаре". If none matches, the list stays unselected.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                NV n = (NV)cb.Items[i];
                if (n.Value == n.SelectInt)
                {
                    cb.SelectedIndex = i;
                }
            }
        }

        public void BlockedControls(bool flag)
        {
            // Disabling the UserControl also disables every control inside it.
            this.Enabled = !flag;

        }

    }
}
