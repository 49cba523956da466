/*
 * Shows guard units as markers on the Maps base control, mirrors them into an optional ListView,
 * and lets the user select, inspect and place them with the mouse. Units arrive through the
 * GuardUnits wrapper returned by ListGU. Its events run AddGU and the lg_ handlers, which keep
 * three lists in step: lGU with every unit, drawGU with the placed ones, and blinkGU with those
 * whose frames blink. Each unit's status, coordinate and text events then update these lists, the
 * blink timer, the list view and the screen. OnPaint sorts and draws drawGU, while tmrBlink
 * redraws only frames between repaints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Ixtario.Monitoring;

namespace Ixtario.Controls
{
    public class MapsUC : Maps
    {
        /// <summary>
        /// Set through EditMode. While it is true, the list shows every unit without icons, Delete
        /// removes the selected unit from the map, and a press on a static unit starts dragging it.
        /// </summary>
        private bool editMode;
        /// <summary>
        /// Drag state. BeginDrag means a list drag has started, SetKoordinate means a list item is
        /// being placed, and EditKoordinate means a static unit is being moved on the map.
        /// OnMouseUp returns every state to None.
        /// </summary>
        private enumEditModeGU editModeGU;
        /// <summary>
        /// Ratio of marker height to width: H is W times 0.6.
        /// </summary>
        private float kWH = 0.6F;
        /// <summary>
        /// Marker size in pixels, recomputed from zoom in OnPaint and ViewPict. W is zoom times 2
        /// and H is W times kWH. With zoom 15, W = 30 and H = 18; in Ellips view W is then set to
        /// H, giving an 18 by 18 circle.
        /// </summary>
        private int W;
        private int H;
        /// <summary>
        /// Pen width of the red drag outline, zoom / 10 + 1. Zoom 15 gives 2 and zoom 9 gives 1.
        /// </summary>
        private int borderWidthGU;
        /// <summary>
        /// Passed to each unit's painting calls and used as part of the icon key, so it decides
        /// which pre-drawn list icon a unit gets.
        /// </summary>
        private bool newInterfase;
        private enumViewPict viewPict;
        /// <summary>
        /// Passed to the units' painting calls. GU_TextChange repaints on text changes only while
        /// this is true.
        /// </summary>
        private bool textShow;

        /// <summary>
        /// Every unit the control holds, one per IDObj. AddGU hands a repeated IDObj to UpdatePict
        /// instead of adding it again.
        /// </summary>
        private List<GuardUnit> lGU;
        /// <summary>
        /// Units drawn and hit-tested on the map. OnPaint re-sorts this list on every paint so that
        /// units later in the list are drawn on top. For that reason the mouse handlers scan it in
        /// reverse, so they find the top-most unit first.
        /// </summary>
        private List<GuardUnit> drawGU;
        /// <summary>
        /// Units whose frames tmrBlink redraws. The timer runs only while this list is non-empty.
        /// </summary>
        private List<GuardUnit> blinkGU;
        /// <summary>
        /// The selected unit. The SelectedGU setter recolours frames and raises ChangeSelectedGU.
        /// The list view handlers and OnMouseUp write this field directly, so they do not raise
        /// that event.
        /// </summary>
        private GuardUnit selectedGU;
        /// <summary>
        /// Marker-sized rectangle. OnPaint keeps its size and draws it as the red drag outline;
        /// OnMouseMove moves it under the cursor during a coordinate drag. ViewPict resets it to
        /// -40, -40 with the new size.
        /// </summary>
        Rectangle rr;
        /// <summary>
        /// Unit whose motion history OnPaint draws as a track. It is cleared when that unit is
        /// removed or when all units are cleared.
        /// </summary>
        private GuardUnit unitShowTrack;
        /// <summary>
        /// Blink clock with one phase per 400 ms tick. It is switched on only by SetTimerBlink.
        /// </summary>
        private Timer tmrBlink;
        /// <summary>
        /// Font copied to every held unit by FontGU and to each unit passed to AddGU.
        /// </summary>
        private Font fontGU;
        /// <summary>
        /// Flags naming the alarm kinds that recentre the map. GU_StatusChange tests them.
        /// </summary>
        private enumMoveOnAlarm moveOnAlarm;

        /// <summary>
        /// Blink phase, flipped on each tick. SetColorForFrameGU gives alerting units a Red or Gold
        /// frame only while this is true.
        /// </summary>
        private bool flBlick = false;

        /// <summary>
        /// Optional list that mirrors the units. Its Tag holds the filter it was last filled with:
        /// a ValueFiltr from the enum overloads, an ObjectFilter from the third overload, or null
        /// in edit mode and after leaving it.
        /// </summary>
        private ListView listViewExt;
        /// <summary>
        /// Status icons keyed by the four status numbers plus the interface and Mooved flags. Built
        /// in the constructor and rebuilt by ColorsGU.
        /// </summary>
        private ImageList imageList1;

        /// <summary>
        /// primaryColors paints units that pass FiltrShow. secondaryColors is the same set at alpha
        /// 50 of 255 and paints the rest, so those units show faded (see GetColors).
        /// </summary>
        private ColorsUnit primaryColors;
        private ColorsUnit secondaryColors;
        /// <summary>
        /// Decides which server and which states are painted in full colour; see GetColors.
        /// </summary>
        private ValueFiltr filtrShow;
        private int alfa;
        /// <summary>
        /// Time the tooltip was last shown. OnMouseMove hides the tooltip once AutoPopDelay has
        /// passed since then.
        /// </summary>
        private DateTime timeStartToolTip;

        /// <summary>
        /// Flags of the states whose units blink. The Alarm, Malfunction and Disconnect bits are
        /// tested against the unit's expression, device and connect states.
        /// </summary>
        private enumFiltrGU filtrBlink;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up painting styles, the blink timer, empty unit lists, and default filters and
        /// colours. It then pre-draws the status icons used by the list view.
        /// </summary>
        public MapsUC()
        {
            InitializeComponent();

            // These styles skip background erasing and send painting through an off-screen buffer,
            // and ResizeRedraw invalidates the whole control on resize. Together they keep marker
            // drawing from flickering.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);

            viewPict = enumViewPict.Ellips;
            // The timer starts stopped, and SetTimerBlink enables it only while blinkGU has units.
            // A 400 ms interval gives one blink phase per tick, so a full on-off cycle takes 800
            // ms.
            tmrBlink = new Timer();
            tmrBlink.Interval = 400;
            tmrBlink.Enabled = false;
            tmrBlink.Tick += new EventHandler(tmrBlink_Tick);

            lGU = new List<GuardUnit>();
            drawGU = new List<GuardUnit>();
            blinkGU = new List<GuardUnit>();

            editModeGU = enumEditModeGU.None;
            fontGU = new Font("Arial", 8);

            // IDServer -1 with All lets every unit pass GetColors, so at first all units are drawn
            // with primaryColors.
            filtrShow.IDServer = -1;
            filtrShow.filtr = enumFiltrGU.All;

            primaryColors.ColBkGrdDel = Color.Gainsboro;
            primaryColors.ColBkGrdNone = Color.DarkGray;
            primaryColors.ColBkGrdAlarm = Color.Tomato;
            primaryColors.ColBkGrdAttention = Color.LightPink;
            primaryColors.ColBkGrdActivN = Color.LimeGreen;
            primaryColors.ColBkGrdActiv = Color.LimeGreen;
            primaryColors.ColBkGrdPassivN = Color.LightCyan;
            primaryColors.ColBkGrdPassiv = Color.FromArgb(0xff, 0xff, 0xff, 160);
            primaryColors.ColBkGrdHalfActiv = Color.LightGreen;
            primaryColors.ColConnectNone = Color.Gray;
            primaryColors.ColConnectNormal = Color.Green;
            primaryColors.ColConnectAlarm = Color.Red;
            primaryColors.ColDeviceNone = Color.Gray;
            primaryColors.ColDeviceNormal = Color.Green;
            primaryColors.ColDeviceAlarm = Color.Red;

            // Each secondary colour keeps the primary RGB with alpha 50 of 255, about 20 percent
            // opacity. ColorsGU repeats the same derivation for a new palette.
            alfa = 50;
            //SecondaryColors
            secondaryColors.ColBkGrdDel = Color.FromArgb(alfa, primaryColors.ColBkGrdDel);
            secondaryColors.ColBkGrdNone = Color.FromArgb(alfa, primaryColors.ColBkGrdNone);
            secondaryColors.ColBkGrdAlarm = Color.FromArgb(alfa, primaryColors.ColBkGrdAlarm);
            secondaryColors.ColBkGrdAttention = Color.FromArgb(alfa, primaryColors.ColBkGrdAttention);
            secondaryColors.ColBkGrdActivN = Color.FromArgb(alfa, primaryColors.ColBkGrdActivN);
            secondaryColors.ColBkGrdActiv = Color.FromArgb(alfa, primaryColors.ColBkGrdActiv);
            secondaryColors.ColBkGrdPassivN = Color.FromArgb(alfa, primaryColors.ColBkGrdPassivN);
            secondaryColors.ColBkGrdPassiv = Color.FromArgb(alfa, primaryColors.ColBkGrdPassiv);
            secondaryColors.ColBkGrdHalfActiv = Color.FromArgb(alfa, primaryColors.ColBkGrdHalfActiv);
            secondaryColors.ColConnectNone = Color.FromArgb(alfa, primaryColors.ColConnectNone);
            secondaryColors.ColConnectNormal = Color.FromArgb(alfa, primaryColors.ColConnectNormal);
            secondaryColors.ColConnectAlarm = Color.FromArgb(alfa, primaryColors.ColConnectAlarm);
            secondaryColors.ColDeviceNone = Color.FromArgb(alfa, primaryColors.ColDeviceNone);
            secondaryColors.ColDeviceNormal = Color.FromArgb(alfa, primaryColors.ColDeviceNormal);
            secondaryColors.ColDeviceAlarm = Color.FromArgb(alfa, primaryColors.ColDeviceAlarm);

            // ListViewGU attaches this image list to the list, and GUtoListView and
            // UpdateGUinListView look icons up in it by key.
            imageList1 = new ImageList();
            GuardUnit gu;
            Bitmap bmp;
            Graphics g;

            // Runs one pass per status combination: 4 action values, 3 expression, 3 device and 3
            // connect give 108 passes. Keys join the four numbers, a True/False interface flag and
            // the unit's Mooved text, in the same order GUtoListView builds them. For example,
            // action 1, expression 2, device 0, connect 1, interface True and not moving give the
            // key 1201TrueFalse.
            for(int ac = 0; ac < 4; ac++)
            {
                for(int con = 0; con < 3; con++)
                {
                    for(int dec = 0; dec < 3; dec++)
                    {
                        for(int ce = 0; ce < 3; ce++)
                        {
                            // The first sample is built from a GuardedObject that carries the
                            // statuses. It is drawn at 24 by 24 twice into one bitmap, once for
                            // each interface flag, and each drawing is added under its own key.
                            gu = new GuardUnit(new Monitoring.GuardedObject(0, 0, "000", 0, 2, ac, con, dec, ce, 0, false, 0) { stAction = (enumStatusAction)ac, stExpression = (enumStatusExpression)con } );
                            // Passing a Graphics to the Bitmap constructor gives the bitmap the
                            // resolution of that surface, here the control's.
                            bmp = new Bitmap(24, 24, this.CreateGraphics());
                            g = System.Drawing.Graphics.FromImage(bmp);
                            gu.PaintCirc(g, true, true, 0, 0, 24, 24, primaryColors);
                            imageList1.Images.Add(ac.ToString() + con.ToString() + dec.ToString() + ce.ToString() + true.ToString() + gu.Mooved.ToString(), bmp);
                            gu.PaintCirc(g, false, true, 0, 0, 24, 24, primaryColors);
                            imageList1.Images.Add(ac.ToString() + con.ToString() + dec.ToString() + ce.ToString() + false.ToString() + gu.Mooved.ToString(), bmp);

                            // The second sample is set up through properties and drawn at 24 by 16
                            // inside a 24 by 24 bitmap. The same picture goes under both interface
                            // keys with this unit's Mooved text. When a key repeats one already
                            // added, IndexOfKey returns the first image added under it.
                            gu = new GuardUnit(0, 0, "");
                            gu.StExist = enumStatusExist.Exist;
                            gu.StAction = (enumStatusAction)ac;
                            gu.StExpression = (enumStatusExpression)con;
                            gu.StDevice = (enumStatusDevice)dec;
                            gu.StConnect = (enumStatusConnect)ce;
                            bmp = new Bitmap(24, 24, this.CreateGraphics());
                            g = System.Drawing.Graphics.FromImage(bmp);
                            gu.PaintCirc(g, true, true, 0, 0, 24, 16, primaryColors);
                            imageList1.Images.Add(ac.ToString() + con.ToString() + dec.ToString() + ce.ToString() + false.ToString() + gu.Mooved.ToString(), bmp);
                            imageList1.Images.Add(ac.ToString() + con.ToString() + dec.ToString() + ce.ToString() + true.ToString() + gu.Mooved.ToString(), bmp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stops blinking so that no tick draws on the control after its window handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            tmrBlink.Enabled = false;
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Switching on fills the list with every unit. editMode is set first so that
        /// ListGUToListView takes its edit branch, which ignores the ObjectFilter passed. Switching
        /// off empties the list and its stored filter and drops each unit's item, so the next fill
        /// builds new items.
        /// </summary>
        public bool EditMode
        {
            get { return editMode; }
            set
            {
                editMode = value;
                if(editMode)
                {
                    if(listViewExt != null)
                        ListGUToListView(new ObjectFilter(true, false, false, false, false, false));
                }
                else
                {
                    if(listViewExt != null)
                    {
                        listViewExt.Items.Clear();
                        listViewExt.Tag = null;
                        foreach(GuardUnit gu in lGU)
                            gu.LVItem = null;
                    }
                }
            }
        }

        /// <summary>
        /// Each read wraps lGU in a new GuardUnits and routes its AddUnit, RemoveUnit and
        /// ClearUnits events to this control's lg_ handlers. As a result, adding or removing
        /// through the returned object updates the map, the blinking and the list view.
        /// </summary>
        public GuardUnits ListGU
        {
            get
            {
                GuardUnits lg = new GuardUnits(lGU);
                lg.AddUnit += this.lg_AddUnit;
                lg.RemoveUnit += lg_RemoveUnit;
                lg.ClearUnits += lg_ClearUnits;
                return lg;
            }
        }

        /// <summary>
        /// AddGU runs before the AddUnit event, so subscribers find the unit already in lGU. For a
        /// repeated IDObj, they find the stored copy already updated.
        /// </summary>
        private void lg_AddUnit(GuardUnit gu)
        {
            AddGU(gu);
            if(AddUnit != null)
                AddUnit(gu);
        }

        /// <summary>
        /// Drops the track and the selection before emptying the lists, so SelectedGU = null still
        /// sees the old unit and raises ChangeSelectedGU. With blinkGU empty, SetTimerBlink then
        /// stops the timer.
        /// </summary>
        private void lg_ClearUnits()
        {
            unitShowTrack = null;
            SelectedGU = null;
            blinkGU.Clear();
            drawGU.Clear();
            lGU.Clear();
            this.Invalidate();
            SetTimerBlink();
            if(listViewExt != null)
                listViewExt.Items.Clear();
            if(ClearUnits != null)
                ClearUnits();
        }

        /// <summary>
        /// Removes one unit from the list view, the track, the selection and all three lists.
        /// SetTimerBlink stops the timer if no blinking unit is left, and then RemoveUnit is
        /// raised.
        /// </summary>
        private void lg_RemoveUnit(GuardUnit gu)
        {
            if(listViewExt != null)
            {
                if(gu.LVItem != null)
                {
                    listViewExt.Items.Remove(gu.LVItem);
                }
            }
            if(unitShowTrack == gu)
                unitShowTrack = null;
            // The property is set rather than the field, so the old frame is recoloured and
            // ChangeSelectedGU is raised.
            if(selectedGU == gu)
                SelectedGU = null;
            blinkGU.Remove(gu);
            drawGU.Remove(gu);
            lGU.Remove(gu);
            this.Invalidate();
            SetTimerBlink();
            if(RemoveUnit != null)
                RemoveUnit(gu);
        }

        /// <summary>
        /// Accepts only null or a unit already in lGU and ignores any other value. On a change,
        /// both the old and the new unit get their frame colour recomputed, ChangeSelectedGU is
        /// raised, and the list item is selected to match.
        /// </summary>
        public GuardUnit SelectedGU
        {
            get { return selectedGU; }
            set
            {
                if(selectedGU != value)
                {
                    if(value != null)
                        if(!lGU.Contains(value))
                            return;

                    GuardUnit old_selectedGU = selectedGU;

                    selectedGU = value;
                    if(old_selectedGU != null)
                        SetColorForFrameGU(old_selectedGU);
                    if(selectedGU != null)
                        SetColorForFrameGU(selectedGU);
                    if(ChangeSelectedGU != null)
                        ChangeSelectedGU(this);

                    SelectInList();
                }
            }
        }

        /// <summary>
        /// Recomputes the marker size from the current zoom in the same way as OnPaint: zoom 15
        /// gives a 30 by 18 rectangle or an 18 by 18 circle. rr gets the new size at -40, -40, and
        /// the control repaints.
        /// </summary>
        public enumViewPict ViewPict
        {
            get { return viewPict; }
            set
            {
                viewPict = value;
                W = (int)(zoom * 2);
                H = (int)(W * kWH);
                if(viewPict == enumViewPict.Ellips)
                    W = H;

                rr = new Rectangle(-40, -40, W, H);
                this.Invalidate();
            }
        }

        public bool NewInterfase
        {
            get { return newInterfase; }
            set
            {
                if(newInterfase != value)
                {
                    newInterfase = value;
                    this.Invalidate();
                }
            }
        }

        public bool TextShow
        {
            get { return textShow; }
            set
            {
                if(textShow != value)
                {
                    textShow = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns the last computed W and H, which change in ViewPict and on every paint.
        /// </summary>
        public Size SizeGU
        {
            get { return new Size(W, H); }
        }

        /// <summary>
        /// Accepts only moving units, and stores the unit in lGU with the same IDObj rather than
        /// the object passed. A static or unknown unit leaves the current track in place, and null
        /// clears it. No repaint is requested here, so the track appears or disappears on the next
        /// paint.
        /// </summary>
        public GuardUnit UnitShowTrack
        {
            get { return unitShowTrack; }
            set
            {
                if(value != null)
                {
                    if(value.Mooved)
                    {
                        GuardUnit gu = lGU.Find(x => x.IDObj == value.IDObj);
                        if(gu != null)
                        {
                            unitShowTrack = gu;
                        }
                    }
                }
                else unitShowTrack = value;
            }
        }

        /// <summary>
        /// Copies the font to every held unit and repaints. Units added later get the font in
        /// AddGU.
        /// </summary>
        public Font FontGU
        {
            get { return fontGU; }
            set
            {
                fontGU = value;
                foreach(GuardUnit gu in lGU)
                    gu.FontGU = fontGU;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Bit flags. A status change recentres the map only when every bit of its alarm kind is
        /// set here.
        /// </summary>
        public enumMoveOnAlarm MoveOnAlarm
        {
            get { return moveOnAlarm; }
            set { moveOnAlarm = value; }
        }

        /// <summary>
        /// Attaching a list empties the previous list, gives the new one the icons and list
        /// settings, and hooks its drag, double-click, selection, leave and key events. Every
        /// unit's item reference is cleared, but the list is not filled here; a ListGUToListView
        /// call or EditMode does that.
        /// </summary>
        public ListView ListViewGU
        {
            get { return listViewExt; }
            set
            {

                if(value == listViewExt)
                    return;

                if(listViewExt != null)
                    listViewExt.Items.Clear();

                listViewExt = value;

                if(listViewExt != null)
                {
                    listViewExt.SmallImageList = imageList1;
                    listViewExt.LargeImageList = imageList1;
                    listViewExt.View = View.List;
                    listViewExt.HotTracking = false;
                    // HoverSelection selects items under the pointer. listViewExt_MouseLeave
                    // clears that selection again while nothing is selected on the map.
                    listViewExt.HoverSelection = true;
                    listViewExt.MultiSelect = false;
                    listViewExt.FullRowSelect = true;
                    listViewExt.ShowItemToolTips = true;
                    listViewExt.HideSelection = false;

                    listViewExt.ItemDrag += new ItemDragEventHandler(listViewExt_ItemDrag);
                    listViewExt.MouseDoubleClick += new MouseEventHandler(listViewExt_MouseDoubleClick);
                    listViewExt.SelectedIndexChanged += new EventHandler(listViewExt_SelectedIndexChanged);
                    listViewExt.MouseLeave += new EventHandler(listViewExt_MouseLeave);
                    listViewExt.KeyDown += new KeyEventHandler(listViewExt_KeyDown);
                }
                foreach(GuardUnit gu in lGU)
                    gu.LVItem = null;
            }
        }

        /// <summary>
        /// Compares and copies only IDServer and filtr. A change repaints, so GetColors can move
        /// units between the full and faded palettes.
        /// </summary>
        public ValueFiltr FiltrShow
        {
            get { return filtrShow; }
            set
            {
                if((value.IDServer != filtrShow.IDServer) || (value.filtr != filtrShow.filtr))
                {
                    filtrShow.IDServer = value.IDServer;
                    filtrShow.filtr = value.filtr;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Replaces the palette, derives the faded set from it, and rebuilds every icon. If the
        /// list was filled under a filter, it is filled again so its items take icons drawn in the
        /// new colours.
        /// </summary>
        public ColorsUnit ColorsGU
        {
            get { return primaryColors; }
            set
            {
                primaryColors = value;

                alfa = 50;
                //SecondaryColors
                secondaryColors.ColBkGrdDel = Color.FromArgb(alfa, primaryColors.ColBkGrdDel);
                secondaryColors.ColBkGrdNone = Color.FromArgb(alfa, primaryColors.ColBkGrdNone);
                secondaryColors.ColBkGrdAlarm = Color.FromArgb(alfa, primaryColors.ColBkGrdAlarm);
                secondaryColors.ColBkGrdAttention = Color.FromArgb(alfa, primaryColors.ColBkGrdAttention);
                secondaryColors.ColBkGrdActivN = Color.FromArgb(alfa, primaryColors.ColBkGrdActivN);
                secondaryColors.ColBkGrdActiv = Color.FromArgb(alfa, primaryColors.ColBkGrdActiv);
                secondaryColors.ColBkGrdPassivN = Color.FromArgb(alfa, primaryColors.ColBkGrdPassivN);
                secondaryColors.ColBkGrdPassiv = Color.FromArgb(alfa, primaryColors.ColBkGrdPassiv);
                secondaryColors.ColBkGrdHalfActiv = Color.FromArgb(alfa, primaryColors.ColBkGrdHalfActiv);
                secondaryColors.ColConnectNone = Color.FromArgb(alfa, primaryColors.ColConnectNone);
                secondaryColors.ColConnectNormal = Color.FromArgb(alfa, primaryColors.ColConnectNormal);
                secondaryColors.ColConnectAlarm = Color.FromArgb(alfa, primaryColors.ColConnectAlarm);
                secondaryColors.ColDeviceNone = Color.FromArgb(alfa, primaryColors.ColDeviceNone);
                secondaryColors.ColDeviceNormal = Color.FromArgb(alfa, primaryColors.ColDeviceNormal);
                secondaryColors.ColDeviceAlarm = Color.FromArgb(alfa, primaryColors.ColDeviceAlarm);

                this.Invalidate();

                // The icons are redrawn in the same order and with the same keys as in the
                // constructor.
                imageList1.Images.Clear();
                GuardUnit gu;
                Bitmap bmp;
                Graphics g;

                for(int ac = 0; ac < 4; ac++)
                {
                    for(int con = 0; con < 3; con++)
                    {
                        for(int dec = 0; dec < 3; dec++)
                        {
                            for(int ce = 0; ce < 3; ce++)
                            {
                                gu = new GuardUnit(new Monitoring.GuardedObject(0, 0, "000", 0, 2, ac, con, dec, ce, 0, false, 0)
                                { stAction = (enumStatusAction)ac, stExpression = (enumStatusExpression)con });
                                bmp = new Bitmap(24, 24, this.CreateGraphics());
                                g = System.Drawing.Graphics.FromImage(bmp);
                                gu.PaintCirc(g, true, true, 0, 0, 24, 24, primaryColors);
                                imageList1.Images.Add(ac.ToString() + con.ToString() + dec.ToString() + ce.ToString() + true.ToString() + gu.Mooved.ToString(), bmp);
                                gu.PaintCirc(g, false, true, 0, 0, 24, 24, primaryColors);
                                imageList1.Images.Add(ac.ToString() + con.ToString() + dec.ToString() + ce.ToString() + false.ToString() + gu.Mooved.ToString(), bmp);

                                gu = new GuardUnit(0, 0, "");
                                gu.StExist = enumStatusExist.Exist;
                                gu.StAction = (enumStatusAction)ac;
                                gu.StExpression = (enumStatusExpression)con;
                                gu.StDevice = (enumStatusDevice)dec;
                                gu.StConnect = (enumStatusConnect)ce;
                                bmp = new Bitmap(24, 24, this.CreateGraphics());
                                g = System.Drawing.Graphics.FromImage(bmp);
                                gu.PaintCirc(g, true, true, 0, 0, 24, 16, primaryColors);
                                imageList1.Images.Add(ac.ToString() + con.ToString() + dec.ToString() + ce.ToString() + false.ToString() + gu.Mooved.ToString(), bmp);
                                imageList1.Images.Add(ac.ToString() + con.ToString() + dec.ToString() + ce.ToString() + true.ToString() + gu.Mooved.ToString(), bmp);
                            }
                        }
                    }
                }
                // A null Tag, meaning edit mode or a list never filled, leaves the list as it is.
                // The ObjectFilter overload rebuilds unconditionally, so its Tag can stay.
                if(listViewExt != null)
                {
                    if(listViewExt.Tag != null)
                    {
                        listViewExt.Items.Clear();
                        if(listViewExt.Tag is ValueFiltr)
                        {
                            // The enum overloads return early on the filter already in Tag, so it
                            // is cleared first and the list is refilled under the same filter.
                            ValueFiltr vfilter = (ValueFiltr)listViewExt.Tag;
                            listViewExt.Tag = null;
                            if(vfilter.IDServer == -1)
                                ListGUToListView(vfilter.filtr);
                            else
                                ListGUToListView(vfilter.IDServer, vfilter.filtr);
                        }
                        else
                        {
                            ObjectFilter ofilter = (ObjectFilter)listViewExt.Tag;
                            ListGUToListView(ofilter);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// On a change, every unit goes through GU_StatusChange with None as the alarm kind. That
        /// call re-decides whether the unit blinks and refreshes its list item.
        /// </summary>
        public enumFiltrGU FiltrBlink
        {
            get { return filtrBlink; }
            set
            {
                enumFiltrGU old_filtrBlink = filtrBlink;
                filtrBlink = value;
                if(filtrBlink != old_filtrBlink)
                {
                    foreach(GuardUnit gu in lGU)
                    {
                        GU_StatusChange(gu, enumMoveOnAlarm.None);
                    }
                }
            }
        }
        /// <summary>
        /// Frames the map on the placed units that pass one filter value; an idserver of 0 or below
        /// means any server. NewAlarm and Processing search blinkGU, and the other values search
        /// drawGU. The switch compares exact values, so a combined flag value matches no case, the
        /// list stays empty, and ShowGU changes nothing.
        /// </summary>
        public void ShowObjects(int idserver, enumFiltrGU filtr)
        {
            List<GuardUnit> lshow = new List<GuardUnit>();
            GuardUnit gu;
            switch(filtr)
            {
                case enumFiltrGU.All:
                    foreach(GuardUnit lg in drawGU)
                    {
                        gu = lg;
                        if((gu.IDCentralMonitoring == idserver || idserver <= 0) && !gu.GeographCoordinat.IsEmpty)
                            lshow.Add(gu);
                    }
                    break;
                case enumFiltrGU.NewAlarm:
                    foreach(GuardUnit lg in blinkGU)
                    {
                        gu = lg;
                        if((gu.IDCentralMonitoring == idserver || idserver <= 0) && !gu.GeographCoordinat.IsEmpty && gu.StProcessing == enumStatusProcessing.NewAlarm)
                            lshow.Add(gu);
                    }
                    break;
                // Every blinking unit on the server passes here, whatever its processing state.
                case enumFiltrGU.Processing:
                    foreach(GuardUnit lg in blinkGU)
                    {
                        gu = lg;
                        if((gu.IDCentralMonitoring == idserver || idserver <= 0) && !gu.GeographCoordinat.IsEmpty)
                            lshow.Add(gu);
                    }
                    break;
                // Alarm, Malfunction and Disconnect take units whose state comes after Normal in
                // its enum.
                case enumFiltrGU.Alarm:
                    foreach(GuardUnit lg in drawGU)
                    {
                        gu = lg;
                        if((gu.IDCentralMonitoring == idserver || idserver <= 0) && !gu.GeographCoordinat.IsEmpty && gu.StExpression > enumStatusExpression.Normal)
                            lshow.Add(gu);
                    }
                    break;
                case enumFiltrGU.Malfunction:
                    foreach(GuardUnit lg in drawGU)
                    {
                        gu = lg;
                        if((gu.IDCentralMonitoring == idserver || idserver <= 0) && !gu.GeographCoordinat.IsEmpty && gu.StDevice > enumStatusDevice.Normal)
                            lshow.Add(gu);
                    }
                    break;
                case enumFiltrGU.Disconnect:
                    foreach(GuardUnit lg in drawGU)
                    {
                        gu = lg;
                        if((gu.IDCentralMonitoring == idserver || idserver <= 0) && !gu.GeographCoordinat.IsEmpty && gu.StConnect > enumStatusConnect.Normal)
                            lshow.Add(gu);
                    }
                    break;
                case enumFiltrGU.Static:
                    foreach(GuardUnit lg in drawGU)
                    {
                        gu = lg;
                        if((gu.IDCentralMonitoring == idserver || idserver <= 0) && !gu.GeographCoordinat.IsEmpty && !gu.Mooved)
                            lshow.Add(gu);
                    }
                    break;
                case enumFiltrGU.Moove:
                    foreach(GuardUnit lg in drawGU)
                    {
                        gu = lg;
                        if((gu.IDCentralMonitoring == idserver || idserver <= 0) && !gu.GeographCoordinat.IsEmpty && gu.Mooved)
                            lshow.Add(gu);
                    }
                    break;
            }
            ShowGU(lshow);
            lshow = null;
        }

        /// <summary>
        /// Flag version. With the All bit set, the whole of drawGU is framed. Otherwise each placed
        /// unit is taken once if any set bit matches its state, with the bits checked in the order
        /// written.
        /// </summary>
        public void ShowObjects(enumFiltrGU filtr)
        {
            List<GuardUnit> lshow = new List<GuardUnit>();
            if((filtr & enumFiltrGU.All) > 0)
            {
                // lshow now refers to drawGU itself, not a copy; ShowGU only reads it.
                lshow = drawGU;
            }
            else
            {

                foreach(GuardUnit lg in drawGU)
                {
                    GuardUnit gu = lg;
                    if(gu.GeographCoordinat.IsEmpty)
                        continue;
                    if((filtr & enumFiltrGU.Alarm) > 0 && gu.StExpression != enumStatusExpression.Normal)
                        lshow.Add(gu);
                    else if((filtr & enumFiltrGU.Malfunction) > 0 && gu.StDevice == enumStatusDevice.Malfunction)
                        lshow.Add(gu);
                    else if((filtr & enumFiltrGU.Disconnect) > 0 && gu.StConnect == enumStatusConnect.Disconnect)
                        lshow.Add(gu);
                    else if((filtr & enumFiltrGU.NewAlarm) > 0 && gu.StProcessing == enumStatusProcessing.NewAlarm)
                        lshow.Add(gu);
                    else if((filtr & enumFiltrGU.Processing) > 0 && gu.StProcessing == enumStatusProcessing.Processing)
                        lshow.Add(gu);
                    else if((filtr & enumFiltrGU.Moove) > 0 && gu.Mooved)
                        lshow.Add(gu);
                    else if((filtr & enumFiltrGU.Static) > 0 && !gu.Mooved)
                        lshow.Add(gu);
                }
            }
            ShowGU(lshow);
            lshow = null;
        }

        /// <summary>
        /// Подбирает масштаб и центр карты так, чтобы все объекты списка были видны
        /// </summary>
        /// <param name="ll"></param>
        private void ShowGU(List<GuardUnit> ll)
        {
            // With nothing to frame, zoom and centre stay as they are.
            if(ll.Count == 0)
                return;

            // topLeft holds the smallest X with the largest Y, and downRight the largest X with
            // the smallest Y, so Y is taken to grow upwards. Units at (10, 20) and (14, 17) give
            // topLeft (10, 20) and downRight (14, 17).
            PointF topLeft; //верхний левый
            PointF downRight; //нижний правый

            //заполняем данные по точкам
            topLeft = new PointF(ll[0].GeographCoordinat.X, ll[0].GeographCoordinat.Y);
            // Both corners start at the first unit even when its coordinates are 1 or less. Such
            // units are left out only of the widening below.
            downRight = new PointF(ll[0].GeographCoordinat.X, ll[0].GeographCoordinat.Y);
            foreach(GuardUnit gu in ll)
            {
                if(gu.GeographCoordinat.X > 1 && gu.GeographCoordinat.Y > 1)
                {
                    if(gu.GeographCoordinat.X < topLeft.X)
                        topLeft.X = gu.GeographCoordinat.X;
                    if(gu.GeographCoordinat.Y > topLeft.Y)
                        topLeft.Y = gu.GeographCoordinat.Y;
                    if(gu.GeographCoordinat.X > downRight.X)
                        downRight.X = gu.GeographCoordinat.X;
                    if(gu.GeographCoordinat.Y < downRight.Y)
                        downRight.Y = gu.GeographCoordinat.Y;
                }
            }


            //определяем масштаб так, чтобы все точки влезли в текущее окно
            int zzoom = minzoom;

            // Tries zoom levels from maxzoom down and keeps the first at which the pixel box of
            // the corners is both narrower and shorter than the control. If no level fits, minzoom
            // is used.
            for(int zm = maxzoom; zm >= minzoom; zm--)
            {
                PointF ptLT = PixelCoordinats(topLeft, zm);
                PointF ptRD = PixelCoordinats(downRight, zm);

                Rectangle r = new Rectangle((int)ptLT.X, (int)ptLT.Y, (int)(ptRD.X - ptLT.X), (int)(ptRD.Y - ptLT.Y));
                Console.WriteLine(r.ToString() + "  " + zm + "  " + this.Size.ToString());
                if(r.Width < this.Width && r.Height < this.Height)
                {
                    zzoom = zm;
                    break;
                }
            }
            zoom = zzoom;

            //прокручиваем карту,
            //чтобы область в которой располагаются все точки оказалась
            //в центре текущего окна
            PointF center = new PointF(topLeft.X + (downRight.X - topLeft.X) / 2, topLeft.Y + (downRight.Y - topLeft.Y) / 2);

            // The midpoint of the corners becomes the map centre; for the corners above it is (12,
            // 18.5).
            SetCentr(center, zoom);

            //отображаем прямоугольник в котором находятся точки
            Point PtLT = PixelCoordinats(topLeft, zoom);
            Point PtRD = PixelCoordinats(downRight, zoom);
            Rectangle rr = new Rectangle(PtLT.X - topLeftCorner.X, PtLT.Y - topLeftCorner.Y, PtRD.X - PtLT.X, PtRD.Y - PtLT.Y);

            Pen p = new Pen(Color.Red, 1F);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // The dotted red box is drawn straight onto the screen rather than in OnPaint, so it
            // lasts only until that part of the control is painted again.
            this.CreateGraphics().DrawRectangle(p, rr.X, rr.Y, rr.Width, rr.Height);
            p.Dispose();
        }

        /// <summary>
        /// Fills the list with the units of one server under one filter value; an idserver of 0
        /// means any server and is handed to the next overload. In edit mode the filter is dropped
        /// and every unit is listed without icons. Otherwise, a call that repeats the ValueFiltr
        /// already in Tag returns at once, and any other call clears and rebuilds the list.
        /// </summary>
        public void ListGUToListView(int idserver, enumFiltrGU filtr)
        {
            if(idserver == 0)
            {
                ListGUToListView(filtr);
                return;
            }
            if(listViewExt == null)
                return;
            GuardUnit gu;
            ValueFiltr Ofilter;
            if(editMode)
            {
                if(listViewExt.Tag != null)
                    listViewExt.Tag = null;
                // The image list and sorter switch only when the list is still in the other mode.
                // Edit mode sorts with a comparer built from 2 and view mode with one built from
                // 1; subitem 2 holds the zero-padded number and subitem 1 the status digits.
                if(listViewExt.SmallImageList != null)
                {
                    listViewExt.SmallImageList = null;
                    listViewExt.ListViewItemSorter = new ListViewItemComparer(2);
                    listViewExt.Alignment = ListViewAlignment.Top;
                    listViewExt.Alignment = ListViewAlignment.Default;
                }
                // ValidateGUinListView lists every unit here because it accepts all units while
                // editMode is true. It reuses items that already exist.
                foreach(GuardUnit lg in lGU)
                {
                    gu = lg;
                    ValidateGUinListView(gu, listViewExt);
                }
            }
            else
            {
                Ofilter.IDServer = idserver;
                Ofilter.filtr = filtr;
                if(listViewExt.Tag is ValueFiltr)
                {
                    ValueFiltr toFilter = (ValueFiltr)listViewExt.Tag;
                    if(toFilter.IDServer == Ofilter.IDServer && toFilter.filtr == Ofilter.filtr)
                        return;
                }
                // Tag takes the new filter before the refill. The next equal call then returns
                // early, and ValidateGUinListView judges later status changes by this filter.
                listViewExt.Items.Clear();
                listViewExt.Tag = Ofilter;
                if(listViewExt.SmallImageList == null)
                {
                    listViewExt.SmallImageList = imageList1;
                    listViewExt.ListViewItemSorter = new ListViewItemComparer(1);
                    listViewExt.Alignment = ListViewAlignment.Top;
                    listViewExt.Alignment = ListViewAlignment.Default;
                }
                // Each unit's item reference is cleared first because GUtoListView skips a unit
                // that already has one; units that do not pass keep null. The switch compares
                // exact values, so a combined flag value lists nothing.
                switch(filtr)
                {
                    case enumFiltrGU.All:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.IDCentralMonitoring == idserver)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.NewAlarm:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.IDCentralMonitoring == idserver && gu.StProcessing == enumStatusProcessing.NewAlarm)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    // Processing also takes NewAlarm units, and Alarm takes any expression other
                    // than Normal.
                    case enumFiltrGU.Processing:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.IDCentralMonitoring == idserver &&
                                (gu.StProcessing == enumStatusProcessing.Processing || gu.StProcessing == enumStatusProcessing.NewAlarm))
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Alarm:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.IDCentralMonitoring == idserver && gu.StExpression != enumStatusExpression.Normal)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Malfunction:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.IDCentralMonitoring == idserver && gu.StDevice == enumStatusDevice.Malfunction)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Disconnect:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.IDCentralMonitoring == idserver && gu.StConnect == enumStatusConnect.Disconnect)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Static:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.IDCentralMonitoring == idserver && !gu.Mooved)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Moove:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.IDCentralMonitoring == idserver && gu.Mooved)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same as the overload above but for any server, which is stored in the Tag as IDServer
        /// -1. ValidateGUinListView also reads -1 as any server.
        /// </summary>
        public void ListGUToListView(enumFiltrGU filtr)
        {
            if(listViewExt == null)
                return;
            GuardUnit gu;
            ValueFiltr Ofilter;
            if(editMode)
            {
                if(listViewExt.Tag != null)
                    listViewExt.Tag = null;
                if(listViewExt.SmallImageList != null)
                {
                    listViewExt.SmallImageList = null;
                    listViewExt.ListViewItemSorter = new ListViewItemComparer(2);
                    listViewExt.Alignment = ListViewAlignment.Top;
                    listViewExt.Alignment = ListViewAlignment.Default;
                }
                foreach(GuardUnit lg in lGU)
                {
                    gu = lg;
                    ValidateGUinListView(gu, listViewExt);
                }
            }
            else
            {
                Ofilter.IDServer = -1;
                Ofilter.filtr = filtr;
                if(listViewExt.Tag is ValueFiltr)
                {
                    ValueFiltr toFilter = (ValueFiltr)listViewExt.Tag;
                    if(toFilter.IDServer == Ofilter.IDServer && toFilter.filtr == Ofilter.filtr)
                        return;
                }
                listViewExt.Items.Clear();
                listViewExt.Tag = Ofilter;
                if(listViewExt.SmallImageList == null)
                {
                    listViewExt.SmallImageList = imageList1;
                    listViewExt.ListViewItemSorter = new ListViewItemComparer(1);
                    listViewExt.Alignment = ListViewAlignment.Top;
                    listViewExt.Alignment = ListViewAlignment.Default;
                }
                switch(filtr)
                {
                    case enumFiltrGU.All:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.NewAlarm:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.StProcessing == enumStatusProcessing.NewAlarm)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Processing:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.StProcessing == enumStatusProcessing.Processing || gu.StProcessing == enumStatusProcessing.NewAlarm)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Alarm:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.StExpression != enumStatusExpression.Normal)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Malfunction:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.StDevice == enumStatusDevice.Malfunction)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Disconnect:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.StConnect == enumStatusConnect.Disconnect)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Static:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(!gu.Mooved)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                    case enumFiltrGU.Moove:
                        foreach(GuardUnit lg in lGU)
                        {
                            gu = lg;
                            gu.LVItem = null;
                            if(gu.Mooved)
                                GUtoListView(gu, listViewExt);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the list by an ObjectFilter whose flags are ORed: a unit is listed once if any set
        /// flag matches. Unlike the ValueFiltr overloads there is no early return, so every call
        /// outside edit mode rebuilds the list.
        /// </summary>
        public void ListGUToListView(ObjectFilter filter)
        {
            if(listViewExt == null)
                return;
            GuardUnit gu;
            if(editMode)
            {
                if(listViewExt.Tag != null)
                    listViewExt.Tag = null;
                if(listViewExt.SmallImageList != null)
                {
                    listViewExt.SmallImageList = null;
                    listViewExt.ListViewItemSorter = new ListViewItemComparer(2);
                    listViewExt.Alignment = ListViewAlignment.Top;
                    listViewExt.Alignment = ListViewAlignment.Default;
                }
                foreach(GuardUnit lg in lGU)
                {
                    gu = lg;
                    ValidateGUinListView(gu, listViewExt);
                }
            }
            else
            {
                listViewExt.Items.Clear();
                listViewExt.Tag = filter;
                if(listViewExt.SmallImageList == null)
                {
                    listViewExt.SmallImageList = imageList1;
                    listViewExt.ListViewItemSorter = new ListViewItemComparer(1);
                    listViewExt.Alignment = ListViewAlignment.Top;
                    listViewExt.Alignment = ListViewAlignment.Default;
                }
                foreach(GuardUnit lg in lGU)
                {
                    gu = lg;
                    gu.LVItem = null;
                    if(filter.AllObjects)
                    {
                        GUtoListView(gu, listViewExt);
                        continue;
                    }
                    // Alarm here takes only the Alarm expression, not every non-Normal one as the
                    // enum overloads do.
                    if(filter.Alarm && gu.StExpression == enumStatusExpression.Alarm)
                    {
                        GUtoListView(gu, listViewExt);
                        continue;
                    }
                    if(filter.Malfunction && gu.StDevice == enumStatusDevice.Malfunction)
                    {
                        GUtoListView(gu, listViewExt);
                        continue;
                    }
                    if(filter.Disconnect && gu.StConnect == enumStatusConnect.Disconnect)
                    {
                        GUtoListView(gu, listViewExt);
                        continue;
                    }
                    // Processing also takes NewAlarm units, so the NewAlarm test below adds units
                    // only when Processing is off.
                    if(filter.Processing &&
                        (gu.StProcessing == enumStatusProcessing.Processing ||
                        gu.StProcessing == enumStatusProcessing.NewAlarm))
                    {
                        GUtoListView(gu, listViewExt);
                        continue;
                    }
                    if(filter.NewAlarm && gu.StProcessing == enumStatusProcessing.NewAlarm)
                    {
                        GUtoListView(gu, listViewExt);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Paints the markers over the base painting, then the track of UnitShowTrack, and during a
        /// coordinate drag the red outline at the cursor.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Marker size follows zoom on every paint, so a zoom change takes effect here without
            // going through ViewPict.
            W = (int)(zoom * 2);
            H = (int)(W * kWH);
            if(viewPict == enumViewPict.Ellips)
                W = H;

            rr.Width = W;
            rr.Height = H;
            borderWidthGU = (int)(zoom / 10) + 1;
            // base.OnPaint runs first, so everything below is drawn on top of what it paints.
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;


            if(drawGU.Count > 0)
            {
                //сортируем
                var sortedDrawGU = drawGU
                .OrderBy(GuardUnit => GuardUnit.StAction)
                .OrderBy(GuardUnit => GuardUnit.StDevice)
                .OrderBy(GuardUnit => GuardUnit.StConnect)
                .OrderBy(GuardUnit => GuardUnit.StExpression)
                .OrderBy(GuardUnit => GetStatusProccessingOrder(GuardUnit.StProcessing));

                // OrderBy is stable and each call re-sorts the whole sequence, so the last key
                // leads. Units sort first by processing order (NoProcessing 1, Processing 2,
                // NewAlarm 3), with ties broken by expression, then connect, device and action.
                // drawGU is replaced by this sorted copy, which puts new alarms last so they are
                // drawn on top.
                drawGU = sortedDrawGU.ToList<GuardUnit>();

                foreach(GuardUnit gu in drawGU)
                {
                    // Units at exactly 0, 0 are skipped, though they stay in drawGU.
                    if(gu.GeographCoordinat.X == 0 && gu.GeographCoordinat.Y == 0)
                        continue;

                    Point pt = PixelCoordinats(gu.GeographCoordinat, Zoom);

                    // Recomputes the frame colour for the current blink phase; see
                    // SetColorForFrameGU.
                    SetColorForFrameGU(gu);

                    // The frame takes the alpha of the unit's palette, so a unit outside FiltrShow
                    // also gets a faded frame. That alpha is 255 with the default primary palette
                    // and always 50 with the secondary one.
                    Color color = Color.FromArgb(GetColors(gu, filtrShow).ColBkGrdActiv.A, gu.CurrentBorderColor);

                    float widthPen = 2F;

                    // OutRectangle is centred on the unit's pixel point in control coordinates,
                    // and it is what the mouse handlers hit-test. A static unit uses rr's size; a
                    // moving unit always uses the W by 0.6 W box, even in Ellips view. With zoom
                    // 15, pixel point (500, 300) and topLeftCorner (400, 200), a static circle
                    // gets (91, 91, 18, 18).
                    if(!gu.Mooved)
                        gu.OutRectangle = new Rectangle(pt.X - topLeftCorner.X - rr.Width / 2, pt.Y - topLeftCorner.Y - rr.Height / 2, rr.Width, rr.Height);
                    else
                        gu.OutRectangle = new Rectangle(pt.X - topLeftCorner.X - (int)(zoom * 2) / 2, pt.Y - topLeftCorner.Y - (int)(zoom * 2 * kWH) / 2, (int)(zoom * 2), (int)(zoom * 2 * kWH));

                    Rectangle r = gu.OutRectangle;
                    // A unit in any processing state gets a frame one pixel larger on every side,
                    // which is the same rectangle tmrBlink redraws.
                    if(gu.StProcessing != enumStatusProcessing.NoProcessing)
                    {
                        widthPen = 2;
                        if(!gu.Mooved)
                            r = new Rectangle(pt.X - topLeftCorner.X - rr.Width / 2 - 1, pt.Y - topLeftCorner.Y - rr.Height / 2 - 1, rr.Width + 2, rr.Height + 2);
                        else
                            r = new Rectangle(pt.X - topLeftCorner.X - (int)(zoom * 2) / 2 - 1, pt.Y - topLeftCorner.Y - (int)(zoom * 2 * kWH) / 2 - 1, (int)(zoom * 2) + 2, (int)(zoom * 2 * kWH) + 2);
                    }
                    // The picture is drawn first and the frame over it. A moving unit's frame is
                    // drawn by PaintCarContour instead of as a plain outline.
                    if(viewPict == enumViewPict.Rectangle)
                    {
                        gu.PaintPict(e.Graphics, newInterfase, textShow,
                            gu.OutRectangle.X, gu.OutRectangle.Y, gu.OutRectangle.Width, gu.OutRectangle.Height,
                            GetColors(gu, filtrShow));
                        if(!gu.Mooved)
                            e.Graphics.DrawRectangle(new Pen(color, widthPen), r);
                        else
                            gu.PaintCarContour(e.Graphics, color, r.X, r.Y, r.Width, r.Height);
                    }
                    else
                        if(viewPict == enumViewPict.Ellips)
                    {
                        gu.PaintCirc(e.Graphics, newInterfase, textShow,
                            gu.OutRectangle.X, gu.OutRectangle.Y, gu.OutRectangle.Width, gu.OutRectangle.Height,
                            GetColors(gu, filtrShow));
                        if(!gu.Mooved)
                            e.Graphics.DrawEllipse(new Pen(color, widthPen), r);
                        else
                            gu.PaintCarContour(e.Graphics, color, r.X, r.Y, r.Width, r.Height);
                    }
                }
            }

            //Отображение маршрута
            if(unitShowTrack != null)
            {
                // A track needs at least two recorded motions. Its points are every motion
                // followed by the unit's current location, each moved into control coordinates.
                if(unitShowTrack.GrdObj.Motions.Count > 1)
                {
                    Point[] pts = new Point[unitShowTrack.GrdObj.Motions.Count + 1];
                    for(int n = 0; n < unitShowTrack.GrdObj.Motions.Count; n++)
                    {
                        pts[n] = PixelCoordinats(unitShowTrack.GrdObj.Motions[n].Location, Zoom);
                        pts[n].X = pts[n].X - topLeftCorner.X;
                        pts[n].Y = pts[n].Y - topLeftCorner.Y;
                    }
                    pts[unitShowTrack.GrdObj.Motions.Count] = PixelCoordinats(unitShowTrack.GrdObj.Location, Zoom);
                    pts[unitShowTrack.GrdObj.Motions.Count].X = pts[unitShowTrack.GrdObj.Motions.Count].X - topLeftCorner.X;
                    pts[unitShowTrack.GrdObj.Motions.Count].Y = pts[unitShowTrack.GrdObj.Motions.Count].Y - topLeftCorner.Y;


                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    path.AddPolygon(pts);
                    RectangleF rf = path.GetBounds();
                    // Tracks whose bounding box is 50 pixels or less in either direction are not
                    // drawn.
                    if(rf.Height > 50 && rf.Width > 50)
                    {
                        Pen pen = new Pen(Color.FromArgb(150,
                            Color.DarkGreen.R,
                            Color.DarkGreen.G,
                            Color.DarkGreen.B), 3);

                        pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                        pen.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;

                        // The arrow cap is two short strokes from the origin, turned 45 degrees.
                        System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                        graphicsPath.AddLine(new Point(0, 0), new Point(-1, -3));
                        graphicsPath.AddLine(new Point(0, 0), new Point(-3, -1));

                        System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();
                        matrix.RotateAt(45, new Point(0, 0), System.Drawing.Drawing2D.MatrixOrder.Append);
                        graphicsPath.Transform(matrix);

                        System.Drawing.Drawing2D.CustomLineCap customLineCap = new System.Drawing.Drawing2D.CustomLineCap(null, graphicsPath);
                        customLineCap.SetStrokeCaps(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round);

                        pen.CustomEndCap = customLineCap;

                        // RotateAt with Append adds to the matrix, which now turns by 180 degrees
                        // in total. It is applied to the already turned path, so the start cap is
                        // the end cap's shape turned a further 180 degrees.
                        matrix.RotateAt(135, new Point(0, 0), System.Drawing.Drawing2D.MatrixOrder.Append);
                        graphicsPath.Transform(matrix);
                        customLineCap = new System.Drawing.Drawing2D.CustomLineCap(null, graphicsPath);
                        customLineCap.SetStrokeCaps(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round);

                        pen.CustomStartCap = customLineCap;


                        e.Graphics.DrawLines(pen, pts);

                        // The first motion is always labelled with its time; later motions are
                        // labelled only when at least 3 minutes have passed since the last
                        // labelled one. For example, motions at minutes 0, 2 and 4 get labels at 0
                        // and 4.
                        DateTime tt = DateTime.MinValue;
                        for(int n = 0; n < unitShowTrack.GrdObj.Motions.Count; n++)
                        {
                            if(n > 0)
                            {
                                if((unitShowTrack.GrdObj.Motions[n].MotionTime - tt).TotalMinutes < 3)
                                {
                                    continue;
                                }
                            }
                            tt = unitShowTrack.GrdObj.Motions[n].MotionTime;
                            // The points are shifted 2 pixels up and left after the lines are
                            // drawn, so only the label placement moves.
                            pts[n].X = pts[n].X - 2;
                            pts[n].Y = pts[n].Y - 2;
                            System.Drawing.Size sz = e.Graphics.MeasureString(tt.ToString(), new Font("Arial", 7)).ToSize();
                            Rectangle rf1 = new Rectangle(pts[n].X, pts[n].Y, sz.Width, sz.Height);
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200,
                                Color.LightCyan.R,
                                Color.LightCyan.G,
                                Color.LightCyan.B)), rf1);
                            e.Graphics.DrawString(tt.ToString(), new Font("Arial", 7), new SolidBrush(Color.MidnightBlue), pts[n]);
                        }
                    }
                }
            }

            // During a coordinate drag, a static selected unit is outlined in red at rr, which
            // OnMouseMove keeps centred under the cursor.
            if(editModeGU == enumEditModeGU.SetKoordinate ||
                editModeGU == enumEditModeGU.EditKoordinate)
            {
                if(selectedGU != null)
                {
                    if(!selectedGU.Mooved)
                    {
                        if(viewPict == enumViewPict.Rectangle)
                            e.Graphics.DrawRectangle(new Pen(Color.Red, borderWidthGU), rr);
                        else if(viewPict == enumViewPict.Ellips)
                            e.Graphics.DrawEllipse(new Pen(Color.Red, borderWidthGU), rr);
                    }
                }
            }
        }
        /// <summary>
        /// Paint order for the processing state: NewAlarm 3, Processing 2, NoProcessing 1, and any
        /// other state 0. Higher values sort later in OnPaint and so are drawn on top.
        /// </summary>
        private int GetStatusProccessingOrder(enumStatusProcessing statusProcessing)
        {
            switch(statusProcessing)
            {
                case enumStatusProcessing.NewAlarm:
                    return 3;
                case enumStatusProcessing.Processing:
                    return 2;
                case enumStatusProcessing.NoProcessing:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Handles a left press. In edit mode, a press on a static unit starts dragging it. A press
        /// on any unit ends here without base.OnMouseDown, while a press on empty map sets the move
        /// cursor and goes on to the base handler.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // While a list drag is pending the map ignores presses; OnMouseUp ends that state.
            if(editModeGU == enumEditModeGU.BeginDrag)
                return;
            if(e.Button == MouseButtons.Left)
            {
                // These are recorded before any early return, so they hold this press even when
                // the base handler is skipped.
                oldMousePosition = e.Location;
                oldTopLeftCorner = new Point(topLeftCorner.X, topLeftCorner.Y);

                GuardUnit gu;
                if(editMode)
                {
                    if(selectedGU != null)
                    {
                        // A press inside the selected static unit starts moving it. A press
                        // elsewhere drops the selection before the search below.
                        if(selectedGU.OutRectangle.Contains(e.X, e.Y))
                        {
                            if(!selectedGU.Mooved)
                            {
                                editModeGU = enumEditModeGU.EditKoordinate;
                                this.Cursor = Cursors.Hand;
                                return;
                            }
                        }
                        else
                            SelectedGU = null;
                    }
                    if(selectedGU == null)
                    {
                        // The search runs from the top-most unit down. A moving unit is selected
                        // but not dragged and the search goes on, so a static unit beneath it
                        // takes the selection and starts the drag.
                        foreach(GuardUnit lg in drawGU.ToArray().Reverse())
                        {
                            gu = lg;
                            if(gu.OutRectangle.Contains(e.X, e.Y))
                            {
                                SelectedGU = gu;
                                SelectInList();
                                if(!selectedGU.Mooved)
                                {
                                    editModeGU = enumEditModeGU.EditKoordinate;
                                    this.Cursor = Cursors.Hand;
                                    return;
                                }
                            }
                        }
                    }
                }
                // A left press on a drawn unit that gets this far returns here, leaving the cursor
                // and the base handler untouched.
                foreach(GuardUnit lg in drawGU.ToArray().Reverse())
                {
                    gu = lg;
                    if(gu.OutRectangle.Contains(e.X, e.Y))
                        return;
                }
                this.Cursor = Cursors.SizeAll;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// With the left button down during a coordinate drag, rr follows the cursor and the
        /// control repaints. With no button down, the tooltip shows the top-most unit under the
        /// pointer. Both cases return before base.OnMouseMove.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if(editModeGU == enumEditModeGU.BeginDrag)
                return;
            if(e.Button == MouseButtons.Left)
            {
                if(editModeGU == enumEditModeGU.SetKoordinate ||
                    editModeGU == enumEditModeGU.EditKoordinate)
                {
                    // The outline is centred on the cursor: with rr 18 wide and the cursor at x
                    // 100, rr.X becomes 91.
                    rr.X = e.X - rr.Width / 2;
                    rr.Y = e.Y - rr.Height / 2;
                    this.Invalidate();
                    return;
                }
            }
            else
                if(e.Button == MouseButtons.None)
            {
                // TimeSpan.Seconds is only the seconds part of the span, 0 to 59. AutoPopDelay is
                // in milliseconds and is reduced by integer division, so 5000 gives 5.
                if((DateTime.Now - timeStartToolTip).Seconds >= (toolTip1.AutoPopDelay / 1000))
                    HideToolTip();
                foreach(GuardUnit lg in drawGU.ToArray().Reverse())
                {
                    GuardUnit gu = lg;
                    if(gu.OutRectangle.Contains(e.X, e.Y))
                    {
                        ShowToolTip(gu.ToolTipText);
                        return;
                    }
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Ends each drag state and returns without base.OnMouseUp. A pending list drag is dropped,
        /// while placing or moving a unit sets its coordinates from the release point.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if(editModeGU == enumEditModeGU.BeginDrag)
            {
                editModeGU = enumEditModeGU.None;
                this.Cursor = Cursors.Default;
                return;
            }
            else if(editModeGU == enumEditModeGU.SetKoordinate)
            {
                // If no unit is selected, the list's selected item is used; its Tag holds the
                // unit.
                if(selectedGU == null)
                {
                    if(listViewExt.SelectedItems.Count > 0)
                        selectedGU = listViewExt.SelectedItems[0].Tag as GuardUnit;
                }
                if(selectedGU != null)
                {
                    // topLeftCorner plus the release point gives the point in map pixels, which is
                    // turned back into geographic coordinates at the current zoom.
                    selectedGU.GeographCoordinat = GeographicCoordinats(new Point(topLeftCorner.X + e.X, topLeftCorner.Y + e.Y), Zoom);
                    // The coordinate change has usually added the unit already.
                    if(!drawGU.Contains(selectedGU))
                        drawGU.Add(selectedGU);
                }
                editModeGU = enumEditModeGU.None;
                this.Cursor = Cursors.Default;
                return;
            }
            else
                if(editModeGU == enumEditModeGU.EditKoordinate)
            {
                if(selectedGU == null)
                {
                    if(listViewExt.SelectedItems.Count > 0)
                        selectedGU = listViewExt.SelectedItems[0].Tag as GuardUnit;
                }
                if(selectedGU != null)
                {
                    selectedGU.GeographCoordinat = GeographicCoordinats(new Point(topLeftCorner.X + e.X, topLeftCorner.Y + e.Y), Zoom);
                }
                editModeGU = enumEditModeGU.None;
                this.Cursor = Cursors.Default;
                return;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Only the top-most unit under the pointer is affected: a left click selects it, another
        /// button deselects it, and MouseClickUnit reports it. Every drawn unit's frame colour is
        /// recomputed along the way.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // WinForms raises MouseClick before MouseUp, so at the end of a drag editModeGU is
            // still EditKoordinate and the release does not count as a click.
            if(editModeGU == enumEditModeGU.EditKoordinate)
                return;
            bool flp = false;
            bool sel = false;
            foreach(GuardUnit gu in drawGU.ToList<GuardUnit>().Reverse<GuardUnit>())
            {
                if(gu.OutRectangle.Contains(e.X, e.Y))
                {
                    if(!sel)
                    {
                        sel = true;
                        // flp records that the clicked unit was not already selected, so a repaint
                        // is requested only when the selection moves to it.
                        if(selectedGU != gu)
                        {
                            flp = true;
                        }
                        if(e.Button != MouseButtons.Left)
                            SelectedGU = null;
                        else
                            SelectedGU = gu;
                        if(MouseClickUnit != null)
                            MouseClickUnit(this, e, gu);
                    }
                }
                SetColorForFrameGU(gu);
            }
            // A non-left click clears the selection even when no unit was hit.
            if(e.Button != MouseButtons.Left)
                SelectedGU = null;
            if(flp)
                this.Invalidate();
        }

        /// <summary>
        /// Clears the selection, then selects the top-most unit under the pointer, raises
        /// MouseDoubleClickUnit and returns without base.OnMouseDoubleClick. On empty map the
        /// selection stays cleared and the base handler runs.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if(editModeGU == enumEditModeGU.EditKoordinate)
                return;
            SelectedGU = null;
            foreach(GuardUnit gu in drawGU.ToList<GuardUnit>().Reverse<GuardUnit>())
            {
                if(gu.OutRectangle.Contains(e.X, e.Y))
                {
                    SelectedGU = gu;
                    if(MouseDoubleClickUnit != null)
                        MouseDoubleClickUnit(this, e, gu);
                    this.Invalidate();
                    return;
                }
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Delete in edit mode removes the selected unit from the map only: its coordinates are
            // emptied and it leaves drawGU, but it stays in lGU.
            if(e.KeyCode == Keys.Delete)
            {
                if(selectedGU != null && editMode)
                {
                    bool Cansel = false;
                    // Deleting handlers receive a separate GuardUnit filled by CopyGuardUnit, not
                    // selectedGU itself. They can stop the removal by setting Cansel.
                    GuardUnit gu = new GuardUnit(selectedGU.IDObj, selectedGU.NumObj);
                    GuardUnit.CopyGuardUnit(selectedGU, gu);
                    if(Deleting != null)
                        Deleting(this, ref Cansel, gu);
                    if(Cansel)
                        return;
                    drawGU.Remove(selectedGU);
                    selectedGU.GeographCoordinat = new PointF();
                    SelectedGU = null;
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            HideToolTip();
            // Taking focus on entry lets Delete reach OnKeyDown without a click first.
            this.Focus();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Focus goes back to the parent when the pointer leaves.
            this.Parent.Focus();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        public delegate void DelegatOfMouseClickUnit(object source, MouseEventArgs e, GuardUnit gu);
        public event DelegatOfMouseClickUnit MouseClickUnit;

        public delegate void DelegatOfMouseDoubleClickUnit(object source, MouseEventArgs e, GuardUnit gu);
        public event DelegatOfMouseDoubleClickUnit MouseDoubleClickUnit;

        /// <summary>
        /// Raised only through the SelectedGU setter, not when the field is written directly.
        /// </summary>
        public delegate void DelegatOfChangeSelectedGU(object source);
        public event DelegatOfChangeSelectedGU ChangeSelectedGU;

        public delegate void DelegatOfRemoveUnit(GuardUnit gu);
        public event DelegatOfRemoveUnit RemoveUnit;

        public delegate void DelegatOfClearUnits();
        public event DelegatOfClearUnits ClearUnits;

        /// <summary>
        /// Raised after AddGU, including for a repeated IDObj.
        /// </summary>
        public delegate void DelegatOfAddUnit(GuardUnit gu);
        public event DelegatOfAddUnit AddUnit;

        /// <summary>
        /// Raised before Delete removes a unit from the map; a handler that sets Cansel to true
        /// keeps the unit.
        /// </summary>
        public delegate void DelegatOfDeleting(object source, ref bool Cansel, GuardUnit gu);
        public event DelegatOfDeleting Deleting;

        /// <summary>
        /// Repaints only while labels are shown and the unit's Text differs from the passed string.
        /// </summary>
        private void GU_TextChange(object source, string e)
        {
            GuardUnit gu = (GuardUnit)source;
            if(gu == null)
                return;
            if(textShow && gu.Text != e)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// A processing change of any unit recolours the frames of all units. Nothing is repainted
        /// here.
        /// </summary>
        private void GU_StatusProcesingChange(object source, enumStatusProcessing prevalue)
        {
            foreach(GuardUnit lg in lGU)
                SetColorForFrameGU(lg);
        }

        /// <summary>
        /// Re-decides whether the unit blinks, starts or stops the timer, repaints, may recentre
        /// the map, and updates the unit's list entry.
        /// </summary>
        private void GU_StatusChange(object source, enumMoveOnAlarm alarm)
        {
            GuardUnit mGU = (GuardUnit)source;
            if(mGU == null)
                return;
            // blinkGU is searched by IDObj, so the entry found may be another object with the same
            // id.
            GuardUnit findedGU = blinkGU.Find(gu => gu.IDObj == mGU.IDObj);
            // Blinking ends when processing is NoProcessing or ProcessedNoDel. In any other
            // processing state the unit blinks only while one of its states is selected by
            // FiltrBlink; for example, a unit that is only disconnected stops blinking under
            // FiltrBlink Alarm.
            if(mGU.StProcessing == enumStatusProcessing.NoProcessing || mGU.StProcessing == enumStatusProcessing.ProcessedNoDel)
            {
                if(findedGU != null)
                    blinkGU.Remove(findedGU);
            }
            else
            {
                if((mGU.StExpression != enumStatusExpression.Normal && (filtrBlink & enumFiltrGU.Alarm) > 0) ||
                    (mGU.StDevice == enumStatusDevice.Malfunction && (filtrBlink & enumFiltrGU.Malfunction) > 0) ||
                    (mGU.StConnect == enumStatusConnect.Disconnect && (filtrBlink & enumFiltrGU.Disconnect) > 0))
                {
                    if(findedGU == null)
                        blinkGU.Add(mGU);
                }
                else
                {
                    if(findedGU != null)
                        blinkGU.Remove(findedGU);
                }
            }
            SetTimerBlink();
            this.Invalidate();
            // The map recentres only when every bit of alarm is set in MoveOnAlarm. With
            // MoveOnAlarm set to InAlarm | InProcessing, alarm InAlarm recentres but InAlarm |
            // WhenConnectionIsBroken does not.
            if(alarm > enumMoveOnAlarm.Normal && !mGU.GeographCoordinat.IsEmpty)
            {
                if((moveOnAlarm & alarm) == alarm)
                    SetCentr(mGU.GeographCoordinat, Zoom);
            }
            if(listViewExt != null)
            {
                // ValidateGUinListView adds or removes the item according to the list's filter.
                // Only a unit that stays listed has its text and icon refreshed.
                if(ValidateGUinListView(mGU, listViewExt))
                {
                    UpdateGUinListView(mGU, listViewExt);
                }
            }
        }
        /// <summary>
        /// Repaints first, then keeps drawGU and blinkGU in step with the unit's new position and
        /// refreshes its list item if it has one.
        /// </summary>
        private void GU_GeographCoordinatChange(GuardUnit source, PointF e)
        {
            this.Invalidate();

            GuardUnit mGU = (GuardUnit)source;
            if(mGU == null)
                return;
            // A unit that gains coordinates is added to the drawn set; one whose coordinates are
            // cleared is not. It starts blinking only while it is NewAlarm or Processing and in a
            // state that FiltrBlink selects.
            if(!mGU.GeographCoordinat.IsEmpty && !drawGU.Contains(mGU))
                drawGU.Add(mGU);

            if(mGU.StExpression != enumStatusExpression.Normal && (filtrBlink & enumFiltrGU.Alarm) > 0
                || mGU.StDevice == enumStatusDevice.Malfunction && (filtrBlink & enumFiltrGU.Malfunction) > 0
                || mGU.StConnect == enumStatusConnect.Disconnect && (filtrBlink & enumFiltrGU.Disconnect) > 0)
                if(mGU.StProcessing == enumStatusProcessing.NewAlarm || mGU.StProcessing == enumStatusProcessing.Processing)
                    if(!blinkGU.Contains(mGU))
                        blinkGU.Add(mGU);

            // The item is refreshed but not re-filtered, and a unit without an item is not added
            // here.
            if(mGU.LVItem != null)
                UpdateGUinListView(mGU, listViewExt);
        }

        /// <summary>
        /// A new IDObj is stored with a black frame and this control's handlers on its events. It
        /// joins drawGU if it has coordinates, and blinkGU if its processing and states call for
        /// it. A repeated IDObj is not stored; UpdatePict copies it into the held unit.
        /// </summary>
        private void AddGU(GuardUnit GU)
        {
            bool flRefresh = false;
            // The font is set on the passed object even when it turns out to be a repeat.
            GU.FontGU = fontGU;
            GuardUnit foundGU = lGU.Find(x => x.IDObj == GU.IDObj);
            if(foundGU == null)
            {
                GU.CurrentBorderColor = Color.Black;
                GU.TextChange += new GuardUnit.DelegatOfTextChange(GU_TextChange);
                GU.StatusProcesingChange += new GuardUnit.DelegatOfStatusProcesingChange(GU_StatusProcesingChange);
                GU.StatusChange += new GuardUnit.DelegatOfStatusChange(GU_StatusChange);
                GU.GeographCoordinatChange += new GuardUnit.DelegatOfLongLatChange(GU_GeographCoordinatChange);
                GU.StProcessing = GU.StProcessing;
                lGU.Add(GU);
                if(!GU.GeographCoordinat.IsEmpty)
                {
                    drawGU.Add(GU);
                    flRefresh = true;
                }
                // Only NewAlarm and Processing units start blinking on arrival. The timer is
                // re-checked for these states even when FiltrBlink keeps the unit still.
                if(GU.StProcessing == enumStatusProcessing.NewAlarm || GU.StProcessing == enumStatusProcessing.Processing)
                {
                    if((GU.StExpression != enumStatusExpression.Normal && (filtrBlink & enumFiltrGU.Alarm) > 0) ||
                        (GU.StDevice == enumStatusDevice.Malfunction && (filtrBlink & enumFiltrGU.Malfunction) > 0) ||
                        (GU.StConnect == enumStatusConnect.Disconnect && (filtrBlink & enumFiltrGU.Disconnect) > 0))
                    {
                        if(!blinkGU.Contains(GU))
                            blinkGU.Add(GU);
                    }
                    SetTimerBlink();
                }
            }
            else
            {
                UpdatePict(GU);
            }
            // Repaints only for a new placed unit, because UpdatePict repaints on its own.
            if(flRefresh)
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// Copies a repeated unit into the held one when CompareGU finds a difference, or whenever
        /// the held unit is moving. It selects the held unit if the update brings a new alarm,
        /// connection loss, malfunction or processing state.
        /// </summary>
        private void UpdatePict(GuardUnit GU)
        {
            GuardUnit findGU = lGU.Find(x => x.IDObj == GU.IDObj);
            if(findGU != null)
            {

                enumMoveOnAlarm move = enumMoveOnAlarm.None;
                if(!GuardUnit.CompareGU(GU, findGU) || findGU.Mooved)
                {
                    // Only the first of the alarm, disconnect and malfunction changes counts, in
                    // that order, and a processing change is added on top. For example, a new
                    // Alarm expression together with a new Disconnect state gives InAlarm only.
                    if(GU.StExpression != enumStatusExpression.Normal && GU.StExpression != findGU.StExpression)
                        move |= enumMoveOnAlarm.InAlarm;
                    else if(GU.StConnect == enumStatusConnect.Disconnect && GU.StConnect != findGU.StConnect)
                        move |= enumMoveOnAlarm.WhenConnectionIsBroken;
                    else if(GU.StDevice == enumStatusDevice.Malfunction && GU.StDevice != findGU.StDevice)
                        move |= enumMoveOnAlarm.InBadOrder;
                    if(GU.StProcessing != enumStatusProcessing.NoProcessing && GU.StProcessing != findGU.StProcessing)
                        move |= enumMoveOnAlarm.InProcessing;
                    // Selection happens before the copy, while the held unit still has its old
                    // values.
                    if(move > enumMoveOnAlarm.Normal)
                        SelectedGU = findGU;
                    GuardUnit.CopyGuardUnit(GU, findGU);
                    // The old drawGU entry is removed by IDObj and the held unit is appended if it
                    // is placed. This moves it to the end of the list until the next paint
                    // re-sorts.
                    GuardUnit delGU = drawGU.Find(gu => gu.IDObj == GU.IDObj);
                    if(delGU != null)
                        drawGU.Remove(delGU);
                    if(!findGU.GeographCoordinat.IsEmpty)
                        drawGU.Add(findGU);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Flips the blink phase and draws only the frames of blinking units straight onto the
        /// screen, without invalidating, so the rest of the picture stays as last painted.
        /// </summary>
        private void tmrBlink_Tick(object sender, EventArgs e)
        {
            flBlick = !flBlick;
            if(blinkGU.Count > 0)
            {
                Graphics g = this.CreateGraphics();
                foreach(GuardUnit gu in blinkGU)
                {
                    Point pt = PixelCoordinats(gu.GeographCoordinat, Zoom);
                    Rectangle r;
                    // The frame rectangle matches the one-pixel-larger frame from OnPaint, so the
                    // blink colour exactly overdraws the painted frame.
                    if(!gu.Mooved)
                        r = new Rectangle(pt.X - topLeftCorner.X - rr.Width / 2 - 1, pt.Y - topLeftCorner.Y - rr.Height / 2 - 1, rr.Width + 2, rr.Height + 2);
                    else
                        r = new Rectangle(pt.X - topLeftCorner.X - (int)(zoom * 2) / 2 - 1, pt.Y - topLeftCorner.Y - (int)(zoom * 2 * kWH) / 2 - 1, (int)(zoom * 2) + 2, (int)(zoom * 2 * kWH) + 2);

                    SetColorForFrameGU(gu);
                    Color color = gu.CurrentBorderColor;
                    // Units whose frame is off the visible area, or that have no coordinates, are
                    // not drawn, though their colour is still updated.
                    if(this.ClientRectangle.IntersectsWith(r) && !gu.GeographCoordinat.IsEmpty)
                    {
                        float widthPen = 2;
                        if(gu.Mooved)
                            gu.PaintCarContour(g, color, r.X, r.Y, r.Width, r.Height);
                        else
                        {
                            if(viewPict == enumViewPict.Rectangle)
                                g.DrawRectangle(new Pen(color, widthPen), r);
                            else
                                if(viewPict == enumViewPict.Ellips)
                                g.DrawEllipse(new Pen(color, widthPen), r);
                        }
                    }
                }
                g.Dispose();
            }
        }

        /// <summary>
        /// Chooses a unit's frame colour from the blink phase, the selection and the unit's states,
        /// and stores it in CurrentBorderColor. In the off phase the frame is Azure for the
        /// selected unit and DarkGreen otherwise. In the on phase, a unit already Red or Gold goes
        /// back to Azure or DarkGreen, and a processing unit in a FiltrBlink state turns Red for
        /// NewAlarm or Gold for Processing. Finally, a DarkGreen unit in blinkGU becomes Cyan.
        /// </summary>
        private void SetColorForFrameGU(GuardUnit gu)
        {
            Color color = gu.CurrentBorderColor;
            if(flBlick)
            {
                // Because the result depends on the colour already stored, a second call in the
                // same on phase turns Red or Gold back off. A blinking NewAlarm unit that is not
                // selected alternates Red and Cyan from tick to tick; a selected one alternates
                // Red and Azure.
                if(color == Color.Red || color == Color.Gold)
                {
                    if(gu == selectedGU)
                        color = Color.Azure;
                    else
                        color = Color.DarkGreen;
                }
                else
                {
                    if(gu.StProcessing == enumStatusProcessing.NoProcessing || gu.StProcessing == enumStatusProcessing.ProcessedNoDel)
                    {
                        if(gu == selectedGU)
                            color = Color.Azure;
                        else
                            color = Color.DarkGreen;
                    }
                    else
                    {
                        // && binds tighter than ||, so this reads as three pairs of a state and
                        // its FiltrBlink bit. A processing state other than NewAlarm or Processing
                        // keeps the colour it had.
                        if((gu.StExpression != enumStatusExpression.Normal) &&
                            ((filtrBlink & enumFiltrGU.Alarm) > 0)
                            || (gu.StDevice == enumStatusDevice.Malfunction
                            && (filtrBlink & enumFiltrGU.Malfunction) > 0)
                            || (gu.StConnect == enumStatusConnect.Disconnect
                            && (filtrBlink & enumFiltrGU.Disconnect) > 0))
                        {
                            if(gu.StProcessing == enumStatusProcessing.NewAlarm)
                                color = Color.Red;
                            if(gu.StProcessing == enumStatusProcessing.Processing)
                                color = Color.Gold;
                        }
                        else
                        {
                            if(gu == selectedGU)
                                color = Color.Azure;
                            else
                                color = Color.DarkGreen;
                        }
                    }
                }
            }
            else
            {
                if(gu == selectedGU)
                    color = Color.Azure;
                else
                    color = Color.DarkGreen;
            }
            if(color == Color.DarkGreen && blinkGU.Count > 0)
            {
                if(blinkGU.Contains(gu))
                    color = Color.Cyan;
            }
            gu.CurrentBorderColor = color;
        }

        /// <summary>
        /// Turns the timer on when blinkGU has units and off when it is empty.
        /// </summary>
        private void SetTimerBlink()
        {
            if(blinkGU.Count == 0)
            {
                tmrBlink.Enabled = false;
            }
            else if(blinkGU.Count > 0)
            {
                tmrBlink.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors selectedGU in the list: clears the list's selection, then selects and scrolls to
        /// the unit's item if it has one. Selecting raises SelectedIndexChanged, whose handler
        /// writes the same unit back and repaints.
        /// </summary>
        private void SelectInList()
        {
            if(listViewExt != null)
            {
                listViewExt.SelectedItems.Clear();
                if(selectedGU != null)
                {
                    if(selectedGU.LVItem != null)
                    {
                        selectedGU.LVItem.Selected = true;
                        selectedGU.LVItem.EnsureVisible();
                    }
                }
            }
        }

        /// <summary>
        /// Adds one item for a unit that has none, with four columns: shortened text, status
        /// digits, number and full text.
        /// </summary>
        private void GUtoListView(GuardUnit gu, ListView LV)
        {
            if(gu.LVItem != null)
                return;
            string fullStrToolTip = gu.ToolTipText.Replace(Environment.NewLine, " ");
            string ttip = fullStrToolTip;
            // Each digit is 5 minus a status value, in the order processing, expression, connect,
            // device, action. Values 2, 1, 0, 0 and 3 give 34552, so lower status values become
            // higher digits in this sortable column.
            string st = (5 - (int)gu.StProcessing).ToString() + (5 - (int)gu.StExpression).ToString() +
                          (5 - (int)gu.StConnect).ToString() + (5 - (int)gu.StDevice).ToString() + (5 - (int)gu.StAction).ToString();

            // The number is padded to four digits, so 42 becomes 0042.
            string ids = gu.NumObj.ToString("0000");
            string toS = fullStrToolTip.Replace(Environment.NewLine, " ");
            int index;
            // Edit mode shows no icon (index -1). Otherwise the key follows the constructor's
            // pattern, and a key that is not found also gives -1.
            if(this.editMode)
                index = -1;
            else
            {
                string img = ((int)gu.StAction).ToString() + ((int)gu.StExpression).ToString() + ((int)gu.StDevice).ToString() +
                    ((int)gu.StConnect).ToString() + this.newInterfase.ToString() + gu.Mooved.ToString();
                index = imageList1.Images.IndexOfKey(img);
            }
            Color backcolor = LV.BackColor;
            Color forecolor;
            Font font;
            // Unplaced units are grey in the list's font, and placed ones are bold. With a list
            // ForeColor of SystemColors.ControlText, listViewExt_ItemDrag lets only the grey ones
            // be dragged onto the map.
            if(gu.GeographCoordinat.IsEmpty)
            {
                forecolor = SystemColors.GrayText;
                font = LV.Font;
            }
            else
            {
                forecolor = LV.ForeColor;
                font = new Font(LV.Font, FontStyle.Bold);
            }

            // Text longer than 204 characters keeps its first 200, followed by a space and three
            // dots, 204 characters in all.
            int toStrElements; //количество элементов в строке
            if(this.editMode == true)
                toStrElements = 204;
            else toStrElements = 204;

            gu.LVItem = new ListViewItem(new string[]
            {
                toS.Length>toStrElements?toS.Substring(0, toStrElements-4) + " ...":toS, st, ids, fullStrToolTip
            }, index, forecolor, backcolor, font);

            gu.LVItem.ToolTipText = ttip;

            // The Tag links the item back to its unit; the list handlers and ValidateGUinListView
            // read it.
            gu.LVItem.Tag = gu;

            LV.Items.Add(gu.LVItem);

        }
        /// <summary>
        /// Refreshes an existing item's icon, four columns, tooltip, colours and font by the same
        /// rules as GUtoListView, then re-sorts the list. A unit without an item is left alone.
        /// </summary>
        private void UpdateGUinListView(GuardUnit gu, ListView LV)
        {
            if(gu.LVItem != null)
            {
                string img = ((int)gu.StAction).ToString() + ((int)gu.StExpression).ToString() + ((int)gu.StDevice).ToString() +
                     ((int)gu.StConnect).ToString() + this.newInterfase.ToString() + gu.Mooved.ToString();
                gu.LVItem.ImageIndex = imageList1.Images.IndexOfKey(img);

                string ttip = gu.ToolTipText.Replace(Environment.NewLine, " ");
                string toS = ttip;
                int toStrElements;
                if(editMode == true)
                    toStrElements = 204;
                else toStrElements = 204;
                gu.LVItem.SubItems[0].Text = toS.Length > toStrElements ? toS.Substring(0, toStrElements - 4) + " ..." : toS;

                gu.LVItem.SubItems[1].Text = (5 - (int)gu.StProcessing).ToString() + (5 - (int)gu.StExpression).ToString() +
                     (5 - (int)gu.StConnect).ToString() + (5 - (int)gu.StDevice).ToString() + (5 - (int)gu.StAction).ToString();

                gu.LVItem.SubItems[2].Text = gu.NumObj.ToString("0000");
                gu.LVItem.SubItems[3].Text = ttip;

                gu.LVItem.ToolTipText = toS;

                Color backcolor = LV.BackColor;
                Color forecolor;
                Font font;
                if(gu.GeographCoordinat.IsEmpty)
                {
                    forecolor = SystemColors.GrayText;
                    font = LV.Font;
                }
                else
                {
                    forecolor = LV.ForeColor;
                    font = new Font(LV.Font, FontStyle.Bold);
                }
                gu.LVItem.Font = font;
                gu.LVItem.ForeColor = forecolor;
                gu.LVItem.BackColor = backcolor;

                // Sorting runs after every single update, with whichever comparer the last fill
                // set.
                LV.Sort();
            }
        }

        /// <summary>
        /// Decides whether a unit belongs in the list under the current filter, adds or removes its
        /// item to match, and returns the decision. Edit mode accepts every unit; outside edit mode
        /// a null Tag rejects the unit without touching the list.
        /// </summary>
        private bool ValidateGUinListView(GuardUnit gu, ListView LV)
        {
            bool flValid = false;
            if(editMode)
                flValid = true;
            else if(LV.Tag is ValueFiltr)
            {
                // The enum overloads of ListGUToListView keep a ValueFiltr in Tag (IDServer -1: any
                // server). A unit passes it as in their switch.
                ValueFiltr vf = (ValueFiltr)LV.Tag;
                flValid = (vf.IDServer == -1 || gu.IDCentralMonitoring == vf.IDServer) &&
                    ((vf.filtr & enumFiltrGU.All) > 0 ||
                    ((vf.filtr & enumFiltrGU.NewAlarm) > 0 && gu.StProcessing == enumStatusProcessing.NewAlarm) ||
                    ((vf.filtr & enumFiltrGU.Processing) > 0 &&
                    (gu.StProcessing == enumStatusProcessing.Processing || gu.StProcessing == enumStatusProcessing.NewAlarm)) ||
                    ((vf.filtr & enumFiltrGU.Alarm) > 0 && gu.StExpression != enumStatusExpression.Normal) ||
                    ((vf.filtr & enumFiltrGU.Malfunction) > 0 && gu.StDevice == enumStatusDevice.Malfunction) ||
                    ((vf.filtr & enumFiltrGU.Disconnect) > 0 && gu.StConnect == enumStatusConnect.Disconnect) ||
                    ((vf.filtr & enumFiltrGU.Static) > 0 && !gu.Mooved) ||
                    ((vf.filtr & enumFiltrGU.Moove) > 0 && gu.Mooved));
            }
            else
            {
                if(LV.Tag == null)
                    return flValid;
                // The ObjectFilter flags are ORed, as in its fill overload.
                ObjectFilter filter = (ObjectFilter)LV.Tag;
                if(filter.AllObjects)
                    flValid = true;
                if(filter.Alarm && gu.StExpression == enumStatusExpression.Alarm)
                    flValid = true;
                if(filter.Malfunction && gu.StDevice == enumStatusDevice.Malfunction)
                    flValid = true;
                if(filter.Disconnect && gu.StConnect == enumStatusConnect.Disconnect)
                    flValid = true;
                if(filter.Processing &&
                    (gu.StProcessing == enumStatusProcessing.Processing ||
                    gu.StProcessing == enumStatusProcessing.NewAlarm))
                    flValid = true;
                if(filter.NewAlarm && gu.StProcessing == enumStatusProcessing.NewAlarm)
                    flValid = true;
            }
            if(flValid)
            {
                bool flAdd = false;
                // A unit with no item reference first looks for an item already tagged with it and
                // adopts that item, so no second item is added.
                if(gu.LVItem == null)
                {
                    flAdd = true;
                    foreach(var lvi in LV.Items)
                    {
                        ListViewItem Item = (ListViewItem)lvi;
                        if(Item.Tag == null)
                            LV.Items.Remove(Item);
                        else
                            if((GuardUnit)Item.Tag == gu)
                        {
                            gu.LVItem = Item;
                            flAdd = false;
                        }
                    }
                }
                else
                {
                    if(!LV.Items.Contains(gu.LVItem))
                        flAdd = true;
                }
                if(flAdd)
                    GUtoListView(gu, LV);
            }
            else
            {
                // A rejected unit loses its item, found by reference if the unit has one and
                // otherwise by searching the items for its Tag.
                if(gu.LVItem != null)
                {
                    if(LV.Items.Contains(gu.LVItem))
                    {
                        LV.Items.Remove(gu.LVItem);
                        gu.LVItem = null;
                    }
                }
                else
                {
                    foreach(var lvi in LV.Items)
                    {
                        ListViewItem Item = (ListViewItem)lvi;
                        if((GuardUnit)Item.Tag == gu)
                            LV.Items.Remove(Item);
                    }
                }
            }
            return flValid;
        }

        /// <summary>
        /// Keys pressed in the list go through this control's OnKeyDown, so Delete in the list
        /// removes the selected unit from the map.
        /// </summary>
        private void listViewExt_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Hover selection is dropped when the pointer leaves, unless a drag is under way or a unit
        /// is selected.
        /// </summary>
        private void listViewExt_MouseLeave(object sender, EventArgs e)
        {
            if(editModeGU == enumEditModeGU.None)
                if(selectedGU == null)
                    listViewExt.SelectedItems.Clear();
        }

        /// <summary>
        /// Writes the field directly, so there is no ChangeSelectedGU event and no frame recolour
        /// until the repaint. A deselection with no items left leaves selectedGU as it was.
        /// </summary>
        private void listViewExt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(listViewExt.SelectedItems.Count > 0)
            {
                selectedGU = listViewExt.SelectedItems[0].Tag as GuardUnit;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Centres the map on the item's unit at one level below maxzoom; unplaced units are
        /// ignored.
        /// </summary>
        private void listViewExt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if(listViewExt.SelectedItems.Count > 0)
            {
                GuardUnit gu = listViewExt.SelectedItems[0].Tag as GuardUnit;
                if(gu != null)
                {
                    if(!gu.GeographCoordinat.IsEmpty)
                        SetCentr(gu.GeographCoordinat, maxzoom - 1);
                }
            }
        }

        /// <summary>
        /// A left drag in edit mode first enters BeginDrag. If the item is not in ControlText
        /// colour, the state becomes SetKoordinate with the item's unit selected, and OnMouseUp
        /// then sets that unit's coordinates. Otherwise BeginDrag holds until OnMouseUp resets it.
        /// </summary>
        private void listViewExt_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if(editMode)
            {
                if(e.Button == MouseButtons.Left)
                {
                    editModeGU = enumEditModeGU.BeginDrag;
                    ListViewItem lvi = e.Item as ListViewItem;
                    if(lvi.ForeColor != SystemColors.ControlText)
                    {
                        selectedGU = lvi.Tag as GuardUnit;
                        this.Cursor = System.Windows.Forms.Cursors.Hand;
                        editModeGU = enumEditModeGU.SetKoordinate;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the full or faded palette for a unit under a ValueFiltr. A positive IDServer fades
        /// units of other servers, while -1 or 0 means any server. After that, the All bit or any
        /// bit matching the unit's state gives full colour, and anything else is faded. For
        /// example, IDServer -1 with filtr Malfunction shows malfunctioning units in full colour
        /// and the rest faded.
        /// </summary>
        private ColorsUnit GetColors(GuardUnit gu, ValueFiltr filtr)
        {
            if(filtr.IDServer > 0 && gu.IDCentralMonitoring != filtr.IDServer)
                return secondaryColors;
            else if((filtr.filtr & enumFiltrGU.All) > 0)
            {
                return primaryColors;
            }
            else if((filtr.filtr & enumFiltrGU.Alarm) > 0 && gu.StExpression == enumStatusExpression.Alarm)
            {
                return primaryColors;
            }
            else if((filtr.filtr & enumFiltrGU.Malfunction) > 0 && gu.StDevice == enumStatusDevice.Malfunction)
            {
                return primaryColors;
            }
            else if((filtr.filtr & enumFiltrGU.Disconnect) > 0 && gu.StConnect == enumStatusConnect.Disconnect)
            {
                return primaryColors;
            }
            else if((filtr.filtr & enumFiltrGU.NewAlarm) > 0 && gu.StProcessing == enumStatusProcessing.NewAlarm)
            {
                return primaryColors;
            }
            else if((filtr.filtr & enumFiltrGU.Processing) > 0 && gu.StProcessing == enumStatusProcessing.Processing)
            {
                return primaryColors;
            }
            else if(((filtr.filtr & enumFiltrGU.Moove) > 0) && gu.Mooved)
            {
                return primaryColors;
            }
            else if(((filtr.filtr & enumFiltrGU.Static) > 0) && !gu.Mooved)
            {
                return primaryColors;
            }
            else
                return secondaryColors;
        }

        /// <summary>
        /// Puts the text in the tooltip title and activates the tooltip; the control's tooltip text
        /// is a single space set in InitializeComponent. The time is kept for the hide check in
        /// OnMouseMove.
        /// </summary>
        protected void ShowToolTip(string textToolTip)
        {
            if(toolTip1 != null)
            {
                toolTip1.ToolTipTitle = textToolTip;
                toolTip1.Active = true;
                timeStartToolTip = DateTime.Now;
            }
        }

        /// <summary>
        /// Deactivating the tooltip hides it until ShowToolTip activates it again.
        /// </summary>
        protected void HideToolTip()
        {
            if(toolTip1 != null)
                toolTip1.Active = false;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: a balloon tooltip with an info icon and ampersands stripped, DPI
        /// scaling, and a default size of 540 by 445.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.StripAmpersands = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // MapsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "MapsUC";
            this.Size = new System.Drawing.Size(540, 445);
            this.toolTip1.SetToolTip(this, " ");
            this.ResumeLayout(false);

        }
    }
}
