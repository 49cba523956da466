/*
 * Lays out a list of GuardUnit items as a grid of equal cells, draws each one with the unit's own
 * PaintPict plus a border, and flashes the borders of units whose alarm states match a bit filter.
 * Units arrive through the GuardUnits wrapper returned by ListGU or through the events of an
 * attached MapsUC; each addition or removal re-sorts the list, and FillGU picks how many cells go
 * in a row so that all rows fit the control height. Paint turns that row count into the cell width
 * W, height H and left offset otstup. Single-cell redraws, hit testing and blinking reuse these
 * cached values, which stay zero until the first Paint with a nonempty list. A 400 ms timer
 * toggles the flashing of units in blinkGU, and ChangedProsessing reports whether any unit is
 * flashing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixtario.Monitoring;

namespace Ixtario.Controls
{
    /// <summary>
    /// UserControl, отображаемый на главной форме программы
    /// </summary>
    public partial class PanelPict : UserControl
    {
        #region Поля

        /// <summary>
        /// AddGU ignores new units once lGU holds this many; the MaxCountGU setter turns negatives
        /// into 0.
        /// </summary>
        private int maxCountGU;       // Ограничение по количеству элементов
        /// <summary>
        /// Requested column count; FillGU and the CountGUinRow setter keep it within 1..100, and
        /// Paint replaces 0 with 30.
        /// </summary>
        private int countGUinRow;     // Количество элементов в строке
        /// <summary>
        /// Copy of countGUinRow taken at the last Paint with units; every geometry calculation
        /// outside Paint divides by it, so each of them first checks that it is above 0.
        /// </summary>
        private int mcountGUinRow;    // Внутренняя переменная
        /// <summary>
        /// Left offset in pixels that centres the grid horizontally; computed in Paint as half of
        /// the width left over after the cells and gaps.
        /// </summary>
        private int otstup;           // Внутренняя переменная
        private int W;                // Внутренняя переменная; ширина элемента
        private int H;                // Внутренняя переменная; высота элемента
        private int borderWidthGU;    // Толщина рамки элемента
        /// <summary>
        /// H is derived from W with this ratio and truncated, e.g. W 30 gives (int)18.6 = 18.
        /// </summary>
        private float kWH = 0.62f;    // Отношение H/W
        private bool newInterfase;    // показывает, какой используется интерфейс
        /// <summary>
        /// UpdatePict sets this to true just before CopyGuardUnit and reads it right after; if
        /// GU_TextChange runs between those points, it clears the flag, and the single-cell repaint
        /// is left to the Invalidate that GU_TextChange issues.
        /// </summary>
        private bool UpdPic = false;
        private bool textShow;        // Отображение текста вместо картинок

        /// <summary>
        /// List order is display order: the unit at position i is drawn in 1-based cell i+1.
        /// Sorting replaces this list object with a new one.
        /// </summary>
        private List<GuardUnit> lGU;              // Отображаемые элементы
        /// <summary>
        /// Subset of lGU whose borders flash; SetTimer1 runs the timer only while it is nonempty.
        /// </summary>
        private List<GuardUnit> blinkGU;          // Элементы, для которых нужно мигание
        private int distance;                     // Расстояние между элементами
        /// <summary>
        /// 1-based cell under the last mouse event; 0 means none.
        /// </summary>
        private int selectedIndexGU;              // Выделенный элемент. 0 - не выделен
        /// <summary>
        /// Set only by a click or double click, and only while a handler for the matching event is
        /// attached.
        /// </summary>
        private GuardUnit selectedGU;             // Выделенный интерфейсный объект

        private ColorsUnit mainColors;            // Цвета элементов

        /// <summary>
        /// Blink phase, inverted on each timer tick.
        /// </summary>
        private bool flBlick = false;             // Внутренняя переменная мигания

        /// <summary>
        /// Bit flags Warning, Device and Connect; a unit in alarm processing flashes only when one
        /// of its alarm states has its flag set here.
        /// </summary>
        private enumFiltrGU filtrBlink;           // Фильтр отображения подсвечиваемых интерфейсных объектов
        /// <summary>
        /// Set when a unit's processing state changes while a map is attached; the next
        /// GU_StatusChange then re-sorts and refits the whole grid instead of repainting one cell.
        /// </summary>
        private bool flReDraw;                    // Необходимо перерисовать


        /// <summary>
        /// The index passed to handlers is the 0-based position in lGU, one less than
        /// selectedIndexGU.
        /// </summary>
        public delegate void DelegatOfMouseClickUnit(object source, MouseEventArgs e, GuardUnit gu, int index);
        private DelegatOfMouseClickUnit mouseClickUnit;
        /// <summary>
        /// Handlers are stored in the private field, which the mouse handlers check for null before
        /// raising.
        /// </summary>
        public event DelegatOfMouseClickUnit MouseClickUnit
        {
            add { mouseClickUnit = (DelegatOfMouseClickUnit)Delegate.Combine(mouseClickUnit, value); }
            remove { mouseClickUnit = (DelegatOfMouseClickUnit)Delegate.Remove(mouseClickUnit, value); }
        }
        public delegate void DelegatOfMouseDoubleClickUnit(object source, MouseEventArgs e, GuardUnit gu, int index);
        private DelegatOfMouseDoubleClickUnit mouseDoubleClickUnit;
        public event DelegatOfMouseDoubleClickUnit MouseDoubleClickUnit
        {
            add { mouseDoubleClickUnit = (DelegatOfMouseDoubleClickUnit)Delegate.Combine(mouseDoubleClickUnit, value); }
            remove { mouseDoubleClickUnit = (DelegatOfMouseDoubleClickUnit)Delegate.Remove(mouseDoubleClickUnit, value); }
        }

        /// <summary>
        /// map_AddUnit accepts only units whose IDCentralMonitoring equals this value.
        /// </summary>
        private int idCentralMonitoring;        // Пульт, для которого строятся интерфейсные объекты
        private MapsUC map;
        public delegate void DelegatOfChangedProsessing(object source, bool InProcessing);
        private DelegatOfChangedProsessing changedProsessing;
        /// <summary>
        /// Raised by SetTimer1 on every call: true while any unit is flashing, false when none is,
        /// even if the value did not change.
        /// </summary>
        public event DelegatOfChangedProsessing ChangedProsessing
        {
            add { changedProsessing = (DelegatOfChangedProsessing)Delegate.Combine(changedProsessing, value); }
            remove { changedProsessing = (DelegatOfChangedProsessing)Delegate.Remove(changedProsessing, value); }
        }

        #endregion

        public PanelPict()
        {
            // InitializeComponent creates the timer and tooltip and wires the event handlers; the
            // fields below are set after it.
            InitializeComponent();
            //устанавливаем, чтобы компонент вызывал событие Paint
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw, true);
            //The OptimizedDoubleBuffer style must be used with the UserPaint and AllPaintingInWmPaint styles.
            //Otherwise, the drawing will appear on the screen before the buffered image is rendered, which can produce flicker.

            maxCountGU = 2010;
            // Starting values; FillGU replaces the row count on the first resize or list change.
            countGUinRow = 25;
            distance = 3;
            borderWidthGU = 2;

            lGU = new List<GuardUnit>();
            blinkGU = new List<GuardUnit>();

            // Default palette passed to every PaintPict call; ColorsGU replaces it as a whole.
            mainColors.ColBkGrdDel = Color.Gainsboro;
            mainColors.ColBkGrdNone = Color.DarkGray;
            mainColors.ColBkGrdAlarm = Color.Tomato;
            mainColors.ColBkGrdAttention = Color.LightPink;
            mainColors.ColBkGrdActivN = Color.LimeGreen;
            mainColors.ColBkGrdActiv = Color.LimeGreen;
            mainColors.ColBkGrdPassivN = Color.LightCyan;
            mainColors.ColBkGrdPassiv = Color.FromArgb(255,255,255,160);
            mainColors.ColBkGrdHalfActiv = Color.LightGreen;
            mainColors.ColConnectNone = Color.Gray;
            mainColors.ColConnectNormal = Color.Green;
            mainColors.ColConnectAlarm = Color.Red;
            mainColors.ColDeviceNone = Color.Gray;
            mainColors.ColDeviceNormal = Color.Green;
            mainColors.ColDeviceAlarm = Color.Red;


        }
        /// <summary>
        /// Цвета компонентов - фон и рамка
        /// </summary>
        public ColorsUnit ColorsGU
        {
            get
            { return mainColors; }
            set
            {
                // Invalidate so the whole grid is repainted with the new colours.
                mainColors = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Добавить и удалить элементы
        /// </summary>
        public GuardUnits ListGU
        {
            get
            {
                // Each get returns a new GuardUnits around lGU and subscribes this control's
                // handlers to its events, so adds, removes and clears made through it go through
                // AddGU and the layout code below.
                GuardUnits r = new GuardUnits(lGU);
                r.AddUnit += lg_AddUnit;
                r.RemoveUnit += lg_RemoveUnit;
                r.ClearUnits +=lg_ClearUnits;
                return r;
            }
        }
        /// <summary>
        /// Очистить все элементы
        /// </summary>
        private void lg_ClearUnits()
        {
            // Clearing blinkGU as well lets SetTimer1 stop the timer and raise ChangedProsessing
            // with false.
            blinkGU.Clear();
            lGU.Clear();
            Invalidate();
            SetTimer1();
        }
        /// <summary>
        /// Удалить элемент
        /// </summary>
        /// <param name="gu">Элемент</param>
        private void lg_RemoveUnit(GuardUnit gu)
        {
            // The unit is also taken out of blinkGU so that the timer stops drawing its border;
            // the list is then re-sorted, the row count is refitted for the smaller list, and the
            // timer state is updated.
            blinkGU.Remove(gu);
            lGU.Remove(gu);
            Sorting();
            FillGU();
            SetTimer1();
        }
        /// <summary>
        /// Добавить элемент
        /// </summary>
        /// <param name="gu">Элемент</param>
        private void lg_AddUnit(GuardUnit gu)
        {
            // Goes through AddGU, which rejects duplicate ids and enforces maxCountGU.
            AddGU(gu);
        }
        /// <summary>
        /// Выделенная интерфейсный объект
        /// </summary>
        public GuardUnit SelectedGU
        {
            get { return selectedGU; }
        }
        /// <summary>
        /// Подобрать промежутки между элементами
        /// В соответствии с размером компонента
        /// Вызывается при изменении списка объектов
        /// </summary>
        public void FillGU()
        {
            // Tries one cell per row and adds columns until the needed height fits, capped at 100.
            // Example with Width 831, Height 541, distance 3 and 10 units: c=1 needs 5146, c=2
            // needs 1291, c=3 needs 694, c=4 needs 393, so 4 per row. An empty list needs only 6
            // pixels and stays at 1.
            if (lGU == null) return;
            int c = 1;
            while (UsedHeight(lGU.Count, c) > Height)
            {
                c++;
                if (c > 100)
                {
                    c = 100;
                    break;
                }
            }
            // Only countGUinRow changes here; Paint copies it into mcountGUinRow and recomputes W,
            // H and otstup.
            countGUinRow = c;
            Invalidate();
        }
        /// <summary>
        /// Сортировка списка интерфейсных объектов
        /// </summary>
        private void Sorting()
        {
            // In text mode the list is ordered by NumObj and then by Text; because LINQ OrderBy is
            // stable, the result is sorted by Text with NumObj breaking ties. Otherwise it is
            // sorted by NumObj only. Replacing lGU moves units to new cells, so callers repaint
            // afterwards.
            if (lGU.Count > 0)
            {
                IEnumerable<GuardUnit> cg;
                List<GuardUnit> nlGU = new List<GuardUnit>();
                if (textShow)
                {
                    cg = lGU.OrderBy(GuardUnit => GuardUnit.NumObj);
                    cg = cg.OrderBy(GuardUnit => GuardUnit.Text);
                }
                else
                    cg = lGU.OrderBy(GuardUnit => GuardUnit.NumObj);

                // Materialised into a new list before it replaces lGU.
                nlGU = cg.ToList();

                lGU = nlGU;
            }

        }
        /// <summary>
        /// Изменение текста интерфейсного объекта
        /// </summary>
        /// <param name="source">Интерефейсный объект</param>
        /// <param name="e">Новое значение текста</param>
        private void GU_TextChange(object source, string e)
        {
            // Only text mode sorts by Text, so only there can a text change move a cell. Re-sort
            // and repaint everything, but only when the new text differs from the current one.
            GuardUnit gu = (GuardUnit) source;
            if (gu == null) return;
                    if (textShow)
                        if (gu.Text != e)
                        {
                            Sorting();
                            Invalidate();
                            UpdPic = false;
                        }
        }
        /// <summary>
        /// Изменение состоняния "В обработке" интрефейсного объекта
        /// </summary>
        /// <param name="source">Интерфейсный объект</param>
        /// <param name="prevalue">Предыдущее состояние</param>
        private void GU_StatusProcesingChange(object source, enumStatusProcessing prevalue)
        {
            // Only records that a full redraw is needed, and only with a map attached; the redraw
            // itself happens in the next GU_StatusChange.
            enumStatusProcessing e = ((GuardUnit)source).StProcessing;
            if (map != null && (e == enumStatusProcessing.InFixAlarm || e == enumStatusProcessing.None) )
                flReDraw = true;
        }
        /// <summary>
        /// Изменение состояний интерфейсного объекта
        /// </summary>
        /// <param name="source">Интрефейсный объект</param>
        /// <param name="alarm">Тревоги на интерфейсном объекте</param>
        private void GU_StatusChange(object source, enumMoveOnAlarm alarm)
        {
            // Decides whether the unit joins or leaves blinkGU. A processing state of InFixAlarm
            // or None always stops flashing. Any other state flashes while an alarm state matches
            // filtrBlink and stops otherwise. The alarm argument is not read, so FiltrBlink can
            // call this for every unit.
            GuardUnit mGU = (GuardUnit)source;
            if (mGU == null) return;

            // Matched by IDObj, so a different instance with the same id counts as already
            // flashing.
            GuardUnit gu = blinkGU.Find(gu1 => gu1.IDObj == mGU.IDObj);
            bool unblink = false;
            if (mGU.StProcessing == enumStatusProcessing.InFixAlarm ||
                mGU.StProcessing == enumStatusProcessing.None)
                unblink = true;
            else
            {
                if (((mGU.StExpression != enumStatusExpression.None) && ((filtrBlink & enumFiltrGU.Warning) != 0))
                 || ((mGU.StDevice == enumStatusDevice.Alarm) && ((filtrBlink & enumFiltrGU.Device) != 0))
                 || ((mGU.StConnect == enumStatusConnect.Alarm) && ((filtrBlink & enumFiltrGU.Connect) != 0))
                    )
                {
                    // The unit is added only when no unit with its id is already flashing, which
                    // keeps blinkGU free of duplicates.
                    if (gu == null)
                        blinkGU.Add(mGU);
                }
                else
                    unblink = true;
            }
            // DrawBorder divides by mcountGUinRow, hence the check; it also resets the border to
            // its resting colour so that no flash colour is left behind.
            if (unblink && gu != null && mcountGUinRow > 0)
            {
                blinkGU.Remove(gu);
                DrawBorder(gu);
            }
            // Otherwise only this unit's cell is repainted; IndexOf gives -1 for a unit not in
            // lGU, so the index becomes 0 and PaintGU does nothing.
            if (flReDraw)
            {
                flReDraw = false;
                Sorting();
                FillGU();
            }
            else
                PaintGU(CreateGraphics(), lGU.IndexOf(mGU) + 1);
            // Starts or stops the timer to match the new size of blinkGU.
            SetTimer1();
        }
        /// <summary>
        /// Установить цвет рамки интерфейсного объекта по его состоянию
        /// </summary>
        /// <param name="gu">Интерфейсный объект</param>
        private void DrawBorder(GuardUnit gu)
        {
            // Same cell formula as PaintGU, but with a 0-based index. Example with otstup 5,
            // distance 3, W 30, H 18 and 4 per row: index 5 is column 1, row 1, so a = 5 + 3 + 33
            // = 41 and b = 3 + 21 = 24.
            int a = otstup + (distance + (distance + W) * (lGU.IndexOf(gu) % mcountGUinRow));
            int b = distance + (distance + H) * (lGU.IndexOf(gu) / mcountGUinRow);
            // Resting border colour: black without a map or when the unit has no geographic
            // coordinates, dark green otherwise.
            if (map == null || ((map != null) && gu.GeographCoordinat.IsEmpty))
                    gu.CurrentBorderColor = Color.Black;
            else
                    gu.CurrentBorderColor = Color.DarkGreen;

            // Draws only the border, on a new Graphics for the control; the picture inside is left
            // as it is.
            Pen z = new Pen(gu.CurrentBorderColor, borderWidthGU);
            CreateGraphics().DrawRectangle(z, a, b, W, H);
            z.Dispose();z = null;
        }
        /// <summary>
        /// Добавить интерфейсный объект
        /// </summary>
        /// <param name="GU">Интерфейсный объект</param>
        private void AddGU(GuardUnit GU)
        {
            // Units are identified by IDObj: a new id is added if there is room, and a known id
            // updates the stored unit through UpdatePict. A new unit over the maxCountGU limit is
            // dropped without any notice.
            bool Updated = false;
            //Если такого еще нет
            var lgu = lGU.Find(gu => gu.IDObj == GU.IDObj);
            if (lgu == null)
            {
                //Можно еще добавить - проверка на количество
                if (lGU.Count < maxCountGU)
                {
                    // Only black is assigned here; with a map and coordinates, the unit keeps the
                    // border colour it already has.
                    if (map == null || (map != null && GU.GeographCoordinat.IsEmpty))
                            GU.CurrentBorderColor = Color.Black;

                    // These subscriptions make later changes in the unit drive re-sorting,
                    // flashing and single-cell repaints.
                    GU.TextChange += GU_TextChange;
                    GU.StatusProcesingChange += GU_StatusProcesingChange;
                    GU.StatusChange += GU_StatusChange;

                    GU.StProcessing = GU.StProcessing;
                    //Добавляем
                    lGU.Add(GU);
                    Updated = true;
                    // A new unit starts flashing only if it is InAlarm or InAttention and one of
                    // its alarm states matches the filter; SetTimer1 runs for either processing
                    // state even when nothing was added.
                    if (GU.StProcessing == enumStatusProcessing.InAlarm || GU.StProcessing == enumStatusProcessing.InAttention)
                    {
                        if (((GU.StExpression != enumStatusExpression.None) && ((filtrBlink & enumFiltrGU.Warning) != 0))
                         || ((GU.StDevice == enumStatusDevice.Alarm) && ((filtrBlink & enumFiltrGU.Device) != 0))
                         || ((GU.StConnect == enumStatusConnect.Alarm) && ((filtrBlink & enumFiltrGU.Connect) != 0))
                            )
                        if (!blinkGU.Contains(GU))
                            blinkGU.Add(GU);
                        SetTimer1();
                    }

                }
            }
            else
            {
                //Если такой уже есть, то обновляем геокоординаты и интерфейс
                GuardUnit mGU = GU;
                // The incoming object is not stored; its data is copied into the unit already in
                // the list.
                UpdatePict(mGU);
            }
            //если что-то обновили, то сортируем список и ищем количество элементов в строке
            if (Updated)
            {
                // Only an actual addition re-sorts the list and refits the row count; an update
                // repaints a single cell.
                Sorting();
                FillGU();
            }
        }
        /// <summary>
        /// Обновление интерфейсного объекта
        /// (для случая, когда приходят изменения на ремонтный режим)
        /// </summary>
        /// <param name="GU">Интерфейсный объект</param>
        private void UpdatePict(GuardUnit GU)
        {
            // Finds the stored unit by id and, only when CompareGU reports a difference, copies
            // the incoming fields into it and repaints its cell directly, without a full
            // Invalidate.
            GuardUnit mGU = GU;
            var lgu = lGU.Find(gu => gu.IDObj == mGU.IDObj);
            if (lgu != null)
            {
                UpdPic = true;
                if (!GuardUnit.CompareGU(mGU,lgu))
                {
                    GuardUnit.CopyGuardUnit(mGU, lgu);
                    if (UpdPic)
                        PaintGU(CreateGraphics(), lGU.IndexOf(lgu) + 1);
                }
            }
        }

        /// <summary>
        /// Получить копию интерфейсного объекта по его индексу
        /// </summary>
        /// <param name="index">Индекс</param>
        /// <returns>Копия интерфейсного объекта</returns>
        private GuardUnit GetGUbyIndex(int index)
        {
            // The index here is 0-based, unlike PaintGU. Returns a new GuardUnit with the same
            // IDObj and NumObj and the other fields copied, so changes to the result do not reach
            // the grid; out of range gives null.
            if (index < lGU.Count && index >= 0)
            {
                var mGU = lGU[index];
                if (mGU != null)
                {
                    var gu = new GuardUnit(mGU.IDObj, mGU.NumObj);
                    GuardUnit.CopyGuardUnit(mGU, gu);
                    return gu;
                }
                return null;
            }
            return null;
        }
        /// <summary>
        /// Получить копию интерфейсного объекта по его идентификатору
        /// </summary>
        /// <param name="ID">Идентификатор интерфейсного объекта</param>
        /// <returns>Копия интерфейсного объекта</returns>
        private GuardUnit GetGUbyID(long ID)
        {   
            // Same copy as GetGUbyIndex, but found by IDObj; an unknown id gives null.
            var mGU = lGU.Find(gu => gu.IDObj == ID);
            if (mGU != null)
            {
                var gu = new GuardUnit(mGU.IDObj, mGU.NumObj);
                GuardUnit.CopyGuardUnit(mGU, gu);
                return gu;
            }
            return null;
        }

        /// <summary>
        /// Отображать интерфейсные объекты в "новом" формате или "старом"
        /// </summary>
        public bool NewInterfase
        {
            // Passed to every PaintPict call to choose the drawing style; the control repaints
            // only when the value changes.
            get { return newInterfase; }
            set
            {
                if (newInterfase != value)
                {
                    newInterfase = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Отображать текст вместо интерфейсных объектов
        /// </summary>
        public bool TextShow
        {
            // The sort key depends on this flag, so switching it re-sorts before the repaint.
            get { return textShow; }
            set
            {
                if (textShow != value)
                {
                    textShow = value;
                    Sorting();
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Размеры интерфейсного объекта
        /// </summary>
        public Size SizeGU
        {
            // Cell size from the last Paint with units; (0, 0) before that.
            get { return new Size(W, H); }
        }
        /// <summary>
        /// Ограничение по количеству интерфейсных объектов
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int MaxCountGU
        {
            // Lowering the limit keeps the units already in the list; it only blocks further
            // additions.
            get { return maxCountGU; }
            set 
            {
                if (value < 0)
                    maxCountGU = 0;
                else
                    maxCountGU = value; 
            }
        }
        /// <summary>
        /// Количество интерфейсных объектов в строке
        /// </summary>
        public int CountGUinRow
        {
            // Clamped to 1..100; the next FillGU, run on resize or any list change, overwrites a
            // value set here.
            get { return countGUinRow; }
            set 
            {
                if (value < 1)
                    countGUinRow = 1;
                else if (value > 100)
                    countGUinRow = 100;
                else
                    countGUinRow = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Необходимая высота для отображения интерфейсных объектов
        /// </summary>
        /// <param name="cnt">Количество элементов</param>
        /// <param name="cntinrow">Количество элементов в строке</param>
        /// <returns></returns>
        public int UsedHeight(int cnt, int cntinrow)
        {
            // Same cell width and height formulas as Paint, times the rounded-up row count, plus
            // one gap at the top and one at the bottom. Example with Width 831, distance 3, 10
            // units and 4 per row: w = 204, h = 126, 3 rows, so 129*3 + 6 = 393. cntinrow must be
            // at least 1, or the division fails.
            int w = (Width - distance) / cntinrow - distance;
            int h = (int)(w * kWH);

            return (h + distance) * (cnt / cntinrow + ((cnt % cntinrow) == 0 ? 0 : 1)) + distance + distance;
        }
        /// <summary>
        /// Минимальное расстояние между интерфейсными объектами
        /// </summary>
        public int Distance
        {
            get { return distance; }
            set {
                // Clamped to 0..8 pixels.
                if (value < 0)
                    distance = 0;
                else if (value > 8)
                    distance = 8;
                else
                    distance = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Ширина рамки интерфейсных объектов
        /// </summary>
        public int BorderWidthGU
        {
            get { return borderWidthGU; }
            set 
            {
                // Clamped to 1..6 pixels.
                if (value < 1)
                    borderWidthGU = 1;
                else if (value > 6)
                    borderWidthGU = 6;
                else
                    borderWidthGU = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Фильтр отображения подсвечиваемых интерфейсных объектов
        /// </summary>
        public enumFiltrGU FiltrBlink
        {
            get { return filtrBlink; }
            set 
            {
                // Only a real change re-evaluates every unit through GU_StatusChange, so that
                // blinkGU matches the new filter and borders that should no longer flash are
                // reset.
                enumFiltrGU preFiltr = filtrBlink;
                filtrBlink = value;
                if (filtrBlink != preFiltr)
                {
                    foreach (var gu in lGU)
                    {
                        GU_StatusChange(gu, enumMoveOnAlarm.None);
                    }
                }
            }
        }

        //Другое событие - изменился размер
        private void PanelPict_Resize(object sender, EventArgs e)
        {
            // Refitting the column count for the new width and height; the ResizeRedraw style also
            // repaints.
            FillGU();
        }

        //Нажали кнопку мышку
        private void PanelPict_MouseClick(object sender, MouseEventArgs e)
        {
            // A unit is selected and the event raised only when a handler is attached; the handler
            // gets the 0-based index.
            FindGUfromMouse(e);
            if (selectedIndexGU > 0 && mouseClickUnit != null)
            {
                selectedGU = lGU[selectedIndexGU - 1];
                if (mouseClickUnit != null) mouseClickUnit(this, e, lGU[selectedIndexGU - 1], selectedIndexGU - 1);
            }
        }

        private void PanelPict_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same hit test and selection rule as a single click, for the double-click event.
            FindGUfromMouse(e);
            if (selectedIndexGU > 0 && mouseDoubleClickUnit != null)
            {
                selectedGU = lGU[selectedIndexGU - 1];
                if (mouseDoubleClickUnit != null) mouseDoubleClickUnit(this, e, lGU[selectedIndexGU - 1], selectedIndexGU - 1);
            }
        }

        private void PanelPict_MouseMove(object sender, MouseEventArgs e)
        {
            // The designer gives the tooltip a text of one space; here its title is set to the
            // hovered unit's ToolTipText, and it is switched off over gaps and empty space.
            FindGUfromMouse(e);
            if (selectedIndexGU > 0)
            {
                toolTip1.ToolTipTitle=lGU[selectedIndexGU-1].ToolTipText;
                if (!toolTip1.Active) toolTip1.Active = true;
            }
            else
            {
                toolTip1.ToolTipTitle = "";
                toolTip1.Active = false;
            }
        }

        private void FindGUfromMouse(MouseEventArgs e)
        {
            // Integer division gives the 1-based column and row under the point, then the cell
            // rectangle is rebuilt and points in gaps are rejected. Example with otstup 5, W 30, H
            // 18, distance 3 and 4 per row: point (45, 30) gives column 2 and row 2, so index 6
            // with rectangle (41, 24, 30, 18), which contains the point.
            if (lGU.Count > 0  && mcountGUinRow > 0 && W + distance > 0 && H + distance > 0)
            {
                int rgu = (e.X - otstup) / (W + distance) + 1;
                int cgu = e.Y / (H + distance) + 1;
                selectedIndexGU = (cgu - 1) * mcountGUinRow + rgu;
                int a = otstup + (distance + (distance + W) * ((selectedIndexGU - 1) % mcountGUinRow));
                int b = distance + (distance + H) * ((selectedIndexGU - 1) / mcountGUinRow);
                Rectangle r = new Rectangle(a, b, W, H);
                if (!r.Contains(e.X, e.Y)) selectedIndexGU = 0;
            }
            else
                selectedIndexGU = 0;
            // Cells past the end of the list, such as the empty tail of the last row, select
            // nothing.
            if (selectedIndexGU > lGU.Count) selectedIndexGU = 0;
        }

        private void PanelPict_BackColorChanged(object sender, EventArgs e)
        {
            // The control is kept transparent: any other colour is replaced, which raises this
            // event once more with the condition now false.
            if (BackColor != Color.Transparent)
                BackColor = Color.Transparent;
        }

        /// <summary>
        /// Перерисовать все
        /// </summary>
        private void PanelPict_Paint(object sender, PaintEventArgs e)
        {
            //Если есть хоть какой-то элемент, то отрисовываем его. остальное - в подпрограммах
            if (lGU.Count != 0)
            {
                //Проверим количество элементов в строке
                if (countGUinRow == 0) countGUinRow = 30;
                //Вычислим геометрические размеры и воспомогательные параметры
                mcountGUinRow = countGUinRow;
                // Example with Width 831, distance 3 and 25 per row: W = 828/25 - 3 = 30, H = 18,
                // otstup = (831 - 33*25 - 3)/2 = 1.
                W = (Width - distance) / mcountGUinRow - distance;
                H = (int)(W * kWH);
                otstup = (Width - (W + distance) * mcountGUinRow - distance) / 2;

                // Cell indexes are 1-based, as PaintGU expects.
                for (int i = 1; i <= lGU.Count; i++)
                    PaintGU(e.Graphics, i);
            }
        }
        /// <summary>
        /// Перерисовать один из интерфейсных объектов
        /// </summary>
        /// <param name="G">Интерфейс</param>
        /// <param name="index">Индекс интерфейсного объекта</param>
        private void PaintGU(Graphics G, int index)
        {
            // index is 1-based and 0 is ignored; the unit draws its own picture or text in the
            // cell, then the border is drawn in its CurrentBorderColor.
            if (mcountGUinRow > 0 && index > 0)
            {
                int a = otstup + (distance + (distance + W) * ((index - 1) % mcountGUinRow));
                int b = distance + (distance + H) * ((index - 1) / mcountGUinRow);
                //Пиктограмма + блок
                lGU[index - 1].PaintPict(G, newInterfase, textShow, a, b, W, H, mainColors);
                //Граница
                Pen z = new Pen(lGU[index - 1].CurrentBorderColor, borderWidthGU);
                G.DrawRectangle(z, a, b, W, H);
                z.Dispose();z = null;
            }
        }
        /// <summary>
        /// Идентификатроп пульта
        /// </summary>
        public int IDCentralMonitoring
        {
            // Read by map_AddUnit to filter the units the map reports.
            get { return idCentralMonitoring; }
            set { idCentralMonitoring = value; }
        }

        /// <summary>
        /// Ссылка на компонент буффера карт
        /// </summary>
        public MapsUC Map 
        {
            get { return map; }
            set
            {
                // A non-null map is subscribed to all four map events; a map also affects the
                // resting border colour, blinking and flReDraw.
                map = value;
                if (map != null)
                    map.ChangeSelectedGU += new MapsUC.DelegatOfChangeSelectedGU(map_ChangeSelectedGU);
                if (map != null)
                    map.AddUnit += new MapsUC.DelegatOfAddUnit(map_AddUnit);
                if (map != null)
                    map.RemoveUnit += new MapsUC.DelegatOfRemoveUnit(map_RemoveUnit);
                if (map != null)
                    map.ClearUnits += new MapsUC.DelegatOfClearUnits(map_ClearUnits);
            }
        }
        /// <summary>
        /// На буффер карт добавлен интерфейсный объект
        /// </summary>
        /// <param name="gu">Интрефейсный объект</param>
        private void map_AddUnit(GuardUnit gu)
        {
            // Units of another monitoring id are ignored. After AddGU, the incoming processing
            // state is assigned to the entry that ListGU returns for that id, if one is present.
            if (idCentralMonitoring == gu.IDCentralMonitoring)
            {
                AddGU(gu);

                if (ListGU.Cast<GuardUnit>().Any(x => x.IDObj == gu.IDObj))
                    ListGU[gu.IDObj].StProcessing = gu.StProcessing;
            }
        }
        /// <summary>
        /// Удален интерфейсный объект
        /// </summary>
        /// <param name="gu">Интерфейсный объект</param>
        private void map_RemoveUnit(GuardUnit gu)
        {
            // Same steps as lg_RemoveUnit, triggered by the map.
            blinkGU.Remove(gu);
            lGU.Remove(gu);
            Sorting();
            FillGU();
            SetTimer1();
        }
        /// <summary>
        /// Очищено все в буффере
        /// </summary>
        private void map_ClearUnits()
        {
            // Same steps as lg_ClearUnits, triggered by the map.
            blinkGU.Clear();
            lGU.Clear();
            Invalidate();
            SetTimer1();
        }
        /// <summary>
        /// На карте выбран новый интерфейсный объект
        /// </summary>
        /// <param name="source">Интерфейсный объект</param>
        private void map_ChangeSelectedGU(object source)
        {
            // A selection change on the map only refits the row count and repaints the grid.
            FillGU();
        }
        /// <summary>
        /// Установить таймер мигания
        /// </summary>
        private void SetTimer1()
        {
            // The timer runs exactly while blinkGU is nonempty, and listeners are told each time.
            if (blinkGU.Count == 0)
            {
                timer1.Enabled = false;
                if (changedProsessing != null)
                    changedProsessing(this,false);
            }
            else if (blinkGU.Count > 0)
            {
                timer1.Enabled = true;
                if (changedProsessing != null)
                    changedProsessing(this,true);
            }
        }
        /// <summary>
        /// Очередной тик таймера
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Without a map, an on phase turns a black border into the colour for the unit's
            // processing state (red for InAlarm, gold for InAttention), and an off phase sets it
            // back to black. With a map, the current colour is just redrawn. Each border gets its
            // own Graphics, disposed by the using statement.
            if (blinkGU.Count > 0)
            {
                flBlick = !flBlick;
                foreach (var gu in blinkGU)
                {
                    // The cell geometry divides by mcountGUinRow, so nothing is drawn before the
                    // first Paint with units.
                    if (mcountGUinRow > 0)
                    {
                        int a = otstup + (distance + (distance + W) * (lGU.IndexOf(gu) % mcountGUinRow));
                        int b = distance + (distance + H) * (lGU.IndexOf(gu) / mcountGUinRow);
                        if (map == null)
                        {
                            if (flBlick)
                            {
                                if (gu.CurrentBorderColor != Color.Black)
                                    gu.CurrentBorderColor = Color.Black;
                                else
                                {
                                    if (gu.StProcessing == enumStatusProcessing.InFixAlarm)
                                        gu.CurrentBorderColor = Color.Black;
                                    else if (gu.StProcessing == enumStatusProcessing.InAlarm)
                                        gu.CurrentBorderColor = Color.Red;
                                    else if (gu.StProcessing == enumStatusProcessing.InAttention)
                                        gu.CurrentBorderColor = Color.Gold;
                                }
                            }
                            else
                                gu.CurrentBorderColor = Color.Black;
                        }
                        // The pen is disposed after each border.
                        Pen z = new Pen(gu.CurrentBorderColor, borderWidthGU);
                        using (Graphics g = CreateGraphics()) g.DrawRectangle(z, a, b, W, H);
                        z.Dispose();z = null;
                    }
                }
            }
        }
    }
}
