/*
 * Builds a one-row legend with the same AddRow layout at y = 22, in a group box of the same 180×85
 * size, so the rows below the first stay empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace IMUsimulator
{
    /// <summary>
    /// GPS グラフ凡例パネル（1系列）。高さは ChartConfigDlg と同じ。
    /// </summary>
    public class ChartConfigGPSDlg : UserControl
    {
        public GroupBox grpConfig = new GroupBox();
        public Label lblchartTitel1 = new Label();
        public UltraLabel lblchartcolor1 = new UltraLabel();

        public ChartConfigGPSDlg()
        {
            ChartConfigDlg.AddRow(this.grpConfig, this.lblchartcolor1, this.lblchartTitel1, 22);
            this.grpConfig.SetBounds(0, 0, 180, 85);
            this.Controls.Add(this.grpConfig);
            this.Size = new Size(180, 85);
        }
    }
}
