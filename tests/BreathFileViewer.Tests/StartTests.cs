/*
 * Checks that a new Form1 shows its title, menus, four charts with their series and the side
 * panel, and that File > Exit ends a running message loop. The assembly attribute below runs all
 * test classes one at a time, which keeps Ui.Answer, scanning every open modal form of the
 * process, from answering another test's dialogs.
 */
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BreathFileViewer.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsMenuChartsAndSidePanel()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.Equal("BreathZoom 1.0", form.Text);
                Assert.Equal(new[] { "&File", "Edit" }, form.MainMenuStrip.Items.Cast<System.Windows.Forms.ToolStripItem>().Select(i => i.Text));
                string[] charts = { "chartR12Extend", "chartXYZExtend", "chartR12Zoom", "chartXYZZoom" };
                // Series names in order; the zoom chart adds Peaks and SumThoAbd to the two belts.
                string[][] series = { new[] { "Abd", "Tho" }, new[] { "X", "Y", "Z" }, new[] { "Abd", "Tho", "Peaks", "SumThoAbd" }, new[] { "X", "Y", "Z" } };
                for (int i = 0; i < charts.Length; i++)
                {
                    Chart chart = Ui.Get<Chart>(form, charts[i]);
                    Assert.True(chart.Visible);
                    Assert.Equal("ChartArea1", chart.ChartAreas[0].Name);
                    Assert.Equal(series[i], chart.Series.Select(s => s.Name));
                }
                Assert.True(Ui.Get<System.Windows.Forms.Panel>(form, "panel1").Visible);
            }
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            Form1 form = new Form1();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The timer is created before Run, so its Tick fires inside the loop Run pumps and
                // clicks Exit there.
                timer.Tick += (s, e) => Ui.Get<System.Windows.Forms.ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
                timer.Start();
                System.Windows.Forms.Application.Run(form);
            }
            // Run returns only once the form has closed, and closing a shown form disposes it.
            Assert.True(form.IsDisposed);
        }
    }
}
