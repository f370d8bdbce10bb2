/*
 * Feeds hand-built sample sequences to the form's detector and checks when it stops searching for
 * a high, which highs it marks in the zoom window, and how many possible-apnea boxes a generated
 * recording gets. SearchesHighAfter and Marks each reset the detector with Init_algorithms first,
 * so one form can run several sequences in a row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace BreathFileViewer.Tests
{
    /// <summary>
    /// The peak detector that marks breath highs, and the possible apnea it finds.
    /// </summary>
    public class DetectorTests
    {
        /// <summary>
        /// Yields from from to to, both included, in steps of 10; for example 0, 10, ..., 100 is 11
        /// values. The two ends must differ by a multiple of 10, or the loop never reaches its stop
        /// value.
        /// </summary>
        static IEnumerable<int> Ramp(int from, int to)
        {
            int step = from < to ? 10 : -10;
            for (int v = from; v != to + step; v += step) { yield return v; }
        }

        static bool SearchesHighAfter(Form1 form, IEnumerable<int> samples)
        {
            Ui.Call(form, "Init_algorithms");
            foreach (int sample in samples) { Ui.Call(form, "FindFeatures_NormalizedSample", sample); }
            return Ui.Get<bool>(form, "searchhighest");
        }

        /// <summary>
        /// Runs the zoom pass over the samples and returns the marked highs.
        /// </summary>
        static List<int> Marks(Form1 form, IEnumerable<int> samples)
        {
            Series marks = Ui.Get<Chart>(form, "chartR12Zoom").Series[3];
            List<int> detected = Ui.Get<List<int>>(form, "ZoomFeatureList");
            marks.Points.Clear();
            detected.Clear();
            // The pass leaves out the last sample.
            foreach (int sample in samples.Concat(new[] { 0 }))
            {
                // Each sample goes into ZoomFeatureList, and also into series 3 as an empty point
                // with that sample as Y.
                detected.Add(sample);
                marks.Points[marks.Points.AddXY("", sample)].IsEmpty = true;
            }
            Ui.Call(form, "Init_algorithms");
            Ui.Call(form, "FindFeaturesZoomWindow");
            return Ui.Marks(marks);
        }

        [Fact]
        public void HighIsConfirmedAfterASixUnitDropHeldThreeSamples()
        {
            using (Form1 form = new Form1())
            {
                IEnumerable<int> rise = Ramp(0, 100);
                // After the rise peaks at 100, the drops to 98 and 96 keep it searching. 93, 7
                // below the peak at the third sample, confirms the high, while 95 and 95, only 5
                // below, do not.
                Assert.True(SearchesHighAfter(form, rise.Concat(new[] { 98, 96 })));
                Assert.False(SearchesHighAfter(form, rise.Concat(new[] { 98, 96, 93 })));
                Assert.True(SearchesHighAfter(form, rise.Concat(new[] { 98, 96, 95, 95 })));
                // Larger drops still need a third sample: 90 and 80 leave it searching, and 70
                // ends the search.
                Assert.True(SearchesHighAfter(form, rise.Concat(new[] { 90, 80 })));
                Assert.False(SearchesHighAfter(form, rise.Concat(new[] { 90, 80, 70 })));
            }
        }

        [Fact]
        public void HighsAreReportedFromTheSecondOnWithPlateausResolved()
        {
            using (Form1 form = new Form1())
            {
                // High plateau at 10..14, low plateau at 24..30, high plateau at 40..44.
                int[] cycle = Ramp(0, 100).Concat(Enumerable.Repeat(100, 4)).Concat(Ramp(90, 0)).Concat(Enumerable.Repeat(0, 6))
                    .Concat(Ramp(10, 100)).Concat(Enumerable.Repeat(100, 4)).ToArray();
                Assert.Empty(Marks(form, cycle.Concat(new[] { 90, 80 })));
                // The high plateaus end at indices 14 and 44, which are 30 apart and give
                // breathperiod 30; lowpeakindex 27 is the middle of the low plateau at 24..30.
                // Neither high is marked until 70 confirms the second one.
                Assert.Equal(new[] { 14, 44 }, Marks(form, cycle.Concat(new[] { 90, 80, 70 })));
                Assert.Equal(27, Ui.Get<byte>(form, "lowpeakindex"));
                Assert.Equal(30, Ui.Get<int>(form, "breathperiod"));
            }
        }

        [Fact]
        public void PossibleApneaBoxesCyclesLongerThan100Samples()
        {
            using (Form1 form = Ui.Open(Ui.Recording(period: 125)))
            {
                Ui.Get<Button>(form, "button1").PerformClick();
                List<RectangleAnnotation> boxes = Ui.Get<List<RectangleAnnotation>>(form, "ApneaList");
                // A 125-line cycle is longer than 100, so each cycle gets a green box. 125 lines
                // are 62.5 overview points, so consecutive boxes are 62 or 63 apart.
                Assert.Equal(39, boxes.Count);
                Assert.All(boxes, box => Assert.Equal(System.Drawing.Color.Green, box.LineColor));
                Assert.All(boxes.Zip(boxes.Skip(1), (a, b) => b.X - a.X), d => Assert.InRange(d, 62, 63));
                // The boxes are also the overview chart's annotations, in the same order.
                Assert.Equal(boxes.Cast<Annotation>(), Ui.Get<Chart>(form, "chartR12Extend").Annotations);
            }
            using (Form1 form = Ui.Open(Ui.Recording(period: 100)))
            {
                Ui.Get<Button>(form, "button1").PerformClick();
                // Cycles of exactly 100 lines give no box.
                Assert.Empty(Ui.Get<List<RectangleAnnotation>>(form, "ApneaList"));
            }
        }
    }
}
