/*
 * Talks to the IMU over a 115200 8N1 serial port, using frames of AA 55, an ID, a length byte, the
 * payload and an 8-bit sum. A background thread started by SerialPortOpen gathers bytes, and Parse
 * cuts out frames whose sum checks: data payloads are queued with a WM_IMUDATARECEIVE per payload,
 * and version replies are signalled through an event. On the UI thread, IMUDataReceviced decodes
 * one queued payload using the divisors copied by SetIMUConfiguration; until that method runs, the
 * protocol byte and every divisor stay zero. The reader reports a vanished device through
 * DisConnect and a 2-s data silence through WM_IMUTIMEOUT, both marshalled through the window in
 * IMUDef.wHnd.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IMUsimulator.Properties;

namespace IMUsimulator
{
    /// <summary>
    /// IMUとのシリアル通信 (the IMU's serial protocol). A reader thread of its own parses the frames,
    /// queues the data samples and posts WM_IMUDATARECEIVE to IMUDef.wHnd for each one.
    /// </summary>
    public class IMUSerialCommunicationAPI
    {
        public delegate void DisConnectEvent(object sender, EventArgs e);
        /// <summary>
        /// Raised on the UI thread after the reader finds the device gone and has already closed
        /// the port.
        /// </summary>
        public event DisConnectEvent DisConnect;

        private const int ReadTimeout = 200;     // ms a Read waits for data
        /// <summary>
        /// This is checked only after each Read returns, so a silence is reported between 2000 and
        /// about 2200 ms after the last data frame.
        /// </summary>
        private const int DataTimeout = 2000;    // ms without a data frame while output is started

        private SerialPort port;
        private Thread reader;
        /// <summary>
        /// These are volatile because the UI thread writes them while the reader thread reads them,
        /// and the reader also clears them itself.
        /// </summary>
        private volatile bool running;
        private volatile bool outputStarted;
        /// <summary>
        /// TickCount wraps around, so ReadLoop compares this value with an unchecked subtraction.
        /// </summary>
        private volatile int lastData;           // Environment.TickCount of the last data frame
        /// <summary>
        /// The concurrent queue lets the reader enqueue while the UI thread dequeues without a
        /// lock; each posted message takes one payload.
        /// </summary>
        private readonly ConcurrentQueue<byte[]> samples = new ConcurrentQueue<byte[]>();
        /// <summary>
        /// Reset before each version request and set by Parse when a 0x83 reply arrives.
        /// </summary>
        private readonly ManualResetEvent versionEvent = new ManualResetEvent(false);
        private string version = "";

        // SetIMUConfiguration で取り込む設定
        private Protocol protocol;
        private double velocityUnit, accelerationUnit, angleUnit, dirVelocityUnit, dirPositionUnit;
        private bool rollReverse;

        public string ComPort { get; set; }

        // シリアルポートのオープン (115200 8N1)
        public bool SerialPortOpen()
        {
            // An already open port returns true without starting a second reader.
            if (IsOpen())
                return true;
            // Clears state left by an earlier session, for example a port the reader closed on
            // disconnect. In that case IsOpen is false but the field is not yet null.
            SerialPortClose();
            try
            {
                port = new SerialPort(ComPort, 115200, Parity.None, 8, StopBits.One);
                port.Handshake = Handshake.None;
                port.ReadTimeout = ReadTimeout;
                port.WriteTimeout = 1000;
                port.Open();
            }
            catch (Exception)
            {
                // On failure the field is nulled, no reader thread is started and the caller gets
                // false.
                port = null;
                return false;
            }
            // Drops payloads left from the previous session so the first decode after reopening
            // does not show stale data.
            while (samples.TryDequeue(out _)) { }
            running = true;
            // The thread is a background thread so it cannot keep the process alive. The port is
            // passed as an argument, so the loop keeps its own reference even after the field is
            // nulled.
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "IMU reader" };
            reader.Start(port);
            return true;
        }

        // シリアルポートのクローズ
        public void SerialPortClose()
        {
            // running is cleared first so the reader leaves within one ReadTimeout, and Join waits
            // for it before the port is closed. Join from the UI thread cannot deadlock, because
            // the reader only uses BeginInvoke.
            running = false;
            outputStarted = false;
            if (reader != null)
                reader.Join();
            reader = null;
            if (port != null)
                port.Close();
            port = null;
        }

        public bool IsOpen()
        {
            return port != null && port.IsOpen;
        }

        // 出力開始
        public bool DataOutputStart()
        {
            // The timer is restarted before sending so the timeout counts from this start command,
            // not from a frame of an earlier session.
            lastData = Environment.TickCount;
            // The payload is the single protocol byte. For BIN50 the frame is AA 55 01 01 00 02,
            // since the sum is 1 + 1 + 0 = 2.
            if (!Send(0x01, (byte)protocol))
                return false;
            outputStarted = true;
            return true;
        }

        // 出力停止
        public bool DataOutputStop()
        {
            // Cleared before sending so the timeout check stops even if the send fails.
            outputStarted = false;
            return Send(0x02);
        }

        // ソフトウェアバージョンの取得 ("" when no answer within 1 s)
        public string IMUSoftwareVerion()
        {
            // Reset before sending so an earlier reply cannot satisfy the wait. A send failure or
            // no reply within 1 s returns "".
            versionEvent.Reset();
            if (!Send(0x03) || !versionEvent.WaitOne(1000))
                return "";
            return version;
        }

        public bool AzimuthalReset_Command()
        {
            // Each of these commands is a zero-payload frame; for example, 0x04 becomes AA 55 04
            // 00 04.
            return Send(0x04);
        }

        public bool PositionReset_Command()
        {
            return Send(0x05);
        }

        public bool OffsetCancel_Command()
        {
            return Send(0x06);
        }

        // プロトコルと単位設定の取り込み
        public void SetIMUConfiguration()
        {
            // Takes a snapshot: later changes to ProtocolType or Settings have no effect until
            // this is called again.
            protocol = IMUDef.ProtocolType;
            velocityUnit = Settings.Default.VelocityUnit;
            accelerationUnit = Settings.Default.AccelerationUnit;
            angleUnit = Settings.Default.AngleUnit;
            dirVelocityUnit = Settings.Default.DirectionVelocityUnit;
            dirPositionUnit = Settings.Default.DirectionPositionUnit;
            rollReverse = Settings.Default.Roll == 1;
        }

        /// <summary>
        /// Takes the oldest queued sample into IMUDef.IMUData (UI thread, from MainForm.WndProc).
        /// </summary>
        public void IMUDataReceviced()
        {
            byte[] p;
            // With nothing queued, IMUData is left unchanged.
            if (!samples.TryDequeue(out p))
                return;

            IMUDef.IMUDATA d = new IMUDef.IMUDATA();
            d.Comm.DataSize = p.Length;
            // BitConverter reads in the machine's byte order.
            d.Comm.Counter = BitConverter.ToUInt16(p, 0);
            d.Comm.Status = BitConverter.ToUInt16(p, 2);
            // The timestamp marks when the UI thread decodes the sample, not when the frame
            // arrived.
            DateTime now = DateTime.Now;
            d.Comm.Time.Year = (ushort)now.Year;
            d.Comm.Time.Month = (ushort)now.Month;
            d.Comm.Time.DayOfWeek = (ushort)now.DayOfWeek;
            d.Comm.Time.Day = (ushort)now.Day;
            d.Comm.Time.Hour = (ushort)now.Hour;
            d.Comm.Time.Minute = (ushort)now.Minute;
            d.Comm.Time.Second = (ushort)now.Second;
            d.Comm.Time.Milliseconds = (ushort)now.Millisecond;

            // Each value is a signed 16-bit raw number divided by its unit. For example, raw 1000
            // with VelocityUnit 100 gives 10.0, and a raw roll of -450 with AngleUnit 10 gives
            // -45, or 45 when reversed.
            d.angvel.X = BitConverter.ToInt16(p, 4) / velocityUnit;
            d.angvel.Y = BitConverter.ToInt16(p, 6) / velocityUnit;
            d.angvel.Z = BitConverter.ToInt16(p, 8) / velocityUnit;
            d.acc.X = BitConverter.ToInt16(p, 10) / accelerationUnit;
            d.acc.Y = BitConverter.ToInt16(p, 12) / accelerationUnit;
            d.acc.Z = BitConverter.ToInt16(p, 14) / accelerationUnit;
            d.attang.Rool = BitConverter.ToInt16(p, 16) / angleUnit * (rollReverse ? -1 : 1);
            d.attang.Pitch = BitConverter.ToInt16(p, 18) / angleUnit;
            d.attang.Azimuth = BitConverter.ToInt16(p, 20) / angleUnit;

            // BIN50/BIN100 (LEN 68): 方位・GPSデータ付き
            if (p.Length >= 68)
            {
                // These are 32-bit fields starting at offset 22. A 22-byte payload never reaches
                // this branch, so these fields stay zero.
                d.dirvel.X = BitConverter.ToInt32(p, 22) / dirVelocityUnit;
                d.dirvel.Y = BitConverter.ToInt32(p, 26) / dirVelocityUnit;
                d.dirvel.Z = BitConverter.ToInt32(p, 30) / dirVelocityUnit;
                d.dirpos.X = BitConverter.ToInt32(p, 34) / dirPositionUnit;
                d.dirpos.Y = BitConverter.ToInt32(p, 38) / dirPositionUnit;
                d.dirpos.Z = BitConverter.ToInt32(p, 42) / dirPositionUnit;
                d.GPS.Time = BitConverter.ToUInt32(p, 46);
                // For example, raw 356812345 becomes 35.6812345.
                d.GPS.Latitude = BitConverter.ToInt32(p, 50) / 1e7;
                d.GPS.Longitude = BitConverter.ToInt32(p, 54) / 1e7;
                // For example, raw 12345 becomes 123.45.
                d.GPS.Altitude = BitConverter.ToInt32(p, 58) / 100.0;
                d.GPS.Direction = BitConverter.ToUInt16(p, 62) / 100.0;
                d.GPS.Velocity = BitConverter.ToUInt16(p, 64) / 100.0;
                d.GPS.Number = p[66];
                d.GPS.Location = p[67];
            }
            // Replaces the whole sample; any part that was not decoded is zero.
            IMUDef.IMUData = d;
        }

        // フレーム送信: AA 55 ID LEN payload SUM
        private bool Send(byte id, params byte[] payload)
        {
            if (!IsOpen())
                return false;
            // A frame is the payload plus 5 bytes: two header bytes, the ID, the length and the
            // sum.
            byte[] f = new byte[payload.Length + 5];
            f[0] = 0xAA;
            f[1] = 0x55;
            f[2] = id;
            // The length is held in one byte, so a payload can be at most 255 bytes.
            f[3] = (byte)payload.Length;
            // The sum covers the ID, the length and the payload, but not the header, and only its
            // low 8 bits are sent. For example, ID 0x03 with no payload has a sum of 03.
            int sum = id + payload.Length;
            for (int i = 0; i < payload.Length; i++)
            {
                f[4 + i] = payload[i];
                sum += payload[i];
            }
            f[f.Length - 1] = (byte)sum;
            try
            {
                // Any exception, including a timeout after 1000 ms, turns into false.
                port.Write(f, 0, f.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // 受信スレッド
        private void ReadLoop(object o)
        {
            SerialPort p = (SerialPort)o;
            // rx keeps unparsed bytes between reads, so a frame split across two reads is
            // completed on a later pass.
            byte[] buf = new byte[1024];
            List<byte> rx = new List<byte>();
            while (running)
            {
                int n = 0;
                bool gone = false;
                try
                {
                    // A hung-up line (the device gone) reads 0 bytes or fails.
                    n = p.Read(buf, 0, buf.Length);
                    gone = n == 0;
                }
                catch (TimeoutException)
                {
                }
                catch (Exception)
                {
                    gone = true;
                }
                // running is rechecked after each read so SerialPortClose's Join returns promptly
                // and nothing is parsed after a close.
                if (!running)
                    return;
                if (gone)
                {
                    // デバイス切断: ポートを閉じ、モニタの実行中フラグを消して (WM_IMUTIMEOUT と同じ)
                    // DisConnect を UI スレッドで発生させる
                    running = false;
                    outputStarted = false;
                    p.Close();
                    // The flags are cleared on the UI thread. If the main window handle does not
                    // exist, the action is dropped.
                    OnUIThread(c =>
                    {
                        IMUDef.Is2DMonitor = IMUDef.Is3DMonitor = IMUDef.IsGraph = IMUDef.IsVelocity = false;
                        if (DisConnect != null) DisConnect(this, EventArgs.Empty);
                    });
                    return;
                }
                // After a read timeout n is 0, so nothing is added, but the timeout check below
                // still runs.
                for (int i = 0; i < n; i++)
                    rx.Add(buf[i]);
                Parse(rx);

                // Unchecked subtraction stays correct across the wrap. For example, last =
                // 2147483000 and now = -2147483296 give 1000.
                if (outputStarted && unchecked(Environment.TickCount - lastData) >= DataTimeout)
                {
                    // Cleared so the timeout is posted once per silence; DataOutputStart arms it
                    // again.
                    outputStarted = false;
                    Post(MainForm.WM_IMUTIMEOUT);
                }
            }
        }

        // 受信バッファからフレームを取り出す (SUM 不一致は捨てて次の AA 55 を探す)
        private void Parse(List<byte> rx)
        {
            while (true)
            {
                int s = 0;
                // If no AA 55 is found, s stops at Count-1, so the last byte is kept in case it is
                // the AA of a header split across reads.
                while (s + 1 < rx.Count && !(rx[s] == 0xAA && rx[s + 1] == 0x55))
                    s++;
                rx.RemoveRange(0, s);
                // Waits until the whole frame of len + 5 bytes has arrived; for example, len 68
                // needs 73 bytes.
                if (rx.Count < 4 || rx.Count < rx[3] + 5)
                    return;
                byte id = rx[2];
                int len = rx[3];
                int sum = id + len;
                for (int i = 0; i < len; i++)
                    sum += rx[4 + i];
                if ((byte)sum != rx[4 + len])
                {
                    // On a bad sum only the AA 55 is dropped, so a real header inside the
                    // discarded span can still be found.
                    rx.RemoveRange(0, 2);
                    continue;
                }
                byte[] payload = rx.GetRange(4, len).ToArray();
                rx.RemoveRange(0, len + 5);

                // Only the 0x10/68 and 0x11/22 pairs count as data; other IDs except 0x83 are
                // dropped without notice.
                if ((id == 0x10 && len == 68) || (id == 0x11 && len == 22))
                {
                    // Only data frames restart the timeout, so version replies do not hide a data
                    // silence.
                    lastData = Environment.TickCount;
                    samples.Enqueue(payload);
                    Post(MainForm.WM_IMUDATARECEIVE);
                }
                else if (id == 0x83)
                {
                    // The string is stored before the event is set, so the waiting thread reads
                    // the new value.
                    version = Encoding.ASCII.GetString(payload);
                    versionEvent.Set();
                }
            }
        }

        // メインウィンドウへのメッセージ送信 (PostMessage の代わり)
        private void Post(int msg)
        {
            OnUIThread(c =>
            {
                // The message is handed straight to the main window's WindowTarget on the UI
                // thread, so its window procedure handles it as if it had been posted.
                Message m = Message.Create(IMUDef.wHnd, msg, IntPtr.Zero, IntPtr.Zero);
                c.WindowTarget.OnMessage(ref m);
            });
        }

        // UI スレッドで実行する
        private void OnUIThread(Action<Control> a)
        {
            // FromHandle returns null when wHnd does not belong to a control, and then the action
            // is skipped. BeginInvoke queues the action without waiting, so the reader never
            // blocks on the UI.
            Control c = Control.FromHandle(IMUDef.wHnd);
            if (c != null && c.IsHandleCreated)
                c.BeginInvoke(a, c);
        }
    }
}
