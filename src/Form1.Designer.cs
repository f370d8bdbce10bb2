namespace BreathFileViewer
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(100D, 10D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1000D, 10D);
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1000D, -10D);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 100D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(300D, -100D);
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, -100D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(200D, 100D);
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 500D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1900D, -500D);
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint11 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 700D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint12 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1899D, -800D);
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BreathFileViewer.Form1));
            this.chartR12Extend = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.labelTimeTagCursor = new System.Windows.Forms.Label();
            this.chartR12Zoom = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chartXYZExtend = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartXYZZoom = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SamplesPerSecondlabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BPMdebug = new System.Windows.Forms.Label();
            this.ExtendChartDebugLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelSamplesPerSecond = new System.Windows.Forms.Label();
            this.Smoothing = new System.Windows.Forms.GroupBox();
            this.radioSmoothStrong = new System.Windows.Forms.RadioButton();
            this.radioSmoothLight = new System.Windows.Forms.RadioButton();
            this.radioSmoothNone = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioAbdTho = new System.Windows.Forms.RadioButton();
            this.radioTho = new System.Windows.Forms.RadioButton();
            this.radioAbd = new System.Windows.Forms.RadioButton();
            this.HPFcheckbox = new System.Windows.Forms.CheckBox();
            this.BPMCycleOutput = new System.Windows.Forms.Label();
            this.BPMZoom = new System.Windows.Forms.Label();
            this.labelZoomValue = new System.Windows.Forms.Label();
            this.ZoomTrackBar = new System.Windows.Forms.TrackBar();
            this.labelZoomMin = new System.Windows.Forms.Label();
            this.labelZoomMax = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.OrientationLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelLineNr = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBoxZoomfilters = new System.Windows.Forms.GroupBox();
            this.radioButtonZoomFiltered = new System.Windows.Forms.RadioButton();
            this.radioButtonZoomOriginal = new System.Windows.Forms.RadioButton();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.groupBoxZoom = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chartR12Extend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartR12Zoom)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartXYZExtend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartXYZZoom)).BeginInit();
            this.panel1.SuspendLayout();
            this.Smoothing.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxZoomfilters.SuspendLayout();
            this.groupBoxFilters.SuspendLayout();
            this.groupBoxZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartR12Extend
            // 
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.MajorGrid.Interval = 0D;
            chartArea1.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea1.AxisX.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.DeepSkyBlue;
            chartArea1.CursorX.LineWidth = 2;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 75.75696F;
            chartArea1.InnerPlotPosition.Width = 88F;
            chartArea1.InnerPlotPosition.X = 5F;
            chartArea1.InnerPlotPosition.Y = 4.29796F;
            chartArea1.Name = "ChartArea1";
            this.chartR12Extend.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            legend1.Title = "       RIP values      ";
            this.chartR12Extend.Legends.Add(legend1);
            this.chartR12Extend.Location = new System.Drawing.Point(4, 22);
            this.chartR12Extend.Name = "chartR12Extend";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Abd";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Tho";
            series2.Points.Add(dataPoint3);
            series2.Points.Add(dataPoint4);
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chartR12Extend.Series.Add(series1);
            this.chartR12Extend.Series.Add(series2);
            this.chartR12Extend.Size = new System.Drawing.Size(1176, 256);
            this.chartR12Extend.TabIndex = 2;
            this.chartR12Extend.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            title1.ForeColor = System.Drawing.Color.Green;
            title1.Name = "Title1";
            title1.Text = "Full scan data";
            this.chartR12Extend.Titles.Add(title1);
            this.chartR12Extend.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartR12Extend_MouseClick);
            this.chartR12Extend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartR12Zoom_MouseDown);
            this.chartR12Extend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChartR12Extend_MouseMove);
            this.chartR12Extend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartR12Extend_MouseUp);
            // 
            // labelTimeTagCursor
            // 
            this.labelTimeTagCursor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.labelTimeTagCursor.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTimeTagCursor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeTagCursor.Location = new System.Drawing.Point(441, 249);
            this.labelTimeTagCursor.Name = "labelTimeTagCursor";
            this.labelTimeTagCursor.Size = new System.Drawing.Size(297, 23);
            this.labelTimeTagCursor.TabIndex = 5;
            this.labelTimeTagCursor.Text = "cursor date/time";
            this.labelTimeTagCursor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chartR12Zoom
            // 
            this.chartR12Zoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            chartArea2.AxisX.IntervalOffset = -1D;
            chartArea2.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.CursorX.LineWidth = 2;
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 82.71313F;
            chartArea2.InnerPlotPosition.Width = 88F;
            chartArea2.InnerPlotPosition.X = 5F;
            chartArea2.InnerPlotPosition.Y = 4.29796F;
            chartArea2.Name = "ChartArea1";
            this.chartR12Zoom.ChartAreas.Add(chartArea2);
            legend2.Enabled = false;
            legend2.ForeColor = System.Drawing.Color.Transparent;
            legend2.Name = "Legend1";
            this.chartR12Zoom.Legends.Add(legend2);
            this.chartR12Zoom.Location = new System.Drawing.Point(4, 389);
            this.chartR12Zoom.Name = "chartR12Zoom";
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series3.Name = "Abd";
            series3.Points.Add(dataPoint5);
            series3.Points.Add(dataPoint6);
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Legend = "Legend1";
            series4.Name = "Tho";
            series4.Points.Add(dataPoint7);
            series4.Points.Add(dataPoint8);
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Legend = "Legend1";
            series5.MarkerBorderColor = System.Drawing.Color.Lime;
            series5.MarkerBorderWidth = 0;
            series5.MarkerColor = System.Drawing.Color.Black;
            series5.Name = "Peaks";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Legend = "Legend1";
            series6.MarkerBorderColor = System.Drawing.Color.Lime;
            series6.MarkerColor = System.Drawing.Color.Black;
            series6.MarkerSize = 7;
            series6.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
            series6.Name = "SumThoAbd";
            this.chartR12Zoom.Series.Add(series3);
            this.chartR12Zoom.Series.Add(series4);
            this.chartR12Zoom.Series.Add(series5);
            this.chartR12Zoom.Series.Add(series6);
            this.chartR12Zoom.Size = new System.Drawing.Size(1176, 245);
            this.chartR12Zoom.TabIndex = 3;
            this.chartR12Zoom.Text = "chart1";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            title2.ForeColor = System.Drawing.Color.Green;
            title2.Name = "Title1";
            title2.Text = "Zoomed data ";
            this.chartR12Zoom.Titles.Add(title2);
            this.chartR12Zoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartR12Zoom_MouseDown);
            this.chartR12Zoom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartR12Zoom_MouseMove);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.editToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1351, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveSelectionToolStripMenuItem,
            this.saveAllToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveSelectionToolStripMenuItem
            // 
            this.saveSelectionToolStripMenuItem.Name = "saveSelectionToolStripMenuItem";
            this.saveSelectionToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.saveSelectionToolStripMenuItem.Text = "Save selection";
            this.saveSelectionToolStripMenuItem.Click += new System.EventHandler(this.saveSelectionToolStripMenuItem_Click);
            // 
            // saveAllToolStripMenuItem
            // 
            this.saveAllToolStripMenuItem.Name = "saveAllToolStripMenuItem";
            this.saveAllToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.saveAllToolStripMenuItem.Text = "Save all";
            this.saveAllToolStripMenuItem.Click += new System.EventHandler(this.saveAllToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeSelectionToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // removeSelectionToolStripMenuItem
            // 
            this.removeSelectionToolStripMenuItem.Name = "removeSelectionToolStripMenuItem";
            this.removeSelectionToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.removeSelectionToolStripMenuItem.Text = "Remove Selection";
            this.removeSelectionToolStripMenuItem.Click += new System.EventHandler(this.removeSelectionToolStripMenuItem_Click);
            // 
            // chartXYZExtend
            // 
            chartArea3.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea3.AxisX.LabelStyle.Enabled = false;
            chartArea3.AxisX.MajorGrid.Interval = 0D;
            chartArea3.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea3.AxisX.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea3.AxisX.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea3.AxisY.Interval = 1000D;
            chartArea3.AxisY2.Title = "XYZ";
            chartArea3.InnerPlotPosition.Auto = false;
            chartArea3.InnerPlotPosition.Height = 65.42553F;
            chartArea3.InnerPlotPosition.Width = 88F;
            chartArea3.InnerPlotPosition.X = 5F;
            chartArea3.InnerPlotPosition.Y = 8.93617F;
            chartArea3.Name = "ChartArea1";
            this.chartXYZExtend.ChartAreas.Add(chartArea3);
            legend3.Enabled = false;
            legend3.Name = "Legend1";
            legend3.Title = "Accelerometer";
            this.chartXYZExtend.Legends.Add(legend3);
            this.chartXYZExtend.Location = new System.Drawing.Point(4, 273);
            this.chartXYZExtend.Name = "chartXYZExtend";
            series7.BorderWidth = 2;
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Legend = "Legend1";
            series7.Name = "X";
            series7.Points.Add(dataPoint9);
            series7.Points.Add(dataPoint10);
            series8.BorderWidth = 2;
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Legend = "Legend1";
            series8.Name = "Y";
            series9.BorderWidth = 2;
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.Legend = "Legend1";
            series9.Name = "Z";
            this.chartXYZExtend.Series.Add(series7);
            this.chartXYZExtend.Series.Add(series8);
            this.chartXYZExtend.Series.Add(series9);
            this.chartXYZExtend.Size = new System.Drawing.Size(1176, 110);
            this.chartXYZExtend.TabIndex = 10;
            this.chartXYZExtend.Text = "chart1";
            // 
            // chartXYZZoom
            // 
            chartArea4.AxisX.Interval = 1000D;
            chartArea4.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea4.AxisX.LabelStyle.Enabled = false;
            chartArea4.AxisX.MajorGrid.Interval = 0D;
            chartArea4.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea4.AxisX.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea4.AxisX.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea4.AxisY.Interval = 1000D;
            chartArea4.CursorX.LineWidth = 2;
            chartArea4.InnerPlotPosition.Auto = false;
            chartArea4.InnerPlotPosition.Height = 65.42553F;
            chartArea4.InnerPlotPosition.Width = 88F;
            chartArea4.InnerPlotPosition.X = 5F;
            chartArea4.InnerPlotPosition.Y = 8.93617F;
            chartArea4.Name = "ChartArea1";
            this.chartXYZZoom.ChartAreas.Add(chartArea4);
            this.chartXYZZoom.Location = new System.Drawing.Point(4, 634);
            this.chartXYZZoom.Name = "chartXYZZoom";
            series10.BorderWidth = 2;
            series10.ChartArea = "ChartArea1";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Name = "X";
            series10.Points.Add(dataPoint11);
            series10.Points.Add(dataPoint12);
            series11.BorderWidth = 2;
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Name = "Y";
            series12.BorderWidth = 2;
            series12.ChartArea = "ChartArea1";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series12.Name = "Z";
            this.chartXYZZoom.Series.Add(series10);
            this.chartXYZZoom.Series.Add(series11);
            this.chartXYZZoom.Series.Add(series12);
            this.chartXYZZoom.Size = new System.Drawing.Size(1179, 110);
            this.chartXYZZoom.TabIndex = 11;
            this.chartXYZZoom.Text = "chart1";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 764);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(29, 13);
            this.labelStatus.TabIndex = 17;
            this.labelStatus.Text = "File: ";
            // 
            // SamplesPerSecondlabel
            // 
            this.SamplesPerSecondlabel.AutoSize = true;
            this.SamplesPerSecondlabel.Location = new System.Drawing.Point(71, 291);
            this.SamplesPerSecondlabel.Name = "SamplesPerSecondlabel";
            this.SamplesPerSecondlabel.Size = new System.Drawing.Size(79, 13);
            this.SamplesPerSecondlabel.TabIndex = 28;
            this.SamplesPerSecondlabel.Text = "S/sec: invisible";
            this.SamplesPerSecondlabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.SamplesPerSecondlabel.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 278);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "BPM:";
            this.label1.Visible = false;
            // 
            // BPMdebug
            // 
            this.BPMdebug.AutoSize = true;
            this.BPMdebug.Location = new System.Drawing.Point(71, 256);
            this.BPMdebug.Name = "BPMdebug";
            this.BPMdebug.Size = new System.Drawing.Size(32, 13);
            this.BPMdebug.TabIndex = 25;
            this.BPMdebug.Text = "POS:";
            this.BPMdebug.Visible = false;
            // 
            // ExtendChartDebugLabel
            // 
            this.ExtendChartDebugLabel.AutoSize = true;
            this.ExtendChartDebugLabel.BackColor = System.Drawing.Color.Transparent;
            this.ExtendChartDebugLabel.Location = new System.Drawing.Point(71, 243);
            this.ExtendChartDebugLabel.Name = "ExtendChartDebugLabel";
            this.ExtendChartDebugLabel.Size = new System.Drawing.Size(39, 13);
            this.ExtendChartDebugLabel.TabIndex = 29;
            this.ExtendChartDebugLabel.Text = "S/sec:";
            this.ExtendChartDebugLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ExtendChartDebugLabel.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label2.Location = new System.Drawing.Point(34, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 17);
            this.label2.TabIndex = 30;
            this.label2.Text = "Abd";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Orange;
            this.label3.Location = new System.Drawing.Point(1107, 233);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 17);
            this.label3.TabIndex = 31;
            this.label3.Text = "Tho";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBoxFilters);
            this.panel1.Controls.Add(this.groupBoxZoomfilters);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.ExtendChartDebugLabel);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.BPMdebug);
            this.panel1.Controls.Add(this.SamplesPerSecondlabel);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(1179, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(172, 722);
            this.panel1.TabIndex = 37;
            // 
            // labelSamplesPerSecond
            // 
            this.labelSamplesPerSecond.AutoSize = true;
            this.labelSamplesPerSecond.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSamplesPerSecond.ForeColor = System.Drawing.Color.Black;
            this.labelSamplesPerSecond.Location = new System.Drawing.Point(1075, 764);
            this.labelSamplesPerSecond.Name = "labelSamplesPerSecond";
            this.labelSamplesPerSecond.Size = new System.Drawing.Size(93, 13);
            this.labelSamplesPerSecond.TabIndex = 49;
            this.labelSamplesPerSecond.Text = "Samples/second: ";
            this.labelSamplesPerSecond.UseMnemonic = false;
            // 
            // Smoothing
            // 
            this.Smoothing.Controls.Add(this.radioSmoothStrong);
            this.Smoothing.Controls.Add(this.radioSmoothLight);
            this.Smoothing.Controls.Add(this.radioSmoothNone);
            this.Smoothing.Location = new System.Drawing.Point(10, 46);
            this.Smoothing.Name = "Smoothing";
            this.Smoothing.Size = new System.Drawing.Size(101, 89);
            this.Smoothing.TabIndex = 47;
            this.Smoothing.TabStop = false;
            this.Smoothing.Text = "Smooth signal";
            // 
            // radioSmoothStrong
            // 
            this.radioSmoothStrong.AutoSize = true;
            this.radioSmoothStrong.Location = new System.Drawing.Point(7, 66);
            this.radioSmoothStrong.Name = "radioSmoothStrong";
            this.radioSmoothStrong.Size = new System.Drawing.Size(56, 17);
            this.radioSmoothStrong.TabIndex = 45;
            this.radioSmoothStrong.Text = "Strong";
            this.radioSmoothStrong.UseVisualStyleBackColor = true;
            this.radioSmoothStrong.CheckedChanged += new System.EventHandler(this.radioSmoothCheckedChanged);
            // 
            // radioSmoothLight
            // 
            this.radioSmoothLight.AutoSize = true;
            this.radioSmoothLight.Location = new System.Drawing.Point(7, 48);
            this.radioSmoothLight.Name = "radioSmoothLight";
            this.radioSmoothLight.Size = new System.Drawing.Size(48, 17);
            this.radioSmoothLight.TabIndex = 44;
            this.radioSmoothLight.Text = "Light";
            this.radioSmoothLight.UseVisualStyleBackColor = true;
            this.radioSmoothLight.CheckedChanged += new System.EventHandler(this.radioSmoothCheckedChanged);
            // 
            // radioSmoothNone
            // 
            this.radioSmoothNone.AutoSize = true;
            this.radioSmoothNone.Checked = true;
            this.radioSmoothNone.Location = new System.Drawing.Point(7, 30);
            this.radioSmoothNone.Name = "radioSmoothNone";
            this.radioSmoothNone.Size = new System.Drawing.Size(51, 17);
            this.radioSmoothNone.TabIndex = 43;
            this.radioSmoothNone.TabStop = true;
            this.radioSmoothNone.Text = "None";
            this.radioSmoothNone.UseVisualStyleBackColor = true;
            this.radioSmoothNone.CheckedChanged += new System.EventHandler(this.radioSmoothCheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 191);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 24);
            this.button1.TabIndex = 43;
            this.button1.Text = "Show possible Apnea";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioAbdTho);
            this.groupBox1.Controls.Add(this.radioTho);
            this.groupBox1.Controls.Add(this.radioAbd);
            this.groupBox1.Controls.Add(this.BPMZoom);
            this.groupBox1.Controls.Add(this.BPMCycleOutput);
            this.groupBox1.Location = new System.Drawing.Point(12, 352);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 126);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select channel for BPM";
            // 
            // radioAbdTho
            // 
            this.radioAbdTho.AutoSize = true;
            this.radioAbdTho.Location = new System.Drawing.Point(10, 59);
            this.radioAbdTho.Name = "radioAbdTho";
            this.radioAbdTho.Size = new System.Drawing.Size(96, 17);
            this.radioAbdTho.TabIndex = 45;
            this.radioAbdTho.Text = "Sum(Tho+Abd)";
            this.radioAbdTho.UseVisualStyleBackColor = true;
            this.radioAbdTho.CheckedChanged += new System.EventHandler(this.radioAbdTho_CheckedChanged);
            // 
            // radioTho
            // 
            this.radioTho.AutoSize = true;
            this.radioTho.Location = new System.Drawing.Point(10, 41);
            this.radioTho.Name = "radioTho";
            this.radioTho.Size = new System.Drawing.Size(67, 17);
            this.radioTho.TabIndex = 44;
            this.radioTho.Text = "Thoracic";
            this.radioTho.UseVisualStyleBackColor = true;
            this.radioTho.CheckedChanged += new System.EventHandler(this.radioAbdTho_CheckedChanged);
            // 
            // radioAbd
            // 
            this.radioAbd.AutoSize = true;
            this.radioAbd.Checked = true;
            this.radioAbd.Location = new System.Drawing.Point(10, 23);
            this.radioAbd.Name = "radioAbd";
            this.radioAbd.Size = new System.Drawing.Size(74, 17);
            this.radioAbd.TabIndex = 43;
            this.radioAbd.TabStop = true;
            this.radioAbd.Text = "Abdominal";
            this.radioAbd.UseVisualStyleBackColor = true;
            this.radioAbd.CheckedChanged += new System.EventHandler(this.radioAbdTho_CheckedChanged);
            // 
            // HPFcheckbox
            // 
            this.HPFcheckbox.AutoSize = true;
            this.HPFcheckbox.BackColor = System.Drawing.Color.Transparent;
            this.HPFcheckbox.Checked = true;
            this.HPFcheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.HPFcheckbox.Location = new System.Drawing.Point(10, 23);
            this.HPFcheckbox.Name = "HPFcheckbox";
            this.HPFcheckbox.Size = new System.Drawing.Size(95, 17);
            this.HPFcheckbox.TabIndex = 33;
            this.HPFcheckbox.Text = "Remove offset";
            this.HPFcheckbox.UseVisualStyleBackColor = false;
            this.HPFcheckbox.CheckedChanged += new System.EventHandler(this.HPFcheckBox_CheckedChanged);
            // 
            // BPMCycleOutput
            // 
            this.BPMCycleOutput.AutoSize = true;
            this.BPMCycleOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BPMCycleOutput.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.BPMCycleOutput.Location = new System.Drawing.Point(7, 103);
            this.BPMCycleOutput.Name = "BPMCycleOutput";
            this.BPMCycleOutput.Size = new System.Drawing.Size(87, 15);
            this.BPMCycleOutput.TabIndex = 27;
            this.BPMCycleOutput.Text = "BPM Cursor:";
            // 
            // BPMZoom
            // 
            this.BPMZoom.AutoSize = true;
            this.BPMZoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BPMZoom.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.BPMZoom.Location = new System.Drawing.Point(7, 88);
            this.BPMZoom.Name = "BPMZoom";
            this.BPMZoom.Size = new System.Drawing.Size(95, 15);
            this.BPMZoom.TabIndex = 28;
            this.BPMZoom.Text = "BPM Window:";
            // 
            // labelZoomValue
            // 
            this.labelZoomValue.AutoSize = true;
            this.labelZoomValue.BackColor = System.Drawing.SystemColors.Control;
            this.labelZoomValue.Location = new System.Drawing.Point(6, 91);
            this.labelZoomValue.Name = "labelZoomValue";
            this.labelZoomValue.Size = new System.Drawing.Size(47, 13);
            this.labelZoomValue.TabIndex = 37;
            this.labelZoomValue.Text = "seconds";
            // 
            // ZoomTrackBar
            // 
            this.ZoomTrackBar.AutoSize = false;
            this.ZoomTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.ZoomTrackBar.LargeChange = 100;
            this.ZoomTrackBar.Location = new System.Drawing.Point(6, 19);
            this.ZoomTrackBar.Maximum = 1000;
            this.ZoomTrackBar.Minimum = 200;
            this.ZoomTrackBar.Name = "ZoomTrackBar";
            this.ZoomTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ZoomTrackBar.Size = new System.Drawing.Size(32, 76);
            this.ZoomTrackBar.SmallChange = 50;
            this.ZoomTrackBar.TabIndex = 22;
            this.ZoomTrackBar.TickFrequency = 200;
            this.ZoomTrackBar.Value = 400;
            this.ZoomTrackBar.ValueChanged += new System.EventHandler(this.ZoomTrackBar_ValueChanged);
            // 
            // labelZoomMin
            // 
            this.labelZoomMin.AutoSize = true;
            this.labelZoomMin.BackColor = System.Drawing.Color.Transparent;
            this.labelZoomMin.Location = new System.Drawing.Point(40, 75);
            this.labelZoomMin.Name = "labelZoomMin";
            this.labelZoomMin.Size = new System.Drawing.Size(25, 13);
            this.labelZoomMin.TabIndex = 21;
            this.labelZoomMin.Text = "200";
            // 
            // labelZoomMax
            // 
            this.labelZoomMax.AutoSize = true;
            this.labelZoomMax.BackColor = System.Drawing.Color.Transparent;
            this.labelZoomMax.Location = new System.Drawing.Point(38, 27);
            this.labelZoomMax.Name = "labelZoomMax";
            this.labelZoomMax.Size = new System.Drawing.Size(31, 13);
            this.labelZoomMax.TabIndex = 20;
            this.labelZoomMax.Text = "1000";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1122, 597);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(46, 46);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 35;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(95, 664);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(46, 44);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // OrientationLabel
            // 
            this.OrientationLabel.AutoSize = true;
            this.OrientationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrientationLabel.ForeColor = System.Drawing.Color.Black;
            this.OrientationLabel.Location = new System.Drawing.Point(1091, 813);
            this.OrientationLabel.Name = "OrientationLabel";
            this.OrientationLabel.Size = new System.Drawing.Size(89, 13);
            this.OrientationLabel.TabIndex = 40;
            this.OrientationLabel.Text = "Orientation status";
            this.OrientationLabel.UseMnemonic = false;
            this.OrientationLabel.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Orange;
            this.label8.Location = new System.Drawing.Point(1092, 294);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 17);
            this.label8.TabIndex = 41;
            this.label8.Text = "Orientation";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(1146, 326);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 17);
            this.label9.TabIndex = 44;
            this.label9.Text = "Z";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.label10.Location = new System.Drawing.Point(1128, 326);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 17);
            this.label10.TabIndex = 43;
            this.label10.Text = "Y";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label11.Location = new System.Drawing.Point(1112, 326);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 17);
            this.label11.TabIndex = 42;
            this.label11.Text = "X";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(1002, 719);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 17);
            this.label12.TabIndex = 48;
            this.label12.Text = "Z";
            this.label12.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.label13.Location = new System.Drawing.Point(978, 719);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 17);
            this.label13.TabIndex = 47;
            this.label13.Text = "Y";
            this.label13.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label14.Location = new System.Drawing.Point(958, 719);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 17);
            this.label14.TabIndex = 46;
            this.label14.Text = "X";
            this.label14.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Orange;
            this.label15.Location = new System.Drawing.Point(1002, 713);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 17);
            this.label15.TabIndex = 45;
            this.label15.Text = "Orientation";
            this.label15.Visible = false;
            // 
            // labelLineNr
            // 
            this.labelLineNr.AutoSize = true;
            this.labelLineNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLineNr.ForeColor = System.Drawing.Color.Black;
            this.labelLineNr.Location = new System.Drawing.Point(1234, 764);
            this.labelLineNr.Name = "labelLineNr";
            this.labelLineNr.Size = new System.Drawing.Size(42, 13);
            this.labelLineNr.TabIndex = 49;
            this.labelLineNr.Text = "Line nr:";
            this.labelLineNr.UseMnemonic = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.Location = new System.Drawing.Point(95, 704);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(45, 10);
            this.panel3.TabIndex = 50;
            // 
            // groupBoxZoomfilters
            // 
            this.groupBoxZoomfilters.Controls.Add(this.radioButtonZoomFiltered);
            this.groupBoxZoomfilters.Controls.Add(this.groupBoxZoom);
            this.groupBoxZoomfilters.Controls.Add(this.radioButtonZoomOriginal);
            this.groupBoxZoomfilters.Location = new System.Drawing.Point(12, 484);
            this.groupBoxZoomfilters.Name = "groupBoxZoomfilters";
            this.groupBoxZoomfilters.Size = new System.Drawing.Size(148, 174);
            this.groupBoxZoomfilters.TabIndex = 50;
            this.groupBoxZoomfilters.TabStop = false;
            this.groupBoxZoomfilters.Text = "Zoom window";
            // 
            // radioButtonZoomFiltered
            // 
            this.radioButtonZoomFiltered.AutoSize = true;
            this.radioButtonZoomFiltered.Checked = true;
            this.radioButtonZoomFiltered.Location = new System.Drawing.Point(6, 34);
            this.radioButtonZoomFiltered.Name = "radioButtonZoomFiltered";
            this.radioButtonZoomFiltered.Size = new System.Drawing.Size(83, 17);
            this.radioButtonZoomFiltered.TabIndex = 44;
            this.radioButtonZoomFiltered.TabStop = true;
            this.radioButtonZoomFiltered.Text = "Filtered data";
            this.radioButtonZoomFiltered.UseVisualStyleBackColor = true;
            // 
            // radioButtonZoomOriginal
            // 
            this.radioButtonZoomOriginal.AutoSize = true;
            this.radioButtonZoomOriginal.Location = new System.Drawing.Point(6, 16);
            this.radioButtonZoomOriginal.Name = "radioButtonZoomOriginal";
            this.radioButtonZoomOriginal.Size = new System.Drawing.Size(86, 17);
            this.radioButtonZoomOriginal.TabIndex = 43;
            this.radioButtonZoomOriginal.Text = "Origiinal data";
            this.radioButtonZoomOriginal.UseVisualStyleBackColor = true;
            this.radioButtonZoomOriginal.CheckedChanged += new System.EventHandler(this.radioButtonZoomOriginal_CheckedChanged);
            // 
            // groupBoxFilters
            // 
            this.groupBoxFilters.Controls.Add(this.HPFcheckbox);
            this.groupBoxFilters.Controls.Add(this.Smoothing);
            this.groupBoxFilters.Location = new System.Drawing.Point(12, 40);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new System.Drawing.Size(138, 145);
            this.groupBoxFilters.TabIndex = 51;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Data Filtering";
            // 
            // groupBoxZoom
            // 
            this.groupBoxZoom.Controls.Add(this.labelZoomValue);
            this.groupBoxZoom.Controls.Add(this.ZoomTrackBar);
            this.groupBoxZoom.Controls.Add(this.labelZoomMax);
            this.groupBoxZoom.Controls.Add(this.labelZoomMin);
            this.groupBoxZoom.Location = new System.Drawing.Point(4, 57);
            this.groupBoxZoom.Name = "groupBoxZoom";
            this.groupBoxZoom.Size = new System.Drawing.Size(134, 107);
            this.groupBoxZoom.TabIndex = 52;
            this.groupBoxZoom.TabStop = false;
            this.groupBoxZoom.Text = "Zoom size";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(8, 676);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "Body orientation";
            this.label4.UseMnemonic = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(9, 689);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 53;
            this.label5.Text = "at cursor:";
            this.label5.UseMnemonic = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1351, 786);
            this.Controls.Add(this.labelLineNr);
            this.Controls.Add(this.labelSamplesPerSecond);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.OrientationLabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.chartXYZZoom);
            this.Controls.Add(this.chartXYZExtend);
            this.Controls.Add(this.chartR12Zoom);
            this.Controls.Add(this.labelTimeTagCursor);
            this.Controls.Add(this.chartR12Extend);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BreathZoom 1.0";
            ((System.ComponentModel.ISupportInitialize)(this.chartR12Extend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartR12Zoom)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartXYZExtend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartXYZZoom)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Smoothing.ResumeLayout(false);
            this.Smoothing.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxZoomfilters.ResumeLayout(false);
            this.groupBoxZoomfilters.PerformLayout();
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.groupBoxZoom.ResumeLayout(false);
            this.groupBoxZoom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chartR12Extend;
        private System.Windows.Forms.Label labelTimeTagCursor;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartR12Zoom;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartXYZExtend;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartXYZZoom;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label SamplesPerSecondlabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label BPMdebug;
        private System.Windows.Forms.Label ExtendChartDebugLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox HPFcheckbox;
        private System.Windows.Forms.Label BPMCycleOutput;
        private System.Windows.Forms.Label BPMZoom;
        private System.Windows.Forms.Label OrientationLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStripMenuItem saveAllToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;                                      
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TrackBar ZoomTrackBar;
        private System.Windows.Forms.Label labelZoomMin;
        private System.Windows.Forms.Label labelZoomMax;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSelectionToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioAbdTho;
        private System.Windows.Forms.RadioButton radioTho;
        private System.Windows.Forms.RadioButton radioAbd;
        private System.Windows.Forms.Label labelZoomValue;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox Smoothing;
        private System.Windows.Forms.RadioButton radioSmoothStrong;
        private System.Windows.Forms.RadioButton radioSmoothLight;
        private System.Windows.Forms.RadioButton radioSmoothNone;
        private System.Windows.Forms.Label labelSamplesPerSecond;
        private System.Windows.Forms.Label labelLineNr;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBoxZoomfilters;
        private System.Windows.Forms.RadioButton radioButtonZoomFiltered;
        private System.Windows.Forms.RadioButton radioButtonZoomOriginal;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.GroupBox groupBoxZoom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;

    }
}
