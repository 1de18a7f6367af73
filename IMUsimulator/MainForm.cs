/*
 * Hosts the MDI main window that owns the shared serial link to the IMU and shows its status. Its
 * menu and toolbar clicks arrive through one tool-key switch, which opens the 2D, 3D, graph and
 * velocity child windows or sends reset and offset commands to the device. Received data is
 * signalled by custom window messages posted to this form's handle and is re-raised as an event
 * for subscribers. A 20 ms timer decodes the latest status word into the status bar whenever any
 * IMUDef monitor flag is set. The COM settings dialog can reopen the port, change the protocol and
 * rebuild the active monitor window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using System.Threading;
using IMUsimulator.Properties;

using SpreadsheetGear.Windows.Forms;


namespace IMUsimulator
{
	/// <summary>
	/// MDI container for every monitor window; each child is built with this form as its owner and
	/// as its MdiParent, so each child type has at most one live instance here.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// These four delegate types share the EventHandler signature and back the public events
		/// that child windows can subscribe to.
		/// </summary>
		public delegate void RunButton_Click(object sender, EventArgs e);
		public delegate void StopButton_Click(object sender, EventArgs e);
		public delegate void Protocol_changed(object sender, EventArgs e);
		public delegate void IMUData_Receviced(object sender, EventArgs e);
			

		// コンポーネントマネージャ
        //Windows メッセージ
        public const int WM_APP = 0x8000;
        /// <summary>
        /// Custom messages start at the Windows WM_APP base so they cannot clash with system
        /// messages; WndProc dispatches on these two values.
        /// </summary>
        public const int WM_IMUDATARECEIVE = WM_APP;
        /// <summary>
        /// Posted when the device stops answering; WndProc then stops all monitors and closes the
        /// port.
        /// </summary>
        public const int WM_IMUTIMEOUT = WM_APP + 1;

		/// <summary>
		/// Single static serial link shared by this form and any code reaching MainForm.sc; it is
		/// opened in MainForm_Load and closed in MainForm_FormClosed.
		/// </summary>
		public static IMUSerialCommunicationAPI sc = new IMUSerialCommunicationAPI();
        
        //子ウィンドウの宣言
        private Real2DMonitorForm Monitor2DForm;
        /// <summary>
        /// Each child reference is kept after its window closes; the open handlers test IsDisposed
        /// and build a fresh window when the old one is gone.
        /// </summary>
        private Monitor3DForm Monitor3DForm;
        private RealGraphFrom realgraphForm;
        private VelocitymonitorForm MonitoVelocityFrom;

        //イベント定義
        public event RunButton_Click runbtnClick;
        /// <summary>
        /// Raised by the Stop toolbar button; the Run and Stop buttons do nothing here except raise
        /// these events.
        /// </summary>
        public event StopButton_Click stopbtnClick;
        /// <summary>
        /// Raised from menuComConfig_Click only when the chosen protocol differs from the one in
        /// use before the dialog opened.
        /// </summary>
        public event Protocol_changed protocolchanged;
        /// <summary>
        /// Raised on the UI thread after sc has handled a WM_IMUDATARECEIVE message, so subscribers
        /// see data that sc has already processed.
        /// </summary>
        public event IMUData_Receviced IMUDataReceviced;

        // Event Invokers
        protected virtual void OnrunbtnClick(EventArgs e)
        {
            // Every invoker checks for null first, so raising an event with no subscribers does
            // nothing.
            if (runbtnClick != null)
                runbtnClick(this, e);
        }
        protected virtual void OnstopbtnClick(EventArgs e)
        {
            if (stopbtnClick != null)
                stopbtnClick(this, e);
        }
        protected virtual void Onprotocolchanged(EventArgs e)
        {
            if (protocolchanged != null)
                protocolchanged(this, e);
        }
        protected virtual void OnIMUDataReceviced(EventArgs e)
        {
            if (IMUDataReceviced != null)
                IMUDataReceviced(this, e);
        }
        //私的なイベント処理メソッド
        protected override void WndProc(ref Message m)
        {
            // Messages are posted to the handle stored in IMUDef.wHnd, so they run here on the UI
            // thread and their handlers can touch controls directly.
            switch (m.Msg)
            {
                case WM_IMUDATARECEIVE:
                    // sc must process the received data before subscribers are told, which is why
                    // the call comes ahead of the event.
                    sc.IMUDataReceviced();
                    OnIMUDataReceviced(EventArgs.Empty); 
                    break;
                case WM_IMUTIMEOUT:
                    // Clearing all four monitor flags makes the next timer tick take the else
                    // branch and blank the status bar.
                    IMUDef.Is2DMonitor = false;
                    IMUDef.Is3DMonitor = false;
                    IMUDef.IsGraph = false;
                    IMUDef.IsVelocity = false;
                    MessageBox.Show(Resources.Main_MSG02_M, Resources.Main_MSG02_H, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The port stays closed after a timeout; a reset command, a COM port change or
                    // a protocol change opens it again.
                    sc.SerialPortClose();
                    break;
                default:
                    // Every other message, including all standard window messages, must reach the
                    // base class or the form stops working.
                    base.WndProc(ref m);
                    break;
            }
        }

       
       	/// <summary>
       	/// Builds the controls and hides the DataSave tool, which has no action in the click
       	/// switch.
       	/// </summary>
       	public MainForm()
		{
			InitializeComponent();

            // データ保存ボタン非表示
            menuMain.Tools["DataSave"].SharedProps.Visible = false;

			// Reading Handle creates the window handle at once, so the IMU code has a target for
			// its posted messages before the form is shown.
			IMUDef.wHnd = this.Handle;
		}

		//アプリケーションが開始したとき呼び出されるメソッド
		private void MainForm_Load(object sender, EventArgs e)
		{
            // Velocityボタン許可表示
            VelocityMonitorEnabled();

			//子ウィンドウの処理
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The log dialog opens on the desktop, and its title comes from the localized
            // resources.
            openFileDialog.Title = Resources.EXCEL_FILE_OPEN_Title;

            // データ保存ボタン非表示
            menuMain.Tools["DataSave"].SharedProps.Visible = false;

            // Velocity速度単位初期化
            Settings.Default.VelocityLSB = false;

            // IMU Configuration setting
            SetIMUConfiguration();
         
            // COM Port表示
            sc.ComPort = Settings.Default.COMPort;
            // The saved COM port must be given to sc before SerialPortOpen, because the open uses
            // sc.ComPort.
            toolComPort.Text = sc.ComPort;

            // シリアルポートのオープン
            sc.SerialPortOpen();
            // Output is stopped right after opening, so the device sends nothing until a monitor
            // is started.
            sc.DataOutputStop();

            // The disconnect handler is added only once, here, so reopening the port later does
            // not add duplicates.
            sc.DisConnect += new IMUSerialCommunicationAPI.DisConnectEvent(sc_DisConnect);

            // KML保存ディレクトリの存在確認
            System.IO.DirectoryInfo di;
            // When the setting is empty, the folder is created if it does not exist, and stored.
            if (Settings.Default.KMLFilePath.Length == 0)
            {
                // When no KML folder is set, it defaults to an "IMU Simulator GPS" folder under
                // the user's Personal folder, and the folder is created if it is missing.
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "IMU Simulator GPS");
                if (!System.IO.Directory.Exists(path))
                {
                    di = System.IO.Directory.CreateDirectory(path);
                }
                else
                {
                    di = new System.IO.DirectoryInfo(path);
                }
                // The path is saved only when the folder really exists, so a failed create leaves
                // the setting empty and the check runs again on the next start.
                if (di.Exists == true)
                {
                    Settings.Default.KMLFilePath = path;
                    Settings.Default.Save();
                }
            }


            // OSバージョンの確認
            string xarch = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine);
            // PROCESSOR_ARCHITECTURE is read from the machine scope; a null value or "x86" leaves
            // XFile unchanged.
            if ((xarch != null) && (xarch != "x86"))
            {
                // Only the exact default path under Program Files is rewritten to the Program
                // Files (x86) location; any path the user has changed is kept.
                if (Settings.Default.XFile == @"C:\Program Files\Syneto\IMU Simulator for Motioncoder GPS\airplane 2.x")
                {
                    Settings.Default.XFile = @"C:\Program Files (x86)\Syneto\IMU Simulator for Motioncoder GPS\airplane 2.x";
                    Settings.Default.Save();
                }
            }

		}

		/// <summary>
		/// Closes the shared port when the main window closes, after all MDI children have closed
		/// with it.
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// シリアルポートのクローズ
            sc.SerialPortClose();
            
		}

        //リサイズイベント
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Keeps the status strip at least 1625 pixels wide; when the panel is 1620 wide or
            // less, the strip overflows and the panel grows from 28 to 45 pixels tall to leave
            // room for it.
            if (pnlStatus.Width > 1620)
            {
                statusStrip.Width = pnlStatus.Width;
                pnlStatus.Height = 28;
            }
            else
            {
                statusStrip.Width = 1625;
                pnlStatus.Height = 45;
            }

        }

		//メニュークリック時に呼ばれるメソッド
		private void menuMain_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Keys are the string names given to the tools in InitializeComponent; a key with no
			// case, or DataSave, does nothing.
			switch (e.Tool.Key)
			{
                case "LOG_OPEN":
                    btnLOGOpen_Click();
                    break;
				case "Exit":
					MenuExit_Click();
					break;
                case "VelocityMonitor":
                    btnVelocityMonitor_Click();
                    break;
				case "Monitor":
                    btnRealMonitor_Click();
					break;
                case "3DMonitor":
                    btnReal3DMonitor_Click();
                    break;
                case "Graph":
                    btnGraph_Click();
					break;
				case "ComConfig":
					Config_Click();
					break;
				case "Help_PDF":
					HelpPDFView();
					break;
                case "Cascade":
                    this.LayoutMdi(MdiLayout.Cascade);
                    break;
                case "AllClose":
                    // Closing a child raises MdiChildActivate, and once no child is left that
                    // handler hides the Run, Stop and reset tools.
                    foreach (Form childform in this.MdiChildren)
                        childform.Close();
                    break;
                case "TileHorizontal":
                    this.LayoutMdi(MdiLayout.TileHorizontal);
                    break;
                case "TileVertical":
                    this.LayoutMdi(MdiLayout.TileVertical);
                    break;
                case "Version":
                    menuVersion_Click();
                    break;
                case "Run":
                    // Run and Stop only raise events, so the child windows that subscribe decide
                    // what starting and stopping mean.
                    OnrunbtnClick(EventArgs.Empty);
                    break;
                case "Stop":
                    OnstopbtnClick(EventArgs.Empty);
                    break;
                case "a_Reset":
                    btnAzimuthReset_Click();
                    break;
                case "p_Reset":
                    btnPositionReset_Click();
                    break;
                case "OffsetCancel":
                    btnOffsetCancel_Click();
                    break;
                case "DataSave":
                    break;
			}
		}

        //子ウィンドウのEventHandler
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
           // ActiveMdiChild is null when the last child has closed; then the Run, Stop and reset
           // tools are all hidden.
           Form childForm = this.ActiveMdiChild;
           if (childForm == null)
            {
                ToolBarStartStopVisible(false);
                ToolBarResetVisible(false);
                return;
            }

           // For the graph window only the reset tools are hidden; Run and Stop keep the
           // visibility set when that window was opened.
           if (childForm == realgraphForm)
           {
               ToolBarResetVisible(false);
           }
           else
           {
                ToolBarStartStopVisible(true);
                ToolBarResetVisible(true);
           }

        }

        // LOGファイルオープン
        private void btnLOGOpen_Click()
        {
            // Any result other than Cancel goes on to read the file chosen in openFileDialog.
            DialogResult result = openFileDialog.ShowDialog();

            if (result != System.Windows.Forms.DialogResult.Cancel)
            {
                //処理の実行
                this.Cursor = Cursors.WaitCursor;
                // The chosen file is loaded into a workbook, attached to a WorkbookView, and its
                // workbook set is shown in a WorkbookDesigner window.
                SpreadsheetGear.Windows.Forms.WorkbookView workbookView1 = new SpreadsheetGear.Windows.Forms.WorkbookView();
                SpreadsheetGear.IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook(openFileDialog.FileName);

                workbookView1.ActiveWorkbook = workbook;
                SpreadsheetGear.IWorkbookSet workbookSet = workbookView1.ActiveWorkbookSet;

                SpreadsheetGear.Windows.Forms.WorkbookDesigner p = new SpreadsheetGear.Windows.Forms.WorkbookDesigner(workbookSet);
                // The view's lock is held while the designer is shown and released afterwards, as
                // the spreadsheet library requires for access to a workbook set.
                workbookView1.GetLock();
                p.Show(workbookView1);
                workbookView1.ReleaseLock();
                this.Cursor = Cursors.Default;
            }

        }

        // Velocity Monitorボタンのeclickイベント
        private void btnVelocityMonitor_Click()
        {
            //子ウィンドウ作成
            if (MonitoVelocityFrom == null || MonitoVelocityFrom.IsDisposed)
            {
                // A new velocity window is built only when none exists or the last one was
                // disposed; otherwise the existing one is shown and brought to the front.
                MonitoVelocityFrom = new VelocitymonitorForm(this);
                MonitoVelocityFrom.MdiParent = this;
            }
            ToolBarStartStopVisible(true);
            ToolBarResetVisible(false);
            MonitoVelocityFrom.Show();
            MonitoVelocityFrom.Activate();
            // Enabling the timer lets the status bar refresh once a monitor flag is set; it is
            // never switched off in this form, and the tick blanks the bar while no monitor runs.
            timerstatus.Enabled = true;
        }

        //２Dボタンeclickイベン
        private void btnRealMonitor_Click()
        {
            //子ウィンドウ作成
            if (Monitor2DForm == null || Monitor2DForm.IsDisposed)
            {
                // Uses the same reuse-or-create rule as the other monitor windows; the 2D view
                // shows both the Run/Stop tools and the reset tools.
                Monitor2DForm = new Real2DMonitorForm(this);
                Monitor2DForm.MdiParent = this;
            }
            ToolBarStartStopVisible(true);
            ToolBarResetVisible(true);
            Monitor2DForm.Show();
            Monitor2DForm.Activate();
            timerstatus.Enabled = true;
            
        }
        //３Dボタンeclickイベン
        private void btnReal3DMonitor_Click()
        {
            //３DForm初期化
            Monitor3DDraw DirectX3D = new Monitor3DDraw();

            //子ウィンドウ作成
            if (Monitor3DForm == null || Monitor3DForm.IsDisposed)
            {
                // The window is built before the 3D device is set up because InitializeApplication
                // is given this form to render into.
                Monitor3DForm = new Monitor3DForm(this);
                Monitor3DForm.MdiParent = this;
            }

            //３DForm初期化
            if (DirectX3D.InitializeApplication(Monitor3DForm))
            {
                ToolBarStartStopVisible(true);
                ToolBarResetVisible(true);
                // The form is shown only after the device set up successfully; if set-up fails, no
                // window appears and the device object is disposed.
                Monitor3DForm.Show();
                Monitor3DForm.Activate();
                timerstatus.Enabled = true;
                
                // メッセージループ
                while (Monitor3DForm.Created)
                {
                    //draw
                    DirectX3D.MainLoop();
                    // This loop runs inside the menu click handler and does not return until the
                    // 3D window is no longer Created; DoEvents keeps menus, timers and posted
                    // messages working meanwhile, and every frame is drawn by MainLoop.
                    Application.DoEvents();
                }
            }
            
            // Reached once the 3D window closes or set-up fails, so the device object is released
            // in both cases.
            DirectX3D.Dispose();            
        }

        //グラフボタンeclickイベント
        private void btnGraph_Click()
        {
            //子ウィンドウの処理
            if (realgraphForm == null || realgraphForm.IsDisposed)
            {
                // The graph window hides the reset tools because MdiChildActivate treats it as the
                // one child without them.
                realgraphForm = new RealGraphFrom(this);
                realgraphForm.MdiParent = this;
            }
            ToolBarStartStopVisible(true);
            ToolBarResetVisible(false);
            realgraphForm.Show();
            realgraphForm.Activate();
            timerstatus.Enabled = true;

        }

		// COMポート設定メニュー 
		private void menuComConfig_Click()
		{
			// The previous protocol and port are saved first so they can be compared after the
			// dialog has updated the settings; only a DialogResult of Yes applies any change.
			COMSettingDlg COMDlg = new COMSettingDlg();

            Protocol olddatamode = IMUDef.ProtocolType;
            string oldComPort = Settings.Default.COMPort;
		    if (COMDlg.ShowDialog() == DialogResult.Yes)
			{
				// COMポート更新表示
				sc.ComPort = Settings.Default.COMPort;
				// SetIMUConfiguration then reads the new product type into IMUDef.ProtocolType
				// before the comparisons below.
				toolComPort.Text = sc.ComPort;

                //Configuration
                SetIMUConfiguration();

                // シリアルポート開閉
				//　COMポート
                if (oldComPort != Settings.Default.COMPort)
				{
                    //モニタ実行中の場合、停止
                    if (IMUDef.Is2DMonitor || IMUDef.Is3DMonitor || IMUDef.IsGraph || IMUDef.IsVelocity)
                    {
                        // A running monitor is told to stop output on the old port before that
                        // port is closed.
                        sc.DataOutputStop();
                    }
                    
                    // シリアルポートのクローズ
					sc.SerialPortClose();

                    // Blocks the UI thread for two seconds between closing and reopening the port;
                    // sc.ComPort is then given the new setting so the reopen uses it.
                    Thread.Sleep(2000);
					this.Cursor = Cursors.WaitCursor;


                    // シリアルポートのオープン
                    sc.ComPort = Settings.Default.COMPort;
                    sc.SerialPortOpen();
					this.Cursor = Cursors.Default;
				}
                // Protocol TYPE
                if (olddatamode != IMUDef.ProtocolType)
                {
                    // Subscribers hear of the new protocol before the port is cycled; if the port
                    // also changed, the port is closed and reopened a second time here.
                    Onprotocolchanged(EventArgs.Empty);

                    //モニタ実行中の場合、停止
                    if (IMUDef.Is2DMonitor || IMUDef.Is3DMonitor || IMUDef.IsGraph || IMUDef.IsVelocity)
                    {
                        sc.DataOutputStop();
                    }

                    this.Cursor = Cursors.WaitCursor;
                    // シリアルポートのクローズ
                    sc.SerialPortClose();
                    
                    Thread.Sleep(2000);
                    
                    // シリアルポートのオープン
                    sc.SerialPortOpen();

                    this.Cursor = Cursors.Default;

                }

                //Monitor画面の更新
                if (ActiveMdiChild != null)
                {
                    // The active 2D or 3D window is closed and opened again so it is rebuilt under
                    // the new settings; for 3D, btnReal3DMonitor_Click then stays in its render
                    // loop until that window closes.
                    if (ActiveMdiChild.GetType() == typeof(Real2DMonitorForm))
                    {
                        Monitor2DForm.Close();
                        btnRealMonitor_Click();
                    }
                    if (ActiveMdiChild.GetType() == typeof(Monitor3DForm))
                    {
                        Monitor3DForm.Close();
                        btnReal3DMonitor_Click();
                    }
                }
			}
		}

		// バージョンメニュー 
		private void menuVersion_Click()
		{
			AboutBox aboutBox = new AboutBox();
			aboutBox.ShowDialog();
		}

		// 終了メニュークリック
		private void MenuExit_Click()
		{
			// Closing the main form also closes the MDI children, and FormClosed then shuts the
			// serial port.
			this.Close();
		}

        // COMポート設定メニュー 
        private void Config_Click()
        {
            //　現在の言語取得
            string oldLanguage = Settings.Default.SelectLanguage;

            //Main Config
            menuComConfig_Click();

            // Velocityボタン許可表示
            VelocityMonitorEnabled();

            // A change of language takes effect only after a restart, so the user is asked first;
            // choosing No keeps running with the old language text.
            if(oldLanguage != Settings.Default.SelectLanguage)
            {
                //再起動するか確認
                if( System.Windows.Forms.DialogResult.Yes == MessageBox.Show(Resources.Main_MSG01_M,Resources.Main_MSG01_H,MessageBoxButtons.YesNo,MessageBoxIcon.Question))
                {
                    //再起動
                    Application.Restart();
                }


            }
        }

		//メインヘルププログラムの実行（PDFファイル） 
		private void HelpPDFView()
		{
			try
			{
				// The help PDF must sit in the application's startup folder; Process.Start opens
				// it with whatever program the shell has for PDF files.
				string PdfFileName = Application.StartupPath;
				PdfFileName += "\\IMUsimulatorforMotioncoderGPS.pdf";
				System.Diagnostics.Process.Start(PdfFileName);
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing file or no PDF viewer, is shown as a message box
				// and does not stop the application.
				MessageBox.Show(ex.Message, "Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		//　StatusBarタイマー表示
        private void timerstatus_Tick(object sender, EventArgs e)
        {
            // Fires every 20 ms; while any monitor flag is set and data has arrived, it decodes
            // IMUDef.IMUData.Comm.Status into the status labels.
            UInt32 status4bytes;
            byte datapps;
            byte errflg;
            byte markflg;
            byte initflg;
            byte dataflg;
            byte gpsensorflg;
            byte dirfixflg;
            byte dirresetflg;
            byte positflg;
            byte direnableflg;
            byte velocityflg;
            byte modeflg;

            if ((IMUDef.Is2DMonitor == true) || (IMUDef.Is3DMonitor == true) || (IMUDef.IsGraph == true) || (IMUDef.IsVelocity == true))
            {
                // Until the first frame arrives, the shared data is all zero and the labels keep
                // their previous text and colors.
                if (ReciveDataCheck())
                {
                    // Status 取得
                    status4bytes = IMUDef.IMUData.Comm.Status;

                    // Status抽出
                    errflg = (byte)((status4bytes >> 15) & 0x01);
                    // Bits 15 to 8 are single flags, bits 7-6 are a two-bit position state and
                    // bits 3-0 a four-bit mode. For example, 0x8043 gives errflg 1, positflg
                    // (0x43>>6)&3 = 1 and modeflg 3, which shows NAV.
                    markflg = (byte)((status4bytes >> 14) & 0x01);
                    initflg = (byte)((status4bytes >> 13) & 0x01);
                    datapps = (byte)((status4bytes >> 12) & 0x01);
                    dataflg = (byte)((status4bytes >> 11) & 0x01);
                    gpsensorflg = (byte)((status4bytes >> 10) & 0x01);
                    dirfixflg = (byte)((status4bytes >> 9) & 0x01);
                    dirresetflg = (byte)((status4bytes >> 8) & 0x01);
                    positflg = (byte)((status4bytes >> 6) & 0x03);
                    direnableflg = (byte)((status4bytes >> 5) & 0x01);
                    velocityflg = (byte)((status4bytes >> 4) & 0x01);
                    // Bit 4 holds velocityflg, so modeflg takes the low nibble only and ranges
                    // from 0 to 15.
                    modeflg = (byte)((status4bytes) & 0x0f);

                    // Status Bar表示
                    //－未記入箇所はToolStripで表示
                    // Err
                    if (errflg == 0)
                    {
                        toolstsError.Text = Resources.GPS_STATUS_MSG01;
                        toolstsError.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsError.Text = Resources.GPS_STATUS_MSG02;
		                toolstsError.BackColor = Color.Red;
                    }

                    // Mark        
                    if (markflg == 0)
                    {
                        toolstsMark.Text = string.Empty;
                        toolstsMark.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsMark.Text = "ON";
                        toolstsMark.BackColor = Color.Yellow;
                    }
                    
                    // Init       
                    if (initflg == 0)
                    {
                        toolstsInit.Text = string.Empty;
                        toolstsInit.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsInit.Text = Resources.GPS_STATUS_MSG19;
                        toolstsInit.BackColor = Color.Yellow;
                    }
                    
                    // PPS        
                    if (datapps == 0)
                    {
                        toolstsPPS.Text = "OFF";
                        toolstsPPS.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsPPS.Text = "ON";
                        toolstsPPS.BackColor = Color.Yellow;
                    }

                    // DATA        
                    if (dataflg == 0)
                    {
                        toolstsDATA.Text = string.Empty;
                        toolstsDATA.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsDATA.Text = Resources.GPS_STATUS_MSG08;
                        toolstsDATA.BackColor = Color.Yellow;
                    }                    

                    // GPS          
                    if (gpsensorflg == 0)
                    {
                        toolstsGPSEnable.Text = Resources.GPS_STATUS_MSG09;
                        toolstsGPSEnable.BackColor = Color.FromArgb(200, 200, 200);
                    }
                    else
                    {
                        toolstsGPSEnable.Text = Resources.GPS_STATUS_MSG10;
                        toolstsGPSEnable.BackColor = Color.Yellow;
                    }
                                    	
                    // DirFix       
                    if (dirfixflg == 0)
                    {
                        // DirFix, DirReset and DirEnable share one message for the 0 state; the 1
                        // state differs for DirEnable.
                        toolstsDirFix.Text = Resources.GPS_STATUS_MSG22;
                        toolstsDirFix.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsDirFix.Text = Resources.GPS_STATUS_MSG23;
                        toolstsDirFix.BackColor = Color.Yellow;
                    }
                    
                    // DirReset        
                    if (dirresetflg == 0)
                    {
                        toolstsDirReset.Text = Resources.GPS_STATUS_MSG22;
                        toolstsDirReset.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsDirReset.Text = Resources.GPS_STATUS_MSG23;
                        toolstsDirReset.BackColor = Color.Yellow;
                    }

                    // Posit－未記入箇所はToolStripで表示
                    switch ( positflg )
                    {
                        // positflg has only two bits, so the default red case is reached only for
                        // the value 3.
                        case 0:
                            toolstsPosit.Text = Resources.GPS_STATUS_MSG28;
                            toolstsPosit.BackColor = Color.FromArgb(200, 200, 200);
                            break;
                        case 1:
                            toolstsPosit.Text = Resources.GPS_STATUS_MSG29;
                            toolstsPosit.BackColor = Color.FromArgb(100, 220, 255);
                            break;
                        case 2:
                            toolstsPosit.Text = "DGPS";
                            toolstsPosit.BackColor = Color.Yellow;
                            break;
                        default:
                            toolstsPosit.Text = Resources.GPS_STATUS_MSG24;
                            toolstsPosit.BackColor = Color.Red;
                            break;
                    }

                    // DirEnable        
                    if (direnableflg == 0)
                    {
                        toolstsDirEnable.Text = Resources.GPS_STATUS_MSG22;
                        toolstsDirEnable.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsDirEnable.Text = Resources.GPS_STATUS_MSG25;
                        toolstsDirEnable.BackColor = Color.Yellow;
                    }

                    // Velocity         
                    if (velocityflg == 0)
                    {
                        toolstsVelocity.Text = Resources.GPS_STATUS_MSG09;
                        toolstsVelocity.BackColor = Color.FromArgb(100, 220, 255);
                    }
                    else
                    {
                        toolstsVelocity.Text = Resources.GPS_STATUS_MSG10;
                        toolstsVelocity.BackColor = Color.Yellow;
                    }

                    // Mode－未記入箇所はToolStripで表示
                    switch (modeflg)
                    {
                        // Mode values 7 to 15 fall to the default case and show red; values 5 and
                        // 6 show the same text in different colors.
                        case 0:
                            toolstsMode.Text = Resources.GPS_STATUS_MSG26;
                            toolstsMode.BackColor = Color.FromArgb(200, 200, 200);
                            break;
                        case 1:
                            toolstsMode.Text = Resources.GPS_STATUS_MSG27;
                            toolstsMode.BackColor = Color.Yellow;
                            break;
                        case 2:
                            toolstsMode.Text = "LVL";
                            toolstsMode.BackColor = Color.FromArgb(100, 220, 255);
                            break;
                        case 3:
                            toolstsMode.Text = "NAV";
                            toolstsMode.BackColor = Color.Yellow;
                            break;
                        case 4:
                            toolstsMode.Text = "GAIA(S)";
                            toolstsMode.BackColor = Color.Yellow;
                            break;
                        case 5:
                            toolstsMode.Text = "GAIA(D)";
                            toolstsMode.BackColor = Color.FromArgb(128, 255, 0);
                            break;
                        case 6:
                            toolstsMode.Text = "GAIA(D)";
                            toolstsMode.BackColor = Color.FromArgb(0xFF, 0x80, 0xff);
                            break;
                        default:
                            toolstsMode.Text = Resources.GPS_STATUS_MSG24;
                            toolstsMode.BackColor = Color.Red;
                            break;
                    }
                }
            }else
            {
                // With no monitor running, every status label, including the version label, is
                // blanked and reset to the system control color.
                toolVersion.Text = string.Empty;
                toolVersion.BackColor = SystemColors.Control;
                toolstsError.Text = string.Empty;
                toolstsError.BackColor = SystemColors.Control;
                toolstsMark.Text = string.Empty;
                toolstsMark.BackColor = SystemColors.Control;
                toolstsInit.Text = string.Empty;
                toolstsInit.BackColor = SystemColors.Control;
                toolstsPPS.Text = string.Empty;
                toolstsPPS.BackColor = SystemColors.Control;
                toolstsDATA.Text = string.Empty;
                toolstsDATA.BackColor = SystemColors.Control;
                toolstsGPSEnable.Text = string.Empty;
                toolstsGPSEnable.BackColor = SystemColors.Control;
                toolstsDirFix.Text = string.Empty;
                toolstsDirFix.BackColor = SystemColors.Control;
                toolstsDirReset.Text = string.Empty;
                toolstsDirReset.BackColor = SystemColors.Control;
                toolstsPosit.Text = string.Empty;
                toolstsPosit.BackColor = SystemColors.Control;
                toolstsDirEnable.Text = string.Empty;
                toolstsDirEnable.BackColor = SystemColors.Control;
                toolstsVelocity.Text = string.Empty;
                toolstsVelocity.BackColor = SystemColors.Control;
                toolstsMode.Text = string.Empty;
                toolstsMode.BackColor = SystemColors.Control;

            }

            // Only toolstsError is invalidated explicitly; the other labels repaint through the
            // normal updates from setting their Text and BackColor.
            toolstsError.Invalidate();

        }

        // スタート／従始動ボタン表示／非表示
        private void ToolBarStartStopVisible(Boolean _bdisp)
        {
            // Tools are found by key in menuMain.Tools, so these keys must match the names given
            // in InitializeComponent.
            this.menuMain.Tools["Run"].SharedProps.Visible = _bdisp;
            this.menuMain.Tools["Stop"].SharedProps.Visible = _bdisp;
        }

        // リセットツールバー表示／非表示
        private void ToolBarResetVisible(Boolean _bdisp)
        {
            if (_bdisp)
            {
                // With RAW200 only a_Reset is made visible and p_Reset keeps whatever visibility
                // it had; OffsetCancel is shown for both protocols.
                if (IMUDef.ProtocolType == Protocol.RAW200)
                {
                    this.menuMain.Tools["a_Reset"].SharedProps.Visible = true;
                }
                else
                {
                    this.menuMain.Tools["a_Reset"].SharedProps.Visible = true;
                    this.menuMain.Tools["p_Reset"].SharedProps.Visible = true;
                }
                this.menuMain.Tools["OffsetCancel"].SharedProps.Visible = true;
            }
            else
            {
                this.menuMain.Tools["a_Reset"].SharedProps.Visible = false;
                this.menuMain.Tools["p_Reset"].SharedProps.Visible = false;
                this.menuMain.Tools["OffsetCancel"].SharedProps.Visible = false;
            }
        }

        //　IMUデータの受信チェック
        private bool ReciveDataCheck()
        {
            // Data counts as received unless every counter, status, angular velocity,
            // acceleration, attitude and velocity field is exactly zero, so a single non-zero
            // field is enough to return true.
            if ((IMUDef.IMUData.Comm.Counter == 0) && 
                (IMUDef.IMUData.Comm.Status == 0) &&
                (IMUDef.IMUData.angvel.X == 0) &&
                (IMUDef.IMUData.angvel.Y == 0) &&
                (IMUDef.IMUData.angvel.Z == 0) &&
                (IMUDef.IMUData.acc.X == 0) &&
                (IMUDef.IMUData.acc.Y == 0) &&
                (IMUDef.IMUData.acc.Z == 0) &&
                (IMUDef.IMUData.attang.Rool == 0) &&
                (IMUDef.IMUData.attang.Pitch == 0) &&
                (IMUDef.IMUData.attang.Azimuth == 0) &&
                (IMUDef.IMUData.dirvel.X == 0) &&
                (IMUDef.IMUData.dirvel.Y == 0) &&
                (IMUDef.IMUData.dirvel.Z == 0) 
                )
            {
                return false;
            }

            return true;

        }

        //　アジマスリセット
        private void btnAzimuthReset_Click()
        {
            // The && operator means the port is opened only when it is closed, and the command is
            // skipped when that open fails; the same guard is used by all three reset commands.
            if ((sc.IsOpen() == false) && (!sc.SerialPortOpen()))
            {
                return;
            }

            sc.AzimuthalReset_Command();         
        }

        //　ポジションリセット
        private void btnPositionReset_Click()
        {
            if ((sc.IsOpen() == false) && (!sc.SerialPortOpen()))
            {
                return;
            }

            sc.PositionReset_Command();
        }

        //　オフセットキャンセル
        private void btnOffsetCancel_Click()
        {
            if ((sc.IsOpen() == false) && (!sc.SerialPortOpen()))
            {
                return;
            }

            sc.OffsetCancel_Command();
        }

        // フォームのアクティブ化
        private void MainForm_Activated(object sender, EventArgs e)
        {
            // Repaints the whole main window, including the status strip, each time the form is
            // activated.
            this.Refresh();
        }

		//シリアル通信が切断されたとき発生
		private void sc_DisConnect(object sender, EventArgs e)
		{
			//メッセージボックスを表示
            MessageBox.Show(Resources.Main_MSG02_M, Resources.Main_MSG02_H, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

        // IMU Configuration setting
        private void SetIMUConfiguration()
        {
            // ProductType is stored as a number in settings and cast to Protocol;
            // IMUDef.ProtocolType must be set before sc.SetIMUConfiguration reads the
            // configuration.
            IMUDef.ProtocolType = (Protocol)Settings.Default.ProductType ;
            sc.SetIMUConfiguration();
        }

        // Velocityボタンのアクティブ化
        private void VelocityMonitorEnabled()
        {
            //　IMU選択
            if ((Protocol)Settings.Default.ProductType != Protocol.RAW200)
            {
                //Velocityボタン許可
                this.menuMain.Tools["VelocityMonitor"].SharedProps.Enabled = true;
            }else
            {
                //Velocityボタン禁止
                this.menuMain.Tools["VelocityMonitor"].SharedProps.Enabled = false;
            }

        }

        /// <summary>
        /// Asks sc for the device's software version and shows it in the status bar on a black
        /// background, where the white text set at design time stands out; it returns false and
        /// leaves the label alone when the string is empty.
        /// </summary>
        public bool SetIMUSoftwareVerion()
        {
            String verString;
            
            // IMUソフトウェアバージョンの取得
            verString = sc.IMUSoftwareVerion();

            // バージョンの表示
            if (verString.Length > 0)
            {
                toolVersion.Text = verString;
                toolVersion.BackColor = Color.Black;
                return (true);
            }

            return (false);
        }

        /// <summary> 
        /// 使われているリソースをすべてクリーンアップします。
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, and with it the timer and the toolbar manager
			// registered there, before the base form cleans up.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Creates the menu and toolbar tools, the two-row toolbar (menu bar in row 0, buttons in
        /// row 1), the status strip of paired caption and value labels, and the 20 ms status timer.
        /// Run, Stop, a_Reset, p_Reset and OffsetCancel start hidden until a monitor window shows
        /// them. Captions and images come from the localized resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IMUsimulator.MainForm));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainToolConfig = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainWindow = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainHelp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainView2D = new Infragistics.Win.UltraWinToolbars.ButtonTool("Monitor");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainView3D = new Infragistics.Win.UltraWinToolbars.ButtonTool("3DMonitor");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainVelocity = new Infragistics.Win.UltraWinToolbars.ButtonTool("VelocityMonitor");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainViewGraph = new Infragistics.Win.UltraWinToolbars.ButtonTool("Graph");
            Infragistics.Win.UltraWinToolbars.ButtonTool DataSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("DataSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool Run = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run");
            Infragistics.Win.UltraWinToolbars.ButtonTool Stop = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.UltraWinToolbars.ButtonTool a_Reset = new Infragistics.Win.UltraWinToolbars.ButtonTool("a_Reset");
            Infragistics.Win.UltraWinToolbars.ButtonTool p_Reset = new Infragistics.Win.UltraWinToolbars.ButtonTool("p_Reset");
            Infragistics.Win.UltraWinToolbars.ButtonTool OffsetCancel = new Infragistics.Win.UltraWinToolbars.ButtonTool("OffsetCancel");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainFileI = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuLogOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("LOG_OPEN");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuFileExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainView2DI = new Infragistics.Win.UltraWinToolbars.ButtonTool("Monitor");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainViewGraphI = new Infragistics.Win.UltraWinToolbars.ButtonTool("Graph");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainToolConfigI = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tool");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainToolComConfig = new Infragistics.Win.UltraWinToolbars.ButtonTool("ComConfig");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainHelpI = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainHelpPDF = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help_PDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool MenuMainHelpVersion = new Infragistics.Win.UltraWinToolbars.ButtonTool("Version");
            Infragistics.Win.UltraWinToolbars.ButtonTool view2Dtool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Monitor");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool viewGraphtool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Graph");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool comConfigtool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ComConfig");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool versiontool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Version");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuMainWindowI = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
            Infragistics.Win.UltraWinToolbars.MdiWindowListTool ultraMdiWindowListTool1 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWinTileHorizontalI = new Infragistics.Win.UltraWinToolbars.ButtonTool("TileHorizontal");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWinFTitleVerticalI = new Infragistics.Win.UltraWinToolbars.ButtonTool("TileVertical");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWinOverlapI = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cascade");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWinAllCloseI = new Infragistics.Win.UltraWinToolbars.ButtonTool("AllClose");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWinOverlap = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cascade");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWinTileHorizontal = new Infragistics.Win.UltraWinToolbars.ButtonTool("TileHorizontal");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWinFTitleVertical = new Infragistics.Win.UltraWinToolbars.ButtonTool("TileVertical");
            Infragistics.Win.UltraWinToolbars.MdiWindowListTool ultraMdiWindowListTool2 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowList");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWinAllClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("AllClose");
            Infragistics.Win.UltraWinToolbars.MdiWindowListTool ultraMdiWindowListTool3 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuMainFileUploadI = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuFileExitI = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool view3Dtool = new Infragistics.Win.UltraWinToolbars.ButtonTool("3DMonitor");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool dataSavetool = new Infragistics.Win.UltraWinToolbars.ButtonTool("DataSave");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool a_Resettool = new Infragistics.Win.UltraWinToolbars.ButtonTool("a_Reset");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool p_Resettool = new Infragistics.Win.UltraWinToolbars.ButtonTool("p_Reset");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool velocitytool = new Infragistics.Win.UltraWinToolbars.ButtonTool("VelocityMonitor");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool runtool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool stoptool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool4");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool5");
            Infragistics.Win.UltraWinToolbars.ButtonTool openLOGFiletool = new Infragistics.Win.UltraWinToolbars.ButtonTool("LOG_OPEN");
            Infragistics.Win.UltraWinToolbars.ButtonTool HelpPDFtool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help_PDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool OffsetCanceltool = new Infragistics.Win.UltraWinToolbars.ButtonTool("OffsetCancel");
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolComPort = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsError = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsMark1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsMark = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsInit1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsInit = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsPPS1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsPPS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsDATA1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsDATA = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsGPSEnable = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsDirFix1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsDirFix = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsDirReset1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsDirReset = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsPosit1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsPosit = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsDirEnable1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsDirEnable = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsVelocity1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsVelocity = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel22 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstsMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerstatus = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.menuMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.statusStrip.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuMain)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.AccessibleDescription = null;
            this.statusStrip.AccessibleName = null;
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.BackgroundImage = null;
            this.statusStrip.Font = null;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel4,
            this.toolComPort,
            this.toolStripStatusLabel6,
            this.toolVersion,
            this.toolStripStatusLabel1,
            this.toolstsError,
            this.toolstsMark1,
            this.toolstsMark,
            this.toolstsInit1,
            this.toolstsInit,
            this.toolstsPPS1,
            this.toolstsPPS,
            this.toolstsDATA1,
            this.toolstsDATA,
            this.toolStripStatusLabel2,
            this.toolstsGPSEnable,
            this.toolstsDirFix1,
            this.toolstsDirFix,
            this.toolstsDirReset1,
            this.toolstsDirReset,
            this.toolstsPosit1,
            this.toolstsPosit,
            this.toolstsDirEnable1,
            this.toolstsDirEnable,
            this.toolstsVelocity1,
            this.toolstsVelocity,
            this.toolStripStatusLabel22,
            this.toolstsMode});
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.SizingGrip = false;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.AccessibleDescription = null;
            this.toolStripStatusLabel4.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            this.toolStripStatusLabel4.BackgroundImage = null;
            this.toolStripStatusLabel4.Margin = new System.Windows.Forms.Padding(0, 3, 2, 2);
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            // 
            // toolComPort
            // 
            this.toolComPort.AccessibleDescription = null;
            this.toolComPort.AccessibleName = null;
            resources.ApplyResources(this.toolComPort, "toolComPort");
            this.toolComPort.BackColor = System.Drawing.Color.Cyan;
            this.toolComPort.BackgroundImage = null;
            this.toolComPort.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolComPort.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolComPort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolComPort.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolComPort.Name = "toolComPort";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.AccessibleDescription = null;
            this.toolStripStatusLabel6.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel6, "toolStripStatusLabel6");
            this.toolStripStatusLabel6.BackgroundImage = null;
            this.toolStripStatusLabel6.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            // 
            // toolVersion
            // 
            this.toolVersion.AccessibleDescription = null;
            this.toolVersion.AccessibleName = null;
            resources.ApplyResources(this.toolVersion, "toolVersion");
            this.toolVersion.BackColor = System.Drawing.SystemColors.Control;
            this.toolVersion.BackgroundImage = null;
            this.toolVersion.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolVersion.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolVersion.ForeColor = System.Drawing.Color.White;
            this.toolVersion.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolVersion.Name = "toolVersion";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AccessibleDescription = null;
            this.toolStripStatusLabel1.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.BackgroundImage = null;
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolstsError
            // 
            this.toolstsError.AccessibleDescription = null;
            this.toolstsError.AccessibleName = null;
            resources.ApplyResources(this.toolstsError, "toolstsError");
            this.toolstsError.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsError.BackgroundImage = null;
            this.toolstsError.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsError.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsError.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsError.ForeColor = System.Drawing.Color.Black;
            this.toolstsError.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsError.Name = "toolstsError";
            // 
            // toolstsMark1
            // 
            this.toolstsMark1.AccessibleDescription = null;
            this.toolstsMark1.AccessibleName = null;
            resources.ApplyResources(this.toolstsMark1, "toolstsMark1");
            this.toolstsMark1.BackgroundImage = null;
            this.toolstsMark1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsMark1.Name = "toolstsMark1";
            // 
            // toolstsMark
            // 
            this.toolstsMark.AccessibleDescription = null;
            this.toolstsMark.AccessibleName = null;
            resources.ApplyResources(this.toolstsMark, "toolstsMark");
            this.toolstsMark.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsMark.BackgroundImage = null;
            this.toolstsMark.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsMark.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsMark.ForeColor = System.Drawing.Color.Black;
            this.toolstsMark.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsMark.Name = "toolstsMark";
            // 
            // toolstsInit1
            // 
            this.toolstsInit1.AccessibleDescription = null;
            this.toolstsInit1.AccessibleName = null;
            resources.ApplyResources(this.toolstsInit1, "toolstsInit1");
            this.toolstsInit1.BackgroundImage = null;
            this.toolstsInit1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsInit1.Name = "toolstsInit1";
            // 
            // toolstsInit
            // 
            this.toolstsInit.AccessibleDescription = null;
            this.toolstsInit.AccessibleName = null;
            resources.ApplyResources(this.toolstsInit, "toolstsInit");
            this.toolstsInit.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsInit.BackgroundImage = null;
            this.toolstsInit.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsInit.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsInit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsInit.ForeColor = System.Drawing.Color.Black;
            this.toolstsInit.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsInit.Name = "toolstsInit";
            // 
            // toolstsPPS1
            // 
            this.toolstsPPS1.AccessibleDescription = null;
            this.toolstsPPS1.AccessibleName = null;
            resources.ApplyResources(this.toolstsPPS1, "toolstsPPS1");
            this.toolstsPPS1.BackgroundImage = null;
            this.toolstsPPS1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsPPS1.Name = "toolstsPPS1";
            // 
            // toolstsPPS
            // 
            this.toolstsPPS.AccessibleDescription = null;
            this.toolstsPPS.AccessibleName = null;
            resources.ApplyResources(this.toolstsPPS, "toolstsPPS");
            this.toolstsPPS.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsPPS.BackgroundImage = null;
            this.toolstsPPS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsPPS.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsPPS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsPPS.ForeColor = System.Drawing.Color.Black;
            this.toolstsPPS.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsPPS.Name = "toolstsPPS";
            // 
            // toolstsDATA1
            // 
            this.toolstsDATA1.AccessibleDescription = null;
            this.toolstsDATA1.AccessibleName = null;
            resources.ApplyResources(this.toolstsDATA1, "toolstsDATA1");
            this.toolstsDATA1.BackgroundImage = null;
            this.toolstsDATA1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsDATA1.Name = "toolstsDATA1";
            // 
            // toolstsDATA
            // 
            this.toolstsDATA.AccessibleDescription = null;
            this.toolstsDATA.AccessibleName = null;
            resources.ApplyResources(this.toolstsDATA, "toolstsDATA");
            this.toolstsDATA.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsDATA.BackgroundImage = null;
            this.toolstsDATA.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsDATA.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsDATA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsDATA.ForeColor = System.Drawing.Color.Black;
            this.toolstsDATA.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsDATA.Name = "toolstsDATA";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AccessibleDescription = null;
            this.toolStripStatusLabel2.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.BackgroundImage = null;
            this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolstsGPSEnable
            // 
            this.toolstsGPSEnable.AccessibleDescription = null;
            this.toolstsGPSEnable.AccessibleName = null;
            resources.ApplyResources(this.toolstsGPSEnable, "toolstsGPSEnable");
            this.toolstsGPSEnable.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsGPSEnable.BackgroundImage = null;
            this.toolstsGPSEnable.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsGPSEnable.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsGPSEnable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsGPSEnable.ForeColor = System.Drawing.Color.Black;
            this.toolstsGPSEnable.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsGPSEnable.Name = "toolstsGPSEnable";
            // 
            // toolstsDirFix1
            // 
            this.toolstsDirFix1.AccessibleDescription = null;
            this.toolstsDirFix1.AccessibleName = null;
            resources.ApplyResources(this.toolstsDirFix1, "toolstsDirFix1");
            this.toolstsDirFix1.BackgroundImage = null;
            this.toolstsDirFix1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsDirFix1.Name = "toolstsDirFix1";
            // 
            // toolstsDirFix
            // 
            this.toolstsDirFix.AccessibleDescription = null;
            this.toolstsDirFix.AccessibleName = null;
            resources.ApplyResources(this.toolstsDirFix, "toolstsDirFix");
            this.toolstsDirFix.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsDirFix.BackgroundImage = null;
            this.toolstsDirFix.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsDirFix.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsDirFix.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsDirFix.ForeColor = System.Drawing.Color.Black;
            this.toolstsDirFix.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsDirFix.Name = "toolstsDirFix";
            // 
            // toolstsDirReset1
            // 
            this.toolstsDirReset1.AccessibleDescription = null;
            this.toolstsDirReset1.AccessibleName = null;
            resources.ApplyResources(this.toolstsDirReset1, "toolstsDirReset1");
            this.toolstsDirReset1.BackgroundImage = null;
            this.toolstsDirReset1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsDirReset1.Name = "toolstsDirReset1";
            // 
            // toolstsDirReset
            // 
            this.toolstsDirReset.AccessibleDescription = null;
            this.toolstsDirReset.AccessibleName = null;
            resources.ApplyResources(this.toolstsDirReset, "toolstsDirReset");
            this.toolstsDirReset.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsDirReset.BackgroundImage = null;
            this.toolstsDirReset.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsDirReset.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsDirReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsDirReset.ForeColor = System.Drawing.Color.Black;
            this.toolstsDirReset.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsDirReset.Name = "toolstsDirReset";
            // 
            // toolstsPosit1
            // 
            this.toolstsPosit1.AccessibleDescription = null;
            this.toolstsPosit1.AccessibleName = null;
            resources.ApplyResources(this.toolstsPosit1, "toolstsPosit1");
            this.toolstsPosit1.BackgroundImage = null;
            this.toolstsPosit1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsPosit1.Name = "toolstsPosit1";
            // 
            // toolstsPosit
            // 
            this.toolstsPosit.AccessibleDescription = null;
            this.toolstsPosit.AccessibleName = null;
            resources.ApplyResources(this.toolstsPosit, "toolstsPosit");
            this.toolstsPosit.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsPosit.BackgroundImage = null;
            this.toolstsPosit.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsPosit.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsPosit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsPosit.ForeColor = System.Drawing.Color.Black;
            this.toolstsPosit.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsPosit.Name = "toolstsPosit";
            // 
            // toolstsDirEnable1
            // 
            this.toolstsDirEnable1.AccessibleDescription = null;
            this.toolstsDirEnable1.AccessibleName = null;
            resources.ApplyResources(this.toolstsDirEnable1, "toolstsDirEnable1");
            this.toolstsDirEnable1.BackgroundImage = null;
            this.toolstsDirEnable1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsDirEnable1.Name = "toolstsDirEnable1";
            // 
            // toolstsDirEnable
            // 
            this.toolstsDirEnable.AccessibleDescription = null;
            this.toolstsDirEnable.AccessibleName = null;
            resources.ApplyResources(this.toolstsDirEnable, "toolstsDirEnable");
            this.toolstsDirEnable.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsDirEnable.BackgroundImage = null;
            this.toolstsDirEnable.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsDirEnable.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsDirEnable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsDirEnable.ForeColor = System.Drawing.Color.Black;
            this.toolstsDirEnable.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsDirEnable.Name = "toolstsDirEnable";
            // 
            // toolstsVelocity1
            // 
            this.toolstsVelocity1.AccessibleDescription = null;
            this.toolstsVelocity1.AccessibleName = null;
            resources.ApplyResources(this.toolstsVelocity1, "toolstsVelocity1");
            this.toolstsVelocity1.BackgroundImage = null;
            this.toolstsVelocity1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolstsVelocity1.Name = "toolstsVelocity1";
            // 
            // toolstsVelocity
            // 
            this.toolstsVelocity.AccessibleDescription = null;
            this.toolstsVelocity.AccessibleName = null;
            resources.ApplyResources(this.toolstsVelocity, "toolstsVelocity");
            this.toolstsVelocity.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsVelocity.BackgroundImage = null;
            this.toolstsVelocity.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsVelocity.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsVelocity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsVelocity.ForeColor = System.Drawing.Color.Black;
            this.toolstsVelocity.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsVelocity.Name = "toolstsVelocity";
            // 
            // toolStripStatusLabel22
            // 
            this.toolStripStatusLabel22.AccessibleDescription = null;
            this.toolStripStatusLabel22.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel22, "toolStripStatusLabel22");
            this.toolStripStatusLabel22.BackgroundImage = null;
            this.toolStripStatusLabel22.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
            this.toolStripStatusLabel22.Name = "toolStripStatusLabel22";
            // 
            // toolstsMode
            // 
            this.toolstsMode.AccessibleDescription = null;
            this.toolstsMode.AccessibleName = null;
            resources.ApplyResources(this.toolstsMode, "toolstsMode");
            this.toolstsMode.BackColor = System.Drawing.SystemColors.Control;
            this.toolstsMode.BackgroundImage = null;
            this.toolstsMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolstsMode.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolstsMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstsMode.ForeColor = System.Drawing.Color.Black;
            this.toolstsMode.Margin = new System.Windows.Forms.Padding(-6, 3, 0, 2);
            this.toolstsMode.Name = "toolstsMode";
            // 
            // timerstatus
            // 
            this.timerstatus.Interval = 20;
            this.timerstatus.Tick += new System.EventHandler(this.timerstatus_Tick);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // pnlStatus
            // 
            this.pnlStatus.AccessibleDescription = null;
            this.pnlStatus.AccessibleName = null;
            resources.ApplyResources(this.pnlStatus, "pnlStatus");
            this.pnlStatus.BackgroundImage = null;
            this.pnlStatus.Controls.Add(this.statusStrip);
            this.pnlStatus.Font = null;
            this.pnlStatus.Name = "pnlStatus";
            // 
            // _MainForm_Toolbars_Dock_Area_Left
            // 
            this._MainForm_Toolbars_Dock_Area_Left.AccessibleDescription = null;
            this._MainForm_Toolbars_Dock_Area_Left.AccessibleName = null;
            this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this._MainForm_Toolbars_Dock_Area_Left, "_MainForm_Toolbars_Dock_Area_Left");
            this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
            this._MainForm_Toolbars_Dock_Area_Left.BackgroundImage = null;
            this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
            this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.menuMain;
            // 
            // menuMain
            // 
            this.menuMain.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.menuMain.DesignerFlags = 1;
            this.menuMain.DockWithinContainer = this;
            this.menuMain.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.menuMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.menuMain.ShowFullMenusDelay = 500;
            this.menuMain.ShowQuickCustomizeButton = false;
            this.menuMain.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingSize = new System.Drawing.Size(290, 42);
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MenuMainFile,
            MenuMainToolConfig,
            MenuMainWindow,
            MenuMainHelp});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            MenuMainView2D.InstanceProps.IsFirstInGroup = true;
            MenuMainView3D.InstanceProps.IsFirstInGroup = true;
            MenuMainViewGraph.InstanceProps.IsFirstInGroup = true;
            DataSave.InstanceProps.IsFirstInGroup = true;
            Run.InstanceProps.IsFirstInGroup = true;
            Stop.InstanceProps.IsFirstInGroup = true;
            a_Reset.InstanceProps.IsFirstInGroup = true;
            p_Reset.InstanceProps.IsFirstInGroup = true;
            OffsetCancel.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MenuMainView2D,
            MenuMainView3D,
            MenuMainVelocity,
            MenuMainViewGraph,
            DataSave,
            Run,
            Stop,
            a_Reset,
            p_Reset,
            OffsetCancel});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            this.menuMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            MenuMainFileI.SharedProps.Caption = resources.GetString("resource.Caption");
            menuFileExit.InstanceProps.IsFirstInGroup = true;
            MenuMainFileI.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuLogOpen,
            menuFileExit});
            MenuMainView.SharedProps.Caption = resources.GetString("resource.Caption1");
            MenuMainView.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MenuMainView2DI,
            MenuMainViewGraphI});
            MenuMainToolConfigI.SharedProps.Caption = resources.GetString("resource.Caption2");
            MenuMainToolConfigI.SharedProps.MergeOrder = 1;
            MenuMainToolConfigI.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MenuMainToolComConfig});
            MenuMainHelpI.SharedProps.Caption = resources.GetString("resource.Caption3");
            MenuMainHelpI.SharedProps.MergeOrder = 1;
            MenuMainHelpI.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MenuMainHelpPDF,
            MenuMainHelpVersion});
            appearance1.Image = global::IMUsimulator.Properties.Resources.FullScreen;
            resources.ApplyResources(appearance1, "appearance1");
            view2Dtool.SharedProps.AppearancesSmall.Appearance = appearance1;
            view2Dtool.SharedProps.Caption = resources.GetString("resource.Caption4");
            view2Dtool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = global::IMUsimulator.Properties.Resources.performance;
            resources.ApplyResources(appearance3, "appearance3");
            viewGraphtool.SharedProps.AppearancesSmall.Appearance = appearance3;
            viewGraphtool.SharedProps.Caption = resources.GetString("resource.Caption5");
            viewGraphtool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance10.Image = resources.GetObject("appearance10.Image");
            resources.ApplyResources(appearance10, "appearance10");
            comConfigtool.SharedProps.AppearancesSmall.Appearance = appearance10;
            comConfigtool.SharedProps.Caption = resources.GetString("resource.Caption6");
            comConfigtool.SharedProps.MergeType = Infragistics.Win.UltraWinToolbars.MenuMergeType.Remove;
            versiontool.SharedProps.Caption = resources.GetString("resource.Caption7");
            MenuMainWindowI.SharedProps.Caption = resources.GetString("resource.Caption8");
            MenuMainWindowI.SharedProps.MergeOrder = 1;
            MenuMainWindowI.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ultraMdiWindowListTool1,
            menuWinTileHorizontalI,
            menuWinFTitleVerticalI,
            menuWinOverlapI,
            menuWinAllCloseI});
            menuWinOverlap.SharedProps.Caption = resources.GetString("resource.Caption9");
            menuWinTileHorizontal.SharedProps.Caption = resources.GetString("resource.Caption10");
            menuWinFTitleVertical.SharedProps.Caption = resources.GetString("resource.Caption11");
            ultraMdiWindowListTool2.SharedProps.Caption = resources.GetString("resource.Caption12");
            menuWinAllClose.SharedProps.Caption = resources.GetString("resource.Caption13");
            ultraMdiWindowListTool3.SharedProps.Caption = resources.GetString("resource.Caption14");
            ultraMdiWindowListTool3.SharedProps.Visible = false;
            menuMainFileUploadI.SharedProps.Caption = resources.GetString("resource.Caption15");
            menuFileExitI.SharedProps.Caption = resources.GetString("resource.Caption16");
            menuFileExitI.SharedProps.MergeOrder = 2;
            menuFileExitI.SharedProps.MergeType = Infragistics.Win.UltraWinToolbars.MenuMergeType.Add;
            appearance2.Image = global::IMUsimulator.Properties.Resources.FullScreenHS3D;
            resources.ApplyResources(appearance2, "appearance2");
            view3Dtool.SharedProps.AppearancesSmall.Appearance = appearance2;
            view3Dtool.SharedProps.Caption = resources.GetString("resource.Caption17");
            view3Dtool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = global::IMUsimulator.Properties.Resources.RecordHS;
            resources.ApplyResources(appearance4, "appearance4");
            dataSavetool.SharedProps.AppearancesSmall.Appearance = appearance4;
            dataSavetool.SharedProps.Caption = resources.GetString("resource.Caption18");
            dataSavetool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance5.Image = resources.GetObject("appearance5.Image");
            resources.ApplyResources(appearance5, "appearance5");
            a_Resettool.SharedProps.AppearancesSmall.Appearance = appearance5;
            a_Resettool.SharedProps.Caption = resources.GetString("resource.Caption19");
            a_Resettool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            a_Resettool.SharedProps.Visible = false;
            appearance6.Image = resources.GetObject("appearance6.Image");
            resources.ApplyResources(appearance6, "appearance6");
            p_Resettool.SharedProps.AppearancesSmall.Appearance = appearance6;
            p_Resettool.SharedProps.Caption = resources.GetString("resource.Caption20");
            p_Resettool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            p_Resettool.SharedProps.Visible = false;
            appearance7.Image = resources.GetObject("appearance7.Image");
            resources.ApplyResources(appearance7, "appearance7");
            velocitytool.SharedProps.AppearancesSmall.Appearance = appearance7;
            velocitytool.SharedProps.Caption = resources.GetString("resource.Caption21");
            velocitytool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            velocitytool.SharedProps.Visible = false;
            appearance8.Image = global::IMUsimulator.Properties.Resources.FormRunHS;
            resources.ApplyResources(appearance8, "appearance8");
            runtool.SharedProps.AppearancesSmall.Appearance = appearance8;
            runtool.SharedProps.Caption = resources.GetString("resource.Caption22");
            runtool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            runtool.SharedProps.Visible = false;
            appearance9.Image = global::IMUsimulator.Properties.Resources.PauseHS;
            resources.ApplyResources(appearance9, "appearance9");
            stoptool.SharedProps.AppearancesSmall.Appearance = appearance9;
            stoptool.SharedProps.Caption = resources.GetString("resource.Caption23");
            stoptool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stoptool.SharedProps.Visible = false;
            ButtonTool4.SharedProps.Caption = resources.GetString("resource.Caption24");
            ButtonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ButtonTool5.SharedProps.Caption = resources.GetString("resource.Caption25");
            ButtonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            openLOGFiletool.SharedProps.Caption = resources.GetString("resource.Caption26");
            HelpPDFtool.SharedProps.Caption = resources.GetString("resource.Caption27");
            OffsetCanceltool.SharedProps.Caption = resources.GetString("resource.Caption28");
            OffsetCanceltool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            OffsetCanceltool.SharedProps.Visible = false;
            this.menuMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MenuMainFileI,
            MenuMainView,
            MenuMainToolConfigI,
            MenuMainHelpI,
            view2Dtool,
            viewGraphtool,
            comConfigtool,
            versiontool,
            MenuMainWindowI,
            menuWinOverlap,
            menuWinTileHorizontal,
            menuWinFTitleVertical,
            ultraMdiWindowListTool2,
            menuWinAllClose,
            ultraMdiWindowListTool3,
            menuMainFileUploadI,
            menuFileExitI,
            view3Dtool,
            dataSavetool,
            a_Resettool,
            p_Resettool,
            velocitytool,
            runtool,
            stoptool,
            ButtonTool4,
            ButtonTool5,
            openLOGFiletool,
            HelpPDFtool,
            OffsetCanceltool});
            this.menuMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.menuMain_ToolClick);
            // 
            // _MainForm_Toolbars_Dock_Area_Right
            // 
            this._MainForm_Toolbars_Dock_Area_Right.AccessibleDescription = null;
            this._MainForm_Toolbars_Dock_Area_Right.AccessibleName = null;
            this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this._MainForm_Toolbars_Dock_Area_Right, "_MainForm_Toolbars_Dock_Area_Right");
            this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
            this._MainForm_Toolbars_Dock_Area_Right.BackgroundImage = null;
            this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
            this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.menuMain;
            // 
            // _MainForm_Toolbars_Dock_Area_Top
            // 
            this._MainForm_Toolbars_Dock_Area_Top.AccessibleDescription = null;
            this._MainForm_Toolbars_Dock_Area_Top.AccessibleName = null;
            this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this._MainForm_Toolbars_Dock_Area_Top, "_MainForm_Toolbars_Dock_Area_Top");
            this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
            this._MainForm_Toolbars_Dock_Area_Top.BackgroundImage = null;
            this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
            this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.menuMain;
            // 
            // _MainForm_Toolbars_Dock_Area_Bottom
            // 
            this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleDescription = null;
            this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleName = null;
            this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this._MainForm_Toolbars_Dock_Area_Bottom, "_MainForm_Toolbars_Dock_Area_Bottom");
            this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
            this._MainForm_Toolbars_Dock_Area_Bottom.BackgroundImage = null;
            this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
            this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.menuMain;
            // 
            // MainForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
            this.Font = null;
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// Internal so code in the same assembly can reach the tools by key; every visibility
		/// change in this form goes through its Tools collection.
		/// </summary>
		internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager menuMain;
        /// <summary>
        /// Shows sc.ComPort; it is set at load and again after each accepted COM dialog.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolComPort;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Holds the timer and the toolbar manager so Dispose can release them together.
		/// </summary>
		private System.ComponentModel.IContainer components;	// 必要なデザイナ変数です。
		private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// Enabled by any monitor button and never turned off here; the tick checks the IMUDef
        /// flags on its own.
        /// </summary>
        private System.Windows.Forms.Timer timerstatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Labels named with a trailing 1, or toolStripStatusLabelN, hold fixed captions from
        /// resources; the matching label without the suffix is rewritten by the timer tick.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolstsError;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        /// <summary>
        /// Written only by SetIMUSoftwareVerion and cleared by the timer tick while no monitor is
        /// running.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolVersion;
        private System.Windows.Forms.ToolStripStatusLabel toolstsMark1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsMark;
        private System.Windows.Forms.ToolStripStatusLabel toolstsInit1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsInit;
        private System.Windows.Forms.ToolStripStatusLabel toolstsPPS1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsPPS;
        private System.Windows.Forms.ToolStripStatusLabel toolstsDATA1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsDATA;
        private System.Windows.Forms.ToolStripStatusLabel toolstsDirFix1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsDirFix;
        private System.Windows.Forms.ToolStripStatusLabel toolstsDirReset1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsDirReset;
        private System.Windows.Forms.ToolStripStatusLabel toolstsPosit1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsPosit;
        private System.Windows.Forms.ToolStripStatusLabel toolstsDirEnable1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsDirEnable;
        private System.Windows.Forms.ToolStripStatusLabel toolstsVelocity1;
        private System.Windows.Forms.ToolStripStatusLabel toolstsVelocity;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel22;
        private System.Windows.Forms.ToolStripStatusLabel toolstsMode;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolstsGPSEnable;
        /// <summary>
        /// Holds the status strip; MainForm_Resize sets its height to 28 or 45 pixels to fit the
        /// strip's width.
        /// </summary>
        private System.Windows.Forms.Panel pnlStatus;
	}
}
