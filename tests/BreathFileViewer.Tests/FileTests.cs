/*
 * Checks File > Save Selection, Save All and Edit > Remove Selection on generated recordings. Each
 * test makes a selection on the overview chart, either by a left-button drag or by setting its X
 * cursor directly. It then clicks a menu item while Ui.Answer fills in any file dialog. Results
 * are checked on the written CSV, on the form's lists read by reflection and on the overview
 * chart. Overview x positions stand for pairs of samples, so selection bounds are doubled to get
 * sample indices.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace BreathFileViewer.Tests
{
    /// <summary>
    /// Saving all or a selection of a recording, and removing a selection.
    /// </summary>
    public class FileTests
    {
        /// <summary>
        /// Drags the left button over the overview between two points; returns the selection.
        /// </summary>
        static int[] Select(Form1 form, double from, double to)
        {
            Chart overview = Ui.Get<Chart>(form, "chartR12Extend");
            Axis axis = overview.ChartAreas[0].AxisX;
            // Pixels come from the axis's own ValueToPixelPosition, so the drag lands on the
            // wanted values at any chart size; rounding to whole pixels is why callers allow a
            // couple of units of slack.
            Ui.Mouse(overview, "Down", axis.ValueToPixelPosition(from), 100, MouseButtons.Left);
            Ui.Mouse(overview, "Move", axis.ValueToPixelPosition(to), 100, MouseButtons.Left);
            Ui.Mouse(overview, "Up", axis.ValueToPixelPosition(to), 100, MouseButtons.Left);
            // The cursor keeps the drag direction: dragging from 1000 to 251 gives SelectionStart
            // near 1000 and SelectionEnd near 251.
            return new[] { (int)overview.ChartAreas[0].CursorX.SelectionStart, (int)overview.ChartAreas[0].CursorX.SelectionEnd };
        }

        static string Menu(Form1 form, string item, string path = null)
        {
            // Message box texts come back joined by '|', so an empty string means no message box
            // was shown.
            return string.Join("|", Ui.Answer(Ui.Get<ToolStripMenuItem>(form, item).PerformClick, path));
        }

        [Fact]
        public void SaveSelectionWritesTheRowsUnderIt()
        {
            string path = Ui.Recording();
            // GetTempFileName creates an empty file, so the extra .csv suffix gives a name that
            // does not exist yet.
            string saved = Path.GetTempFileName() + ".csv";
            using (Form1 form = Ui.Open(path))
            {
                int[] selection = Select(form, 1000, 251);
                Assert.InRange(selection[0], 998, 1002);
                Assert.InRange(selection[1], 249, 253);
                Assert.Equal("", Menu(form, "saveSelectionToolStripMenuItem", saved));
                string[] rows = File.ReadAllLines(saved);
                int first = 2 * selection[1];
                Assert.Equal(2 * (selection[0] - selection[1]), rows.Length);
                Assert.Equal(File.ReadLines(path).Skip(first + 1).Take(rows.Length - 1), rows.Skip(1));
                // Row 0 is checked only by its sixth field, against the form's Timetags entry for
                // sample first.
                Assert.Equal(Ui.Get<List<string>>(form, "Timetags")[first], rows[0].Split(',')[5]);
            }
        }

        [Fact]
        public void SaveSelectionRefusesUnder300Samples()
        {
            string saved = Path.GetTempFileName() + ".csv";
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                // 140 overview units are 280 samples, under the 300 the save asks for.
                Select(form, 250, 390);
                Assert.Equal("Selection must be 300+ samples", Menu(form, "saveSelectionToolStripMenuItem", saved));
                Assert.False(File.Exists(saved));
            }
        }

        [Fact]
        public void SaveAllWritesAFileThatOpensWithTheSameData()
        {
            string path = Ui.Recording(change: (i, row) => i == 300 ? "x" : row);
            string saved = Path.GetTempFileName() + ".csv";
            List<string> messages;
            // The out overload does not fail on message boxes, so a message about the unparseable
            // row 300 is tolerated.
            using (Form1 form = Ui.Open(path, out messages))
            {
                Assert.Equal("", Menu(form, "saveAllToolStripMenuItem", saved));
                // The saved file must repeat row 299 in place of the bad row and keep every other
                // line unchanged.
                Assert.Equal(File.ReadLines(path).Take(300).Concat(File.ReadLines(path).Skip(299).Take(1)).Concat(File.ReadLines(path).Skip(301)), File.ReadLines(saved));
                // Ui.Open(saved) also asserts that the saved file opens without any message.
                using (Form1 again = Ui.Open(saved))
                {
                    foreach (string list in new[] { "R1orgList", "R2orgList", "Xlist", "Ylist", "Zlist" })
                    {
                        Assert.Equal(Ui.Get<List<int>>(form, list), Ui.Get<List<int>>(again, list));
                    }
                    foreach (string list in new[] { "Timetags", "PacketnrList", "TempList", "EventList" })
                    {
                        Assert.Equal(Ui.Get<List<string>>(form, list), Ui.Get<List<string>>(again, list));
                    }
                }
            }
        }

        [Fact]
        public void RemoveSelectionCutsTheRowsFromEveryList()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                List<string> tags = Ui.Get<List<string>>(form, "Timetags").ToList();
                int[] selection = Select(form, 500, 1000);
                // Dragged left to right, bounds near 500 and 1000 give from 1000 and range 1001,
                // so samples 1000 to 2000 go and 3999 of 5000 remain.
                int from = 2 * selection[0];
                int range = 2 * selection[1] - from + 1;
                Assert.Equal("", Menu(form, "removeSelectionToolStripMenuItem"));
                Assert.All(Ui.Lengths(form), n => Assert.Equal(5000 - range, n));
                Assert.Equal(tags[from + range], Ui.Get<List<string>>(form, "Timetags")[from]);
                // Generated packet numbers equal the row index, so the first row after the cut
                // carries from + range.
                Assert.Equal((from + range).ToString(), Ui.Get<List<string>>(form, "PacketnrList")[from]);
                Assert.Equal(4999 - range, Ui.Get<Chart>(form, "chartR12Extend").Series[0].Points.Count + 1);
                VerticalLineAnnotation cut = Ui.Get<List<VerticalLineAnnotation>>(form, "VAlist").Single();
                Assert.Equal(from, cut.X);
                Assert.Equal(System.Drawing.Color.Black, cut.LineColor);
            }
        }

        [Fact]
        public void RemoveSelectionIsClippedAtTheEnd()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                var cursor = Ui.Get<Chart>(form, "chartR12Extend").ChartAreas[0].CursorX;
                cursor.SelectionStart = 2600;
                cursor.SelectionEnd = 2400;
                Assert.Equal("", Menu(form, "removeSelectionToolStripMenuItem"));
                // 2 × 2400 = 4800 up to 2 × 2600 = 5200 runs past the 5000 rows, so only samples
                // 4800 to 4999 go, leaving 4800 that end at packet 4799.
                Assert.All(Ui.Lengths(form), n => Assert.Equal(4800, n));
                Assert.Equal("4799", Ui.Get<List<string>>(form, "PacketnrList").Last());
            }
        }
    }
}
