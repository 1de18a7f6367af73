/*
 * Helpers that let tests drive the WinForms program on its UI thread: message pumping, reflection
 * access to non-public members, timers that act on message boxes and new dialogs, and finding menu
 * items by caption. DeviceEnd plays the device on a serial port, writing and reading frames of
 * 0xAA 0x55, ID, length, payload and checksum, while Sample encodes one data record as a payload.
 * Parallel tests are disabled because the helpers and StartMain share static state (answering,
 * IMUDef, Settings) and open forms.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IMUsimulator.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IMUsimulator.Tests
{
    /// <summary>Drives the program's forms from a test: events, private members, message boxes.</summary>
    static class Ui
    {
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // The do-while pumps at least once, even when ms is zero.
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        public static bool PumpUntil(Func<bool> done, int ms = 4000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
            // done is checked once more after the deadline, so a condition met during the last
            // sleep still counts.
            return done();
        }

        public static T Get<T>(object o, string name)
        {
            // Only instance fields are searched, and an unknown name gives a null FieldInfo, so
            // the call throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found, and an overloaded name makes GetMethod
            // throw.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Holds the list of the latest Answer call; timers from earlier calls see it replaced and
        /// stop.
        /// </summary>
        private static List<string> answering;

        /// <summary>Answers every message box with the given button and records its heading, until the next call.</summary>
        public static List<string> Answer(DialogResult answer)
        {
            List<string> seen = answering = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                // This timer belongs to an earlier Answer call, so it stops for good.
                if (seen != answering) { t.Stop(); return; }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A WinForms timer ticks on the UI thread, including inside a message box's
                    // modal loop, and setting DialogResult ends that loop with the given answer.
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        seen.Add(f.Text);
                        f.DialogResult = answer;
                    }
                }
            };
            t.Start();
            return seen;
        }

        /// <summary>Runs the action once on the next new form of type T, e.g. inside its ShowDialog.</summary>
        public static void OnForm<T>(Action<T> action) where T : Form
        {
            // Forms open now are excluded, so only a form shown later triggers the action.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && !before.Contains(x));
                if (f == null) return;
                // Stopping before the action keeps an action that itself opens a modal dialog from
                // being run again by later ticks.
                t.Stop();
                action(f);
            };
            t.Start();
        }

        public static IEnumerable<Control> All(Control c)
        {
            // Depth-first, each control before its children.
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>The grid cells of the first sheet of the newest spreadsheet window, as shown.</summary>
        public static string Cell(int row, int col)
        {
            // Last throws if no open window's title ends with "Workbook Designer", and the grid
            // indexer takes the column first.
            Form f = Application.OpenForms.Cast<Form>().Last(x => x.Text.EndsWith("Workbook Designer"));
            DataGridView grid = All(f).OfType<DataGridView>().First();
            return grid[col, row].FormattedValue as string;
        }

        /// <summary>Starts the main window as Program does, on the given port.</summary>
        public static MainForm StartMain(string port)
        {
            // Resets the static flags and data left by earlier tests.
            IMUDef.Is2DMonitor = IMUDef.Is3DMonitor = IMUDef.IsGraph = IMUDef.IsVelocity = false;
            IMUDef.IMUData = new IMUDef.IMUDATA();
            Settings.Default.COMPort = port;
            Settings.Default.ProductType = 0;
            MainForm main = new MainForm();
            main.Show();
            // Lets the form's load and shown handlers run before the test acts.
            Pump(200);
            return main;
        }

        /// <summary>Clicks the menu or toolbar item of a tool, as a user does.</summary>
        public static void Click(Control form, Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager, string key)
        {
            string caption = manager.Tools[key].SharedProps.Caption;
            // Find returns null when no item has the tool's caption, which makes this throw; with
            // duplicate captions the first leaf found wins.
            Find(form.Controls.OfType<Control>(), caption).PerformClick();
            Pump(100);
        }

        private static ToolStripItem Find(IEnumerable<Control> controls, string caption)
        {
            foreach (Control c in controls)
            {
                ToolStrip strip = c as ToolStrip;
                ToolStripItem item = strip != null ? Find(strip.Items, caption) : Find(c.Controls.OfType<Control>(), caption);
                if (item != null) return item;
            }
            return null;
        }

        private static ToolStripItem Find(ToolStripItemCollection items, string caption)
        {
            foreach (ToolStripItem i in items)
            {
                ToolStripDropDownItem d = i as ToolStripDropDownItem;
                // Only items without children match, so a submenu heading with the same caption is
                // passed over while its items are searched.
                if ((d == null || !d.HasDropDownItems) && i.Text == caption) return i;
                ToolStripItem inner = d != null ? Find(d.DropDownItems, caption) : null;
                if (inner != null) return inner;
            }
            return null;
        }
    }

    /// <summary>The device end of the pseudo-terminal pair that imu-port.sh makes.</summary>
    sealed class DeviceEnd : IDisposable
    {
        public const string ProgramPort = "/dev/ttyUSB0";
        private readonly SerialPort port;

        public DeviceEnd()
        {
            // IMU_DEVICE_PORT, when set, overrides the default path; the read timeout makes a
            // missing reply throw instead of hanging, and discarding the buffer drops bytes left
            // by earlier tests.
            port = new SerialPort(Environment.GetEnvironmentVariable("IMU_DEVICE_PORT") ?? "/tmp/imu-device", 115200);
            port.ReadTimeout = 2000;
            port.Open();
            port.DiscardInBuffer();
        }

        public void Send(byte id, byte[] payload, bool badSum = false)
        {
            // The checksum is the wrapping byte sum of ID, length and payload, without the 0xAA
            // 0x55 header; for ID 0x01 and payload FF 02, 1+2+255 wraps to 2 and then 2+2 gives 4,
            // so the frame is AA 55 01 02 FF 02 04. badSum adds one to make the check fail.
            byte sum = (byte)(id + payload.Length);
            foreach (byte b in payload) sum += b;
            List<byte> frame = new List<byte> { 0xAA, 0x55, id, (byte)payload.Length };
            frame.AddRange(payload);
            frame.Add(badSum ? (byte)(sum + 1) : sum);
            port.Write(frame.ToArray(), 0, frame.Count);
        }

        /// <summary>Reads the next command frame the program sent: its ID and payload.</summary>
        public byte[] ReadCommand()
        {
            // Skips bytes until 0xAA is followed directly by 0x55.
            while (port.ReadByte() != 0xAA || port.ReadByte() != 0x55) { }
            int id = port.ReadByte(), len = port.ReadByte();
            byte[] frame = new byte[len + 1];
            frame[0] = (byte)id;
            for (int i = 1; i <= len; i++) frame[i] = (byte)port.ReadByte();
            // The checksum byte is read but not checked.
            port.ReadByte();
            return frame;
        }

        /// <summary>Answers the program's version request from another thread, as the device does.</summary>
        public System.Threading.Tasks.Task AnswerVersion()
        {
            return System.Threading.Tasks.Task.Run(() =>
            {
                // Other commands are skipped until ID 0x03, and the reply uses 0x83; running on
                // another thread leaves the UI thread free to pump while the program waits.
                while (ReadCommand()[0] != 0x03) { }
                Send(0x83, System.Text.Encoding.ASCII.GetBytes("TEST 1.0"));
            });
        }

        public void Dispose()
        {
            port.Close();
        }
    }
}

namespace IMUsimulator.Tests
{
    /// <summary>One BIN data sample as the device encodes it (default units).</summary>
    sealed class Sample
    {
        /// <summary>
        /// Counter starts at 1 and every other field at zero.
        /// </summary>
        public ushort Counter = 1, Status;
        public short[] AngVel = new short[3], Acc = new short[3], Att = new short[3];
        public int[] DirVel = new int[3], DirPos = new int[3];
        public uint GpsTime;
        public int Lat, Lon, Alt;
        public ushort Dir, Vel;
        public byte Num, Loc;

        public byte[] Bytes()
        {
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(m);
            // BinaryWriter writes little-endian; with three-element arrays the record is 4 + 18 +
            // 24 + 4 + 12 + 4 + 2 = 68 bytes.
            w.Write(Counter); w.Write(Status);
            foreach (short v in AngVel.Concat(Acc).Concat(Att)) w.Write(v);
            foreach (int v in DirVel.Concat(DirPos)) w.Write(v);
            w.Write(GpsTime); w.Write(Lat); w.Write(Lon); w.Write(Alt);
            w.Write(Dir); w.Write(Vel); w.Write(Num); w.Write(Loc);
            return m.ToArray();
        }
    }
}
