/*
 * Shows a fixed-size progress box for a long export. The caller sets ProgressMaximum, calls
 * ProgressStep once per unit of work, and checks DialogResult between steps. The Cancel button
 * sets DialogResult to Cancel and hides the form rather than closing it, so the caller can still
 * read the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMUsimulator
{
    /// <summary>
    /// Excel 出力中の進捗表示（モードレス）。中止で DialogResult = Cancel になり、呼出し側がそれを見て止める。
    /// </summary>
    public class ProgressMsgForm : Form
    {
        private ProgressBar prgExport = new ProgressBar();

        public ProgressMsgForm()
        {
            Label lblMsg = new Label();
            Button btnCancel = new Button();
            lblMsg.Text = Properties.Resources.Progress_Exporting;
            lblMsg.SetBounds(12, 12, 276, 18);
            this.prgExport.SetBounds(12, 36, 276, 18);
            btnCancel.Text = Properties.Resources.Progress_Cancel;
            btnCancel.SetBounds(108, 64, 84, 26);
            btnCancel.Click += delegate
            {
                this.DialogResult = DialogResult.Cancel;
                this.Hide();
            };
            this.Controls.AddRange(new Control[] { lblMsg, this.prgExport, btnCancel });
            this.Text = Properties.Resources.Progress_Title;
            this.ClientSize = new Size(300, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box there is no close button, which leaves Cancel as the on-screen
            // way to stop.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
        }

        public int ProgressMaximum
        {
            set
            {
                // A maximum below 1 is raised to 1, so an empty export still gets a valid bar;
                // every set restarts the bar at 0.
                this.prgExport.Maximum = Math.Max(1, value);
                this.prgExport.Value = 0;
            }
        }

        public void ProgressStep()
        {
            // Steps beyond the maximum are ignored, because a ProgressBar throws when Value is set
            // above Maximum.
            if (this.prgExport.Value < this.prgExport.Maximum)
                this.prgExport.Value++;
        }
    }
}
