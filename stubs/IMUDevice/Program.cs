// Stand-in for the IMU device, written for this project. It speaks the IMU's serial protocol on the serial
// port given as its argument and computes every sample from a small motion model.
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading;

static class Program
{
    const double G = 9.8, Speed = 10.0, DegPerMeter = 1 / 111000.0;

    static SerialPort port;
    static readonly Stopwatch clock = Stopwatch.StartNew();
    static bool started;
    static byte protocol;
    static double next;              // time of the next sample, s
    static ushort counter;
    static double azStart;           // 10·t at the last azimuth reset
    static double dirResetUntil = -1;
    static double offset = 0.5;      // angular velocity offset, deg/s
    static double posX, posY;        // direction position, m
    static int gpsSecond = -1;
    static uint gpsTime;
    static int gpsLat, gpsLon, gpsAlt;
    static ushort gpsDir;

    static void Main(string[] args)
    {
        port = new SerialPort(args[0], 115200, Parity.None, 8, StopBits.One);
        port.Handshake = Handshake.None;
        port.Open();
        byte[] buf = new byte[256];
        var rx = new System.Collections.Generic.List<byte>();
        while (true)
        {
            if (port.BytesToRead > 0)
            {
                int n = port.Read(buf, 0, buf.Length);
                for (int i = 0; i < n; i++)
                    rx.Add(buf[i]);
                Commands(rx);
            }
            double period = protocol == 0 ? 1 / 50.0 : protocol == 1 ? 1 / 100.0 : 1 / 200.0;
            while (started && clock.Elapsed.TotalSeconds >= next)
            {
                Sample(next, period);
                next += period;
            }
            Thread.Sleep(1);
        }
    }

    // Frames from the program: AA 55 ID LEN payload SUM; a bad SUM is dropped.
    static void Commands(System.Collections.Generic.List<byte> rx)
    {
        while (true)
        {
            int s = 0;
            while (s + 1 < rx.Count && !(rx[s] == 0xAA && rx[s + 1] == 0x55))
                s++;
            rx.RemoveRange(0, s);
            if (rx.Count < 4 || rx.Count < rx[3] + 5)
                return;
            int id = rx[2], len = rx[3], sum = id + len;
            for (int i = 0; i < len; i++)
                sum += rx[4 + i];
            if ((byte)sum != rx[4 + len])
            {
                rx.RemoveRange(0, 2);
                continue;
            }
            byte arg = len > 0 ? rx[4] : (byte)0;
            rx.RemoveRange(0, len + 5);
            double t = clock.Elapsed.TotalSeconds;
            switch (id)
            {
                case 0x01: started = true; protocol = arg; next = t; break;
                case 0x02: started = false; break;
                case 0x03: Send(0x83, Encoding.ASCII.GetBytes("IMU-SIM 1.00")); break;
                case 0x04: azStart = 10 * t; dirResetUntil = t + 1; break;
                case 0x05: posX = posY = 0; break;
                case 0x06: offset = 0; break;
            }
        }
    }

    static void Sample(double t, double period)
    {
        double roll = 20 * Math.Sin(2 * Math.PI * t / 8), pitch = 10 * Math.Sin(2 * Math.PI * t / 6);
        double az = Wrap(10 * t - azStart);
        double rollRate = 20 * 2 * Math.PI / 8 * Math.Cos(2 * Math.PI * t / 8);
        double pitchRate = 10 * 2 * Math.PI / 6 * Math.Cos(2 * Math.PI * t / 6);
        double r = roll * Math.PI / 180, p = pitch * Math.PI / 180, a = az * Math.PI / 180;
        double vx = Speed * Math.Cos(a), vy = Speed * Math.Sin(a);
        posX += vx * period;
        posY += vy * period;

        int second = (int)t;
        if (second != gpsSecond)
        {
            gpsSecond = second;
            DateTime now = DateTime.UtcNow;
            gpsTime = (uint)(now.TimeOfDay.Ticks / TimeSpan.TicksPerSecond * 1000);
            gpsLat = (int)Math.Round((35 + posX * DegPerMeter) * 1e7);
            gpsLon = (int)Math.Round((139 + posY * DegPerMeter / Math.Cos(35 * Math.PI / 180)) * 1e7);
            gpsAlt = (int)Math.Round((100 + 5 * Math.Sin(2 * Math.PI * t / 20)) * 100);
            gpsDir = (ushort)Math.Round((az + 360) % 360 * 100);
        }

        bool bin = protocol != 2;
        // Status: 12 PPS, 11 DATA, 10 GPS, 9 DirFix, 8 DirReset, 7-6 Posit, 5 DirEnable, 4 Velocity, 3-0 Mode
        int status = 0x0800 | 0x0200 | 0x0040 | 0x0020 | 0x0010 | 3;
        if (bin) status |= 0x0400;
        if (t - second < 0.1) status |= 0x1000;
        if (t < dirResetUntil) status |= 0x0100;

        byte[] d = new byte[bin ? 68 : 22];
        Put16(d, 0, counter++);
        Put16(d, 2, status);
        Put16(d, 4, I(rollRate + offset, 100));
        Put16(d, 6, I(pitchRate + offset, 100));
        Put16(d, 8, I(10 + offset, 100));
        Put16(d, 10, I(-G * Math.Sin(p), 1000));
        Put16(d, 12, I(G * Math.Sin(r) * Math.Cos(p), 1000));
        Put16(d, 14, I(G * Math.Cos(r) * Math.Cos(p), 1000));
        Put16(d, 16, I(roll, 100));
        Put16(d, 18, I(pitch, 100));
        Put16(d, 20, I(az, 100));
        if (bin)
        {
            Put32(d, 22, I(vx, 1000));
            Put32(d, 26, I(vy, 1000));
            Put32(d, 30, 0);
            Put32(d, 34, I(posX, 1000));
            Put32(d, 38, I(posY, 1000));
            Put32(d, 42, 0);
            Put32(d, 46, (int)gpsTime);
            Put32(d, 50, gpsLat);
            Put32(d, 54, gpsLon);
            Put32(d, 58, gpsAlt);
            Put16(d, 62, gpsDir);
            Put16(d, 64, 3600);          // 36 km/h
            d[66] = 8;
            d[67] = 1;
        }
        Send((byte)(bin ? 0x10 : 0x11), d);
    }

    static double Wrap(double deg)
    {
        deg %= 360;
        return deg > 180 ? deg - 360 : deg <= -180 ? deg + 360 : deg;
    }

    static int I(double v, double unit) { return (int)Math.Round(v * unit); }
    static void Put16(byte[] d, int o, int v) { d[o] = (byte)v; d[o + 1] = (byte)(v >> 8); }
    static void Put32(byte[] d, int o, int v) { Put16(d, o, v); Put16(d, o + 2, v >> 16); }

    static void Send(byte id, byte[] payload)
    {
        byte[] f = new byte[payload.Length + 5];
        f[0] = 0xAA;
        f[1] = 0x55;
        f[2] = id;
        f[3] = (byte)payload.Length;
        int sum = id + payload.Length;
        for (int i = 0; i < payload.Length; i++)
        {
            f[4 + i] = payload[i];
            sum += payload[i];
        }
        f[f.Length - 1] = (byte)sum;
        port.Write(f, 0, f.Length);
    }
}
