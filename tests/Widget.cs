using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Weather;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Weather.Tests
{
    /// <summary>
    /// Runs the widget in the test's thread as Program.Main does, against the local server of
    /// stubs/ (http_proxy) and the user32/gdi32 stand-in, which writes each picture put on the
    /// layered window to LAYERED_WINDOW_PNG. Each test starts from the default settings, kept in a
    /// folder of its own.
    /// </summary>
    public class Widget : IDisposable
    {
        static readonly string folder = Path.Combine(Path.GetTempPath(), "weather-tests-" + Guid.NewGuid());
        static readonly string png = Path.Combine(folder, "widget.png");

        static Widget()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            Environment.SetEnvironmentVariable("LAYERED_WINDOW_PNG", png);
        }

        public Widget()
        {
            Properties.Settings.Default.Reset();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
        }

        public static frmWeather Start()
        {
            frmWeather form = new frmWeather();
            form.Show();
            Pump(300);
            return form;
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, any).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, any).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, any).Invoke(o, args);
        }

        public static void Click(frmWeather form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
            Pump(50);
        }

        /// <summary>
        /// The last picture put on the widget's window.
        /// </summary>
        public static Bitmap Picture()
        {
            using (Bitmap file = new Bitmap(png))
                return new Bitmap(file);
        }

        public static int RedPixels(Bitmap b)
        {
            int n = 0;
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                {
                    Color c = b.GetPixel(x, y);
                    if (c.R > 200 && c.G < 60 && c.B < 60) n++;
                }
            return n;
        }

        /// <summary>
        /// Runs the action, which opens a modal form (a dialog or a message box); inside is
        /// called with that form, which is closed afterwards. Returns the form.
        /// </summary>
        public static Form WhileModal(Action action, Action<Form> inside)
        {
            Form modal = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal == null)
                    return;
                timer.Stop();
                inside(modal);
                modal.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            Pump(50);
            return modal;
        }

        /// <summary>
        /// Runs the action, which shows a message box, closes it and returns its text.
        /// </summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            WhileModal(action, box => text = Get<string>(box, "msgbox_text"));
            return text;
        }
    }
}
