/*
 * Tests that open the main window without a device, click menu items by their captions through
 * Ui.Click, and check how the MDI children and the graph window's chart panel change.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace IMUsimulator.Tests
{
    /// <summary>Menu and toolbar clicks through the toolbar stand-in reach the forms' handlers.</summary>
    public class ToolbarTests
    {
        [Fact]
        public void WindowAllCloseClosesTheOpenMonitors()
        {
            // Each test closes its main window in finally, so the next test, which runs serially,
            // starts without leftover windows.
            MainForm main = Ui.StartMain("none");
            try
            {
                Ui.Click(main, main.menuMain, "Monitor");
                Ui.Click(main, main.menuMain, "Graph");
                // Monitor and Graph each add one MDI child, so AllClose must clear exactly two.
                Assert.Equal(2, main.MdiChildren.Length);
                Ui.Click(main, main.menuMain, "AllClose");
                Assert.Empty(main.MdiChildren);
            }
            finally { main.Close(); }
        }

        [Fact]
        public void GraphRowsHideAndOneAlwaysStays()
        {
            MainForm main = Ui.StartMain("none");
            try
            {
                Ui.Click(main, main.menuMain, "Graph");
                RealGraphFrom graph = main.MdiChildren.OfType<RealGraphFrom>().Single();
                TableLayoutPanel charts = Ui.Get<TableLayoutPanel>(graph, "panelChart");
                Control acceleration = Ui.Get<Control>(graph, "lc_Acceleration");
                // All five charts start in the panel, and clicking a checked chart item unchecks
                // it and removes its chart.
                Assert.Equal(5, charts.Controls.Count);

                Ui.Click(graph, graph.menuChart, "Acceleration");
                Assert.False(((StateButtonTool)graph.menuChart.Tools["Acceleration"]).Checked);
                Assert.DoesNotContain(acceleration, charts.Controls.Cast<Control>());
                Assert.Equal(4, charts.Controls.Count);

                // Clicking the other four charts in turn would remove every chart, so the last
                // click, on GPSVeloctiy, must leave that item checked and its chart as the only
                // one in the panel.
                foreach (string key in new[] { "AngleVelocity", "PosAngle", "GPSAltitude", "GPSVeloctiy" })
                    Ui.Click(graph, graph.menuChart, key);
                Assert.True(((StateButtonTool)graph.menuChart.Tools["GPSVeloctiy"]).Checked);
                Assert.Single(charts.Controls.Cast<Control>());
            }
            finally { main.Close(); }
        }
    }
}
