using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one message loop and Document keeps its project window in a static field.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Salvestaja.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: clicks, modal dialogs answered from a timer
    /// that runs inside their message loop, and the message loop pumped while time passes.
    /// </summary>
    static class Ui
    {
        public static readonly string Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "salvestaja");

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        public static void ClickButton(Form form, string text)
        {
            form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        public static void Menu(Form form, string item)
        {
            var add = (ToolStripMenuItem)Find<MenuStrip>(form, "menuStrip").Items["menuItem_add"];
            add.DropDownItems[item].PerformClick();
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (clock.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Once a visible form of type T is open, act on it; call before the step that opens it.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown(f => f is T, f => act((T)f));
        }

        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next open or save file dialog with path.
        /// </summary>
        public static void ChooseFile(string path)
        {
            WhenShown(f => f.GetType().Name == "DialogForm", f =>
            {
                // The file type box is a drop-down list and keeps its text.
                foreach (ComboBox box in f.Controls.OfType<ComboBox>())
                {
                    box.Text = path;
                }
                f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>
        /// Answers the next message box with the button named answer.
        /// </summary>
        public static void Answer(string answer)
        {
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f => ClickButton(f, answer));
        }

        /// <summary>
        /// DataGridView raises its cell events only from the mouse, so the test raises them itself.
        /// </summary>
        public static void RaiseCellEvent(DataGridView grid, string method, int column, int row)
        {
            typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataGridViewCellEventArgs) }, null)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(string name);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);

        [DllImport("libX11.so.6")]
        private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int elements);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Makes form the active window as a window manager does, through the root window's
        /// _NET_ACTIVE_WINDOW, which Mono reads for Form.ActiveForm; the tests' display has no
        /// window manager.
        /// </summary>
        public static void MakeActive(Form form)
        {
            IntPtr display = XOpenDisplay(null);
            IntPtr window = form.Handle;
            // 33 is XA_WINDOW, 0 PropModeReplace.
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, ref window, 1);
            XCloseDisplay(display);
        }

        public static string NewProject(string index)
        {
            string folder = Path.Combine(Root, "test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            if (index != null)
            {
                File.WriteAllText(Path.Combine(folder, "0index.kj2"), index);
            }
            return folder;
        }
    }
}
