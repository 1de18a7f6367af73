using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using IMUsimulator.Properties;

namespace IMUsimulator
{
    /// <summary>
    /// 2Dモニタ: the attitude as a horizon and a compass, with the attitude and GPS values.
    /// </summary>
    public class Real2DMonitorForm : MonitorForm
    {
        private PictureBox picAttitude;
        private Label lblRoll;
        private Label lblPitch;
        private Label lblAzimuth;
        private Label lblGPSTime;
        private Label lblLatitude;
        private Label lblLongitude;
        private Label lblAltitude;

        public Real2DMonitorForm(MainForm _main) : base(_main)
        {
            this.picAttitude = new PictureBox();
            this.picAttitude.Location = new Point(0, 0);
            this.picAttitude.Size = new Size(480, 240);
            this.picAttitude.BackColor = Color.Black;
            this.picAttitude.Paint += new PaintEventHandler(this.picAttitude_Paint);
            this.Controls.Add(this.picAttitude);

            this.lblRoll = AddValueLabel(Resources.Chart_Rool, 490, 0);
            this.lblPitch = AddValueLabel(Resources.Chart_Pitch, 490, 1);
            this.lblAzimuth = AddValueLabel(Resources.Chart_Azimuthal, 490, 2);
            this.lblGPSTime = AddValueLabel(Resources.Chart_EXCEL_HeaderTitleGPS1, 490, 3);
            this.lblLatitude = AddValueLabel(Resources.Chart_EXCEL_HeaderTitleGPS2, 490, 4);
            this.lblLongitude = AddValueLabel(Resources.Chart_EXCEL_HeaderTitleGPS3, 490, 5);
            this.lblAltitude = AddValueLabel(Resources.Chart_EXCEL_HeaderTitleGPS4, 490, 6);

            this.Text = Resources.Monitor2D_Title;
            this.ClientSize = new Size(700, 240);
        }

        protected override bool Running
        {
            get { return IMUDef.Is2DMonitor; }
            set { IMUDef.Is2DMonitor = value; }
        }

        protected override void ShowIMUData()
        {
            this.lblRoll.Text = IMUDef.IMUData.attang.Rool.ToString("0.00");
            this.lblPitch.Text = IMUDef.IMUData.attang.Pitch.ToString("0.00");
            this.lblAzimuth.Text = IMUDef.IMUData.attang.Azimuth.ToString("0.00");
            // UTCの時刻を時差で現地時刻にする
            double ms = IMUDef.IMUData.GPS.Time + Settings.Default.UTC * 3600000.0;
            ms = ((ms % 86400000.0) + 86400000.0) % 86400000.0;
            this.lblGPSTime.Text = TimeSpan.FromMilliseconds(ms).ToString(@"hh\:mm\:ss\.fff");
            this.lblLatitude.Text = IMUDef.IMUData.GPS.Latitude.ToString("0.0000000");
            this.lblLongitude.Text = IMUDef.IMUData.GPS.Longitude.ToString("0.0000000");
            this.lblAltitude.Text = IMUDef.IMUData.GPS.Altitude.ToString("0.00");
            this.picAttitude.Invalidate();
        }

        // 姿勢の描画: horizon turned by the roll and moved by the pitch, compass needle at the azimuth
        private void picAttitude_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            const int r = 100;
            Rectangle horizon = new Rectangle(20, 20, 2 * r, 2 * r);
            Rectangle compass = new Rectangle(260, 20, 2 * r, 2 * r);

            GraphicsState state = g.Save();
            using (GraphicsPath clip = new GraphicsPath())
            {
                clip.AddEllipse(horizon);
                g.SetClip(clip);
            }
            g.TranslateTransform(20 + r, 20 + r);
            g.RotateTransform((float)-IMUDef.IMUData.attang.Rool);
            // 1度 = 2ピクセル
            float pitch = (float)IMUDef.IMUData.attang.Pitch * 2;
            g.FillRectangle(Brushes.SteelBlue, -2 * r, -3 * r + pitch, 4 * r, 3 * r);
            g.FillRectangle(Brushes.SaddleBrown, -2 * r, pitch, 4 * r, 3 * r);
            g.DrawLine(Pens.White, -2 * r, pitch, 2 * r, pitch);
            g.Restore(state);
            g.DrawLine(new Pen(Color.Yellow, 3), 20 + r - 40, 20 + r, 20 + r + 40, 20 + r);
            g.DrawEllipse(Pens.White, horizon);

            g.DrawEllipse(Pens.White, compass);
            int cx = 260 + r, cy = 20 + r;
            g.DrawString("N", this.Font, Brushes.White, cx - 5, 22);
            g.DrawString("S", this.Font, Brushes.White, cx - 5, 20 + 2 * r - 14);
            g.DrawString("W", this.Font, Brushes.White, 262, cy - 7);
            g.DrawString("E", this.Font, Brushes.White, 260 + 2 * r - 12, cy - 7);
            double az = IMUDef.IMUData.attang.Azimuth * Math.PI / 180;
            g.DrawLine(new Pen(Color.Red, 3), cx, cy, cx + (float)(Math.Sin(az) * (r - 15)), cy - (float)(Math.Cos(az) * (r - 15)));
        }
    }
}
