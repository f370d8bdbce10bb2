using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace BreathFileViewer.Tests
{
    /// <summary>
    /// Moving through a recording: the overview cursor, freezing it, the zoom cursor with its BPM,
    /// the arrow keys and the zoom size.
    /// </summary>
    public class CursorTests
    {
        /// <summary>
        /// Moves the mouse over the overview to the pixel of a point and returns the point the
        /// cursor took.
        /// </summary>
        internal static int Hover(Chart chart, double point)
        {
            Ui.Mouse(chart, "Move", chart.ChartAreas[0].AxisX.ValueToPixelPosition(point), 100);
            // The chart rounds the X value under the pixel to a whole number, so this cast loses
            // nothing; callers still allow a point or two of slack for pixel rounding.
            return (int)chart.ChartAreas[0].CursorX.Position;
        }

        [Fact]
        public void OverviewCursorFollowsTheMouse()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                Chart overview = Ui.Get<Chart>(form, "chartR12Extend");
                Image picture = Ui.Get<PictureBox>(form, "pictureBox1").Image;
                int point = Hover(overview, 1300);
                // Pixel rounding can put the cursor near 1300 rather than on it, so the check uses
                // a range and the checks below reuse the point that was reached.
                Assert.InRange(point, 1298, 1302);
                Assert.Equal(point, Ui.Get<Chart>(form, "chartXYZExtend").ChartAreas[0].CursorX.Position);
                Assert.Equal(2 * point - 200, Ui.Get<int>(form, "zoomfrom"));
                // Zoom series 0 holds R1list from zoomfrom on, so its point 10 is the list entry
                // at zoomfrom + 10.
                Assert.Equal(Ui.Get<List<int>>(form, "R1list")[2 * point - 200 + 10], Ui.Y(Ui.Get<Chart>(form, "chartR12Zoom").Series[0].Points[10]));
                Assert.Equal("Time at cursor: 2024-03-01 10:01:40", Ui.Get<Label>(form, "labelTimeTagCursor").Text);
                Assert.Equal("Line nr: " + 2 * point, Ui.Get<Label>(form, "labelLineNr").Text);
                Assert.StartsWith("\u2283 Ax50 Ay900 Az-100 x" + 2 * point, Ui.Get<Label>(form, "OrientationLabel").Text);
                // Hovering must put a new Image object in the picture box, not the one read before
                // the move.
                Assert.NotSame(picture, Ui.Get<PictureBox>(form, "pictureBox1").Image);
            }

            // In a recording shorter than the zoom window, the window starts at 0 wherever the
            // cursor is.
            using (Form1 form = Ui.Open(Ui.Recording(300)))
            {
                Hover(Ui.Get<Chart>(form, "chartR12Extend"), 250);
                // 300 lines cannot fill the zoom window, so its start stays at 0, and the marks
                // series holds 299 points, one fewer than the lines.
                Assert.Equal(0, Ui.Get<int>(form, "zoomfrom"));
                Assert.Equal(299, Ui.Get<Chart>(form, "chartR12Zoom").Series[3].Points.Count);
            }
        }

        [Fact]
        public void ClickFreezesTheOverviewCursorUntilTheZoomIsEntered()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                Chart overview = Ui.Get<Chart>(form, "chartR12Extend");
                int point = Hover(overview, 1300);
                // A left click at the same spot sets R12Clicked; after that, hovering elsewhere
                // leaves both the cursor and zoomfrom where they were.
                Ui.Mouse(overview, "Click", overview.ChartAreas[0].AxisX.ValueToPixelPosition(1300), 100, MouseButtons.Left);
                Assert.True(Ui.Get<bool>(form, "R12Clicked"));
                Assert.Equal(point, Hover(overview, 500));
                Assert.Equal(2 * point - 200, Ui.Get<int>(form, "zoomfrom"));

                // A mouse move over the zoom chart clears the freeze, so the overview cursor
                // follows the mouse again.
                Ui.Mouse(Ui.Get<Chart>(form, "chartR12Zoom"), "Move", 600, 100);
                Assert.False(Ui.Get<bool>(form, "R12Clicked"));
                Assert.InRange(Hover(overview, 500), 498, 502);
            }
        }

        [Fact]
        public void ZoomCursorShowsTheBreathRateAfterTheFirstBlock()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                int point = Hover(Ui.Get<Chart>(form, "chartR12Extend"), 1300);
                int zoomfrom = 2 * point - 200;
                Assert.InRange(Ui.Number(Ui.Get<Label>(form, "BPMZoom")), 11.5, 12.5);

                Chart zoom = Ui.Get<Chart>(form, "chartR12Zoom");
                Label atCursor = Ui.Get<Label>(form, "BPMCycleOutput");
                // The zoom cursor's index maps to file line zoomfrom + index, for both the time
                // tag and the line number.
                Ui.Mouse(zoom, "Move", zoom.ChartAreas[0].AxisX.ValueToPixelPosition(200), 100);
                int index = (int)zoom.ChartAreas[0].CursorX.Position;
                Assert.Equal("Time at cursor: " + Ui.Get<List<string>>(form, "Timetags")[zoomfrom + index], Ui.Get<Label>(form, "labelTimeTagCursor").Text);
                Assert.Equal("Line nr: " + (zoomfrom + index), Ui.Get<Label>(form, "labelLineNr").Text);
                Assert.InRange(Ui.Number(atCursor), 11.5, 12.5);

                // Clearing the label first shows that the mouse press itself writes the rate
                // again, and that the text is not left over from the earlier move.
                atCursor.Text = "";
                Ui.Mouse(zoom, "Down", zoom.ChartAreas[0].AxisX.ValueToPixelPosition(100), 100, MouseButtons.Left);
                Assert.InRange(zoom.ChartAreas[0].CursorX.Position, 98, 102);
                Assert.InRange(Ui.Number(atCursor), 11.5, 12.5);
            }
        }

        [Fact]
        public void ArrowKeysStepTheWindowByAThird()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                Chart overview = Ui.Get<Chart>(form, "chartR12Extend");
                int point = Hover(overview, 1300);
                // One step is 133 lines, a third of the window. The overview cursor moves 67
                // points, half of 133 rounded up, and the second overview chart moves with it.
                Ui.Key(form, Keys.Right);
                Assert.Equal(2 * point + 133, Ui.Get<int>(form, "ChartR12Extend_index"));
                Assert.Equal(2 * point + 133 - 200, Ui.Get<int>(form, "zoomfrom"));
                Assert.Equal(point + 67, overview.ChartAreas[0].CursorX.Position);
                Assert.Equal(point + 67, Ui.Get<Chart>(form, "chartXYZExtend").ChartAreas[0].CursorX.Position);
                Ui.Key(form, Keys.Left);
                Assert.Equal(2 * point, Ui.Get<int>(form, "ChartR12Extend_index"));
                Assert.Equal(point, overview.ChartAreas[0].CursorX.Position);
            }
        }

        [Fact]
        public void ZoomSizeSnapsToStepsOf200()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                TrackBar size = Ui.Get<TrackBar>(form, "ZoomTrackBar");
                // Both 700 and 500 lie halfway between steps of 200: 700 goes up to 800 and 500
                // goes down to 400. ZoomLength and the marks series follow the snapped value.
                size.Value = 700;
                Assert.Equal(800, size.Value);
                Assert.Equal(800, Ui.Get<int>(form, "ZoomLength"));
                Assert.Equal(800, Ui.Get<Chart>(form, "chartR12Zoom").Series[3].Points.Count);
                // 800 samples shown as 32 sec means 25 samples per second.
                Assert.Equal("32 sec", Ui.Get<Label>(form, "labelZoomValue").Text);
                size.Value = 500;
                Assert.Equal(400, size.Value);
                Assert.Equal(400, Ui.Get<int>(form, "ZoomLength"));
            }
        }
    }
}
