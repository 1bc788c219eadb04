using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QRCode_Reader.FormUI;

namespace QRCode_Reader.Tests
{
    /// <summary>
    /// One UI thread with a message loop for all tests. Tests post clicks to it and poll its state,
    /// so a modal dialog opened by a click can be read and closed from the test thread.
    /// </summary>
    static class Ui
    {
        private static readonly Control marshal;
        private static Exception posted;
        private static int running;

        static Ui()
        {
            Control control = null;
            Exception failed = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                try
                {
                    // Starting GDI+ opens the display and closes it at once (libgdiplus reads its
                    // DPI). Xvfb here now and then drops a connection that follows a close that
                    // closely, and Windows Forms opens the display once only, so it waits a moment.
                    new Bitmap(1, 1).Dispose();
                    Thread.Sleep(200);
                    control = new Control();
                    control.CreateControl();
                }
                catch (Exception ex)
                {
                    failed = ex;
                }
                ready.Set();
                if (failed == null)
                {
                    Application.Run();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            if (failed != null)
            {
                throw new InvalidOperationException("The UI thread could not start (no X display?)", failed);
            }
            marshal = control;
        }

        public static T Call<T>(Func<T> func)
        {
            return (T)marshal.Invoke(func);
        }

        public static void Do(Action action)
        {
            marshal.Invoke(action);
        }

        /// <summary>Runs the action on the UI thread without waiting, e.g. a click that opens a modal dialog.</summary>
        public static void Post(Action action)
        {
            Interlocked.Increment(ref running);
            marshal.BeginInvoke(new Action(() =>
            {
                try { action(); }
                catch (Exception ex) { posted = ex; }
                finally { Interlocked.Decrement(ref running); }
            }));
        }

        /// <summary>True while a posted action runs, e.g. a click whose modal dialog has not returned yet.</summary>
        public static bool Busy => Volatile.Read(ref running) > 0;

        /// <summary>Posts a click on the owner's button, so a modal dialog it opens leaves the test free.</summary>
        public static void Click(object owner, string button)
        {
            Post(() => Get<Button>(owner, button).PerformClick());
        }

        public static void WaitFor(Func<bool> condition, string what, int timeoutMs = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!Call(condition))
            {
                if (posted != null)
                {
                    var ex = posted;
                    posted = null;
                    throw new Exception("UI action failed while waiting for " + what, ex);
                }
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Timed out waiting for " + what);
                }
                Thread.Sleep(50);
            }
        }

        public static T WaitForForm<T>(Func<T, bool> match = null) where T : Form
        {
            T form = null;
            WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)))) != null, typeof(T).Name);
            return form;
        }

        /// <summary>Waits for a MyMessageBox, presses OK (or Cancel) with the left button and returns its message.</summary>
        public static string CloseMessageBox(string button = "mBtnOK")
        {
            var box = WaitForForm<MyMessageBox>();
            return Call(() =>
            {
                string message = Get<Label>(box, "mLabelMessage").Text;
                if (!Get<Control>(box, button).Visible)
                {
                    button = "mBtnOK1";
                }
                MouseUp(Get<Control>(box, button));
                return message;
            });
        }

        /// <summary>Raises MouseUp with the left button, as a click on a skin button does.</summary>
        public static void MouseUp(Control control)
        {
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        public static T Get<T>(object owner, string field)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (info != null)
                {
                    return (T)info.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static object Run(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(owner, args);
        }
    }
}
