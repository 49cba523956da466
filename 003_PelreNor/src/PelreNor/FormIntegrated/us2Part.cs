using libObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace PelreNor.FormIntegrated
{
    public partial class us2Part : UserControl
    {
        private bool flagDrag = false;//флаг перескока
        private int xMove = 0;//смещение по х
        private int yMove = 0;//смещение по у
        private Control mouseDown;//контрол, на котором нажали
        private Control mouseDownZone;//контрол, на котором нажали

        public us2Part()
        {
            InitializeComponent();
            DrawPart();
            DrawZone();
            //пишем, что пустой раздел можно добавить
            checkAndAddPartControl();
        }

        /// <summary>
        /// Рисует зоны
        /// </summary>
        private void DrawZone()
        {
            for (int i = 0; i < StaticData.Pribor.Zones.Count; i++)
            {
                // The zone goes into the panel named after its Partition, so DrawPart must have
                // created that panel first; addZone takes listCtrl[0] and has no branch for an
                // empty result.
                Control[] listCtrl = this.Controls.Find("panelPart" + StaticData.Pribor.Zones[i].Partition, true);
                addZone(i, listCtrl);       
            }

            //перерисовать каждый раздел
            foreach (Control ctrl in this.Controls)
            {
                SortZone(ctrl);
            }
        }

        /// <summary>
        /// Рисуем доступные разделы
        /// </summary>
        private void DrawPart()
        {
            // The bound is inclusive, so with zones in partitions 0 and 2 panels 0, 1 and 2 are
            // drawn, the empty one in the middle as well.
            for (int i = 0; i <= maxPartIndexToList(); i++)
            {
                addPart(i);
            }
        }

        /// <summary>
        /// Добавить зону
        /// </summary>
        private void addZone(int indexZone, Control[] listCtrl)
        {
            Panel panelZone = new Panel();
            panelZone.AllowDrop = true;
            panelZone.BackColor = System.Drawing.SystemColors.ActiveCaption;
            // This position is only provisional; SortZone in DrawZone restacks every partition
            // afterwards.
            panelZone.Location = new System.Drawing.Point(5, 40 + indexZone * 35);
            panelZone.Name = "panelZone" + indexZone;
            panelZone.Size = new System.Drawing.Size(100, 30);
            panelZone.TabIndex = 0;
            // Tag holds the index into Pribor.Zones that SaveZonePart writes to after a drop.
            panelZone.Tag = indexZone;
            panelZone.MouseDown += new MouseEventHandler(panelZone_MouseDown);
            listCtrl[0].Controls.Add(panelZone);

            Label lbl = new Label();
            lbl.Text = "Зона №" + (indexZone + 1);
            lbl.Location = new Point(0, 0);
            lbl.Size = new System.Drawing.Size(100, 30);
            lbl.AutoSize = true;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.MouseDown += new MouseEventHandler(l_MouseDown);
            panelZone.Controls.Add(lbl);
        }

        /// <summary>
        /// Добавить контрол группы
        /// </summary>
        /// <param name="indexPart"></param>
        private void addPart(int indexPart)
        {
            Panel panel = new Panel();
            panel.AllowDrop = true;
            panel.BackColor = System.Drawing.SystemColors.ControlLight;
            panel.Location = new Point(30 + indexPart * 115, 70); 
            panel.Name = "panelPart" + indexPart;
            panel.Size = new Size(110, 470);
            panel.TabIndex = 0;
            panel.Tag = indexPart;
            panel.DragDrop += new DragEventHandler(panelPart_DragDrop);
            panel.DragEnter += new DragEventHandler(panelPart_DragEnter);

            this.Controls.Add(panel);

            Label lbl = new Label();
            lbl.Text = "Раздел №" + (indexPart + 1);
            lbl.Location = new Point(0, 5);
            lbl.Size = new System.Drawing.Size(110, 10);
            lbl.AutoSize = true;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            panel.Controls.Add(lbl);
        }

        /// <summary>
        /// Перерисовать зоны определённого контрола
        /// </summary>
        private void SortZone(Control panelPart)
        {
            //контрол от которого отматываем смещение
            int count = 0;
            // Zone names are searched only up to panelZone11, so zones with a higher index would
            // never be restacked.
            for (int i = 0; i < 12; i++)//столько макс. зон!!!
            {
                Control[] listZone = panelPart.Controls.Find("panelZone" + i, true);
                if (listZone.Length > 0)
                {
                    // Zones are packed 35 px apart below the title, counting only the ones
                    // present: the third zone found goes to y = 40 + 2 * 35 = 110.
                    listZone[0].Location = new Point(5, 40 + count * 35);
                    count++;
                }
            }
        }

        /// <summary>
        /// Нажатие мышью, когда выбираем зону
        /// </summary>
        private void l_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the label starts the same drag as clicking the zone panel itself.
            panelZone_MouseDown(((Label)sender).Parent, e);
        }

        /// <summary>
        /// Нажатие мышью, когда выбираем зону
        /// </summary>
        private void panelZone_MouseDown(object sender, MouseEventArgs e)
        {
            // The source partition is remembered here because the drop handler only receives the
            // zone's name.
            mouseDown = ((Panel)sender).Parent;
            mouseDownZone = (Panel)sender;
            ((Panel)sender).DoDragDrop(((Panel)sender).Name, DragDropEffects.All);
        }

        /// <summary>
        /// Перенести зону в другой раздел
        /// </summary>
        private void MoveZone(string nameZone, Panel Source, Panel Dest)
        {
            //ищем по контролам
            Control[] listCtrl = this.Controls.Find(nameZone, true);
            if (listCtrl.Length > 0)
            {
                //находим контрол зоны
                Control ctrl = listCtrl[0];

                //удаляем из раздела, чтобы обновить раскладку
                this.Controls.Remove(ctrl);
                //перерисовка формы
                this.Refresh();

                //добавляем в другой контрол!
                Dest.Controls.Add(ctrl);

                //перерисовать оба раздела
                SortZone(Dest);
                // The source partition is restacked too, so its remaining zones close the gap left
                // by the moved zone.
                SortZone(Source);

                //сохраняем раздел зоны
                SaveZonePart(Convert.ToInt32(Dest.Tag), Convert.ToInt32(mouseDownZone.Tag));

                //если добавили в пустую группу - значит появится ещё одна
                checkAndAddPartControl();
            }
        }

        /// <summary>
        /// DragDrop контрола раздела
        /// </summary>
        private void panelPart_DragDrop(object sender, DragEventArgs e)
        {
            // The drag data is the zone panel's Name, set in panelZone_MouseDown.
            string s = e.Data.GetData(DataFormats.Text).ToString();

            //перемещаем зону
            MoveZone(s, (Panel)mouseDown, (Panel)sender);
        }

        /// <summary>
        /// DragEnter контрола раздела
        /// </summary>
        private void panelPart_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is the only effect accepted, and only for text data, which is what the zone
            // drag carries.
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Проверяем, есть ли пустые разделы на экране
        /// </summary>
        private bool checkPartEmpty()
        {
            bool bRet = false;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name.IndexOf("panelPart") != -1)//если контрол раздела - считаем кол-во зон
                {
                    // Count 1 is only the title label that addPart puts in every partition panel.
                    if (ctrl.Controls.Count == 1)//пустой!
                    {
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Получить максимальный индекс контрола группы
        /// </summary>
        private int maxPartIndex()
        {
            int idxPart = -1;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name.IndexOf("panelPart") != -1)//если группа
                {
                    // Tag holds the partition index set in addPart.
                    int idxControlPart = Convert.ToInt32(ctrl.Tag);
                    if (idxPart == -1 || idxPart < idxControlPart)
                        idxPart = Convert.ToInt32(ctrl.Tag);
                }
            }

            return idxPart;
        }

        /// <summary>
        /// Получить максимальный индекс раздела, который надо вывести на экран
        /// </summary>
        private int maxPartIndexToList()
        {
            int maxIndex = -1;
            for (int i = 0; i < StaticData.Pribor.Zones.Count; i++)
            {
                int idxPart = StaticData.Pribor.Zones[i].Partition;
                // Partition indexes are zero-based; with no zones -1 is returned and DrawPart
                // draws nothing.
                if (maxIndex == -1 || maxIndex < idxPart)
                    maxIndex = idxPart;
            }

            return maxIndex;
        }

        /// <summary>
        /// Сохраняет раздел в список зон у прибора
        /// </summary>
        private void SaveZonePart(int indexPart, int indexZone)
        {
            // Only the in-memory model is changed here; the screen has already been updated by
            // MoveZone.
            StaticData.Pribor.Zones[indexZone].Partition = indexPart;
        }

        private Control getControlZoneByName(string nameZone)
        {
            Control ctrlR = null;
            foreach (Control ctrl in this.Controls)
            {
                Control[] listCtrl = ctrl.Controls.Find(nameZone, true);
                if (listCtrl != null && listCtrl.Length > 0)
                {
                    ctrlR = listCtrl[0];
                }
            }

            return ctrlR;
        }

        /// <summary>
        /// Проверка и добавление нового раздела, если он не пуст
        /// </summary>
        private void checkAndAddPartControl()
        {
            // Index one past the highest partition panel on screen; with no partition panels this
            // is 0, so the first empty partition gets index 0.
            int idxPart = maxPartIndex() + 1;
            // Exactly one empty partition is kept on screen: add one when none is empty, otherwise
            // drop an empty trailing one and check again.
            if (!checkPartEmpty())
            {
                // Twelve partitions at most, so nothing is added once panelPart11 exists.
                if (idxPart < 12)
                    addPart(idxPart);
            }
            else
            {
                int idxCheck = idxPart - 1;
                if (idxCheck >= 0)
                {
                    Control[] listCtrl = this.Controls.Find("panelPart" + (idxCheck), true);
                    // A partition panel always holds its title label, so a child count of 1 means
                    // it has no zones.
                    if (listCtrl != null && listCtrl.Length > 0 && listCtrl[0].Controls.Count == 1)//пустой!
                    {
                        this.Controls.Remove(listCtrl[0]);
                        //перерисовка формы
                        this.Refresh();
                        // Recursion removes empty trailing partitions one by one until the highest
                        // one holds a zone; once it holds a zone nothing more is removed.
                        checkAndAddPartControl();
                    }
                }
            }
        }
    }
}
