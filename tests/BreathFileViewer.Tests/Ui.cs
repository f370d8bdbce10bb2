using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace BreathFileViewer.Tests
{
    /// <summary>
    /// Drives Form1 the way a user does: dialogs answered, mouse events at pixels, keys, and
    /// private state read by reflection.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        /// <summary>
        /// Runs the action while a timer answers each dialog it opens: a file dialog gets the path
        /// typed into its file-name box and its Open/Save button pressed, a message box gets OK.
        /// Returns the texts of the message boxes.
        /// </summary>
        public static List<string> Answer(Action action, string path = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
                    {
                        List<Control> controls = dialog.Controls.Cast<Control>().ToList();
                        if (dialog.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add(Get<string>(dialog, "msgbox_text"));
                            controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        }
                        else
                        {
                            controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                            controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                        }
                    }
                };
                timer.Start();
                // Mono's file dialog falls back to ~/Desktop when its last folder is gone; if that is
                // missing too it shows a message box from inside the Tick above, and the run never ends.
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                action();
            }
            return messages;
        }

        /// <summary>
        /// Raises a mouse event ("Move", "Down", "Up" or "Click") on the control at a pixel.
        /// </summary>
        public static void Mouse(Control control, string kind, double x, int y, MouseButtons button = MouseButtons.None)
        {
            MethodInfo raise = typeof(Control).GetMethod("OnMouse" + kind, Any);
            raise.Invoke(control, new object[] { new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, (int)Math.Round(x), y, 0) });
        }

        public static void Key(Form form, Keys key)
        {
            Message message = new Message();
            Call(form, "ProcessCmdKey", message, key);
        }

        /// <summary>
        /// Writes a recording: 25 rows a second, a tag on the first row of each 10-second block,
        /// a breath every period rows (125, 5 seconds, by default) on both belts and the accelerometer
        /// mostly on Y.
        /// change may rewrite a row.
        /// </summary>
        public static string Recording(int rows = 5000, int period = 125, Func<int, string, string> change = null)
        {
            DateTime start = new DateTime(2024, 3, 1, 10, 0, 0);
            string path = Path.Combine(Path.GetTempPath(), "bz-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, Enumerable.Range(0, rows).Select(i =>
            {
                double wave = Math.Sin(2 * Math.PI * i / period);
                string tag = i % 250 == 0 ? start.AddSeconds(i / 25).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : "";
                string row = string.Format("{0},{1},50,900,-100,{2},{3},30,0", (int)(1000 + 200 * wave), (int)(800 + 150 * wave), tag, i);
                return change == null ? row : change(i, row);
            }));
            return path;
        }

        /// <summary>
        /// Shows a new Form1 and opens the file through File &gt; Open; returns the message texts.
        /// </summary>
        public static Form1 Open(string path, out List<string> messages)
        {
            Form1 form = new Form1();
            form.Show();
            ToolStripMenuItem open = Get<ToolStripMenuItem>(form, "openToolStripMenuItem");
            messages = Answer(open.PerformClick, path);
            return form;
        }

        /// <summary>
        /// Lengths of every per-sample list.
        /// </summary>
        public static int[] Lengths(Form1 form)
        {
            string[] lists = { "R1orgList", "R2orgList", "R1list", "R2list", "Xlist", "Ylist", "Zlist", "Timetags", "PacketnrList", "TempList", "EventList" };
            return lists.Select(name => Get<System.Collections.IList>(form, name).Count).ToArray();
        }

        /// <summary>
        /// Indices of the points that are not empty: the marked highs in zoom Series[3].
        /// </summary>
        public static List<int> Marks(Series series)
        {
            return Enumerable.Range(0, series.Points.Count).Where(i => !series.Points[i].IsEmpty).ToList();
        }

        public static double Y(DataPoint point)
        {
            return Get<double>(point, "YValue");
        }

        /// <summary>
        /// The number after the colon of a label such as "BPM window: 12.00".
        /// </summary>
        public static double Number(Label label)
        {
            return double.Parse(label.Text.Split(':')[1]);
        }

        public static Form1 Open(string path)
        {
            List<string> messages;
            Form1 form = Open(path, out messages);
            Assert.Empty(messages);
            return form;
        }
    }
}
