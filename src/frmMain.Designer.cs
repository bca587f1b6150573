namespace ECG_Logger_Viewer
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    partial class frmMain
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataVisualization.Charting.VerticalLineAnnotation verticalLineAnnotation1 = new System.Windows.Forms.DataVisualization.Charting.VerticalLineAnnotation();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation1 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation2 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea12 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea13 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation3 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation4 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation5 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation textAnnotation6 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea14 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea15 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.TimerECG = new System.Windows.Forms.Timer(this.components);
            this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            this.PrintPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.PrintDialog1 = new System.Windows.Forms.PrintDialog();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.GRAPH_Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.BROWSER_Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ECGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.ImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EDFFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BDFFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BDDFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.PatientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseECGExamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.QuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LiveModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.StartRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.NoiseFilteringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HolterModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.ConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.FWUploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ECGTapeViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ECGBrowserViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.GraphicsViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArtefactsGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BradycardiaGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TachycardiaGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SVExtrasystolesGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PausesGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.HistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FilteringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AnalyzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.RulerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.NavigationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StartSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EndSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.LanguagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FrançaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.LegendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ECG_Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PeakTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PeakData1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.NormalContextStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BradyContextStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TachyContextStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExtrasystoleContextStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PauseContextStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArtefactContextStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteContextStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtOpen = new System.Windows.Forms.ToolStripButton();
            this.BtSave = new System.Windows.Forms.ToolStripButton();
            this.BtInfo = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.BtDevice = new System.Windows.Forms.ToolStripButton();
            this.BtHolter = new System.Windows.Forms.ToolStripButton();
            this.BtImport = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.BtLive = new System.Windows.Forms.ToolStripButton();
            this.BtStart = new System.Windows.Forms.ToolStripButton();
            this.BtSound = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.BtAnalyze = new System.Windows.Forms.ToolStripButton();
            this.BtRuler = new System.Windows.Forms.ToolStripButton();
            this.BtExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.EDFFormatToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BDFFormatToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BDDFormatToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BtAbout = new System.Windows.Forms.ToolStripButton();
            this.ToolStripTextBox1 = new System.Windows.Forms.ToolStripLabel();
            this.BtGraphics = new System.Windows.Forms.ToolStripDropDownButton();
            this.ECGTapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ECGBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.GraphicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArtefactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BradycardiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TachycardiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SVExtrasystolesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PausesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.BtPatient = new System.Windows.Forms.ToolStripButton();
            this.CmbPatient = new System.Windows.Forms.ToolStripComboBox();
            this.BtHistory = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.BtPreview = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.picPrintLogo = new System.Windows.Forms.PictureBox();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.LbProgress = new System.Windows.Forms.Label();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabECG = new System.Windows.Forms.TabPage();
            this.TabBROWSER = new System.Windows.Forms.TabPage();
            this.TabGRAPH = new System.Windows.Forms.TabPage();
            this.TabHISTORY = new System.Windows.Forms.TabPage();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.BtRecompute = new System.Windows.Forms.Button();
            this.BtFAST = new System.Windows.Forms.Button();
            this.BtSLOW = new System.Windows.Forms.Button();
            this.BtPAUSE = new System.Windows.Forms.Button();
            this.BtRHYTHM = new System.Windows.Forms.Button();
            this.BtBPM = new System.Windows.Forms.Button();
            this.BtSaveCSV = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.HISTORY_Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LbDesc = new System.Windows.Forms.Label();
            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
            this.HScrollBar1 = new System.Windows.Forms.HScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.GRAPH_Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BROWSER_Chart)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ECG_Chart)).BeginInit();
            this.ContextMenuStrip1.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintLogo)).BeginInit();
            this.Panel1.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TabECG.SuspendLayout();
            this.TabBROWSER.SuspendLayout();
            this.TabGRAPH.SuspendLayout();
            this.TabHISTORY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HISTORY_Chart)).BeginInit();
            this.SuspendLayout();
            // 
            // TimerECG
            // 
            this.TimerECG.Interval = 4;
            // 
            // PrintDocument1
            // 
            this.PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1PrintPage);
            // 
            // PrintPreviewDialog1
            // 
            resources.ApplyResources(this.PrintPreviewDialog1, "PrintPreviewDialog1");
            this.PrintPreviewDialog1.Name = "PrintPreviewDialog1";
            // 
            // PrintDialog1
            // 
            this.PrintDialog1.UseEXDialog = true;
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // GRAPH_Chart
            // 
            verticalLineAnnotation1.Height = 92D;
            verticalLineAnnotation1.LineColor = System.Drawing.Color.Red;
            verticalLineAnnotation1.Name = "TimeLine";
            verticalLineAnnotation1.X = 10D;
            verticalLineAnnotation1.Y = 1D;
            this.GRAPH_Chart.Annotations.Add(verticalLineAnnotation1);
            this.GRAPH_Chart.BackColor = System.Drawing.Color.Transparent;
            this.GRAPH_Chart.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.DarkHorizontal;
            this.GRAPH_Chart.BorderSkin.BackColor = System.Drawing.Color.Black;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.Format = "# ##0";
            chartArea1.AxisY.LineColor = System.Drawing.Color.Maroon;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.MajorTickMark.Size = 0.5F;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.Title = "Heart Rate [bpm]";
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.LabelStyle.Enabled = false;
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.LabelStyle.Format = "# ##0";
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Maroon;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY2.MajorTickMark.Size = 0.5F;
            chartArea1.AxisY2.Minimum = 0D;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 100F;
            chartArea1.InnerPlotPosition.Width = 95F;
            chartArea1.InnerPlotPosition.X = 3F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 30F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 5F;
            chartArea1.Position.Y = 1F;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisX.MajorTickMark.Enabled = false;
            chartArea2.AxisX.MajorTickMark.Size = 0.5F;
            chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.LabelStyle.Format = "# ##0";
            chartArea2.AxisY.LineColor = System.Drawing.Color.Maroon;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisY.MajorTickMark.Size = 0.5F;
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.Title = "Arrhythmia [events/min]";
            chartArea2.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY2.IsLabelAutoFit = false;
            chartArea2.AxisY2.LabelStyle.Enabled = false;
            chartArea2.AxisY2.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY2.LabelStyle.Format = "# ##0";
            chartArea2.AxisY2.LineColor = System.Drawing.Color.Maroon;
            chartArea2.AxisY2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisY2.MajorTickMark.Size = 0.5F;
            chartArea2.AxisY2.Minimum = 0D;
            chartArea2.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 100F;
            chartArea2.InnerPlotPosition.Width = 95F;
            chartArea2.InnerPlotPosition.X = 3F;
            chartArea2.Name = "ChartArea2";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 28F;
            chartArea2.Position.Width = 94F;
            chartArea2.Position.X = 5F;
            chartArea2.Position.Y = 34F;
            chartArea3.AxisX.Interval = 1D;
            chartArea3.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea3.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea3.AxisX.IsLabelAutoFit = false;
            chartArea3.AxisX.IsStartedFromZero = false;
            chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea3.AxisX.MinorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisY.IsLabelAutoFit = false;
            chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY.LabelStyle.Format = "# ##0";
            chartArea3.AxisY.LineColor = System.Drawing.Color.Maroon;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea3.AxisY.MajorTickMark.Size = 0.5F;
            chartArea3.AxisY.Minimum = 0D;
            chartArea3.AxisY.Title = "Nb episodes";
            chartArea3.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea3.AxisY2.IsLabelAutoFit = false;
            chartArea3.AxisY2.LabelStyle.Enabled = false;
            chartArea3.AxisY2.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY2.LabelStyle.Format = "# ##0";
            chartArea3.AxisY2.LineColor = System.Drawing.Color.Maroon;
            chartArea3.AxisY2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea3.AxisY2.MajorTickMark.Size = 0.5F;
            chartArea3.AxisY2.Minimum = 0D;
            chartArea3.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.InnerPlotPosition.Auto = false;
            chartArea3.InnerPlotPosition.Height = 85F;
            chartArea3.InnerPlotPosition.Width = 95F;
            chartArea3.InnerPlotPosition.X = 3F;
            chartArea3.Name = "ChartArea3";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 32F;
            chartArea3.Position.Width = 94F;
            chartArea3.Position.X = 5F;
            chartArea3.Position.Y = 66F;
            this.GRAPH_Chart.ChartAreas.Add(chartArea1);
            this.GRAPH_Chart.ChartAreas.Add(chartArea2);
            this.GRAPH_Chart.ChartAreas.Add(chartArea3);
            resources.ApplyResources(this.GRAPH_Chart, "GRAPH_Chart");
            this.GRAPH_Chart.Name = "GRAPH_Chart";
            this.GRAPH_Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SemiTransparent;
            series1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            series1.BorderColor = System.Drawing.Color.CornflowerBlue;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series1.Color = System.Drawing.Color.LightSteelBlue;
            series1.IsVisibleInLegend = false;
            series1.Name = "Series1";
            series2.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Top;
            series2.ChartArea = "ChartArea2";
            series2.Color = System.Drawing.Color.DodgerBlue;
            series2.Name = "Series2";
            series3.ChartArea = "ChartArea3";
            series3.Color = System.Drawing.Color.LightSteelBlue;
            series3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            series3.IsValueShownAsLabel = true;
            series3.LabelBackColor = System.Drawing.Color.White;
            series3.LabelBorderColor = System.Drawing.Color.Transparent;
            series3.Name = "Series3";
            series3.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.No;
            series3.SmartLabelStyle.CalloutBackColor = System.Drawing.Color.White;
            series3.SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
            series3.SmartLabelStyle.CalloutLineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            series3.SmartLabelStyle.CalloutStyle = System.Windows.Forms.DataVisualization.Charting.LabelCalloutStyle.Box;
            series3.SmartLabelStyle.IsMarkerOverlappingAllowed = true;
            series3.SmartLabelStyle.IsOverlappedHidden = false;
            series3.SmartLabelStyle.MaxMovingDistance = 0D;
            series3.SmartLabelStyle.MinMovingDistance = 50000D;
            series3.SmartLabelStyle.MovingDirection = System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Bottom;
            this.GRAPH_Chart.Series.Add(series1);
            this.GRAPH_Chart.Series.Add(series2);
            this.GRAPH_Chart.Series.Add(series3);
            this.GRAPH_Chart.DoubleClick += new System.EventHandler(this.GRAPH_ChartDoubleClick);
            // 
            // BROWSER_Chart
            // 
            textAnnotation1.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAnnotation1.ForeColor = System.Drawing.Color.LightCoral;
            textAnnotation1.Name = "TaAmplitude";
            textAnnotation1.Text = "sense: 1 mV/div";
            textAnnotation1.Width = 25D;
            textAnnotation1.X = 54D;
            textAnnotation1.Y = 0D;
            textAnnotation2.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            textAnnotation2.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAnnotation2.ForeColor = System.Drawing.Color.LightCoral;
            textAnnotation2.Name = "TaSpeed";
            textAnnotation2.Text = "speed: 1 s/div";
            textAnnotation2.Width = 20D;
            textAnnotation2.X = 77D;
            textAnnotation2.Y = 0D;
            this.BROWSER_Chart.Annotations.Add(textAnnotation1);
            this.BROWSER_Chart.Annotations.Add(textAnnotation2);
            this.BROWSER_Chart.BackColor = System.Drawing.Color.Transparent;
            this.BROWSER_Chart.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.DarkHorizontal;
            this.BROWSER_Chart.BorderSkin.BackColor = System.Drawing.Color.Black;
            chartArea4.AxisX.Crossing = 0D;
            chartArea4.AxisX.IsLabelAutoFit = false;
            chartArea4.AxisX.LabelStyle.Enabled = false;
            chartArea4.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea4.AxisX.MajorGrid.Interval = 25D;
            chartArea4.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea4.AxisX.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea4.AxisX.MajorTickMark.Enabled = false;
            chartArea4.AxisX.Maximum = 750D;
            chartArea4.AxisX.Minimum = 0D;
            chartArea4.AxisX.MinorGrid.Interval = 2.5D;
            chartArea4.AxisX.ScaleView.Zoomable = false;
            chartArea4.AxisX2.ScaleView.Zoomable = false;
            chartArea4.AxisY.IsLabelAutoFit = false;
            chartArea4.AxisY.LabelStyle.Enabled = false;
            chartArea4.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea4.AxisY.MajorGrid.Interval = 1000D;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea4.AxisY.MajorTickMark.Enabled = false;
            chartArea4.AxisY.Maximum = 3000D;
            chartArea4.AxisY.Minimum = 0D;
            chartArea4.AxisY.ScaleView.Zoomable = false;
            chartArea4.AxisY2.ScaleView.Zoomable = false;
            chartArea4.BorderColor = System.Drawing.Color.Pink;
            chartArea4.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea4.BorderWidth = 3;
            chartArea4.InnerPlotPosition.Auto = false;
            chartArea4.InnerPlotPosition.Height = 100F;
            chartArea4.InnerPlotPosition.Width = 100F;
            chartArea4.Name = "ChartArea2";
            chartArea4.Position.Auto = false;
            chartArea4.Position.Height = 9.4F;
            chartArea4.Position.Width = 93F;
            chartArea4.Position.X = 4F;
            chartArea4.Position.Y = 12.9F;
            chartArea5.AxisX.LabelStyle.Enabled = false;
            chartArea5.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea5.AxisX.MajorGrid.Interval = 25D;
            chartArea5.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea5.AxisX.Maximum = 750D;
            chartArea5.AxisX.Minimum = 0D;
            chartArea5.AxisX.ScaleView.Zoomable = false;
            chartArea5.AxisX2.ScaleView.Zoomable = false;
            chartArea5.AxisY.LabelStyle.Enabled = false;
            chartArea5.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea5.AxisY.MajorGrid.Interval = 1000D;
            chartArea5.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea5.AxisY.MajorTickMark.Enabled = false;
            chartArea5.AxisY.Maximum = 3000D;
            chartArea5.AxisY.Minimum = 0D;
            chartArea5.AxisY.ScaleView.Zoomable = false;
            chartArea5.AxisY2.ScaleView.Zoomable = false;
            chartArea5.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea5.BorderColor = System.Drawing.Color.Pink;
            chartArea5.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea5.BorderWidth = 3;
            chartArea5.InnerPlotPosition.Auto = false;
            chartArea5.InnerPlotPosition.Height = 100F;
            chartArea5.InnerPlotPosition.Width = 100F;
            chartArea5.Name = "ChartArea3";
            chartArea5.Position.Auto = false;
            chartArea5.Position.Height = 9.4F;
            chartArea5.Position.Width = 93F;
            chartArea5.Position.X = 4F;
            chartArea5.Position.Y = 22.1F;
            chartArea6.AxisX.LabelStyle.Enabled = false;
            chartArea6.AxisX.MajorGrid.Interval = 25D;
            chartArea6.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea6.AxisX.Maximum = 750D;
            chartArea6.AxisX.Minimum = 0D;
            chartArea6.AxisX.ScaleView.Zoomable = false;
            chartArea6.AxisX2.ScaleView.Zoomable = false;
            chartArea6.AxisY.LabelStyle.Enabled = false;
            chartArea6.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea6.AxisY.MajorGrid.Interval = 1000D;
            chartArea6.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea6.AxisY.MajorTickMark.Enabled = false;
            chartArea6.AxisY.Maximum = 3000D;
            chartArea6.AxisY.Minimum = 0D;
            chartArea6.AxisY.ScaleView.Zoomable = false;
            chartArea6.AxisY2.ScaleView.Zoomable = false;
            chartArea6.BorderColor = System.Drawing.Color.Pink;
            chartArea6.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea6.BorderWidth = 3;
            chartArea6.InnerPlotPosition.Auto = false;
            chartArea6.InnerPlotPosition.Height = 100F;
            chartArea6.InnerPlotPosition.Width = 100F;
            chartArea6.Name = "ChartArea4";
            chartArea6.Position.Auto = false;
            chartArea6.Position.Height = 9.4F;
            chartArea6.Position.Width = 93F;
            chartArea6.Position.X = 4F;
            chartArea6.Position.Y = 31.1F;
            chartArea7.AxisX.LabelStyle.Enabled = false;
            chartArea7.AxisX.MajorGrid.Interval = 25D;
            chartArea7.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea7.AxisX.MajorTickMark.Enabled = false;
            chartArea7.AxisX.Maximum = 750D;
            chartArea7.AxisX.Minimum = 0D;
            chartArea7.AxisX.ScaleView.Zoomable = false;
            chartArea7.AxisX2.ScaleView.Zoomable = false;
            chartArea7.AxisY.LabelStyle.Enabled = false;
            chartArea7.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea7.AxisY.MajorGrid.Interval = 1000D;
            chartArea7.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea7.AxisY.MajorTickMark.Enabled = false;
            chartArea7.AxisY.Maximum = 3000D;
            chartArea7.AxisY.Minimum = 0D;
            chartArea7.AxisY.ScaleView.Zoomable = false;
            chartArea7.AxisY2.ScaleView.Zoomable = false;
            chartArea7.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea7.BorderColor = System.Drawing.Color.Pink;
            chartArea7.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea7.BorderWidth = 3;
            chartArea7.InnerPlotPosition.Auto = false;
            chartArea7.InnerPlotPosition.Height = 100F;
            chartArea7.InnerPlotPosition.Width = 100F;
            chartArea7.Name = "ChartArea5";
            chartArea7.Position.Auto = false;
            chartArea7.Position.Height = 9.4F;
            chartArea7.Position.Width = 93F;
            chartArea7.Position.X = 4F;
            chartArea7.Position.Y = 40.4F;
            chartArea8.AxisX.LabelStyle.Enabled = false;
            chartArea8.AxisX.MajorGrid.Interval = 25D;
            chartArea8.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea8.AxisX.MajorTickMark.Enabled = false;
            chartArea8.AxisX.Maximum = 750D;
            chartArea8.AxisX.Minimum = 0D;
            chartArea8.AxisX.ScaleView.Zoomable = false;
            chartArea8.AxisX2.ScaleView.Zoomable = false;
            chartArea8.AxisY.LabelStyle.Enabled = false;
            chartArea8.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea8.AxisY.MajorGrid.Interval = 1000D;
            chartArea8.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea8.AxisY.MajorTickMark.Enabled = false;
            chartArea8.AxisY.Maximum = 3000D;
            chartArea8.AxisY.Minimum = 0D;
            chartArea8.AxisY.ScaleView.Zoomable = false;
            chartArea8.AxisY2.ScaleView.Zoomable = false;
            chartArea8.BorderColor = System.Drawing.Color.Pink;
            chartArea8.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea8.BorderWidth = 3;
            chartArea8.InnerPlotPosition.Auto = false;
            chartArea8.InnerPlotPosition.Height = 100F;
            chartArea8.InnerPlotPosition.Width = 100F;
            chartArea8.Name = "ChartArea6";
            chartArea8.Position.Auto = false;
            chartArea8.Position.Height = 9.4F;
            chartArea8.Position.Width = 93F;
            chartArea8.Position.X = 4F;
            chartArea8.Position.Y = 49.8F;
            chartArea9.AxisX.LabelStyle.Enabled = false;
            chartArea9.AxisX.LineColor = System.Drawing.Color.LightPink;
            chartArea9.AxisX.MajorGrid.Interval = 25D;
            chartArea9.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea9.AxisX.MajorTickMark.Enabled = false;
            chartArea9.AxisX.Maximum = 750D;
            chartArea9.AxisX.Minimum = 0D;
            chartArea9.AxisX.ScaleView.Zoomable = false;
            chartArea9.AxisX2.ScaleView.Zoomable = false;
            chartArea9.AxisY.LabelStyle.Enabled = false;
            chartArea9.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea9.AxisY.MajorGrid.Interval = 1000D;
            chartArea9.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea9.AxisY.MajorTickMark.Enabled = false;
            chartArea9.AxisY.Maximum = 3000D;
            chartArea9.AxisY.Minimum = 0D;
            chartArea9.AxisY.ScaleView.Zoomable = false;
            chartArea9.AxisY2.ScaleView.Zoomable = false;
            chartArea9.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea9.BorderColor = System.Drawing.Color.Pink;
            chartArea9.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea9.BorderWidth = 3;
            chartArea9.InnerPlotPosition.Auto = false;
            chartArea9.InnerPlotPosition.Height = 100F;
            chartArea9.InnerPlotPosition.Width = 100F;
            chartArea9.Name = "ChartArea7";
            chartArea9.Position.Auto = false;
            chartArea9.Position.Height = 9.4F;
            chartArea9.Position.Width = 93F;
            chartArea9.Position.X = 4F;
            chartArea9.Position.Y = 59.1F;
            chartArea10.AxisX.LabelStyle.Enabled = false;
            chartArea10.AxisX.LineColor = System.Drawing.Color.BlanchedAlmond;
            chartArea10.AxisX.MajorGrid.Interval = 25D;
            chartArea10.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea10.AxisX.MajorTickMark.Enabled = false;
            chartArea10.AxisX.Maximum = 750D;
            chartArea10.AxisX.Minimum = 0D;
            chartArea10.AxisX.ScaleView.Zoomable = false;
            chartArea10.AxisX2.ScaleView.Zoomable = false;
            chartArea10.AxisY.LabelStyle.Enabled = false;
            chartArea10.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea10.AxisY.MajorGrid.Interval = 1000D;
            chartArea10.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea10.AxisY.MajorTickMark.Enabled = false;
            chartArea10.AxisY.Maximum = 3000D;
            chartArea10.AxisY.Minimum = 0D;
            chartArea10.AxisY.ScaleView.Zoomable = false;
            chartArea10.AxisY2.ScaleView.Zoomable = false;
            chartArea10.BorderColor = System.Drawing.Color.Pink;
            chartArea10.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea10.BorderWidth = 3;
            chartArea10.InnerPlotPosition.Auto = false;
            chartArea10.InnerPlotPosition.Height = 100F;
            chartArea10.InnerPlotPosition.Width = 100F;
            chartArea10.Name = "ChartArea8";
            chartArea10.Position.Auto = false;
            chartArea10.Position.Height = 9.4F;
            chartArea10.Position.Width = 93F;
            chartArea10.Position.X = 4F;
            chartArea10.Position.Y = 68.5F;
            chartArea11.AxisX.LabelStyle.Enabled = false;
            chartArea11.AxisX.MajorGrid.Interval = 25D;
            chartArea11.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea11.AxisX.MajorTickMark.Enabled = false;
            chartArea11.AxisX.Maximum = 750D;
            chartArea11.AxisX.Minimum = 0D;
            chartArea11.AxisX.ScaleView.Zoomable = false;
            chartArea11.AxisX2.ScaleView.Zoomable = false;
            chartArea11.AxisY.LabelStyle.Enabled = false;
            chartArea11.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea11.AxisY.MajorGrid.Interval = 1000D;
            chartArea11.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea11.AxisY.MajorTickMark.Enabled = false;
            chartArea11.AxisY.Maximum = 3000D;
            chartArea11.AxisY.Minimum = 0D;
            chartArea11.AxisY.ScaleView.Zoomable = false;
            chartArea11.AxisY2.ScaleView.Zoomable = false;
            chartArea11.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea11.BorderColor = System.Drawing.Color.Pink;
            chartArea11.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea11.BorderWidth = 3;
            chartArea11.InnerPlotPosition.Auto = false;
            chartArea11.InnerPlotPosition.Height = 100F;
            chartArea11.InnerPlotPosition.Width = 100F;
            chartArea11.Name = "ChartArea9";
            chartArea11.Position.Auto = false;
            chartArea11.Position.Height = 9.4F;
            chartArea11.Position.Width = 93F;
            chartArea11.Position.X = 4F;
            chartArea11.Position.Y = 77.8F;
            chartArea12.AxisX.LabelStyle.Enabled = false;
            chartArea12.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea12.AxisX.MajorGrid.Interval = 25D;
            chartArea12.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea12.AxisX.MajorTickMark.Enabled = false;
            chartArea12.AxisX.Maximum = 750D;
            chartArea12.AxisX.Minimum = 0D;
            chartArea12.AxisX.ScaleView.Zoomable = false;
            chartArea12.AxisX2.ScaleView.Zoomable = false;
            chartArea12.AxisY.LabelStyle.Enabled = false;
            chartArea12.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea12.AxisY.MajorGrid.Interval = 1000D;
            chartArea12.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea12.AxisY.MajorTickMark.Enabled = false;
            chartArea12.AxisY.Maximum = 3000D;
            chartArea12.AxisY.Minimum = 0D;
            chartArea12.AxisY.ScaleView.Zoomable = false;
            chartArea12.AxisY2.ScaleView.Zoomable = false;
            chartArea12.BorderColor = System.Drawing.Color.Pink;
            chartArea12.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea12.BorderWidth = 3;
            chartArea12.InnerPlotPosition.Auto = false;
            chartArea12.InnerPlotPosition.Height = 100F;
            chartArea12.InnerPlotPosition.Width = 100F;
            chartArea12.Name = "ChartArea10";
            chartArea12.Position.Auto = false;
            chartArea12.Position.Height = 9.4F;
            chartArea12.Position.Width = 93F;
            chartArea12.Position.X = 4F;
            chartArea12.Position.Y = 87.2F;
            chartArea13.AxisX.Crossing = 0D;
            chartArea13.AxisX.IsLabelAutoFit = false;
            chartArea13.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea13.AxisX.LabelStyle.Format = "\"hh:mm:ss\"";
            chartArea13.AxisX.LabelStyle.Interval = 4D;
            chartArea13.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Milliseconds;
            chartArea13.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea13.AxisX.MajorGrid.Interval = 25D;
            chartArea13.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea13.AxisX.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea13.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea13.AxisX.MajorTickMark.Enabled = false;
            chartArea13.AxisX.Maximum = 750D;
            chartArea13.AxisX.Minimum = 0D;
            chartArea13.AxisX.MinorGrid.Interval = double.NaN;
            chartArea13.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea13.AxisX.MinorTickMark.Interval = 1D;
            chartArea13.AxisX.ScaleView.Zoomable = false;
            chartArea13.AxisX.ScrollBar.Size = 20D;
            chartArea13.AxisX2.ScaleView.Zoomable = false;
            chartArea13.AxisY.Crossing = 0D;
            chartArea13.AxisY.Interval = 0.5D;
            chartArea13.AxisY.IsLabelAutoFit = false;
            chartArea13.AxisY.LabelStyle.Enabled = false;
            chartArea13.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea13.AxisY.MajorGrid.Interval = 1000D;
            chartArea13.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea13.AxisY.MajorTickMark.Enabled = false;
            chartArea13.AxisY.MajorTickMark.Interval = 1D;
            chartArea13.AxisY.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea13.AxisY.Maximum = 3000D;
            chartArea13.AxisY.Minimum = 0D;
            chartArea13.AxisY.MinorGrid.Interval = 100D;
            chartArea13.AxisY.MinorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.NotSet;
            chartArea13.AxisY.MinorGrid.LineColor = System.Drawing.Color.LavenderBlush;
            chartArea13.AxisY.ScaleView.Zoomable = false;
            chartArea13.AxisY2.ScaleView.Zoomable = false;
            chartArea13.BackColor = System.Drawing.Color.SeaShell;
            chartArea13.BorderColor = System.Drawing.Color.LightCoral;
            chartArea13.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea13.BorderWidth = 3;
            chartArea13.InnerPlotPosition.Auto = false;
            chartArea13.InnerPlotPosition.Height = 100F;
            chartArea13.InnerPlotPosition.Width = 100F;
            chartArea13.Name = "ChartArea1";
            chartArea13.Position.Auto = false;
            chartArea13.Position.Height = 9.4F;
            chartArea13.Position.Width = 93F;
            chartArea13.Position.X = 4F;
            chartArea13.Position.Y = 3.5F;
            this.BROWSER_Chart.ChartAreas.Add(chartArea4);
            this.BROWSER_Chart.ChartAreas.Add(chartArea5);
            this.BROWSER_Chart.ChartAreas.Add(chartArea6);
            this.BROWSER_Chart.ChartAreas.Add(chartArea7);
            this.BROWSER_Chart.ChartAreas.Add(chartArea8);
            this.BROWSER_Chart.ChartAreas.Add(chartArea9);
            this.BROWSER_Chart.ChartAreas.Add(chartArea10);
            this.BROWSER_Chart.ChartAreas.Add(chartArea11);
            this.BROWSER_Chart.ChartAreas.Add(chartArea12);
            this.BROWSER_Chart.ChartAreas.Add(chartArea13);
            resources.ApplyResources(this.BROWSER_Chart, "BROWSER_Chart");
            this.BROWSER_Chart.Name = "BROWSER_Chart";
            this.BROWSER_Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SemiTransparent;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.DarkViolet;
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            series5.ChartArea = "ChartArea2";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.DarkViolet;
            series5.Name = "Series2";
            series6.ChartArea = "ChartArea3";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.DarkViolet;
            series6.Name = "Series3";
            series7.ChartArea = "ChartArea4";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = System.Drawing.Color.DarkViolet;
            series7.Name = "Series4";
            series8.ChartArea = "ChartArea5";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Color = System.Drawing.Color.DarkViolet;
            series8.Name = "Series5";
            series9.ChartArea = "ChartArea6";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.Color = System.Drawing.Color.DarkViolet;
            series9.Name = "Series6";
            series10.ChartArea = "ChartArea7";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Color = System.Drawing.Color.DarkViolet;
            series10.Name = "Series7";
            series11.ChartArea = "ChartArea8";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Color = System.Drawing.Color.DarkViolet;
            series11.Name = "Series8";
            series12.ChartArea = "ChartArea9";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series12.Color = System.Drawing.Color.DarkViolet;
            series12.Name = "Series9";
            series13.ChartArea = "ChartArea10";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series13.Color = System.Drawing.Color.DarkViolet;
            series13.Name = "Series10";
            this.BROWSER_Chart.Series.Add(series4);
            this.BROWSER_Chart.Series.Add(series5);
            this.BROWSER_Chart.Series.Add(series6);
            this.BROWSER_Chart.Series.Add(series7);
            this.BROWSER_Chart.Series.Add(series8);
            this.BROWSER_Chart.Series.Add(series9);
            this.BROWSER_Chart.Series.Add(series10);
            this.BROWSER_Chart.Series.Add(series11);
            this.BROWSER_Chart.Series.Add(series12);
            this.BROWSER_Chart.Series.Add(series13);
            this.BROWSER_Chart.DoubleClick += new System.EventHandler(this.BROWSER_ChartDoubleClick);
            this.BROWSER_Chart.MouseLeave += new System.EventHandler(this.BROWSER_ChartMouseLeave);
            this.BROWSER_Chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BROWSER_ChartMouseMove);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ECGToolStripMenuItem,
            this.DeviceToolStripMenuItem,
            this.ViewToolStripMenuItem,
            this.ToolsToolStripMenuItem,
            this.HelpToolStripMenuItem1});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // ECGToolStripMenuItem
            // 
            this.ECGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.MergeToolStripMenuItem,
            this.ToolStripSeparator17,
            this.ImportToolStripMenuItem,
            this.ExportToolStripMenuItem,
            this.ToolStripSeparator18,
            this.PatientToolStripMenuItem,
            this.InfoToolStripMenuItem,
            this.CloseECGExamToolStripMenuItem,
            this.ToolStripSeparator19,
            this.PrintPreviewToolStripMenuItem,
            this.PrintToolStripMenuItem,
            this.ToolStripSeparator22,
            this.QuitToolStripMenuItem});
            this.ECGToolStripMenuItem.Name = "ECGToolStripMenuItem";
            resources.ApplyResources(this.ECGToolStripMenuItem, "ECGToolStripMenuItem");
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            resources.ApplyResources(this.OpenToolStripMenuItem, "OpenToolStripMenuItem");
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItemClick);
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            resources.ApplyResources(this.SaveToolStripMenuItem, "SaveToolStripMenuItem");
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItemClick);
            // 
            // MergeToolStripMenuItem
            // 
            this.MergeToolStripMenuItem.Name = "MergeToolStripMenuItem";
            resources.ApplyResources(this.MergeToolStripMenuItem, "MergeToolStripMenuItem");
            this.MergeToolStripMenuItem.Click += new System.EventHandler(this.MergeToolStripMenuItemClick);
            // 
            // ToolStripSeparator17
            // 
            this.ToolStripSeparator17.Name = "ToolStripSeparator17";
            resources.ApplyResources(this.ToolStripSeparator17, "ToolStripSeparator17");
            // 
            // ImportToolStripMenuItem
            // 
            this.ImportToolStripMenuItem.Name = "ImportToolStripMenuItem";
            resources.ApplyResources(this.ImportToolStripMenuItem, "ImportToolStripMenuItem");
            this.ImportToolStripMenuItem.Click += new System.EventHandler(this.ImportToolStripMenuItemClick);
            // 
            // ExportToolStripMenuItem
            // 
            this.ExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EDFFormatToolStripMenuItem,
            this.BDFFormatToolStripMenuItem,
            this.BDDFormatToolStripMenuItem});
            this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            resources.ApplyResources(this.ExportToolStripMenuItem, "ExportToolStripMenuItem");
            // 
            // EDFFormatToolStripMenuItem
            // 
            this.EDFFormatToolStripMenuItem.Name = "EDFFormatToolStripMenuItem";
            resources.ApplyResources(this.EDFFormatToolStripMenuItem, "EDFFormatToolStripMenuItem");
            this.EDFFormatToolStripMenuItem.Click += new System.EventHandler(this.EDFFormatToolStripMenuItemClick);
            // 
            // BDFFormatToolStripMenuItem
            // 
            this.BDFFormatToolStripMenuItem.Name = "BDFFormatToolStripMenuItem";
            resources.ApplyResources(this.BDFFormatToolStripMenuItem, "BDFFormatToolStripMenuItem");
            this.BDFFormatToolStripMenuItem.Click += new System.EventHandler(this.BDFFormatToolStripMenuItemClick);
            // 
            // BDDFormatToolStripMenuItem
            // 
            this.BDDFormatToolStripMenuItem.Name = "BDDFormatToolStripMenuItem";
            resources.ApplyResources(this.BDDFormatToolStripMenuItem, "BDDFormatToolStripMenuItem");
            this.BDDFormatToolStripMenuItem.Click += new System.EventHandler(this.BDDFormatToolStripMenuItemClick);
            // 
            // ToolStripSeparator18
            // 
            this.ToolStripSeparator18.Name = "ToolStripSeparator18";
            resources.ApplyResources(this.ToolStripSeparator18, "ToolStripSeparator18");
            // 
            // PatientToolStripMenuItem
            // 
            this.PatientToolStripMenuItem.Name = "PatientToolStripMenuItem";
            resources.ApplyResources(this.PatientToolStripMenuItem, "PatientToolStripMenuItem");
            this.PatientToolStripMenuItem.Click += new System.EventHandler(this.PatientToolStripMenuItemClick);
            // 
            // InfoToolStripMenuItem
            // 
            this.InfoToolStripMenuItem.Name = "InfoToolStripMenuItem";
            resources.ApplyResources(this.InfoToolStripMenuItem, "InfoToolStripMenuItem");
            this.InfoToolStripMenuItem.Click += new System.EventHandler(this.InfoToolStripMenuItemClick);
            // 
            // CloseECGExamToolStripMenuItem
            // 
            this.CloseECGExamToolStripMenuItem.Name = "CloseECGExamToolStripMenuItem";
            resources.ApplyResources(this.CloseECGExamToolStripMenuItem, "CloseECGExamToolStripMenuItem");
            this.CloseECGExamToolStripMenuItem.Click += new System.EventHandler(this.CloseECGExamToolStripMenuItemClick);
            // 
            // ToolStripSeparator19
            // 
            this.ToolStripSeparator19.Name = "ToolStripSeparator19";
            resources.ApplyResources(this.ToolStripSeparator19, "ToolStripSeparator19");
            // 
            // PrintPreviewToolStripMenuItem
            // 
            this.PrintPreviewToolStripMenuItem.Name = "PrintPreviewToolStripMenuItem";
            resources.ApplyResources(this.PrintPreviewToolStripMenuItem, "PrintPreviewToolStripMenuItem");
            this.PrintPreviewToolStripMenuItem.Click += new System.EventHandler(this.PrintPreviewToolStripMenuItemClick);
            // 
            // PrintToolStripMenuItem
            // 
            this.PrintToolStripMenuItem.Name = "PrintToolStripMenuItem";
            resources.ApplyResources(this.PrintToolStripMenuItem, "PrintToolStripMenuItem");
            this.PrintToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItemClick);
            // 
            // ToolStripSeparator22
            // 
            this.ToolStripSeparator22.Name = "ToolStripSeparator22";
            resources.ApplyResources(this.ToolStripSeparator22, "ToolStripSeparator22");
            // 
            // QuitToolStripMenuItem
            // 
            this.QuitToolStripMenuItem.Name = "QuitToolStripMenuItem";
            resources.ApplyResources(this.QuitToolStripMenuItem, "QuitToolStripMenuItem");
            this.QuitToolStripMenuItem.Click += new System.EventHandler(this.QuitToolStripMenuItemClick);
            // 
            // DeviceToolStripMenuItem
            // 
            this.DeviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LiveModeToolStripMenuItem,
            this.HolterModeToolStripMenuItem,
            this.ToolStripSeparator21,
            this.ConsoleToolStripMenuItem,
            this.DeviceSearchToolStripMenuItem,
            this.ToolStripSeparator1,
            this.FWUploadToolStripMenuItem});
            this.DeviceToolStripMenuItem.Name = "DeviceToolStripMenuItem";
            resources.ApplyResources(this.DeviceToolStripMenuItem, "DeviceToolStripMenuItem");
            // 
            // LiveModeToolStripMenuItem
            // 
            this.LiveModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onOffToolStripMenuItem,
            this.toolStripMenuItem3,
            this.StartRecordingToolStripMenuItem,
            this.toolStripMenuItem1,
            this.NoiseFilteringToolStripMenuItem});
            this.LiveModeToolStripMenuItem.Name = "LiveModeToolStripMenuItem";
            resources.ApplyResources(this.LiveModeToolStripMenuItem, "LiveModeToolStripMenuItem");
            // 
            // onOffToolStripMenuItem
            // 
            this.onOffToolStripMenuItem.Name = "onOffToolStripMenuItem";
            resources.ApplyResources(this.onOffToolStripMenuItem, "onOffToolStripMenuItem");
            this.onOffToolStripMenuItem.Click += new System.EventHandler(this.OnOffToolStripMenuItemClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // StartRecordingToolStripMenuItem
            // 
            this.StartRecordingToolStripMenuItem.Name = "StartRecordingToolStripMenuItem";
            resources.ApplyResources(this.StartRecordingToolStripMenuItem, "StartRecordingToolStripMenuItem");
            this.StartRecordingToolStripMenuItem.Click += new System.EventHandler(this.StartRecordingToolStripMenuItemClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // NoiseFilteringToolStripMenuItem
            // 
            this.NoiseFilteringToolStripMenuItem.Checked = true;
            this.NoiseFilteringToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.NoiseFilteringToolStripMenuItem.Name = "NoiseFilteringToolStripMenuItem";
            resources.ApplyResources(this.NoiseFilteringToolStripMenuItem, "NoiseFilteringToolStripMenuItem");
            this.NoiseFilteringToolStripMenuItem.Click += new System.EventHandler(this.NoiseFilteringToolStripMenuItemClick);
            // 
            // HolterModeToolStripMenuItem
            // 
            this.HolterModeToolStripMenuItem.Name = "HolterModeToolStripMenuItem";
            resources.ApplyResources(this.HolterModeToolStripMenuItem, "HolterModeToolStripMenuItem");
            this.HolterModeToolStripMenuItem.Click += new System.EventHandler(this.HolterModeToolStripMenuItemClick);
            // 
            // ToolStripSeparator21
            // 
            this.ToolStripSeparator21.Name = "ToolStripSeparator21";
            resources.ApplyResources(this.ToolStripSeparator21, "ToolStripSeparator21");
            // 
            // ConsoleToolStripMenuItem
            // 
            this.ConsoleToolStripMenuItem.Name = "ConsoleToolStripMenuItem";
            resources.ApplyResources(this.ConsoleToolStripMenuItem, "ConsoleToolStripMenuItem");
            this.ConsoleToolStripMenuItem.Click += new System.EventHandler(this.ConsoleToolStripMenuItemClick);
            // 
            // DeviceSearchToolStripMenuItem
            // 
            this.DeviceSearchToolStripMenuItem.Name = "DeviceSearchToolStripMenuItem";
            resources.ApplyResources(this.DeviceSearchToolStripMenuItem, "DeviceSearchToolStripMenuItem");
            this.DeviceSearchToolStripMenuItem.Click += new System.EventHandler(this.DeviceSearchToolStripMenuItemClick);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
            // 
            // FWUploadToolStripMenuItem
            // 
            this.FWUploadToolStripMenuItem.Name = "FWUploadToolStripMenuItem";
            resources.ApplyResources(this.FWUploadToolStripMenuItem, "FWUploadToolStripMenuItem");
            this.FWUploadToolStripMenuItem.Click += new System.EventHandler(this.FWUploadToolStripMenuItemClick);
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ECGTapeViewToolStripMenuItem,
            this.ECGBrowserViewToolStripMenuItem,
            this.ToolStripSeparator2,
            this.GraphicsViewToolStripMenuItem,
            this.ReportViewToolStripMenuItem,
            this.toolStripMenuItem5,
            this.HistoryToolStripMenuItem});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            resources.ApplyResources(this.ViewToolStripMenuItem, "ViewToolStripMenuItem");
            // 
            // ECGTapeViewToolStripMenuItem
            // 
            this.ECGTapeViewToolStripMenuItem.Name = "ECGTapeViewToolStripMenuItem";
            resources.ApplyResources(this.ECGTapeViewToolStripMenuItem, "ECGTapeViewToolStripMenuItem");
            this.ECGTapeViewToolStripMenuItem.Click += new System.EventHandler(this.ECGTapeViewToolStripMenuItemClick);
            // 
            // ECGBrowserViewToolStripMenuItem
            // 
            this.ECGBrowserViewToolStripMenuItem.Name = "ECGBrowserViewToolStripMenuItem";
            resources.ApplyResources(this.ECGBrowserViewToolStripMenuItem, "ECGBrowserViewToolStripMenuItem");
            this.ECGBrowserViewToolStripMenuItem.Click += new System.EventHandler(this.ECGBrowserViewToolStripMenuItemClick);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            resources.ApplyResources(this.ToolStripSeparator2, "ToolStripSeparator2");
            // 
            // GraphicsViewToolStripMenuItem
            // 
            this.GraphicsViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ArtefactsGraphToolStripMenuItem,
            this.BradycardiaGraphToolStripMenuItem,
            this.TachycardiaGraphToolStripMenuItem,
            this.SVExtrasystolesGraphToolStripMenuItem,
            this.PausesGraphToolStripMenuItem});
            this.GraphicsViewToolStripMenuItem.Name = "GraphicsViewToolStripMenuItem";
            resources.ApplyResources(this.GraphicsViewToolStripMenuItem, "GraphicsViewToolStripMenuItem");
            // 
            // ArtefactsGraphToolStripMenuItem
            // 
            this.ArtefactsGraphToolStripMenuItem.Name = "ArtefactsGraphToolStripMenuItem";
            resources.ApplyResources(this.ArtefactsGraphToolStripMenuItem, "ArtefactsGraphToolStripMenuItem");
            this.ArtefactsGraphToolStripMenuItem.Click += new System.EventHandler(this.ArtefactsGraphToolStripMenuItemClick);
            // 
            // BradycardiaGraphToolStripMenuItem
            // 
            this.BradycardiaGraphToolStripMenuItem.Name = "BradycardiaGraphToolStripMenuItem";
            resources.ApplyResources(this.BradycardiaGraphToolStripMenuItem, "BradycardiaGraphToolStripMenuItem");
            this.BradycardiaGraphToolStripMenuItem.Click += new System.EventHandler(this.BradycardiaGraphToolStripMenuItemClick);
            // 
            // TachycardiaGraphToolStripMenuItem
            // 
            this.TachycardiaGraphToolStripMenuItem.Name = "TachycardiaGraphToolStripMenuItem";
            resources.ApplyResources(this.TachycardiaGraphToolStripMenuItem, "TachycardiaGraphToolStripMenuItem");
            this.TachycardiaGraphToolStripMenuItem.Click += new System.EventHandler(this.TachycardiaGraphToolStripMenuItemClick);
            // 
            // SVExtrasystolesGraphToolStripMenuItem
            // 
            this.SVExtrasystolesGraphToolStripMenuItem.Name = "SVExtrasystolesGraphToolStripMenuItem";
            resources.ApplyResources(this.SVExtrasystolesGraphToolStripMenuItem, "SVExtrasystolesGraphToolStripMenuItem");
            this.SVExtrasystolesGraphToolStripMenuItem.Click += new System.EventHandler(this.SVExtrasystolesGraphToolStripMenuItemClick);
            // 
            // PausesGraphToolStripMenuItem
            // 
            this.PausesGraphToolStripMenuItem.Name = "PausesGraphToolStripMenuItem";
            resources.ApplyResources(this.PausesGraphToolStripMenuItem, "PausesGraphToolStripMenuItem");
            this.PausesGraphToolStripMenuItem.Click += new System.EventHandler(this.PausesGraphToolStripMenuItemClick);
            // 
            // ReportViewToolStripMenuItem
            // 
            this.ReportViewToolStripMenuItem.Name = "ReportViewToolStripMenuItem";
            resources.ApplyResources(this.ReportViewToolStripMenuItem, "ReportViewToolStripMenuItem");
            this.ReportViewToolStripMenuItem.Click += new System.EventHandler(this.ReportViewToolStripMenuItemClick);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // HistoryToolStripMenuItem
            // 
            this.HistoryToolStripMenuItem.Name = "HistoryToolStripMenuItem";
            resources.ApplyResources(this.HistoryToolStripMenuItem, "HistoryToolStripMenuItem");
            this.HistoryToolStripMenuItem.Click += new System.EventHandler(this.HistoryToolStripMenuItemClick);
            // 
            // ToolsToolStripMenuItem
            // 
            this.ToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FilteringToolStripMenuItem,
            this.AnalyzeToolStripMenuItem,
            this.ToolStripSeparator3,
            this.RulerToolStripMenuItem,
            this.GotoToolStripMenuItem,
            this.NavigationToolStripMenuItem,
            this.SegmentToolStripMenuItem,
            this.ToolStripSeparator4,
            this.ClipboardToolStripMenuItem,
            this.ToolStripSeparator23,
            this.LanguagesToolStripMenuItem,
            this.PreferencesToolStripMenuItem});
            this.ToolsToolStripMenuItem.Name = "ToolsToolStripMenuItem";
            resources.ApplyResources(this.ToolsToolStripMenuItem, "ToolsToolStripMenuItem");
            // 
            // FilteringToolStripMenuItem
            // 
            this.FilteringToolStripMenuItem.Name = "FilteringToolStripMenuItem";
            resources.ApplyResources(this.FilteringToolStripMenuItem, "FilteringToolStripMenuItem");
            this.FilteringToolStripMenuItem.Click += new System.EventHandler(this.FilteringToolStripMenuItemClick);
            // 
            // AnalyzeToolStripMenuItem
            // 
            this.AnalyzeToolStripMenuItem.Name = "AnalyzeToolStripMenuItem";
            resources.ApplyResources(this.AnalyzeToolStripMenuItem, "AnalyzeToolStripMenuItem");
            this.AnalyzeToolStripMenuItem.Click += new System.EventHandler(this.AnalyzeToolStripMenuItemClick);
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            resources.ApplyResources(this.ToolStripSeparator3, "ToolStripSeparator3");
            // 
            // RulerToolStripMenuItem
            // 
            this.RulerToolStripMenuItem.Name = "RulerToolStripMenuItem";
            resources.ApplyResources(this.RulerToolStripMenuItem, "RulerToolStripMenuItem");
            this.RulerToolStripMenuItem.Click += new System.EventHandler(this.RulerToolStripMenuItemClick);
            // 
            // GotoToolStripMenuItem
            // 
            this.GotoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripTextBox2});
            this.GotoToolStripMenuItem.Name = "GotoToolStripMenuItem";
            resources.ApplyResources(this.GotoToolStripMenuItem, "GotoToolStripMenuItem");
            // 
            // ToolStripTextBox2
            // 
            this.ToolStripTextBox2.AcceptsReturn = true;
            this.ToolStripTextBox2.Name = "ToolStripTextBox2";
            resources.ApplyResources(this.ToolStripTextBox2, "ToolStripTextBox2");
            this.ToolStripTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ToolStripTextBox2KeyDown);
            // 
            // NavigationToolStripMenuItem
            // 
            this.NavigationToolStripMenuItem.Name = "NavigationToolStripMenuItem";
            resources.ApplyResources(this.NavigationToolStripMenuItem, "NavigationToolStripMenuItem");
            this.NavigationToolStripMenuItem.Click += new System.EventHandler(this.NavigationToolStripMenuItemClick);
            // 
            // SegmentToolStripMenuItem
            // 
            this.SegmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StartSegmentToolStripMenuItem,
            this.EndSegmentToolStripMenuItem,
            this.SaveSegmentToolStripMenuItem});
            this.SegmentToolStripMenuItem.Name = "SegmentToolStripMenuItem";
            resources.ApplyResources(this.SegmentToolStripMenuItem, "SegmentToolStripMenuItem");
            // 
            // StartSegmentToolStripMenuItem
            // 
            this.StartSegmentToolStripMenuItem.Name = "StartSegmentToolStripMenuItem";
            resources.ApplyResources(this.StartSegmentToolStripMenuItem, "StartSegmentToolStripMenuItem");
            this.StartSegmentToolStripMenuItem.Click += new System.EventHandler(this.StartSegmentToolStripMenuItemClick);
            // 
            // EndSegmentToolStripMenuItem
            // 
            this.EndSegmentToolStripMenuItem.Name = "EndSegmentToolStripMenuItem";
            resources.ApplyResources(this.EndSegmentToolStripMenuItem, "EndSegmentToolStripMenuItem");
            this.EndSegmentToolStripMenuItem.Click += new System.EventHandler(this.EndSegmentToolStripMenuItemClick);
            // 
            // SaveSegmentToolStripMenuItem
            // 
            this.SaveSegmentToolStripMenuItem.Name = "SaveSegmentToolStripMenuItem";
            resources.ApplyResources(this.SaveSegmentToolStripMenuItem, "SaveSegmentToolStripMenuItem");
            this.SaveSegmentToolStripMenuItem.Click += new System.EventHandler(this.SaveSegmentToolStripMenuItemClick);
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            resources.ApplyResources(this.ToolStripSeparator4, "ToolStripSeparator4");
            // 
            // ClipboardToolStripMenuItem
            // 
            this.ClipboardToolStripMenuItem.Name = "ClipboardToolStripMenuItem";
            resources.ApplyResources(this.ClipboardToolStripMenuItem, "ClipboardToolStripMenuItem");
            this.ClipboardToolStripMenuItem.Click += new System.EventHandler(this.ClipboardToolStripMenuItemClick);
            // 
            // ToolStripSeparator23
            // 
            this.ToolStripSeparator23.Name = "ToolStripSeparator23";
            resources.ApplyResources(this.ToolStripSeparator23, "ToolStripSeparator23");
            // 
            // LanguagesToolStripMenuItem
            // 
            this.LanguagesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EnglishToolStripMenuItem,
            this.FrançaisToolStripMenuItem,
            this.ChineseToolStripMenuItem});
            this.LanguagesToolStripMenuItem.Name = "LanguagesToolStripMenuItem";
            resources.ApplyResources(this.LanguagesToolStripMenuItem, "LanguagesToolStripMenuItem");
            // 
            // EnglishToolStripMenuItem
            // 
            this.EnglishToolStripMenuItem.Name = "EnglishToolStripMenuItem";
            resources.ApplyResources(this.EnglishToolStripMenuItem, "EnglishToolStripMenuItem");
            this.EnglishToolStripMenuItem.Click += new System.EventHandler(this.EnglishToolStripMenuItemClick);
            // 
            // FrançaisToolStripMenuItem
            // 
            this.FrançaisToolStripMenuItem.Name = "FrançaisToolStripMenuItem";
            resources.ApplyResources(this.FrançaisToolStripMenuItem, "FrançaisToolStripMenuItem");
            this.FrançaisToolStripMenuItem.Click += new System.EventHandler(this.FrançaisToolStripMenuItemClick);
            // 
            // ChineseToolStripMenuItem
            // 
            this.ChineseToolStripMenuItem.Name = "ChineseToolStripMenuItem";
            resources.ApplyResources(this.ChineseToolStripMenuItem, "ChineseToolStripMenuItem");
            this.ChineseToolStripMenuItem.Click += new System.EventHandler(this.ChineseToolStripMenuItemClick);
            // 
            // PreferencesToolStripMenuItem
            // 
            this.PreferencesToolStripMenuItem.Name = "PreferencesToolStripMenuItem";
            resources.ApplyResources(this.PreferencesToolStripMenuItem, "PreferencesToolStripMenuItem");
            this.PreferencesToolStripMenuItem.Click += new System.EventHandler(this.PreferencesToolStripMenuItemClick);
            // 
            // HelpToolStripMenuItem1
            // 
            this.HelpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LegendToolStripMenuItem,
            this.ToolStripSeparator5,
            this.ManualToolStripMenuItem,
            this.ToolStripSeparator7,
            this.AboutToolStripMenuItem});
            this.HelpToolStripMenuItem1.Name = "HelpToolStripMenuItem1";
            resources.ApplyResources(this.HelpToolStripMenuItem1, "HelpToolStripMenuItem1");
            // 
            // LegendToolStripMenuItem
            // 
            this.LegendToolStripMenuItem.Name = "LegendToolStripMenuItem";
            resources.ApplyResources(this.LegendToolStripMenuItem, "LegendToolStripMenuItem");
            this.LegendToolStripMenuItem.Click += new System.EventHandler(this.LegendToolStripMenuItemClick);
            // 
            // ToolStripSeparator5
            // 
            this.ToolStripSeparator5.Name = "ToolStripSeparator5";
            resources.ApplyResources(this.ToolStripSeparator5, "ToolStripSeparator5");
            // 
            // ManualToolStripMenuItem
            // 
            this.ManualToolStripMenuItem.Name = "ManualToolStripMenuItem";
            resources.ApplyResources(this.ManualToolStripMenuItem, "ManualToolStripMenuItem");
            this.ManualToolStripMenuItem.Click += new System.EventHandler(this.ManualToolStripMenuItemClick);
            // 
            // ToolStripSeparator7
            // 
            this.ToolStripSeparator7.Name = "ToolStripSeparator7";
            resources.ApplyResources(this.ToolStripSeparator7, "ToolStripSeparator7");
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            resources.ApplyResources(this.AboutToolStripMenuItem, "AboutToolStripMenuItem");
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItemClick);
            // 
            // ECG_Chart
            // 
            textAnnotation3.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAnnotation3.ForeColor = System.Drawing.Color.LightCoral;
            textAnnotation3.Name = "TaAmplitude";
            textAnnotation3.Text = "sense: 50 mm/mV";
            textAnnotation3.Width = 25D;
            textAnnotation3.X = 54D;
            textAnnotation3.Y = 0D;
            textAnnotation4.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            textAnnotation4.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAnnotation4.ForeColor = System.Drawing.Color.LightCoral;
            textAnnotation4.Name = "TaSpeed";
            textAnnotation4.Text = "speed: 25 mm/s";
            textAnnotation4.Width = 20D;
            textAnnotation4.X = 77D;
            textAnnotation4.Y = 0D;
            textAnnotation5.ForeColor = System.Drawing.Color.LightCoral;
            textAnnotation5.Name = "TaScaleX";
            textAnnotation5.Text = "5 x 5 mm";
            textAnnotation5.Width = 20D;
            textAnnotation5.X = 41D;
            textAnnotation5.Y = 0D;
            textAnnotation6.Font = new System.Drawing.Font("Trebuchet MS", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textAnnotation6.ForeColor = System.Drawing.Color.Red;
            textAnnotation6.Name = "TaRecord";
            textAnnotation6.ShadowOffset = 2;
            textAnnotation6.Text = "● REC";
            textAnnotation6.TextStyle = System.Windows.Forms.DataVisualization.Charting.TextStyle.Shadow;
            textAnnotation6.X = 6D;
            textAnnotation6.Y = 8D;
            this.ECG_Chart.Annotations.Add(textAnnotation3);
            this.ECG_Chart.Annotations.Add(textAnnotation4);
            this.ECG_Chart.Annotations.Add(textAnnotation5);
            this.ECG_Chart.Annotations.Add(textAnnotation6);
            this.ECG_Chart.BackColor = System.Drawing.Color.Transparent;
            this.ECG_Chart.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.DarkHorizontal;
            this.ECG_Chart.BorderlineColor = System.Drawing.Color.Transparent;
            this.ECG_Chart.BorderlineWidth = 0;
            this.ECG_Chart.BorderSkin.BackColor = System.Drawing.Color.Black;
            chartArea14.AxisX.Crossing = 0D;
            chartArea14.AxisX.IsLabelAutoFit = false;
            chartArea14.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea14.AxisX.LabelStyle.Format = "\"hh:mm:ss\"";
            chartArea14.AxisX.LabelStyle.Interval = 4D;
            chartArea14.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Milliseconds;
            chartArea14.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea14.AxisX.MajorGrid.Interval = 12.5D;
            chartArea14.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea14.AxisX.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea14.AxisX.MajorGrid.LineColor = System.Drawing.Color.Pink;
            chartArea14.AxisX.MajorGrid.LineWidth = 3;
            chartArea14.AxisX.MajorTickMark.Enabled = false;
            chartArea14.AxisX.Maximum = 125D;
            chartArea14.AxisX.Minimum = 0D;
            chartArea14.AxisX.MinorGrid.Enabled = true;
            chartArea14.AxisX.MinorGrid.Interval = 2.5D;
            chartArea14.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightPink;
            chartArea14.AxisX.MinorTickMark.Interval = 1D;
            chartArea14.AxisX.ScrollBar.Size = 20D;
            chartArea14.AxisY.Crossing = 0D;
            chartArea14.AxisY.IsLabelAutoFit = false;
            chartArea14.AxisY.LabelStyle.Enabled = false;
            chartArea14.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea14.AxisY.MajorGrid.Interval = 500D;
            chartArea14.AxisY.MajorGrid.LineColor = System.Drawing.Color.Pink;
            chartArea14.AxisY.MajorGrid.LineWidth = 3;
            chartArea14.AxisY.MajorTickMark.Interval = 0.5D;
            chartArea14.AxisY.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea14.AxisY.Maximum = 3000D;
            chartArea14.AxisY.Minimum = 0D;
            chartArea14.AxisY.MinorGrid.Enabled = true;
            chartArea14.AxisY.MinorGrid.Interval = 100D;
            chartArea14.AxisY.MinorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.NotSet;
            chartArea14.AxisY.MinorGrid.LineColor = System.Drawing.Color.LavenderBlush;
            chartArea14.AxisY.MinorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.None;
            chartArea14.CursorX.IsUserEnabled = true;
            chartArea14.CursorX.IsUserSelectionEnabled = true;
            chartArea14.Name = "ChartArea1";
            chartArea14.Position.Auto = false;
            chartArea14.Position.Height = 94F;
            chartArea14.Position.Width = 94F;
            chartArea14.Position.X = 3F;
            chartArea14.Position.Y = 3.5F;
            this.ECG_Chart.ChartAreas.Add(chartArea14);
            this.ECG_Chart.ContextMenuStrip = this.ContextMenuStrip1;
            resources.ApplyResources(this.ECG_Chart, "ECG_Chart");
            this.ECG_Chart.Name = "ECG_Chart";
            this.ECG_Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SemiTransparent;
            series14.ChartArea = "ChartArea1";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series14.Legend = "Legend1";
            series14.Name = "Series1";
            this.ECG_Chart.Series.Add(series14);
            this.ECG_Chart.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(this.ECG_ChartAxisScrollBarClicked);
            this.ECG_Chart.DoubleClick += new System.EventHandler(this.ECG_ChartDoubleClick);
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PeakTypeToolStripMenuItem,
            this.PeakData1ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.NormalContextStripMenuItem,
            this.BradyContextStripMenuItem,
            this.TachyContextStripMenuItem,
            this.ExtrasystoleContextStripMenuItem,
            this.PauseContextStripMenuItem,
            this.ArtefactContextStripMenuItem,
            this.ToolStripSeparator8,
            this.DeleteContextStripMenuItem});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            resources.ApplyResources(this.ContextMenuStrip1, "ContextMenuStrip1");
            this.ContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip1Opening);
            // 
            // PeakTypeToolStripMenuItem
            // 
            this.PeakTypeToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.PeakTypeToolStripMenuItem, "PeakTypeToolStripMenuItem");
            this.PeakTypeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.PeakTypeToolStripMenuItem.Name = "PeakTypeToolStripMenuItem";
            // 
            // PeakData1ToolStripMenuItem
            // 
            resources.ApplyResources(this.PeakData1ToolStripMenuItem, "PeakData1ToolStripMenuItem");
            this.PeakData1ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.PeakData1ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.PeakData1ToolStripMenuItem.Name = "PeakData1ToolStripMenuItem";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // NormalContextStripMenuItem
            // 
            this.NormalContextStripMenuItem.Name = "NormalContextStripMenuItem";
            resources.ApplyResources(this.NormalContextStripMenuItem, "NormalContextStripMenuItem");
            this.NormalContextStripMenuItem.Click += new System.EventHandler(this.NormalContextStripMenuItemClick);
            // 
            // BradyContextStripMenuItem
            // 
            this.BradyContextStripMenuItem.Name = "BradyContextStripMenuItem";
            resources.ApplyResources(this.BradyContextStripMenuItem, "BradyContextStripMenuItem");
            this.BradyContextStripMenuItem.Click += new System.EventHandler(this.BradyContextStripMenuItemClick);
            // 
            // TachyContextStripMenuItem
            // 
            this.TachyContextStripMenuItem.Name = "TachyContextStripMenuItem";
            resources.ApplyResources(this.TachyContextStripMenuItem, "TachyContextStripMenuItem");
            this.TachyContextStripMenuItem.Click += new System.EventHandler(this.TachyContextStripMenuItemClick);
            // 
            // ExtrasystoleContextStripMenuItem
            // 
            this.ExtrasystoleContextStripMenuItem.Name = "ExtrasystoleContextStripMenuItem";
            resources.ApplyResources(this.ExtrasystoleContextStripMenuItem, "ExtrasystoleContextStripMenuItem");
            this.ExtrasystoleContextStripMenuItem.Click += new System.EventHandler(this.ExtrasystoleContextStripMenuItemClick);
            // 
            // PauseContextStripMenuItem
            // 
            this.PauseContextStripMenuItem.Name = "PauseContextStripMenuItem";
            resources.ApplyResources(this.PauseContextStripMenuItem, "PauseContextStripMenuItem");
            this.PauseContextStripMenuItem.Click += new System.EventHandler(this.PauseContextStripMenuItemClick);
            // 
            // ArtefactContextStripMenuItem
            // 
            this.ArtefactContextStripMenuItem.Name = "ArtefactContextStripMenuItem";
            resources.ApplyResources(this.ArtefactContextStripMenuItem, "ArtefactContextStripMenuItem");
            this.ArtefactContextStripMenuItem.Click += new System.EventHandler(this.ArtefactContextStripMenuItemClick);
            // 
            // ToolStripSeparator8
            // 
            this.ToolStripSeparator8.Name = "ToolStripSeparator8";
            resources.ApplyResources(this.ToolStripSeparator8, "ToolStripSeparator8");
            // 
            // DeleteContextStripMenuItem
            // 
            this.DeleteContextStripMenuItem.Name = "DeleteContextStripMenuItem";
            resources.ApplyResources(this.DeleteContextStripMenuItem, "DeleteContextStripMenuItem");
            this.DeleteContextStripMenuItem.Click += new System.EventHandler(this.DeleteContextStripMenuItemClick);
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel1,
            this.ToolStripStatusLabel2,
            this.ToolStripStatusLabel3,
            this.ToolStripStatusLabel4,
            this.ToolStripStatusLabel5});
            resources.ApplyResources(this.StatusStrip1, "StatusStrip1");
            this.StatusStrip1.Name = "StatusStrip1";
            // 
            // ToolStripStatusLabel1
            // 
            resources.ApplyResources(this.ToolStripStatusLabel1, "ToolStripStatusLabel1");
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            // 
            // ToolStripStatusLabel2
            // 
            resources.ApplyResources(this.ToolStripStatusLabel2, "ToolStripStatusLabel2");
            this.ToolStripStatusLabel2.Name = "ToolStripStatusLabel2";
            // 
            // ToolStripStatusLabel3
            // 
            resources.ApplyResources(this.ToolStripStatusLabel3, "ToolStripStatusLabel3");
            this.ToolStripStatusLabel3.Name = "ToolStripStatusLabel3";
            // 
            // ToolStripStatusLabel4
            // 
            resources.ApplyResources(this.ToolStripStatusLabel4, "ToolStripStatusLabel4");
            this.ToolStripStatusLabel4.Name = "ToolStripStatusLabel4";
            // 
            // ToolStripStatusLabel5
            // 
            resources.ApplyResources(this.ToolStripStatusLabel5, "ToolStripStatusLabel5");
            this.ToolStripStatusLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ToolStripStatusLabel5.Name = "ToolStripStatusLabel5";
            this.ToolStripStatusLabel5.Spring = true;
            // 
            // ToolStrip1
            // 
            resources.ApplyResources(this.ToolStrip1, "ToolStrip1");
            this.ToolStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.ToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtOpen,
            this.BtSave,
            this.BtInfo,
            this.ToolStripSeparator10,
            this.BtDevice,
            this.BtHolter,
            this.BtImport,
            this.ToolStripSeparator12,
            this.BtLive,
            this.BtStart,
            this.BtSound,
            this.ToolStripSeparator13,
            this.BtAnalyze,
            this.BtRuler,
            this.BtExport,
            this.BtAbout,
            this.ToolStripTextBox1,
            this.BtGraphics,
            this.ToolStripSeparator15,
            this.BtPatient,
            this.CmbPatient,
            this.BtHistory,
            this.ToolStripSeparator16,
            this.BtPreview,
            this.ToolStripSeparator14});
            this.ToolStrip1.Name = "ToolStrip1";
            // 
            // BtOpen
            // 
            this.BtOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtOpen, "BtOpen");
            this.BtOpen.Image = global::ECG_Logger_Viewer.Resources.open_32;
            this.BtOpen.Name = "BtOpen";
            this.BtOpen.Click += new System.EventHandler(this.BtOpenClick);
            // 
            // BtSave
            // 
            this.BtSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtSave, "BtSave");
            this.BtSave.Image = global::ECG_Logger_Viewer.Resources.save_32;
            this.BtSave.Name = "BtSave";
            this.BtSave.Click += new System.EventHandler(this.BtSaveClick);
            // 
            // BtInfo
            // 
            this.BtInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtInfo, "BtInfo");
            this.BtInfo.Image = global::ECG_Logger_Viewer.Resources.exam_info_32;
            this.BtInfo.Name = "BtInfo";
            this.BtInfo.Click += new System.EventHandler(this.BtInfoClick);
            // 
            // ToolStripSeparator10
            // 
            this.ToolStripSeparator10.Name = "ToolStripSeparator10";
            resources.ApplyResources(this.ToolStripSeparator10, "ToolStripSeparator10");
            // 
            // BtDevice
            // 
            this.BtDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtDevice, "BtDevice");
            this.BtDevice.Image = global::ECG_Logger_Viewer.Resources.search32;
            this.BtDevice.Name = "BtDevice";
            this.BtDevice.Click += new System.EventHandler(this.BtDeviceClick);
            // 
            // BtHolter
            // 
            this.BtHolter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtHolter, "BtHolter");
            this.BtHolter.Image = global::ECG_Logger_Viewer.Resources.holter_32;
            this.BtHolter.Name = "BtHolter";
            this.BtHolter.Click += new System.EventHandler(this.BtHolterClick);
            // 
            // BtImport
            // 
            this.BtImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtImport, "BtImport");
            this.BtImport.Image = global::ECG_Logger_Viewer.Resources.import_32;
            this.BtImport.Name = "BtImport";
            this.BtImport.Click += new System.EventHandler(this.BtImportClick);
            // 
            // ToolStripSeparator12
            // 
            this.ToolStripSeparator12.Name = "ToolStripSeparator12";
            resources.ApplyResources(this.ToolStripSeparator12, "ToolStripSeparator12");
            // 
            // BtLive
            // 
            this.BtLive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtLive, "BtLive");
            this.BtLive.Image = global::ECG_Logger_Viewer.Resources.ecg_32;
            this.BtLive.Name = "BtLive";
            this.BtLive.Click += new System.EventHandler(this.BtLiveClick);
            // 
            // BtStart
            // 
            this.BtStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtStart, "BtStart");
            this.BtStart.Image = global::ECG_Logger_Viewer.Resources.start_32;
            this.BtStart.Name = "BtStart";
            this.BtStart.Click += new System.EventHandler(this.BtStartClick);
            // 
            // BtSound
            // 
            this.BtSound.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtSound, "BtSound");
            this.BtSound.Image = global::ECG_Logger_Viewer.Resources.sound_off_32;
            this.BtSound.Name = "BtSound";
            this.BtSound.Click += new System.EventHandler(this.BtSoundClick);
            // 
            // ToolStripSeparator13
            // 
            this.ToolStripSeparator13.Name = "ToolStripSeparator13";
            resources.ApplyResources(this.ToolStripSeparator13, "ToolStripSeparator13");
            // 
            // BtAnalyze
            // 
            this.BtAnalyze.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtAnalyze, "BtAnalyze");
            this.BtAnalyze.Image = global::ECG_Logger_Viewer.Resources.analyze_32;
            this.BtAnalyze.Name = "BtAnalyze";
            this.BtAnalyze.Click += new System.EventHandler(this.BtAnalyzeClick);
            // 
            // BtRuler
            // 
            this.BtRuler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtRuler, "BtRuler");
            this.BtRuler.Image = global::ECG_Logger_Viewer.Resources.ruler_32;
            this.BtRuler.Name = "BtRuler";
            this.BtRuler.Click += new System.EventHandler(this.BtRulerClick);
            // 
            // BtExport
            // 
            this.BtExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EDFFormatToolStripMenuItem1,
            this.BDFFormatToolStripMenuItem1,
            this.BDDFormatToolStripMenuItem1});
            resources.ApplyResources(this.BtExport, "BtExport");
            this.BtExport.Image = global::ECG_Logger_Viewer.Resources.export_32;
            this.BtExport.Name = "BtExport";
            // 
            // EDFFormatToolStripMenuItem1
            // 
            this.EDFFormatToolStripMenuItem1.Name = "EDFFormatToolStripMenuItem1";
            resources.ApplyResources(this.EDFFormatToolStripMenuItem1, "EDFFormatToolStripMenuItem1");
            this.EDFFormatToolStripMenuItem1.Click += new System.EventHandler(this.EDFFormatToolStripMenuItem1Click);
            // 
            // BDFFormatToolStripMenuItem1
            // 
            this.BDFFormatToolStripMenuItem1.Name = "BDFFormatToolStripMenuItem1";
            resources.ApplyResources(this.BDFFormatToolStripMenuItem1, "BDFFormatToolStripMenuItem1");
            this.BDFFormatToolStripMenuItem1.Click += new System.EventHandler(this.BDFFormatToolStripMenuItem1Click);
            // 
            // BDDFormatToolStripMenuItem1
            // 
            this.BDDFormatToolStripMenuItem1.Name = "BDDFormatToolStripMenuItem1";
            resources.ApplyResources(this.BDDFormatToolStripMenuItem1, "BDDFormatToolStripMenuItem1");
            this.BDDFormatToolStripMenuItem1.Click += new System.EventHandler(this.BDDFormatToolStripMenuItem1Click);
            // 
            // BtAbout
            // 
            this.BtAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BtAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtAbout.Image = global::ECG_Logger_Viewer.Resources.logo_32;
            resources.ApplyResources(this.BtAbout, "BtAbout");
            this.BtAbout.Name = "BtAbout";
            this.BtAbout.Click += new System.EventHandler(this.BtAboutClick);
            // 
            // ToolStripTextBox1
            // 
            this.ToolStripTextBox1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripTextBox1.BackColor = System.Drawing.SystemColors.MenuBar;
            resources.ApplyResources(this.ToolStripTextBox1, "ToolStripTextBox1");
            this.ToolStripTextBox1.ForeColor = System.Drawing.Color.Gray;
            this.ToolStripTextBox1.Name = "ToolStripTextBox1";
            // 
            // BtGraphics
            // 
            this.BtGraphics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtGraphics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ECGTapeToolStripMenuItem,
            this.ECGBrowserToolStripMenuItem,
            this.ToolStripMenuItem2,
            this.GraphicsToolStripMenuItem,
            this.ReportToolStripMenuItem});
            resources.ApplyResources(this.BtGraphics, "BtGraphics");
            this.BtGraphics.Image = global::ECG_Logger_Viewer.Resources.graphic_32;
            this.BtGraphics.Name = "BtGraphics";
            // 
            // ECGTapeToolStripMenuItem
            // 
            this.ECGTapeToolStripMenuItem.Name = "ECGTapeToolStripMenuItem";
            resources.ApplyResources(this.ECGTapeToolStripMenuItem, "ECGTapeToolStripMenuItem");
            this.ECGTapeToolStripMenuItem.Click += new System.EventHandler(this.ECGTapeToolStripMenuItemClick);
            // 
            // ECGBrowserToolStripMenuItem
            // 
            this.ECGBrowserToolStripMenuItem.Name = "ECGBrowserToolStripMenuItem";
            resources.ApplyResources(this.ECGBrowserToolStripMenuItem, "ECGBrowserToolStripMenuItem");
            this.ECGBrowserToolStripMenuItem.Click += new System.EventHandler(this.ECGBrowserToolStripMenuItemClick);
            // 
            // ToolStripMenuItem2
            // 
            this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            resources.ApplyResources(this.ToolStripMenuItem2, "ToolStripMenuItem2");
            // 
            // GraphicsToolStripMenuItem
            // 
            this.GraphicsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ArtefactsToolStripMenuItem,
            this.BradycardiaToolStripMenuItem,
            this.TachycardiaToolStripMenuItem,
            this.SVExtrasystolesToolStripMenuItem,
            this.PausesToolStripMenuItem});
            this.GraphicsToolStripMenuItem.Name = "GraphicsToolStripMenuItem";
            resources.ApplyResources(this.GraphicsToolStripMenuItem, "GraphicsToolStripMenuItem");
            // 
            // ArtefactsToolStripMenuItem
            // 
            this.ArtefactsToolStripMenuItem.Name = "ArtefactsToolStripMenuItem";
            resources.ApplyResources(this.ArtefactsToolStripMenuItem, "ArtefactsToolStripMenuItem");
            this.ArtefactsToolStripMenuItem.Click += new System.EventHandler(this.ArtefactsToolStripMenuItemClick);
            // 
            // BradycardiaToolStripMenuItem
            // 
            this.BradycardiaToolStripMenuItem.Name = "BradycardiaToolStripMenuItem";
            resources.ApplyResources(this.BradycardiaToolStripMenuItem, "BradycardiaToolStripMenuItem");
            this.BradycardiaToolStripMenuItem.Click += new System.EventHandler(this.BradycardiaToolStripMenuItemClick);
            // 
            // TachycardiaToolStripMenuItem
            // 
            this.TachycardiaToolStripMenuItem.Name = "TachycardiaToolStripMenuItem";
            resources.ApplyResources(this.TachycardiaToolStripMenuItem, "TachycardiaToolStripMenuItem");
            this.TachycardiaToolStripMenuItem.Click += new System.EventHandler(this.TachycardiaToolStripMenuItemClick);
            // 
            // SVExtrasystolesToolStripMenuItem
            // 
            this.SVExtrasystolesToolStripMenuItem.Name = "SVExtrasystolesToolStripMenuItem";
            resources.ApplyResources(this.SVExtrasystolesToolStripMenuItem, "SVExtrasystolesToolStripMenuItem");
            this.SVExtrasystolesToolStripMenuItem.Click += new System.EventHandler(this.SVExtrasystolesToolStripMenuItemClick);
            // 
            // PausesToolStripMenuItem
            // 
            this.PausesToolStripMenuItem.Name = "PausesToolStripMenuItem";
            resources.ApplyResources(this.PausesToolStripMenuItem, "PausesToolStripMenuItem");
            this.PausesToolStripMenuItem.Click += new System.EventHandler(this.PausesToolStripMenuItemClick);
            // 
            // ReportToolStripMenuItem
            // 
            this.ReportToolStripMenuItem.Name = "ReportToolStripMenuItem";
            resources.ApplyResources(this.ReportToolStripMenuItem, "ReportToolStripMenuItem");
            this.ReportToolStripMenuItem.Click += new System.EventHandler(this.ReportToolStripMenuItemClick);
            // 
            // ToolStripSeparator15
            // 
            this.ToolStripSeparator15.Name = "ToolStripSeparator15";
            resources.ApplyResources(this.ToolStripSeparator15, "ToolStripSeparator15");
            // 
            // BtPatient
            // 
            this.BtPatient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtPatient, "BtPatient");
            this.BtPatient.Image = global::ECG_Logger_Viewer.Resources.patient_32;
            this.BtPatient.Name = "BtPatient";
            this.BtPatient.Click += new System.EventHandler(this.BtPatientClick);
            // 
            // CmbPatient
            // 
            this.CmbPatient.DropDownWidth = 120;
            resources.ApplyResources(this.CmbPatient, "CmbPatient");
            this.CmbPatient.Name = "CmbPatient";
            this.CmbPatient.SelectedIndexChanged += new System.EventHandler(this.CmbPatientSelectedIndexChanged);
            // 
            // BtHistory
            // 
            this.BtHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtHistory, "BtHistory");
            this.BtHistory.Image = global::ECG_Logger_Viewer.Resources.stats_32;
            this.BtHistory.Name = "BtHistory";
            this.BtHistory.Click += new System.EventHandler(this.BtHistoryClick);
            // 
            // ToolStripSeparator16
            // 
            this.ToolStripSeparator16.Name = "ToolStripSeparator16";
            resources.ApplyResources(this.ToolStripSeparator16, "ToolStripSeparator16");
            // 
            // BtPreview
            // 
            this.BtPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtPreview, "BtPreview");
            this.BtPreview.Image = global::ECG_Logger_Viewer.Resources.printer_32;
            this.BtPreview.Name = "BtPreview";
            this.BtPreview.Click += new System.EventHandler(this.BtPreviewClick);
            // 
            // ToolStripSeparator14
            // 
            this.ToolStripSeparator14.Name = "ToolStripSeparator14";
            resources.ApplyResources(this.ToolStripSeparator14, "ToolStripSeparator14");
            // 
            // picPrintLogo
            // 
            this.picPrintLogo.BackColor = System.Drawing.Color.White;
            this.picPrintLogo.Image = global::ECG_Logger_Viewer.Resources.print_banner;
            resources.ApplyResources(this.picPrintLogo, "picPrintLogo");
            this.picPrintLogo.Name = "picPrintLogo";
            this.picPrintLogo.TabStop = false;
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.ProgressBar1);
            this.Panel1.Controls.Add(this.LbProgress);
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.Name = "Panel1";
            // 
            // ProgressBar1
            // 
            resources.ApplyResources(this.ProgressBar1, "ProgressBar1");
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar1.Value = 50;
            // 
            // LbProgress
            // 
            this.LbProgress.ForeColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.LbProgress, "LbProgress");
            this.LbProgress.Name = "LbProgress";
            // 
            // TabControl1
            // 
            resources.ApplyResources(this.TabControl1, "TabControl1");
            this.TabControl1.Controls.Add(this.TabECG);
            this.TabControl1.Controls.Add(this.TabBROWSER);
            this.TabControl1.Controls.Add(this.TabGRAPH);
            this.TabControl1.Controls.Add(this.TabHISTORY);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1SelectedIndexChanged);
            this.TabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl1Selecting);
            // 
            // TabECG
            // 
            this.TabECG.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TabECG.Controls.Add(this.picPrintLogo);
            this.TabECG.Controls.Add(this.ECG_Chart);
            resources.ApplyResources(this.TabECG, "TabECG");
            this.TabECG.Name = "TabECG";
            // 
            // TabBROWSER
            // 
            this.TabBROWSER.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TabBROWSER.Controls.Add(this.BROWSER_Chart);
            resources.ApplyResources(this.TabBROWSER, "TabBROWSER");
            this.TabBROWSER.Name = "TabBROWSER";
            // 
            // TabGRAPH
            // 
            this.TabGRAPH.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TabGRAPH.Controls.Add(this.GRAPH_Chart);
            resources.ApplyResources(this.TabGRAPH, "TabGRAPH");
            this.TabGRAPH.Name = "TabGRAPH";
            // 
            // TabHISTORY
            // 
            this.TabHISTORY.Controls.Add(this.chkFilter);
            this.TabHISTORY.Controls.Add(this.BtRecompute);
            this.TabHISTORY.Controls.Add(this.BtFAST);
            this.TabHISTORY.Controls.Add(this.BtSLOW);
            this.TabHISTORY.Controls.Add(this.BtPAUSE);
            this.TabHISTORY.Controls.Add(this.BtRHYTHM);
            this.TabHISTORY.Controls.Add(this.BtBPM);
            this.TabHISTORY.Controls.Add(this.BtSaveCSV);
            this.TabHISTORY.Controls.Add(this.dataGridView1);
            this.TabHISTORY.Controls.Add(this.HISTORY_Chart);
            this.TabHISTORY.Controls.Add(this.LbDesc);
            resources.ApplyResources(this.TabHISTORY, "TabHISTORY");
            this.TabHISTORY.Name = "TabHISTORY";
            this.TabHISTORY.UseVisualStyleBackColor = true;
            // 
            // chkFilter
            // 
            resources.ApplyResources(this.chkFilter, "chkFilter");
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.UseCompatibleTextRendering = true;
            this.chkFilter.UseVisualStyleBackColor = true;
            this.chkFilter.CheckedChanged += new System.EventHandler(this.ChkFilterCheckedChanged);
            // 
            // BtRecompute
            // 
            resources.ApplyResources(this.BtRecompute, "BtRecompute");
            this.BtRecompute.BackColor = System.Drawing.Color.White;
            this.BtRecompute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtRecompute.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtRecompute.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtRecompute.FlatAppearance.BorderSize = 0;
            this.BtRecompute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtRecompute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtRecompute.Image = global::ECG_Logger_Viewer.Resources.recompute_48;
            this.BtRecompute.Name = "BtRecompute";
            this.BtRecompute.UseVisualStyleBackColor = false;
            this.BtRecompute.Click += new System.EventHandler(this.BtRecomputeClick);
            // 
            // BtFAST
            // 
            resources.ApplyResources(this.BtFAST, "BtFAST");
            this.BtFAST.BackColor = System.Drawing.Color.White;
            this.BtFAST.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtFAST.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtFAST.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtFAST.FlatAppearance.BorderSize = 0;
            this.BtFAST.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtFAST.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtFAST.Image = global::ECG_Logger_Viewer.Resources.fast_48;
            this.BtFAST.Name = "BtFAST";
            this.BtFAST.UseVisualStyleBackColor = false;
            this.BtFAST.Click += new System.EventHandler(this.BtFASTClick);
            // 
            // BtSLOW
            // 
            resources.ApplyResources(this.BtSLOW, "BtSLOW");
            this.BtSLOW.BackColor = System.Drawing.Color.White;
            this.BtSLOW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtSLOW.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtSLOW.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtSLOW.FlatAppearance.BorderSize = 0;
            this.BtSLOW.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtSLOW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtSLOW.Image = global::ECG_Logger_Viewer.Resources.slow_48;
            this.BtSLOW.Name = "BtSLOW";
            this.BtSLOW.UseVisualStyleBackColor = false;
            this.BtSLOW.Click += new System.EventHandler(this.BtSLOWClick);
            // 
            // BtPAUSE
            // 
            resources.ApplyResources(this.BtPAUSE, "BtPAUSE");
            this.BtPAUSE.BackColor = System.Drawing.Color.White;
            this.BtPAUSE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtPAUSE.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtPAUSE.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtPAUSE.FlatAppearance.BorderSize = 0;
            this.BtPAUSE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtPAUSE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtPAUSE.Image = global::ECG_Logger_Viewer.Resources.pause_48;
            this.BtPAUSE.Name = "BtPAUSE";
            this.BtPAUSE.UseVisualStyleBackColor = false;
            this.BtPAUSE.Click += new System.EventHandler(this.BtPAUSEClick);
            // 
            // BtRHYTHM
            // 
            resources.ApplyResources(this.BtRHYTHM, "BtRHYTHM");
            this.BtRHYTHM.BackColor = System.Drawing.Color.White;
            this.BtRHYTHM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtRHYTHM.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtRHYTHM.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtRHYTHM.FlatAppearance.BorderSize = 0;
            this.BtRHYTHM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtRHYTHM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtRHYTHM.Image = global::ECG_Logger_Viewer.Resources.rhythm_48;
            this.BtRHYTHM.Name = "BtRHYTHM";
            this.BtRHYTHM.UseVisualStyleBackColor = false;
            this.BtRHYTHM.Click += new System.EventHandler(this.BtRHYTHMClick);
            // 
            // BtBPM
            // 
            resources.ApplyResources(this.BtBPM, "BtBPM");
            this.BtBPM.BackColor = System.Drawing.Color.White;
            this.BtBPM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtBPM.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtBPM.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtBPM.FlatAppearance.BorderSize = 0;
            this.BtBPM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtBPM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtBPM.Image = global::ECG_Logger_Viewer.Resources.bpm_48;
            this.BtBPM.Name = "BtBPM";
            this.BtBPM.UseVisualStyleBackColor = false;
            this.BtBPM.Click += new System.EventHandler(this.BtBPMClick);
            // 
            // BtSaveCSV
            // 
            resources.ApplyResources(this.BtSaveCSV, "BtSaveCSV");
            this.BtSaveCSV.BackColor = System.Drawing.Color.White;
            this.BtSaveCSV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtSaveCSV.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtSaveCSV.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtSaveCSV.FlatAppearance.BorderSize = 0;
            this.BtSaveCSV.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtSaveCSV.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtSaveCSV.Image = global::ECG_Logger_Viewer.Resources.save_32;
            this.BtSaveCSV.Name = "BtSaveCSV";
            this.BtSaveCSV.UseVisualStyleBackColor = false;
            this.BtSaveCSV.Click += new System.EventHandler(this.BtSaveCSVClick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1CellDoubleClick);
            // 
            // HISTORY_Chart
            // 
            chartArea15.AxisX.IsLabelAutoFit = false;
            chartArea15.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea15.AxisX.LabelStyle.Interval = 0D;
            chartArea15.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea15.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea15.AxisX.Title = "Time";
            chartArea15.AxisY.IsLabelAutoFit = false;
            chartArea15.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea15.AxisY.LabelStyle.Format = "{### ##0}";
            chartArea15.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea15.AxisY.Title = "Occurences";
            chartArea15.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea15.BorderColor = System.Drawing.Color.Silver;
            chartArea15.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea15.InnerPlotPosition.Auto = false;
            chartArea15.InnerPlotPosition.Height = 85F;
            chartArea15.InnerPlotPosition.Width = 88.6F;
            chartArea15.InnerPlotPosition.X = 9F;
            chartArea15.InnerPlotPosition.Y = 2F;
            chartArea15.Name = "ChartArea1";
            chartArea15.Position.Auto = false;
            chartArea15.Position.Height = 94F;
            chartArea15.Position.Width = 96F;
            chartArea15.Position.X = 1F;
            chartArea15.Position.Y = 6F;
            this.HISTORY_Chart.ChartAreas.Add(chartArea15);
            resources.ApplyResources(this.HISTORY_Chart, "HISTORY_Chart");
            this.HISTORY_Chart.Name = "HISTORY_Chart";
            series15.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            series15.BorderColor = System.Drawing.Color.CornflowerBlue;
            series15.ChartArea = "ChartArea1";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series15.Color = System.Drawing.Color.CornflowerBlue;
            series15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series15.MarkerBorderColor = System.Drawing.Color.Navy;
            series15.MarkerSize = 8;
            series15.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series15.Name = "Series1";
            series15.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.HISTORY_Chart.Series.Add(series15);
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            title1.Position.Auto = false;
            title1.Position.Height = 5.732934F;
            title1.Position.Width = 70F;
            title1.Position.X = 15F;
            title1.Text = "Title 1";
            this.HISTORY_Chart.Titles.Add(title1);
            this.HISTORY_Chart.Click += new System.EventHandler(this.HISTORY_ChartClick);
            this.HISTORY_Chart.DoubleClick += new System.EventHandler(this.HISTORY_ChartDoubleClick);
            // 
            // LbDesc
            // 
            resources.ApplyResources(this.LbDesc, "LbDesc");
            this.LbDesc.ForeColor = System.Drawing.Color.Gray;
            this.LbDesc.Name = "LbDesc";
            // 
            // HScrollBar1
            // 
            resources.ApplyResources(this.HScrollBar1, "HScrollBar1");
            this.HScrollBar1.Name = "HScrollBar1";
            this.HelpProvider1.SetShowHelp(this.HScrollBar1, ((bool)(resources.GetObject("HScrollBar1.ShowHelp"))));
            this.HScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HScrollBar1Scroll);
            this.HScrollBar1.ValueChanged += new System.EventHandler(this.HScrollBar1ValueChanged);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.HScrollBar1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.TabControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::ECG_Logger_Viewer.Resources.ECG_Logger_Viewer;
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainFormClosing);
            this.Load += new System.EventHandler(this.frmMainLoad);
            ((System.ComponentModel.ISupportInitialize)(this.GRAPH_Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BROWSER_Chart)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ECG_Chart)).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintLogo)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.TabECG.ResumeLayout(false);
            this.TabECG.PerformLayout();
            this.TabBROWSER.ResumeLayout(false);
            this.TabGRAPH.ResumeLayout(false);
            this.TabHISTORY.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HISTORY_Chart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
