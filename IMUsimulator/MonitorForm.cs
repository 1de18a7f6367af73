using System;
using System.Windows.Forms;

namespace IMUsimulator
{
    /// <summary>
    /// モニタ画面の共通処理: the 2D, 3D and velocity monitors start and stop the IMU output the way
    /// RealGraphFrom.ChartStart and CloseSerialProc do, each with its own IMUDef flag.
    /// </summary>
    public abstract class MonitorForm : Form
    {
        protected MainForm main;

        // 実行中フラグ (IMUDef.Is2DMonitor, Is3DMonitor or IsVelocity)
        protected abstract bool Running { get; set; }

        // 受信データの表示
        protected virtual void ShowIMUData()
        {
        }

        protected MonitorForm(MainForm _main)
        {
            this.main = _main;
        }

        // The handlers are added when the form is first shown, so a 3D monitor whose model did not load
        // (never shown) does not answer Run; they are removed again in OnFormClosed.
        protected override void OnLoad(EventArgs e)
        {
            this.main.runbtnClick += new MainForm.RunButton_Click(this._main_runbtnClick);
            this.main.stopbtnClick += new MainForm.StopButton_Click(this._main_stopbtnClick);
            this.main.IMUDataReceviced += new MainForm.IMUData_Receviced(this._main_IMUDataReceviced);
            this.main.protocolchanged += new MainForm.Protocol_changed(this._main_stopbtnClick);
            base.OnLoad(e);
        }

        private void _main_runbtnClick(object sender, EventArgs e)
        {
            if (this.Running)
                return;
            // The output is started only when no other monitor already runs it.
            if (!IMUDef.Is2DMonitor && !IMUDef.Is3DMonitor && !IMUDef.IsGraph && !IMUDef.IsVelocity)
            {
                if (!MainForm.sc.IsOpen() && !MainForm.sc.SerialPortOpen())
                    return;
                if (!this.main.SetIMUSoftwareVerion())
                    return;
                if (!MainForm.sc.DataOutputStart())
                    return;
            }
            this.Running = true;
        }

        private void _main_stopbtnClick(object sender, EventArgs e)
        {
            if (!this.Running)
                return;
            this.Running = false;
            // The output is stopped only when no other monitor still reads it.
            if (!IMUDef.Is2DMonitor && !IMUDef.Is3DMonitor && !IMUDef.IsGraph && !IMUDef.IsVelocity)
            {
                if (!MainForm.sc.DataOutputStop())
                {
                    MessageBox.Show(Properties.Resources.Chart_MonStopMSG05_M, Properties.Resources.Chart_MonStopMSG05_H, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void _main_IMUDataReceviced(object sender, EventArgs e)
        {
            if (this.Running)
                this.ShowIMUData();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // 実行中なら停止
            this._main_stopbtnClick(this, EventArgs.Empty);
            this.main.runbtnClick -= new MainForm.RunButton_Click(this._main_runbtnClick);
            this.main.stopbtnClick -= new MainForm.StopButton_Click(this._main_stopbtnClick);
            this.main.IMUDataReceviced -= new MainForm.IMUData_Receviced(this._main_IMUDataReceviced);
            this.main.protocolchanged -= new MainForm.Protocol_changed(this._main_stopbtnClick);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// 項目名と値のラベルを parent に追加し、値のラベルを返す
        /// </summary>
        protected static Label AddValueLabel(Control parent, string caption, int x, int row)
        {
            Label cap = new Label();
            cap.AutoSize = true;
            cap.Location = new System.Drawing.Point(x, 12 + row * 28);
            cap.Text = caption;
            Label val = new Label();
            val.AutoSize = false;
            val.Size = new System.Drawing.Size(110, 22);
            val.Location = new System.Drawing.Point(x + 90, 10 + row * 28);
            val.BorderStyle = BorderStyle.Fixed3D;
            val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            parent.Controls.Add(cap);
            parent.Controls.Add(val);
            return val;
        }
    }
}
