/*
 * Shows live IMU sensor data as up to five stacked rolling line charts: acceleration, angular
 * velocity, attitude angle, GPS altitude and GPS velocity. It also records that data into shared
 * log lists, which can be exported to a SpreadsheetGear workbook or a KML track. Run requests,
 * stop requests and each parsed sample arrive as events from the owning MainForm; samples are read
 * from the static IMUDef.IMUData, appended to the IMUDef.Log* lists while logging, and copied into
 * each chart's own list by a worker thread that waits on a ManualResetEvent and marshals every
 * draw to the UI thread with Invoke. Starting a graph opens the serial stream through MainForm.sc
 * unless another monitor is already on, sets IMUDef.IsGraph and signals the event; stopping resets
 * the event first, then stops the stream. IMUDef.Logsts carries the logging state between the data
 * event, the draw loop and the scale control, and a record limit hit in the data path becomes the
 * full UI stop sequence on the next draw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using UltraWinToolbars = Infragistics.Win.UltraWinToolbars;

namespace IMUsimulator {
	/// <summary>
	/// Each chart row holds a vertical title and a Y scale in panel1 and the chart itself in
	/// panelChart at the same row index, while the config dialogs for the shown charts and the
	/// time-scale control are stacked in panelScale.
	/// </summary>
	public class RealGraphFrom : Form {
		/// <summary>
		/// Rows per exported worksheet for each protocol. ExcelExport_Click splits the log into
		/// sheets of this size: 180000 for BIN50, 360000 for BIN100 and 720000 for RAW200.
		/// </summary>
		const int LOG_BIN50_1Hour_MAX = 150 * 120 * 10;		// 150Hz * 120sec *10(1Hour)
		const int LOG_BIN100_1Hour_MAX = 300 * 120 * 10;	// 300Hz * 120sec *10(1Hour)
		const int LOG_RAW200_1Hour_MAX = 600 * 120 * 10;	// 600Hz * 120sec *10(1Hour)
		const int LogStepTime = 5;							// 1 Step = 5msec
		const int LogHourTime = 24;
		/// <summary>
		/// Point count used by the long-time log view; LogMonitorScale spreads this many points
		/// across a 32768-pixel-wide chart panel, about 1.9 pixels per point.
		/// </summary>
		const int LongLogCount = 17280;

		private readonly Color ChartBackColor = Color.Black;
		private readonly Color ScaleBackColor = Color.Black;
		private delegate void delChartDrawAllthread();
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Gate for the drawing thread. menuRun_Click sets it once graphing starts and
		/// CloseSerialProc resets it; because it is manual-reset, ChartDrawAll keeps drawing on
		/// every pass for as long as it stays set.
		/// </summary>
		private ManualResetEvent Chartevent = new ManualResetEvent(false);
		private TableLayoutPanel panel1;
		private UltraWinToolbars.UltraToolbarsDockArea _RealGraphFrom_Toolbars_Dock_Area_Left;
		private UltraWinToolbars.UltraToolbarsDockArea _RealGraphFrom_Toolbars_Dock_Area_Right;
		private UltraWinToolbars.UltraToolbarsDockArea _RealGraphFrom_Toolbars_Dock_Area_Top;
		private UltraWinToolbars.UltraToolbarsDockArea _RealGraphFrom_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Timer timer;
		private SaveFileDialog saveFileDialog;
		public UltraWinToolbars.UltraToolbarsManager menuChart;
		private ToolTip toolTip;
		private TableLayoutPanel panelChart;
		private Panel panelScale;
		private Panel panel2;
		/// <summary>
		/// Each LineChart keeps its own point list and X scale. ChartAllDraw fills the lists,
		/// XScaleChanged sets the scales, and menuView_CheckedChanged decides which chart and scale
		/// pairs are placed in the layout.
		/// </summary>
		private LineChart lc_Acceleration = new LineChart();			// 加速度
		private Scale sc_Acceleration = new Scale();
		private LineChart lc_AngleVeloctiy = new LineChart();			// 角速度
		private Scale sc_AngleVeloctiy = new Scale();
		private LineChart lc_Angle = new LineChart();					// 姿勢角
		private Scale sc_Angle = new Scale();
		private LineChart lc_GPSAltitude = new LineChart();				// GPS高度
		private Scale sc_GPSAltitude = new Scale();
		private LineChart lc_GPSVelocity = new LineChart();				// GPS速度
		private Scale sc_GPSVelocity = new Scale();
		public UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		public UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager2;
		// 垂直方向の関数
		private VerticalUnitText acc_vertxt = new VerticalUnitText();
		private VerticalUnitText anv_vertxt = new VerticalUnitText();
		private VerticalUnitText ang_vertxt = new VerticalUnitText();
		private VerticalUnitText gps_alttxt = new VerticalUnitText();
		private VerticalUnitText gps_veltxt = new VerticalUnitText();
		// Settingフォームの関数
		private ChartConfigDlg ConfAcc = new ChartConfigDlg();
		private ChartConfigDlg ConfAng = new ChartConfigDlg();
		private ChartConfigDlg ConfPos = new ChartConfigDlg();
		private ChartConfigGPSDlg ConfGPSAlt = new ChartConfigGPSDlg();
		private ChartConfigGPSDlg ConfGPSVel = new ChartConfigGPSDlg();
		/// <summary>
		/// Created in RealGraphFrom_Load but started only on the first successful run, then reused
		/// by later runs and aborted when the form closes.
		/// </summary>
		private Thread ChartThread;
		/// <summary>
		/// Handles fetched from menuChart by key in InitializeScreen; their Checked states decide
		/// which charts menuView_CheckedChanged lays out.
		/// </summary>
		private UltraWinToolbars.StateButtonTool ToolStsBtnAcc;
		private UltraWinToolbars.StateButtonTool ToolStsBtnvel;
		private UltraWinToolbars.StateButtonTool ToolStsBtnpos;
		private UltraWinToolbars.StateButtonTool ToolStsBtnGPSAlt;
		private UltraWinToolbars.StateButtonTool ToolStsBtnGPSVel;

		/// <summary>
		/// Also fetched from menuChart in InitializeScreen. Their SharedProps.Enabled flags are
		/// switched off when a run or log starts, and menuLogStop_Click switches the export tools
		/// back on when log records exist.
		/// </summary>
		private UltraWinToolbars.ButtonTool ToolbtnLogStart;
		private UltraWinToolbars.ButtonTool ToolbtnLogStop;
		private UltraWinToolbars.ButtonTool ToolbtnSaveCSV;
		private UltraWinToolbars.ButtonTool ToolbtnEXCEL;
		// 2010/08/08 add start
		private UltraWinToolbars.ButtonTool ToolbtnGoogleEarth;
		private UltraWinToolbars.ButtonTool ToolbtnKMLExport;
		// 2010/08/08 add end

		private MainForm main;

		/// <summary>
		/// Time-scale and log-length control. Its cmbXscale text sets the real-time X scale,
		/// numLogTime sets the log length in menuLogStart_Click, and its progress display advances
		/// once per stored log record.
		/// </summary>
		private ScaleControl scalecon = new ScaleControl();
		/// <summary>
		/// Maximum number of log records for the current session, computed in menuLogStart_Click;
		/// LogDataSet stops storing once IMUDef.LogComm reaches it.
		/// </summary>
		private int LogTimeLimit = 0;
		/// <summary>
		/// One chart point is drawn every this many ChartAllDraw calls. menuRun_Click sets 1, 2 or
		/// 4 for BIN50, BIN100 and RAW200; any other protocol keeps the previous value.
		/// </summary>
		private int MaxScaleSkip = 4;	// 20msec
		/// <summary>
		/// Counter for the thinning in ChartAllDraw. It starts at 0, so the first call draws; after
		/// each draw it is set to 1. With MaxScaleSkip 4, calls that see 1, 2 and 3 are skipped and
		/// the call that sees 4 draws, giving one draw per four calls.
		/// </summary>
		private int SkipDrawCount = 0;
		/// <summary>
		/// Last mouse X at which a tooltip was set; lc_MouseMoveTooltip returns early when the
		/// pointer matches at this same X again, so the tooltip is not set twice.
		/// </summary>
		private int bk_point = 0;
		private bool blink = true;            //「開始」ボタンの点滅、消灯の切替フラグ

		/// <summary>
		/// Releases the designer container, which holds the timer, the tooltip and the three
		/// toolbar managers created with it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer-built layout. Three UltraToolbarsManager instances are created, but only
		/// menuChart gets this form as DockWithinContainer, is bound to the four dock areas and is
		/// wired to menu_ToolClick. Tool keys given here, such as "LogStart" and "GPSVeloctiy", are
		/// the strings that menu_ToolClick and InitializeScreen look up. The timer ticks every 500
		/// ms to drive the LogStart blink, and Load, FormClosing and Resize are hooked to this
		/// form's handlers.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealGraphFrom));
			UltraWinToolbars.UltraToolbar ultraToolbar2 = new UltraWinToolbars.UltraToolbar("UltraToolbar2");
			UltraWinToolbars.ButtonTool LogStart = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.ButtonTool PrintScreen = new UltraWinToolbars.ButtonTool("PrintScreen");
			// 2010/08/08 add start
			UltraWinToolbars.ButtonTool KMLExport = new UltraWinToolbars.ButtonTool("KMLExport");
			UltraWinToolbars.ButtonTool GoogleEarth = new UltraWinToolbars.ButtonTool("GoogleEarth");
			// 2010/08/08 add end
			UltraWinToolbars.UltraToolbar ultraToolbar1 = new UltraWinToolbars.UltraToolbar("UltraToolbar1");
			UltraWinToolbars.PopupMenuTool PopOpe = new UltraWinToolbars.PopupMenuTool("File");
			UltraWinToolbars.PopupMenuTool PopGraph = new UltraWinToolbars.PopupMenuTool("Graph");
			UltraWinToolbars.PopupMenuTool PopSave = new UltraWinToolbars.PopupMenuTool("File");
			UltraWinToolbars.ButtonTool SaveCSV = new UltraWinToolbars.ButtonTool("SaveCSV");
			UltraWinToolbars.ButtonTool EXCEL = new UltraWinToolbars.ButtonTool("EXCEL");
			UltraWinToolbars.PopupMenuTool PopData = new UltraWinToolbars.PopupMenuTool("Graph");
			UltraWinToolbars.StateButtonTool Acceleration = new UltraWinToolbars.StateButtonTool("Acceleration", global::IMUsimulator.Properties.Resources.Chart_Acceleration);
			UltraWinToolbars.StateButtonTool AngleVelocity = new UltraWinToolbars.StateButtonTool("AngleVelocity", global::IMUsimulator.Properties.Resources.Chart_AngularVelocity);
			UltraWinToolbars.StateButtonTool PosAngle = new UltraWinToolbars.StateButtonTool("PosAngle", global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle);
			UltraWinToolbars.StateButtonTool GPSAltitude = new UltraWinToolbars.StateButtonTool("GPSAltitude", "");
			UltraWinToolbars.StateButtonTool GPSVelocity = new UltraWinToolbars.StateButtonTool("GPSVeloctiy", "");
			UltraWinToolbars.PopupMenuTool PopOpe2 = new UltraWinToolbars.PopupMenuTool("Ope");
			UltraWinToolbars.ButtonTool LogStart2 = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop2 = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.ButtonTool PrintScreen2 = new UltraWinToolbars.ButtonTool("PrintScreen");
			UltraWinToolbars.StateButtonTool Acceleration2 = new UltraWinToolbars.StateButtonTool("Acceleration", global::IMUsimulator.Properties.Resources.Chart_Acceleration);
			UltraWinToolbars.StateButtonTool AngleVelocity2 = new UltraWinToolbars.StateButtonTool("AngleVelocity", global::IMUsimulator.Properties.Resources.Chart_AngularVelocity);
			UltraWinToolbars.StateButtonTool PosAngle2 = new UltraWinToolbars.StateButtonTool("PosAngle", global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle);
			UltraWinToolbars.ButtonTool Exit = new UltraWinToolbars.ButtonTool("Exit");
			UltraWinToolbars.ButtonTool LogStart3 = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop3 = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.PopupMenuTool Save = new UltraWinToolbars.PopupMenuTool("Save");
			UltraWinToolbars.ButtonTool SaveCSV2 = new UltraWinToolbars.ButtonTool("SaveCSV");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			UltraWinToolbars.ButtonTool EXCEL2 = new UltraWinToolbars.ButtonTool("EXCEL");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			UltraWinToolbars.ButtonTool PrintScreen3 = new UltraWinToolbars.ButtonTool("PrintScreen");
			UltraWinToolbars.ButtonTool ButtonTool1 = new UltraWinToolbars.ButtonTool("ButtonTool1");
			UltraWinToolbars.StateButtonTool GPSAltitude2 = new UltraWinToolbars.StateButtonTool("GPSAltitude", "");
			UltraWinToolbars.StateButtonTool GPSVelocity2 = new UltraWinToolbars.StateButtonTool("GPSVeloctiy", "");
			// 2010/08/08 add start
			UltraWinToolbars.ButtonTool GoogleEarth2 = new UltraWinToolbars.ButtonTool("GoogleEarth");
			UltraWinToolbars.ButtonTool KMLExport2 = new UltraWinToolbars.ButtonTool("KMLExport");
			// 2010/08/08 add end
			UltraWinToolbars.UltraToolbar ultraToolbar3 = new UltraWinToolbars.UltraToolbar("UltraToolbar1");
			UltraWinToolbars.PopupMenuTool PopOpe3 = new UltraWinToolbars.PopupMenuTool("File");
			UltraWinToolbars.PopupMenuTool PopSave2 = new UltraWinToolbars.PopupMenuTool("Graph");
			UltraWinToolbars.PopupMenuTool PopData2 = new UltraWinToolbars.PopupMenuTool("Ope");
			UltraWinToolbars.UltraToolbar ultraToolbar4 = new UltraWinToolbars.UltraToolbar("UltraToolbar2");
			UltraWinToolbars.ButtonTool Run = new UltraWinToolbars.ButtonTool("Run");
			UltraWinToolbars.ButtonTool Stop = new UltraWinToolbars.ButtonTool("Stop");
			UltraWinToolbars.ButtonTool LogStart4 = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop4 = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.ButtonTool PrintScreen4 = new UltraWinToolbars.ButtonTool("PrintScreen");
			UltraWinToolbars.PopupMenuTool PopSave3 = new UltraWinToolbars.PopupMenuTool("File");
			UltraWinToolbars.ButtonTool SaveCSV3 = new UltraWinToolbars.ButtonTool("SaveCSV");
			UltraWinToolbars.ButtonTool EXCEL3 = new UltraWinToolbars.ButtonTool("EXCEL");
			UltraWinToolbars.PopupMenuTool PopData3 = new UltraWinToolbars.PopupMenuTool("Graph");
			UltraWinToolbars.StateButtonTool Acceleration3 = new UltraWinToolbars.StateButtonTool("Acceleration", global::IMUsimulator.Properties.Resources.Chart_Acceleration);
			UltraWinToolbars.StateButtonTool AngleVelocity3 = new UltraWinToolbars.StateButtonTool("AngleVelocity", global::IMUsimulator.Properties.Resources.Chart_AngularVelocity);
			UltraWinToolbars.StateButtonTool PosAngle3 = new UltraWinToolbars.StateButtonTool("PosAngle", global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle);
			UltraWinToolbars.PopupMenuTool PopOpe4 = new UltraWinToolbars.PopupMenuTool("Ope");
			UltraWinToolbars.ButtonTool Run3 = new UltraWinToolbars.ButtonTool("Run");
			UltraWinToolbars.ButtonTool Stop3 = new UltraWinToolbars.ButtonTool("Stop");
			UltraWinToolbars.ButtonTool LogStart9 = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop9 = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.ButtonTool PrintScreen9 = new UltraWinToolbars.ButtonTool("PrintScreen");
			UltraWinToolbars.StateButtonTool Acceleration6 = new UltraWinToolbars.StateButtonTool("Acceleration", global::IMUsimulator.Properties.Resources.Chart_Acceleration);
			UltraWinToolbars.StateButtonTool AngleVelocity6 = new UltraWinToolbars.StateButtonTool("AngleVelocity", global::IMUsimulator.Properties.Resources.Chart_AngularVelocity);
			UltraWinToolbars.StateButtonTool PosAngle6 = new UltraWinToolbars.StateButtonTool("PosAngle", global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle);
			UltraWinToolbars.ButtonTool Run2 = new UltraWinToolbars.ButtonTool("Run");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			UltraWinToolbars.ButtonTool Stop2 = new UltraWinToolbars.ButtonTool("Stop");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			UltraWinToolbars.ButtonTool Exit2 = new UltraWinToolbars.ButtonTool("Exit");
			UltraWinToolbars.ButtonTool LogStart5 = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop5 = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.PopupMenuTool Save2 = new UltraWinToolbars.PopupMenuTool("Save");
			UltraWinToolbars.ButtonTool SaveCSV4 = new UltraWinToolbars.ButtonTool("SaveCSV");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			UltraWinToolbars.ButtonTool EXCEL4 = new UltraWinToolbars.ButtonTool("EXCEL");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			UltraWinToolbars.ButtonTool PrintScreen5 = new UltraWinToolbars.ButtonTool("PrintScreen");
			UltraWinToolbars.UltraToolbar ultraToolbar5 = new UltraWinToolbars.UltraToolbar("UltraToolbar2");
			UltraWinToolbars.ButtonTool LogStart6 = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop6 = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.ButtonTool PrintScreen6 = new UltraWinToolbars.ButtonTool("PrintScreen");
			UltraWinToolbars.PopupMenuTool PopData4 = new UltraWinToolbars.PopupMenuTool("Graph");
			UltraWinToolbars.PopupMenuTool PopSave4 = new UltraWinToolbars.PopupMenuTool("File");
			UltraWinToolbars.ButtonTool SaveCSV5 = new UltraWinToolbars.ButtonTool("SaveCSV");
			UltraWinToolbars.ButtonTool EXCEL5 = new UltraWinToolbars.ButtonTool("EXCEL");
			UltraWinToolbars.PopupMenuTool PopData5 = new UltraWinToolbars.PopupMenuTool("Graph");
			UltraWinToolbars.StateButtonTool Acceleration4 = new UltraWinToolbars.StateButtonTool("Acceleration", global::IMUsimulator.Properties.Resources.Chart_Acceleration);
			UltraWinToolbars.StateButtonTool AngleVelocity4 = new UltraWinToolbars.StateButtonTool("AngleVelocity", global::IMUsimulator.Properties.Resources.Chart_AngularVelocity);
			UltraWinToolbars.StateButtonTool PosAngle4 = new UltraWinToolbars.StateButtonTool("PosAngle", global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle);
			UltraWinToolbars.PopupMenuTool PopOpe5 = new UltraWinToolbars.PopupMenuTool("Ope");
			UltraWinToolbars.ButtonTool LogStart7 = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop7 = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.ButtonTool PrintScreen7 = new UltraWinToolbars.ButtonTool("PrintScreen");
			UltraWinToolbars.StateButtonTool Acceleration5 = new UltraWinToolbars.StateButtonTool("Acceleration", global::IMUsimulator.Properties.Resources.Chart_Acceleration);
			UltraWinToolbars.StateButtonTool AngleVelocity5 = new UltraWinToolbars.StateButtonTool("AngleVelocity", global::IMUsimulator.Properties.Resources.Chart_AngularVelocity);
			UltraWinToolbars.StateButtonTool PosAngle5 = new UltraWinToolbars.StateButtonTool("PosAngle", global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle);
			UltraWinToolbars.ButtonTool Exit3 = new UltraWinToolbars.ButtonTool("Exit");
			UltraWinToolbars.ButtonTool LogStart8 = new UltraWinToolbars.ButtonTool("LogStart");
			UltraWinToolbars.ButtonTool LogStop8 = new UltraWinToolbars.ButtonTool("LogStop");
			UltraWinToolbars.PopupMenuTool Save3 = new UltraWinToolbars.PopupMenuTool("Save");
			UltraWinToolbars.ButtonTool SaveCSV6 = new UltraWinToolbars.ButtonTool("SaveCSV");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			UltraWinToolbars.ButtonTool EXCEL6 = new UltraWinToolbars.ButtonTool("EXCEL");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			UltraWinToolbars.ButtonTool PrintScreen8 = new UltraWinToolbars.ButtonTool("PrintScreen");
			this.panel1 = new System.Windows.Forms.TableLayoutPanel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelChart = new System.Windows.Forms.TableLayoutPanel();
			this.panelScale = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this._RealGraphFrom_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.menuChart = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._RealGraphFrom_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._RealGraphFrom_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.ultraToolbarsManager2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.menuChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			this.toolTip.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			// 
			// timer
			// 
			this.timer.Interval = 500;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "csv";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 1;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.ShowAlways = true;
			// 
			// panelChart
			// 
			this.panelChart.AccessibleDescription = null;
			this.panelChart.AccessibleName = null;
			resources.ApplyResources(this.panelChart, "panelChart");
			this.panelChart.BackgroundImage = null;
			this.panelChart.Font = null;
			this.panelChart.Name = "panelChart";
			this.toolTip.SetToolTip(this.panelChart, resources.GetString("panelChart.ToolTip"));
			// 
			// panelScale
			// 
			this.panelScale.AccessibleDescription = null;
			this.panelScale.AccessibleName = null;
			resources.ApplyResources(this.panelScale, "panelScale");
			this.panelScale.BackColor = System.Drawing.SystemColors.Control;
			this.panelScale.BackgroundImage = null;
			this.panelScale.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelScale.Font = null;
			this.panelScale.Name = "panelScale";
			this.toolTip.SetToolTip(this.panelScale, resources.GetString("panelScale.ToolTip"));
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Controls.Add(this.panelChart);
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			this.toolTip.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
			// 
			// _RealGraphFrom_Toolbars_Dock_Area_Left
			// 
			this._RealGraphFrom_Toolbars_Dock_Area_Left.AccessibleDescription = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Left.AccessibleName = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			resources.ApplyResources(this._RealGraphFrom_Toolbars_Dock_Area_Left, "_RealGraphFrom_Toolbars_Dock_Area_Left");
			this._RealGraphFrom_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
			this._RealGraphFrom_Toolbars_Dock_Area_Left.BackgroundImage = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._RealGraphFrom_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._RealGraphFrom_Toolbars_Dock_Area_Left.Name = "_RealGraphFrom_Toolbars_Dock_Area_Left";
			this._RealGraphFrom_Toolbars_Dock_Area_Left.ToolbarsManager = this.menuChart;
			this.toolTip.SetToolTip(this._RealGraphFrom_Toolbars_Dock_Area_Left, resources.GetString("_RealGraphFrom_Toolbars_Dock_Area_Left.ToolTip"));
			// 
			// menuChart
			// 
			this.menuChart.DesignerFlags = 1;
			this.menuChart.DockWithinContainer = this;
			this.menuChart.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.menuChart.ShowFontNamesInFont = false;
			this.menuChart.ShowFullMenusDelay = 0;
			this.menuChart.ShowQuickCustomizeButton = false;
			this.menuChart.ShowToolTips = false;
			this.menuChart.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			ultraToolbar2.FloatingSize = new System.Drawing.Size(372, 21);
			LogStart.InstanceProps.IsFirstInGroup = true;
			LogStop.InstanceProps.IsFirstInGroup = true;
			PrintScreen.InstanceProps.IsFirstInGroup = true;
			KMLExport.InstanceProps.IsFirstInGroup = true;
			GoogleEarth.InstanceProps.IsFirstInGroup = true;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            LogStart,
            LogStop,
            PrintScreen,
            KMLExport,
            GoogleEarth});
			resources.ApplyResources(ultraToolbar2, "ultraToolbar1");
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.FloatingSize = new System.Drawing.Size(211, 21);
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopOpe,
            PopGraph});
			resources.ApplyResources(ultraToolbar1, "ultraToolbar2");
			this.menuChart.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2,
            ultraToolbar1});
			PopSave.SharedProps.Caption = resources.GetString("resource.Caption");
			EXCEL.InstanceProps.IsFirstInGroup = true;
			PopSave.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            SaveCSV,
            EXCEL});
			PopData.SharedProps.Caption = resources.GetString("resource.Caption1");
			Acceleration.InstanceProps.IsFirstInGroup = true;
			Acceleration.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			AngleVelocity.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PosAngle.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			GPSAltitude.InstanceProps.IsFirstInGroup = true;
			GPSAltitude.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			GPSVelocity.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PopData.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Acceleration,
            AngleVelocity,
            PosAngle,
            GPSAltitude,
            GPSVelocity});
			PopOpe2.SharedProps.Caption = resources.GetString("resource.Caption2");
			LogStart2.InstanceProps.IsFirstInGroup = true;
			PrintScreen2.InstanceProps.IsFirstInGroup = true;
			PopOpe2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            LogStart2,
            LogStop2,
            PrintScreen2});
			Acceleration2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			Acceleration2.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_Acceleration;
			Acceleration2.SharedProps.Caption = resources.GetString("resource.Caption3");
			AngleVelocity2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			AngleVelocity2.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_AngularVelocity;
			AngleVelocity2.SharedProps.Caption = resources.GetString("resource.Caption4");
			PosAngle2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PosAngle2.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle;
			PosAngle2.SharedProps.Caption = resources.GetString("resource.Caption5");
			Exit.SharedProps.Caption = resources.GetString("resource.Caption6");
			Exit.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			LogStart3.SharedProps.Caption = resources.GetString("resource.Caption7");
			LogStart3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			LogStart3.SharedProps.MergeOrder = 1;
			LogStop3.SharedProps.Caption = resources.GetString("resource.Caption8");
			LogStop3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			LogStop3.SharedProps.MergeOrder = 1;
			Save.SharedProps.Caption = resources.GetString("resource.Caption9");
			appearance7.Image = global::IMUsimulator.Properties.Resources.saveHS;
			resources.ApplyResources(appearance7, "appearance7");
			SaveCSV2.SharedProps.AppearancesSmall.Appearance = appearance7;
			SaveCSV2.SharedProps.Caption = resources.GetString("resource.Caption10");
			SaveCSV2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			SaveCSV2.SharedProps.MergeOrder = -1;
			SaveCSV2.SharedProps.Visible = false;
			appearance8.Image = global::IMUsimulator.Properties.Resources.TableHS;
			resources.ApplyResources(appearance8, "appearance8");
			EXCEL2.SharedProps.AppearancesSmall.Appearance = appearance8;
			EXCEL2.SharedProps.Caption = resources.GetString("resource.Caption11");
			EXCEL2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			PrintScreen3.SharedProps.Caption = resources.GetString("resource.Caption12");
			PrintScreen3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			PrintScreen3.SharedProps.MergeOrder = 2;
			ButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption13");
			GPSAltitude2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			GPSAltitude2.SharedProps.Caption = resources.GetString("resource.Caption14");
			GPSVelocity2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			GPSVelocity2.SharedProps.Caption = resources.GetString("resource.Caption15");
			GoogleEarth2.SharedProps.Caption = resources.GetString("resource.Caption16");
			GoogleEarth2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			GoogleEarth2.SharedProps.MergeOrder = 3;
			KMLExport2.SharedProps.Caption = resources.GetString("resource.Caption17");
			KMLExport2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			KMLExport2.SharedProps.MergeOrder = 2;
			this.menuChart.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopSave,
            PopData,
            PopOpe2,
            Acceleration2,
            AngleVelocity2,
            PosAngle2,
            Exit,
            LogStart3,
            LogStop3,
            Save,
            SaveCSV2,
            EXCEL2,
            PrintScreen3,
            ButtonTool1,
            GPSAltitude2,
            GPSVelocity2,
            GoogleEarth2,
            KMLExport2});
			this.menuChart.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.menu_ToolClick);
			// 
			// _RealGraphFrom_Toolbars_Dock_Area_Right
			// 
			this._RealGraphFrom_Toolbars_Dock_Area_Right.AccessibleDescription = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Right.AccessibleName = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			resources.ApplyResources(this._RealGraphFrom_Toolbars_Dock_Area_Right, "_RealGraphFrom_Toolbars_Dock_Area_Right");
			this._RealGraphFrom_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
			this._RealGraphFrom_Toolbars_Dock_Area_Right.BackgroundImage = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._RealGraphFrom_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._RealGraphFrom_Toolbars_Dock_Area_Right.Name = "_RealGraphFrom_Toolbars_Dock_Area_Right";
			this._RealGraphFrom_Toolbars_Dock_Area_Right.ToolbarsManager = this.menuChart;
			this.toolTip.SetToolTip(this._RealGraphFrom_Toolbars_Dock_Area_Right, resources.GetString("_RealGraphFrom_Toolbars_Dock_Area_Right.ToolTip"));
			// 
			// _RealGraphFrom_Toolbars_Dock_Area_Top
			// 
			this._RealGraphFrom_Toolbars_Dock_Area_Top.AccessibleDescription = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Top.AccessibleName = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			resources.ApplyResources(this._RealGraphFrom_Toolbars_Dock_Area_Top, "_RealGraphFrom_Toolbars_Dock_Area_Top");
			this._RealGraphFrom_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
			this._RealGraphFrom_Toolbars_Dock_Area_Top.BackgroundImage = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._RealGraphFrom_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._RealGraphFrom_Toolbars_Dock_Area_Top.Name = "_RealGraphFrom_Toolbars_Dock_Area_Top";
			this._RealGraphFrom_Toolbars_Dock_Area_Top.ToolbarsManager = this.menuChart;
			this.toolTip.SetToolTip(this._RealGraphFrom_Toolbars_Dock_Area_Top, resources.GetString("_RealGraphFrom_Toolbars_Dock_Area_Top.ToolTip"));
			// 
			// _RealGraphFrom_Toolbars_Dock_Area_Bottom
			// 
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.AccessibleDescription = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.AccessibleName = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			resources.ApplyResources(this._RealGraphFrom_Toolbars_Dock_Area_Bottom, "_RealGraphFrom_Toolbars_Dock_Area_Bottom");
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.BackgroundImage = null;
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.Name = "_RealGraphFrom_Toolbars_Dock_Area_Bottom";
			this._RealGraphFrom_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.menuChart;
			this.toolTip.SetToolTip(this._RealGraphFrom_Toolbars_Dock_Area_Bottom, resources.GetString("_RealGraphFrom_Toolbars_Dock_Area_Bottom.ToolTip"));
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.ShowFontNamesInFont = false;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 0;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.ShowToolTips = false;
			ultraToolbar3.DockedColumn = 0;
			ultraToolbar3.DockedRow = 0;
			ultraToolbar3.FloatingSize = new System.Drawing.Size(320, 24);
			ultraToolbar3.IsMainMenuBar = true;
			ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopOpe3,
            PopSave2,
            PopData2});
			resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
			ultraToolbar4.DockedColumn = 0;
			ultraToolbar4.DockedRow = 1;
			Run.InstanceProps.IsFirstInGroup = true;
			LogStart4.InstanceProps.IsFirstInGroup = true;
			PrintScreen4.InstanceProps.IsFirstInGroup = true;
			ultraToolbar4.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Run,
            Stop,
            LogStart4,
            LogStop4,
            PrintScreen4});
			resources.ApplyResources(ultraToolbar4, "ultraToolbar4");
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3,
            ultraToolbar4});
			PopSave3.SharedProps.Caption = resources.GetString("resource.Caption18");
			PopSave3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            SaveCSV3,
            EXCEL3});
			PopData3.SharedProps.Caption = resources.GetString("resource.Caption19");
			Acceleration3.InstanceProps.IsFirstInGroup = true;
			Acceleration3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			AngleVelocity3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PosAngle3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PopData3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Acceleration3,
            AngleVelocity3,
            PosAngle3});
			PopOpe4.SharedProps.Caption = resources.GetString("resource.Caption20");
			LogStart9.InstanceProps.IsFirstInGroup = true;
			PrintScreen9.InstanceProps.IsFirstInGroup = true;
			PopOpe4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Run3,
            Stop3,
            LogStart9,
            LogStop9,
            PrintScreen9});
			Acceleration6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			Acceleration6.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_Acceleration;
			Acceleration6.SharedProps.Caption = resources.GetString("resource.Caption21");
			AngleVelocity6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			AngleVelocity6.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_AngularVelocity;
			AngleVelocity6.SharedProps.Caption = resources.GetString("resource.Caption22");
			PosAngle6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PosAngle6.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle;
			PosAngle6.SharedProps.Caption = resources.GetString("resource.Caption23");
			appearance2.Image = global::IMUsimulator.Properties.Resources.FormRunHS;
			resources.ApplyResources(appearance2, "appearance2");
			Run2.SharedProps.AppearancesSmall.Appearance = appearance2;
			Run2.SharedProps.Caption = resources.GetString("resource.Caption24");
			Run2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			Run2.SharedProps.MergeType = Infragistics.Win.UltraWinToolbars.MenuMergeType.Remove;
			appearance3.Image = global::IMUsimulator.Properties.Resources.PauseHS;
			resources.ApplyResources(appearance3, "appearance3");
			Stop2.SharedProps.AppearancesSmall.Appearance = appearance3;
			Stop2.SharedProps.Caption = resources.GetString("resource.Caption25");
			Stop2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			Stop2.SharedProps.MergeType = Infragistics.Win.UltraWinToolbars.MenuMergeType.Remove;
			Exit2.SharedProps.Caption = resources.GetString("resource.Caption26");
			Exit2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			LogStart5.SharedProps.Caption = resources.GetString("resource.Caption27");
			LogStart5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			LogStart5.SharedProps.MergeOrder = 1;
			LogStop5.SharedProps.Caption = resources.GetString("resource.Caption28");
			LogStop5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			LogStop5.SharedProps.MergeOrder = 1;
			Save2.SharedProps.Caption = resources.GetString("resource.Caption29");
			appearance1.Image = global::IMUsimulator.Properties.Resources.saveHS;
			resources.ApplyResources(appearance1, "appearance1");
			SaveCSV4.SharedProps.AppearancesSmall.Appearance = appearance1;
			SaveCSV4.SharedProps.Caption = resources.GetString("resource.Caption30");
			SaveCSV4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			SaveCSV4.SharedProps.MergeOrder = -1;
			appearance4.Image = global::IMUsimulator.Properties.Resources.TableHS;
			resources.ApplyResources(appearance4, "appearance4");
			EXCEL4.SharedProps.AppearancesSmall.Appearance = appearance4;
			EXCEL4.SharedProps.Caption = resources.GetString("resource.Caption31");
			EXCEL4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			EXCEL4.SharedProps.MergeOrder = -1;
			PrintScreen5.SharedProps.Caption = resources.GetString("resource.Caption32");
			PrintScreen5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopSave3,
            PopData3,
            PopOpe4,
            Acceleration6,
            AngleVelocity6,
            PosAngle6,
            Run2,
            Stop2,
            Exit2,
            LogStart5,
            LogStop5,
            Save2,
            SaveCSV4,
            EXCEL4,
            PrintScreen5});
			// 
			// ultraToolbarsManager2
			// 
			this.ultraToolbarsManager2.DesignerFlags = 1;
			this.ultraToolbarsManager2.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager2.ShowFontNamesInFont = false;
			this.ultraToolbarsManager2.ShowFullMenusDelay = 0;
			this.ultraToolbarsManager2.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager2.ShowToolTips = false;
			this.ultraToolbarsManager2.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			ultraToolbar5.DockedColumn = 0;
			ultraToolbar5.DockedRow = 0;
			LogStart6.InstanceProps.IsFirstInGroup = true;
			PrintScreen6.InstanceProps.IsFirstInGroup = true;
			ultraToolbar5.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            LogStart6,
            LogStop6,
            PrintScreen6,
            PopData4});
			resources.ApplyResources(ultraToolbar5, "ultraToolbar5");
			this.ultraToolbarsManager2.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar5});
			PopSave4.SharedProps.Caption = resources.GetString("resource.Caption33");
			PopSave4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            SaveCSV5,
            EXCEL5});
			PopData5.SharedProps.Caption = resources.GetString("resource.Caption34");
			Acceleration4.InstanceProps.IsFirstInGroup = true;
			Acceleration4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			AngleVelocity4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PosAngle4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PopData5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Acceleration4,
            AngleVelocity4,
            PosAngle4});
			PopOpe5.SharedProps.Caption = resources.GetString("resource.Caption35");
			LogStart7.InstanceProps.IsFirstInGroup = true;
			PrintScreen7.InstanceProps.IsFirstInGroup = true;
			PopOpe5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            LogStart7,
            LogStop7,
            PrintScreen7});
			Acceleration5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			Acceleration5.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_Acceleration;
			Acceleration5.SharedProps.Caption = resources.GetString("resource.Caption36");
			AngleVelocity5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			AngleVelocity5.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_AngularVelocity;
			AngleVelocity5.SharedProps.Caption = resources.GetString("resource.Caption37");
			PosAngle5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			PosAngle5.OptionSetKey = global::IMUsimulator.Properties.Resources.Chart_AttitudeAngle;
			PosAngle5.SharedProps.Caption = resources.GetString("resource.Caption38");
			Exit3.SharedProps.Caption = resources.GetString("resource.Caption39");
			Exit3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			LogStart8.SharedProps.Caption = resources.GetString("resource.Caption40");
			LogStart8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			LogStart8.SharedProps.MergeOrder = 1;
			LogStop8.SharedProps.Caption = resources.GetString("resource.Caption41");
			LogStop8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			LogStop8.SharedProps.MergeOrder = 1;
			Save3.SharedProps.Caption = resources.GetString("resource.Caption42");
			appearance5.Image = global::IMUsimulator.Properties.Resources.saveHS;
			resources.ApplyResources(appearance5, "appearance5");
			SaveCSV6.SharedProps.AppearancesSmall.Appearance = appearance5;
			SaveCSV6.SharedProps.Caption = resources.GetString("resource.Caption43");
			SaveCSV6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			SaveCSV6.SharedProps.MergeOrder = -1;
			appearance6.Image = global::IMUsimulator.Properties.Resources.TableHS;
			resources.ApplyResources(appearance6, "appearance6");
			EXCEL6.SharedProps.AppearancesSmall.Appearance = appearance6;
			EXCEL6.SharedProps.Caption = resources.GetString("resource.Caption44");
			EXCEL6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			EXCEL6.SharedProps.MergeOrder = -1;
			PrintScreen8.SharedProps.Caption = resources.GetString("resource.Caption45");
			PrintScreen8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			this.ultraToolbarsManager2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopSave4,
            PopData5,
            PopOpe5,
            Acceleration5,
            AngleVelocity5,
            PosAngle5,
            Exit3,
            LogStart8,
            LogStop8,
            Save3,
            SaveCSV6,
            EXCEL6,
            PrintScreen8});
			// 
			// RealGraphFrom
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelScale);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this._RealGraphFrom_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._RealGraphFrom_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._RealGraphFrom_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._RealGraphFrom_Toolbars_Dock_Area_Bottom);
			this.Font = null;
			this.Name = "RealGraphFrom";
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.RealGraphFrom_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RealGraphFrom_FormClosing);
			this.Resize += new System.EventHandler(this.RealGraphFrom_Resize);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.menuChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// The MainForm is kept for SetIMUSoftwareVerion, and its run, stop and data events are
		/// subscribed here; RealGraphFrom_FormClosing removes those same three. The scale-control
		/// and chart mouse handlers are not removed.
		/// </summary>
		public RealGraphFrom(MainForm _main) {
			this.main = _main;
			this.InitializeComponent();
			this.main.runbtnClick += new MainForm.RunButton_Click(this._main_runbtnClick);
			this.main.stopbtnClick += new MainForm.StopButton_Click(this._main_stopbtnClick);
			this.main.IMUDataReceviced += new MainForm.IMUData_Receviced(this._main_IMUDataReceviced);
			this.scalecon.cmbXscale.SelectedIndexChanged += new EventHandler(this.cmbXscale_SelectedIndexChanged);
			this.scalecon.LogLongTimechanged += new ScaleControl.LogLongTime_changed(this.scalecon_LogLongTimechanged);
			this.lc_Acceleration.MouseMove += new MouseEventHandler(this.lc_Acceleration_MouseMove);
			this.lc_AngleVeloctiy.MouseMove += new MouseEventHandler(this.lc_AngleVeloctiy_MouseMove);
			this.lc_Angle.MouseMove += new MouseEventHandler(this.lc_Angle_MouseMove);
		}
		/// <summary>
		/// InitializeScreen must run first: it fetches the toolbar handles and styles the charts
		/// before RealTimeMonitorScale docks them and applies the combo box's X scale. The drawing
		/// thread is only created here; menuRun_Click starts it.
		/// </summary>
		private void RealGraphFrom_Load(object sender, System.EventArgs e) {
			this.InitializeScreen();
			this.RealTimeMonitorScale();
			this.ChartThread = new Thread(this.ChartDrawAll);
		}
		/// <summary>
		/// Invalidate only queues a repaint, so each title, scale and chart redraws at its new size
		/// on the next paint.
		/// </summary>
		private void RealGraphFrom_Resize(object sender, System.EventArgs e) {
			this.acc_vertxt.Invalidate();
			this.anv_vertxt.Invalidate();
			this.ang_vertxt.Invalidate();
			this.gps_alttxt.Invalidate();
			this.gps_veltxt.Invalidate();
			this.sc_Acceleration.Invalidate();
			this.lc_Acceleration.Invalidate();
			this.sc_AngleVeloctiy.Invalidate();
			this.lc_AngleVeloctiy.Invalidate();
			this.sc_Angle.Invalidate();
			this.lc_Angle.Invalidate();
			this.sc_GPSAltitude.Invalidate();
			this.lc_GPSAltitude.Invalidate();
			this.sc_GPSVelocity.Invalidate();
			this.lc_GPSVelocity.Invalidate();
		}
		/// <summary>
		/// While graphing, closing asks for confirmation. Yes stops the stream through
		/// menuStop_Click and lets the close go on; No cancels the close and returns with
		/// everything still running.
		/// </summary>
		private void RealGraphFrom_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			if(IMUDef.IsGraph) {
				if(DialogResult.Yes == MessageBox.Show(Properties.Resources.Chart_MonStopMSG01_M, Properties.Resources.Chart_MonStopMSG01_H, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
					this.menuStop_Click();
				} else {
					e.Cancel = true;
					return;
				}
			}
			// The drawing thread ends with the form, also when the graph was stopped before.
			this.ChartThread.Abort();

			// A new delegate over the same method and target compares equal to the one added in
			// the constructor, so this removes that handler.
			this.main.runbtnClick -= new MainForm.RunButton_Click(this._main_runbtnClick);
			this.main.stopbtnClick -= new MainForm.StopButton_Click(this._main_stopbtnClick);
			this.main.IMUDataReceviced -= new MainForm.IMUData_Receviced(this._main_IMUDataReceviced);
		}
		/// <summary>
		/// Dispatches toolbar clicks by tool key. The five chart keys all go to
		/// menuView_CheckedChanged, which reads all five button states rather than only the clicked
		/// one. "GPSVeloctiy" must match the key used in InitializeComponent and InitializeScreen.
		/// Any other key falls through with no action.
		/// </summary>
		private void menu_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
			switch(e.Tool.Key) {
				case "Exit":
					this.menuExit_Click();
					break;
				case "Acceleration":
					this.menuView_CheckedChanged(e);
					break;
				case "AngleVelocity":
					this.menuView_CheckedChanged(e);
					break;
				case "PosAngle":
					this.menuView_CheckedChanged(e);
					break;
				case "GPSAltitude":
					this.menuView_CheckedChanged(e);
					break;
				case "GPSVeloctiy":
					this.menuView_CheckedChanged(e);
					break;
				case "LogStart":
					this.menuLogStart_Click();
					break;
				case "LogStop":
					this.menuLogStop_Click();
					break;
				case "EXCEL":
					this.ExcelExport_Click();
					break;
				case "PrintScreen":
					this.PrintScreen_Click();
					break;
				// 2010/08/08 add start
				case "GoogleEarth":
					this.GoogleEarth_Click();
					break;
				case "KMLExport":
					this.KMLExport_Click();
					break;
					// 2010/08/08 add end
			}
		}

		/// <summary>
		/// The main window's run button starts graphing without logging.
		/// </summary>
		private void _main_runbtnClick(object sender, EventArgs e) {
			this.menuRun_Click();
		}
		/// <summary>
		/// 停止ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _main_stopbtnClick(object sender, EventArgs e) {
			this.menuLogStop_Click();					//ﾛｸﾞ保存を停止してから終了する
		}

		/// <summary>
		/// グラフボタン(StateButton)クリックイベント
		/// </summary>
		/// <param name="e"></param>
		private void menuView_CheckedChanged(UltraWinToolbars.ToolClickEventArgs e) {
			/// 有効となったグラフボタン(StateButton)
			UltraWinToolbars.StateButtonTool b = (UltraWinToolbars.StateButtonTool)e.Tool;
			/// 各STSボタンがON->OFF
			bool bAcc = false;
			bool bVelo = false;
			bool bPos = false;
			bool bGPSAlt = false;
			bool bGPSVel = false;
			/// 行(Acc,Angle,Posの3行)
			int iRow = 0;
			/// 行割合
			int iRowper = 0;
			/// 加速度グラフ表示用領域生成
			this.panel1.Controls.Clear();
			// All three containers are emptied and their row counts reset, then rebuilt from the
			// Checked states of all five buttons.
			this.panelChart.Controls.Clear();
			this.panelScale.Controls.Clear();
			/// 行設定初期化
			this.panel1.RowCount = 0;
			this.panelChart.RowCount = 0;
			/// 全てのグラフがOFFの場合、これを有効にする
			if(!this.ToolStsBtnAcc.Checked && !this.ToolStsBtnvel.Checked && !this.ToolStsBtnpos.Checked && !this.ToolStsBtnGPSAlt.Checked && !this.ToolStsBtnGPSVel.Checked) {
				b.Checked = true;
				return;
			}
			// OFF->ON時に画面表示
			if(this.ToolStsBtnAcc.Checked) {
				this.ConfAcc.Location = new Point(2, 10);
				this.panelScale.Controls.Add(this.ConfAcc);
				bAcc = true;
				iRow++;
			}
			if(this.ToolStsBtnvel.Checked) {
				// Dialogs stack top to bottom in button order; each Y is the number of dialogs
				// already added times the height, plus 10. With acceleration off and angular
				// velocity and attitude on, ConfAng lands at 10 and ConfPos at one height plus 10.
				iRowper = this.panelScale.Controls.Count;
				this.ConfAng.Location = new Point(2, iRowper * this.ConfAng.Height + 10);
				this.panelScale.Controls.Add(this.ConfAng);
				bVelo = true;
				iRow++;
			}
			if(this.ToolStsBtnpos.Checked) {
				iRowper = this.panelScale.Controls.Count;
				this.ConfPos.Location = new Point(2, iRowper * this.ConfPos.Height + 10);
				this.panelScale.Controls.Add(this.ConfPos);
				bPos = true;
				iRow++;
			}
			if(this.ToolStsBtnGPSAlt.Checked) {
				iRowper = this.panelScale.Controls.Count;
				this.ConfGPSAlt.Location = new Point(2, iRowper * this.ConfGPSAlt.Height + 10);
				this.panelScale.Controls.Add(this.ConfGPSAlt);
				bGPSAlt = true;
				iRow++;
			}
			if(this.ToolStsBtnGPSVel.Checked) {
				iRowper = this.panelScale.Controls.Count;
				this.ConfGPSVel.Location = new Point(2, iRowper * this.ConfGPSVel.Height + 10);
				this.panelScale.Controls.Add(this.ConfGPSVel);
				bGPSVel = true;
				iRow++;
			}

			iRowper = this.panelScale.Controls.Count;
			// The time-scale control goes below the last dialog, spaced by ConfPos's height
			// whichever dialogs are shown.
			this.scalecon.Location = new Point(2, iRowper * this.ConfPos.Height + 10);
			this.panelScale.Controls.Add(this.scalecon);

			// 行設定
			this.panel1.RowCount = iRow--;
			if(bGPSVel) {
				// Column 0 of panel1 takes the vertical title and column 1 the Y scale; the
				// matching chart goes into panelChart at the same row so the two panels line up.
				this.panel1.Controls.Add(this.gps_veltxt, 0, iRow);
				this.panel1.Controls.Add(this.sc_GPSVelocity, 1, iRow);
				this.panelChart.Controls.Add(this.lc_GPSVelocity, 0, iRow);//ｸﾞﾗﾌ生成
				iRow--;
			}
			if(bGPSAlt) {
				this.panel1.Controls.Add(this.gps_alttxt, 0, iRow);
				this.panel1.Controls.Add(this.sc_GPSAltitude, 1, iRow);
				this.panelChart.Controls.Add(this.lc_GPSAltitude, 0, iRow);//ｸﾞﾗﾌ生成
				iRow--;
			}
			if(bPos) {
				this.panel1.Controls.Add(this.ang_vertxt, 0, iRow);
				this.panel1.Controls.Add(this.sc_Angle, 1, iRow);
				this.panelChart.Controls.Add(this.lc_Angle, 0, iRow);//ｸﾞﾗﾌ生成
				iRow--;
			}
			if(bVelo) {
				this.panel1.Controls.Add(this.anv_vertxt, 0, iRow);
				this.panel1.Controls.Add(this.sc_AngleVeloctiy, 1, iRow);
				this.panelChart.Controls.Add(this.lc_AngleVeloctiy, 0, iRow);//ｸﾞﾗﾌ生成
				iRow--;
			}
			if(bAcc) {
				this.panel1.Controls.Add(this.acc_vertxt, 0, iRow);
				this.panel1.Controls.Add(this.sc_Acceleration, 1, iRow);
				this.panelChart.Controls.Add(this.lc_Acceleration, 0, iRow);//ｸﾞﾗﾌ生成
			}
		}
		/// <summary>
		/// ｽｹｰﾙ変更（TextBox変更イベント）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbXscale_SelectedIndexChanged(object sender, EventArgs e) {
			// The text times 50 gives the point count across each chart. At the tooltip's 20 ms
			// per point, a text of 2 gives 100 points spanning 2000 ms. float.Parse uses the
			// current culture and throws if the text is not a number.
			float scale = float.Parse(scalecon.cmbXscale.Text) * 50;
			this.XScaleChanged(scale);
		}
		/// <summary>
		/// Only these three charts get a MouseMove handler in the constructor; all three share
		/// lc_MouseMoveTooltip.
		/// </summary>
		private void lc_Acceleration_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.lc_MouseMoveTooltip((LineChart)sender, e.Location.X);
		}
		private void lc_Angle_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.lc_MouseMoveTooltip((LineChart)sender, e.Location.X);
		}
		private void lc_AngleVeloctiy_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.lc_MouseMoveTooltip((LineChart)sender, e.Location.X);
		}
		/// <summary>
		/// ﾛｸﾞ保存ﾓﾆﾀｰ表示切り替え（CheckBox変更イベント）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scalecon_LogLongTimechanged(object sender, bool e) {
			// True switches to the wide long-time view and false back to the docked real-time
			// view; both paths overwrite IMUDef.Logsts.
			if(e)
				this.LogMonitorScale();
			else
				this.RealTimeMonitorScale();
		}
		/// <summary>
		/// IMU Controller Parsing Data Receviced
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _main_IMUDataReceviced(object sender, EventArgs e) {
			// Runs for every parsed sample from MainForm. Samples are stored only while Logsts
			// carries the Start flag, and the progress steps only when LogDataSet actually stored
			// one, so a false return at the limit leaves the progress where it is.
			if((IMUDef.Logsts & LogStatus.Start) == LogStatus.Start) {
				if(this.LogDataSet()) {
					this.scalecon.StepLogLeft();
				}
			}
		}
		/// <summary>
		/// Maps a mouse X to a time label by walking the tick positions. MouseLogWidth is the chart
		/// width per point and diff is a fifth of it. With width 1000 and XSacle 100, ticks fall
		/// every 10 px with a ±2 px window: X 251 matches i 25 at 250 and shows 500 ms, while X 255
		/// matches nothing and leaves the tooltip unchanged. While graphing, the tooltip is
		/// switched off instead.
		/// </summary>
		private void lc_MouseMoveTooltip(LineChart lc, int point_x) {
			float MouseLogWidth = 0;
			float MouseLogX = 0;
			double diff = 0;

			// 1scaleの目盛幅
			MouseLogWidth = lc.Width / lc.XSacle;
			// 2.(20msec / 100ms)目盛幅の誤差
			diff = MouseLogWidth / 5;

			if(!IMUDef.IsGraph) {
				for(int i = 0; i <= lc.XSacle; i++) {
					// 左端からの幅と状態が右端であるか
					if(MouseLogX >= point_x - diff && MouseLogX <= point_x + diff) {
						if(this.bk_point == point_x)
							return;
						// Converts the point index to milliseconds at 20 ms per point; break
						// follows at once, so changing the loop variable ends nothing early.
						i *= 20;
						this.toolTip.SetToolTip(lc, i.ToString() + "ms");
						this.toolTip.Active = true;
						this.bk_point = point_x;
						break;
					} else 
						MouseLogX += MouseLogWidth;
				}
			} else {
				this.toolTip.Active = false;
			}
		}
		/// <summary>
		/// グラフ開始ボタン押下処理
		/// </summary>
		private void menuRun_Click() {
			// A run request while graphing returns here without clearing. A log started during a
			// running graph therefore keeps the existing chart data and log lists.
			if(IMUDef.IsGraph)
				return;

			// 前回グラフ描画を初期化
			this.ClearIMURealDataList();
			// 前回ログ保存を初期化
			this.ClearIMULogDataList();
			// グラフ描画間隔判定
			switch(IMUDef.ProtocolType) {
				// Sets how many draw calls are combined into one chart point for each protocol;
				// see SkipDrawCount.
				case Protocol.BIN50:
					this.MaxScaleSkip = 1;
					break;
				case Protocol.BIN100:
					this.MaxScaleSkip = 2;
					break;
				case Protocol.RAW200:
					this.MaxScaleSkip = 4;
					break;
			}
			// グラフ開始コマンド送信
			if(this.ChartStart()) {
				// グラフ実行中設定
				IMUDef.IsGraph = true;
				// スレッド起動
				if(this.ChartThread.ThreadState == ThreadState.Unstarted) {
					// As a background thread it does not keep the process alive. After a stop it
					// stays blocked in WaitOne, and the next run reuses it by setting the event
					// rather than starting it again.
					this.ChartThread.IsBackground = true;
					this.ChartThread.Start();
				}
				// Export系状態設定
				this.ToolbtnSaveCSV.SharedProps.Enabled = false;
				this.ToolbtnEXCEL.SharedProps.Enabled = false;
				Thread.Sleep(20);
				// Eventシグナル設定
				this.Chartevent.Set();
			} else {
				// A failed ChartStart leaves graphing off and the event unset, so the draw loop
				// stays blocked.
				IMUDef.IsGraph = false;
			}
		}
		/// <summary>
		/// グラフ停止ボタン押下処理
		/// </summary>
		private void menuStop_Click() {
			this.CloseSerialProc();
		}
		/// <summary>
		///アプリケーション終了 
		/// </summary>
		private void menuExit_Click() {
			// Close raises RealGraphFrom_FormClosing; CloseSerialProc has already cleared IsGraph,
			// so no confirmation is asked there.
			this.CloseSerialProc();
			this.Close();
		}
		/// <summary>
		/// ログ保存開始ボタン押下処理
		/// </summary>
		private void menuLogStart_Click() {
			/// グラフ開始
			this.menuRun_Click();
			// Logging begins whenever the graph is running after menuRun_Click, whether it started
			// just now or was already running.
			if(IMUDef.IsGraph) {
				/// ログ保存最大数設定
				this.LogTimeLimit = (int)(this.scalecon.numLogTime.Value * 1000 / IMUDef.GetScaleThreadTimer());
				IMUDef.Logsts = LogStatus.Start;
				/// ログ保存最大数プログレスバー開始
				this.scalecon.StartLogLeft(this.LogTimeLimit);
				this.ToolbtnSaveCSV.SharedProps.Enabled = false;
				this.ToolbtnEXCEL.SharedProps.Enabled = false;
				this.timer.Enabled = true;      //点滅用のﾀｲﾏｰを開始する
			}
		}
		/// <summary>
		/// ログデータの格納
		/// </summary>
		private bool LogDataSet() {
			// LogComm's count alone decides the limit. Each call adds one entry to every list
			// except the two direction lists, which RAW200 skips, so index i in LogComm,
			// LogAcceleration, LogAxisAngleVel, LogAngle and LogGPS refers to the same sample;
			// ExcelExport_Click reads them by that shared index.
			if(IMUDef.LogComm.Count < this.LogTimeLimit) {
				//1.加速度、角速度、姿勢角、通信の生成と格納
				IMUDef.LogComm.Add(new CommData(this.ShowSystemTime(IMUDef.IMUData.Comm.Time)
												, IMUDef.IMUData.Comm.DataSize
												, IMUDef.IMUData.Comm.Counter
												, IMUDef.IMUData.Comm.Status
												));
				// 1.acceleration
				IMUDef.LogAcceleration.Add(new Acceleration(IMUDef.IMUData.acc.X
																, IMUDef.IMUData.acc.Y
																, IMUDef.IMUData.acc.Z
																));
				// 2.Angular Velocity
				IMUDef.LogAxisAngleVel.Add(new AxisAngleVelocity(IMUDef.IMUData.angvel.X
																, IMUDef.IMUData.angvel.Y
																, IMUDef.IMUData.angvel.Z
																));
				// 3.Attitude Angle
				IMUDef.LogAngle.Add(new Angle(IMUDef.IMUData.attang.Rool
												, IMUDef.IMUData.attang.Pitch
												, IMUDef.IMUData.attang.Azimuth
												));
				//4.Positon Angle
				if(IMUDef.ProtocolType != Protocol.RAW200) {
					IMUDef.LogDirectionVelocity.Add(new DirectionVelocity(IMUDef.IMUData.dirvel.X
																			, IMUDef.IMUData.dirvel.Y
																			, IMUDef.IMUData.dirvel.Z
																			));
					IMUDef.LogDirectionPosition.Add(new DirectionPosition(IMUDef.IMUData.dirpos.X
																			, IMUDef.IMUData.dirpos.Y
																			, IMUDef.IMUData.dirpos.Z
																			));
				}
				//5.GPSの生成と格納
				IMUDef.LogGPS.Add(new GPS(IMUDef.IMUData.GPS.Time
											, IMUDef.IMUData.GPS.Latitude
											, IMUDef.IMUData.GPS.Longitude
											, IMUDef.IMUData.GPS.Altitude
											, IMUDef.IMUData.GPS.Direction
											, IMUDef.IMUData.GPS.Velocity
											, IMUDef.IMUData.GPS.Number
											, IMUDef.IMUData.GPS.Location
											));
			} else {
				// Reaching the limit only changes Logsts. The timer, buttons and stream are
				// stopped later by ChartDraw on the UI thread when it sees the Stop flag.
				IMUDef.Logsts = LogStatus.Stop;
				return false;
			}
			return true;
		}
		/// <summary>
		/// ログ保存終了ボタン押下処理
		/// </summary>
		private void menuLogStop_Click() {
			// Stop is set first so the data event stores nothing more. Export tools are enabled
			// only if at least one record exists, and the external viewer tool also needs a
			// non-empty GoolEarthPath setting. The method ends by stopping the stream.
			IMUDef.Logsts = LogStatus.Stop;
			if(IMUDef.LogComm.Count > 0) {
				this.scalecon.numLogTime.Enabled = true;
				this.ToolbtnSaveCSV.SharedProps.Enabled = true;
				this.ToolbtnEXCEL.SharedProps.Enabled = true;
				this.ToolbtnKMLExport.SharedProps.Enabled = true;
				if(Properties.Settings.Default.GoolEarthPath.Length > 0) {
					this.ToolbtnGoogleEarth.SharedProps.Enabled = true;
				}
			}
			this.timer.Enabled = false;		//点滅ﾀｲﾏｰを終了する。
			this.DefaultBackColorLogStart();
			this.menuStop_Click();
		}

		/// <summary>
		/// Excelで出力
		/// </summary>
		private void ExcelExport_Click() {
			/// 一時的にWorkbookViewを生成
			SpreadsheetGear.Windows.Forms.WorkbookView _wbView = new SpreadsheetGear.Windows.Forms.WorkbookView();
			ProgressMsgForm Frm = new ProgressMsgForm();
			bool dataget = true;
			bool exportProc = false;

			// Non-RAW200 protocols need all seven log lists non-empty; RAW200 does not check the
			// two direction lists or GPS. Any empty required list shows a message and exports
			// nothing.
			if(IMUDef.ProtocolType != Protocol.RAW200) {
				if(IMUDef.LogAcceleration.Count == 0 || IMUDef.LogAxisAngleVel.Count == 0 || IMUDef.LogAngle.Count == 0 || IMUDef.LogDirectionVelocity.Count == 0
					|| IMUDef.LogDirectionPosition.Count == 0 || IMUDef.LogComm.Count == 0 || IMUDef.LogGPS.Count == 0) {
						dataget = false;
				}
			} else {
				if(IMUDef.LogAcceleration.Count == 0 || IMUDef.LogAxisAngleVel.Count == 0 || IMUDef.LogAngle.Count == 0 || IMUDef.LogComm.Count == 0) {
					dataget = false;
				}
			}
			/// データ未取得時メッセージボックス表示
			if(!dataget) {
				MessageBox.Show(Properties.Resources.Chart_MonStopMSG02_M, Properties.Resources.Chart_MonStopMSG02_H, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			try {
				/// 子ウィンドウをアクティブ化
				SpreadsheetGear.IWorksheet TempWorkSheet = _wbView.ActiveWorksheet;
				SpreadsheetGear.IWorkbookSet TempWorkBookSet = _wbView.ActiveWorkbookSet;
				SpreadsheetGear.Windows.Forms.WorkbookDesigner TWDesig = new SpreadsheetGear.Windows.Forms.WorkbookDesigner(TempWorkBookSet);
				// The view stays locked from here until the finally block releases it, whether the
				// export succeeds, is cancelled or fails.
				_wbView.GetLock();
				SpreadsheetGear.IWorkbook TempWorkBook = _wbView.ActiveWorkbook;
				SpreadsheetGear.IWorksheets TempWorkSheets = TempWorkBook.Worksheets;

				// The progress form is shown modeless and steps once per record, so its maximum is
				// the total record count.
				ProgressBarMsgBoxInit(Frm);
				Frm.ProgressMaximum = IMUDef.LogComm.Count;

				int div = 0;
				int LogCount = 0;
				int dataset = 0;
				int i = 0;
				Acceleration Acc;
				AxisAngleVelocity AngVel;
				Angle Ang;
				CommData Com;
				GPS _Gps;

				// 1.動作仕様の
				switch(IMUDef.ProtocolType) {
					case Protocol.BIN50:
						div = IMUDef.LogComm.Count / LOG_BIN50_1Hour_MAX;
						dataset = LOG_BIN50_1Hour_MAX;
						break;
					case Protocol.BIN100:
						div = IMUDef.LogComm.Count / LOG_BIN100_1Hour_MAX;
						dataset = LOG_BIN100_1Hour_MAX;
						break;
					case Protocol.RAW200:
						div = IMUDef.LogComm.Count / LOG_RAW200_1Hour_MAX;
						dataset = LOG_RAW200_1Hour_MAX;
						break;
				}
				// Sheet count is div full sheets plus one for any remainder; with less than one
				// full sheet, div becomes 1 and that sheet takes the remainder's size. For 400000
				// BIN50 records, div is 2 and the remainder 40000, giving sheets of 180000, 180000
				// and 40000 rows; exactly 360000 gives two full sheets.
				LogCount = IMUDef.LogComm.Count % dataset;
				if(div > 0) {
					if(LogCount > 0)
						div++;
				} else {
					div = 1;
				}
				for(int n = 0; n < div; n++) {
					if(LogCount > 0 && n == div - 1)
						dataset = LogCount;
					this.IMULogHeaderMaking(_wbView, dataset);
					for(int j = 0; j < dataset; j++) {
						// i is an Index value
						Acc = IMUDef.LogAcceleration[i];
						AngVel = IMUDef.LogAxisAngleVel[i];
						Ang = IMUDef.LogAngle[i];
						Com = IMUDef.LogComm[i];
						_Gps = IMUDef.LogGPS[i];

						// Cells take zero-based row and column, so j + 3 puts the first record on
						// row 4 under the three header rows, and columns 1 to 21 map to B through
						// V as laid out by IMULogHeaderMaking.
						TempWorkSheet.Cells[j + 3, 1].Value = (i + 1);
						TempWorkSheet.Cells[j + 3, 2].Value = Com.strtime;
						TempWorkSheet.Cells[j + 3, 3].Value = (double)Com.Counter;
						TempWorkSheet.Cells[j + 3, 4].Value = (double)Com.Status;
						TempWorkSheet.Cells[j + 3, 5].Value = Acc.XAxis;
						TempWorkSheet.Cells[j + 3, 6].Value = Acc.YAxis;
						TempWorkSheet.Cells[j + 3, 7].Value = Acc.ZAxis;
						TempWorkSheet.Cells[j + 3, 8].Value = AngVel.XAxis;
						TempWorkSheet.Cells[j + 3, 9].Value = AngVel.YAxis;
						TempWorkSheet.Cells[j + 3, 10].Value = AngVel.ZAxis;
						TempWorkSheet.Cells[j + 3, 11].Value = Ang.Roll;
						TempWorkSheet.Cells[j + 3, 12].Value = Ang.Pitch;
						TempWorkSheet.Cells[j + 3, 13].Value = Ang.Azimuth;
						/// rev2.01 ﾌﾟﾛﾄｺﾙにGPSなしのパラメータ追加。
						if(IMUDef.ProtocolType != Protocol.RAW200) {
							TempWorkSheet.Cells[j + 3, 14].Value = (double)_Gps.Time;
							TempWorkSheet.Cells[j + 3, 15].Value = _Gps.Latitude;
							TempWorkSheet.Cells[j + 3, 16].Value = _Gps.Longitude;
							TempWorkSheet.Cells[j + 3, 17].Value = (int)_Gps.Altitude;
							TempWorkSheet.Cells[j + 3, 18].Value = _Gps.Direction;
							TempWorkSheet.Cells[j + 3, 19].Value = _Gps.Velocity;
							TempWorkSheet.Cells[j + 3, 20].Value = (int)_Gps.Number;
							TempWorkSheet.Cells[j + 3, 21].Value = (int)_Gps.Location;
						}
						Frm.ProgressStep();
						// DoEvents lets the progress form repaint and take its Cancel click. When
						// its DialogResult becomes Cancel, exportProc breaks both loops and the
						// workbook is not shown.
						Application.DoEvents();
						if(Frm.DialogResult == DialogResult.Cancel) {
							exportProc = true;
							break;
						}
						i++;
					}
					if(exportProc)
						break;
					// Sheets are named LOG001, LOG002 and so on, with the three header rows
					// frozen; a new sheet is then added and the next pass writes into it.
					TempWorkSheet.Name = "LOG" + (n + 1).ToString("000");
					TempWorkSheet.WindowInfo.SplitRows = 3;
					TempWorkSheet.WindowInfo.FreezePanes = true;
					TempWorkSheets.Add();
					TempWorkSheet = TempWorkSheets[TempWorkSheets.Count - 1];
				}
				if(!exportProc) {
					// Only after a complete pass is the progress form closed and the workbook
					// designer shown, with its first sheet's header rows frozen.
					Frm.Close();
					/// 子ウィンドウを表示
					TWDesig.Show(_wbView);
					TempWorkSheet = TempWorkSheets[0];
					TempWorkSheet.WindowInfo.SplitRows = 3;
					TempWorkSheet.WindowInfo.FreezePanes = true;
				}
			} catch(System.Exception ex) {
				// Any exception closes the progress form and shows the resource prefix followed by
				// the exception's message.
				Frm.Close();
				this.Cursor = Cursors.Default;
				string msg = Properties.Resources.Chaer_ErrCnt01;
				msg += ex.Message;
				MessageBox.Show(msg, Properties.Resources.Chart_Err01, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			} finally {
				_wbView.ReleaseLock();
			}
		}
		/// <summary>
		/// EXCELのヘッダ作成
		/// </summary>
		private void IMULogHeaderMaking(SpreadsheetGear.Windows.Forms.WorkbookView _wbview, int _dataSet) {
			// Header for one sheet: rows 2 and 3 form the header and data starts on row 4. The
			// last column is N for RAW200 and V otherwise, so borders, fills and sub-titles shrink
			// to the nine IMU columns when there is no GPS.
			string lastCol = "N3";
			SpreadsheetGear.IWorksheet TempWorkSheet = _wbview.ActiveWorksheet;
			string[] clmsTitle = { Properties.Resources.Chart_EXCEL_HeaderTitle01,Properties.Resources.Chart_EXCEL_HeaderTitle02
									,Properties.Resources.Chart_EXCEL_HeaderTitle03 ,Properties.Resources.Chart_EXCEL_HeaderTitle04
									,Properties.Resources.Chart_EXCEL_HeaderTitle05 ,Properties.Resources.Chart_EXCEL_HeaderTitle06
									,Properties.Resources.Chart_EXCEL_HeaderTitle07 ,Properties.Resources.Chart_EXCEL_HeaderTitle08
									,Properties.Resources.Chart_EXCEL_HeaderTitle09 ,Properties.Resources.Chart_EXCEL_HeaderTitleGPS1
									,Properties.Resources.Chart_EXCEL_HeaderTitleGPS2 ,Properties.Resources.Chart_EXCEL_HeaderTitleGPS3
									,Properties.Resources.Chart_EXCEL_HeaderTitleGPS4 ,Properties.Resources.Chart_EXCEL_HeaderTitleGPS5
									,Properties.Resources.Chart_EXCEL_HeaderTitleGPS6 ,Properties.Resources.Chart_EXCEL_HeaderTitleGPS7
									,Properties.Resources.Chart_EXCEL_HeaderTitleGPS8 };
			string Clm;
			SpreadsheetGear.IRange ExRange;
			int startCol;
			int ExCells;
			int clms;
			int i;

			if(IMUDef.ProtocolType != Protocol.RAW200) {
				lastCol = "V3";
			}
			Clm = "B2:" + lastCol;
			ExRange = TempWorkSheet.Cells[Clm];
			this.ExcelLineDraw(ExRange);
			// column set
			ExRange = TempWorkSheet.Cells["A1"];
			ExRange.ColumnWidth = 1.75;
			ExRange = TempWorkSheet.Cells["B2:B3"];
			ExRange.MergeCells = true;
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			ExRange.VerticalAlignment = SpreadsheetGear.VAlign.Center;
			// title
			_wbview.ActiveWorksheet.Cells[1, 1].Value = Properties.Resources.Chart_Title01;
			// column width
			ExRange.ColumnWidth = 10.38;
			ExRange = TempWorkSheet.Cells["C2:C3"];
			ExRange.MergeCells = true;
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			ExRange.VerticalAlignment = SpreadsheetGear.VAlign.Center;
			_wbview.ActiveWorksheet.Cells[1, 2].Value = Properties.Resources.Chart_Title09;
			ExRange.ColumnWidth = 27.25;
			ExRange = TempWorkSheet.Cells["D2:D3"];
			ExRange.MergeCells = true;
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			ExRange.VerticalAlignment = SpreadsheetGear.VAlign.Center;
			_wbview.ActiveWorksheet.Cells[1, 3].Value = Properties.Resources.Chart_Title02;
			ExRange.ColumnWidth = 10.38;
			ExRange = TempWorkSheet.Cells["E2:E3"];
			ExRange.MergeCells = true;
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			ExRange.VerticalAlignment = SpreadsheetGear.VAlign.Center;
			_wbview.ActiveWorksheet.Cells[1, 4].Value = Properties.Resources.Chart_Title03;
			ExRange.ColumnWidth = 10.38;
			ExRange = TempWorkSheet.Cells["F2:H2"];
			ExRange.MergeCells = true;
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			_wbview.ActiveWorksheet.Cells[1, 5].Value = Properties.Resources.Chart_Title04;
			ExRange.ColumnWidth = 10.38;
			ExRange = TempWorkSheet.Cells["I2:K2"];
			ExRange.MergeCells = true;
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			_wbview.ActiveWorksheet.Cells[1, 8].Value = Properties.Resources.Chart_Title05;
			ExRange.ColumnWidth = 10.38;
			ExRange = TempWorkSheet.Cells["L2:N2"];
			ExRange.MergeCells = true;
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			_wbview.ActiveWorksheet.Cells[1, 11].Value = Properties.Resources.Chart_Title06;
			ExRange.ColumnWidth = 10.38;
			if(IMUDef.ProtocolType != Protocol.RAW200) {
				ExRange = TempWorkSheet.Cells["O2:V2"];
				ExRange.MergeCells = true;
				ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
				_wbview.ActiveWorksheet.Cells[1, 14].Value = "ＧＰＳ";
				ExRange = TempWorkSheet.Cells["O3"];
				ExRange.ColumnWidth = 12.5;
				ExRange = TempWorkSheet.Cells["P3"];
				ExRange.ColumnWidth = 10.63;
				ExRange = TempWorkSheet.Cells["Q3"];
				ExRange.ColumnWidth = 10.63;
				ExRange = TempWorkSheet.Cells["R3"];
				ExRange.ColumnWidth = 10.63;
				ExRange = TempWorkSheet.Cells["S3"];
				ExRange.ColumnWidth = 10.63;
				ExRange = TempWorkSheet.Cells["T3"];
				ExRange.ColumnWidth = 10.63;
				ExRange = TempWorkSheet.Cells["U3"];
				ExRange.ColumnWidth = 10.63;
				ExRange = TempWorkSheet.Cells["V3"];
				ExRange.ColumnWidth = 10.63;
			}
			Clm = "B4:" + lastCol;
			ExRange = TempWorkSheet.Cells[Clm];
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			this.ExcelLineDraw(ExRange);
			lastCol = "N";
			if(IMUDef.ProtocolType != Protocol.RAW200) {
				lastCol = "V";
			}
			// The data block runs from row 4 to row 3 + _dataSet; for 40000 records on a
			// non-RAW200 protocol that is B4:V40003.
			lastCol += (3 + _dataSet).ToString();
			Clm = "B4:" + lastCol;
			ExRange = TempWorkSheet.Cells[Clm];
			ExRange.HorizontalAlignment = SpreadsheetGear.HAlign.Center;
			this.ExcelLineDraw(ExRange);
			// The three-decimal format covers F through N, the acceleration, angular velocity and
			// attitude columns written by ExcelExport_Click.
			Clm = "F4:N" + (3 + _dataSet).ToString();
			ExRange = TempWorkSheet.Cells[Clm];
			ExRange.NumberFormat = "0.000";
			//set title back color
			ExRange = TempWorkSheet.Cells["B2:B3"];
			ExRange.Interior.Color = System.Drawing.Color.FromArgb(255, 204, 204);
			ExRange = TempWorkSheet.Cells["C2:C3"];
			ExRange.Interior.Color = System.Drawing.Color.FromArgb(255, 204, 204);
			ExRange = TempWorkSheet.Cells["D2:D3"];
			ExRange.Interior.Color = System.Drawing.Color.FromArgb(255, 204, 204);
			ExRange = TempWorkSheet.Cells["E2:E3"];
			ExRange.Interior.Color = System.Drawing.Color.FromArgb(255, 204, 204);
			ExRange = TempWorkSheet.Cells["F2:H3"];
			ExRange.Interior.Color = System.Drawing.Color.FromArgb(255, 255, 204);
			ExRange = TempWorkSheet.Cells["I2:K3"];
			ExRange.Interior.Color = System.Drawing.Color.FromArgb(204, 255, 255);
			ExRange = TempWorkSheet.Cells["L2:N3"];
			ExRange.Interior.Color = System.Drawing.Color.FromArgb(153, 204, 255);
			if(IMUDef.ProtocolType != Protocol.RAW200) {
				ExRange = TempWorkSheet.Cells["O2:V3"];
				ExRange.Interior.Color = System.Drawing.Color.FromArgb(204, 255, 204);
			}
			// Title display
			startCol = 5;
			if(IMUDef.ProtocolType != Protocol.RAW200)
				ExCells = clmsTitle.Length;
			else
				ExCells = 9;
			for(i = 0, clms = startCol; i < ExCells; i++) {
				TempWorkSheet.Cells[2, clms].Value = clmsTitle[i];
				clms++;
			}
		}
		/// <summary>
		/// Print Screen
		/// </summary>
		private void PrintScreen_Click() {
			// "%{PRTSC}" is SendKeys notation for Alt+Print Screen, which copies the active window
			// to the clipboard; the message box is shown after the keys have been sent.
			System.Windows.Forms.SendKeys.SendWait("%{PRTSC}");
			MessageBox.Show(Properties.Resources.Chart_MonStopMSG04_M, Properties.Resources.Chart_MonStopMSG04_H, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		/// <summary>
		/// GoogleEarth表示
		/// </summary>
		private void GoogleEarth_Click() {
			// The program named in the GoolEarthPath setting is started only after the KML file is
			// written, and the file name passed to it must match the one CreateGoogleEarthKmlFile
			// appends. The argument is quoted so a path with spaces stays one argument.
			// ErrorDialog lets the shell show its own error when the start fails, and exceptions
			// from Process.Start are swallowed.
			if(CreateGoogleEarthKmlFile(Properties.Settings.Default.KMLFilePath)) {
				System.Diagnostics.ProcessStartInfo s = new System.Diagnostics.ProcessStartInfo();
				s.FileName = Properties.Settings.Default.GoolEarthPath;
				s.Arguments = "\"" + Path.Combine(Properties.Settings.Default.KMLFilePath, "IMUGPSData.kml") + "\"";
				s.ErrorDialog = true;
				s.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
				try {
					System.Diagnostics.Process.Start(s);
				} catch {
				}
			} else {
				MessageBox.Show(Properties.Resources.Chart_KMLEXPORT_ERRMSG01_M, Properties.Resources.Chart_KMLEXPORT_ERRMSG01_H, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// KMLファイル作成
		/// </summary>
		private void KMLExport_Click() {
			// Writes the same file as GoogleEarth_Click without starting any program; the message
			// reports only success or failure.
			if(CreateGoogleEarthKmlFile(Properties.Settings.Default.KMLFilePath)) {
				MessageBox.Show(Properties.Resources.Chart_KMLEXPORTMSG01_M, Properties.Resources.Chart_KMLEXPORTMSG01_H, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			} else {
				MessageBox.Show(Properties.Resources.Chart_KMLEXPORT_ERRMSG01_M, Properties.Resources.Chart_KMLEXPORT_ERRMSG01_H, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// EXCELに線を引く
		/// </summary>
		/// <param name="_r"></param>
		private void ExcelLineDraw(SpreadsheetGear.IRange _r) {
			// Applies thin continuous borders to the given range; used for the header block and
			// the data block.
			SpreadsheetGear.IBorders _b = _r.Borders;
			_b.LineStyle = SpreadsheetGear.LineStyle.Continuous;
			_b.Weight = SpreadsheetGear.BorderWeight.Thin;
		}
		/// <summary>
		/// ポートクローズとグラフ更新停止。
		/// </summary>
		private void CloseSerialProc() {
			// The reset comes first and runs even when not graphing, so the draw loop blocks at
			// its next WaitOne. Data output is stopped only when no 2D, 3D or velocity monitor is
			// on; a failed stop shows a message, but graphing is still marked off and the scale
			// controls are re-enabled.
			this.Chartevent.Reset();
			if(IMUDef.IsGraph) {
				if((!IMUDef.Is2DMonitor) && (!IMUDef.Is3DMonitor) && (!IMUDef.IsVelocity)) {
					if(!MainForm.sc.DataOutputStop()) {
						MessageBox.Show(Properties.Resources.Chart_MonStopMSG05_M, Properties.Resources.Chart_MonStopMSG05_H,  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				IMUDef.IsGraph = false;
				this.scalecon.cmbXscale.Enabled = true;
				this.scalecon.numLogTime.Enabled = true;
			}
		}

		/// <summary>
		/// IMUデータ取得開始処理
		/// </summary>
		/// <returns>処理結果(true:成功 false:失敗)</returns>
		private bool ChartStart() {
			/// IMU Controler Check
			if(!IMUDef.Is2DMonitor && !IMUDef.Is3DMonitor && !IMUDef.IsVelocity) {
				if(!MainForm.sc.IsOpen()) {
					if(!MainForm.sc.SerialPortOpen()) {
						return false;
					}
				}
				if(!this.main.SetIMUSoftwareVerion())
					return false;
				if(!MainForm.sc.DataOutputStart()) {
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 楕円ビュー用のIMUデータリストをクリアする
		/// </summary>
		private void ClearIMURealDataList() {
			// Clears only the chart-side lists; ClearIMULogDataList clears the log, so a new run
			// begins with empty charts and an empty log.
			this.lc_Acceleration.ListAcceleration.Clear();
			this.lc_AngleVeloctiy.ListAxisAngleVel.Clear();
			this.lc_Angle.ListAngle.Clear();
			this.lc_GPSAltitude.ListGPSAltitude.Clear();
			this.lc_GPSVelocity.ListGPSVelocity.Clear();
		}
		/// <summary>
		/// ログ保存用のIMUデータリストをクリアする
		/// </summary>
		private void ClearIMULogDataList() {
			IMUDef.LogAcceleration.Clear();            //加速度
			IMUDef.LogAxisAngleVel.Clear();            //角速度
			IMUDef.LogAngle.Clear();                   //姿勢角
			IMUDef.LogDirectionVelocity.Clear();       //方位角速度
			IMUDef.LogDirectionPosition.Clear();       //方位角
			IMUDef.LogComm.Clear();                    //通信回数
			IMUDef.LogGPS.Clear();                     //GPS
		}
		/// <summary>
		/// 楕円ビューデータ描画処理
		/// </summary>
		private void ChartDraw() {
			// Runs on the UI thread through Invoke. A Stop flag while the blink timer is still on
			// arises when LogDataSet hits its limit. This block then runs the full stop sequence
			// and shows a message. It fires once, because menuLogStop_Click turns the timer off
			// and resets the event.
			this.ChartAllDraw();
			// ログの測定がUIに表示した値で止まる為の回避処置の一つ
			// ﾎﾞﾀﾝﾘｾｯﾄ
			if((IMUDef.Logsts & LogStatus.Stop) == LogStatus.Stop) {
				if(this.timer.Enabled) {
					this.timer.Enabled = false;
					this.DefaultBackColorLogStart();
					this.menuLogStop_Click();
					this.scalecon.EndLogLeft();
					MessageBox.Show(Properties.Resources.Chart_MonStopMSG07_M, Properties.Resources.Chart_MonStopMSG07_H, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}
		/// <summary>
		/// 楕円ビューの全描画処理
		/// </summary>
		private void ChartAllDraw() {
			// Rolling window: when a list already holds more than XSacle points, the oldest is
			// dropped before adding, so with XSacle 100 a list settles at 101 points. All five
			// lists are fed from the same IMUDef.IMUData on each drawing call, including charts
			// that are not shown. Refresh repaints at once, so all five paints happen inside this
			// Invoke.
			if(SkipDrawCount % MaxScaleSkip == 0) {
				// 1.Acceleration
				if(this.lc_Acceleration.ListAcceleration.Count > this.lc_Acceleration.XSacle) {
					this.lc_Acceleration.ListAcceleration.RemoveAt(0);
				}
				this.lc_Acceleration.ListAcceleration.Add(new Acceleration(IMUDef.IMUData.acc.X
																			, IMUDef.IMUData.acc.Y
																			, IMUDef.IMUData.acc.Z
																			));
				// 2.Angular Velocity
				if(this.lc_AngleVeloctiy.ListAxisAngleVel.Count > this.lc_AngleVeloctiy.XSacle) {
					this.lc_AngleVeloctiy.ListAxisAngleVel.RemoveAt(0);
				}
				this.lc_AngleVeloctiy.ListAxisAngleVel.Add(new AxisAngleVelocity(IMUDef.IMUData.angvel.X
																				, IMUDef.IMUData.angvel.Y
																				, IMUDef.IMUData.angvel.Z
																				));
				// 3.Attitude Angle
				if(this.lc_Angle.ListAngle.Count > this.lc_Angle.XSacle) {
					this.lc_Angle.ListAngle.RemoveAt(0);
				}
				this.lc_Angle.ListAngle.Add(new Angle(IMUDef.IMUData.attang.Rool
													, IMUDef.IMUData.attang.Pitch
													, IMUDef.IMUData.attang.Azimuth
													));
				// 4.GPSの高度
				if(this.lc_GPSAltitude.ListGPSAltitude.Count > this.lc_GPSAltitude.XSacle) {
					this.lc_GPSAltitude.ListGPSAltitude.RemoveAt(0);
				}
				this.lc_GPSAltitude.ListGPSAltitude.Add(IMUDef.IMUData.GPS.Altitude);
				// 5.GPSの速度
				if(this.lc_GPSVelocity.ListGPSVelocity.Count > this.lc_GPSVelocity.XSacle) {
					this.lc_GPSVelocity.ListGPSVelocity.RemoveAt(0);
				}
				this.lc_GPSVelocity.ListGPSVelocity.Add(IMUDef.IMUData.GPS.Velocity);

				/// ｽｷｯﾌﾟｶｳﾝﾄ初期化
				this.SkipDrawCount = 1;
				/// ｸﾞﾗﾌ描画
				this.lc_Acceleration.Refresh();
				this.lc_AngleVeloctiy.Refresh();
				this.lc_Angle.Refresh();
				this.lc_GPSAltitude.Refresh();
				this.lc_GPSVelocity.Refresh();
			} else {
				/// ｽｷｯﾌﾟｶｳﾝﾄｱｯﾌﾟ
				this.SkipDrawCount++;
			}
		}
		/// <summary>
		/// グラフ描画スレッド
		/// </summary>
		private void ChartDrawAll() {
			// The worker blocks until the event is set, then Invoke runs ChartDraw on the UI
			// thread and waits for it to finish, then the worker sleeps 1 ms. Any exception,
			// including the abort from RealGraphFrom_FormClosing or an Invoke after the window
			// handle is gone, is caught and ends the thread.
			delChartDrawAllthread chartDraw = new delChartDrawAllthread(this.ChartDraw);
			try {
				while(true) {
					Chartevent.WaitOne();
					this.Invoke(chartDraw);
					Thread.Sleep(1);
				}
			} catch {
			}
		}
		/// <summary>
		/// ログ保存：モニタスケール変更処理
		/// </summary>
		private void LogMonitorScale() {
			// Long-time view: charts are undocked so they can be wider than the window, and
			// panelChart is set to 32768 pixels wide inside panel2. A scroll-bar height is
			// reserved at the bottom of panel1 and panelChart. Row height comes from the percent
			// height of panelChart.RowStyles[0], which must exist. Only the acceleration, angular
			// velocity and attitude charts are resized here.
			IMUDef.Logsts = LogStatus.LongTime;
			this.panel2.Dock = DockStyle.None;
			this.panelChart.Dock = DockStyle.None;
			this.lc_Acceleration.Dock = DockStyle.None;
			this.lc_AngleVeloctiy.Dock = DockStyle.None;
			this.lc_Angle.Dock = DockStyle.None;
			this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, SystemInformation.HorizontalScrollBarHeight);
			this.panel1.Height = this.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight;
			this.panelChart.Height = this.panel2.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight;
			this.panelChart.Width = (int)Math.Pow(2, 15);

			int iRowper = (int)(this.panel2.ClientSize.Height * (this.panelChart.RowStyles[0].Height / 100));
			this.lc_Acceleration.Size = new Size(this.panelChart.Width, iRowper);
			this.lc_AngleVeloctiy.Size = new Size(this.panelChart.Width, iRowper);
			this.lc_Angle.Size = new Size(this.panelChart.Width, iRowper);

			this.XScaleChanged(LongLogCount);

		}
		/// <summary>
		/// リアルﾀｲﾑ：モニタスケール変更処理
		/// </summary>
		private void RealTimeMonitorScale() {
			// Docks panel2, panelChart and all five charts back to Fill, removes panel1's padding
			// and reapplies the combo box's X scale, as in cmbXscale_SelectedIndexChanged.
			IMUDef.Logsts = LogStatus.Real;
			this.panel2.Dock = DockStyle.Fill;
			this.panelChart.Dock = DockStyle.Fill;
			this.panel1.Padding = new System.Windows.Forms.Padding(0);
			this.lc_Acceleration.Dock = DockStyle.Fill;
			this.lc_AngleVeloctiy.Dock = DockStyle.Fill;
			this.lc_Angle.Dock = DockStyle.Fill;
			this.lc_GPSAltitude.Dock = DockStyle.Fill;
			this.lc_GPSVelocity.Dock = DockStyle.Fill;
			float scale = float.Parse(this.scalecon.cmbXscale.Text) * 50;
			this.XScaleChanged(scale);
		}

		/// <summary>
		/// Xスケール更新処理
		/// </summary>
		/// <param name="_scale"></param>
		private void XScaleChanged(float _scale) {
			// Invalidate only queues repaints; the charts' point lists keep what they already
			// hold.
			this.lc_Acceleration.XSacle = _scale;
			this.lc_AngleVeloctiy.XSacle = _scale;
			this.lc_Angle.XSacle = _scale;
			this.lc_GPSAltitude.XSacle = _scale;
			this.lc_GPSVelocity.XSacle = _scale;
			this.lc_Acceleration.Invalidate();
			this.lc_AngleVeloctiy.Invalidate();
			this.lc_Angle.Invalidate();
			this.lc_GPSAltitude.Invalidate();
			this.lc_GPSVelocity.Invalidate();
		}

		/// <summary>
		/// フォーム部品初期化処理
		/// </summary>
		private void InitializeScreen() {
			//panel training
			this.panel1.Location = new Point(0, 0);
			// panel1 is docked left at a fixed 90 px, panel2 is sized to the space between it and
			// panelScale, and panelChart sits at panel2's origin.
			this.panel1.Width = 90;
			this.panel1.Dock = DockStyle.Left;

			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Location = new Point(panel1.Width, 0);
			this.panel2.Size = new Size(this.ClientSize.Width - (panel1.Width + this.panelScale.Width), this.ClientSize.Height);
			this.panelChart.Margin = new System.Windows.Forms.Padding(0);
			this.panelChart.Location = new Point(0, 0);

			//ｸﾞﾗﾌをﾊﾟﾈﾙに追加する
			this.panel2.Controls.Add(this.panelChart);

			//線の色（見にくいので黒色）
			this.lc_Acceleration.BackColor = this.ChartBackColor;
			this.sc_Acceleration.BackColor = this.ScaleBackColor;
			this.lc_AngleVeloctiy.BackColor = this.ChartBackColor;
			this.sc_AngleVeloctiy.BackColor = this.ScaleBackColor;
			this.lc_Angle.BackColor = this.ChartBackColor;
			this.sc_Angle.BackColor = this.ScaleBackColor;
			this.lc_GPSAltitude.BackColor = this.ChartBackColor;
			this.sc_GPSAltitude.BackColor = this.ScaleBackColor;
			this.lc_GPSVelocity.BackColor = this.ChartBackColor;
			this.sc_GPSVelocity.BackColor = this.ScaleBackColor;

			//Margin
			this.lc_Acceleration.Margin = new System.Windows.Forms.Padding(0);
			this.sc_Acceleration.Margin = new System.Windows.Forms.Padding(0);
			this.lc_AngleVeloctiy.Margin = new System.Windows.Forms.Padding(0);
			this.sc_AngleVeloctiy.Margin = new System.Windows.Forms.Padding(0);
			this.lc_Angle.Margin = new System.Windows.Forms.Padding(0);
			this.sc_Angle.Margin = new System.Windows.Forms.Padding(0);
			this.lc_GPSAltitude.Margin = new System.Windows.Forms.Padding(0);
			this.sc_GPSAltitude.Margin = new System.Windows.Forms.Padding(0);
			this.lc_GPSVelocity.Margin = new System.Windows.Forms.Padding(0);
			this.sc_GPSVelocity.Margin = new System.Windows.Forms.Padding(0);
			this.acc_vertxt.Margin = new System.Windows.Forms.Padding(0);
			this.anv_vertxt.Margin = new System.Windows.Forms.Padding(0);
			this.ang_vertxt.Margin = new System.Windows.Forms.Padding(0);
			this.gps_alttxt.Margin = new System.Windows.Forms.Padding(0);
			this.gps_veltxt.Margin = new System.Windows.Forms.Padding(0);

			this.acc_vertxt.Dock = DockStyle.Fill;
			this.anv_vertxt.Dock = DockStyle.Fill;
			this.ang_vertxt.Dock = DockStyle.Fill;
			this.gps_alttxt.Dock = DockStyle.Fill;
			this.gps_veltxt.Dock = DockStyle.Fill;
			this.sc_Acceleration.Dock = DockStyle.Fill;
			this.sc_AngleVeloctiy.Dock = DockStyle.Fill;
			this.sc_Angle.Dock = DockStyle.Fill;
			this.sc_GPSAltitude.Dock = DockStyle.Fill;
			this.sc_GPSVelocity.Dock = DockStyle.Fill;

			// Each scale's XSacle is set to the YSacle of its chart, 20 for acceleration and 12
			// for the rest, and each scale gets its own Step.
			this.lc_Acceleration.YSacle = 20.0f;
			this.lc_AngleVeloctiy.YSacle = 12.0f;
			this.lc_Angle.YSacle = 12.0f;
			this.lc_GPSAltitude.YSacle = 12.0f;
			this.lc_GPSVelocity.YSacle = 12.0f;
			//Scale
			this.sc_Acceleration.Name = "SclAcceleration";
			this.sc_AngleVeloctiy.Name = "SclAngleVeloctiy";
			this.sc_Angle.Name = "SclAngle";
			this.sc_GPSAltitude.Name = "SclGPSAltitude";
			this.sc_GPSVelocity.Name = "Sclsc_GPSVelocity";
			this.sc_Acceleration.XSacle = 20;
			this.sc_AngleVeloctiy.XSacle = 12;
			this.sc_Angle.XSacle = 12;
			this.sc_GPSAltitude.XSacle = 12;
			this.sc_GPSVelocity.XSacle = 12;
			// 2.0;ｸﾞﾗﾌ目盛りの最大最小値を変更
			this.sc_Acceleration.Step = 2;
			this.sc_AngleVeloctiy.Step = 30;
			this.sc_Angle.Step = 30;
			this.sc_GPSAltitude.Step = 50;
			this.sc_GPSVelocity.Step = 5;

			//垂直方向の情報
			//--文体の割当
			this.acc_vertxt.Title = Properties.Resources.Chart_TitleAcceleration;
			this.anv_vertxt.Title = Properties.Resources.Chart_TitleAngularVelocity;
			this.ang_vertxt.Title = Properties.Resources.Chart_TitleAttitudeAngle;
			this.gps_alttxt.Title = Properties.Resources.Chart_TitleGPSAltitude;
			this.gps_veltxt.Title = Properties.Resources.Chart_TitleGPSVelocity;
			// 言語変換
			if(Properties.Settings.Default.SelectLanguage == "ja-JP") {
				this.acc_vertxt.YPoint = 50;
				this.anv_vertxt.YPoint = 35;
				this.ang_vertxt.YPoint = 35;
				this.gps_alttxt.YPoint = 50;
				this.gps_veltxt.YPoint = 50;
			} else if(Properties.Settings.Default.SelectLanguage == "en-US") {
				this.acc_vertxt.YPoint = 67;
				this.anv_vertxt.YPoint = 83;
				this.ang_vertxt.YPoint = 70;
				this.gps_alttxt.YPoint = 60;
				this.gps_veltxt.YPoint = 67;
			}

			//ChartConfig Form初期化
			//1.Must Invoke
			this.ConfAcc.grpConfig.Text = Properties.Resources.Chart_Acceleration;
			this.ConfAcc.lblchartTitel1.Text = Properties.Resources.Chart_Xaxis;
			this.ConfAcc.lblchartTitel2.Text = Properties.Resources.Chart_Yaxis;
			this.ConfAcc.lblchartTitel3.Text = Properties.Resources.Chart_Zaxis;
			this.ConfAcc.lblchartcolor1.Appearance.BackColor = Color.Magenta;
			this.ConfAcc.lblchartcolor2.Appearance.BackColor = Color.LimeGreen;
			this.ConfAcc.lblchartcolor3.Appearance.BackColor = Color.Cyan;

			//2.Must Invoke
			this.ConfAng.grpConfig.Text = Properties.Resources.Chart_AngularVelocity;
			this.ConfAng.lblchartTitel1.Text = Properties.Resources.Chart_Xaxis;
			this.ConfAng.lblchartTitel2.Text = Properties.Resources.Chart_Yaxis;
			this.ConfAng.lblchartTitel3.Text = Properties.Resources.Chart_Zaxis;
			this.ConfAng.lblchartcolor1.Appearance.BackColor = Color.Magenta;
			this.ConfAng.lblchartcolor2.Appearance.BackColor = Color.LimeGreen;
			this.ConfAng.lblchartcolor3.Appearance.BackColor = Color.Cyan;

			//3.Must Invoke
			this.ConfPos.grpConfig.Text = Properties.Resources.Chart_AttitudeAngle;
			this.ConfPos.lblchartTitel1.Text = Properties.Resources.Chart_Rool;
			this.ConfPos.lblchartTitel2.Text = Properties.Resources.Chart_Pitch;
			this.ConfPos.lblchartTitel3.Text = Properties.Resources.Chart_Azimuthal;
			this.ConfPos.lblchartcolor1.Appearance.BackColor = Color.Magenta;
			this.ConfPos.lblchartcolor2.Appearance.BackColor = Color.LimeGreen;
			this.ConfPos.lblchartcolor3.Appearance.BackColor = Color.Cyan;

			//4.Must Invoke
			this.ConfGPSAlt.grpConfig.Text = "GPS";
			this.ConfGPSAlt.lblchartTitel1.Text = Properties.Resources.Chart_Altitude;
			this.ConfGPSAlt.lblchartcolor1.Appearance.BackColor = Color.Yellow;

			//5.Must Invoke
			this.ConfGPSVel.grpConfig.Text = "GPS";
			this.ConfGPSVel.lblchartTitel1.Text = Properties.Resources.Chart_GPSVelocity;
			this.ConfGPSVel.lblchartcolor1.Appearance.BackColor = Color.Orange;

			//ScaleConfig Form初期化
			this.scalecon.grpConfig.Text = Properties.Resources.Chart_TimeScale;

			//menu
			this.ToolbtnLogStart = (UltraWinToolbars.ButtonTool)this.menuChart.Tools["LogStart"];
			this.ToolbtnLogStop = (UltraWinToolbars.ButtonTool)this.menuChart.Tools["LogStop"];
			this.ToolbtnSaveCSV = (UltraWinToolbars.ButtonTool)this.menuChart.Tools["SaveCSV"];
			this.ToolbtnEXCEL = (UltraWinToolbars.ButtonTool)this.menuChart.Tools["EXCEL"];
			// 2010/08/08 add start
			this.ToolbtnGoogleEarth = (UltraWinToolbars.ButtonTool)this.menuChart.Tools["GoogleEarth"];
			this.ToolbtnKMLExport = (UltraWinToolbars.ButtonTool)this.menuChart.Tools["KMLExport"];
			// 2010/08/08 add end
			// ログ保存グレイ
			this.ToolbtnSaveCSV.SharedProps.Enabled = false;
			// Export stays disabled until menuLogStop_Click finds log records.
			this.ToolbtnEXCEL.SharedProps.Enabled = false;

			// グラフ複数描画ﾎﾞﾀﾝ初期化
			this.ToolStsBtnAcc = (UltraWinToolbars.StateButtonTool)this.menuChart.Tools["Acceleration"];
			this.ToolStsBtnvel = (UltraWinToolbars.StateButtonTool)this.menuChart.Tools["AngleVelocity"];
			this.ToolStsBtnpos = (UltraWinToolbars.StateButtonTool)this.menuChart.Tools["PosAngle"];
			this.ToolStsBtnGPSAlt = (UltraWinToolbars.StateButtonTool)this.menuChart.Tools["GPSAltitude"];
			this.ToolStsBtnGPSVel = (UltraWinToolbars.StateButtonTool)this.menuChart.Tools["GPSVeloctiy"];
			// グラフ複数描画ﾎﾞﾀﾝ初期化
			this.ToolStsBtnAcc.Checked = true;
			this.ToolStsBtnvel.Checked = true;
			this.ToolStsBtnpos.Checked = true;
			this.ToolStsBtnGPSAlt.Checked = true;
			this.ToolStsBtnGPSVel.Checked = true;

			// 2010/08/08 add start
			this.ToolbtnKMLExport.SharedProps.Enabled = false;
			this.ToolbtnGoogleEarth.SharedProps.Enabled = false;
			// 2010/08/08 add end

		}

		/// <summary>
		/// ｽﾀｰﾄﾎﾞﾀﾝを点滅させる
		/// </summary>
		private void timer_Tick(object sender, EventArgs e) {
			// Runs every 500 ms while logging. It alternates a white-to-lime rectangular gradient
			// with the default look, flipping blink after each tick.
			Infragistics.Win.AppearanceBase btnstyle = this.ToolbtnLogStart.SharedProps.AppearancesSmall.Appearance;
			if(this.blink) {
				btnstyle.BackColor = Color.White;
				btnstyle.BackColor2 = Color.Lime;
				btnstyle.BackGradientStyle = Infragistics.Win.GradientStyle.Rectangular;
			} else {
				DefaultBackColorLogStart();
			}
			this.blink = !this.blink;
		}
		/// <summary>
		/// 記録ボタンの背景色をdefaultに戻す
		/// </summary>
		private void DefaultBackColorLogStart() {
			// Fully transparent colors and the default gradient return the LogStart button to its
			// normal look; used when logging stops and on every other blink tick.
			Infragistics.Win.AppearanceBase btnstyle = this.ToolbtnLogStart.SharedProps.AppearancesSmall.Appearance;
			btnstyle.BackColor = Color.FromArgb(0, 0, 0, 0);
			btnstyle.BackColor2 = Color.FromArgb(0, 0, 0, 0);
			btnstyle.BackGradientStyle = Infragistics.Win.GradientStyle.Default;
		}

		/// <summary>
		/// Centers the progress form over this form and makes this form its owner, so it shows in
		/// front. Show is modeless, so ExcelExport_Click keeps running, and Refresh paints the form
		/// at once before the export loop starts.
		/// </summary>
		private void ProgressBarMsgBoxInit(ProgressMsgForm _pf) {
			_pf.AutoSize = true;
			_pf.StartPosition = FormStartPosition.Manual;
			_pf.Left = this.Left + ((this.Width - _pf.Width) / 2);
			_pf.Top = this.Top + ((this.Height - _pf.Height) / 2);
			_pf.Owner = this;
			_pf.Show();
			_pf.Refresh();
		}
		/// <summary>
		/// システム時間表記
		/// </summary>
		/// <param name="_systime"></param>
		/// <returns></returns>
		private string ShowSystemTime(IMUDef.SYSTEMTIME _systime) {
			string[] week = { Properties.Resources.Sunday,Properties.Resources.Monday
								,Properties.Resources.Tuesdaｙ ,Properties.Resources.Wednesday
								,Properties.Resources.Thursday ,Properties.Resources.Friday
								,Properties.Resources.Saturday};
			// Builds year/month/day without zero padding, then the localized weekday name picked
			// by DayOfWeek (index 0 is Sunday) directly after the day, a space, and a padded time.
			// Hour 9, minute 5, second 3 and 7 ms give "09:05:03.007".
			return _systime.Year.ToString() + "/"
							+ _systime.Month.ToString() + "/"
							+ _systime.Day.ToString() + week[(int)_systime.DayOfWeek] + " "
							+ _systime.Hour.ToString("00") + ":"
							+ _systime.Minute.ToString("00") + ":"
							+ _systime.Second.ToString("00") + "."
							+ _systime.Milliseconds.ToString("000");
		}

		private bool CreateGoogleEarthKmlFile(string _path) {
			// No GPS records or an empty path means no file and a false result, which both callers
			// show as an error message.
			if(IMUDef.LogGPS.Count == 0 || _path.Length == 0)
				return false;

			XmlWriterSettings set = new XmlWriterSettings();
			set.Encoding = Encoding.UTF8;
			set.Indent = true;
			set.IndentChars = "\t";
			// An existing directory is reused; otherwise it is created, and the Exists check on
			// the returned DirectoryInfo decides whether to go on.
			if(!Directory.Exists(_path)) {
				DirectoryInfo info = Directory.CreateDirectory(_path);
				if(!info.Exists)
					return false;
			}
			// The file name is fixed, and GoogleEarth_Click passes the same name to the external
			// program.
			_path += "\\IMUGPSData.kml";
			XmlWriter w = null;
			try {
				w = XmlWriter.Create(_path, set);
				// One Placemark with a line style and one LineString whose coordinates element
				// receives the track.
				w.WriteStartElement("kml", "http://earth.google.com/kml/2.2");
				w.WriteStartElement("Document");
				w.WriteStartElement("Placemark");
				w.WriteStartElement("Style");
				w.WriteStartElement("LineStyle");
				w.WriteStartElement("color");
				w.WriteValue("FF00FF7F");
				w.WriteEndElement();
				w.WriteStartElement("width");
				w.WriteValue(3);
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteStartElement("LineString");
				w.WriteStartElement("coordinates");
				w.WriteValue(System.Environment.NewLine);

				// A point is written only when its GPS time differs from the last one written, so
				// repeated samples of one fix collapse into one coordinate. BaseTime starts at 0,
				// so leading records with time 0 are skipped: times 0, 0, 5, 5, 6 write the
				// records at 5 and 6. Each line is longitude, latitude and a trailing comma, with
				// no altitude.
				uint BaseTime = 0;
				for(int i = 0; i < IMUDef.LogGPS.Count; i++) {
					GPS Gps = IMUDef.LogGPS[i];
					if(BaseTime != Gps.Time) {
						w.WriteValue(Gps.Longitude);
						w.WriteValue(",");
						w.WriteValue(Gps.Latitude);
						w.WriteValue(",");
						w.WriteValue(System.Environment.NewLine);
						BaseTime = Gps.Time;
					}
				}

				// Closes coordinates, LineString, Placemark and Document; Close then ends the
				// still-open kml root.
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndElement();
				w.Close();
			} catch(IOException) {
				// A write error shows as a failed export, and finally releases the file.
				return false;
			} catch(UnauthorizedAccessException) {
				return false;
			} finally {
				// Runs after a catch returns as well, so the file is released on failure;
				// exception types other than the two caught pass on to the caller after this
				// block.
				if(w != null)
					w.Close();
			}

			return true;
		}
	}
}
