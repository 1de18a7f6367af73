/*
 * Builds a fixed 180×85 legend panel of three rows inside one group box, each row an Infragistics
 * UltraLabel colour swatch beside a title label, all placed by the shared AddRow. The fields are
 * public and left blank so the owner can fill in text and colours after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace IMUsimulator
{
    /// <summary>
    /// グラフ凡例パネル（3系列）：色見本と系列名。文字と色は RealGraphFrom が設定する。
    /// </summary>
    public class ChartConfigDlg : UserControl
    {
        public GroupBox grpConfig = new GroupBox();
        public Label lblchartTitel1 = new Label();
        public Label lblchartTitel2 = new Label();
        public Label lblchartTitel3 = new Label();
        public UltraLabel lblchartcolor1 = new UltraLabel();
        public UltraLabel lblchartcolor2 = new UltraLabel();
        public UltraLabel lblchartcolor3 = new UltraLabel();

        public ChartConfigDlg()
        {
            // Rows sit 20 px apart at y = 22, 42 and 62. The last title spans 62 to 78, which
            // stays inside the 85-px group box.
            AddRow(this.grpConfig, this.lblchartcolor1, this.lblchartTitel1, 22);
            AddRow(this.grpConfig, this.lblchartcolor2, this.lblchartTitel2, 42);
            AddRow(this.grpConfig, this.lblchartcolor3, this.lblchartTitel3, 62);
            this.grpConfig.SetBounds(0, 0, 180, 85);
            this.Controls.Add(this.grpConfig);
            this.Size = new Size(180, 85);
        }

        /// <summary>
        /// 色見本と系列名の1行を y の位置に置く（ChartConfigGPSDlg と共用）。
        /// </summary>
        internal static void AddRow(GroupBox grp, UltraLabel color, Label title, int y)
        {
            // The 12-px swatch is moved down 2 px so it is centred on the 16-px title (y+2 to y+14
            // against y to y+16). The title starts at x = 48, just after the swatch ends at 40.
            color.SetBounds(12, y + 2, 28, 12);
            title.SetBounds(48, y, 124, 16);
            grp.Controls.Add(color);
            grp.Controls.Add(title);
        }
    }
}
