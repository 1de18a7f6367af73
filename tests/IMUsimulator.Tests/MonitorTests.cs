/*
 * Tests cover the monitor windows that the main menu opens, with samples arriving from a
 * DeviceEnd. Run starts output with command 0x01,0 and sets the matching IMUDef monitor flag, and
 * Stop sends 0x02, clears the flag and freezes the labels. The reset items reopen a closed port
 * before sending their commands. The 3D test calls Monitor3DDraw directly and reads its private
 * Direct3D device through reflection to check the world transform.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IMUsimulator.Properties;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace IMUsimulator.Tests
{
    /// <summary>The 2D, velocity and 3D monitors and the reset buttons, as the main window runs them.</summary>
    public class MonitorTests
    {
        [Fact]
        public void SampleReachesThe2DMonitorUntilStop()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                try
                {
                    // Discards the start-up stop command so that the next ReadCommand returns what
                    // Run sends.
                    device.ReadCommand();
                    Ui.Click(main, main.menuMain, "Monitor");
                    Real2DMonitorForm monitor = main.MdiChildren.OfType<Real2DMonitorForm>().Single();
                    // Run asks for the version first, so an answer must be ready or Run would wait
                    // on its timeout.
                    device.AnswerVersion();
                    Ui.Click(main, main.menuMain, "Run");
                    Assert.True(IMUDef.Is2DMonitor);
                    Assert.Equal(new byte[] { 0x01, 0 }, device.ReadCommand());

                    Sample s = new Sample { Counter = 3, GpsTime = 3600000, Lat = 355000000 };
                    s.Att[0] = 1234;
                    device.Send(0x10, s.Bytes());
                    Label roll = Ui.Get<Label>(monitor, "lblRoll");
                    // Att 1234 appears as "12.34", raw GpsTime 3600000 as "10:00:00.000", and
                    // latitude 355000000 as "35.5000000" with seven decimals.
                    Assert.True(Ui.PumpUntil(() => roll.Text == "12.34"));
                    Assert.Equal("10:00:00.000", Ui.Get<Label>(monitor, "lblGPSTime").Text);
                    Assert.Equal("35.5000000", Ui.Get<Label>(monitor, "lblLatitude").Text);

                    Ui.Click(main, main.menuMain, "Stop");
                    Assert.False(IMUDef.Is2DMonitor);
                    Assert.Equal(new byte[] { 0x02 }, device.ReadCommand());
                    s.Att[0] = 500;
                    device.Send(0x10, s.Bytes());
                    // After Stop the new roll of 500 must not reach the label, so the label still
                    // reads "12.34".
                    Ui.Pump(300);
                    Assert.Equal("12.34", roll.Text);
                }
                finally { main.Close(); }
            }
        }

        [Fact]
        public void ResetsOpenThePortAndReachTheDevice()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                try
                {
                    device.ReadCommand();
                    Ui.Click(main, main.menuMain, "Monitor");
                    // The port is closed first so the test shows that a_Reset opens it again
                    // before sending 0x04.
                    MainForm.sc.SerialPortClose();
                    Ui.Click(main, main.menuMain, "a_Reset");
                    Assert.True(MainForm.sc.IsOpen());
                    Assert.Equal(new byte[] { 0x04 }, device.ReadCommand());
                    // OffsetCancel uses the port that is already open and sends 0x06.
                    Ui.Click(main, main.menuMain, "OffsetCancel");
                    Assert.Equal(new byte[] { 0x06 }, device.ReadCommand());
                }
                finally { main.Close(); }
            }
        }

        [Fact]
        public void VelocityUnitSettingChangesTheVelocityShown()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                try
                {
                    Ui.Call(main, "btnVelocityMonitor_Click");
                    VelocitymonitorForm monitor = main.MdiChildren.OfType<VelocitymonitorForm>().Single();
                    device.AnswerVersion();
                    Ui.Click(main, main.menuMain, "Run");
                    Assert.True(IMUDef.IsVelocity);
                    Label x = Ui.Get<Label>(monitor, "lblX");
                    Sample s = new Sample();
                    s.DirVel[0] = 10250;
                    device.Send(0x10, s.Bytes());
                    // DirVel 10250 is shown in m/s with three decimals by default, and the same
                    // raw value is shown unscaled in mm/s once VelocityLSB is true.
                    Assert.True(Ui.PumpUntil(() => x.Text == "10.250 m/s"));

                    // The unit setting is read for each sample, so no reconfiguration call is
                    // needed before the next frame.
                    Settings.Default.VelocityLSB = true;
                    device.Send(0x10, s.Bytes());
                    Assert.True(Ui.PumpUntil(() => x.Text == "10250 mm/s"));
                }
                finally
                {
                    Settings.Default.VelocityLSB = false;
                    main.Close();
                }
            }
        }

        [Fact]
        public void MainLoopTurnsTheWorldByTheAttitude()
        {
            MainForm main = Ui.StartMain("none");
            var boxes = Ui.Answer(DialogResult.OK);
            Monitor3DDraw draw = new Monitor3DDraw();
            try
            {
                Monitor3DForm form = new Monitor3DForm(main) { MdiParent = main };
                Settings.Default.XFile = "no such model.x";
                // A model file that cannot be found makes initialization fail with exactly one
                // message box.
                Assert.False(draw.InitializeApplication(form));
                Assert.Single(boxes);

                // The model is loaded from the test's output directory.
                Settings.Default.XFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "airplane 2.x");
                Assert.True(draw.InitializeApplication(form));
                IMUDef.IMUData.attang.Rool = 30;
                IMUDef.IMUData.attang.Pitch = 10;
                IMUDef.IMUData.attang.Azimuth = 90;
                draw.MainLoop();
                // The device field is private, so reflection is the only way to read the world
                // transform after MainLoop has drawn a frame.
                Device device = (Device)typeof(Monitor3DDraw).GetField("device", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(draw);
                Matrix w = device.Transform.World;
                // The nose (model +Z) points east and 10 degrees up; the right wing (+X) is 30 degrees down.
                double rad = Math.PI / 180;
                Assert.Equal(Math.Cos(10 * rad), w.M31, 4);
                Assert.Equal(Math.Sin(10 * rad), w.M32, 4);
                Assert.Equal(0, w.M33, 4);
                Assert.Equal(-Math.Sin(30 * rad) * Math.Cos(10 * rad), w.M12, 4);
            }
            finally
            {
                draw.Dispose();
                Settings.Default.XFile = "airplane 2.x";
                main.Close();
            }
        }
    }
}
