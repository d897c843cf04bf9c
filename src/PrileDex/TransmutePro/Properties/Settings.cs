using System;
using System.Collections.Specialized;
using System.Configuration;

namespace PrileDex.TransmutePro.Properties
{
    /// <summary>
    /// The program's user settings, kept by XmlUserSettingsProvider in the user's user.config.
    /// </summary>
    [SettingsProvider(typeof(XmlUserSettingsProvider))]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpdateCheckAutomatically
        {
            get { return (bool)this["UpdateCheckAutomatically"]; }
            set { this["UpdateCheckAutomatically"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("7.00:00:00")]
        public TimeSpan UpdateCheckFrequency
        {
            get { return (TimeSpan)this["UpdateCheckFrequency"]; }
            set { this["UpdateCheckFrequency"] = value; }
        }

        /// <summary>
        /// When the update check last ran; null before the first.
        /// </summary>
        [UserScopedSetting]
        public DateTime? LastUpdateCheck
        {
            get { return (DateTime?)this["LastUpdateCheck"]; }
            set { this["LastUpdateCheck"] = value; }
        }

        /// <summary>
        /// The update server's address; the checker adds the product, platform and version.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://updates.app-vendor.example/update/")]
        public string UpdateUrl
        {
            get { return (string)this["UpdateUrl"]; }
            set { this["UpdateUrl"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public StringCollection FilterHistory
        {
            get { return (StringCollection)this["FilterHistory"]; }
            set { this["FilterHistory"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public Views.Tool.ToolSettingsCollection ToolSettings
        {
            get { return (Views.Tool.ToolSettingsCollection)this["ToolSettings"]; }
            set { this["ToolSettings"] = value; }
        }

        /// <summary>
        /// The explore sources, each with its view's layout; null until they are first kept.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public Explore.ExploreItemCollection ExploreItems
        {
            get { return (Explore.ExploreItemCollection)this["ExploreItems"]; }
            set { this["ExploreItems"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool SettingsReadOnly
        {
            get { return (bool)this["SettingsReadOnly"]; }
        }
    }
}
