/*
 * Builds a fixed 180×124 group of time-scale inputs: a span choice of 1, 2, 5, 10 or 20, a log
 * time in seconds from 1 to 86400, a long-time check box and a log progress bar. Each change of
 * the check box is passed on through LogLongTimechanged with the new checked state. The caller
 * drives the bar with StartLogLeft, then StepLogLeft for each logged unit, then EndLogLeft.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMUsimulator
{
    /// <summary>
    /// 時間スケール設定：表示時間、ログ時間、長時間表示の切替、ログ残りのプログレスバー。
    /// </summary>
    public class ScaleControl : UserControl
    {
        public delegate void LogLongTime_changed(object sender, bool e);
        public event LogLongTime_changed LogLongTimechanged;

        public GroupBox grpConfig = new GroupBox();
        public ComboBox cmbXscale = new ComboBox();
        public NumericUpDown numLogTime = new NumericUpDown();
        private CheckBox chkLongTime = new CheckBox();
        private ProgressBar prgLog = new ProgressBar();

        public ScaleControl()
        {
            Label lblSpan = new Label();
            Label lblLogTime = new Label();
            lblSpan.Text = Properties.Resources.Scale_Span;
            lblSpan.SetBounds(8, 22, 82, 16);
            this.cmbXscale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbXscale.Items.AddRange(new object[] { "1", "2", "5", "10", "20" });
            // RealGraphFrom_Load は表示前に Text を数値として読むので、ここで選択しておく
            this.cmbXscale.SelectedIndex = 2;
            this.cmbXscale.SetBounds(92, 18, 78, 21);

            lblLogTime.Text = Properties.Resources.Scale_LogTime;
            lblLogTime.SetBounds(8, 49, 82, 16);
            this.numLogTime.Minimum = 1;
            this.numLogTime.Maximum = 86400;   // 24時間
            this.numLogTime.Value = 60;
            this.numLogTime.SetBounds(92, 46, 78, 21);

            this.chkLongTime.Text = Properties.Resources.Scale_LongTime;
            this.chkLongTime.SetBounds(8, 72, 162, 20);
            this.chkLongTime.CheckedChanged += delegate
            {
                // The null check lets the box be toggled while no handler is attached.
                if (this.LogLongTimechanged != null)
                    this.LogLongTimechanged(this, this.chkLongTime.Checked);
            };

            this.prgLog.SetBounds(8, 98, 162, 16);

            this.grpConfig.SetBounds(0, 0, 180, 124);
            this.grpConfig.Controls.AddRange(new Control[] { lblSpan, this.cmbXscale, lblLogTime, this.numLogTime, this.chkLongTime, this.prgLog });
            this.Controls.Add(this.grpConfig);
            this.Size = new Size(180, 124);
        }

        /// <summary>
        /// ログ開始：最大値を設定し、ログ中は時間設定を変更不可にする。
        /// </summary>
        public void StartLogLeft(int max)
        {
            // A maximum below 1 becomes 1 so the bar stays valid; for example, max 0 gives a bar
            // that one step fills.
            this.prgLog.Maximum = Math.Max(1, max);
            this.prgLog.Value = 0;
            this.numLogTime.Enabled = false;
            this.cmbXscale.Enabled = false;
        }

        public void StepLogLeft()
        {
            // Steps past the maximum are ignored, since setting Value above Maximum would throw.
            if (this.prgLog.Value < this.prgLog.Maximum)
                this.prgLog.Value++;
        }

        public void EndLogLeft()
        {
            // The bar is filled at once, so it shows as complete even when fewer steps were taken
            // than the maximum.
            this.prgLog.Value = this.prgLog.Maximum;
        }
    }
}
