/*
 * Exposes application-scoped settings through one shared, synchronized instance. Each getter looks
 * up its value by name in ApplicationSettingsBase, which uses the DefaultSettingValue text,
 * converted to the property's type, when no configured value is present.
 */
using System.Configuration;

namespace GUI.Properties
{
    /// <summary>
    /// Application-scoped settings of the program, read as Settings.Default.X.
    /// An applicationSettings section in App.config may override the defaults below.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads goes through one
        /// lock, and Default always hands out this same wrapper.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("EQPData")]
        public string EQPDataFolder
        {
            // The indexer key must equal the property name. ApplicationSettingsBase throws
            // SettingsPropertyNotFoundException for a name it has no setting for.
            get { return (string)this["EQPDataFolder"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("1000")]
        public uint MaxLogCount
        {
            get { return (uint)this["MaxLogCount"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("0.01")]
        public double ScannerInPositionValue
        {
            get { return (double)this["ScannerInPositionValue"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("0.5")]
        public float GroupCenterCircleRadius
        {
            get { return (float)this["GroupCenterCircleRadius"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("ModelListParam.xml")]
        public string ModelListParamFile
        {
            get { return (string)this["ModelListParamFile"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("DependantListParam.xml")]
        public string DependantListParamFile
        {
            get { return (string)this["DependantListParamFile"]; }
        }
    }
}
