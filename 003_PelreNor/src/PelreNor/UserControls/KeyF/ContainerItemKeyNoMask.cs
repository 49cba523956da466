/*
 * Shows a scrollable stack of ItemKeyNoMask cards, one per key, and forwards their events to the
 * owner as ClickItem, ClickItemAll and DeleteItem. DrawForm must run first: it rebuilds the cards
 * from the key list, and every other method walks the Controls collection rather than the list.
 * FilterToZone, SelectMaskItems and the Select*Items methods show, hide, select or deselect cards
 * by zone, identificator or key number. FilterToZone stores the zone in numberZone, and
 * DeleteAllVisibleDevice reapplies that zone after marking keys deleted. The EnabledControld
 * setter pushes its value to every existing card, and DrawForm copies it into each new card.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PelreNor.UserControls.KeyF.KeyFNoMask;
using libObjects;
using LibrarySYRETIA.Classes;
using static LibrarySYRETIA.Classes.ArrayOperation;

namespace PelreNor.UserControls.KeyF
{
  /// <summary>
  /// Контейнер для формы ключей без масок
  /// </summary>
  public class ContainerItemKeyNoMask : UserControl
  {
    private IContainer components;

    private System.Windows.Forms.Timer timer1;

    /// <summary>
    /// Список ключей
    /// </summary>
    List<Key> keys;

    Point pointStart;

    int heightBlock;

    bool enableControld;

    public bool EnabledControld
    {
      get
      {
        return enableControld;
      }
      set
      {
        // Storing before UpdateItemEnabled matters, because that method reads the property back
        // for each card.
        enableControld = value;
        UpdateItemEnabled();
      }
    }

    public bool EnabledControl { get; internal set; }

    //Объявление события
    public event ClickItemD ClickItem;

    public event DeleteItemD DeleteItem;

    public event ClickItemAllD ClickItemAll;

    public event CancelButtonAddD CancelButtonAdd;

    /// <summary>
    /// Defaults to 1, so DeleteAllVisibleDevice re-filters by zone 1 if FilterToZone was never
    /// called.
    /// </summary>
    int mergeBlock = 5;
    /// <summary>
    /// Активная зона ключей
    /// </summary>
    int numberZone = 1;

    public ContainerItemKeyNoMask()
    {
      InitializeComponent();
    }



    /// <summary>
    /// Событие - контроль доступности объекта
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ContainerItemKeyNoMask_EnabledChanged(object sender, EventArgs e)
    {
      // Runs on every Enabled change, whichever way it goes, so the add card is always hidden
      // afterwards.
      ChangeVisibleItemAdd(false);
    }

    /// <summary>
    /// Прорисовка формы
    /// </summary>
    /// <param name="keys">Список ключей</param>    
    public void DrawForm(List<Key> keys)
    {
      // Other methods take keys from the cards, not from this field; it is only read while this
      // loop builds them.
      this.keys = keys;

      //Очищаем поле
      this.Controls.Clear();

      // Counts down from StaticData.CounterKey - 1 and needs keys to hold at least that many
      // entries. Adding in reverse with DockStyle.Top puts keys[0] at the top. For example,
      // CounterKey = 3 builds cards for indexes 2, 1 and 0, and the pass for -1 does nothing.
      for (int i = StaticData.CounterKey - 1; i >= -1; i--)
      {
        if (i != -1)
        {
          ItemKeyNoMask itemKey = new ItemKeyNoMask(this.keys[i]);
          itemKey.Dock = DockStyle.Top;
          // Each card takes the current EnabledControld when built; later changes reach it through
          // UpdateItemEnabled.
          itemKey.EnableControl = EnabledControld;
          // The card is drawn before it is added, with the same argument UpdateItem uses to redraw
          // it.
          itemKey.DrawForm(40);
          itemKey.ClickItem += Item_ClickItem;
          itemKey.ClickItemAll += Item_ClickItemAll;          
          itemKey.EditItem += Item_EditItem;
          itemKey.ApplyItem += Item_ApplyItem;
          itemKey.DelNoKeyItem += Item_DelNoKeyItem;
          Controls.Add(itemKey);
          // Cards of deleted keys are hidden here, as FilterToZone(-1) does.
          if (this.keys[i].IsDelete())
          {
            itemKey.HideThis();
          }
        }

      }

    }

    /// <summary>
    /// Обновление формы
    /// </summary>    
    public void UpdateForm()
    {
      // Shows every card, deleted ones included, and ignores the zone last set by FilterToZone.
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          ((ItemKeyNoMask)control).ShowThis();
        }
      }
    }

    /// <summary>
    /// Нажатие на кнопку "Отменить" карточку с добавлением ключа
    /// </summary>
    private void ItemAdd_CancelButton()
    {
      HideItemAdd();
      // Raised only from this cancel path, after the add card has been hidden.
      if (CancelButtonAdd != null)
      {
        CancelButtonAdd();
      }
    }

    /// <summary>
    /// Показать добавление новой карточки
    /// </summary>
    public void ShowItemAdd()
    {
      ChangeVisibleItemAdd(true);
    }

    /// <summary>
    /// Скрыть добавление новой карточки
    /// </summary>
    public void HideItemAdd()
    {
      ChangeVisibleItemAdd(false);      
    }

    
    
    /// <summary>
    /// Изменяем видимость карточки на добавление ключа
    /// </summary>
    /// <param name="flag"></param>
    public void ChangeVisibleItemAdd(bool flag)
    {      
      // Acts only on ItemKeyNoMaskAdd children; when there are none, the call does nothing.
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMaskAdd)
        {
          ((ItemKeyNoMaskAdd)control).Visible = flag;
        }

      }      
    }   

    /// <summary>
    /// Изменяем видимость карточек ключей
    /// </summary>
    /// <param name="flag"></param>
    public void ChangeVisibleItemNoAdd(bool flag)
    {
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          ((ItemKeyNoMask)control).Visible = flag;
        }

      }
    }

    /// <summary>
    /// Показывается ли добавление нового ключа
    /// </summary>
    /// <returns></returns>
    public bool isShowAddItem()
    {
      // Reports the first add card found; with none present the answer is false.
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMaskAdd)
        {
          return ((ItemKeyNoMaskAdd)control).Visible;

        }

      }

      return false;
    }

    /// <summary>
    /// Marks the key deleted, hides its card and selects the card after it in control order.
    /// </summary>
    private void DeleteKey(Key key)
    {
      // Becomes true once the deleted key's card is found, so the next ItemKeyNoMask card in
      // Controls order gets selected.
      bool flag = false;
      // The key is marked deleted before the loop, even if no card shows it.
      key.Delete();
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          ItemKeyNoMask item = control as ItemKeyNoMask;
          // Only the card following the deleted one is selected.
          if (flag == true)
          {
            item.ActivationSelect();
            break;
          }

          // Matches on NumberKey, not object identity, so any card showing that number is hidden.
          if (item.CurrentKey.NumberKey == key.NumberKey)
          {
            item.HideThis();
            flag = true;
          }
        }
      }

      // ClickItem(null) is raised only when no card matched. If the matched card is the last one,
      // nothing is selected and no event is raised.
      if (flag == false)
      {
        if (ClickItem != null)
        {
          ClickItem(null);
        }
      }

      StaticData.Events.WriteVisible("Key");
    }

    public void DeleteAllVisibleDevice()
    {
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          // Only cards visible now, for example those left by the last FilterToZone, have their
          // keys deleted.
          if (((ItemKeyNoMask)control).Visible == true)
          {
            ((ItemKeyNoMask)control).CurrentKey.Delete();
          }
        }
      }

      // Reapplies the stored zone so the cards just deleted drop out under the -1 rule; under a
      // specific zone they stay shown if the key still matches that zone.
      FilterToZone(numberZone);
    }


    private void Item_ClickItem(Key key)
    {
      // A click on a key whose State is KeyEnum.NoVisible clears the whole selection and reports
      // null. Any other state leaves only that card selected and reports its key.
      if ((int)key.State == (int)KeyEnum.NoVisible)
      {
        DeActivateAllItem(null);
        if (ClickItem != null)
        {
          ClickItem(null);
        }
      }
      else
      {
        DeActivateAllItem(key);
        if (ClickItem != null)
        {
          ClickItem(key);
        }
      }


    }

    private void Item_ClickItemAll(Key key)
    {
      if (ClickItemAll != null)
      {
        ClickItemAll(key);
      }
    }

    /// <summary>
    /// A click on the container's own background, outside any card, reports a null key to
    /// ClickItemAll.
    /// </summary>
    private void ContainerItemKeyNoMask_Click(object sender, EventArgs e)
    {
      if (ClickItemAll != null)
      {
        ClickItemAll(null);
      }
    }

    private void Item_DelNoKeyItem(Key key)
    {
      // When MessagePermission.DeleteDevice is set, the key is deleted only if the user answers
      // OK. Otherwise it is deleted with no question.
      if (MessagePermission.DeleteDevice)
      {
        using (DialogForm.MessageBoxPermission messageBox = new DialogForm.MessageBoxPermission())
        {
          messageBox.DrawForm("Вы действительно хотите удалить идентификатор?");
          if (messageBox.ShowDialog() == DialogResult.OK)
          {
            DeleteKey(key);
          }
          // The shared flag becomes the negation of the dialog's IsNoVisible, so later deletions
          // skip the dialog if it was set.
          MessagePermission.DeleteDevice = !messageBox.IsNoVisible;
        }
      }
      else
      {
        DeleteKey(key);
      }

      // DeleteItem is raised even when the user cancelled and the key was not deleted.
      if (DeleteItem != null)
      {
        DeleteItem(key);
      }

      
    }

    private void Item_EditItem(Key key)
    {
    }

    /// <summary>
    /// Applying a card reports a null key, the same as clearing the selection.
    /// </summary>
    private void Item_ApplyItem(Key key)
    {
      if (ClickItem != null)
      {
        ClickItem(null);
      }
    }

    

    /// <summary>
    /// Обновление карточки
    /// </summary>
    /// <param name="key"></param>
    public void UpdateItem(Key key)
    {
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          // Every card with that NumberKey is redrawn; cards with other numbers are left as they
          // are.
          if (((ItemKeyNoMask)control).CurrentKey.NumberKey == key.NumberKey)
          {
            ((ItemKeyNoMask)control).DrawForm(40);
          }
        }
      }
    }

    /// <summary>
    /// обновление карточек по enable
    /// </summary>
    public void UpdateItemEnabled()
    {
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          ((ItemKeyNoMask)control).EnableControl = EnabledControld;
          ((ItemKeyNoMask)control).Invalidate();
        }
      }
    }

    /// <summary>
    /// Фильтр зоны
    /// </summary>
    /// <param name="zone"></param>
    public void FilterToZone(int zone)
    {
      numberZone = zone;
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          // Zone -1 means every key not marked deleted. Any other zone shows cards whose key
          // passes IsZoneToKey, deleted or not.
          if (zone == -1)
          {
            //если есть крестик то не показываем
            if (((ItemKeyNoMask)control).CurrentKey.IsDelete() == false)
            {
              ((ItemKeyNoMask)control).ShowThis();
            }
            else
            {
              ((ItemKeyNoMask)control).HideThis();
            }
          }
          else if (((ItemKeyNoMask)control).CurrentKey.IsZoneToKey(zone))
          {
            ((ItemKeyNoMask)control).ShowThis();
          }
          else
          {
            ((ItemKeyNoMask)control).HideThis();
          }
        }
      }
    }

    /// <summary>
    /// Выбор маски
    /// </summary>
    public void SelectMaskItems(int zone)
    {
      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          // Selects cards in the zone and deselects all others; their visibility does not change.
          if (((ItemKeyNoMask)control).CurrentKey.IsZoneToKey(zone))
          {
            ((ItemKeyNoMask)control).ActivationSelect();
          }
          else
          {
            ((ItemKeyNoMask)control).DeActivation();
          }
        }
      }
    }

    /// <summary>
    /// Returns the key of the last card whose Identificator equals the string, or null if none
    /// does.
    /// </summary>
    public Key SelectIdentificatorItems(string identificator, bool isFind = false, bool setFocus = true)
    {
      Key key = null;
      foreach (Control control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          if (((ItemKeyNoMask)control).CurrentKey.Identificator == identificator)
          {
            key = ((ItemKeyNoMask)control).CurrentKey;
            // In find mode matches get ActivationFind and other cards keep their current state.
            // Otherwise matches are selected and all other cards deselected.
            if (isFind)
            {
              ((ItemKeyNoMask)control).ActivationFind();
            }
            else
            {
              ((ItemKeyNoMask)control).ActivationSelect();
            }
            // With setFocus, the container takes focus and scrolls each match into view, so the
            // last match ends up visible.
            if (setFocus)
            {
              Focus();
              control.Select();
              ScrollControlIntoView(control);
            }
          }
          else
          {
            if (isFind == false)
            {
              ((ItemKeyNoMask)control).DeActivation();
            }
          }
        }
      }
      return key;
    }

    /// <summary>
    /// Выбор маски по номеру ключа
    /// </summary>
    /// <param name="numberKey"></param>
    public Key SelectNumberKeyItems(int numberKey)
    {
      Key key = null;
      foreach (Control control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          if (((ItemKeyNoMask)control).CurrentKey.NumberKey == numberKey)
          {
            key = ((ItemKeyNoMask)control).CurrentKey;
            ((ItemKeyNoMask)control).ActivationSelect();
            // Unlike SelectIdentificatorItems, this always focuses and scrolls to the match.
            Focus();
            control.Select();
            ScrollControlIntoView(control);
          }
          else
          {
            ((ItemKeyNoMask)control).DeActivation();
          }
        }
      }
      return key;
    }

    /// <summary>
    /// Отмена выбора всех элементов
    /// </summary>
    public void DeActivateAllItem(Key excludeKey)
    {

      foreach (var control in Controls)
      {
        //excludeKey - кроме кого
        //key - кого проверяем на исключаемый элемент
        if (control is ItemKeyNoMask)
        {
          // A null excludeKey deselects every card. Otherwise only the card with that NumberKey
          // stays selected.
          if (excludeKey != null && excludeKey.NumberKey == ((ItemKeyNoMask)control).CurrentKey.NumberKey)
          {
            ((ItemKeyNoMask)control).ActivationSelect();

          }
          else
          {
            ((ItemKeyNoMask)control).DeActivation();
          }
        }
      }

    }

    /// <summary>
    /// Выбираем все видимые элементы
    /// </summary>
    public void ActivateAllVisibleItem()
    {

      foreach (var control in Controls)
      {
        if (control is ItemKeyNoMask)
        {
          // Visible is the control's own flag, so cards hidden by filters are not selected.
          if (((ItemKeyNoMask)control).Visible)
          {
            ((ItemKeyNoMask)control).ActivationSelect();
          }
        }
      }

    }

    public void BlinkFon()
    {
      // Starts the 300 ms timer set up in InitializeComponent.
      timer1.Start();
    }

    int blinkCounter = 0;

    private void timer1_Tick(object sender, EventArgs e)
    {

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        // components owns timer1, so disposing it also stops and releases the timer.
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // timer1
      // 
      this.timer1.Interval = 300;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // ContainerItemKeyNoMask
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.Transparent;
      this.DoubleBuffered = true;
      this.Name = "ContainerItemKeyNoMask";
      this.Size = new System.Drawing.Size(322, 479);
      this.EnabledChanged += new System.EventHandler(this.ContainerItemKeyNoMask_EnabledChanged);
      this.Click += new System.EventHandler(this.ContainerItemKeyNoMask_Click);
      this.ResumeLayout(false);
    }

    public delegate void ClickItemD(Key key);

    public delegate void DeleteItemD(Key key);

    public delegate void ClickItemAllD(Key key);

    public delegate void CancelButtonAddD();
  }
}
