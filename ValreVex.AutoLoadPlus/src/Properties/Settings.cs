using System.Configuration;

namespace ValreVex.AutoLoadPlus.Properties
{
    /// <summary>
    /// The user's settings, saved on exit.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings s_default = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The settings of this user.
        /// </summary>
        public static Settings Default
        {
            get { return s_default; }
        }

        /// <summary>
        /// The MIB folder the user chose.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MibLocation
        {
            get { return (string)this["MibLocation"]; }
            set { this["MibLocation"] = value; }
        }

        /// <summary>
        /// Whether the default MIB folder is used.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UseDefaultMibLocation
        {
            get { return (bool)this["UseDefaultMibLocation"]; }
            set { this["UseDefaultMibLocation"] = value; }
        }

        /// <summary>
        /// Whether the macro editor lists every unnamed macro rather than the first.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShowAllBlankMacros
        {
            get { return (bool)this["ShowAllBlankMacros"]; }
            set { this["ShowAllBlankMacros"] = value; }
        }

        /// <summary>
        /// The connection history, one "host:port" a line.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ConnectionHistory
        {
            get { return (string)this["ConnectionHistory"]; }
            set { this["ConnectionHistory"] = value; }
        }

        /// <summary>
        /// The site tree's categories, each with the sites ("host:port") last put in it, as XML.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("<Categories />")]
        public string SiteCategories
        {
            get { return (string)this["SiteCategories"]; }
            set { this["SiteCategories"] = value; }
        }
    }
}
