/*
 * Tests drive the program's serial reception end to end: a DeviceEnd object sends framed packets
 * into the port that MainForm opens, and the tests pump the UI until IMUDef.IMUData shows the
 * decoded sample. Shared static state (IMUDef, MainForm.sc, Settings.Default) is changed in place,
 * so each test closes its MainForm and resets any setting it altered in a finally block. Commands
 * the program writes to the device are read back through DeviceEnd.ReadCommand. Those commands
 * arrive in order, so a test must consume earlier ones before checking the one it wants.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using IMUsimulator.Properties;
using Xunit;

namespace IMUsimulator.Tests
{
    /// <summary>The serial path: device end -> IMUSerialCommunicationAPI -> MainForm.WndProc -> IMUDef.IMUData.</summary>
    public class CommunicationTests
    {
        [Fact]
        public void SampleArrivesScaled()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                // The form opens DeviceEnd.ProgramPort at start, so the DeviceEnd must already
                // exist when StartMain runs.
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                try
                {
                    // Raw integers are chosen so that each scale factor shows in the assertions
                    // below: latitude 350000000 becomes 35.0 (divided by 1e7), altitude 10050
                    // becomes 100.5 and velocity 3600 becomes 36.0 (each divided by 100).
                    Sample s = new Sample { Counter = 11, Status = 0x0E73, Lat = 350000000, Lon = 1390000000, Alt = 10050, Vel = 3600, Num = 8, Loc = 1, GpsTime = 3600000 };
                    // More scale examples: AngVel 1050 and Att 1234 are divided by 100 (10.5 and
                    // 12.34), while Acc 9800, DirVel 10000 and DirPos 2500 are divided by 1000
                    // (9.8, 10.0 and 2.5).
                    s.AngVel[2] = 1050; s.Acc[2] = 9800; s.Att[0] = 1234; s.Att[2] = -9000; s.DirVel[0] = 10000; s.DirPos[1] = 2500;
                    device.Send(0x10, s.Bytes());
                    // Reception is asynchronous, so the test waits for the counter it sent rather
                    // than reading IMUData right away.
                    Assert.True(Ui.PumpUntil(() => IMUDef.IMUData.Comm.Counter == 11));
                    IMUDef.IMUDATA d = IMUDef.IMUData;
                    // The reported DataSize is 68 for a 0x10 frame, and the GPS time below is
                    // stored raw with no scaling.
                    Assert.Equal(68, d.Comm.DataSize);
                    Assert.Equal(0x0E73, d.Comm.Status);
                    Assert.Equal(10.5, d.angvel.Z, 6);
                    Assert.Equal(9.8, d.acc.Z, 6);
                    Assert.Equal(12.34, d.attang.Rool, 6);
                    Assert.Equal(-90.0, d.attang.Azimuth, 6);
                    Assert.Equal(10.0, d.dirvel.X, 6);
                    Assert.Equal(2.5, d.dirpos.Y, 6);
                    Assert.Equal(3600000u, d.GPS.Time);
                    Assert.Equal(35.0, d.GPS.Latitude, 6);
                    Assert.Equal(139.0, d.GPS.Longitude, 6);
                    Assert.Equal(100.5, d.GPS.Altitude, 6);
                    Assert.Equal(36.0, d.GPS.Velocity, 6);
                    Assert.Equal(8, d.GPS.Number);
                    // Comm.Time is stamped with the receiving machine's clock, not with a time
                    // taken from the frame.
                    Assert.Equal(DateTime.Now.Day, d.Comm.Time.Day);

                    // Counter-clockwise roll turns the roll's sign over.
                    Settings.Default.Roll = 1;
                    // The roll direction is read only when SetIMUConfiguration runs, so changing
                    // the setting alone would not affect the next sample.
                    MainForm.sc.SetIMUConfiguration();
                    s.Counter = 12;
                    device.Send(0x10, s.Bytes());
                    Assert.True(Ui.PumpUntil(() => IMUDef.IMUData.Comm.Counter == 12));
                    Assert.Equal(-12.34, IMUDef.IMUData.attang.Rool, 6);
                }
                finally
                {
                    // Roll is a persisted setting that other tests read, so it is set back to 0
                    // even when an assertion fails.
                    Settings.Default.Roll = 0;
                    main.Close();
                }
            }
        }

        [Fact]
        public void FrameWithBadSumIsDropped()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                List<ushort> seen = new List<ushort>();
                // The event records the counter of each sample that reaches the form, so a dropped
                // frame leaves no entry.
                main.IMUDataReceviced += delegate { seen.Add(IMUDef.IMUData.Comm.Counter); };
                try
                {
                    // The frame with counter 7 has a corrupt checksum, and the good frame with
                    // counter 8 is sent right after it.
                    device.Send(0x10, new Sample { Counter = 7 }.Bytes(), badSum: true);
                    device.Send(0x10, new Sample { Counter = 8 }.Bytes());
                    Assert.True(Ui.PumpUntil(() => seen.Count > 0));
                    // This extra pumping gives a late or wrongly accepted frame 7 the time to
                    // appear before the list is compared.
                    Ui.Pump(200);
                    Assert.Equal(new ushort[] { 8 }, seen);
                }
                finally { main.Close(); }
            }
        }

        [Fact]
        public void VersionIsReadAndShown()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                try
                {
                    // Discards the stop command (0x02) that the form sends when it opens the port.
                    device.ReadCommand();
                    // The device end runs on another thread because SetIMUSoftwareVerion blocks
                    // while it waits for the 0x03 request to be answered with a 0x83 frame.
                    Task answer = Task.Run(() =>
                    {
                        Assert.Equal(new byte[] { 0x03 }, device.ReadCommand());
                        device.Send(0x83, Encoding.ASCII.GetBytes("TEST 2.5"));
                    });
                    // A true result means a version answer arrived in time, and the form then
                    // shows that answer in the toolVersion label.
                    Assert.True(main.SetIMUSoftwareVerion());
                    answer.Wait();
                    Assert.Equal("TEST 2.5", Ui.Get<ToolStripStatusLabel>(main, "toolVersion").Text);

                    // No answer within 1 s gives no version.
                    Assert.Equal("", MainForm.sc.IMUSoftwareVerion());
                }
                finally { main.Close(); }
            }
        }

        [Fact]
        public void SilentDeviceTimesOut()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                // Every message box is answered with OK, and its text is collected in the boxes
                // list.
                List<string> boxes = Ui.Answer(DialogResult.OK);
                try
                {
                    // The device end never answers here, so the program's receive timeout must
                    // close the port within the 5000 ms allowed below.
                    Assert.True(MainForm.sc.DataOutputStart());
                    // IsGraph is set only to show that the timeout clears it.
                    IMUDef.IsGraph = true;
                    Assert.True(Ui.PumpUntil(() => !MainForm.sc.IsOpen(), 5000));
                    Assert.Equal(new[] { Resources.Main_MSG02_H }, boxes);
                    Assert.False(IMUDef.IsGraph);
                }
                finally { main.Close(); }
            }
        }
    }
}
