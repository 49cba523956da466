/*
 * Keeps a title and a description for each control, and paints them as a bold title above a
 * multi-line description in an owner-drawn tooltip. Both SetToolTip overloads add or update an
 * entry in ToolTipControls and also pass the description to the base ToolTip, so the base still
 * decides when to pop up. On Popup, OnPopup finds the hovered control's entry, copies its texts
 * into __t and __d, and measures them to set the size. Draw then paints from those fields, so it
 * depends on OnPopup running first. Fonts and colors are static, so every instance shares them.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace Ixtario.Controls
{
    /// <summary>
    /// Hides several ToolTip members and takes over drawing, so anything set on the hidden members
    /// does not reach the base painting.
    /// </summary>
    [ToolboxBitmap(typeof(ToolTip))]
    public class MultiLineToolTip : ToolTip
    {
        #region nested class
        /// <summary>
        /// used to tooltip's control information
        /// </summary>
        public struct ToolTipControl
        {
            /// <summary>
            /// Key for lookups, compared by reference in SetToolTip, GetToolTip and OnPopup.
            /// </summary>
            public Control Control;
            /// <summary>
            /// Blank or whitespace-only means OnPopup shows ToolTipTitle instead.
            /// </summary>
            public string Title;
            public string Description;
        }
        #endregion

        #region declarations
        /// <summary>
        /// static variables, preserved on all class instances
        /// </summary>
        private static RichTextBox _selCtrl = new RichTextBox();
        private static string _tdsc = string.Empty;
        private static Color _eColor = Color.Black;
        private static Color _eDsc = Color.Black;
        /// <summary>
        /// Static, so setting DescriptionFont or TitleFont on any instance changes them for all
        /// instances.
        /// </summary>
        private static Font _dscF = new Font("Times new roman", 10, FontStyle.Regular);
        private static Font _uiF = new Font("Times new roman", 10, FontStyle.Bold);
        private const float _fSz = 10;

        /// <summary>
        /// collection of ToolTipControl collection
        /// </summary>
		private List<ToolTipControl> ToolTipControls = new List<ToolTipControl>();
		/// <summary>
		/// title of the tooltip
		/// </summary>
		private string _ttl = "ToolTip title";
		/// <summary>
		/// size of the tooltip
		/// </summary>
		private Size _definedSZ = new Size(100, 70);
		/// <summary>
		/// automatically calculate tooltip size
		/// </summary>
		private bool _autoCalcSz = true;

        /// <summary>
        /// Wrap width for the description, where 0 means no wrapping in OnPopup or OnDraw.
        /// </summary>
        private int _maxW = 0;
        private Size tSize = new Size(0, 0);
        /// <summary>
        /// The title and description of the last popup, written by OnPopup and read by OnDraw.
        /// </summary>
        private string __t = string.Empty;
        private string __d = string.Empty;
        /// <summary>
        /// Measured title width plus 10, so a wrapped description never makes the tooltip narrower
        /// than its title.
        /// </summary>
        private int MinWidth;
        /// <summary>
        /// Separate auto-property with no link to base.OwnerDraw, which the constructors set to
        /// true.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool OwnerDraw { get; set; } // do not use it
        [Browsable(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool IsBalloon { get; set; } // do not use it
        [Browsable(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public Color ForeColor { get; set; } // do not use it
        [Description("Gets or sets the background color for the ToolTip.\n\nNote: No background color will be taken into account if a background image is set!")]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        #endregion

        /// <summary>
        /// Updates every entry for the control in place, writing back each copy because the struct
        /// is a value type. A new entry is added only when none matched. A null title is stored as
        /// "" so OnPopup can call Trim on it.
        /// </summary>
        public new void SetToolTip(Control control, string description, string title)
        {
            // Go replace the title ...
            title = title ?? ""; // so we don't crash ...
            var found = false;
            for (var x = 0; x < ToolTipControls.Count; x++)
            {
                var theControl = ToolTipControls[x];
                if (theControl.Control == control)
                {
                    found = true; // mark as found ...
                    theControl.Title = title;
                    theControl.Description = description;
                    ToolTipControls[x] = theControl;
                }
            }
            if (!found) ToolTipControls.Add(new ToolTipControl { Control = control, Title = title, Description = description }); // store tooltip control for later
            // Use normal title
            base.SetToolTip(control, description);
        }
        /// <summary>
        /// Keeps any existing title and changes only the description. A new entry gets an empty
        /// title, so it shows ToolTipTitle.
        /// </summary>
        public new void SetToolTip(Control control, string description)
        {
            var found = false;
            for (var x = 0; x < ToolTipControls.Count; x++)
            {
                var theControl = ToolTipControls[x];
                if (theControl.Control != control) continue;
                found = true; // mark as found ...
                theControl.Description = description;
                ToolTipControls[x] = theControl;
            }
            if (!found) ToolTipControls.Add(new ToolTipControl { Control = control, Title = "", Description = description }); // store tooltip control for later
            // Use normal title
            base.SetToolTip(control, description);
        }
        /// <summary>
        /// Passing null to the base clears the base text, so the base no longer pops up for this
        /// control.
        /// </summary>
        public void RemoveToolTip(Control control)
        {
            // Remove the control from list
            ToolTipControls.RemoveAll(theControl => theControl.Control.Equals(control));
            base.SetToolTip(control, null);
        }
        /// <summary>
        /// When no entry matches, FirstOrDefault returns a default struct with Control, Title and
        /// Description all null.
        /// </summary>
        public ToolTipControl GetToolTip(Control control)
        {
            var theControl = ToolTipControls.FirstOrDefault(x => x.Control == control);
            return theControl;
            // return defaults if not found...
        }
        /// <summary>
        /// Stored only here and never passed to the base. OnPopup uses it as the fallback title.
        /// </summary>
        [DefaultValue("ToolTip title")]
        public new string ToolTipTitle
        {
            get { return _ttl; }
            set { _ttl = value; }
        }
        #region constructors
        /// <summary>
        /// The base OwnerDraw must be true for the Draw event to fire, and OnDraw does all the
        /// painting.
        /// </summary>
        public MultiLineToolTip()
        {
            base.OwnerDraw = true;
            this.Popup += new PopupEventHandler(OnPopup);
            this.Draw += new DrawToolTipEventHandler(OnDraw);
            InitialDelay = 1;
            ReshowDelay = 500;
            ShowAlways = true;
        }
        /// <summary>
        /// Also replaces the shared static TitleFont with a 12-point font, which affects every
        /// instance, including ones made earlier.
        /// </summary>
        public MultiLineToolTip(System.ComponentModel.IContainer cont)
            : base(cont)
        {
            base.OwnerDraw = true;
            //Adding event methods to events
            this.Popup += new PopupEventHandler(OnPopup);
            this.Draw += new DrawToolTipEventHandler(OnDraw);
            InitialDelay = 1;
            TitleFont = new System.Drawing.Font("Times New Roman", 12);
            ReshowDelay = 500;
            ShowAlways = true;
        }
        #endregion
        #region properties

        #region appearance
        /// <summary>
        /// Used as the popup size only when AutoSize is false.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public System.Drawing.Size Size
        {
            get { return _definedSZ; }
            set { _definedSZ = value; }
        }
        [Browsable(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool AutoSize { get { return _autoCalcSz; } set { _autoCalcSz = value; } }
        /// <summary>
        /// Needs a non-null value because Contains is called on it. The loops are needed because
        /// one Replace pass does not overlap matches, so three spaces become two, then one.
        /// </summary>
        private string ToolTipDescription
        {
            get { return _tdsc; }
            set
            {
                var s = value;
                while (s.Contains("  "))
                    s = s.Replace("  ", " ");
                while (s.Contains("\n\n"))
                    s = s.Replace("\n\n", "\n");
                _tdsc = s;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TitleColor
        {
            set { _eColor = value; }
            get { return _eColor; }
        }
        public Color DescriptionColor
        {
            set { _eDsc = value; }
            get { return _eDsc; }
        }
        public Font TitleFont
        {
            set { _uiF = value; }
            get { return _uiF; }
        }
        public Font DescriptionFont
        {
            set { _dscF = value; }
            get { return _dscF; }
        }
        [Browsable(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public int MaxWidth
        {
            set { _maxW = value; }
            get { return _maxW; }
        }
        [Browsable(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool StripAmpersands { get; set; }
        #endregion

        #endregion
        #region events
        /// <summary>
        /// Scans all entries and keeps the last match. If no entry matches, __t and __d keep the
        /// previous popup's texts.
        /// </summary>
        private void OnPopup(object sender, PopupEventArgs e)
        {
            foreach (var item in ToolTipControls)
            {
                var ctrl = item.Control;
                if (ctrl != e.AssociatedControl) continue;

                if (item.Title.Trim() == string.Empty)
                    __t = ToolTipTitle;
                else
                    __t = item.Title;
                __d = item.Description;
            }
            // resize based on the widest (title / description)
            if (!AutoSize)
                e.ToolTipSize = Size; // you can set your defined size 
            else
            {
                // Used only to get a Graphics object for MeasureString.
                var bm = new Bitmap(e.ToolTipSize.Width, e.ToolTipSize.Height);
                Graphics G = Graphics.FromImage(bm);
                var sT = G.MeasureString(__t, TitleFont);
                var sD = G.MeasureString(__d, DescriptionFont);
                MinWidth = (int)sT.Width + 10;
                // This branch is taken when the title is wider than the one-line description.
                // Since sT is the wider one, w stays at the title width.
                if (sT.Width > sD.Width)
                {
                    // With no description, the size is just the title plus 10 pixels each way.
                    if (__d == "")
                    {
                        e.ToolTipSize = new Size((int)sT.Width + 10, (int)sT.Height + 10);
                    }
                    else
                    {
                        var w = sT.Width;
                        if (w < sD.Width)
                            w = sD.Width;
                        var h = sT.Height + sD.Height;
                        e.ToolTipSize = new Size((int)w + 10, (int)h + 20);
                    }
                }
                else
                {
                    // Wrap branch: measures the description inside MaxWidth and then scales it by
                    // multiplier. For example, with MaxWidth 200 and a measured width of 400, rW
                    // is 410 and multiplier is 2, so rW becomes 205 and rH doubles.
                    if (MaxWidth != 0)
                    {
                        var sz = G.MeasureString(__d, DescriptionFont, MaxWidth);
                        var divisor = MaxWidth;
                        if (divisor == 0)
                            divisor = 1;
                        var rW = (int)sz.Width + 10;
                        var rH = (int)sz.Height;
                        var multiplier = rW / divisor;
                        if (multiplier == 0)
                            multiplier = 1;
                        rW = rW / multiplier;
                        rH = rH * multiplier;
                        if (rW < MinWidth)
                        {   // do not allow the width to get smaller than the title width
                            // The extra TitleFont.Height + 10 matches the top offset at which
                            // OnDraw starts the description.
                            e.ToolTipSize = new Size(MinWidth, (int)(rH + sT.Height) + (TitleFont.Height + 10));
                        }
                        else
                            e.ToolTipSize = new Size(rW + 10, rH + (int)sT.Height + (TitleFont.Height + 10));
                    }
                    else
                    {
                        // No-wrap branch: the description is one measured block, with 20 pixels of
                        // width padding in total.
                        var iW = (int)sD.Width + 10;
                        var iH = (int)sD.Height;
                        // tSize is set only here. OnDraw sizes its description rectangle from
                        // the bounds of the tooltip being drawn.
                        tSize = new System.Drawing.Size(iW + 10, iH + (int)sT.Height);
                        tSize.Height += TitleFont.Height + 10;
                        e.ToolTipSize = tSize;
                    }
                }
            }
        }
        /// <summary>
        /// Paints the background, the border, then the description, then the title. Nothing is
        /// painted here except what OnPopup left in __t and __d.
        /// </summary>
        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            var G = e.Graphics;
            G.Clear(BackColor);
            // draw the outline:
            e.DrawBorder();
			// The description starts below the title band, at TitleFont.Height + 10 from the top.
			var rect = new RectangleF(
				new PointF(8, TitleFont.Height + 10),
				(SizeF)new Size(e.Bounds.Width - 8, e.Bounds.Height));
			// With a rectangle, DrawString wraps to its width. At a point, it breaks lines only at
			// the newlines in the text.
			if (MaxWidth != 0) 
            {
                G.DrawString(__d, DescriptionFont, new SolidBrush(DescriptionColor), rect);
            }
            else
            {
                G.DrawString(__d, DescriptionFont, new SolidBrush(DescriptionColor), rect.Location);
            }
            // Leading and trailing newlines are trimmed so the title starts at its fixed spot,
            // (6,4).
            G.DrawString(__t.Trim('\n'), TitleFont, new SolidBrush(TitleColor), new PointF(6,4));
        }
        #endregion
    }
}
