/*
 * Keeps the application's user-scoped settings as typed properties over ApplicationSettingsBase,
 * all reached through one synchronized Default instance. Each property reads and writes its value
 * by name, and takes its first value from its DefaultSettingValue attribute. Save first assigns
 * every property its own current value, then lets the base class write them all out.
 */
using System.Configuration;

namespace IMUsimulator.Properties
{
    /// <summary>
    /// ユーザー設定 (user scope, saved by Settings.Default.Save())
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access to it from several threads is locked; the
        /// whole program shares this one object through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public override void Save()
        {
            // Mono writes a setting that was never assigned as an empty value, so each one is
            // assigned its present value first.
            foreach (SettingsProperty p in this.Properties)
            {
                // Reading a never-assigned property yields its attribute default, so this writes
                // that default back as an explicit value; for example, COMPort becomes "COM1".
                this[p.Name] = this[p.Name];
            }
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string COMPort
        {
            get { return (string)this["COMPort"]; }
            set { this["COMPort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public ushort ProductType
        {
            // The unboxing cast needs the stored object to be exactly a ushort, which the settings
            // base gives by converting to the property's declared type.
            get { return (ushort)this["ProductType"]; }
            set { this["ProductType"] = value; }
        }

        /// <summary>
        /// Program.Main passes this to new CultureInfo before any form opens, so it must name a
        /// known culture such as the default en-US; an unknown name throws there.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("en-US")]
        public string SelectLanguage
        {
            get { return (string)this["SelectLanguage"]; }
            set { this["SelectLanguage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Roll
        {
            get { return (int)this["Roll"]; }
            set { this["Roll"] = value; }
        }

        /// <summary>
        /// When true, the velocity monitor multiplies the m/s values by 1000 and shows them as
        /// whole mm/s.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool VelocityLSB
        {
            get { return (bool)this["VelocityLSB"]; }
            set { this["VelocityLSB"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Bluetooth
        {
            get { return (bool)this["Bluetooth"]; }
            set { this["Bluetooth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string KMLFilePath
        {
            get { return (string)this["KMLFilePath"]; }
            set { this["KMLFilePath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string GoolEarthPath
        {
            get { return (string)this["GoolEarthPath"]; }
            set { this["GoolEarthPath"] = value; }
        }

        /// <summary>
        /// Whole hours that the 2D monitor adds to the GPS time to show local time; the default 9
        /// adds 32400000 ms.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("9")]
        public int UTC
        {
            get { return (int)this["UTC"]; }
            set { this["UTC"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("airplane 2.x")]
        public string XFile
        {
            get { return (string)this["XFile"]; }
            set { this["XFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int VelocityUnit
        {
            get { return (int)this["VelocityUnit"]; }
            set { this["VelocityUnit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1000")]
        public int AccelerationUnit
        {
            get { return (int)this["AccelerationUnit"]; }
            set { this["AccelerationUnit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int AngleUnit
        {
            get { return (int)this["AngleUnit"]; }
            set { this["AngleUnit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1000")]
        public int DirectionVelocityUnit
        {
            get { return (int)this["DirectionVelocityUnit"]; }
            set { this["DirectionVelocityUnit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1000")]
        public int DirectionPositionUnit
        {
            get { return (int)this["DirectionPositionUnit"]; }
            set { this["DirectionPositionUnit"] = value; }
        }
    }
}
