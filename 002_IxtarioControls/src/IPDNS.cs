/*
 * Edits either a dotted IPv4 address in a masked text box or a host name as free text, with a
 * button that switches between the two modes. The button's text, "IP" or "DNS", is the mode that
 * Text, Maska, GroupeIP and the key handlers read, while View only picks a starting mode and shows
 * or hides the button. Validity is carried by the text box's ForeColor: the editing paths paint it
 * red for bad input, and CheckValid turns that colour into the Valid flag and raises ChangedValid
 * when it flips. During typing, PreviewKeyDown snapshots the text into StringBuffer before a key
 * acts, and KeyUp reformats the octets, moves the caret, calls CheckIP, falls back to the snapshot
 * on a rejected edit and then clears it. Text changes of the inner box are passed on through
 * IPDNSChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Ixtario.Controls
{
    public partial class IPDNS : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Same shape as EventHandler; used by IPDNSChanged, whose sender is the inner text box.
        /// </summary>
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Receives the new value of Valid each time it flips.
        /// </summary>
        public delegate void DelegatOfChangedValid(object source, bool isValid);
        public IPDNS()
        {
            InitializeComponent();
            button1.Text = "IP";
            maskedTextBox1.Mask = "000.000.000.000";
            maskedTextBox1.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            // Set last, after the mask is in place, so the setter can show the button; the setter
            // does nothing when the field already holds the value.
            View = enumViewIpDns.IPandDNS;
        }

        #region Защищённые поля класса

        // Поля отвечает за слово или IP
        private enumViewIpDns view;
        // Поле отвечает за Маску. true - будет задаваться структура в виде 111111111.1111111.111111 (применяется для фильтров)
        // false(по умолчанию) - ,будет задаваться структура в виде   255.000.001.011 или тоже с Маской
        private bool maska;
        // Поле отвечает за круговую адрессацию - false: 0-255; true: 224-239
        private bool groupeIP;
        // Поле отвечает за корректность данных (либо IP либо Dns)
        private bool valid;

        // признак перехода к следующей октете
        private bool ismove;

        // Для IP. Массив 1,..,3 - число в соответствующей октете
        private int[] ip = new int[3];
        // строка для хранения IP
        private string StringBuffer = "";
        /// <summary>
        /// Backing delegate for IPDNSChanged, swapped atomically by the event's add and remove.
        /// </summary>
        private IPDNS.TextChangedEventHandler textChangedHandler;
        /// <summary>
        /// Backing delegate for ChangedValid, raised only by CheckValid.
        /// </summary>
        private IPDNS.DelegatOfChangedValid changedValidHandler;

        #endregion

        #region Открытые поля класса

        public enumViewIpDns View
        {
            get
            {
                return view;
            }
            set
            {
                // Only a real change runs the switch, so assigning the current view again neither
                // reformats the text nor touches the button.
                if (view != value)
                {
                    view = value;
                    string str;

                    switch (view)
                    {
                        case enumViewIpDns.IP:
                            // A button reading "IP" means the box still holds masked IP text, so
                            // prompt spaces are stripped and commas turned into dots; the mask's
                            // '.' shows the culture's decimal separator, which can be a comma.
                            if (button1.Text != "IP")
                                str = maskedTextBox1.Text;
                            else
                                str = maskedTextBox1.Text.Replace(" ", "").Replace(",", ".");
                            button1.Text = "IP";
                            maskedTextBox1.Mask = "000.000.000.000";
                            maskedTextBox1.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
                            // An address that ParseIP refuses leaves all four fields empty, which
                            // is painted red on the next line.
                            maskedTextBox1.Text = ParseIP(str);
                            if (maskedTextBox1.Text.Replace(",", ".") != "   .   .   .   ") maskedTextBox1.ForeColor = SystemColors.WindowText;
                            else maskedTextBox1.ForeColor = Color.Red;
                            maskedTextBox1.SelectionStart = 0;
                            // Hiding the button fixes the mode, since only button1_Click and
                            // SetView switch it.
                            button1.Visible = false;
                            break;
                        case enumViewIpDns.DNS:
                            if (button1.Text != "IP")
                                str = maskedTextBox1.Text;
                            else
                                str = maskedTextBox1.Text.Replace(" ", "").Replace(",", ".");

                            button1.Text = "DNS";
                            maskedTextBox1.Mask = "";
                            maskedTextBox1.TextMaskFormat = MaskFormat.IncludeLiterals;
                            // Keeps only hyphens, digits, dots, Latin letters and Cyrillic а-я;
                            // e.g. "my_host 1" becomes "myhost1".
                            maskedTextBox1.Text = Regex.Replace(str, @"[^-0-9a-zA-Z.а-яА-Я]", "");

                            if (maskedTextBox1.Text != "") maskedTextBox1.ForeColor = SystemColors.WindowText;
                            else maskedTextBox1.ForeColor = Color.Red;
                            maskedTextBox1.SelectionStart = 0;
                            button1.Visible = false;
                            break;
                        case enumViewIpDns.IPandDNS:
                            // Only reveals the button; the current mode and text stay as they are.
                            button1.Visible = true;
                            break;
                    }
                }
            }
        }
        // метод задает вид
        public void SetView(enumViewIpDns v)
        {
            // Works by setting the button to the opposite caption and letting button1_Click toggle
            // it; e.g. for DNS the caption becomes "IP", so the click runs its IP-to-DNS branch.
            // The view field is not changed.
            if (view == enumViewIpDns.IPandDNS) // функция вызывается только при надличии обоих видов
            {
                switch (v)
                {
                    case enumViewIpDns.DNS:
                        button1.Text = "IP";
                        button1_Click(button1, new EventArgs());
                        break;
                    case enumViewIpDns.IP:
                        button1.Text = "DNS";
                        button1_Click(button1, new EventArgs());
                        break;
                    case enumViewIpDns.IPandDNS:
                        break;
                }
            }
        }

        public string TextButton
        {
            get
            {
                return button1.Text;
            }
        }

        /// <summary>
        /// Cached by CheckValid, so it follows the colour only after the Text setter, a button
        /// click or a key release.
        /// </summary>
        public bool Valid
        {
            get
            {
                return valid;
            }
        }

        public override string Text
        {
            get
            {
                if (button1.Text == "IP")
                {
                    string str = maskedTextBox1.Text.Replace(" ", "");
                    return str.Replace(",", ".");
                }
                else return maskedTextBox1.Text;
            }
            set
            {
                if (button1.Text == "IP")
                {
                    maskedTextBox1.Text = ParseIP(value);
                    if (maskedTextBox1.Text.Replace(",", ".") != "   .   .   .   ") maskedTextBox1.ForeColor = SystemColors.WindowText;
                    else maskedTextBox1.ForeColor = Color.Red;
                    // With Maska the netmask check only sets the colour, and its result is not
                    // used.
                    if (maska) CheckIP(maskedTextBox1.Text);
                    // CheckIP leaves an empty octet red, so only a refused address is painted here.
                    else if (!CheckIP(maskedTextBox1.Text)) maskedTextBox1.ForeColor = Color.Red;
                    maskedTextBox1.SelectionStart = 0;
                }
                else
                {
                    maskedTextBox1.Text = Regex.Replace(value, @"[^-0-9a-zA-Z.а-яА-Я]", "");
                    if (maskedTextBox1.Text != "") maskedTextBox1.ForeColor = SystemColors.WindowText;
                    else maskedTextBox1.ForeColor = Color.Red;
                }
                // Recomputes Valid from the colour set above and raises ChangedValid if it
                // changed.
                CheckValid();
            }
        }

        public HorizontalAlignment TextAlign
        {
            get { return maskedTextBox1.TextAlign; }
            set
            {
                maskedTextBox1.TextAlign = value;
            }
        }

        public bool Maska
        {
            get
            {
                return maska;
            }
            set
            {
                // In DNS mode the assignment is silently ignored.
                if (button1.Text == "IP") maska = value;
            }
        }
        public bool GroupeIP
        {
            get
            {
                return groupeIP;
            }
            set
            {
                // Accepted only in IP mode with Maska off, so Maska must be cleared before
                // GroupeIP is set.
                if (button1.Text == "IP" && !maska) groupeIP = value;
            }
        }
        public event TextChangedEventHandler IPDNSChanged
        {
            // Lock-free subscribe: reads the current delegate, combines, and swaps only if no
            // other thread replaced it meanwhile, otherwise retries with the newer value.
            add
            {
                TextChangedEventHandler IPDNSChangedEvent = this.textChangedHandler;
                TextChangedEventHandler comparand;
                do
                {
                    comparand = IPDNSChangedEvent;
                    IPDNSChangedEvent = System.Threading.Interlocked.CompareExchange<TextChangedEventHandler>(ref this.textChangedHandler,
                      (TextChangedEventHandler)System.Delegate.Combine(comparand, value), comparand);
                }
                while (IPDNSChangedEvent != comparand);
            }
            // Same retry loop as add, using Delegate.Remove.
            remove
            {
                TextChangedEventHandler IPDNSChangedEvent = this.textChangedHandler;
                TextChangedEventHandler comparand;
                do
                {
                    comparand = IPDNSChangedEvent;
                    IPDNSChangedEvent = System.Threading.Interlocked.CompareExchange<TextChangedEventHandler>(ref this.textChangedHandler,
                      (TextChangedEventHandler)System.Delegate.Remove(comparand, value), comparand);
                }
                while (IPDNSChangedEvent != comparand);
            }
        }

        public event DelegatOfChangedValid ChangedValid
        {
            // Same compare-and-swap loop as IPDNSChanged.
            add
            {
                DelegatOfChangedValid ChangedValidEvent = this.changedValidHandler;
                DelegatOfChangedValid comparand;
                do
                {
                    comparand = ChangedValidEvent;
                    ChangedValidEvent = System.Threading.Interlocked.CompareExchange<DelegatOfChangedValid>(ref this.changedValidHandler,
                      (DelegatOfChangedValid)System.Delegate.Combine(comparand, value), comparand);
                }
                while (ChangedValidEvent != comparand);
            }
            remove
            {
                DelegatOfChangedValid ChangedValidEvent = this.changedValidHandler;
                DelegatOfChangedValid comparand;
                do
                {
                    comparand = ChangedValidEvent;
                    ChangedValidEvent = System.Threading.Interlocked.CompareExchange<DelegatOfChangedValid>(ref this.changedValidHandler,
                      (DelegatOfChangedValid)System.Delegate.Remove(comparand, value), comparand);
                }
                while (ChangedValidEvent != comparand);
            }
        }
        #endregion
        #region Методы для интерфейса
        private void button1_Click(object sender, EventArgs e)
        {
            string str;
            if (button1.Text == "IP")
            {
                str = maskedTextBox1.Text.Replace(" ", "").Replace(",", ".");
                button1.Text = "DNS";
                maskedTextBox1.Mask = "";
                maskedTextBox1.TextMaskFormat = MaskFormat.IncludeLiterals;
                maskedTextBox1.Text = Regex.Replace(str, @"[^-0-9a-zA-Z.а-яА-Я]", "");
                if (maskedTextBox1.Text != "") maskedTextBox1.ForeColor = SystemColors.WindowText;
                else maskedTextBox1.ForeColor = Color.Red;
                maskedTextBox1.SelectionStart = 0;
            }
            else if (button1.Text == "DNS")
            {
                // DNS to IP: the host text is passed to ParseIP as is, so anything but four dotted
                // numbers 0..255 ends as an empty, red address.
                str = maskedTextBox1.Text;
                button1.Text = "IP";
                maskedTextBox1.Mask = "000.000.000.000";
                maskedTextBox1.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
                maskedTextBox1.Text = ParseIP(str);
                if (maskedTextBox1.Text.Replace(",", ".") != "   .   .   .   ") maskedTextBox1.ForeColor = SystemColors.WindowText;
                else maskedTextBox1.ForeColor = Color.Red;
                // ParseIP and the check above only look at form; CheckIP adds the range and
                // first-octet rules and may repaint red.
                if (!CheckIP(maskedTextBox1.Text)) maskedTextBox1.ForeColor = Color.Red;
                maskedTextBox1.SelectionStart = 0;
            }
            CheckValid();
            // Returns the focus to the text box after the button took it.
            maskedTextBox1.Focus();
        }

        #endregion

        #region Обработчики событий и методы для них
        /// <summary>
        /// Turns the colour into valid; the event fires only on a change, and valid starts as
        /// false, so the first non-red check raises it with true.
        /// </summary>
        private void CheckValid()
        {
            bool bufValid = valid;
            if (maskedTextBox1.ForeColor == Color.Red) valid = false;
            else valid = true;
            if (bufValid != valid) if (changedValidHandler != null) changedValidHandler(this, valid);
        }

        private string ParseIP(string str)
        {
            maskedTextBox1.ForeColor = Color.Red;
            System.CharEnumerator chE = str.GetEnumerator();
            int n = 0;

            while (chE.MoveNext())
                if (chE.Current.ToString() == ".") n++;

            // Exactly three dots are required; "1.2.3" or "1.2.3.4.5" is refused before any number
            // is parsed.
            if (n != 3) return "   .   .   .   ";

            int a = 0, b = 0;
            string str1 = "";
            n = 0; //выступает в качестве счетчика;
            string bufStr;
            int integ;

            do
            {
                n++;
                // The first three pieces end at the next dot; the fourth runs to the end of the
                // string.
                if (n < 4) a = str.IndexOf(".", b);
                else a = str.Length;
                if (a >= 0)
                {
                    bufStr = str.Substring(b, a - b);
                    integ = 0;

                    try
                    {
                        // Spaces inside a piece are dropped; an empty piece, letters or an
                        // overflowing value throw and refuse the whole address.
                        integ = Convert.ToInt32(bufStr.Replace(" ", ""));
                    }
                    catch
                    {
                        return "   .   .   .   ";

                    }

                    // Also rejects signed input such as "-1"; "-0" parses to 0 and passes.
                    if (integ < 0 || integ > 255) return "   .   .   .   ";

                    string str2 = "";
                    // Pads on the right, e.g. 7 becomes "7  " and 42 becomes "42 ", so every field
                    // is three characters wide.
                    if (integ < 10) str2 = integ.ToString() + "  ";
                    else if (integ < 100) str2 = integ.ToString() + " ";
                    else str2 = integ.ToString();
                    if (str1 == "") str1 = str2;
                    else str1 = str1 + "." + str2;
                    b = a + 1;
                }
            }
            while (n < 4);

            return str1;
        }

        /// <summary>
        /// Reads four 3-character fields at offsets 0, 4, 8 and 12, so the text must be in the
        /// masked layout. It sets the colour as a side effect and returns false only for a value
        /// over 255 or, outside netmask mode, a first octet out of range.
        /// </summary>
        private bool CheckIP(string ip)
        {
            // Tracks what the previous octet was in netmask mode; starting at All lets the first
            // octet take any mask value.
            enumBitsOne b = enumBitsOne.All;
            bool flag = true;
            maskedTextBox1.ForeColor = SystemColors.WindowText;

            for (int i = 0; i < 4; i++)
            {
                string str = ip.Substring(i * 4, 3);

                if (str != "   ")
                {
                    // Strips the prompt character, so "5  " parses as 5.
                    int integ = Convert.ToInt32(str.Replace(maskedTextBox1.PromptChar.ToString(), ""));

                    if (integ > 255) flag = false;

                    if (maska)
                    {
                        maskedTextBox1.ForeColor = Color.Red;

                        // Accepts octets of the form 255 - 2^m + 1 with m 0..7 except 1, or 0:
                        // that is 0, 128, 192, 224, 240, 248, 252 and 255.
                        for (int m = 0; m < 8; m++)
                        {
                            if ((integ == 255 - (Math.Pow(2, m)) + 1 || integ == 0) && m != 1)
                                maskedTextBox1.ForeColor = SystemColors.WindowText;
                        }

                        if (flag)
                        {
                            if ((b == enumBitsOne.Null || b == enumBitsOne.NoAll) && integ != 0)
                                maskedTextBox1.ForeColor = Color.Red;
                            else
                            {
                                if (integ == 0) b = enumBitsOne.Null;
                                else if (integ == 255) b = enumBitsOne.All;
                                else b = enumBitsOne.NoAll;
                            }
                        }
                        // Stops at the first red octet, so later octets are not examined.
                        if (maskedTextBox1.ForeColor == Color.Red) break;
                    }
                    else
                    {
                        // Without GroupeIP the first octet must be at most 223; with it, 224..239.
                        // Only the return value changes here, not the colour.
                        if (!groupeIP && i == 0 && integ > 223) flag = false;
                        else if (groupeIP && i == 0 && (integ < 224 || integ > 239)) flag = false;
                    }
                }
                else
                {
                    // An empty octet makes the colour red but leaves the return value true, so the
                    // key handler lets an address be typed octet by octet; the callers that set a
                    // whole address keep the red.
                    b = enumBitsOne.None;
                    maskedTextBox1.ForeColor = Color.Red;
                }
            }
            return flag;
        }

        private void maskedTextBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The snapshot is taken only when the buffer is empty, so it holds the text from
            // before the first key not yet handled by KeyUp.
            if (StringBuffer == "") StringBuffer = maskedTextBox1.Text;
            if (button1.Text == "IP")
            {
                // Space, period, numpad decimal, comma and the key that is '/' on a US layout all
                // jump to the next octet.
                if (e.KeyCode == Keys.Space ||
                     e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal ||
                     e.KeyCode == Keys.Oemcomma || e.KeyCode == Keys.OemQuestion)
                {
                    ismove = true;
                    for (int j = 0; j < 4; j++)
                    {
                        // Picks the first field starting after the caret; as SelectionStart is
                        // never negative, that is field 1, 2 or 3, and a caret at 12 or later
                        // finds none.
                        if (maskedTextBox1.SelectionStart < j * 4)
                        {
                            string b = maskedTextBox1.Text.Substring(j * 4, 3);
                            int integ = 0;
                            try
                            {
                                integ = Convert.ToInt32(b.Replace(maskedTextBox1.PromptChar.ToString(), ""));
                            }
                            catch { }
                            string str = "";
                            // Pads the field the same way as ParseIP, e.g. " 5 " becomes "5  ".
                            if (integ < 10) str = integ.ToString() + maskedTextBox1.PromptChar.ToString() + maskedTextBox1.PromptChar.ToString();
                            else if (integ < 100) str = integ.ToString() + maskedTextBox1.PromptChar.ToString();
                            else str = integ.ToString();
                            if (b != "   ") maskedTextBox1.Text = maskedTextBox1.Text.Replace(b, str);
                            maskedTextBox1.SelectionStart = (j * 4 < 16) ? j * 4 : 12;
                            // Selecting the whole field lets the next digits overwrite it; e.g. a
                            // caret at 5 selects positions 8..10.
                            maskedTextBox1.SelectionLength = 3;
                            break;
                        }
                    }
                }
                else ismove = false;
            }
        }

        private void maskedTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (button1.Text == "IP")
            {
                // Space is undone by putting back the snapshot; the caret position is kept and the
                // rest of the handler runs normally.
                if (e.KeyCode == Keys.Space)
                {
                    int j = maskedTextBox1.SelectionStart;
                    maskedTextBox1.Text = StringBuffer;
                    StringBuffer = "";
                    maskedTextBox1.SelectionStart = j;
                    ismove = false;
                }
                // A separator key already moved the selection in PreviewKeyDown; returning here
                // leaves StringBuffer and Valid as they are.
                if (ismove) return;

                int i = maskedTextBox1.SelectionStart;

                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    // Puts a space back at the caret after a delete, before the fields are
                    // normalised below.
                    maskedTextBox1.Text = maskedTextBox1.Text.Insert(maskedTextBox1.SelectionStart, " ");
                }
                // Left-justifies every non-empty field, e.g. " 7 " becomes "7  ", so the digits of
                // a field always start at its first position.
                for (int j = 0; j < 4; j++)
                {
                    string str = maskedTextBox1.Text.Substring(j * 4, 3);
                    if (str != maskedTextBox1.PromptChar.ToString()+maskedTextBox1.PromptChar.ToString()+maskedTextBox1.PromptChar.ToString())
                    {
                        int integ = 0;
                        try
                        {
                            integ = Convert.ToInt32(str.Replace(maskedTextBox1.PromptChar.ToString(), ""));
                        }
                        catch { }
                        string bstr = "";
                        if (integ < 10) bstr = integ.ToString() + maskedTextBox1.PromptChar.ToString() + maskedTextBox1.PromptChar.ToString();
                        else if (integ < 100) bstr = integ.ToString() + maskedTextBox1.PromptChar.ToString();
                        else bstr = integ.ToString();
                        if (str != "   ") maskedTextBox1.Text = maskedTextBox1.Text.Replace(str, bstr);
                    }
                }
                // Assigning Text moves the caret, so it is put back before the navigation rules.
                maskedTextBox1.SelectionStart = i;
                if (e.KeyCode == Keys.Left)
                {
                    // On the first position of fields 2 to 4, the caret goes to just after the
                    // digits of the previous field; e.g. with "10 " first and the caret at 4, it
                    // goes to 2.
                    if (maskedTextBox1.SelectionStart == 4)
                        maskedTextBox1.SelectionStart = (maskedTextBox1.Text.Substring(0, 3).Replace(" ", "").Length == 0) ? 0 : maskedTextBox1.Text.Substring(0, 3).Replace(" ", "").Length;
                    else if (maskedTextBox1.SelectionStart == 8)
                        maskedTextBox1.SelectionStart = (maskedTextBox1.Text.Substring(4, 3).Replace(" ", "").Length == 0) ? 4 : maskedTextBox1.Text.Substring(4, 3).Replace(" ", "").Length + 4;
                    else if (maskedTextBox1.SelectionStart == 12)
                        maskedTextBox1.SelectionStart = (maskedTextBox1.Text.Substring(8, 3).Replace(" ", "").Length == 0) ? 8 : maskedTextBox1.Text.Substring(8, 3).Replace(" ", "").Length + 8;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    if (maskedTextBox1.SelectionStart < maskedTextBox1.Text.Length)
                    {
                        // Inside fields 1 to 3, once past the typed digits, the caret jumps to the
                        // digits' end in the next field; e.g. "10 .5  ..." with the caret at 2
                        // moves to 5.
                        if (maskedTextBox1.SelectionStart % 4 > 0 &&
                            (maskedTextBox1.Text.Substring(maskedTextBox1.SelectionStart, 1) == " " ||
                            maskedTextBox1.Text.Substring(maskedTextBox1.SelectionStart - 1, 1) == " ") &&
                            maskedTextBox1.SelectionStart / 4 < 3)
                        {
                            int bint = (maskedTextBox1.SelectionStart / 4 + 1) * 4;
                            maskedTextBox1.SelectionStart = (maskedTextBox1.Text.Substring(bint, 3).Replace(" ", "").Length == 0) ? bint : maskedTextBox1.Text.Substring(bint, 3).Replace(" ", "").Length + bint;
                        }
                    }
                }
                else
                {
                    // After a third digit the caret sits on a separator (3, 7 or 11) and is moved
                    // into the next field.
                    if (maskedTextBox1.SelectionStart == 3) maskedTextBox1.SelectionStart = 4;
                    else if (maskedTextBox1.SelectionStart == 7) maskedTextBox1.SelectionStart = 8;
                    else if (maskedTextBox1.SelectionStart == 11) maskedTextBox1.SelectionStart = 12;
                    else
                    {
                        // Otherwise the caret snaps to the end of the digits of its own field,
                        // except after Home.
                        int pos = maskedTextBox1.SelectionStart / 4 * 4;
                        if (e.KeyCode != Keys.Home)
                            maskedTextBox1.SelectionStart = (maskedTextBox1.Text.Substring(pos, 3).Replace(" ", "").Length == 0) ? pos : maskedTextBox1.Text.Substring(pos, 3).Replace(" ", "").Length + pos;
                    }
                }

                if (!CheckIP(maskedTextBox1.Text))
                {
                    // The first octet, 0 when its field is empty, decides whether a failed check
                    // is forgiven.
                    int ii = 0;
                    string bstr = maskedTextBox1.Text.Substring(0, 3);
                    if (bstr != "   ") ii = Convert.ToInt32(bstr.Replace(maskedTextBox1.PromptChar.ToString(), ""));
                    // With GroupeIP, an empty first field and the partial values 2, 22 and 23,
                    // which precede typing 224..239, are not undone.
                    if (groupeIP && (ii == 0 || ii == 2 || ii == 22 || ii == 23)
                        || groupeIP && (ii > 223 && ii < 240))
                    { }
                    else
                    {
                        if (!maska)
                        {
                            i = maskedTextBox1.SelectionStart;
                            // Any other invalid edit is undone by restoring the text from before
                            // the key, moving the caret back by one (not before the start).
                            maskedTextBox1.Text = StringBuffer;
                            maskedTextBox1.SelectionStart = (i > 0) ? i - 1 : 0;
                        }
                    }
                }
                // Counts non-empty fields; outside netmask mode only a full four-field address is
                // painted black.
                int f = 0;
                for (int j = 0; j < 4; j++)
                    if (maskedTextBox1.Text.Substring(j * 4, 3) != "   ") f++;
                if (!maska)
                {
                    if (f == 4) maskedTextBox1.ForeColor = SystemColors.WindowText;
                    else maskedTextBox1.ForeColor = Color.Red;
                }
            }
            else if (button1.Text == "DNS")
            {
                // Removing every allowed character leaves something only when a disallowed
                // character was typed, e.g. "_".
                if (Regex.Replace(maskedTextBox1.Text, @"[-0-9a-zA-Z.а-яА-Я]", "") != "")
                {
                    int i = maskedTextBox1.SelectionStart;
                    maskedTextBox1.Text = Regex.Replace(maskedTextBox1.Text, @"[^-0-9a-zA-Z.а-яА-Я]", "");
                    // Disallowed characters are removed and the caret moved back over the removed
                    // key (not before the start).
                    maskedTextBox1.SelectionStart = (i > 0) ? i - 1 : 0;
                }
                // In DNS mode any non-empty filtered text counts as valid.
                if (maskedTextBox1.Text != "") maskedTextBox1.ForeColor = SystemColors.WindowText;
                else maskedTextBox1.ForeColor = Color.Red;
            }
            CheckValid();
            // Clearing the buffer makes the next PreviewKeyDown take a fresh snapshot.
            StringBuffer = "";
        }

        private void maskedTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Fires for every change of the inner box's text, including those made by the mode
            // switches and reformatting in this class.
            if (this.textChangedHandler != null)
                this.textChangedHandler(sender, e);
        }
        #endregion
    }
}
