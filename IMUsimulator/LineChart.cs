/*
 * Paints eleven series as polylines over a grid: three axes each of acceleration, angular velocity
 * and attitude angle, plus GPS altitude and GPS velocity, all taken from public lists the caller
 * fills. Each series spaces its points evenly across the width and maps each value to y by a
 * per-kind step per division, clamped to the top and bottom edges. Painting is limited to the part
 * of the clip rectangle that is visible through every parent, and only points in that range are
 * drawn, so a very wide control stays cheap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IMUsimulator
{
    /// <summary>
    /// 折れ線グラフ。点 i は x = i * Width / XSacle に描く。
    /// 縦方向は Scale と同じ目盛（YSacle 分割、1目盛 = 種類ごとのステップ値、中央 = 0）。
    /// </summary>
    public class LineChart : Control
    {
        // 1目盛の値（RealGraphFrom が Scale.Step に与える値と同じ）
        private const float AccStep = 2f;
        /// <summary>
        /// With YSacle 12 the top edge is 6 divisions up, so acceleration reaches 12 there and
        /// angular velocity and angle reach 180.
        /// </summary>
        private const float AngVelStep = 30f;
        private const float AngleStep = 30f;
        private const float AltitudeStep = 50f;
        private const float VelocityStep = 5f;
        /// <summary>
        /// Ten columns give nine interior vertical lines.
        /// </summary>
        private const int VerticalLines = 10;

        /// <summary>
        /// With Width 1000 and XSacle 100, points are 10 px apart.
        /// </summary>
        public float XSacle = 100f;    // 幅全体の点数
        public float YSacle = 12f;     // 縦の目盛数
        public List<Acceleration> ListAcceleration = new List<Acceleration>();
        public List<AxisAngleVelocity> ListAxisAngleVel = new List<AxisAngleVelocity>();
        public List<Angle> ListAngle = new List<Angle>();
        public List<double> ListGPSAltitude = new List<double>();
        public List<double> ListGPSVelocity = new List<double>();

        public LineChart()
        {
            // Opaque means the background is not erased first, so OnPaint fills the clip itself;
            // double buffering avoids flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Opaque, true);
        }

        // 長時間表示の幅 32768 を MaxWidth に収める。Mono(X11/cairo) は幅 32767 前後で
        // 描画できなくなるため。点の間隔とツールチップはどちらも Width から計算されるので整合する。
        private const int MaxWidth = 32700;

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // The width is capped at 32700 whatever the caller sets, while height and position
            // pass through unchanged.
            base.SetBoundsCore(x, y, Math.Min(width, MaxWidth), height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // 長時間表示では幅が大きいので、ClipRectangle のうち親の表示範囲に入る部分だけを描く
            Rectangle clip = Rectangle.Intersect(e.ClipRectangle, this.ClientRectangle);
            // Each parent's client area, mapped into this control's coordinates, narrows the clip.
            // For example, a control at x = -5000 inside an 800-px panel paints only 5000 to 5800.
            for (Control p = this.Parent; p != null; p = p.Parent)
                clip.Intersect(this.RectangleToClient(p.RectangleToScreen(p.ClientRectangle)));
            // When nothing is visible, nothing is painted.
            if (clip.Width <= 0 || clip.Height <= 0)
                return;
            Graphics g = e.Graphics;
            using (Brush back = new SolidBrush(this.BackColor))
                g.FillRectangle(back, clip);
            this.DrawGrid(g, clip);
            this.DrawList(g, clip, this.ListAcceleration.Count, AccStep, Color.Magenta, i => this.ListAcceleration[i].XAxis);
            this.DrawList(g, clip, this.ListAcceleration.Count, AccStep, Color.LimeGreen, i => this.ListAcceleration[i].YAxis);
            this.DrawList(g, clip, this.ListAcceleration.Count, AccStep, Color.Cyan, i => this.ListAcceleration[i].ZAxis);
            this.DrawList(g, clip, this.ListAxisAngleVel.Count, AngVelStep, Color.Magenta, i => this.ListAxisAngleVel[i].XAxis);
            this.DrawList(g, clip, this.ListAxisAngleVel.Count, AngVelStep, Color.LimeGreen, i => this.ListAxisAngleVel[i].YAxis);
            this.DrawList(g, clip, this.ListAxisAngleVel.Count, AngVelStep, Color.Cyan, i => this.ListAxisAngleVel[i].ZAxis);
            this.DrawList(g, clip, this.ListAngle.Count, AngleStep, Color.Magenta, i => this.ListAngle[i].Roll);
            this.DrawList(g, clip, this.ListAngle.Count, AngleStep, Color.LimeGreen, i => this.ListAngle[i].Pitch);
            this.DrawList(g, clip, this.ListAngle.Count, AngleStep, Color.Cyan, i => this.ListAngle[i].Azimuth);
            this.DrawList(g, clip, this.ListGPSAltitude.Count, AltitudeStep, Color.Yellow, i => this.ListGPSAltitude[i]);
            this.DrawList(g, clip, this.ListGPSVelocity.Count, VelocityStep, Color.Orange, i => this.ListGPSVelocity[i]);
        }

        private void DrawGrid(Graphics g, Rectangle clip)
        {
            // h is a float so k * h / YSacle is not integer-divided.
            float h = this.Height;
            using (Pen gridPen = new Pen(Color.FromArgb(64, 64, 64)))
            {
                // YSacle 12 gives 11 horizontal lines; the middle one is drawn over by the gray
                // zero line below.
                for (int k = 1; k < this.YSacle; k++)
                    g.DrawLine(gridPen, clip.Left, k * h / this.YSacle, clip.Right, k * h / this.YSacle);
                for (int k = 1; k < VerticalLines; k++)
                {
                    float x = (float)k * this.Width / VerticalLines;
                    // Only vertical lines inside the clip are drawn.
                    if (x >= clip.Left && x <= clip.Right)
                        g.DrawLine(gridPen, x, 0, x, h);
                }
            }
            g.DrawLine(Pens.Gray, clip.Left, h / 2f, clip.Right, h / 2f);
        }

        /// <summary>
        /// count 個の値を step 値/目盛で描く。クリップ範囲に掛かる点（と両隣の1点）だけを描く。
        /// </summary>
        private void DrawList(Graphics g, Rectangle clip, int count, float step, Color color, Func<int, double> value)
        {
            // A single point cannot form a line, and an XSacle of zero would divide by zero.
            if (count < 2 || this.XSacle <= 0)
                return;
            float dx = this.Width / this.XSacle;    // 点の間隔(px)
            // Rounding outward keeps segments that cross the clip edges. For example, dx 10 and a
            // clip of 95 to 205 give first 9 and last 21.
            int first = Math.Max(0, (int)Math.Floor(clip.Left / dx));
            int last = (int)Math.Min(count - 1, Math.Ceiling(clip.Right / dx));
            // With fewer than two points in range, such as all data lying left of the clip,
            // nothing is drawn.
            if (first >= last)
                return;
            float half = this.Height / 2f;
            // For example, 12 / 2 × 30 = 180.
            float range = this.YSacle / 2f * step;  // 上端の値
            PointF[] pts = new PointF[last - first + 1];
            for (int i = first; i <= last; i++)
            {
                float v = (float)value(i);
                // NaN is drawn on the zero line.
                if (float.IsNaN(v)) v = 0;
                // v / range is clamped to ±1 so out-of-range values lie on the edges. For example,
                // v = 90 and range = 180 with Height 400 give 200 - 0.5 × 200 = 100.
                float y = half - Math.Max(-1f, Math.Min(1f, v / range)) * half;
                // y is capped at Height - 1 so a value clamped to the bottom (y = Height) stays on
                // a visible pixel.
                pts[i - first] = new PointF(i * dx, Math.Min(y, this.Height - 1));
            }
            using (Pen pen = new Pen(color))
                g.DrawLines(pen, pts);
        }
    }
}
