using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMUsimulator
{
    /// <summary>
    /// 3Dモニタ画面: Monitor3DDraw draws the model on this form.
    /// </summary>
    public class Monitor3DForm : MonitorForm
    {
        public Monitor3DForm(MainForm _main) : base(_main)
        {
            this.Text = Properties.Resources.Monitor3D_Title;
            this.ClientSize = new Size(480, 360);
            // Under Mono the MDI child stays Created when the main window closes, which would keep
            // MainForm's drawing loop going.
            _main.FormClosed += delegate { this.Dispose(); };
        }

        protected override bool Running
        {
            get { return IMUDef.Is3DMonitor; }
            set { IMUDef.Is3DMonitor = value; }
        }
    }
}
