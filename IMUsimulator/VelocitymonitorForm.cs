/*
 * Shows the X, Y and Z values of IMUDef.IMUData.dirvel in three labels, refreshed by its
 * ShowIMUData override of MonitorForm. Running is kept in the shared IMUDef.IsVelocity flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IMUsimulator.Properties;

namespace IMUsimulator
{
    /// <summary>
    /// Velocityモニタ: the direction velocity X, Y and Z in m/s, or mm/s when Settings.VelocityLSB is set.
    /// </summary>
    public class VelocitymonitorForm : MonitorForm
    {
        private Label lblX;
        private Label lblY;
        private Label lblZ;

        public VelocitymonitorForm(MainForm _main) : base(_main)
        {
            this.lblX = AddValueLabel(this, Resources.Chart_Xaxis, 10, 0);
            this.lblY = AddValueLabel(this, Resources.Chart_Yaxis, 10, 1);
            this.lblZ = AddValueLabel(this, Resources.Chart_Zaxis, 10, 2);
            this.Text = Resources.Velocity_Title;
            this.ClientSize = new Size(270, 100);
        }

        protected override bool Running
        {
            get { return IMUDef.IsVelocity; }
            set { IMUDef.IsVelocity = value; }
        }

        protected override void ShowIMUData()
        {
            // The values are taken as m/s. With VelocityLSB they are multiplied by 1000 and
            // rounded to whole units, so 0.25 shows as "250 mm/s"; without it, it shows as "0.250
            // m/s".
            double scale = 1;
            string format = "0.000 m/s";
            if (Settings.Default.VelocityLSB)
            {
                scale = 1000;
                format = "0 mm/s";
            }
            this.lblX.Text = (IMUDef.IMUData.dirvel.X * scale).ToString(format);
            this.lblY.Text = (IMUDef.IMUData.dirvel.Y * scale).ToString(format);
            this.lblZ.Text = (IMUDef.IMUData.dirvel.Z * scale).ToString(format);
        }
    }
}
