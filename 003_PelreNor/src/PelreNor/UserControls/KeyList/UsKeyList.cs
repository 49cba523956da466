/*
 * Lists keys as UsItemKeyList cards, built by DrawForm, and lets the owner select, apply, show and
 * hide them. Keys can be picked by number, serial number, zone or mask, and some calls only add to
 * the current selection. Filters set each card's VisibleHide and call ReDrawItem.
 * SetVisibleNoItems then shows the "list empty" label when no card is Visible. Most public methods
 * end by raising ChangeSelectItem so the owner can refresh from the new selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace PelreNor.UserControls.KeyList
{
  public class UsKeyList : UserControl
  {
    private IContainer components;

    private Label labNoItems;

    /// <summary>
    /// Редактирование
    /// </summary>
    public bool IsEdit { get; set; }

    public List<Key> ListKey { get; set; }

    public event ClickFonD ClickFon;

    public event ClickItemD ClickItem;

    public event ChangeSelectItemD ChangeSelectItem;

    public UsKeyList()
    {
      InitializeComponent();
    }

    private void UsKeyList_Click(object sender, EventArgs e)
    {
      if (ClickFon != null)
      {
        ClickFon(this);
      }

    }

    public void DrawForm(List<Key> listKey)
    {
      // Assigned before the null check, so after the exception ListKey is left null.
      ListKey = listKey;

      if (ListKey == null)
      {
        throw new Exception("Список ключей == null");
      }

      // Walks backwards so removing a card does not shift the cards still to be checked. Only
      // cards are removed and disposed; labNoItems stays.
      for (int i = Controls.Count - 1; i >= 0; i--)
      {
        if (Controls[i] is UsItemKeyList)
        {
          Control card = Controls[i];
          Controls.Remove(card);
          card.Dispose();
        }
      }

      // Adding in reverse with DockStyle.Top puts ListKey[0] at the top.
      for (int i = ListKey.Count - 1; i >= 0; i--)
      {
        UsItemKeyList item = new UsItemKeyList(ListKey[i]);
        item.AllowDrop = true;
        item.flagLoad = new MyBool();                      
        item.ClickItem += Item_ClickItem;
        item.Dock = DockStyle.Top;
        Controls.Add(item);
        item.ReDrawItem();
      }

      // Re-evaluated here because the cards were just rebuilt.
      SetVisibleNoItems();
      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }


    }

    public void EditToSelect()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        item.EditControl();
      }
    }

    public void NoEditToSelect()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        item.NoEditControl();
      }
    }

    private void SetVisibleNoItems()
    {
      // Uses Control.Visible, not VisibleHide, so it counts cards actually visible now.
      if (Controls.OfType<UsItemKeyList>().ToList().Where(x => x.Visible).ToList().Count == 0)
      {
        labNoItems.Visible = true;
      }
      else
      {
        labNoItems.Visible = false;
      }
    }

    private void Item_ClickItem(UsItemKeyList sender)
    {
      if (IsEdit)
      {
        // Drags whatever was already selected; the clicked card is not added to the drag set, and
        // no event is raised.
        sender.DoDragDrop(GetSelectItemAll(), DragDropEffects.Move);
        return;
      }

      // Only a press of Ctrl alone keeps the old selection; with Ctrl plus Shift the modifier
      // value is not Keys.Control, so the selection is cleared.
      if (ModifierKeys != Keys.Control)
      {
        // DeSelectAll raises ChangeSelectItem itself, so a plain click raises it twice.
        DeSelectAll();
      }
      sender.ActivateItem();

      if (ClickItem != null)
      {
        ClickItem(sender);
      }

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }

    }

    public void Activate()
    {
      BackColor = StaticData.ColorEnableBlock;
    }

    public void DeActivate()
    {
      this.BackColor = StaticData.ColorDisableBlock;
    }

    public void DeSelectAll()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        item.DeActivateItem();
      }

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    public void SelectAll()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        item.ActivateItem();
      }

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    public UsItemKeyList GetSelectItemFirst()
    {
      // Returns the first selected card in Controls order, or null when nothing is selected.
      return Controls.OfType<UsItemKeyList>().ToList().FirstOrDefault(x => x.Select == true);
    }

    public UsItemKeyList GetSelectItem()
    {
      return Controls.OfType<UsItemKeyList>().ToList().FirstOrDefault(x => x.Select == true);
    }

    public List<UsItemKeyList> GetSelectItemAll()
    {
      return Controls.OfType<UsItemKeyList>().ToList().Where(x => x.Select == true).ToList();
    }

    public List<UsItemKeyList> GetSelectAndVisibleItemAll()
    {
      return Controls.OfType<UsItemKeyList>().ToList().Where(x => x.Select == true && x.VisibleHide == false).ToList();
    }

    /// <summary>
    /// After DrawForm this is the card of the last key in ListKey, because cards are appended to
    /// Controls in reverse. With no cards it returns null.
    /// </summary>
    public UsItemKeyList GetFirstItem()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();      

      foreach (var item in itemKeys)
      {
        return item;
      }

      return null;

    }

    public void UpdateItem(int numberKey)
    {
      // Redraws only the first card whose key has this number; an unknown number changes nothing.
      UsItemKeyList itemKey = Controls.OfType<UsItemKeyList>().ToList().FirstOrDefault(x => x.CurrentKey.NumberKey == numberKey);
      if (itemKey != null)
      {
        itemKey.Invalidate();
      }

      SetVisibleNoItems();
    }

    public void UpdateAllItems()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        item.Invalidate();
      }

      SetVisibleNoItems();
    }

    public void UpdateFlagNewAllItems(bool flag)
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        // Sets IsNew on the key objects themselves, which VisibliOnlyNew later reads.
        item.CurrentKey.IsNew = flag;
      }

      SetVisibleNoItems();
    }

    public Key ActivationItemsByIdentificator(byte[] Identificator)
    {
      UsItemKeyList itemSelect = null;
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        // Each card is deselected before it is tested, so only matching cards stay selected.
        item.DeActivateItem();
        // Compares the key's SerNumber with the given bytes using ArrayOperation.CompareTwoArray.
        // If several cards match, all are selected and the last one's key is returned.
        if (LibrarySYRETIA.Classes.ArrayOperation.CompareTwoArray(item.CurrentKey.SerNumber, Identificator) == true)
        {
          item.ActivateItem();
          itemSelect = item;
        }

      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }

      if (itemSelect != null)
      {
        return itemSelect.CurrentKey;
      }
      else
      {
        return null;
      }


    }

    public void ActivationItemsByNumber(int number)
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        item.DeActivateItem();
        if (item.CurrentKey.NumberKey == number)
        {
          item.ActivateItem();
        }
      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    public void ApplyItemsByNumber(int number)
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        // Every card loses its applied state first, so at most the cards with this number stay
        // applied.
        item.DeApplyItem();
        if (item.CurrentKey.NumberKey == number)
        {
          item.ApplyItem();
        }
      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }


    /// <summary>
    /// Selects every card, not only the first one.
    /// </summary>
    public void ActivationItemsFirst()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {    
        item.ActivateItem();
      }
      
      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }


    /// <summary>
    /// Активация карточек по маске зоны
    /// </summary>
    /// <param name="mask"></param>
    public void ActivationItemsMask(byte[] mask)
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        // Matching cards are added to the selection, and cards outside the mask keep whatever
        // state they had.
        if (item.CurrentKey.IsZoneToKey(mask) == true)
        {
          item.ActivateItem();
        }
      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    /// <summary>
    /// Применение карточек по маске зон
    /// </summary>
    /// <param name="mask"></param>
    public void ApplyItemsMask(byte[] mask)
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        // Like ActivationItemsMask, this only adds: cards outside the mask keep their applied
        // state.
        if (item.CurrentKey.IsZoneToKey(mask))
        {
          item.ApplyItem();
        }
      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }

    }

    public Key VisibliItemsByIdentificator(byte[] Identificator)
    {
      UsItemKeyList itemSelect = null;
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();     
      foreach (var item in itemKeys)
      {        
        // Unhides cards with this serial number and leaves every other card as it was; returns the
        // last match's key, or null.
        if (LibrarySYRETIA.Classes.ArrayOperation.CompareTwoArray(item.CurrentKey.SerNumber, Identificator) == true)
        {
          item.VisibleHide = false;
          item.ReDrawItem();
          itemSelect = item;
        }

      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }

      if (itemSelect != null)
      {
        return itemSelect.CurrentKey;
      }
      else
      {
        return null;
      }


    }

    public void VisibliOnlyMaskZone(byte[] mask)
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        // Each card's VisibleHide is set from the zone mask and then the card is redrawn.
        if (item.CurrentKey.IsZoneToKey(mask) == true)
        {
          item.VisibleHide = false;
        }
        else
        {
          item.VisibleHide = true;
        }

        item.ReDrawItem();

      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    public void VisibliOnlyNumberZone(int number)
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {

        // Here -1 hides every card, unlike FilterToZone in the key-form container, where -1 shows
        // all non-deleted keys.
        if (number == -1)
        {
          item.VisibleHide = true;
        }
        else if (item.CurrentKey.IsZoneToKey(number) == true)
        {
          item.VisibleHide = false;
        }
        else
        {
          item.VisibleHide = true;
        }

        item.ReDrawItem();

      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    public void VisibliOnlySelect()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        // Shows only the selected cards; if none is selected, every card is hidden.
        if (item.Select == true)
        {
          item.VisibleHide = false;
        }
        else
        {
          item.VisibleHide = true;
        }

        item.ReDrawItem();
      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    public void VisibliOnlyNew()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        // Reads IsNew as set by UpdateFlagNewAllItems or elsewhere.
        if (item.CurrentKey.IsNew == true)
        {
          item.VisibleHide = false;
        }
        else
        {
          item.VisibleHide = true;
        }

        item.ReDrawItem();

      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    public void VisibliAll()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        item.VisibleHide = false;
        item.ReDrawItem();
      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    public void HideAll()
    {
      List<UsItemKeyList> itemKeys = Controls.OfType<UsItemKeyList>().ToList();
      foreach (var item in itemKeys)
      {
        item.VisibleHide = true;
        item.ReDrawItem();
      }

      SetVisibleNoItems();

      if (ChangeSelectItem != null)
      {
        ChangeSelectItem();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        // components is set to nothing in InitializeComponent, so only the base dispose runs;
        // labNoItems goes with the Controls collection.
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// labNoItems is the first child in Controls and starts hidden until SetVisibleNoItems finds no
    /// visible card.
    /// </summary>
    private void InitializeComponent()
    {
      this.labNoItems = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // labNoItems
      // 
      this.labNoItems.Dock = System.Windows.Forms.DockStyle.Top;
      this.labNoItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labNoItems.ForeColor = System.Drawing.Color.Black;
      this.labNoItems.Location = new System.Drawing.Point(0, 0);
      this.labNoItems.Name = "labNoItems";
      this.labNoItems.Size = new System.Drawing.Size(252, 26);
      this.labNoItems.TabIndex = 0;
      this.labNoItems.Text = "Список пустой";
      this.labNoItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labNoItems.Visible = false;
      // 
      // UsKeyList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.labNoItems);
      this.Name = "UsKeyList";
      this.Size = new System.Drawing.Size(252, 367);
      this.Click += new System.EventHandler(this.UsKeyList_Click);
      this.ResumeLayout(false);
    }

    public delegate void ClickFonD(UsKeyList sender);

    public delegate void ClickItemD(UsItemKeyList sender);

    public delegate void ChangeSelectItemD();
  }
}
