/*
 * Reads a CSV recording of two breathing-belt channels and three accelerometer axes into parallel
 * per-sample lists, then drives two chart pairs: a min/max-decimated overview and a movable zoom
 * window. Every reload runs the same chain: raw lists, then optional high-pass and low-pass
 * filtering, then the overview with time-gap annotations, then a zoom redraw. In the zoom redraw,
 * a peak detector over a 256-slot ring buffer marks breath highs, and the spacing of those marks
 * gives breaths per minute. The sample rate comes from counting the rows that share one time tag,
 * with tags expected 10 seconds apart. The mouse and arrow keys move a centre sample index that
 * RedrawZoom turns into a window, and the same detector run over the whole abdominal signal marks
 * long cycles. All per-sample lists must keep the same length, because reading, saving and
 * removing index them in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Linq;
using System.Drawing;

namespace BreathFileViewer
{
    public partial class Form1 : Form
    {
        #region features
        /*                      */
        /*  Peak detectie       */
        /*                      */

        private enum ErrorColor {discontinue=0,formaterror=1,apnea=2};

        private byte extreme_val_counter;
        private byte extreme_val_suppressing=1;

        private bool ProcessZoomArea;
        private int duty_sum;
        private int dif_sum;
        private int per_sum;
        private float bpm_sum;
        private int amp_sum;
        private int DC_sum;
        private int feature_count;

        /// <summary>
        /// Holds the last 256 samples fed to the peak detector, addressed by byte slots. Indices
        /// wrap modulo 256 without checks, and every difference between slots uses the same byte
        /// arithmetic, so a distance is only meaningful below 256 samples.
        /// </summary>
        int[] circbuf = new int[256];           //circular buffer
        /// <summary>
        /// Slot of the sample being processed. It advances only after FindPeaks and the handlers
        /// have run, so inside them it is the current sample's slot.
        /// </summary>
        byte wptr = 0;
        /// <summary>
        /// Slot of the running maximum while searching for a high. After confirmation it is the
        /// chosen peak slot that OnHighestFound reads.
        /// </summary>
        byte highpeakindex = 1;
        int highpeakvalue;
        /// <summary>
        /// Value and slot of the previously confirmed high. OnHighestFound averages this value with
        /// the new high and measures the period from this slot.
        /// </summary>
        int prevhighpeakvalue;
        byte prevhighpeakindex;
        byte highpeakstartindex;

        /// <summary>
        /// Candidate low tracked during the low search. OnLowestFound copies it into lowpeakindex
        /// and lowpeakvalue once the low is confirmed.
        /// </summary>
        byte lowpeakindex_tmp = 1;
        int lowpeakvalue_tmp;
        int lowpeakvalue;
        byte lowpeakindex;
        byte prevlowpeakindex;

        /// <summary>
        /// First slot of the current lowest plateau. It moves only when a strictly lower sample
        /// arrives, so equal minima lengthen the plateau and the low is placed at its midpoint.
        /// </summary>
        byte lowpeakstartindex;

        /// <summary>
        /// A turning point counts only after the signal has moved at least this far (6 units) away
        /// from the tracked extreme.
        /// </summary>
        byte peak_amp_distance = 6;
        /// <summary>
        /// Features are reported only when inrush reaches maxinrush + 1, which is from the second
        /// confirmed high on, when a previous high exists to measure against.
        /// </summary>
        byte maxinrush = 1;
        byte inrush;            //breath must surpass threshold this number of times to activate
        /// <summary>
        /// Consecutive samples past the extreme needed before a peak is confirmed. peakduration
        /// counts them and is reset whenever a new extreme appears.
        /// </summary>
        byte maxpeakduration = 3;
        byte peakduration;


        /// <summary>
        /// While true, FindPeaks ignores the signal until it first turns upward, so a start on a
        /// falling slope is not taken as a high.
        /// </summary>
        bool firstfindhighpeak = true;
        /// <summary>
        /// Starts at 65535 so that the first sample always counts as falling.
        /// </summary>
        int prevdata = 65535;

        /// <summary>
        /// Detector phase: true while looking for a high, false while looking for a low. Each
        /// confirmed peak flips it.
        /// </summary>
        bool searchhighest = true;


        /*                      */
        /* Feature detection    */
        /*                      */

        int breathduty;
        /// <summary>
        /// Per-cycle shape values set in OnHighestFound. breathdif compares the areas of the rise
        /// and the fall, and breathduty is the area above the mid level; both are scaled by 50 and
        /// divided by the period in samples.
        /// </summary>
        int breathdif;
        int breathaverage;
        int breathperiod;
        int breathamplitude;

        /*                      */
        /*  LPF                 */
        /*                      */
        private byte lpfdivisor = 1;

        /// <summary>
        /// State of IIR_lowpass. With lpfdivisor 1, each call returns the integer mean of the
        /// previous state and the new input.
        /// </summary>
        private long lpftank;

        /*                      */
        /*  HPF                 */
        /*                      */
        private int disturb_stepvalue = 35;
        /// <summary>
        /// IIR_highpass moves its baseline 1/2^hpfdivisor of the way toward each input, here one
        /// eighth.
        /// </summary>
        private byte hpfdivisor = 3;
        /// <summary>
        /// Set by IIR_highpass when a jump larger than disturb_stepvalue forced the baseline. The
        /// shown code never clears it.
        /// </summary>
        private bool disturbed;


        /// <summary>
        /// Baseline of IIR_highpass, stored multiplied by 8 (shifted left by 3) to keep three
        /// fractional bits.
        /// </summary>
        private long hpftank;

        /// <summary>
        /// Returns the peak detector to its start state, so a new pass over a zoom window or the
        /// whole recording does not inherit peaks or slots from the last one. The float filters
        /// HPF1 to LPF2 and hpftank are not touched here.
        /// </summary>
        private void Init_algorithms()
        {
            wptr = 0;
            lowpeakvalue_tmp = 0;
            lowpeakindex_tmp = 1;
            highpeakvalue = 0;
            highpeakindex = 1;
            maxpeakduration = 3;
            peakduration = 0;
            firstfindhighpeak = true;
            prevdata = 65535;
            // Placeholder low until the first low is confirmed.
            lowpeakvalue = 65535;
            lowpeakindex = 0;
            prevhighpeakindex = 0;
            prevhighpeakvalue = 0;
            searchhighest = true;
            highpeakstartindex = 0;
            lowpeakstartindex = 0;
            extreme_val_counter = 0;
            lpftank = 0;
            inrush = 0;
            // Clears the ring so the area sums in OnHighestFound never read samples left over from
            // an earlier pass.
            for (int i = 0; i < 256; i++)
            {
                circbuf[i] = 0;
            }
        }

        /// <summary>
        /// Integer exponential smoother: state = (state*(2^d-1) + input) &gt;&gt; d, with d =
        /// lpfdivisor. With d = 1 and a zero state, inputs 10 then 20 return 5 and then 12.
        /// </summary>
        private short IIR_lowpass(int input)
        {
            lpftank *= (1 << lpfdivisor) - 1;
            lpftank += input;
            lpftank >>= lpfdivisor;
            return (short)lpftank;
        }

        /// <summary>
        /// Returns the baseline minus the input, so the result is the signal's swing around the
        /// baseline with its sign reversed. Example: baseline 100 (tank 800) and input 110 give
        /// tank (800*7 + 880) &gt;&gt; 3 = 810, and the result is 101 - 110 = -9.
        /// </summary>
        private int IIR_highpass(int input)
        {
            // A step of more than disturb_stepvalue snaps the baseline to 35 from the input first.
            // Baseline 100 and input 200 set the tank to 165<<3, the update gives 1355, and the
            // output is 169 - 200 = -31 instead of about -100.
            if (input - (hpftank >> 3) > disturb_stepvalue)
            {
                hpftank = (input - disturb_stepvalue) << 3;
                disturbed = true;
            }
            else if (input - (hpftank >> 3) < -disturb_stepvalue)
            {
                hpftank = (input + disturb_stepvalue) << 3;
                disturbed = true;
            }
            hpftank *= (1 << hpfdivisor) - 1;
            hpftank += input << 3;
            hpftank >>= hpfdivisor;
            return (int)((hpftank >> 3) - input);
        }

        /// <summary>
        /// Feeds one sample to the detector. The sample must be stored in circbuf before FindPeaks
        /// runs, because a confirmed peak reads its value back from the ring, possibly from this
        /// very slot.
        /// </summary>
        private void FindFeatures_NormalizedSample(int RIPfiltered)
        {
            circbuf[wptr] = RIPfiltered;
            byte peak = FindPeaks(RIPfiltered);
            if (peak == 0) { OnNoPeak(); }
            if (peak == 1) { OnLowestFound(); }
            if (peak == 2) { OnHighestFound(); }
            // Byte increment: slot 255 wraps to 0.
            wptr++;
        }

        private void OnNoPeak()
        {
        }

        /// <summary>
        /// Both offsets are taken before lowpeakindex is overwritten. So they describe the
        /// previously committed low and the unadjusted slot of the new low, as negative distances
        /// from the current sample.
        /// </summary>
        private void OnLowestFound()
        {
            // Negative distance back across the wrap. With wptr 3 and slot 250, (byte)(3 - 250) =
            // 9, which gives -9.
            int lowoffset = -(byte)(wptr - lowpeakindex);
            int prevlowoffset = -(byte)(wptr - prevlowpeakindex);
            lowpeakindex = lowpeakindex_tmp;
            lowpeakvalue = lowpeakvalue_tmp;
            callback_onlowestfound(lowoffset, prevlowoffset, circbuf[lowpeakindex]);
        }

        /// <summary>
        /// Runs once per confirmed high. It measures the cycle from the previous high through the
        /// committed low to this high, and reports it through the callbacks once enough highs have
        /// been seen.
        /// </summary>
        private void OnHighestFound()
        {
            // inrush saturates at maxinrush + 3, so the byte cannot overflow on long recordings.
            if (inrush < maxinrush + 3) { inrush++; }
            firstfindhighpeak = false;
            int highoffset = -(byte)(wptr - highpeakindex);

            // Mean of the two highs minus the low. Highs of 100 and 110 with a low of 20 give 85.
            breathamplitude = (highpeakvalue + prevhighpeakvalue) / 2 - lowpeakvalue;
            // Byte difference of slots, so the period lies in 0..255. A previous high at slot 250
            // and a new one at slot 30 give 36.
            breathperiod = (byte)(highpeakindex - prevhighpeakindex);
            // Equal slots would divide by zero below. Returning here also leaves the previous high
            // unchanged for the next cycle.
            if (breathperiod == 0) { return; }

            // area below the falling and the rising part of the breath
            byte ptr = prevhighpeakindex;
            // The two loops walk the ring from the previous high to the low (the fall) and on to
            // the current high (the rise), summing the height above the low. ptr is a byte, so the
            // walk wraps at 256, and the low slot must lie between the two highs.
            int fallsum = 0;
            int risesum = 0;
            while (ptr != lowpeakindex)
            {
                fallsum += circbuf[ptr++] - lowpeakvalue;
            }
            while (ptr != highpeakindex)
            {
                risesum += circbuf[ptr++] - lowpeakvalue;
            }
            // Positive when the rise encloses more area than the fall. It is scaled by 50 and then
            // divided by the period in samples.
            breathdif = (risesum - fallsum) * 50;
            breathdif /= breathperiod;

            // duty relative to the middle level between low and high peaks
            int midlevel = (highpeakvalue + prevhighpeakvalue) / 2;
            // Halfway between the low and the mean high. A mean high of 105 and a low of 20 give
            // 20 + 85/2 = 62.
            midlevel = (midlevel - lowpeakvalue) / 2;
            midlevel += lowpeakvalue;
            ptr = prevhighpeakindex;
            breathduty = 0;
            while (ptr != highpeakindex)
            {
                breathduty += circbuf[ptr++] - midlevel;
            }
            breathduty *= 50;
            breathduty /= breathperiod;

            // The first high has no real previous high, so reporting starts at the second.
            if (inrush >= maxinrush + 1)
            {
                // Offsets of the previous and the current high relative to the current sample. The
                // callbacks add global_index to turn them into list indices.
                callback_onhighestfound(-(byte)(wptr - prevhighpeakindex), highoffset, circbuf[highpeakindex]);
            }
            if (inrush >= maxinrush + 1)
            {
                callback_features(-(byte)(wptr - prevhighpeakindex), highoffset, breathamplitude, breathperiod, breathdif, breathduty);
            }
            // The current high becomes the reference for the next cycle.
            prevhighpeakindex = highpeakindex;
            prevhighpeakvalue = highpeakvalue;
        }

        // returns 0 when no peak, 1 when a low peak and 2 when a high peak is found
        private byte FindPeaks(int data)
        {
            // Alternates between two searches. It tracks a maximum until the signal has dropped at
            // least 6 below it for 3 samples, then tracks a minimum until the signal has risen 6
            // above it for 3 samples.
            if (searchhighest)
            {
                // Waits for the first upturn: while values keep falling or stay equal, it only
                // follows them.
                if (firstfindhighpeak)
                {
                    if (data <= prevdata)
                    {
                        prevdata = data;
                        highpeakvalue = data;
                        return 0;
                    }
                    firstfindhighpeak = false;
                    return 0;
                }
                // A new or equal maximum restarts the count. The index and the start are set
                // together here, so the midpoint step later yields the last sample that reached
                // the maximum.
                if (data >= highpeakvalue)
                {
                    highpeakindex = wptr;
                    peakduration = 0;
                    highpeakstartindex = highpeakindex;
                    highpeakvalue = data;
                    return 0;
                }
                // Counts every sample since the extreme, including samples still within 6 units of
                // it.
                peakduration++;
                if (data > highpeakvalue - peak_amp_distance) { return 0; }
                // With a high of 100 followed by 98, 96 and 93, the counts are 1, 2 and 3. Only 93
                // is at least 6 below, so the high is confirmed on that sample.
                if (peakduration >= maxpeakduration)
                {
                    searchhighest = false;
                    // Midpoint between the start and the peak slot in byte arithmetic, so a
                    // plateau that crosses the wrap still resolves to a valid slot.
                    highpeakindex -= highpeakstartindex;
                    highpeakindex /= 2;
                    highpeakindex = (byte)(highpeakstartindex + highpeakindex);
                    highpeakvalue = circbuf[highpeakindex];
                    peakduration = 0;
                    // The confirming sample seeds the low search.
                    lowpeakvalue_tmp = data;
                    lowpeakindex_tmp = wptr;
                    lowpeakstartindex = wptr;
                    return 2;
                }
                return 0;
            }

            // Low phase. Equal values extend the plateau, and only a strictly lower value moves
            // its start.
            if (data <= lowpeakvalue_tmp)
            {
                if (data < lowpeakvalue_tmp) { lowpeakstartindex = wptr; }
                lowpeakvalue_tmp = data;
                lowpeakindex_tmp = wptr;
                peakduration = 0;
                return 0;
            }
            peakduration++;
            // The rise must reach at least the low plus 6 before the low can be confirmed.
            if (data < lowpeakvalue_tmp + peak_amp_distance) { return 0; }
            if (peakduration >= maxpeakduration)
            {
                searchhighest = true;
                // Keeps the slot before the midpoint adjustment, and OnLowestFound reports it.
                prevlowpeakindex = lowpeakindex_tmp;
                // A plateau from slot 40 to slot 46 places the low at 40 + 3 = 43.
                lowpeakindex_tmp -= lowpeakstartindex;
                lowpeakindex_tmp /= 2;
                lowpeakindex_tmp = (byte)(lowpeakstartindex + lowpeakindex_tmp);
                lowpeakvalue_tmp = circbuf[lowpeakindex_tmp];
                peakduration = 0;
                // The confirming sample seeds the next high search.
                highpeakvalue = data;
                highpeakindex = wptr;
                highpeakstartindex = wptr;
                return 1;
            }
            return 0;
        }
        #endregion algorithms

        /// <summary>
        /// Set after a file has been read. The mouse handlers and RedrawZoom return early while it
        /// is false.
        /// </summary>
        bool dataloaded = false;


        #region ECGdisplay_methods

        /// <summary>
        /// Unrotated copies of the two designer images. Showrotatedbitmap clones and rotates these,
        /// so the image pictureBox1 shows can be replaced freely.
        /// </summary>
        private Bitmap feetbitmap;
        private Bitmap rotatedbitmap;
        private Bitmap standingbitmap;
        private Bitmap standingbitmapTmp;
        private RectangleF cloneRect;
        private RectangleF cloneRectstanding;

        /// <summary>
        /// Zoom window width in samples. It follows ZoomTrackBar.Value, which is snapped to
        /// 200..1000 in steps of 200.
        /// </summary>
        private int ZoomLength = 400;

       

        #endregion ECGdisplay_methods

        #region data_from_file
        // read from CSV File

        List<int> R1list = new List<int>();
        /// <summary>
        /// R1list and R2list hold the filtered abdominal and thoracic channels, rebuilt by
        /// CheckAndDoHPF_LPF on every reload. R1orgList and R2orgList keep the values as read.
        /// </summary>
        List<int> R2list = new List<int>();

        List<int> R1orgList = new List<int>();
        List<int> R2orgList = new List<int>();

        /// <summary>
        /// Text columns 6 to 8, kept unparsed so that saving can write them back.
        /// </summary>
        List<string> PacketnrList = new List<string>();
        List<string> TempList = new List<string>();
        List<string> EventList = new List<string>();

        /// <summary>
        /// Channel values of the current zoom window, with index 0 at zoomfrom. Its indices match
        /// the point indices of chartR12Zoom.Series[3], which the feature callbacks rely on.
        /// </summary>
        List<int> ZoomFeatureList = new List<int>();

        /// <summary>
        /// Accelerometer axes, one entry per row like every other per-sample list.
        /// </summary>
        List<int> Xlist = new List<int>();//accelerometer
        List<int> Ylist = new List<int>();
        List<int> Zlist = new List<int>();

        /// <summary>
        /// Time tag of each sample. A row with an empty time column inherits the previous tag, so
        /// rows share a tag until the next stamp; gap detection and CalcSamplePerSecond rely on
        /// this.
        /// </summary>
        List<string> Timetags = new List<string>();

        /// <summary>
        /// Samples per overview point. Overview cursor and selection positions are point indices
        /// and are multiplied by this to get sample indices.
        /// </summary>
        int sparse_step = 1;

        /// <summary>
        /// Annotations added to the overview: gap lines in VAlist and long-cycle boxes in
        /// ApneaList. Their counts give each new annotation a distinct name.
        /// </summary>
        List<VerticalLineAnnotation> VAlist = new List<VerticalLineAnnotation>();
        List<RectangleAnnotation> ApneaList = new List<RectangleAnnotation>();

        /// <summary>
        /// Limits the format-error message box to the first gap scan after opening a file. Later
        /// reloads only draw the red lines.
        /// </summary>
        bool firstloadingoffile = true;

        /// <summary>
        /// Source file path. Write_File_Selection reads it again, and the save handlers show it in
        /// the status label.
        /// </summary>
        string CSVfilepath;
        #endregion


        /// <summary>
        /// InitializeComponent must run first, because SetupCharts and the bitmap copies read
        /// designer controls.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            SetupCharts();
            // The images are copied before any rotated clone replaces pictureBox1.Image.
            feetbitmap = new Bitmap(pictureBox1.Image); 
            standingbitmap = new Bitmap(pictureBox2.Image);
            rotatedbitmap = feetbitmap;
            cloneRect = new RectangleF(0, 0, pictureBox1.Image.Width, pictureBox1.Image.Height);
            cloneRectstanding = new RectangleF(0, 0, pictureBox2.Image.Width, pictureBox2.Image.Height);
            // Sets the channel and series visibility from the default radio button. Its RedrawZoom
            // returns at once because no data is loaded yet.
            WorkRadioButton();
        }

        #region virtualcom_methods

        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
             ReadFromFileAndLiveProcess_CSV();
        }

        #endregion virtualcom_methods



        #region readandplot

        /// <summary>
        /// Reads a chosen CSV into the per-sample lists. Rows that are bad after the first one
        /// repeat the previous sample, so list indices stay aligned with file lines. It then
        /// estimates the sample rate and rebuilds every chart.
        /// </summary>
        private void ReadFromFileAndLiveProcess_CSV()
        {
            firstloadingoffile = true;

            // Tag for rows before the first non-empty time column and for copied rows.
            string datestring = "31/12/2021 00:00:00";
            string str = "";
            int R1=0,R2=0, X = 0, Y = 0, Z = 0;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            // Index 2 preselects the "All files" filter.
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            // A cancelled dialog leaves all lists and charts untouched.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Timetags.Clear();
                R1list.Clear();
                R2list.Clear();
                R1orgList.Clear();
                R2orgList.Clear();
                Xlist.Clear();
                Ylist.Clear();
                Zlist.Clear();

                PacketnrList.Clear();
                TempList.Clear();
                EventList.Clear();

                SetGraphsColors();
                ClearGraphs();
                //Get the path of specified file
                CSVfilepath = openFileDialog1.FileName;
                labelStatus.Text = CSVfilepath;

                bool ok;
                int samplecount = 0;
                using (StreamReader sr = new StreamReader(CSVfilepath))
                {
                    
                        while (sr.Peek() >= 0)
                        {
                        ok = true;
                        str = sr.ReadLine();
                        // Both comma and semicolon act as separators.
                        string[] substrings = str.Split(new char[] { ',', ';' });
                        
                        // Columns 0 to 4 are the abdominal, thoracic, X, Y and Z integers. Column
                        // 5 is the time tag, and columns 6 to 8 are kept as text, so a good row
                        // has 9 fields.
                        if (substrings.Length >= 9)
                            {
                                ok &= int.TryParse(substrings[0], out  R1);
                                ok &= int.TryParse(substrings[1], out R2);
                                ok &= int.TryParse(substrings[2], out  X);
                                ok &= int.TryParse(substrings[3], out Y);
                                ok &= int.TryParse(substrings[4], out Z);
                            }
                        // A row with too few fields or a non-integer value in the first five
                        // columns counts as bad.
                        if (substrings.Length < 9 || !ok)
                        {
                            // A bad first row aborts the read, because there is no previous sample
                            // to copy.
                            if (samplecount > 0)
                            {
                                MessageBox.Show("Wrong data format at line nr " + samplecount.ToString() + ": " + str + ", previous sample copied.", "", MessageBoxButtons.OK);
                            }
                            else
                            {
                                MessageBox.Show("Abort while input file format error at first line: " + str, "", MessageBoxButtons.OK);
                                sr.Close();
                                return;
                            }
                            // The copied row gets the last seen tag, and every list grows by one
                            // entry so all of them stay equal in length.
                            Timetags.Add(datestring);
                        R1orgList.Add(R1orgList[samplecount - 1]);
                        R2orgList.Add(R2orgList[samplecount - 1]);
                        Xlist.Add(Xlist[samplecount - 1]);
                        Ylist.Add(Ylist[samplecount - 1]);
                        Zlist.Add(Zlist[samplecount - 1]);
                        PacketnrList.Add(PacketnrList[samplecount - 1]);
                        TempList.Add(TempList[samplecount - 1]);
                        EventList.Add(EventList[samplecount - 1]);
                        samplecount++;
                    }
                        else
                        {
                            // An empty time column keeps the previous tag.
                            if (substrings[5] != "") { datestring = substrings[5]; }
                            PacketnrList.Add(substrings[6]);
                            TempList.Add(substrings[7]);
                            EventList.Add(substrings[8]);
                            Timetags.Add(datestring);
                            R1orgList.Add(R1);
                            R2orgList.Add(R2);
                            Xlist.Add(X);
                            Ylist.Add(Y);
                            Zlist.Add(Z);
                            samplecount++;
                        }
                    }
                    dataloaded = true;
                    sr.Close();
                }
                }
            else { return; }

            
            // Needs more than 100 samples. The rate comes from the time block that holds the
            // middle sample; otherwise GlobalSamplesPerSecond keeps its previous value, which is 0
            // before any file has been loaded.
            if (Timetags.Count > 100)
            {
                GlobalSamplesPerSecond = CalcSamplePerSecond(Timetags.Count/2);
            }
            ReloadGraphs();
        }
        #endregion

        #region readanddisplay



        #endregion readanddisplay

        #region process_recorded_data

        /// <summary>
        /// Samples per second used to scale the filter coefficients. It stays 0 until a file with a
        /// measurable block is loaded.
        /// </summary>
        float GlobalSamplesPerSecond;
        /// <summary>
        /// Starting coefficient, recomputed as 0.05/rate only when the "Remove offset" checkbox
        /// changes while a rate is known.
        /// </summary>
        float alphaHPF = 0.005f;
        /// <summary>
        /// Starting coefficient until a smoothing radio button changes; see
        /// radioSmoothCheckedChanged.
        /// </summary>
        float alphaLPF = 0.1f;

        /// <summary>
        /// State of the four float filters, one per channel and filter type. ReloadGraphs does not
        /// reset them, so a new pass starts from where the last pass ended unless the 400-unit jump
        /// rule re-seeds them.
        /// </summary>
        float prevOutputHPF1 = 0f;
        float prevOutputHPF2 = 0f;

        float prevOutputLPF1 = 0f;
        float prevOutputLPF2 = 0f;

        /// <summary>
        /// At 25 samples per second the coefficient becomes 0.002, which makes the baseline follow
        /// roughly 1/500 of each difference.
        /// </summary>
        private void HPFcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Without a known rate the coefficient keeps its value.
            if (GlobalSamplesPerSecond > 0) { alphaHPF = (float)(0.05 / GlobalSamplesPerSecond); }
            // Repaints the checkbox before the slow reload so that its new state shows
            // immediately.
            HPFcheckbox.Invalidate();
            HPFcheckbox.Update();
            ReloadGraphs();
        }

        /// <summary>
        /// Rebuilds everything from the raw lists in a fixed order: clear the charts, recompute the
        /// filtered lists, plot the overview and its gaps, then redraw the zoom, which needs the
        /// filtered lists.
        /// </summary>
        private void ReloadGraphs()
        {
            ClearGraphs();
            R1list.Clear();
            R2list.Clear();
            Init_algorithms();
            CheckAndDoHPF_LPF();
            FillChart12Extend_sparse();
            RedrawZoom();
            chartR12Extend.Update();
            chartXYZExtend.Update();
        }
        

        /// <summary>
        /// Per sample, the high-pass runs first and the low-pass second, each with separate state
        /// for channel 1 and channel 2. The output lists end up the same length as the raw lists.
        /// </summary>
        private void CheckAndDoHPF_LPF()
        {
            for (int i = 0; i < R1orgList.Count; i++)
            {
                int val1 = R1orgList[i];
                int val2 = R2orgList[i];
                if (HPFcheckbox.Checked)
                {
                    val1 = HPF1(val1);
                    val2 = HPF2(val2);
                }

                // "None" skips the low-pass. "Light" and "Strong" differ only in alphaLPF.
                if (!radioSmoothNone.Checked)
                {
                    val1 =  LPF1(val1);
                    val2 = LPF2(val2);
                }

                R1list.Add(val1);
                R2list.Add(val2);
             }
        }

        /// <summary>
        /// Decimates the filtered channels to about 2000 overview points, keeping the signal
        /// envelope by alternating bucket minima and maxima.
        /// </summary>
        private void FillChart12Extend_sparse()
        {
            // 50000 samples give a step of 25, which is about 2000 points. Below 4000 samples the
            // step is 1.
            sparse_step = Math.Max(R1orgList.Count/2000, 1);
            
            int index=0;

            bool minmax = true;
            // Stops short of the last bucket, so every inner loop stays inside the lists.
            for (index=0; index<R1list.Count-1-sparse_step; index += sparse_step)
            {
                // Start values: val1min and val2min collect the bucket minimum through Math.Min,
                // and val1max and val2max collect the maximum through Math.Max.
                int val1min = 1000000;
                int val1max = -1000000;
                int val2min = 1000000;
                int val2max = -1000000;

                for (int i=index; i< index+ sparse_step; i++)
                {
                    val1min = Math.Min(val1min, R1list[i]);
                    val1max = Math.Max(val1max, R1list[i]);
                    val2min = Math.Min(val2min, R2list[i]);
                    val2max = Math.Max(val2max, R2list[i]);
                }

                // Alternating between minimum and maximum keeps the breathing swing visible after
                // decimation: each 25-sample bucket contributes either its lowest or its highest
                // value.
                if (minmax)
                {
                    chartR12Extend.Series[1].Points.AddXY(Timetags[index], val2min);// y touwtrek de minimum waard
                    chartR12Extend.Series[0].Points.AddXY(Timetags[index], val1min);// x touwtrek
                }
                else
                {
                    chartR12Extend.Series[1].Points.AddXY(Timetags[index], val2max);// y touwtrek
                    chartR12Extend.Series[0].Points.AddXY(Timetags[index], val1max);// x touwtrek
                }
                minmax = !minmax;

                // The accelerometer gets one raw sample per bucket, taken at the bucket start.
                XYZListdata_to_graph(index);  // accelerometer
            }
            // Runs after plotting, so sparse_step already matches the new sample count.
            FindTimeTagGapsAndAnnotate();
        }

        /// <summary>
        /// Scans every time tag. A red line marks the first of a run of unparsable tags, and a
        /// black line marks any step between consecutive tags other than 0 or 10 seconds.
        /// </summary>
        private void FindTimeTagGapsAndAnnotate()
        {

            // Starting value so that the first tag shows a difference. The k != 0 test below keeps
            // it from drawing a line.
            DateTime dt1 = new DateTime(2025, 1, 1, 00, 00, 10);
            DateTime dt2 = default(DateTime);
            bool error = false;
            for (int k = 0; k < Timetags.Count();k++)
            {
                try
                {
                    // On a parse failure dt2 keeps the last parsed value, so that sample shows a
                    // zero step.
                    dt2 = DateTime.Parse(Timetags[k]);
                } catch (FormatException)
                {
                    if (!error)
                    {
                        if (firstloadingoffile)
                        {
                            MessageBox.Show("Input file format error at line  " + k.ToString() + ": " + Timetags[k], "", MessageBoxButtons.OK);
                        }
                        // Line position is the overview point index k/sparse_step.
                        AddVerticalLine(k / sparse_step, k, ErrorColor.formaterror);

                    }
                    error = true;
                }

                // Compares the TimeSpan text: "00:00:00" means the same block, and "00:00:10"
                // means the next expected block.
                TimeSpan ts = dt2 - dt1;
                string testtime = ts.ToString();
                dt1 = dt2;
                if (!testtime.Equals("00:00:00"))
                {
                    if (!testtime.Equals("00:00:10"))
                    {
                        // A jump from a tag at 10 seconds past a minute to one at 40 seconds past
                        // gives "00:00:30" and a black line.
                        if (k!=0 && !error)
                        {
                        AddVerticalLine(k / sparse_step, k, ErrorColor.discontinue);
                        }
                    }
                    else
                    {
                        // The error run ends only at a regular 10-second step, so no black lines
                        // are drawn while bad tags persist.
                        error = false;
                    }
                }
            }
            firstloadingoffile = false;
        }

        /// <summary>
        /// Removes every annotation, both gap lines and long-cycle boxes. Callers clear VAlist and
        /// ApneaList themselves.
        /// </summary>
        private void chart_Annotation_remove()
        {
            while (chartR12Extend.Annotations.Count > 0)
            {
                chartR12Extend.Annotations.Remove(chartR12Extend.Annotations[0]);
            }
        }
        private void chart_Apnea_Annotation_remove()
        {
            while (chartR12Extend.Annotations.Count > 0)
            {
                chartR12Extend.Annotations.Remove(chartR12Extend.Annotations[0]);
            }
        }
        private void FillChart12_Zoom_Range()
        {
        }

        /// <summary>
        /// Plots every sample without decimation, applying only the high-pass. It then sets the
        /// overview X range to the sample count and resets the detector.
        /// </summary>
        private void ProcessData()
        {
            int i;
            for (i = 0; i < R1orgList.Count; i++)
            {
                //calc int values
                if (HPFcheckbox.Checked) { R1list.Add(HPF1(R1orgList[i])); }
                else { R1list.Add(R1orgList[i]); }
                if (HPFcheckbox.Checked) { R2list.Add(HPF2(R2orgList[i])); }
                else { R2list.Add(R2orgList[i]); }



                //add data to graphs
                R12Listdata_to_graph(i);    // prime channel
                XYZListdata_to_graph(i);	        // accelerometer data
            }
            //set geometry on extended graphs
            chartR12Extend.ChartAreas[0].AxisX.Minimum = 0;
            chartR12Extend.ChartAreas[0].AxisX.Maximum = i;

            Init_algorithms();
            ShowInitialEmptyGraphs();
        }

        

        /// <summary>
        /// Fully transparent colours (alpha 0) hide the designer's placeholder points until a file
        /// is loaded. SetGraphsColors gives the colours back.
        /// </summary>
        private void ShowInitialEmptyGraphs()
        {
            chartR12Zoom.Legends[0].Enabled = false;

            chartR12Extend.Series[0].Color = Color.FromArgb(0, 0, 0, 0);
            chartR12Extend.Series[1].Color = Color.FromArgb(0, 0, 0, 0);
            chartR12Zoom.Series[0].Color = Color.FromArgb(0, 0, 0, 0);
            chartR12Zoom.Series[1].Color = Color.FromArgb(0, 0, 0, 0);
            chartR12Zoom.Series[2].Color = Color.FromArgb(0, 0, 0, 0);



            chartXYZExtend.Series[0].Color = Color.FromArgb(0, 0, 0, 0);
            chartXYZZoom.Series[0].Color = Color.FromArgb(0, 0, 0, 0); ;
        }

        private void SetGraphsColors()
        {
            chartR12Zoom.Legends[0].Enabled = false;

            chartR12Extend.Series[0].Color = Color.FromName("LightBlue");
            chartR12Extend.Series[1].Color = Color.FromName("Orange");
            chartR12Zoom.Series[0].Color = Color.FromName("LightBlue");
            chartR12Zoom.Series[1].Color = Color.FromName("Orange");
            chartR12Zoom.Series[2].Color = Color.FromName("Blue");

            chartXYZExtend.Series[0].Color = Color.FromName("Red");
            chartXYZZoom.Series[0].Color = Color.FromName("Red"); ;
        }

        /// <summary>
        /// Exponential average with alphaHPF; the result is the input minus that average. With
        /// alpha 0.002, an average of 500 and an input of 510, the average becomes 500.02 and the
        /// result is 10. A difference above 400 re-seeds the average to the input, which gives 0.
        /// </summary>
        private int HPF1(int input)
        {
            if (Math.Abs(prevOutputHPF1 - input) > 400) { prevOutputHPF1 = input; };
            float outputFiltered = prevOutputHPF1+ alphaHPF * (input - prevOutputHPF1);
            prevOutputHPF1 = outputFiltered;
            // The cast truncates the float average toward zero.
            return (input - (int)outputFiltered);
        }

        private int HPF2(int input)
        {
            if (Math.Abs(prevOutputHPF2 - input) > 400) { prevOutputHPF2 = input; };
            float outputFiltered = prevOutputHPF2 + alphaHPF * (input - prevOutputHPF2);
            prevOutputHPF2 = outputFiltered;
            return (input - (int)outputFiltered);
        }

        /// <summary>
        /// Exponential average returned directly. With alpha 0.1, an average of 100 and an input of
        /// 110, the result is 101.
        /// </summary>
        private int LPF1(int input)
        {
            if (Math.Abs(prevOutputLPF1 - input) > 400) { prevOutputLPF1 = input; };
            float outputFiltered = prevOutputLPF1 + alphaLPF * (input - prevOutputLPF1);
            prevOutputLPF1 = outputFiltered;
            return ((int)outputFiltered);
        }

        private int LPF2(int input)
        {
            if (Math.Abs(prevOutputLPF2 - input) > 400) { prevOutputLPF2 = input; };
            float outputFiltered = prevOutputLPF2 + alphaLPF * (input - prevOutputLPF2);
            prevOutputLPF2 = outputFiltered;
            return ((int)outputFiltered);
        }


        #endregion
        #region Setup_extend_chart

        

        /// <summary>
        /// Sets the same overview X value type as SetupCharts does.
        /// </summary>
        private void extraGraphSettings()
        {
            
            chartR12Extend.Series[1].XValueType = ChartValueType.DateTime;
        }

        #endregion Setup_extend_chart

        #region file_write_methods
        /*------------------------------------------------------------------------------*/

        /*                      */
        /*  File operations     */
        /*                      */

        private void Write_File_Selection(int from,int to) // dump csv file
        {
            // Copies lines from..to-1 of the source file verbatim into a new file. Line numbers
            // equal sample indices only as long as nothing has been removed since loading.
            string str;
            bool error = false;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.CheckFileExists = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //Get the path of specified file
                string CSVfilepath2 = saveFileDialog1.FileName;
                labelStatus.Text = CSVfilepath + " > " + CSVfilepath2;
                int counter = 0;

                using (StreamWriter sw = new StreamWriter(CSVfilepath2))
                {
                    //Read the contents of CSV file.
                    using (StreamReader sr = new StreamReader(CSVfilepath))
                    {
                        // slice desired rows to put in csv file
                        while (counter < from && !error)
                        {
                            // If the source ends before `from`, it returns without writing. The
                            // using blocks still close both files.
                            if (sr.Peek() >= 0)
                            {
                                str = sr.ReadLine();
                                counter++;
                            }
                            else
                            {
                                error = true;
                            }
                        }
                        if (error) { return; }
                        while (counter < to && !error)
                        {
                            if (sr.Peek() >= 0)
                            {
                                str = sr.ReadLine();
                                sw.WriteLine(str);
                                counter++;
                            }
                            else
                            {
                                error = true;

                            }
                        }
                        if (error) { return; }
                        sw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes rows from the lists rather than the source text. Each row holds the five
        /// integers, the time tag only when it changes, and three empty trailing columns. The
        /// reader opened on the source file is not read.
        /// </summary>
        private void Write_File_FromGraph(int from, int to) // dump csv file
        {
            string str;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.CheckFileExists = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //Get the path of specified file
                string CSVfilepath2 = saveFileDialog1.FileName;
                labelStatus.Text = CSVfilepath + " > " + CSVfilepath2;

                using (StreamWriter sw = new StreamWriter(CSVfilepath2))
                {
                    using (StreamReader sr = new StreamReader(CSVfilepath))
                    { string last_timestamp = "";
                        // slice desired rows to put in csv file
                        for (int i = from; i < to; i++)
                        {
                            string dt_string = "";
                            // An unchanged tag is written as an empty column, which is the form
                            // the reader treats as "same time as before".
                            if (last_timestamp==Timetags[i]) { dt_string = ""; }
                            else
                            {
                                last_timestamp = Timetags[i];
                                dt_string = last_timestamp;
                            }

                            str = string.Format("{0:d},{1:d},{2:d},{3:d},{4:d},{5},,,", R1orgList[i], R2orgList[i], Xlist[i], Ylist[i], Zlist[i], dt_string);
                            sw.WriteLine(str);
                        }
                        sw.Close();
                        }
                    }
                }
            }

        #endregion file_write_methods


        #region TrackBarfunctions


        /// <summary>
        /// Appends one sample to the overview and zoom series. The copy in zoom Series[2] is hidden
        /// from index 6 on; Points[index] addresses that copy only when Series[2] started empty.
        /// </summary>
        private void R12Listdata_to_graph(int index)
        {
            // extend area
            chartR12Extend.Series[0].Points.AddXY(Timetags[index], R1list[index]);
            chartR12Extend.Series[1].Points.AddXY(Timetags[index], R2list[index]);
            // zoom area
            chartR12Zoom.Series[0].Points.AddXY(Timetags[index], R1list[index]);
            chartR12Zoom.Series[1].Points.AddXY(Timetags[index], R2list[index]);
            // features
            chartR12Zoom.Series[2].Points.AddXY(Timetags[index], R1list[index]);
            if (index > 5) { chartR12Zoom.Series[2].Points[index].IsEmpty = true;
            }
        }

        /// <summary>
        /// Sets both zoom X ranges to x..x+ZoomLength, but only when the end stays below the
        /// overview axis maximum. For example, x 1000 with a length of 400 gives 1000..1400.
        /// </summary>
        private void ZoomCharts(int x)
        {
            int stop = x + ZoomLength;

            if (stop < chartR12Extend.ChartAreas[0].AxisX.Maximum)
            {
                chartR12Zoom.ChartAreas[0].AxisX.Minimum = x;
                chartR12Zoom.ChartAreas[0].AxisX.Maximum = stop;

                chartXYZZoom.ChartAreas[0].AxisX.Minimum = x;
                chartXYZZoom.ChartAreas[0].AxisX.Maximum = stop;
            }
        }

        /// <summary>
        /// Same as R12Listdata_to_graph, but with numeric X values equal to the sample index.
        /// </summary>
        private void R12Listdata_to_graph_org(int index)
        {
            // extend area
            chartR12Extend.Series[0].Points.AddXY((double)index, (double)R1list[index]);
            chartR12Extend.Series[1].Points.AddXY((double)index, (double)R2list[index]);
            // zoom area
            chartR12Zoom.Series[0].Points.AddXY((double)index, (double)R1list[index]);
            chartR12Zoom.Series[1].Points.AddXY((double)index, (double)R2list[index]);
        }
        private void XYZListdata_to_graph(int index)
        {
            chartXYZExtend.Series[0].Points.AddXY(Timetags[index], Xlist[index]);
            chartXYZExtend.Series[1].Points.AddXY(Timetags[index], Ylist[index]);
            chartXYZExtend.Series[2].Points.AddXY(Timetags[index], Zlist[index]);
        }


        /// <summary>
        /// Empties all series and annotations and re-applies the axis and selection settings the
        /// rest of the code expects.
        /// </summary>
        private void ClearGraphs()
        {
            chartR12Extend.Series[0].Points.Clear();
            chartR12Extend.Series[1].Points.Clear();
            chart_Annotation_remove();
            VAlist.Clear();
            ApneaList.Clear();

            chartR12Zoom.Series[0].Points.Clear();
            chartR12Zoom.Series[1].Points.Clear();
            chartR12Zoom.Series[2].Points.Clear();

            chartXYZExtend.Series[0].Points.Clear();
            chartXYZExtend.Series[1].Points.Clear();
            chartXYZExtend.Series[2].Points.Clear();

            chartXYZZoom.Series[0].Points.Clear();
            chartXYZZoom.Series[1].Points.Clear();
            chartXYZZoom.Series[2].Points.Clear();

            // Not forcing the Y axes to start at zero lets a signal with a large offset fill the
            // plot.
            chartR12Extend.ChartAreas[0].AxisY.IsStartedFromZero = false;    //start from value
            chartR12Zoom.ChartAreas[0].AxisY.IsStartedFromZero = false;  //start from value
            chartR12Extend.ChartAreas[0].AxisY2.IsStartedFromZero = false;    //start from value
            chartR12Zoom.ChartAreas[0].AxisY2.IsStartedFromZero = false;

            // Dragging on the overview only marks a selection. Zooming is disabled, and NaN means
            // no selection.
            chartR12Extend.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chartR12Extend.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            chartR12Extend.ChartAreas[0].CursorX.SelectionStart = Double.NaN;
            chartR12Extend.ChartAreas[0].CursorX.SelectionEnd = Double.NaN;
        }

        /// <summary>
        /// Applies runtime chart settings and hides the designer placeholder data.
        /// </summary>
        private void SetupCharts()
        {
            //X axis on the accelerometer is not shown
            chartXYZExtend.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chartR12Extend.Series[1].XValueType = ChartValueType.DateTime;
            chartR12Zoom.ChartAreas[0].CursorX.LineWidth = 2;
            chartXYZZoom.ChartAreas[0].CursorX.LineWidth = 1;
            ShowInitialEmptyGraphs();
        }

        #endregion TrackBarfunctions
        #region menu_and_cursor_handling


        /// <summary>
        /// Returns the parsed integer, or 0 when the text is not one.
        /// </summary>
        private int returnInt(string value)
        {
            int x;
            if (Int32.TryParse(value, out x))
            {
                return x;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Toggled by each click on the overview. While it is set, mouse moves there leave the
        /// cursor in place; a move over the zoom chart clears it.
        /// </summary>
        bool R12Clicked = false;
        private void chartR12Extend_MouseClick(object sender, MouseEventArgs e)
        {
            R12Clicked = !R12Clicked;
        }



        /// <summary>
        /// Centre of the zoom window in samples, set from the overview cursor or by the arrow keys.
        /// </summary>
        int ChartR12Extend_index = 0;

        System.Drawing.Point oldExtendmousePoint = new System.Drawing.Point(0, 0);
        System.Drawing.Point oldZoommousePoint = new System.Drawing.Point(0, 0);

        /// <summary>
        /// The arrow keys move the zoom centre by a third of the window. With a window of 400 and a
        /// step of 25, that is 133 samples, and the overview cursors move 133/25 + 1 = 6 points.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Right)
            {
                this.ChartR12Extend_index += (ZoomLength / 3);
                this.chartR12Extend.ChartAreas[0].CursorX.Position += (ZoomLength/3)/sparse_step+1;
                 chartXYZExtend.ChartAreas[0].CursorX.Position += (ZoomLength / 3) / sparse_step + 1;
                RedrawZoom();
                // Returning true consumes the key, so it does not also move focus between
                // controls.
                return true;
            }

            if (keyData == Keys.Left)
            {
                this.ChartR12Extend_index -= (ZoomLength / 3);
                this.chartR12Extend.ChartAreas[0].CursorX.Position -= (ZoomLength / 3) / sparse_step + 1;
                chartXYZExtend.ChartAreas[0].CursorX.Position -= (ZoomLength / 3) / sparse_step + 1;
                RedrawZoom();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Follows the mouse with both overview cursors, converts the cursor point to a sample
        /// index, and recentres the zoom window on it.
        /// </summary>
        private void ChartR12Extend_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dataloaded) return;
            if (R12Clicked)
            {
                RedrawZoom();
                return;
            }
            System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
            // Both overview charts share the same cursor position.
            chartR12Extend.ChartAreas[0].CursorX.SetCursorPixelPosition(pt, true);
            chartXYZExtend.ChartAreas[0].CursorX.SetCursorPixelPosition(pt, true);
            // A repeated event at the same pixel does no further work.
            if (pt.Equals(oldExtendmousePoint)) return; oldExtendmousePoint = pt;
            chartR12Zoom.ChartAreas[0].CursorX.LineWidth = 0;
            chartXYZZoom.ChartAreas[0].CursorX.LineWidth = 0;
            
            int x = (int)(chartR12Extend.ChartAreas[0].CursorX.Position);
            ExtendChartDebugLabel.Text = string.Format("e.X {0:d}, x: {1:d}", e.X, x);
            // A point index times sparse_step gives the sample index. Point 40 with a step of 25
            // is sample 1000.
            ChartR12Extend_index = x * sparse_step;
            x = x * sparse_step;
            if (x > 0 && x<R1list.Count) { labelTimeTagCursor.Text = "Time at cursor: " + Timetags[x]; }
            labelTimeTagCursor.Update();
            RedrawZoom();
            ShowOrientationAtCursor(x);
        }





        /// <summary>
        /// Rebuilds the zoom window around ChartR12Extend_index. It then runs the detector over the
        /// chosen channel to mark the highs, and refreshes the orientation and BPM labels.
        /// Series[3] must be filled before the detector runs, because the callbacks index its
        /// points.
        /// </summary>
        private void RedrawZoom()
        {
            if (!dataloaded) return;
            // The window starts half a window before the centre and is clamped at 0. With a centre
            // of 100 and a window of 400, -100 becomes 0.
            zoomfrom = Math.Max(ChartR12Extend_index - (ZoomLength / 2), 0);
            // Keeps the window inside the data. With 10000 samples and a centre of 9900, the start
            // is min(9700, 9599) = 9599. A recording shorter than the window starts at 0.
            if (zoomfrom>0) { zoomfrom = Math.Max(Math.Min(zoomfrom, R1list.Count-ZoomLength-1), 0); }
            int zoomto = Math.Min((zoomfrom + ZoomLength), R1list.Count - 1);

            // clear zoomwindow
            chartR12Zoom.Series[0].Points.Clear();
            chartR12Zoom.Series[1].Points.Clear();
            chartR12Zoom.Series[2].Points.Clear();
            chartR12Zoom.Series[3].Points.Clear();
            chartXYZZoom.Series[0].Points.Clear();
            chartXYZZoom.Series[1].Points.Clear();
            chartXYZZoom.Series[2].Points.Clear();
            ZoomFeatureList.Clear();
            // fill accelerometerpart
            for (int i = zoomfrom; i < zoomto; i++)
            {
					
                // String X values place the zoom points by their index, starting at 0 for
                // zoomfrom.
                chartXYZZoom.Series[0].Points.AddXY(Timetags[i], Xlist[i]);
                chartXYZZoom.Series[1].Points.AddXY(Timetags[i], Ylist[i]);
                chartXYZZoom.Series[2].Points.AddXY(Timetags[i], Zlist[i]);
            }

            FeatureDataSeries = 2;       //if other series are not painted
            FeatureMarksSeries = 3;

            for (int i = zoomfrom; i < zoomto; i++)
            {
                int val1, val2;
                // With "Original data" selected, the zoom and the detector both use the raw
                // values.
                if (radioButtonZoomOriginal.Checked)
                {
                    val1 = R1orgList[i];
                    val2 = R2orgList[i];
                }
                else
                {
                    val1 = R1list[i];
                    val2 = R2list[i];
                }
                // Fill breathing graph
                switch (FeatureChannel)
                {
                    // Uses the mean of both channels, which is also what the detector sees.
                    case FeatureChannelOptions.AbdTho:
                        int val = (val1 + val2) / 2;
                        ZoomFeatureList.Add(val);
                        chartR12Zoom.Series[2].Points.AddXY(Timetags[i], val);
                        chartR12Zoom.Series[3].Points.AddXY(Timetags[i], val);
                        break;
                    case FeatureChannelOptions.Abd:
                        ZoomFeatureList.Add(val1);
                        chartR12Zoom.Series[0].Points.AddXY(Timetags[i], val1);
                        chartR12Zoom.Series[1].Points.AddXY(Timetags[i], val2);
                        chartR12Zoom.Series[3].Points.AddXY(Timetags[i], val1);
                        break;
                    case FeatureChannelOptions.Tho:
                        ZoomFeatureList.Add(val2);
                        chartR12Zoom.Series[0].Points.AddXY(Timetags[i], val1);
                        chartR12Zoom.Series[1].Points.AddXY(Timetags[i], val2);
                        chartR12Zoom.Series[3].Points.AddXY(Timetags[i], val2);
                        break;
                    default:

                        break;
                }
                // hide empty data into buffer since only change of BPM is metered in zoom series
                chartR12Zoom.Series[3].Points[i - zoomfrom].IsEmpty = true;
            }
            // Series[3] now holds one hidden point per window sample. The detector starts fresh,
            // and FindFeaturesZoomWindow unhides the points at confirmed highs, which the BPM
            // methods then search.
            Init_algorithms();
            FindFeaturesZoomWindow();
            chartR12Zoom.ChartAreas[0].CursorX.LineWidth = 2;
            chartXYZZoom.ChartAreas[0].CursorX.LineWidth = 1;
            // Puts the zoom cursors at the middle of the window, which is the sample under the
            // overview cursor.
            chartR12Zoom.ChartAreas[0].CursorX.Position = chartR12Zoom.Series[3].Points.Count/2;
            chartXYZZoom.ChartAreas[0].CursorX.Position = chartXYZZoom.Series[0].Points.Count / 2;
            chartR12Zoom.Update();chartXYZZoom.Update();
            // zoomfrom plus the cursor point gives the sample index.
            ShowOrientationAtCursor((int)(zoomfrom + chartXYZZoom.ChartAreas[0].CursorX.Position));
            // Runs only after the markers exist, because it counts them.
            CalculateBPMoverPre_foundFeaturesZoomWindow();
            ShowBPMAtCursor((int)(chartXYZZoom.ChartAreas[0].CursorX.Position));
        }

        /// <summary>
        /// Follows the mouse in the zoom chart. It shows the time, orientation and cycle BPM at the
        /// sample under the cursor.
        /// </summary>
        private void chartR12Zoom_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dataloaded) return;
            System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
            chartR12Zoom.ChartAreas[0].CursorX.LineWidth = 2;
            chartXYZZoom.ChartAreas[0].CursorX.LineWidth = 1;
            if (pt.Equals(oldZoommousePoint)) return; oldZoommousePoint=pt;
            chartR12Zoom.ChartAreas[0].CursorX.SetCursorPixelPosition(pt, true);
            int x = (int)(chartR12Zoom.ChartAreas[0].CursorX.Position);
            // Leaves the frozen-cursor mode of the overview.
            R12Clicked = false;
            if (R1list.Count < 1) { return; };
            if (x >= R1list.Count-1) { return; };
            // The cursor point is relative to the window, so zoomfrom is added; the index is
            // clamped to the last tag.
            labelTimeTagCursor.Text = "Time at cursor: " + Timetags[Math.Min(zoomfrom + x, Timetags.Count()-1)];
            chartXYZZoom.ChartAreas[0].CursorX.SetCursorPixelPosition(pt, true);
            chartR12Zoom.Update();
            ShowOrientationAtCursor(zoomfrom + x);
            ShowBPMAtCursor(x);
        }
        /// <summary>
        /// Classifies body position from the accelerometer axis with the largest magnitude and its
        /// sign, then shows a symbol and a rotated picture.
        /// </summary>
        private void ShowOrientationAtCursor(int x)
        {
            if (x >= Xlist.Count - 1) { return; };
            if (x < 0) { return; };

            int X = Xlist[x];
            int Y = Ylist[x];
            int Z = Zlist[x];
            OrientationLabel.Text = "";
            int a = Math.Max(Math.Abs(X), Math.Max(Math.Abs(Y), Math.Abs(Z)));
            // On ties X wins, because it is tested first.
            if (a == Math.Abs(X))
            {
                if (a == X) { OrientationLabel.Text = "\u2193"; Showrotatedbitmap(RotateFlipType.Rotate180FlipNone, false); }
                else { OrientationLabel.Text = (char)(0x2191) + ""; Showrotatedbitmap(RotateFlipType.RotateNoneFlipNone, false); }
            }
            else
            {
                if (a == Math.Abs(Y))
                {
                    if (a == Y) { OrientationLabel.Text = (char)(0x2283) + ""; ; Showrotatedbitmap(RotateFlipType.Rotate90FlipNone, true); }
                    else { OrientationLabel.Text = (char)(0x2282) + ""; ; Showrotatedbitmap(RotateFlipType.Rotate270FlipNone, true); }
                }
                // This test is not part of an else, so when |Y| equals |Z| the Z result overwrites
                // the Y result.
                if (a == Math.Abs(Z))
                {
                    if (a == Z) { OrientationLabel.Text = (char)(0x2229) + ""; ; Showrotatedbitmap(RotateFlipType.RotateNoneFlipNone, true); }
                    else { OrientationLabel.Text =  (char)(0x222A) + ""; ; Showrotatedbitmap(RotateFlipType.Rotate180FlipNone, true); }
                }
            }
            // Raw axis values, the index and the winning magnitude follow the symbol. For X=-50,
            // Y=900, Z=300 the Y branch wins with 900.
            OrientationLabel.Text += string.Format(" Ax{0:d} Ay{1:d} Az{2:d} x{3:d} max{4:d}", X, Y, Z, x, a);
            OrientationLabel.Update();
            labelLineNr.Text = string.Format("Line nr: {0:d}", x);
            labelLineNr.Update();
        }
        /// <summary>
        /// flat selects the lying picture and otherwise the standing one; the rotated result always
        /// goes into pictureBox1.
        /// </summary>
        private void Showrotatedbitmap(RotateFlipType rot, bool flat)
        {
            Image shown = pictureBox1.Image;
            if (flat)
            {
                // Rotating a fresh clone each time keeps rotations from piling up on the source
                // bitmap.
                rotatedbitmap = feetbitmap.Clone(cloneRect, feetbitmap.PixelFormat);
                rotatedbitmap.RotateFlip(rot);
                pictureBox1.Image = rotatedbitmap;
            }
            else
            {
                rotatedbitmap = standingbitmap.Clone(cloneRectstanding, standingbitmap.PixelFormat);
                rotatedbitmap.RotateFlip(rot);
                pictureBox1.Image = rotatedbitmap;
            }
            // The replaced picture is no longer shown, so its bitmap is released.
            if (shown != null) { shown.Dispose(); }
            pictureBox1.Update();
        }

        /// <summary>
        /// Wired to the MouseDown of both the overview and the zoom chart. Either way it places the
        /// zoom chart's cursor from the event's pixel and shows the BPM there.
        /// </summary>
        private void chartR12Zoom_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
            chartR12Zoom.ChartAreas[0].CursorX.SetCursorPixelPosition(pt, true);
            int x = (int)(chartR12Zoom.ChartAreas[0].CursorX.Position);
            if (R1list.Count < 1) { return; };
            if (x >= R1list.Count - 1) { return; };
            // Switches the callback mode, and the next FindFeaturesZoomWindow switches it back.
            callbackfeatures_selector = ATMOUSE;
            BPMfound = 0;
            ExtendChartDebugLabel.Text = string.Format("e.X {0:d}, x: {1:d}", e.X, x);
            ShowBPMAtCursor(x);
        }
        /// <summary>
        /// Finds the run of rows sharing the tag at x and the start of the next run. When the next
        /// tag is exactly 10 seconds later, it returns the run length divided by 10.
        /// </summary>
        float CalcSamplePerSecond(int x)
        {
            int first_sample_nr = x;
            int last_sample_nr = x;
            int backscan = x;
            int forwardscan = x;
            // Scans back to the first row with a different tag. Index 0 itself is never compared.
            for(; backscan > 0; backscan--)
            {
                if (Timetags[backscan] != Timetags[x]) { first_sample_nr = backscan + 1; break; }
            }
            // Scans forward to the first row of the next tag.
            for (; forwardscan < Timetags.Count; forwardscan++)
            {
                if (Timetags[forwardscan] != Timetags[x]) { last_sample_nr = forwardscan; break; }
            }

            // A run that reaches the start or the end of the list has no known length, so the rate
            // is 0.
            if ((backscan==0) || (forwardscan == Timetags.Count))
            {
                return 0.0F;
            }
            else
            {
                DateTime dt1, dt2;
                try
                {
                    dt1 = DateTime.Parse(Timetags[first_sample_nr]);
                    dt2 = DateTime.Parse(Timetags[last_sample_nr]);
                } catch (FormatException)
                {
                    return 0.0f;
                }
                TimeSpan difference = dt2 - dt1; TimeSpan secs = new TimeSpan(0, 0, 0, 10,0);
                // A tag that does not parse (above), or any spacing other than exactly 10 seconds,
                // also gives 0.
                if (difference != secs) 
                {
                    return 0.0f; 
                }
                // The division is done in integers, so a run of 255 rows gives 25.
                float samples_per_second = (last_sample_nr - first_sample_nr) / 10;
                SamplesPerSecondlabel.Text = string.Format("first= {0:d} s/s = {1:0.00}  ", first_sample_nr, samples_per_second);
                SamplesPerSecondlabel.Update();
                // Turns the trackbar limits into seconds: at 25 samples per second, 200 is 8 s and
                // 1000 is 40 s.
                labelZoomMin.Text = string.Format("{0:d}", (int)(ZoomTrackBar.Minimum / samples_per_second));
                    labelZoomMax.Text = string.Format("{0:d}", (int)(ZoomTrackBar.Maximum / samples_per_second));
                    labelZoomValue.Text= string.Format("{0:d} sec", (int)(ZoomTrackBar.Value / samples_per_second));
                    return samples_per_second;
            }
        }
        /// <summary>
        /// Counts the high markers in the zoom window. BPM is 60 * rate / (mean samples between
        /// markers).
        /// </summary>
        private void CalculateBPMoverPre_foundFeaturesZoomWindow()
        {
            int first_sample_nr=0; int last_sample_nr=0;

            float sps ;

            int count=0;
            // First visible marker; the last point is not scanned.
            for (int i = 0; i < chartR12Zoom.Series[3].Points.Count-1; i++)
            {
                if (!chartR12Zoom.Series[3].Points[i].IsEmpty)
                {
                    first_sample_nr = i;
                    break;
                }
            }
            // Last visible marker; point 0 is not scanned.
            for (int i = chartR12Zoom.Series[3].Points.Count - 1; i>0 ; i--)
            {
                if (!chartR12Zoom.Series[3].Points[i].IsEmpty)
                {
                    last_sample_nr = i;
                    break;
                }
            }
            // Fewer than two distinct marker positions leave the labels unchanged.
            if (last_sample_nr <= first_sample_nr) { return; }
            for (int i = first_sample_nr; i <= last_sample_nr; i++)
            {
                if (!chartR12Zoom.Series[3].Points[i].IsEmpty)
                {
                    count++;
                }
            }
            // The rate is estimated at the sample under window index (first+last)/2.
            sps=CalcSamplePerSecond(zoomfrom + (last_sample_nr+ first_sample_nr)/2);
            if (count < 2) // Preperiod not found;
            {
                BPMCycleOutput.Text = "BPM@cursor: -";
                BPMdebug.Text = "#: - tot: -";
                BPMZoom.Text = "BPM window: -";
                return;
            }

            // Markers at 20 and 320 with four in all give 3 intervals of 100 samples. At 25
            // samples per second that is 60*25/100 = 15 BPM.
            BPMcount = count-1;
            BPMaverage = (last_sample_nr - first_sample_nr) / BPMcount;
            BPMZoom.Text = string.Format("BPM window: {0:0.00}", 60f*sps/ BPMaverage);
            BPMdebug.Text =   string.Format("#: {0:d} tot: {1:d}", BPMcount, BPMaverage);
            


            // The per-cycle label is reset here and filled by ShowBPMAtCursor.
            BPMCycleOutput.Text = "BPM@cursor: -";

        }


        /// <summary>
        /// Finds the nearest markers before and after the window index x and turns their spacing
        /// into BPM for that single cycle.
        /// </summary>
        private void ShowBPMAtCursor(int x)
        {
            int first_sample_nr=x;
            int last_sample_nr = x;

            ExtendChartDebugLabel.Text = string.Format(" x: {0:d} Zf: {1:d} Zt: {2:d}", x, zoomfrom, zoomfrom + ZoomLength);
            
            // A cursor on or past the second-to-last point has no following marker.
            if (x >= chartR12Zoom.Series[3].Points.Count - 1) { return; };
           

            int i = x;
            // Scans back. Point 0 is never taken, and reaching it means no earlier marker.
            for(;i>0;i--)
            {
                if (!chartR12Zoom.Series[3].Points[i].IsEmpty)
                {
                    first_sample_nr = i;
                    break;
                }
            }
            if (i <= 0) {
                BPMCycleOutput.Text = "BPM@cursor: -";
                return;
            }

            int j = x;
            // Scans forward but stops before the last point.
            for (; j < chartR12Zoom.Series[3].Points.Count - 1; j++)
            {
                if (!chartR12Zoom.Series[3].Points[j].IsEmpty)
                {
                    last_sample_nr = j;
                    break;
                }
            }
            if (j >= chartR12Zoom.Series[3].Points.Count - 1)
            {
                BPMCycleOutput.Text = "BPM@cursor: -";
                return;
            }

            // When x is itself a marker, both scans stop on it and no cycle is shown.
            if (last_sample_nr <= first_sample_nr)
            {
                BPMCycleOutput.Text = "BPM@cursor: -";
                return;
            }


            float sps = CalcSamplePerSecond(zoomfrom + x);
            labelSamplesPerSecond.Text =  string.Format("{0:0.00} Samples/Second", sps);
            BPMcount = 1;
            // Markers at 150 and 250 at 25 samples per second give 60*25/100 = 15.
            BPMaverage = (last_sample_nr - first_sample_nr);
            BPMCycleOutput.Text = string.Format("BPM@cursor: {0:0.00}", 60f*sps / BPMaverage);
            BPMdebug.Text = string.Format("#: {0:d} tot: {1:d} fp {2:d} lp {3:d}", BPMcount, BPMaverage,first_sample_nr,last_sample_nr);




        }

        private void FindxApneaMoments()
        {
        }
    

        /// <summary>
        /// Runs the detector over all but the last entry of ZoomFeatureList, with global_index kept
        /// equal to the list index so the callbacks can mark Series[3].
        /// </summary>
        private void FindFeaturesZoomWindow()
        {
            if (ZoomFeatureList.Count < 1) { return; }


            callbackfeatures_selector = OVERZOOM;
            global_index = 0; 


            for (int i = 0; i < ZoomFeatureList.Count - 1; i++)
            {
                FindFeatures_NormalizedSample(ZoomFeatureList[i]);
                global_index++;
            }
        }

        /// <summary>
        /// Runs the detector over the whole filtered abdominal channel and adds a box on the
        /// overview for every cycle longer than 100 samples.
        /// </summary>
        private void FindFeaturesApnea()
        {
            if (R1list.Count < 1) { return; }

            callbackfeatures_selector = EXTENDAPNEA;
            global_index = 0;
            // Needed because the last zoom pass left the detector mid-search.
            Init_algorithms();
            for (int i = 0; i < R1list.Count - 1; i++)
            {
                FindFeatures_NormalizedSample(R1list[i]); // make featuredetection on abdominal signal
                global_index++;
            }
        }

        /// <summary>
        /// Sample index of the first zoom point. Adding a zoom point index gives the sample index.
        /// </summary>
        int zoomfrom;
        /// <summary>
        /// Callback mode: OVERZOOM marks zoom highs, ATMOUSE also writes the period, and
        /// EXTENDAPNEA adds overview boxes.
        /// </summary>
        int callbackfeatures_selector = 0;
        int ATMOUSE = 1;
        int EXTENDAPNEA = 2;
        int OVERZOOM = 0;
        /// <summary>
        /// Interval count and mean interval in samples, shown in the debug label.
        /// </summary>
        int BPMcount = 0;
        int BPMaverage = 0;
        int BPMfound = 0;
        /// <summary>
        /// Index of the sample being fed to the detector, counted from 0 for each pass.
        /// </summary>
        int global_index;
        int FeatureMarksSeries = 4;
        int FeatureDataSeries = 3;
        /// <summary>
        /// Channel the zoom detector and the markers use, set by WorkRadioButton.
        /// </summary>
        private FeatureChannelOptions FeatureChannel;
        /// <summary>
        /// Receives each cycle measured by OnHighestFound. The negative offsets plus global_index
        /// are list indices: at index 300 (slot 44), a previous high in slot 0 gives 300 - 44 =
        /// 256.
        /// </summary>
        void callback_features(int index_l, int index_h, int amplitude, int period_time, int p_dif, int p_duty)
        {
            if (callbackfeatures_selector == EXTENDAPNEA)
            {
                // period_time is in samples and comes from byte arithmetic (0..255). At 25 samples
                // per second, 100 samples is 4 seconds.
                if (period_time > 100) { AddRectAnnotation(global_index, index_h, ErrorColor.apnea);}
            }
            if (callbackfeatures_selector == OVERZOOM)
            {
                chartR12Zoom.Series[3].Points[global_index + index_l].IsEmpty = false;
                chartR12Zoom.Series[3].Points[global_index + index_h].IsEmpty = false;
            }
            if (callbackfeatures_selector == ATMOUSE)
            {
                chartR12Zoom.Series[3].Points[global_index + index_l].IsEmpty = false;
                chartR12Zoom.Series[3].Points[global_index + index_h].IsEmpty = false;
                BPMZoom.Text = String.Format("BPM: {0:d}", period_time);BPMfound++;
            }
        }

        /// <summary>
        /// Same marking as callback_features, but on zoom Series[2].
        /// </summary>
        void callback_features_old(int index_l, int index_h, int amplitude, int period_time, int p_dif, int p_duty)
        {

            if (callbackfeatures_selector == EXTENDAPNEA)
            {
                    chartR12Zoom.Series[2].Points[global_index + index_l].IsEmpty = false;
                    chartR12Zoom.Series[2].Points[global_index + index_h].IsEmpty = false;
            }
            if (callbackfeatures_selector == OVERZOOM)
            {
                chartR12Zoom.Series[2].Points[global_index + index_l].IsEmpty = false;
                chartR12Zoom.Series[2].Points[global_index + index_h].IsEmpty = false;
            }
            if (callbackfeatures_selector == ATMOUSE)
            {
                chartR12Zoom.Series[2].Points[global_index + index_l].IsEmpty = false;
                chartR12Zoom.Series[2].Points[global_index + index_h].IsEmpty = false;
                BPMZoom.Text = String.Format("BPM: {0:d}", period_time);BPMfound++;
            }
        }


        void callback_onhighestfound(int index_h, int index_ht, int val)
        { }
        void callback_onlowestfound(int index_h, int index_ht, int val) { }
        /// <summary>
        /// Fits both zoom Y axes to the filtered values in the window, with 10 units of margin. If
        /// the window passes the end of the data it returns and leaves the axes as they were.
        /// </summary>
        private void SetZoomYAxes()
        {
            int min1 = 100000;
            int max1 = -100000;
            int min2 = 100000;
            int max2 = -100000;
            for (int i=zoomfrom; i< zoomfrom + ZoomLength; i++)
            {
                if (i >= R1list.Count) return;
                if (i >= R2list.Count) return;
                min1 = Math.Min(R1list[i], min1);
                max1 = Math.Max(R1list[i], max1);
                min2 = Math.Min(R2list[i], min2);
                max2 = Math.Max(R2list[i], max2);
            }
            chartR12Zoom.ChartAreas[0].AxisY.Minimum = min1-10;
            chartR12Zoom.ChartAreas[0].AxisY.Maximum = max1+10;
            chartR12Zoom.ChartAreas[0].AxisY2.Minimum = min2 - 10;
            chartR12Zoom.ChartAreas[0].AxisY2.Maximum = max2 + 10;
            chartR12Zoom.ChartAreas[0].AxisY.RoundAxisValues();
            chartR12Zoom.ChartAreas[0].AxisY2.RoundAxisValues();
        }
        #endregion


        /// <summary>
        /// WorkRadioButton never selects None.
        /// </summary>
        private enum FeatureChannelOptions { None, Abd, Tho, AbdTho}

        /// <summary>
        /// Selection points times sparse_step give sample indices.
        /// </summary>
        private void buttonWriteSel_Click(object sender, EventArgs e)
        {
            Write_File_Graph((int)((chartR12Extend.ChartAreas[0].CursorX.SelectionStart)*sparse_step), (int)((chartR12Extend.ChartAreas[0].CursorX.SelectionEnd)*sparse_step));
        }

        int selstart = -1;
        int selend = -1;
        /// <summary>
        /// Saves the source lines under the selection when it spans more than 500 samples; point
        /// indices are scaled by sparse_step.
        /// </summary>
        private void WriteSelection()
        {
            if (!dataloaded) { return; } //Nothing to write
             selstart = (int)((chartR12Extend.ChartAreas[0].CursorX.SelectionStart));
             selend = (int)((chartR12Extend.ChartAreas[0].CursorX.SelectionEnd));
            if (selstart > -1 && selend > -1 && (Math.Abs(selstart - selend) * sparse_step > MINIMUM_SELECTION_LENGTH))
            {
                Write_File_Selection(Math.Min(selstart, selend)*sparse_step, Math.Max(selstart, selend) * sparse_step);
            }
            else
            {
                MessageBox.Show("Selection must be larger than "+ MINIMUM_SELECTION_LENGTH.ToString() +" samples", "", MessageBoxButtons.OK);
            }
        }

        const int MINIMUM_SELECTION_LENGTH = 500;
        /// <summary>
        /// Writes rows from..to (in either order, clipped to the data) from the lists in the
        /// nine-column read format, with the time tag only where it changes.
        /// </summary>
        private void Write_File_Graph(int from, int to) // dump csv file, based on graph selection
        {
            // Selections shorter than 300 samples are refused before any dialog opens.
            if (Math.Abs(from-to)<300)
            {
                MessageBox.Show("Selection must be 300+ samples", "", MessageBoxButtons.OK);
                return;
            }
            string str,dt_string,prev_dt_string;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.CheckFileExists = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //Get the path of specified file
                string CSVfilepath2 = saveFileDialog1.FileName;
                labelStatus.Text = CSVfilepath + " > " + CSVfilepath2;

                prev_dt_string = "";
                using (StreamWriter sw = new StreamWriter(CSVfilepath2))
                {
                        // slice desired rows to put in csv file
                        for (int i = Math.Max(0, Math.Min(from, to)); i < Math.Min(R1orgList.Count, Math.Max(from, to)); i++)
                        {
                        if (!Object.Equals(Timetags[i],prev_dt_string))  { dt_string = Timetags[i];  } else { dt_string = ""; }
                        prev_dt_string = Timetags[i];
                        // Column order matches what ReadFromFileAndLiveProcess_CSV expects, so a
                        // saved file can be opened again.
                        str = String.Format("{0:d},{1:d},{2:d},{3:d},{4:d},{5},{6},{7},{8}", R1orgList[i], R2orgList[i], Xlist[i], Ylist[i], Zlist[i], dt_string, PacketnrList[i], TempList[i], EventList[i]);
                            sw.WriteLine(str);

                        }
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// Deletes the selected samples from every per-sample list and rebuilds the charts.
        /// </summary>
        private void RemoveSelection()
        {
            selstart = (int)((chartR12Extend.ChartAreas[0].CursorX.SelectionStart));
            selend = (int)((chartR12Extend.ChartAreas[0].CursorX.SelectionEnd));
            if (selstart > -1 && selend > -1) 
            {
                int from = Math.Min(selstart, selend) * sparse_step;
                // A selection of points 10..20 with a step of 25 gives from 250 and range 251,
                // which removes samples 250..500. The range is clipped at the end of the lists.
                int range = Math.Min(Math.Max(selstart, selend) * sparse_step - from + 1, R1orgList.Count - from);
                // Every per-sample list must lose the same range, or the indices that the other
                // methods share would drift apart.
                R1orgList.RemoveRange(from, range);
                R1list.RemoveRange(from, range);

                R2orgList.RemoveRange(from, range);
                R2list.RemoveRange(from, range);

                Timetags.RemoveRange(from, range);

                PacketnrList.RemoveRange(from, range);
                TempList.RemoveRange(from, range);
                EventList.RemoveRange(from, range);

                
                Xlist.RemoveRange(from, range);
                Ylist.RemoveRange(from, range);
                Zlist.RemoveRange(from, range);
                // Rebuilds the filtered lists from the shortened raw lists, and the gap scan then
                // shows the cut as a time jump.
                ReloadGraphs();

            }
        }

        private void chartR12Extend_MouseDown(object sender, MouseEventArgs e)
        { }
        private void chartR12Extend_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonOpenFile_Click(sender, e);
        }

        /// <summary>
        /// Selection points times sparse_step give sample indices.
        /// </summary>
        private void saveSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Write_File_Graph((int)((chartR12Extend.ChartAreas[0].CursorX.SelectionStart)*sparse_step), (int)((chartR12Extend.ChartAreas[0].CursorX.SelectionEnd)*sparse_step));
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }


        /// <summary>
        /// Snapping sets Value again, which re-enters this handler with the snapped value and
        /// redraws there. The outer call then finds ZoomLength already equal and skips a second
        /// redraw.
        /// </summary>
        private void ZoomTrackBar_ValueChanged(object sender, EventArgs e)
        {
            zoomTrackBar_Scroll(sender, e);
            if (ZoomTrackBar.Value!=ZoomLength)
            {
                ZoomLength = ZoomTrackBar.Value;
                RedrawZoom();
            }
        }

        /// <summary>
        /// Rounds to the nearest multiple of TickFrequency (200) with banker's rounding: 450
        /// becomes 400, 500 becomes 400 and 700 becomes 800.
        /// </summary>
        private void zoomTrackBar_Scroll(object sender, EventArgs e)
        {
            var value = System.Convert.ToInt32(Math.Round(((sender as System.Windows.Forms.TrackBar).Value * 1.0 / ZoomTrackBar.TickFrequency)));
            ZoomTrackBar.Value = ZoomTrackBar.TickFrequency * value;
        }

        private void RemoveSelButton_Click(object sender, EventArgs e)
        {
            RemoveSelection();
        }

        /// <summary>
        /// Draws a 5-pixel silver line at data X value xval. It spans the Y axis range, pulled in
        /// by one pixel at each end.
        /// </summary>
        private void PaintVerticalChartLine(Chart chart, ChartGraphics chartGraphics, double xval)
        {
            double yVal1 = chart.ChartAreas["ChartArea1"].AxisX.ValueToPixelPosition(xval);
            double yVal2 = chart.ChartAreas["ChartArea1"].AxisY.ValueToPixelPosition(chart.ChartAreas["ChartArea1"].AxisY.Minimum);
            double yVal3 = chart.ChartAreas["ChartArea1"].AxisY.ValueToPixelPosition(chart.ChartAreas["ChartArea1"].AxisY.Maximum);
            chartGraphics.Graphics.DrawLine(
                     new Pen(System.Drawing.Color.Silver, 5),
                     (float)yVal1,
                     (float)(yVal2 - 1),
                     (float)yVal1,
                     (float)(yVal3 + 1));
        }

        private void buttonVA_Click(object sender, EventArgs e)
        {
            CreateVerticalLines();
        }

        /// <summary>
        /// Adds five black lines at X 400..800, each named Manual with its place in VAlist, so the
        /// names stay distinct next to gap lines and earlier manual lines.
        /// </summary>
        private void CreateVerticalLines()
        {
            for (int i = 0; i < 5; i++)
            {
                int n = VAlist.Count;
                VAlist.Add(new VerticalLineAnnotation());
                //Set the Y axis for the vertical line
                //and put it on the chart area x axis
                //so it makes it vertical
                VAlist[n].AxisX = chartR12Extend.ChartAreas[0].AxisX;
                VAlist[n].AxisY = chartR12Extend.ChartAreas[0].AxisY;

                //Set the other properties
                //we want it to be infinitive long so it covers
                //whole area
                VAlist[n].IsInfinitive = true;
                VAlist[n].ClipToChartArea = chartR12Extend.ChartAreas[0].Name;
                VAlist[n].Name = "Manual" + string.Format("{0}", n);
                VAlist[n].LineColor = Color.Black;
                VAlist[n].LineWidth = 2;
                VAlist[n].X = 400 + (i * 100);
                //And finaly added it as annotation
                chartR12Extend.Annotations.Add(VAlist[n]);
            }
        }

        /// <summary>
        /// Draws a full-height line at overview point i. The name holds the current list size and
        /// the sample index, which keeps names distinct.
        /// </summary>
        private void AddVerticalLine(int i, int index, ErrorColor c)
        {
            VerticalLineAnnotation v = new VerticalLineAnnotation();
            v.AxisX = chartR12Extend.ChartAreas[0].AxisX;
            v.AxisY = chartR12Extend.ChartAreas[0].AxisY;
            v.IsInfinitive = true;
            v.ClipToChartArea = chartR12Extend.ChartAreas[0].Name;
            v.Name = "VA" + string.Format("{0}-{1:d}", VAlist.Count(), index);
            if (c==ErrorColor.formaterror)
            {
                v.LineColor = Color.Red;
            }
            if (c == ErrorColor.discontinue)
            {
                v.LineColor = Color.Black;
            }
            v.LineWidth = 2;
            v.X = i;
            VAlist.Add(v);
            chartR12Extend.Annotations.Add(v);
        }

        /// <summary>
        /// Adds a small green box at overview point i/sparse_step, vertically centred between the
        /// Minimum and Maximum of Axes[1].
        /// </summary>
        private void AddRectAnnotation(int i, int index, ErrorColor c)
        {

            RectangleAnnotation r = new RectangleAnnotation();
            r.AxisX = chartR12Extend.ChartAreas[0].AxisX;
            r.AxisY = chartR12Extend.ChartAreas[0].Axes[1];
            r.ClipToChartArea = chartR12Extend.ChartAreas[0].Name;
            r.Name = "RA" + string.Format("{0}-{1:d}", ApneaList.Count(), index);
            r.Width = 1;
            r.Height = 2;
            r.X = i / sparse_step;
            r.Y= (int)(chartR12Extend.ChartAreas[0].Axes[1].Maximum + chartR12Extend.ChartAreas[0].Axes[1].Minimum)/2;
            if (c == ErrorColor.apnea)
            {
                r.LineColor = Color.Green;
            }
            r.LineWidth = 2;
            ApneaList.Add(r);
            chartR12Extend.Annotations.Add(r);
        }

        /// <summary>
        /// Saves every sample from the lists.
        /// </summary>
        private void saveAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Write_File_Graph(0, R1orgList.Count);
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void removeSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveSelection();
        }

        /// <summary>
        /// Derives FeatureChannel from the radio buttons, then shows either the averaged series or
        /// both belt series, with the markers on the axis of the chosen channel.
        /// </summary>
        private void WorkRadioButton()
        {
            if (radioAbdTho.Checked) { FeatureChannel = FeatureChannelOptions.AbdTho; }
            else
            {
                if (radioTho.Checked) { FeatureChannel = FeatureChannelOptions.Tho; }
                else { FeatureChannel = FeatureChannelOptions.Abd; }
            }

            switch (FeatureChannel)
            {
                case FeatureChannelOptions.AbdTho:
                    chartR12Zoom.Series[0].Enabled = false;
                    chartR12Zoom.Series[1].Enabled = false;
                    chartR12Zoom.Series[2].Enabled = true;
                    chartR12Zoom.Series[3].Enabled = true;
                    chartR12Zoom.Series[3].YAxisType = AxisType.Primary;
                    break;
                case FeatureChannelOptions.Abd:
                    chartR12Zoom.Series[0].Enabled = true;
                    chartR12Zoom.Series[1].Enabled = true;
                    chartR12Zoom.Series[2].Enabled = false;
                    chartR12Zoom.Series[3].Enabled = true;
                    chartR12Zoom.Series[3].YAxisType = AxisType.Primary;
                    break;
                case FeatureChannelOptions.Tho:
                    chartR12Zoom.Series[0].Enabled = true;
                    chartR12Zoom.Series[1].Enabled = true;
                    chartR12Zoom.Series[2].Enabled = false;
                    chartR12Zoom.Series[3].Enabled = true;
                    // The thoracic series is on the secondary axis, so its markers go there too.
                    chartR12Zoom.Series[3].YAxisType = AxisType.Secondary;
                    break;
                default:
                    break;
            }
            // ZoomFeatureList depends on the channel, so the zoom must be rebuilt.
            RedrawZoom();
        }

        /// <summary>
        /// Shared by all three radio buttons. It fires for the one unchecked and the one checked,
        /// so a change runs two passes.
        /// </summary>
        private void radioAbdTho_CheckedChanged(object sender, EventArgs e)
        {
            WorkRadioButton();
        }

        /// <summary>
        /// Clears all overview annotations, including the gap lines, before marking long cycles.
        /// The gap lines return only on the next reload.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            chart_Annotation_remove();
            ApneaList.Clear();
            FindFeaturesApnea();
        }

        /// <summary>
        /// Shared by all three smoothing radio buttons, so one change can reload twice.
        /// </summary>
        private void radioSmoothCheckedChanged(object sender, EventArgs e)
        {
            // Below 2 samples per second, including the rate of 0 before loading, alpha 1 makes
            // the low-pass return its input. No reload happens in that case.
            if( GlobalSamplesPerSecond<2.0F)
            {
                alphaLPF = 1.0f;
                return;
            }
            // At 25 samples per second, "Light" gives 0.06 and any other choice gives 0.024.
            // "None" also lands here, but CheckAndDoHPF_LPF skips the low-pass for it.
            if (radioSmoothLight.Checked) { alphaLPF = (float)(1.5 / GlobalSamplesPerSecond); }
            else { alphaLPF = (float)(0.6 / GlobalSamplesPerSecond); }
            ReloadGraphs();
        }

        /// <summary>
        /// Only the zoom changes; the overview always shows the filtered channels.
        /// </summary>
        private void radioButtonZoomOriginal_CheckedChanged(object sender, EventArgs e)
        {
            RedrawZoom();
        }
    }
}
