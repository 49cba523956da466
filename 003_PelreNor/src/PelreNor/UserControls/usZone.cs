/*
 * Presents one alarm zone, taken from StaticData.Pribor.Zones[_indexZone], as a single row and
 * lets the user edit it in place. DrawControl fills the row's labels and check-box panels from the
 * zone. Clicking a label opens the one shared combo box over it. Clicking a check-box panel flips
 * a 0/1 flag. Every label and combo action first calls BookParamm, which rebuilds the shared
 * listValue with the options for one setting; getSelectValue and fillCB then read that list. Combo
 * selections and panel clicks write straight back to the zone object, so other code reading
 * StaticData sees the edits at once.
 */
using LibrarySYRETIA.Classes.ExtensionClassis;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using libObjects;
using PelreNor.Properties;


namespace PelreNor.UserControls
{
    public partial class usZone : UserControl
    {
        /// <summary>
        /// Index into StaticData.Pribor.Zones that every method reads on each call. It must be set
        /// to a valid index before DrawControl or any click handler runs.
        /// </summary>
        public int _indexZone { get; set; }
        /// <summary>
        /// Scratch option list shared by BookParamm, getSelectValue and fillCB. Each BookParamm
        /// call replaces its contents, so the readers only see the setting named in the most recent
        /// call.
        /// </summary>
        private List<NV> listValue = new List<NV>();

        public usZone()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Refreshes every part of the row from the current zone values and can be called again
        /// after the zone changes. The icon changes only for the POGG and OXRANN line types; any
        /// other type keeps whatever image panel1 already shows. Each label is filled by a
        /// BookParamm/getSelectValue pair, and each flag panel shows cbYes for any nonzero value.
        /// </summary>
        public void DrawControl()
        {
            if (StaticData.Pribor.Zones[_indexZone].TypeLine == typeZonePribor.POGG)
            {
                panel1.BackgroundImage = Resources.fire;
            }
            else if (StaticData.Pribor.Zones[_indexZone].TypeLine == typeZonePribor.OXRANN)
            {
                panel1.BackgroundImage = Resources.secure;
            }
            BookParamm("labType");
            labType.Text = getSelectValue();
            labDesc.Text = StaticData.Pribor.Zones[_indexZone].NameZone;
            BookParamm("labPart");
            labPart.Text = getSelectValue();
            BookParamm("labNotm");
            if (StaticData.Pribor.Zones[_indexZone].NotmSecury == 0)
            {
                panelNotm.BackgroundImage = Resources.cbNo;
            }
            else
            {
                panelNotm.BackgroundImage = Resources.cbYes;
            }
            BookParamm("labPCN");
            labPCN.Text = getSelectValue();
            BookParamm("labMode");
            labMode.Text = getSelectValue();
            BookParamm("labAtribut");
            labAtribut.Text = getSelectValue();
            if (StaticData.Pribor.Zones[_indexZone].Silent == 0)
            {
                panelSilent.BackgroundImage = Resources.cbNo;
            }
            else
            {
                panelSilent.BackgroundImage = Resources.cbYes;
            }
            if (StaticData.Pribor.Zones[_indexZone].DelSir == 0)
            {
                panelSir.BackgroundImage = Resources.cbNo;
            }
            else
            {
                panelSir.BackgroundImage = Resources.cbYes;
            }
            if (StaticData.Pribor.Zones[_indexZone].DelSirZv == 0)
            {
                panelSirZv.BackgroundImage = Resources.cbNo;
            }
            else
            {
                panelSirZv.BackgroundImage = Resources.cbYes;
            }
        }
        /// <summary>
        /// Returns the Name of the first option whose Value equals its SelectInt, or "" when the
        /// list is empty or no option matches the zone's current value.
        /// </summary>
        private string getSelectValue()
        {
            foreach (NV nv in listValue)
            {
                if (nv.Value == nv.SelectInt)
                    return nv.Name;
            }
            
            return "";
        }

        /// <summary>
        /// Clears listValue and refills it with the options for the named setting, giving each the
        /// zone's current value as its selection code. It returns false when no options apply, and
        /// labParamm_Click then keeps the combo hidden. An unknown name also leaves the list empty.
        /// </summary>
        private bool BookParamm(string nameParamm)
        {
            listValue.Clear();
            switch (nameParamm)
            {
                case "labType":
                    listValue.Add(new NV("Пожарная", 2,(int)StaticData.Pribor.Zones[_indexZone].TypeLine));
                    listValue.Add(new NV("Охранная", 1, (int)StaticData.Pribor.Zones[_indexZone].TypeLine));
                    break;
               
                // One option per zone index. For example, with 4 zones this adds "Раздел №1" to
                // "Раздел №4" with Values 1 to 4, and Partition 3 selects the third.
                case "labPart":
                    for (int i = 1; i <= StaticData.Pribor.Zones.Count; i++)
                    {
                        listValue.Add(new NV(string.Format("Раздел №{0}", i), i, StaticData.Pribor.Zones[_indexZone].Partition));
                    }
                    break;
                case "labNotm":
                    
                    listValue.Add(new NV("Выключена", 0, StaticData.Pribor.Zones[_indexZone].NotmSecury));
                    listValue.Add(new NV("Включена", 1, StaticData.Pribor.Zones[_indexZone].NotmSecury));
                    break;
                // A device mode of 3 drops that option. Example: Pcn1mode 3, Pcn2mode 0 and
                // NumPcnFault 0 leave only option "2" with Value 1, which does not match 0. The
                // "Не используется" entry (0, 0) is then added and matches, so the label shows it.
                case "labPCN":
                    if (StaticData.Pribor.Pcn1mode != 3)
                        listValue.Add(new NV("1", 0, StaticData.Pribor.Zones[_indexZone].NumPcnFault));
                    if (StaticData.Pribor.Pcn2mode != 3)
                        listValue.Add(new NV("2", 1, StaticData.Pribor.Zones[_indexZone].NumPcnFault));
                    if(listValue.Count == 1 && listValue[0].Value!=listValue[0].SelectInt)
                        listValue.Add(new NV("Не используется", 0, 0));


                    // With both modes at 3 no option was added above, so this entry is the only
                    // one and the combo still opens.
                    if (StaticData.Pribor.Pcn1mode == 3 && StaticData.Pribor.Pcn2mode == 3)
                        listValue.Add(new NV("Не используется", 0, 0));
                    break;
                // The options, and the zone field they stand for, depend on the line type.
                // Security lines edit Mode with codes 2 and 3, and fire lines edit DelSet with
                // codes 0 and 1. Any other type gives an empty list, so the combo stays hidden.
                case "labMode":
                    var Attr = StaticData.Pribor.Zones[_indexZone].DelSet;
                    var TypeMode = StaticData.Pribor.Zones[_indexZone].Mode;
                    switch (StaticData.Pribor.Zones[_indexZone].TypeLine)
                    {
                        case typeZonePribor.OXRANN:
                            {
                                listValue.Add(new NV("Открытая дверь", 2, TypeMode));
                                listValue.Add(new NV("Закрытая дверь", 3, TypeMode));
                            }break;
                        case typeZonePribor.POGG:
                            {
                                listValue.Add(new NV("1/2 ИП", 0, Attr));
                                listValue.Add(new NV("Разведка", 1, Attr));
                            }break;
                    }
                    break;

                case "labAtribut":
                    // The attribute is offered only when TypeLine is nonzero and Mode is 3.
                    // Otherwise the list stays empty, the label text becomes "" and the combo
                    // stays hidden.
                    if(StaticData.Pribor.Zones[_indexZone].TypeLine != 0 &&
                        StaticData.Pribor.Zones[_indexZone].Mode == 3)
                    {
                        var attr = StaticData.Pribor.Zones[_indexZone].DelSet;
                        // Each option has its own Value, so getSelectValue finds at most one match.
                        listValue.Add(new NV("Закрытая дверь", 0, attr));
                        listValue.Add(new NV("32 сек", 1, attr));
                        listValue.Add(new NV("64 сек", 2, attr));
                        listValue.Add(new NV("96 сек", 3, attr));
                    }
                    break;
                case "labSilent":
                    var Silent = StaticData.Pribor.Zones[_indexZone].Silent;
                    listValue.Add(new NV("Выключена", 0, Silent));
                    listValue.Add(new NV("Включена", 1, Silent));
                    break;
                case "labDelSir":
                    var delSir = StaticData.Pribor.Zones[_indexZone].DelSir;
                    listValue.Add(new NV("Выключена", 0, delSir));
                    listValue.Add(new NV("Включена", 1, delSir));
                    break;
                case "labDelSirZv":
                    var delSirZv = StaticData.Pribor.Zones[_indexZone].DelSirZv;
                    listValue.Add(new NV("Выключена", 0, delSirZv));
                    listValue.Add(new NV("Включена", 1, delSirZv));
                    break;
            }
            if (listValue.Count == 0)
                return false;
            else
                return true;
        }

        //клик по галочкам
        private void panel2_Click(object sender, EventArgs e)
        {
            // Any open combo is closed first so it never stays over the row while a flag changes.
            cb.Hide();
            string name = ((Panel)sender).Name;
            if (name == "panelNotm")
            {
                // Each flag toggles between 0 and 1. Any nonzero stored value is read as set, so
                // the first click turns it to 0.
                if (StaticData.Pribor.Zones[_indexZone].NotmSecury == 0)
                {
                    StaticData.Pribor.Zones[_indexZone].NotmSecury = 1;
                    panelNotm.BackgroundImage = Resources.cbYes;
                }
                else
                {
                    StaticData.Pribor.Zones[_indexZone].NotmSecury = 0;
                    panelNotm.BackgroundImage = Resources.cbNo;
                }
                panelNotm.Invalidate();
            }
            if (name == "panelSilent")
            {
                if (StaticData.Pribor.Zones[_indexZone].Silent == 0)
                {
                    StaticData.Pribor.Zones[_indexZone].Silent = 1;
                    panelSilent.BackgroundImage = Resources.cbYes;
                }
                else
                {
                    StaticData.Pribor.Zones[_indexZone].Silent = 0;
                    panelSilent.BackgroundImage = Resources.cbNo;
                }
                panelSilent.Invalidate();
            }

            if (name == "panelSir")
            {
                if (StaticData.Pribor.Zones[_indexZone].DelSir == 0)
                {
                    StaticData.Pribor.Zones[_indexZone].DelSir = 1;
                    panelSir.BackgroundImage = Resources.cbYes;
                }
                else
                {
                    StaticData.Pribor.Zones[_indexZone].DelSir = 0;
                    panelSir.BackgroundImage = Resources.cbNo;
                }
                panelSir.Invalidate();
            }
            if (name == "panelSirZv")
            {
                if (StaticData.Pribor.Zones[_indexZone].DelSirZv == 0)
                {
                    StaticData.Pribor.Zones[_indexZone].DelSirZv = 1;
                    panelSirZv.BackgroundImage = Resources.cbYes;
                }
                else
                {
                    StaticData.Pribor.Zones[_indexZone].DelSirZv = 0;
                    panelSirZv.BackgroundImage = Resources.cbNo;
                }
                panelSirZv.Invalidate();
            }
        }
        //клик по параметрам
        private void labParamm_Click(object sender, EventArgs e)
        {
            // Opens the shared combo for the clicked label. The Designer wires this handler to
            // labType, labPart, labPCN, labMode and labAtribut.
            cb.Hide();
            string nameParamm = ((Label)sender).Name;
            // BookParamm must run before fillCB, because fillCB copies whatever listValue holds at
            // that moment.
            bool b = BookParamm(nameParamm);
            cb.Items.Clear();
            // Tag is set before fillCB. When fillCB sets SelectedIndex,
            // comboBox1_SelectedIndexChanged fires and uses this Tag to choose the zone field,
            // writing back the value that is already selected.
            cb.Tag = nameParamm;
            fillCB();
            // The combo takes the clicked label's position and size and is brought to the front so
            // it covers that label.
            cb.Location = ((Label)sender).Location;
            cb.Size = ((Label)sender).Size;
            cb.BringToFront();
            if (b)
            {
                cb.Show();
            }
            else
            {
                cb.Hide();
            }

        }

        /// <summary>
        /// Adds every option in listValue to the combo and selects the one matching the zone's
        /// current value. If none matches, the combo keeps no selection after the clear.
        /// </summary>
        private void fillCB()
        {
            for (int i = 0; i < listValue.Count; i++)
            {
                cb.Items.Add(listValue[i]);
                if(listValue[i].Value == listValue[i].SelectInt)
                {
                    cb.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Writes the chosen option's Value into the zone field that Tag names. It then rebuilds
        /// listValue for that setting so getSelectValue reads the updated field and the label shows
        /// the new choice.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (((ComboBox)sender).Tag.ToString())
            {
                case "labType":
                    {
                        StaticData.Pribor.Zones[_indexZone].TypeLine = (typeZonePribor)((NV)(((ComboBox)sender).SelectedItem)).Value;
                        BookParamm("labType");
                        labType.Text = getSelectValue();
                    } break;
               
                case "labPart":
                    {
                        StaticData.Pribor.Zones[_indexZone].Partition = ((NV)(((ComboBox)sender).SelectedItem)).Value;
                        BookParamm("labPart");
                        labPart.Text = getSelectValue();
                    }
                    break;
                case "labPCN":
                    {
                        StaticData.Pribor.Zones[_indexZone].NumPcnFault = ((NV)(((ComboBox)sender).SelectedItem)).Value;
                        BookParamm("labPCN");
                        labPCN.Text = getSelectValue();
                    }
                    break;
                case "labMode":
                    {
                        // The same labMode combo edits Mode for security lines and DelSet for fire
                        // lines, matching the option sets that BookParamm built for each type.
                        switch (StaticData.Pribor.Zones[_indexZone].TypeLine)
                        {
                            case typeZonePribor.OXRANN:
                                {
                                    StaticData.Pribor.Zones[_indexZone].Mode = ((NV)(((ComboBox)sender).SelectedItem)).Value;
                                }break;
                            case typeZonePribor.POGG:
                                {
                                    StaticData.Pribor.Zones[_indexZone].DelSet = ((NV)(((ComboBox)sender).SelectedItem)).Value;
                                }break;
                        }
                        
                        BookParamm("labMode");
                        labMode.Text = getSelectValue();
                    }
                    break;

                case "labAtribut":
                    {
                        // DelSet is also the field behind labMode on fire lines. BookParamm only
                        // offers this combo when Mode is 3.
                        StaticData.Pribor.Zones[_indexZone].DelSet = ((NV)(((ComboBox)sender).SelectedItem)).Value;
                        BookParamm("labAtribut");
                        labAtribut.Text = getSelectValue();
                    }
                    break;
            }
        }

        /// <summary>
        /// Leaving the control or clicking its background closes any open combo, so only one editor
        /// is ever visible.
        /// </summary>
        private void usZone_MouseLeave(object sender, EventArgs e)
        {
            cb.Hide();
        }

        private void usZone_Click(object sender, EventArgs e)
        {
            cb.Hide();
        }
    }
}
