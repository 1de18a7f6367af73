/*
 * Shows the current attitude and GPS values in one window. A picture on the left draws a horizon
 * dial and a compass dial, and a fixed-width column on the right lists roll, pitch, azimuth, local
 * GPS time, latitude, longitude and altitude. It fits into MonitorForm by mapping Running onto the
 * shared IMUDef.Is2DMonitor flag and by overriding ShowIMUData. That override copies the values
 * from IMUDef.IMUData into the labels and then invalidates the picture, so Paint redraws both
 * dials from the same data.
 */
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
            // The picture fills what the value column on the right leaves.
            this.picAttitude = new PictureBox();
            this.picAttitude.Dock = DockStyle.Fill;
            this.picAttitude.BackColor = Color.Black;
            this.picAttitude.Paint += new PaintEventHandler(this.picAttitude_Paint);
            this.picAttitude.Resize += delegate { this.picAttitude.Invalidate(); };
            this.Controls.Add(this.picAttitude);
            Panel values = new Panel();
            values.Dock = DockStyle.Right;
            values.Width = 215;
            // Adding the panel after the picture matters: WinForms docks later-added controls
            // first, so the right column gets its 215 pixels before the Fill picture takes the
            // rest, instead of the picture running under the panel.
            this.Controls.Add(values);

            this.lblRoll = AddValueLabel(values, Resources.Chart_Rool, 5, 0);
            this.lblPitch = AddValueLabel(values, Resources.Chart_Pitch, 5, 1);
            this.lblAzimuth = AddValueLabel(values, Resources.Chart_Azimuthal, 5, 2);
            this.lblGPSTime = AddValueLabel(values, Resources.Monitor2D_GPSTime, 5, 3);
            this.lblLatitude = AddValueLabel(values, Resources.Chart_EXCEL_HeaderTitleGPS2, 5, 4);
            this.lblLongitude = AddValueLabel(values, Resources.Chart_EXCEL_HeaderTitleGPS3, 5, 5);
            this.lblAltitude = AddValueLabel(values, Resources.Chart_EXCEL_HeaderTitleGPS4, 5, 6);

            this.Text = Resources.Monitor2D_Title;
            this.ClientSize = new Size(695, 240);
        }

        /// <summary>
        /// The flag lives in the static IMUDef, not in the form, so anything else that reads IMUDef
        /// sees whether this monitor runs.
        /// </summary>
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
            // This wraps the sum into one day, 0 to 86400000 ms, and the double modulo also
            // handles negative sums. For example, Time 3600000 with UTC -5 gives -14400000, which
            // becomes 72000000 and is shown as 20:00:00.000.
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
            // Two dials side by side, as large as the picture allows
            Size size = this.picAttitude.ClientSize;
            // Each dial gets a quarter of the width on either side of its centre and half the
            // height, less a 20-pixel margin and never below 10. For a 480×240 picture this gives
            // min(120, 120) - 20 = 100.
            int r = Math.Max(10, Math.Min(size.Width / 4, size.Height / 2) - 20);
            int cy = size.Height / 2, hx = size.Width / 4, cx = size.Width * 3 / 4;
            Rectangle horizon = new Rectangle(hx - r, cy - r, 2 * r, 2 * r);
            Rectangle compass = new Rectangle(cx - r, cy - r, 2 * r, 2 * r);

            // The state is saved so that the circular clip and the roll and pitch transforms apply
            // only to the horizon; they are dropped before the outline and the yellow bar are
            // drawn.
            GraphicsState state = g.Save();
            using (GraphicsPath clip = new GraphicsPath())
            {
                clip.AddEllipse(horizon);
                g.SetClip(clip);
            }
            g.TranslateTransform(hx, cy);
            // GDI+ rotates clockwise for positive angles, so a positive roll turns the horizon
            // counter-clockwise on screen.
            g.RotateTransform((float)-IMUDef.IMUData.attang.Rool);
            // 1度 = r/50 ピクセル
            float pitch = (float)IMUDef.IMUData.attang.Pitch * r / 50;
            // The sky and ground rectangles are 4r wide and 3r tall about the rotated centre. They
            // cover the whole clipped circle at any roll while the pitch shift stays within 2r,
            // that is within ±100° of pitch.
            g.FillRectangle(Brushes.SteelBlue, -2 * r, -3 * r + pitch, 4 * r, 3 * r);
            g.FillRectangle(Brushes.SaddleBrown, -2 * r, pitch, 4 * r, 3 * r);
            g.DrawLine(Pens.White, -2 * r, pitch, 2 * r, pitch);
            g.Restore(state);
            // The bar is drawn after Restore, so it stays level at the dial centre as a fixed
            // reference while the horizon turns and shifts.
            g.DrawLine(new Pen(Color.Yellow, 3), hx - 2 * r / 5, cy, hx + 2 * r / 5, cy);
            g.DrawEllipse(Pens.White, horizon);

            g.DrawEllipse(Pens.White, compass);
            g.DrawString("N", this.Font, Brushes.White, cx - 5, cy - r + 2);
            g.DrawString("S", this.Font, Brushes.White, cx - 5, cy + r - 14);
            g.DrawString("W", this.Font, Brushes.White, cx - r + 2, cy - 7);
            g.DrawString("E", this.Font, Brushes.White, cx + r - 12, cy - 7);
            // The azimuth counts clockwise from north at the top. Sin gives the x offset to the
            // right, and cos is subtracted because screen y grows downward, so 90° points the
            // needle at E. The 0.85r length keeps the needle inside the ring.
            double az = IMUDef.IMUData.attang.Azimuth * Math.PI / 180;
            g.DrawLine(new Pen(Color.Red, 3), cx, cy, cx + (float)(Math.Sin(az) * r * 0.85), cy - (float)(Math.Cos(az) * r * 0.85));
        }
    }
}
