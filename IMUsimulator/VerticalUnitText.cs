/*
 * Draws the Title text turned to read bottom to top, in bold white on a gray background. YPoint
 * moves where the text starts along the control's height.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

namespace IMUsimulator
{
    public class VerticalUnitText:System.Windows.Forms.PictureBox
    {
        private string _mtitle = string.Empty;

        public String Title
        {
            get { return _mtitle; }
            set { _mtitle = value; }
        }
        private int _mYpoint;

        public int YPoint
        {
            get { return _mYpoint; }
            set { _mYpoint = value; }
        }

        private System.ComponentModel.IContainer components = null;
         

        public VerticalUnitText()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            this.BackColor = Color.Gray;
            // Sets the origin 3 pixels from the left edge, at half the height plus YPoint, using
            // integer division. For example, a height of 200 and a YPoint of 40 give y = 140.
            pe.Graphics.TranslateTransform(3, (this.Height / 2) + YPoint);
            // After a -90 degree turn, the text runs upward from that origin.
            pe.Graphics.RotateTransform(-90);
            // A new font is made on each paint and disposed of right after drawing.
            using (Font ButtonFont = new Font("Arial", 11, FontStyle.Bold))
                pe.Graphics.DrawString(Title, ButtonFont, Brushes.White,0,0);

            base.OnPaint(pe);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        
    }
}
