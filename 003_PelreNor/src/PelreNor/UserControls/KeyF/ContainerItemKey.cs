/*
 * Hosts a vertical list of ItemKey rows and makes them act as one selection list. DrawForm
 * rebuilds the rows from a list of keys and subscribes to each row's click, edit, apply and delete
 * events. The handlers pass row clicks upward as ClickItem, keeping at most one key active. Zone
 * or identifier highlighting and clearing all walk the child controls, calling Activation or
 * DeActivation on each ItemKey. BlinkFon flashes the background red through timer1 and
 * blinkCounter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace PelreNor.UserControls.KeyF
{
    public partial class ContainerItemKey : UserControl
    {
        int mergeBlock = 5;
        List<libObjects.Key> keys;//список отображаемых в компоненте идентификаторов

        Point pointStart;//Смещения верхнего левого ключа

        int heightBlock;//высота блока

        int blinkCounter;//Счетчик миганий

        /// <summary>
        /// Handlers get null when the clicked row ended up unselected or when a row's apply was
        /// used; otherwise they get the key that is now the only active one.
        /// </summary>
        public delegate void ClickItemD(libObjects.Key key);
        /// <summary>
        /// Событие клика по блоку ключа
        /// </summary>
        public event ClickItemD ClickItem;
        /// <summary>
        /// Конструктор
        /// </summary>
        public ContainerItemKey()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Метод отрисовки. Для отрисовки в компонент передаются комплетные данные 
        /// </summary>
        /// <param name="keys">Комплект ключей</param>
        public void DrawForm(List<libObjects.Key> keys)
        {
            this.keys = keys;

            Controls.Clear();

            // Rows dock to the top, and a control added later docks above earlier ones. Walking
            // the list backwards therefore leaves keys[0] at the top, so rows read in list order.
            // Keys already marked deleted get no row.
            for (int i = this.keys.Count - 1; i >= 0; i--)
            {
                if (!this.keys[i].IsDelete())
                {
                    ItemKey item = new ItemKey(this.keys[i]);
                    item.Dock = DockStyle.Top;

                    item.DrawForm();
                    item.ClickItem += Item_ClickItem;
                    item.EditItem += Item_EditItem;
                    item.ApplyItem += Item_ApplyItem;
                    item.DelNoKeyItem += Item_DelNoKeyItem;
                    Controls.Add(item);
                }
            }
        }
        /// <summary>
        /// Метод обновления
        /// </summary>
        public void UpdateForm()
        {

        }

        /// <summary>
        /// Удаляет идентификатор из компонента
        /// </summary>
        /// <param name="key">Идентификатор к удалению</param>
        void DeleteKey(libObjects.Key key)
        {
            key.Delete();

            ItemKey select = null;
            foreach (Control control in Controls)
            {
                if (control is ItemKey cst)
                {
                    if (cst.CurrentKey.NumberKey==key.NumberKey)
                    {
                        select = cst;
                    }
                    else if (cst.CurrentKey.NumberKey>= key.NumberKey)
                    {
                        // Rows numbered at or above the deleted key move up one row step of 30 +
                        // mergeBlock, which is 35 pixels with mergeBlock 5. Rows are matched by
                        // NumberKey, not by reference.
                        control.Location = new Point(control.Location.X, control.Location.Y - (30 + mergeBlock));
                    }
                }
            }

            // The matched row is removed only after the loop over Controls has finished; then the
            // change is reported and the control repainted.
            Controls.Remove(select);
            libObjects.StaticData.Events.WriteVisible("Key");
            Invalidate();
        }
        /// <summary>
        /// The State carried by the received key decides. NoSelect means nothing stays selected:
        /// every row is deactivated and listeners get null. Any other state keeps only that key
        /// active, matched by NumberKey.
        /// </summary>
        private void Item_ClickItem(libObjects.Key key)
        {
            if (key.State == libObjects.Key.EnStateItemKeyDisplay.NoSelect)
            {
                //Деактивация остальных ключей
                DeActivateAllItem(null);
                //событие клика по ключу
                ClickItem?.Invoke(null);
            }
            else
            {
                //Деактивация остальных ключей
                DeActivateAllItem(key);
                //событие клика по ключу
                ClickItem?.Invoke(key);
            }
            

        }

        /// <summary>
        /// With MessagePermission.DeleteDevice set, the user confirms first; otherwise the key is
        /// deleted at once. After the dialog the flag becomes the negation of mess.IsNoVisible,
        /// confirmed or not, so once IsNoVisible is reported later deletions skip the prompt.
        /// </summary>
        private void Item_DelNoKeyItem(libObjects.Key key)
        {
            if (libObjects.MessagePermission.DeleteDevice)
            {
                using (DialogForm.MessageBoxPermission mess = new DialogForm.MessageBoxPermission())
                {
                    mess.DrawForm("Вы действительно хотите удалить идентификатор?");
                    if (mess.ShowDialog() == DialogResult.OK)
                    {
                        DeleteKey(key);
                    }
                    libObjects.MessagePermission.DeleteDevice = !mess.IsNoVisible;
                }
            }
            else
            {
                DeleteKey(key);
            }
        }
        private void Item_EditItem(libObjects.Key key)
        {
        }

        /// <summary>
        /// Applying an edit reaches listeners as ClickItem with null, the same signal as clearing
        /// the selection.
        /// </summary>
        private void Item_ApplyItem(libObjects.Key key)
        {
            //Обработка события клика кнопки применить.
            //переадресация в событие по высшему уровню
            ClickItem?.Invoke(null);
        }

        /// <summary>
        /// Метод обновления. 
        /// Обновление всех объектов в компоненте
        /// </summary>
        public void UpdateItem(libObjects.Key key)
        {
            // Rows are picked by colour alone: each ItemKey whose BackColor differs from
            // SystemColors.Control is redrawn.
            foreach (Control control in Controls)
            {
                if (control is ItemKey cst && cst.BackColor !=SystemColors.Control)
                {
                        cst.DrawForm();
                }
            }
        }
        /// <summary>
        /// Метод выделения подходящих ключей
        /// Выделение маски пультов-охранителей
        /// </summary>
        /// <param name="zone">Зона</param>
        public void SelectMaskItems(int zone)
        {
            // Every row is set one way or the other, so highlights from an earlier call do not
            // linger.
            foreach (Control control in Controls)
            {
                if (control is ItemKey cst)
                {
                    if (cst.CurrentKey.IsZoneToKey(zone))
                    {
                        cst.Activation();
                    }
                    else
                    {
                        cst.DeActivation();
                    }
                }
            }
        }
        /// <summary>
        /// Метод выделения подходящих ключей
        /// Выделени типа идентификатора пультов-охранителей
        /// </summary>
        /// <param name="identificator">Выбираемая символьная строка</param>
        public void SelectIdentificatorItems(string identificator)
        {
            foreach (Control control in Controls)
            {
                if (control is ItemKey cst)
                {
                    // Plain == string comparison: an exact, case-sensitive match.
                    if (cst.CurrentKey.Identificator == identificator)
                    {
                        cst.Activation();
                    }
                    else
                    {
                        cst.DeActivation();
                    }
                }
            }
        }

        /// <summary>
        /// Метод снятия все выделений ключей
        /// </summary>
        /// <param name="excludeKey">Идентификатор исключенный из деактивации</param>
        public void DeActivateAllItem(libObjects.Key excludeKey)
        {
            foreach (Control control in Controls)
            {
                if (control is ItemKey cst)
                {
                    // Matching is by NumberKey, so another Key object with the same number counts
                    // as excluded; a null excludeKey deactivates every row.
                    if (excludeKey!=null && excludeKey.NumberKey == cst.CurrentKey.NumberKey)
                    {
                        cst.Activation();
                    }
                    else
                    {
                        cst.DeActivation();
                    }
                }
            }
        }

        //=========================MetodTimer===============================

        /// <summary>
        /// Метод мигания. 
        /// Мигает фон компонента
        /// </summary>
        public void BlinkFon()
        {
            timer1.Start();
        }

        /// <summary>
        /// Событие вызываемое по тику таймера
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Worked run from a fresh control at 300 ms per tick: counter 0 to 8 over nine ticks,
            // red on 0, 2, 4 and 6; on 8 the red is overwritten with Control and the timer stops.
            // The counter then ends at 1, so later runs cover 1 to 8, red on 2, 4 and 6.
            if (blinkCounter <= 8)
            {
                if (blinkCounter % 2 == 0)
                {
                    BackColor = Color.Red;
                }
                else
                {
                    BackColor = SystemColors.Control;
                }
                if (blinkCounter == 8)
                {
                    blinkCounter = 0;
                    BackColor = SystemColors.Control;
                    timer1.Stop();
                }
                blinkCounter++;
            }
        }
    }
}
