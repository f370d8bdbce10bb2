/*
 * Checks the side panel's effect on the per-sample lists and the charts of a shown Form1: the
 * remove-offset checkbox, the smoothing strength, the BPM channel and the zoom source. Each test
 * flips a control and then rereads the form's private lists and coefficients through Ui. Most
 * checks compare against the raw lists or against values derived from the generated sine
 * recording. The last test calls HPF1 and LPF1 directly, with state set by reflection, to trace
 * the float filters by hand.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace BreathFileViewer.Tests
{
    /// <summary>
    /// The side panel: remove offset, smoothing, the BPM channel and the raw zoom, and the float
    /// filters under them.
    /// </summary>
    public class FilterTests
    {
        /// <summary>
        /// Peak-to-peak range over samples 2500 onward, after a filter started at the first sample
        /// has settled.
        /// </summary>
        static int Swing(List<int> values)
        {
            return values.Skip(2500).Max() - values.Skip(2500).Min();
        }

        [Fact]
        public void RemoveOffsetTurnsTheHighPassOffAndOn()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                CheckBox offset = Ui.Get<CheckBox>(form, "HPFcheckbox");
                List<int> raw = Ui.Get<List<int>>(form, "R1orgList");
                // Unchecking must leave R1list equal to the raw list while alphaHPF reads 0.002.
                offset.Checked = false;
                Assert.Equal(0.002, Ui.Get<float>(form, "alphaHPF"), 6);
                Assert.Equal(raw, Ui.Get<List<int>>(form, "R1list"));
                // Overview point 10 covers samples 20 and 21 and, unfiltered, shows the lower of
                // the two.
                Assert.Equal(System.Math.Min(raw[20], raw[21]), Ui.Y(Ui.Get<Chart>(form, "chartR12Extend").Series[0].Points[10]));

                offset.Checked = true;
                List<int> filtered = Ui.Get<List<int>>(form, "R1list");
                // The generated belt swings 1000 ± 200, so with the offset removed it must sit
                // roughly ±200 around zero.
                Assert.InRange(filtered.Skip(2500).Max(), 150, 250);
                Assert.InRange(filtered.Skip(2500).Min(), -250, -150);
                // With the filter on, overview point 1000 must equal filtered sample 2000.
                Assert.Equal(filtered[2000], Ui.Y(Ui.Get<Chart>(form, "chartR12Extend").Series[0].Points[1000]));
            }

            // Toggled before a recording is open, when no rate is known, the coefficient keeps its
            // value and the high-pass still removes the offset of the recording opened next.
            using (Form1 form = new Form1())
            {
                form.Show();
                CheckBox offset = Ui.Get<CheckBox>(form, "HPFcheckbox");
                offset.Checked = false;
                offset.Checked = true;
                // The menu is clicked here directly because Ui.Open would build a separate form.
                Ui.Answer(Ui.Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick, Ui.Recording());
                Assert.Equal(0.005, Ui.Get<float>(form, "alphaHPF"), 6);
                List<int> filtered = Ui.Get<List<int>>(form, "R1list");
                Assert.InRange(filtered.Skip(2500).Max(), 150, 250);
                Assert.InRange(filtered.Skip(2500).Min(), -250, -150);
            }
        }

        [Fact]
        public void SmoothingLowersTheSwingByStrength()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                int none = Swing(Ui.Get<List<int>>(form, "R1list"));
                Ui.Get<RadioButton>(form, "radioSmoothLight").Checked = true;
                // Light smoothing sets alphaLPF to 0.06 and strong to 0.024; the smaller
                // coefficient must give the smaller swing.
                Assert.Equal(0.06, Ui.Get<float>(form, "alphaLPF"), 6);
                int light = Swing(Ui.Get<List<int>>(form, "R1list"));
                Ui.Get<RadioButton>(form, "radioSmoothStrong").Checked = true;
                Assert.Equal(0.024, Ui.Get<float>(form, "alphaLPF"), 6);
                int strong = Swing(Ui.Get<List<int>>(form, "R1list"));
                Ui.Get<RadioButton>(form, "radioSmoothNone").Checked = true;
                Assert.True(none > light && light > strong, none + " > " + light + " > " + strong);
                // Going back to none must restore the first swing within 4 units.
                Assert.InRange(Swing(Ui.Get<List<int>>(form, "R1list")), none - 4, none + 4);
            }
        }

        [Fact]
        public void BpmChannelChoosesTheDetectedSignalAndTheSeriesShown()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                Series[] zoom = Ui.Get<Chart>(form, "chartR12Zoom").Series.ToArray();
                // These references are taken once and compared after each toggle, so the checks
                // follow the form only while it refills these same list objects.
                List<int> detected = Ui.Get<List<int>>(form, "ZoomFeatureList");
                List<int> abd = Ui.Get<List<int>>(form, "R1list");
                List<int> tho = Ui.Get<List<int>>(form, "R2list");

                Ui.Get<RadioButton>(form, "radioTho").Checked = true;
                Assert.Equal(tho.Take(400), detected);
                // Zoom series are Abd, Tho, Peaks and SumThoAbd; with Tho chosen, the sum moves to
                // the secondary axis and Peaks is hidden.
                Assert.Equal(AxisType.Secondary, zoom[3].YAxisType);
                Assert.Equal(new[] { true, true, false, true }, zoom.Select(s => s.Enabled));
                // A breath every 125 rows peaks near rows 31, 156 and 281 inside the 400-sample
                // window, hence three marks.
                Assert.Equal(3, Ui.Marks(zoom[3]).Count);

                Ui.Get<RadioButton>(form, "radioAbdTho").Checked = true;
                // Integer average of the two belts over the first 400 samples.
                Assert.Equal(abd.Zip(tho, (a, t) => (a + t) / 2).Take(400), detected);
                Assert.Equal(AxisType.Primary, zoom[3].YAxisType);
                Assert.Equal(new[] { false, false, true, true }, zoom.Select(s => s.Enabled));
                // Peaks then plots the detected values themselves.
                Assert.Equal(detected.Select(v => (double)v), zoom[2].Points.Select(Ui.Y));
                Assert.Equal(3, Ui.Marks(zoom[3]).Count);
            }
        }

        [Fact]
        public void ZoomWindowShowsOriginalOrFilteredData()
        {
            using (Form1 form = Ui.Open(Ui.Recording()))
            {
                List<int> detected = Ui.Get<List<int>>(form, "ZoomFeatureList");
                Series abd = Ui.Get<Chart>(form, "chartR12Zoom").Series[0];
                Ui.Get<RadioButton>(form, "radioButtonZoomOriginal").Checked = true;
                List<int> raw = Ui.Get<List<int>>(form, "R1orgList");
                // Original feeds raw R1orgList to both the detection and the Abd series.
                Assert.Equal(raw.Take(400), detected);
                Assert.Equal(raw.Take(400).Select(v => (double)v), abd.Points.Select(Ui.Y));
                Assert.Equal(3, Ui.Marks(Ui.Get<Chart>(form, "chartR12Zoom").Series[3]).Count);

                Ui.Get<RadioButton>(form, "radioButtonZoomFiltered").Checked = true;
                Assert.Equal(Ui.Get<List<int>>(form, "R1list").Take(400), detected);
            }
        }

        [Fact]
        public void FloatFiltersAverageAndReseedOnLargeSteps()
        {
            using (Form1 form = new Form1())
            {
                Ui.Set(form, "alphaHPF", 0.002f);
                Ui.Set(form, "prevOutputHPF1", 500f);
                // Returns 10, and the state moves by alpha times the difference: 500 + 0.002 × 10
                // = 500.02.
                Assert.Equal(10, Ui.Call(form, "HPF1", 510));
                Assert.Equal(500.02f, Ui.Get<float>(form, "prevOutputHPF1"));
                // A jump from about 500 to 1000 counts as a large step: the state is reseeded and
                // the output is 0.
                Assert.Equal(0, Ui.Call(form, "HPF1", 1000));

                Ui.Set(form, "alphaLPF", 0.1f);
                Ui.Set(form, "prevOutputLPF1", 100f);
                // 100 + 0.1 × (110 − 100) = 101.
                Assert.Equal(101, Ui.Call(form, "LPF1", 110));
                // From 101 to 600 is a large step, so the output jumps straight to the input.
                Assert.Equal(600, Ui.Call(form, "LPF1", 600));
            }
        }
    }
}
