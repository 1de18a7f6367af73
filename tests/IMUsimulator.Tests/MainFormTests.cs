/*
 * Tests cover MainForm on its own: opening the configured port at start and closing it on close,
 * decoding the status word into the status bar, the resize layout rule, and the Help, Version and
 * Exit menus. Tests that need no device pass the port name "none". Private handlers such as
 * timerstatus_Tick are called directly, so their results do not depend on the timer firing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IMUsimulator.Properties;
using Xunit;

namespace IMUsimulator.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartOpensThePortOfTheSettingsAndStopsTheOutput()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                try
                {
                    Assert.Equal(DeviceEnd.ProgramPort, Ui.Get<ToolStripStatusLabel>(main, "toolComPort").Text);
                    Assert.True(MainForm.sc.IsOpen());
                    // The first command the form sends after opening the port is the stop command
                    // 0x02.
                    Assert.Equal(new byte[] { 0x02 }, device.ReadCommand());
                }
                finally { main.Close(); }
                // Closing the form closes the shared port that MainForm.sc holds.
                Assert.False(MainForm.sc.IsOpen());
            }
        }

        [Fact]
        public void StatusWordIsDecodedOnTheStatusBar()
        {
            MainForm main = Ui.StartMain("none");
            try
            {
                IMUDef.IMUData.Comm.Counter = 5;
                // Status 0x8083 is decoded as the error GPS_STATUS_MSG02 on a red label, DGPS
                // positioning, NAV mode and PPS off.
                IMUDef.IMUData.Comm.Status = 0x8083;
                // The status bar is filled only while a monitor or the graph is running, and
                // IsGraph stands for that state here.
                IMUDef.IsGraph = true;
                Ui.Call(main, "timerstatus_Tick", main, EventArgs.Empty);
                ToolStripStatusLabel error = Ui.Get<ToolStripStatusLabel>(main, "toolstsError");
                Assert.Equal(Resources.GPS_STATUS_MSG02, error.Text);
                Assert.Equal(Color.Red, error.BackColor);
                Assert.Equal("DGPS", Ui.Get<ToolStripStatusLabel>(main, "toolstsPosit").Text);
                Assert.Equal("NAV", Ui.Get<ToolStripStatusLabel>(main, "toolstsMode").Text);
                Assert.Equal("OFF", Ui.Get<ToolStripStatusLabel>(main, "toolstsPPS").Text);

                // With no monitor running the status bar is blanked.
                IMUDef.IsGraph = false;
                Ui.Call(main, "timerstatus_Tick", main, EventArgs.Empty);
                Assert.Equal(string.Empty, error.Text);
            }
            finally { main.Close(); }
        }

        [Fact]
        public void ResizeFollowsThePanelWidthRule()
        {
            MainForm main = Ui.StartMain("none");
            try
            {
                Panel status = Ui.Get<Panel>(main, "pnlStatus");
                StatusStrip strip = Ui.Get<StatusStrip>(main, "statusStrip");
                main.WindowState = FormWindowState.Normal;
                // At 1700 the strip is as wide as the panel and the panel keeps a height of 28.
                main.Width = 1700;
                Ui.Pump(100);
                Assert.Equal(status.Width, strip.Width);
                Assert.Equal(28, status.Height);
                // At 800 the strip keeps a width of 1625 and the panel grows to 45, which suggests
                // the strip wraps onto a second line.
                main.Width = 800;
                Ui.Pump(100);
                Assert.Equal(1625, strip.Width);
                Assert.Equal(45, status.Height);
            }
            finally { main.Close(); }
        }

        [Fact]
        public void HelpVersionAndExitMenus()
        {
            MainForm main = Ui.StartMain("none");
            var boxes = Ui.Answer(DialogResult.OK);
            Ui.Click(main, main.menuMain, "Help_PDF");
            Assert.Equal(new[] { "Help" }, boxes);

            string about = null;
            // The handler reads the AboutBox's first label and closes the box, so the modal
            // Version dialog returns.
            Ui.OnForm<AboutBox>(f => { about = Ui.All(f).OfType<Label>().First().Text; f.Close(); });
            Ui.Click(main, main.menuMain, "Version");
            Assert.Equal("IMUsimulator", about);

            // Exit disposes the main form, so this test closes it through the menu and needs no
            // finally block.
            Ui.Click(main, main.menuMain, "Exit");
            Assert.True(main.IsDisposed);
        }
    }
}
