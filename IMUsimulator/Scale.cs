/*
 * Paints itself fully on every paint and on every resize, with double buffering. OnPaint works out
 * the tick spacing from the control's height and chooses how many ticks to skip between labels so
 * that no text overlaps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMUsimulator
{
    /// <summary>
    /// グラフ横の縦目盛。XSacle 分割、上端 = +XSacle/2*Step、下端 = -XSacle/2*Step。
    /// </summary>
    public class Scale : Control
    {
        public float XSacle = 12f;     // 目盛数
        public float Step = 1f;        // 1目盛の値

        public Scale()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.ForeColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // XSacle is cut to whole ticks, and zero or a negative value draws nothing.
            int div = (int)this.XSacle;
            if (div <= 0)
                return;
            float h = this.Height;
            float pitch = h / div;
            int half = div / 2;
            // 文字が重ならないように、中央(0)から every 目盛ごとにラベルを付ける（every は half の約数）
            int every = 1;
            // The spacing grows until it divides half and puts labels at least 1.5 font heights
            // apart, or until it reaches half. For example, with height 120, 12 ticks (10 px
            // apart) and a 13-px font, 1 fails on spacing and 2 passes, so every second tick is
            // labelled.
            while (every < half && (half % every != 0 || every * pitch < this.Font.Height * 1.5f))
                every++;
            using (Brush brush = new SolidBrush(this.ForeColor))
            using (Pen pen = new Pen(this.ForeColor))
            using (StringFormat fmt = new StringFormat())
            {
                fmt.Alignment = StringAlignment.Far;
                fmt.LineAlignment = StringAlignment.Center;
                g.DrawLine(pen, this.Width - 1, 0, this.Width - 1, h);
                for (int k = 0; k <= div; k++)
                {
                    // The last tick would fall at y = h, just outside the control, so it is pulled
                    // in to h - 1.
                    float y = Math.Min(k * pitch, h - 1);
                    // Counting from the middle tick keeps that tick labelled; labelled ticks are 8
                    // pixels long and the others 4.
                    bool label = (k - half) % every == 0;
                    g.DrawLine(pen, this.Width - (label ? 8 : 4), y, this.Width, y);
                    if (!label)
                        continue;
                    // 上下端の文字は内側に収める
                    float ty = Math.Max(this.Font.Height / 2f, Math.Min(y, h - this.Font.Height / 2f));
                    string text = ((this.XSacle / 2f - k) * this.Step).ToString();
                    g.DrawString(text, this.Font, brush, new RectangleF(0, ty - this.Font.Height, this.Width - 9, this.Font.Height * 2), fmt);
                }
            }
        }
    }
}
