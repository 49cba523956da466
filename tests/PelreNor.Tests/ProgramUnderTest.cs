using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using libObjects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelreNor.Tests
{
    /// <summary>
    /// The program as a user starts it: Form1 on a window thread with a message loop, the
    /// stand-in panel as the USB device. Tests drive it through its own controls. Every program of
    /// the run shares one window thread: Mono's X11 driver routes the events of windows a finished
    /// thread left behind to the next thread's loop and corrupts its memory.
    /// </summary>
    public sealed class ProgramUnderTest : IDisposable
    {
        public Form1 Main { get; private set; }
        private static Control ui;

        static ProgramUnderTest()
        {
            // An exception escaping a window's message handling: Mono's test host (not
            // interactive) would print it and end every message loop; a user is offered to go on
            // (ThreadExceptionDialog), as here.
            Application.ThreadException += (s, e) => Console.WriteLine("Unhandled on the UI thread: " + e.Exception);
            var ready = new ManualResetEventSlim();
            Control host = null; // set here, not in the thread: the thread may not wait on this type's initializer
            var thread = new Thread(() =>
            {
                host = new Control();
                host.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            ui = host;
        }

        /// <param name="panelClock">the panel's clock at power-up (by default this computer's time)</param>
        public ProgramUnderTest(bool waitForRead = true, DateTime? panelClock = null)
        {
            StandInPanel.Panel.Reset(panelClock ?? DateTime.Now);
            // as in a new process: no configuration read yet, a USB link not yet connected
            StaticData.isReadConf = false;
            StaticData.OldClickDevice = null;
            StaticData.OldClickKey = null;
            StaticData.Usb = new UsbHidSYRETIA.UsbObject();
            Main = Ui(() => new Form1());
            Post(() => Main.Show()); // as Application.Run shows it: a window its Load opens does not hold the test
            Assert.True(Until(() => Ui(() => Main.IsHandleCreated)), "the main window did not open");
            if (waitForRead)
                Assert.True(Until(() => StaticData.isReadConf && Ui(() => Main.Text.Contains("Серийный") && Find<Control>(Main, "usSettingsGeneral") != null && Find<Button>(Main, "btRead").Enabled)),
                    "the panel was not found or its configuration not read");
        }

        /// <summary>Leaves the program by its own close path, answering its question with OK.</summary>
        public void Dispose()
        {
            try
            {
                if (Ui(() => Main.IsDisposed)) return; // already closed (by a test of the exit)
                Post(() => Main.Close());
                Answer(DialogResult.OK);
                Assert.True(Until(() => Ui(() => Main.IsDisposed)), "the program did not close");
            }
            finally
            {
                // a program a failed test could not close would go on driving the next test's USB link
                if (!Ui(() => Main.IsDisposed))
                {
                    ((Thread)typeof(Form1).GetField("threadFind", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main)).Abort();
                    Ui(() => Main.Dispose());
                }
                // a dialog a failed test left open would hold the window thread the next test shares
                Until(() => Ui(() =>
                {
                    var left = Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToArray();
                    foreach (var f in left) f.Close();
                    return left.Length == 0;
                }), 10000);
            }
        }

        public T Ui<T>(Func<T> f) { return (T)ui.Invoke(f); }
        public void Ui(Action a) { ui.Invoke(a); }
        /// <summary>Runs on the UI thread without waiting: for clicks that open modal windows.</summary>
        public void Post(Action a) { ui.BeginInvoke(a); }

        public static bool Until(Func<bool> done, int timeoutMs = 60000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                if (done()) return true;
                Thread.Sleep(10);
            }
            return done();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }

        /// <summary>Clicks a control of the UI as a user would, without waiting for what it opens.</summary>
        public void Click(Control c)
        {
            Post(() =>
            {
                if (c is Button b) b.PerformClick();
                else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            });
        }

        /// <summary>
        /// Clicks a control with the mouse as a user would (down, click, mouse click, up), for
        /// controls that act on mouse events rather than on Click; does not wait.
        /// </summary>
        public void MouseClick(Control c)
        {
            MouseClick(() => c);
        }

        /// <summary>As MouseClick, on the control found when the click runs (for controls a redraw replaces).</summary>
        public void MouseClick(Func<Control> find)
        {
            Post(() =>
            {
                var c = find();
                var at = new MouseEventArgs(MouseButtons.Left, 1, c.Width / 2, c.Height / 2, 0);
                foreach (var on in new[] { "OnMouseDown", "OnClick", "OnMouseClick", "OnMouseUp" })
                    typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { at });
            });
        }

        public void Click(string name)
        {
            Click(Ui(() => Find<Control>(Main, name)));
        }

        /// <summary>Waits for an open window of the given type (name of its class) and returns it.</summary>
        public Form WaitForm(string typeName, int timeoutMs = 60000)
        {
            Form found = null;
            Until(() => (found = OpenForms().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible)) != null, timeoutMs);
            Assert.True(found != null, "no window " + typeName + " opened; open: " + string.Join(", ", OpenForms().Select(f => f.GetType().Name + (f.Visible ? "" : " (hidden)"))));
            return found;
        }

        private Form[] OpenForms()
        {
            try { return Ui(() => Application.OpenForms.Cast<Form>().ToArray()); }
            catch (InvalidOperationException) { return new Form[0]; }
        }

        /// <summary>Waits for a message box, answers it with the given button and returns its text.</summary>
        public string Answer(DialogResult result, int timeoutMs = 60000)
        {
            var box = WaitForm("MessageBoxForm", timeoutMs);
            var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Invoke(new Action(() =>
            {
                var bt = box.Controls.OfType<Button>().First(b => b.DialogResult == result || b.Text.Replace("&", "") == result.ToString());
                bt.PerformClick();
            }));
            Until(() => !OpenForms().Contains(box));
            return text;
        }
    }
}
