/*
 * Shows and edits the program's stored settings: serial port, protocol, language, roll direction,
 * velocity unit, unit scale values, file and folder paths and UTC offset. On Load,
 * COMSettingDlg_Load fills every control from Properties.Settings.Default. btnSave_Click asks for
 * confirmation, writes the controls back, calls Save() and closes with DialogResult.Yes. Some
 * values skip that path: the unit boxes write their setting when Enter is pressed, and the browse
 * buttons write paths as soon as one is picked. Both change only the in-memory settings until
 * Save() runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;
using System.Globalization;

namespace IMUsimulator
{
	/// <summary>
	/// COM設定Dlgクラス
	/// </summary>
	/// <remarks>使用するCOMポートの設定を行うダイアログを提供します。</remarks>
	public class COMSettingDlg : Form
	{
		#region フォント定義
		// フォント定義
		private readonly Font DefFont = new Font("MS UI Gothic", 9.0f, FontStyle.Regular);
		/// <summary>
		/// Bold font applied while a unit box holds uncommitted typing; DefFont restores the normal
		/// look after Enter. Both fonts are owned by this form and freed in Dispose.
		/// </summary>
		private readonly Font EditFont = new Font("MS UI Gothic", 9.0f, FontStyle.Bold);
		#endregion

		// ビットマップ用画像
		private Bitmap bmpAngleVel = new Bitmap(Properties.Resources.角速度単位);
		/// <summary>
		/// Each bitmap is constructed as a new Bitmap from the resource image, so MakeTransparent
		/// in the constructor alters these copies and not the resource objects.
		/// </summary>
		private Bitmap bmpAccel = new Bitmap(Properties.Resources.加速度単位);
		private Bitmap bmpAngle = new Bitmap(Properties.Resources.姿勢角単位);
		private Bitmap bmpDirPos = new Bitmap(Properties.Resources.方向位置単位);
		#region 設計時生成変数
		private System.ComponentModel.IContainer components;
		private Button btnEnd;
		private Button btnSave;
		internal ComboBox cmbComPort;
		internal Label Label12;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private RadioButton rdoRAW200;
		private RadioButton rdoBIN50;
		private ToolTip toolTip;
		private GroupBox groupBox3;
		internal Label label1;
		internal ComboBox cmbLang;
		private RadioButton rdoBIN100;
		private GroupBox groupBox4;
		private RadioButton rdoCCW;
		private RadioButton rdoCW;
		private GroupBox grpDirVelocity;
		private RadioButton rdomm_sec;
		private RadioButton rdom_sec;
		private GroupBox groupBox5;
		private CheckBox chkUnitType;
		private GroupBox groupBox6;
		internal Label label6;
		private TextBox txtUnitDirVel;
		internal Label label4;
		private TextBox txtUnitDirPos;
		internal Label label5;
		private TextBox txtUnitAngle;
		internal Label label3;
		private TextBox txtUnitAccel;
		internal Label label2;
		private TextBox txtUnitAngleVel;
		private Label lblUnitAngVel;
		private Label lblUnitDirPos;
		private Label lblAngleUnit;
		private Label lblUnitAccel;
		private Label lblUnitDirVel;
		private GroupBox groupBox7;
		private OpenFileDialog openFileDialog;
		private Button btnRef;
		private TextBox txtXFilePath;
		private GroupBox groupBox8;
		private Button btnRefGoolEarth;
		private TextBox txtGoolEarth;
		private GroupBox groupBox9;
		private Button btnRefKMLFile;
		private TextBox txtKMLFile;
		private FolderBrowserDialog folderBrowserDialog;
		private GroupBox groupBox10;
		private NumericUpDown numUTC;
		internal Label label7;
		private ComboBox cmbUTC;
		#endregion

		#region COMSettingDlg コンストラクタ
		///<summary>COMSettingDlgクラスのイニシャライズ</summary>
		public COMSettingDlg()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Yellow pixels become transparent so the label background shows through the unit
			// pictures.
			bmpAngleVel.MakeTransparent(Color.Yellow);
			bmpAccel.MakeTransparent(Color.Yellow);
			bmpAngle.MakeTransparent(Color.Yellow);
			bmpDirPos.MakeTransparent(Color.Yellow);

			this.lblUnitAngVel.Image = this.bmpAngleVel;
			this.lblUnitAccel.Image = this.bmpAccel;
			this.lblAngleUnit.Image = this.bmpAngle;
			// The direction-velocity label is given the acceleration bitmap; no separate bitmap is
			// loaded for it.
			this.lblUnitDirVel.Image = this.bmpAccel;
			this.lblUnitDirPos.Image = this.bmpDirPos;
		}
		#endregion

		#region COMSettingDlg ディストラクタ
		///<summary>COMSettingDlgのディストラクタ</summary>
		/// <param name="disposing"><b>bool</b>型 Disposeの解放フラグ</param>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if( components != null ) 
				{
					components.Dispose();
				}
				// These bitmaps and fonts are still assigned to labels and text boxes, so they
				// must not be used after the form is disposed.
				bmpAngleVel.Dispose();
				bmpAccel.Dispose();
				bmpAngle.Dispose();
				bmpDirPos.Dispose();
				DefFont.Dispose();
				EditFont.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COMSettingDlg));
			this.btnEnd = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.cmbComPort = new System.Windows.Forms.ComboBox();
			this.Label12 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdoBIN100 = new System.Windows.Forms.RadioButton();
			this.rdoRAW200 = new System.Windows.Forms.RadioButton();
			this.rdoBIN50 = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbLang = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rdoCCW = new System.Windows.Forms.RadioButton();
			this.rdoCW = new System.Windows.Forms.RadioButton();
			this.grpDirVelocity = new System.Windows.Forms.GroupBox();
			this.rdomm_sec = new System.Windows.Forms.RadioButton();
			this.rdom_sec = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.chkUnitType = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lblUnitDirVel = new System.Windows.Forms.Label();
			this.lblUnitDirPos = new System.Windows.Forms.Label();
			this.lblAngleUnit = new System.Windows.Forms.Label();
			this.lblUnitAccel = new System.Windows.Forms.Label();
			this.lblUnitAngVel = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtUnitDirVel = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtUnitDirPos = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtUnitAngle = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtUnitAccel = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUnitAngleVel = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.btnRef = new System.Windows.Forms.Button();
			this.txtXFilePath = new System.Windows.Forms.TextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.btnRefGoolEarth = new System.Windows.Forms.Button();
			this.txtGoolEarth = new System.Windows.Forms.TextBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.btnRefKMLFile = new System.Windows.Forms.Button();
			this.txtKMLFile = new System.Windows.Forms.TextBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.cmbUTC = new System.Windows.Forms.ComboBox();
			this.numUTC = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.grpDirVelocity.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUTC)).BeginInit();
			this.SuspendLayout();
			// 
			// btnEnd
			// 
			this.btnEnd.AccessibleDescription = null;
			this.btnEnd.AccessibleName = null;
			resources.ApplyResources(this.btnEnd, "btnEnd");
			this.btnEnd.BackgroundImage = null;
			this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnEnd.Font = null;
			this.btnEnd.Name = "btnEnd";
			this.toolTip.SetToolTip(this.btnEnd, resources.GetString("btnEnd.ToolTip"));
			this.btnEnd.UseVisualStyleBackColor = true;
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleDescription = null;
			this.btnSave.AccessibleName = null;
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.BackgroundImage = null;
			this.btnSave.Font = null;
			this.btnSave.Name = "btnSave";
			this.toolTip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// cmbComPort
			// 
			this.cmbComPort.AccessibleDescription = null;
			this.cmbComPort.AccessibleName = null;
			resources.ApplyResources(this.cmbComPort, "cmbComPort");
			this.cmbComPort.BackgroundImage = null;
			this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbComPort.Font = null;
			this.cmbComPort.FormattingEnabled = true;
			this.cmbComPort.Name = "cmbComPort";
			this.toolTip.SetToolTip(this.cmbComPort, resources.GetString("cmbComPort.ToolTip"));
			// 
			// Label12
			// 
			this.Label12.AccessibleDescription = null;
			this.Label12.AccessibleName = null;
			resources.ApplyResources(this.Label12, "Label12");
			this.Label12.Name = "Label12";
			this.toolTip.SetToolTip(this.Label12, resources.GetString("Label12.ToolTip"));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.Label12);
			this.groupBox2.Controls.Add(this.cmbComPort);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.rdoBIN100);
			this.groupBox1.Controls.Add(this.rdoRAW200);
			this.groupBox1.Controls.Add(this.rdoBIN50);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// rdoBIN100
			// 
			this.rdoBIN100.AccessibleDescription = null;
			this.rdoBIN100.AccessibleName = null;
			resources.ApplyResources(this.rdoBIN100, "rdoBIN100");
			this.rdoBIN100.BackgroundImage = null;
			this.rdoBIN100.Font = null;
			this.rdoBIN100.Name = "rdoBIN100";
			this.toolTip.SetToolTip(this.rdoBIN100, resources.GetString("rdoBIN100.ToolTip"));
			this.rdoBIN100.UseVisualStyleBackColor = true;
			this.rdoBIN100.CheckedChanged += new System.EventHandler(this.rdoFormat_CheckedChanged);
			// 
			// rdoRAW200
			// 
			this.rdoRAW200.AccessibleDescription = null;
			this.rdoRAW200.AccessibleName = null;
			resources.ApplyResources(this.rdoRAW200, "rdoRAW200");
			this.rdoRAW200.BackgroundImage = null;
			this.rdoRAW200.Checked = true;
			this.rdoRAW200.Font = null;
			this.rdoRAW200.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdoRAW200.Name = "rdoRAW200";
			this.rdoRAW200.TabStop = true;
			this.rdoRAW200.Tag = "";
			this.toolTip.SetToolTip(this.rdoRAW200, resources.GetString("rdoRAW200.ToolTip"));
			this.rdoRAW200.UseVisualStyleBackColor = true;
			this.rdoRAW200.CheckedChanged += new System.EventHandler(this.rdoFormat_CheckedChanged);
			// 
			// rdoBIN50
			// 
			this.rdoBIN50.AccessibleDescription = null;
			this.rdoBIN50.AccessibleName = null;
			resources.ApplyResources(this.rdoBIN50, "rdoBIN50");
			this.rdoBIN50.BackgroundImage = null;
			this.rdoBIN50.Font = null;
			this.rdoBIN50.Name = "rdoBIN50";
			this.toolTip.SetToolTip(this.rdoBIN50, resources.GetString("rdoBIN50.ToolTip"));
			this.rdoBIN50.UseVisualStyleBackColor = true;
			this.rdoBIN50.CheckedChanged += new System.EventHandler(this.rdoFormat_CheckedChanged);
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 10000;
			this.toolTip.BackColor = System.Drawing.SystemColors.Control;
			this.toolTip.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolTip.InitialDelay = 1;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 100;
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.cmbLang);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// cmbLang
			// 
			this.cmbLang.AccessibleDescription = null;
			this.cmbLang.AccessibleName = null;
			resources.ApplyResources(this.cmbLang, "cmbLang");
			this.cmbLang.BackgroundImage = null;
			this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLang.DropDownWidth = 150;
			this.cmbLang.Font = null;
			this.cmbLang.FormattingEnabled = true;
			this.cmbLang.Name = "cmbLang";
			this.toolTip.SetToolTip(this.cmbLang, resources.GetString("cmbLang.ToolTip"));
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.Add(this.rdoCCW);
			this.groupBox4.Controls.Add(this.rdoCW);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
			// 
			// rdoCCW
			// 
			this.rdoCCW.AccessibleDescription = null;
			this.rdoCCW.AccessibleName = null;
			resources.ApplyResources(this.rdoCCW, "rdoCCW");
			this.rdoCCW.BackgroundImage = null;
			this.rdoCCW.Font = null;
			this.rdoCCW.Name = "rdoCCW";
			this.toolTip.SetToolTip(this.rdoCCW, resources.GetString("rdoCCW.ToolTip"));
			this.rdoCCW.UseVisualStyleBackColor = true;
			// 
			// rdoCW
			// 
			this.rdoCW.AccessibleDescription = null;
			this.rdoCW.AccessibleName = null;
			resources.ApplyResources(this.rdoCW, "rdoCW");
			this.rdoCW.BackgroundImage = null;
			this.rdoCW.Checked = true;
			this.rdoCW.Font = null;
			this.rdoCW.Name = "rdoCW";
			this.rdoCW.TabStop = true;
			this.toolTip.SetToolTip(this.rdoCW, resources.GetString("rdoCW.ToolTip"));
			this.rdoCW.UseVisualStyleBackColor = true;
			// 
			// grpDirVelocity
			// 
			this.grpDirVelocity.AccessibleDescription = null;
			this.grpDirVelocity.AccessibleName = null;
			resources.ApplyResources(this.grpDirVelocity, "grpDirVelocity");
			this.grpDirVelocity.BackgroundImage = null;
			this.grpDirVelocity.Controls.Add(this.rdomm_sec);
			this.grpDirVelocity.Controls.Add(this.rdom_sec);
			this.grpDirVelocity.Font = null;
			this.grpDirVelocity.Name = "grpDirVelocity";
			this.grpDirVelocity.TabStop = false;
			this.toolTip.SetToolTip(this.grpDirVelocity, resources.GetString("grpDirVelocity.ToolTip"));
			// 
			// rdomm_sec
			// 
			this.rdomm_sec.AccessibleDescription = null;
			this.rdomm_sec.AccessibleName = null;
			resources.ApplyResources(this.rdomm_sec, "rdomm_sec");
			this.rdomm_sec.BackgroundImage = null;
			this.rdomm_sec.Font = null;
			this.rdomm_sec.Name = "rdomm_sec";
			this.toolTip.SetToolTip(this.rdomm_sec, resources.GetString("rdomm_sec.ToolTip"));
			this.rdomm_sec.UseVisualStyleBackColor = true;
			// 
			// rdom_sec
			// 
			this.rdom_sec.AccessibleDescription = null;
			this.rdom_sec.AccessibleName = null;
			resources.ApplyResources(this.rdom_sec, "rdom_sec");
			this.rdom_sec.BackgroundImage = null;
			this.rdom_sec.Checked = true;
			this.rdom_sec.Font = null;
			this.rdom_sec.Name = "rdom_sec";
			this.rdom_sec.TabStop = true;
			this.toolTip.SetToolTip(this.rdom_sec, resources.GetString("rdom_sec.ToolTip"));
			this.rdom_sec.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Controls.Add(this.chkUnitType);
			this.groupBox5.Font = null;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
			// 
			// chkUnitType
			// 
			this.chkUnitType.AccessibleDescription = null;
			this.chkUnitType.AccessibleName = null;
			resources.ApplyResources(this.chkUnitType, "chkUnitType");
			this.chkUnitType.BackgroundImage = null;
			this.chkUnitType.Font = null;
			this.chkUnitType.Name = "chkUnitType";
			this.toolTip.SetToolTip(this.chkUnitType, resources.GetString("chkUnitType.ToolTip"));
			this.chkUnitType.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.AccessibleDescription = null;
			this.groupBox6.AccessibleName = null;
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.BackgroundImage = null;
			this.groupBox6.Controls.Add(this.lblUnitDirVel);
			this.groupBox6.Controls.Add(this.lblUnitDirPos);
			this.groupBox6.Controls.Add(this.lblAngleUnit);
			this.groupBox6.Controls.Add(this.lblUnitAccel);
			this.groupBox6.Controls.Add(this.lblUnitAngVel);
			this.groupBox6.Controls.Add(this.label6);
			this.groupBox6.Controls.Add(this.txtUnitDirVel);
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.txtUnitDirPos);
			this.groupBox6.Controls.Add(this.label5);
			this.groupBox6.Controls.Add(this.txtUnitAngle);
			this.groupBox6.Controls.Add(this.label3);
			this.groupBox6.Controls.Add(this.txtUnitAccel);
			this.groupBox6.Controls.Add(this.label2);
			this.groupBox6.Controls.Add(this.txtUnitAngleVel);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
			// 
			// lblUnitDirVel
			// 
			this.lblUnitDirVel.AccessibleDescription = null;
			this.lblUnitDirVel.AccessibleName = null;
			resources.ApplyResources(this.lblUnitDirVel, "lblUnitDirVel");
			this.lblUnitDirVel.BackColor = System.Drawing.SystemColors.Control;
			this.lblUnitDirVel.Font = null;
			this.lblUnitDirVel.Name = "lblUnitDirVel";
			this.toolTip.SetToolTip(this.lblUnitDirVel, resources.GetString("lblUnitDirVel.ToolTip"));
			// 
			// lblUnitDirPos
			// 
			this.lblUnitDirPos.AccessibleDescription = null;
			this.lblUnitDirPos.AccessibleName = null;
			resources.ApplyResources(this.lblUnitDirPos, "lblUnitDirPos");
			this.lblUnitDirPos.BackColor = System.Drawing.SystemColors.Control;
			this.lblUnitDirPos.Font = null;
			this.lblUnitDirPos.Name = "lblUnitDirPos";
			this.toolTip.SetToolTip(this.lblUnitDirPos, resources.GetString("lblUnitDirPos.ToolTip"));
			// 
			// lblAngleUnit
			// 
			this.lblAngleUnit.AccessibleDescription = null;
			this.lblAngleUnit.AccessibleName = null;
			resources.ApplyResources(this.lblAngleUnit, "lblAngleUnit");
			this.lblAngleUnit.BackColor = System.Drawing.SystemColors.Control;
			this.lblAngleUnit.Font = null;
			this.lblAngleUnit.Name = "lblAngleUnit";
			this.toolTip.SetToolTip(this.lblAngleUnit, resources.GetString("lblAngleUnit.ToolTip"));
			// 
			// lblUnitAccel
			// 
			this.lblUnitAccel.AccessibleDescription = null;
			this.lblUnitAccel.AccessibleName = null;
			resources.ApplyResources(this.lblUnitAccel, "lblUnitAccel");
			this.lblUnitAccel.BackColor = System.Drawing.SystemColors.Control;
			this.lblUnitAccel.Font = null;
			this.lblUnitAccel.Name = "lblUnitAccel";
			this.toolTip.SetToolTip(this.lblUnitAccel, resources.GetString("lblUnitAccel.ToolTip"));
			// 
			// lblUnitAngVel
			// 
			this.lblUnitAngVel.AccessibleDescription = null;
			this.lblUnitAngVel.AccessibleName = null;
			resources.ApplyResources(this.lblUnitAngVel, "lblUnitAngVel");
			this.lblUnitAngVel.BackColor = System.Drawing.SystemColors.Control;
			this.lblUnitAngVel.Font = null;
			this.lblUnitAngVel.Name = "lblUnitAngVel";
			this.toolTip.SetToolTip(this.lblUnitAngVel, resources.GetString("lblUnitAngVel.ToolTip"));
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.label6.Name = "label6";
			this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// txtUnitDirVel
			// 
			this.txtUnitDirVel.AccessibleDescription = null;
			this.txtUnitDirVel.AccessibleName = null;
			resources.ApplyResources(this.txtUnitDirVel, "txtUnitDirVel");
			this.txtUnitDirVel.BackgroundImage = null;
			this.txtUnitDirVel.Name = "txtUnitDirVel";
			this.toolTip.SetToolTip(this.txtUnitDirVel, resources.GetString("txtUnitDirVel.ToolTip"));
			this.txtUnitDirVel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnit_KeyDown);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// txtUnitDirPos
			// 
			this.txtUnitDirPos.AccessibleDescription = null;
			this.txtUnitDirPos.AccessibleName = null;
			resources.ApplyResources(this.txtUnitDirPos, "txtUnitDirPos");
			this.txtUnitDirPos.BackgroundImage = null;
			this.txtUnitDirPos.Name = "txtUnitDirPos";
			this.toolTip.SetToolTip(this.txtUnitDirPos, resources.GetString("txtUnitDirPos.ToolTip"));
			this.txtUnitDirPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnit_KeyDown);
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.label5.Name = "label5";
			this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// txtUnitAngle
			// 
			this.txtUnitAngle.AccessibleDescription = null;
			this.txtUnitAngle.AccessibleName = null;
			resources.ApplyResources(this.txtUnitAngle, "txtUnitAngle");
			this.txtUnitAngle.BackgroundImage = null;
			this.txtUnitAngle.Name = "txtUnitAngle";
			this.toolTip.SetToolTip(this.txtUnitAngle, resources.GetString("txtUnitAngle.ToolTip"));
			this.txtUnitAngle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnit_KeyDown);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// txtUnitAccel
			// 
			this.txtUnitAccel.AccessibleDescription = null;
			this.txtUnitAccel.AccessibleName = null;
			resources.ApplyResources(this.txtUnitAccel, "txtUnitAccel");
			this.txtUnitAccel.BackgroundImage = null;
			this.txtUnitAccel.Name = "txtUnitAccel";
			this.toolTip.SetToolTip(this.txtUnitAccel, resources.GetString("txtUnitAccel.ToolTip"));
			this.txtUnitAccel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnit_KeyDown);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.label2.Name = "label2";
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// txtUnitAngleVel
			// 
			this.txtUnitAngleVel.AccessibleDescription = null;
			this.txtUnitAngleVel.AccessibleName = null;
			resources.ApplyResources(this.txtUnitAngleVel, "txtUnitAngleVel");
			this.txtUnitAngleVel.BackgroundImage = null;
			this.txtUnitAngleVel.Name = "txtUnitAngleVel";
			this.toolTip.SetToolTip(this.txtUnitAngleVel, resources.GetString("txtUnitAngleVel.ToolTip"));
			this.txtUnitAngleVel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnit_KeyDown);
			// 
			// groupBox7
			// 
			this.groupBox7.AccessibleDescription = null;
			this.groupBox7.AccessibleName = null;
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.BackgroundImage = null;
			this.groupBox7.Controls.Add(this.btnRef);
			this.groupBox7.Controls.Add(this.txtXFilePath);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip"));
			// 
			// btnRef
			// 
			this.btnRef.AccessibleDescription = null;
			this.btnRef.AccessibleName = null;
			resources.ApplyResources(this.btnRef, "btnRef");
			this.btnRef.BackgroundImage = null;
			this.btnRef.Font = null;
			this.btnRef.Name = "btnRef";
			this.toolTip.SetToolTip(this.btnRef, resources.GetString("btnRef.ToolTip"));
			this.btnRef.UseVisualStyleBackColor = true;
			this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
			// 
			// txtXFilePath
			// 
			this.txtXFilePath.AccessibleDescription = null;
			this.txtXFilePath.AccessibleName = null;
			resources.ApplyResources(this.txtXFilePath, "txtXFilePath");
			this.txtXFilePath.BackgroundImage = null;
			this.txtXFilePath.Name = "txtXFilePath";
			this.toolTip.SetToolTip(this.txtXFilePath, resources.GetString("txtXFilePath.ToolTip"));
			// 
			// groupBox8
			// 
			this.groupBox8.AccessibleDescription = null;
			this.groupBox8.AccessibleName = null;
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.BackgroundImage = null;
			this.groupBox8.Controls.Add(this.btnRefGoolEarth);
			this.groupBox8.Controls.Add(this.txtGoolEarth);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox8, resources.GetString("groupBox8.ToolTip"));
			// 
			// btnRefGoolEarth
			// 
			this.btnRefGoolEarth.AccessibleDescription = null;
			this.btnRefGoolEarth.AccessibleName = null;
			resources.ApplyResources(this.btnRefGoolEarth, "btnRefGoolEarth");
			this.btnRefGoolEarth.BackgroundImage = null;
			this.btnRefGoolEarth.Font = null;
			this.btnRefGoolEarth.Name = "btnRefGoolEarth";
			this.toolTip.SetToolTip(this.btnRefGoolEarth, resources.GetString("btnRefGoolEarth.ToolTip"));
			this.btnRefGoolEarth.UseVisualStyleBackColor = true;
			this.btnRefGoolEarth.Click += new System.EventHandler(this.btnRefGoolEarth_Click);
			// 
			// txtGoolEarth
			// 
			this.txtGoolEarth.AccessibleDescription = null;
			this.txtGoolEarth.AccessibleName = null;
			resources.ApplyResources(this.txtGoolEarth, "txtGoolEarth");
			this.txtGoolEarth.BackgroundImage = null;
			this.txtGoolEarth.Name = "txtGoolEarth";
			this.toolTip.SetToolTip(this.txtGoolEarth, resources.GetString("txtGoolEarth.ToolTip"));
			// 
			// groupBox9
			// 
			this.groupBox9.AccessibleDescription = null;
			this.groupBox9.AccessibleName = null;
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.BackgroundImage = null;
			this.groupBox9.Controls.Add(this.btnRefKMLFile);
			this.groupBox9.Controls.Add(this.txtKMLFile);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox9, resources.GetString("groupBox9.ToolTip"));
			// 
			// btnRefKMLFile
			// 
			this.btnRefKMLFile.AccessibleDescription = null;
			this.btnRefKMLFile.AccessibleName = null;
			resources.ApplyResources(this.btnRefKMLFile, "btnRefKMLFile");
			this.btnRefKMLFile.BackgroundImage = null;
			this.btnRefKMLFile.Font = null;
			this.btnRefKMLFile.Name = "btnRefKMLFile";
			this.toolTip.SetToolTip(this.btnRefKMLFile, resources.GetString("btnRefKMLFile.ToolTip"));
			this.btnRefKMLFile.UseVisualStyleBackColor = true;
			this.btnRefKMLFile.Click += new System.EventHandler(this.btnRefKMLFile_Click);
			// 
			// txtKMLFile
			// 
			this.txtKMLFile.AccessibleDescription = null;
			this.txtKMLFile.AccessibleName = null;
			resources.ApplyResources(this.txtKMLFile, "txtKMLFile");
			this.txtKMLFile.BackgroundImage = null;
			this.txtKMLFile.Name = "txtKMLFile";
			this.toolTip.SetToolTip(this.txtKMLFile, resources.GetString("txtKMLFile.ToolTip"));
			// 
			// groupBox10
			// 
			this.groupBox10.AccessibleDescription = null;
			this.groupBox10.AccessibleName = null;
			resources.ApplyResources(this.groupBox10, "groupBox10");
			this.groupBox10.BackgroundImage = null;
			this.groupBox10.Controls.Add(this.cmbUTC);
			this.groupBox10.Controls.Add(this.numUTC);
			this.groupBox10.Controls.Add(this.label7);
			this.groupBox10.Font = null;
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox10, resources.GetString("groupBox10.ToolTip"));
			// 
			// cmbUTC
			// 
			this.cmbUTC.AccessibleDescription = null;
			this.cmbUTC.AccessibleName = null;
			resources.ApplyResources(this.cmbUTC, "cmbUTC");
			this.cmbUTC.BackgroundImage = null;
			this.cmbUTC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUTC.Items.AddRange(new object[] {
            resources.GetString("cmbUTC.Items"),
            resources.GetString("cmbUTC.Items1")});
			this.cmbUTC.Name = "cmbUTC";
			this.toolTip.SetToolTip(this.cmbUTC, resources.GetString("cmbUTC.ToolTip"));
			// 
			// numUTC
			// 
			this.numUTC.AccessibleDescription = null;
			this.numUTC.AccessibleName = null;
			resources.ApplyResources(this.numUTC, "numUTC");
			this.numUTC.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.numUTC.Name = "numUTC";
			this.toolTip.SetToolTip(this.numUTC, resources.GetString("numUTC.ToolTip"));
			this.numUTC.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numUTC.ValueChanged += new System.EventHandler(this.numUTC_ValueChanged);
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.label7.Name = "label7";
			this.toolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// folderBrowserDialog
			// 
			resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
			this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// COMSettingDlg
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox10);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.grpDirVelocity);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnEnd);
			this.Controls.Add(this.btnSave);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "COMSettingDlg";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.COMSettingDlg_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.grpDirVelocity.ResumeLayout(false);
			this.grpDirVelocity.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUTC)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region btnSave_Click クリックイベント
		/// <summary>
		/// 保存ボタンを押したときの処理
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 object型
		/// 送信元の電文データ
		/// </param>
		/// <param name="e">
		/// <b>EventArgs</b>型 EventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Stays 0 if no protocol radio is checked.
			ushort nRes = 0;

			// Answering No leaves every setting and the form untouched.
			if (MessageBox.Show(Properties.Resources.ENVSET_MSG01_M,
				Properties.Resources.ENVSET_MSG01_H,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (rdoBIN50.Checked == true)
				{
					nRes = (ushort)Protocol.BIN50;
				}
				else if (rdoBIN100.Checked == true)
				{
					nRes = (ushort)Protocol.BIN100;
				}
				else if (rdoRAW200.Checked == true)
				{
					nRes = (ushort)Protocol.RAW200;
				}

				// Takes the combo's text; this is an empty string when no ports were found at
				// load.
				Properties.Settings.Default.COMPort = this.cmbComPort.Text;
				Properties.Settings.Default.ProductType = nRes;
				// Also switches the running protocol at once, not just the stored value.
				IMUDef.ProtocolType = (Protocol)nRes;
				// A CultureInfo prints as its name, such as "ja-JP", which is the form compared at
				// load. With no item selected, the stored language stays.
				if (this.cmbLang.SelectedItem != null) Properties.Settings.Default.SelectLanguage = this.cmbLang.SelectedItem.ToString();
				// Roll 0 means clockwise and 1 counter-clockwise; load maps 0 back to rdoCW and
				// any other value to rdoCCW.
				if (rdoCW.Checked == true) Properties.Settings.Default.Roll = 0;
				else Properties.Settings.Default.Roll = 1;
				Properties.Settings.Default.VelocityLSB = rdomm_sec.Checked;
				Properties.Settings.Default.Bluetooth = this.chkUnitType.Checked;
				// An empty KML box keeps the stored folder, while an empty Google Earth box clears
				// its stored path.
				if(this.txtKMLFile.Text.Length > 0) Properties.Settings.Default.KMLFilePath = this.txtKMLFile.Text;
				if (this.txtGoolEarth.Text.Length > 0) Properties.Settings.Default.GoolEarthPath = this.txtGoolEarth.Text;
				else Properties.Settings.Default.GoolEarthPath = "";

				//UTC時差 
				if (this.cmbUTC.SelectedIndex == 0 || this.cmbUTC.SelectedIndex == -1) {
					// Index -1, which numUTC_ValueChanged sets when the offset is 0, is treated
					// like the positive entry. Example: index 1 with numUTC 9 stores UTC = -9.
					Properties.Settings.Default.UTC = (int)this.numUTC.Value;
				}
				else if (this.cmbUTC.SelectedIndex == 1) {
					Properties.Settings.Default.UTC = (int)(this.numUTC.Value * -1);
				}

				// Persists everything, including unit values committed earlier with Enter and
				// paths picked with the browse buttons.
				Properties.Settings.Default.Save();

				// Yes tells the caller that settings were saved; btnEnd closes with OK instead.
				this.DialogResult = DialogResult.Yes;
				this.Close();
			}

		}
		#endregion

		#region COMSettingDlg_Load Formロードイベント
		/// <summary>
		/// Formのロード時の処理
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 object型
		/// 送信元の電文データ
		/// </param>
		/// <param name="e">
		/// <b>EventArgs</b>型 EventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void COMSettingDlg_Load(object sender, EventArgs e)
		{
			bool IsPort = false;

			// The combo holds CultureInfo objects, shown by name. Index 0 is ja-JP and index 1 is
			// en-US; any other stored value leaves nothing selected.
			CultureInfo[] cultures = {
									 new CultureInfo("ja-JP"),	// 日本語
									 new CultureInfo("en-US")	// 英語
								  };
			this.cmbLang.Items.AddRange(cultures);

			if (Properties.Settings.Default.SelectLanguage == "ja-JP") cmbLang.SelectedIndex = 0;
			else if (Properties.Settings.Default.SelectLanguage == "en-US") cmbLang.SelectedIndex = 1;

			// 存在しているCOMポートを取得する
			string[] sPortNameAry = SerialPort.GetPortNames();
			// With no ports the combo stays empty and the stored port is left as it is.
			if (sPortNameAry.Length > 0)
			{
				foreach (string sPortName in sPortNameAry)
				{
					string sTempPortName = "";
					// Only the last character is checked; a non-digit is cut off. Example: "COM3x"
					// becomes "COM3" and "COM12" is kept. A trailing '\0' trims to an empty array,
					// so it is also removed.
					string sTmpPort = sPortName.Substring(sPortName.Length - 1, 1);
					char[] cChar = sTmpPort.TrimEnd('\0').ToCharArray();
					if (cChar.Length > 0 && cChar[0] >= '0' && cChar[0] <= '9')
					{
						sTempPortName = sPortName;
					}
					else
					{
						sTempPortName = sPortName.Substring(0, sPortName.Length - 1);
					}
					this.cmbComPort.Items.Add(sTempPortName);
					// A listed name equal to the stored port restores the earlier choice.
					if (sTempPortName == Properties.Settings.Default.COMPort)
					{
						this.cmbComPort.Text = sTempPortName;
						IsPort = true;
					}
				}
				// ポート番号がない場合は0番目のポートを選択する
				if (IsPort == false)
				{
					// An unknown stored port is cleared and persisted immediately, and the first
					// port is shown. The empty value stays stored unless the user saves.
					Properties.Settings.Default.COMPort = "";
					Properties.Settings.Default.Save();
					this.cmbComPort.SelectedIndex = 0;
				}
			}
			// 製品の機種を取得
			switch ((Protocol)Properties.Settings.Default.ProductType)
			{
				// An unrecognised ProductType falls back to BIN50. When the checked radio changes,
				// rdoFormat_CheckedChanged sets whether grpDirVelocity is enabled.
				case Protocol.BIN50:	// BIN50
					this.rdoBIN50.Checked = true;
					break;
				case Protocol.BIN100:		// BIN100
					this.rdoBIN100.Checked = true;
					break;
				case Protocol.RAW200:	// RAW200
					this.rdoRAW200.Checked = true;
					break;
				default:
					this.rdoBIN50.Checked = true;
					break;
			}

			if (Properties.Settings.Default.Roll == 0)
			{ // 右回転
				this.rdoCW.Checked = true;
			}
			else
			{ // 左回転
				this.rdoCCW.Checked = true;
			}
			// 単位系
			this.txtUnitAngleVel.Text = Properties.Settings.Default.VelocityUnit.ToString();
			this.txtUnitAccel.Text = Properties.Settings.Default.AccelerationUnit.ToString();
			this.txtUnitAngle.Text = Properties.Settings.Default.AngleUnit.ToString();
			this.txtUnitDirVel.Text = Properties.Settings.Default.DirectionVelocityUnit.ToString();
			this.txtUnitDirPos.Text = Properties.Settings.Default.DirectionPositionUnit.ToString();
			this.rdomm_sec.Checked = Properties.Settings.Default.VelocityLSB;
			this.chkUnitType.Checked = Properties.Settings.Default.Bluetooth;

			// RAW200の注意メッセージ
			this.toolTip.SetToolTip(this.rdoRAW200, Properties.Resources.COMSETNOTEMSG);
			// The X file path is shown even when empty, unlike the KML and Google Earth paths
			// below.
			this.txtXFilePath.Text = Properties.Settings.Default.XFile;
			if(Properties.Settings.Default.KMLFilePath.Length > 0) this.txtKMLFile.Text = Properties.Settings.Default.KMLFilePath;
			if (Properties.Settings.Default.GoolEarthPath.Length > 0) this.txtGoolEarth.Text = Properties.Settings.Default.GoolEarthPath;

			//UTC時差
			if (Properties.Settings.Default.UTC > 0) { 
				// The sign chooses the combo entry and numUTC holds the magnitude. Example: -5
				// gives index 1 and value 5. Zero leaves the combo unselected. numUTC accepts only
				// 0 to 24, so a larger magnitude cannot be assigned.
				this.cmbUTC.SelectedIndex = 0;
			}
			else if (Properties.Settings.Default.UTC < 0) {
				this.cmbUTC.SelectedIndex = 1;
			}
			this.numUTC.Value = Math.Abs(Properties.Settings.Default.UTC);
		}
		#endregion

		#region btnRef_Click Xファイル参照ボタン押下イベント
		/// <summary>
		/// Xファイル参照ボタン押下イベント
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 object型
		/// 送信元の電文データ
		/// </param>
		/// <param name="e">
		/// <b>EventArgs</b>型 EventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void btnRef_Click(object sender, EventArgs e)
		{
			this.openFileDialog.Filter = Properties.Resources.XFile_Filter;
			this.openFileDialog.Title = Properties.Resources.EXCEL_FILE_OPEN_Title;
			// Starts browsing in the folder of the stored X file.
			this.openFileDialog.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.XFile);
			if (DialogResult.Cancel != this.openFileDialog.ShowDialog())
			{
				this.txtXFilePath.Text = this.openFileDialog.FileName;
				// Goes into settings at once; it is persisted only when Save() is called.
				Properties.Settings.Default.XFile = this.openFileDialog.FileName;
			}
		}
		#endregion

		#region btnRefGoolEarth_Click GoolEarth参照ボタン押下イベント
		/// <summary>
		/// GoolEarth参照ボタン押下イベント
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 object型
		/// 送信元の電文データ
		/// </param>
		/// <param name="e">
		/// <b>EventArgs</b>型 EventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void btnRefGoolEarth_Click(object sender, EventArgs e) {
			string sFolder = "";

			this.openFileDialog.Filter = Properties.Resources.APP_Filter;
			this.openFileDialog.Title = Properties.Resources.EXCEL_FILE_OPEN_Title;

			// Starts in the folder of the stored application path, or in Program Files when none
			// is stored.
			if(Properties.Settings.Default.GoolEarthPath.Length > 0) sFolder = Path.GetDirectoryName(Properties.Settings.Default.GoolEarthPath);
			else sFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			this.openFileDialog.InitialDirectory =sFolder;

			// Any result other than Cancel is taken as a selection.
			if (DialogResult.Cancel != this.openFileDialog.ShowDialog()) {
				this.txtGoolEarth.Text = this.openFileDialog.FileName;
				Properties.Settings.Default.GoolEarthPath = this.openFileDialog.FileName;
			}
		}
		#endregion

		#region btnRefKMLFile_Click KMLファイル参照ボタン押下イベント
		/// <summary>
		/// KMLファイル保存フォルダ参照
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 object型
		/// 送信元の電文データ
		/// </param>
		/// <param name="e">
		/// <b>EventArgs</b>型 EventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void btnRefKMLFile_Click(object sender, EventArgs e)
		{
			this.folderBrowserDialog.Description = Properties.Resources.FOLDER_OPEN_Title;

			// Opens at the stored KML folder, or at the user's Personal (documents) folder.
			if (Properties.Settings.Default.KMLFilePath.Length > 0) this.folderBrowserDialog.SelectedPath = Properties.Settings.Default.KMLFilePath;
			else this.folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			// Only OK is accepted here, unlike the file browse handlers.
			if (DialogResult.OK == this.folderBrowserDialog.ShowDialog())
			{
				this.txtKMLFile.Text = this.folderBrowserDialog.SelectedPath;
				Properties.Settings.Default.KMLFilePath = this.txtKMLFile.Text;
			}


		}
		#endregion

		#region btnEnd_Click 終了ボタン押下イベント
		/// <summary>
		/// 終了ボタン押下イベント
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 object型
		/// 送信元の電文データ
		/// </param>
		/// <param name="e">
		/// <b>EventArgs</b>型 EventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void btnEnd_Click(object sender, EventArgs e)
		{
			// Closes without writing the controls back, but settings changed in memory by Enter or
			// browsing remain changed.
			this.Close();
		}
		#endregion

		#region rdoFormat_CheckedChanged プロトコルチェック変更時
		/// <summary>
		/// プロトコルチェック変更時
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 object型
		/// 送信元の電文データ
		/// </param>
		/// <param name="e">
		/// <b>EventArgs</b>型 EventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void rdoFormat_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by the three protocol radios. Each selection change fires this event for both
			// the radio being unchecked and the one being checked.
			RadioButton rdo = sender as RadioButton;

			if (rdo != null)
			{
				// Only the newly checked radio acts, so the unchecked one cannot undo the result.
				if (rdo.Checked == true)
				{
					if (rdo.Name.Equals(this.rdoRAW200.Name))
					{
						// RAW200 disables the velocity unit choice; BIN50 and BIN100 enable it.
						this.grpDirVelocity.Enabled = false;
					}
					else
					{
						this.grpDirVelocity.Enabled = true;
					}
				}
			}
		}
		#endregion

		#region txtUnit_KeyDown テキストボックスキー押下時
		/// <summary>
		/// テキストボックスキー押下時
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 object型
		/// 送信元の電文データ
		/// </param>
		/// <param name="e">
		/// <b>KeyEventArgs</b>型 KeyEventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void txtUnit_KeyDown(object sender, KeyEventArgs e)
		{
			int val = 0;
			// The cast holds because this handler is attached only to the five unit text boxes.
			TextBox txt = (TextBox)sender;

			// Only a plain Return with no modifier key commits the value.
			if (e.KeyData == Keys.Return)
			{
				// The normal look is restored before validation, so invalid text also loses the
				// red bold style.
				TextBoxForeColorEnterChanged(txt);
				if (CheckValue(txt, out val))
				{
					// The sender is matched by control Name to pick which unit setting receives
					// the parsed value.
					if (txt.Name.Equals(this.txtUnitAngleVel.Name))
					{
						Properties.Settings.Default.VelocityUnit = val;
					}
					else if (txt.Name.Equals(this.txtUnitAccel.Name))
					{
						Properties.Settings.Default.AccelerationUnit = val;
					}
					else if (txt.Name.Equals(this.txtUnitAngle.Name))
					{
						Properties.Settings.Default.AngleUnit = val;
					}
					else if (txt.Name.Equals(this.txtUnitDirPos.Name))
					{
						Properties.Settings.Default.DirectionPositionUnit = val;
					}
					else if (txt.Name.Equals(this.txtUnitDirVel.Name))
					{
						Properties.Settings.Default.DirectionVelocityUnit = val;
					}
				}
				else
				{
					// RETURNキーによる文字選択の解除イベントをキャンセル
					e.Handled = true;
				}
			}
			else
			{
				// Any other key, including arrows and Tab, marks the box as edited but not yet
				// committed.
				InputForeColorChanged(txt);
			}
		}
		#endregion

		#region  CheckValue テキストコントロールの数値チェック
		///<summary>テキストコントロールの数値チェック</summary>
		/// <param name="_mtxt"><b>TextBox</b>型 チェック対象のテキストボックス</param>
		/// <retutrn><b>bool</b>型 チェック結果</retutrn>
		private bool CheckValue(TextBox _mtxt, out int _val)
		{
			bool bRet = true;

			// int.TryParse also sets this to 0 when parsing fails.
			_val = 0;
			// 数値変換に失敗したらエラー表示
			if (int.TryParse(_mtxt.Text, out _val) == false)
			{
				// Input such as "12a" fails here. " -12 " is accepted because TryParse allows a
				// sign and surrounding spaces.
				MessageBox.Show("入力が不正です。", "入力エラー",
				 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Selecting all lets the user retype the rejected value at once.
				_mtxt.SelectAll();
				bRet = false;
			}
			return bRet;
		}
		#endregion

		#region TextBoxForeColorChanged テキストボックスフォーカスセットの文字色変更
		///<summary>テキストボックスフォーカスセットの文字色変更</summary>
		/// <param name="_txt"><b>TextBox</b>型 txtUnit タグが付いているテキストボックス</param>
		private void TextBoxForeColorEnterChanged(TextBox _txt)
		{
			_txt.ForeColor = System.Drawing.SystemColors.WindowText;
			_txt.Font = DefFont;
		}
		#endregion

		#region InputForeColorChanged キー入力中の文字色変更
		///<summary>キー入力中の文字色変更</summary>
		/// <param name="_txt"><b>TextBox</b>型 txtUnit タグが付いているテキストボックス</param>
		private void InputForeColorChanged(TextBox _txt)
		{
			_txt.ForeColor = System.Drawing.Color.Red;
			_txt.Font = EditFont;
		}
		#endregion

		#region numUTC_ValueChanged 数値変更イベント
		/// <summary>
		/// 数値変更イベント
		/// </summary>
		/// <param name="sender">
		/// <b>Object</b>型 Object型
		/// 送信元の情報
		/// </param>
		/// <param name="e">
		/// <b>EventArgs</b>型 EventArgs型
		/// 送信元からのイベントデータ
		/// </param>
		private void numUTC_ValueChanged(object sender, EventArgs e)
		{
			// Zero has no direction, so the sign selection is cleared; btnSave_Click then stores a
			// positive 0.
			if (this.numUTC.Value == 0) {
				this.cmbUTC.SelectedIndex = -1;
			}
		}
		#endregion
	}
}
