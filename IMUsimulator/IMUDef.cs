/*
 * Declares the protocol and log-state enums, value structs that hold one decoded IMU sample, and
 * the static fields every window shares: the latest sample, the main window handle, per-monitor
 * running flags, the current protocol and the log state. IMUSerialCommunicationAPI writes IMUData
 * and reads wHnd and ProtocolType, while monitor forms test the flags to decide whether IMU output
 * must be started or stopped. Reference classes that mirror the structs are the element types of
 * the log lists.
 */
using System;
using System.Collections.Generic;

namespace IMUsimulator
{
    /// <summary>
    /// Output protocol of the IMU. The values are the ones stored in Settings.ProductType.
    /// </summary>
    public enum Protocol
    {
        /// <summary>
        /// The value is cast to a byte and sent as the payload of the output-start command, so each
        /// number must match what the device expects.
        /// </summary>
        BIN50 = 0,
        BIN100 = 1,
        RAW200 = 2
    }

    /// <summary>
    /// State of the graph window's log, tested bit by bit.
    /// </summary>
    [Flags]
    public enum LogStatus
    {
        /// <summary>
        /// Because this is a flags enum, the values combine with | and are tested with &amp;. For
        /// example, Real | Start is 0x05.
        /// </summary>
        Real = 0x01,
        LongTime = 0x02,
        Start = 0x04,
        Stop = 0x08
    }

    /// <summary>
    /// Shared state of the program: the latest IMU sample, the monitor flags and the log lists.
    /// </summary>
    public class IMUDef
    {
        /// <summary>
        /// IMUDataReceviced fills this from the PC clock when it decodes a sample. DayOfWeek holds
        /// the .NET DayOfWeek value, which is 0 for Sunday.
        /// </summary>
        public struct SYSTEMTIME
        {
            public ushort Year;
            public ushort Month;
            public ushort DayOfWeek;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Milliseconds;
        }

        public struct COMMDATA
        {
            /// <summary>
            /// This is the payload length: 68 for frames with direction and GPS data, 22 for the
            /// short frames.
            /// </summary>
            public int DataSize;
            /// <summary>
            /// Counter comes from payload bytes 0–1 and Status from bytes 2–3, both read unscaled.
            /// </summary>
            public ushort Counter;
            public ushort Status;
            public SYSTEMTIME Time;
        }

        public struct AXISDATA
        {
            public double X;
            public double Y;
            public double Z;
        }

        public struct ATTANGDATA
        {
            /// <summary>
            /// This is scaled by the angle divisor, and its sign is flipped when Settings.Roll is
            /// 1.
            /// </summary>
            public double Rool;
            public double Pitch;
            public double Azimuth;
        }

        public struct GPSDATA
        {
            /// <summary>
            /// Time is copied raw. Latitude and longitude are divided by 1e7, while altitude,
            /// direction and velocity are divided by 100.
            /// </summary>
            public uint Time;
            public double Latitude;
            public double Longitude;
            public double Altitude;
            public double Direction;
            public double Velocity;
            /// <summary>
            /// Number and Location are the raw payload bytes 66 and 67.
            /// </summary>
            public byte Number;
            public byte Location;
        }

        /// <summary>
        /// dirvel, dirpos and GPS stay zero when the payload is shorter than 68 bytes.
        /// </summary>
        public struct IMUDATA
        {
            public COMMDATA Comm;
            public AXISDATA angvel;
            public AXISDATA acc;
            public ATTANGDATA attang;
            public AXISDATA dirvel;
            public AXISDATA dirpos;
            public GPSDATA GPS;
        }

        // 最新のIMUデータ
        public static IMUDATA IMUData;

        // メインウィンドウのハンドル
        public static IntPtr wHnd = IntPtr.Zero;

        // モニタ実行中フラグ
        public static bool Is2DMonitor = false;
        public static bool Is3DMonitor = false;
        public static bool IsGraph = false;
        public static bool IsVelocity = false;

        /// <summary>
        /// The default is BIN50, whose sample period is 20 ms.
        /// </summary>
        public static Protocol ProtocolType = Protocol.BIN50;
        public static LogStatus Logsts = LogStatus.Real;

        // ログ保存リスト
        public static List<CommData> LogComm = new List<CommData>();
        public static List<Acceleration> LogAcceleration = new List<Acceleration>();
        public static List<AxisAngleVelocity> LogAxisAngleVel = new List<AxisAngleVelocity>();
        public static List<Angle> LogAngle = new List<Angle>();
        public static List<DirectionVelocity> LogDirectionVelocity = new List<DirectionVelocity>();
        public static List<DirectionPosition> LogDirectionPosition = new List<DirectionPosition>();
        public static List<GPS> LogGPS = new List<GPS>();

        /// <summary>
        /// Sample period of the protocol in ms.
        /// </summary>
        public static int GetScaleThreadTimer()
        {
            // BIN100 gives 10 ms (100 samples/s) and RAW200 gives 5 ms (200 samples/s). BIN50, or
            // any value not listed, gives 20 ms (50 samples/s).
            switch (ProtocolType)
            {
                case Protocol.BIN100:
                    return 10;
                case Protocol.RAW200:
                    return 5;
                default:
                    return 20;
            }
        }
    }

    /// <summary>
    /// Log entry for the communication header; unlike COMMDATA, the time is kept as a string.
    /// </summary>
    public class CommData
    {
        public string strtime;
        public int DataSize;
        public ushort Counter;
        public ushort Status;

        public CommData(string _strtime, int _datasize, ushort _counter, ushort _status)
        {
            strtime = _strtime;
            DataSize = _datasize;
            Counter = _counter;
            Status = _status;
        }
    }

    // X, Y, Z の3軸の値
    public class AxisData
    {
        /// <summary>
        /// Base for the axis log entries. The subclasses add no members and only give each log list
        /// its own element type.
        /// </summary>
        public double XAxis;
        public double YAxis;
        public double ZAxis;

        public AxisData(double _x, double _y, double _z)
        {
            XAxis = _x;
            YAxis = _y;
            ZAxis = _z;
        }
    }

    public class Acceleration : AxisData
    {
        public Acceleration(double _x, double _y, double _z) : base(_x, _y, _z) { }
    }

    public class AxisAngleVelocity : AxisData
    {
        public AxisAngleVelocity(double _x, double _y, double _z) : base(_x, _y, _z) { }
    }

    public class Angle
    {
        /// <summary>
        /// Angle names the field Roll, whereas ATTANGDATA uses Rool, so copies must map the fields
        /// by hand.
        /// </summary>
        public double Roll;
        public double Pitch;
        public double Azimuth;

        public Angle(double _roll, double _pitch, double _azimuth)
        {
            Roll = _roll;
            Pitch = _pitch;
            Azimuth = _azimuth;
        }
    }

    public class DirectionVelocity : AxisData
    {
        public DirectionVelocity(double _x, double _y, double _z) : base(_x, _y, _z) { }
    }

    public class DirectionPosition : AxisData
    {
        public DirectionPosition(double _x, double _y, double _z) : base(_x, _y, _z) { }
    }

    public class GPS
    {
        /// <summary>
        /// Reference-type copy of GPSDATA so GPS readings can be stored in LogGPS.
        /// </summary>
        public uint Time;
        public double Latitude;
        public double Longitude;
        public double Altitude;
        public double Direction;
        public double Velocity;
        public byte Number;
        public byte Location;

        public GPS(uint _time, double _latitude, double _longitude, double _altitude, double _direction, double _velocity, byte _number, byte _location)
        {
            Time = _time;
            Latitude = _latitude;
            Longitude = _longitude;
            Altitude = _altitude;
            Direction = _direction;
            Velocity = _velocity;
            Number = _number;
            Location = _location;
        }
    }
}
