using System.Configuration;
using MelteLio.Common.Expand;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// The program's settings: Web.config appSettings of the same name, else the default written here.
    /// </summary>
    public static class ConfigHelper
    {
        static T App<T>(string key, T defaultValue)
        {
            return ConfigurationManager.AppSettings[key].DefaultIsNullOrEmpty(defaultValue);
        }

        /// <summary>
        /// Prefix of the table names (a constant: entity attributes use it).
        /// </summary>
        public const string tablePrefix = "T_";

        /// <summary>
        /// Seconds a cached config or list is kept (saving a config drops its copy at once; a
        /// cached list of the site shows an edit once this time has passed).
        /// </summary>
        public static readonly int cacheTime = App("cacheTime", 60);
        public static readonly int cacheTime_UserCenter_Permit = App("cacheTime_UserCenter_Permit", 600);
        public static readonly bool SystemDebug = App("SystemDebug", false);
        public static readonly string Resource_Version = App("Resource_Version", "1.0");
        /// <summary>
        /// Width in pixels of the Manage form inputs.
        /// </summary>
        public static readonly int Manage_inputwidth = App("Manage_inputwidth", 300);

        public static readonly bool pcSite_Logs_Html = App("pcSite_Logs_Html", false);
        public static readonly bool pcSite_Logs_Action_IsOpen = App("pcSite_Logs_Action_IsOpen", false);
        /// <summary>
        /// Milliseconds past which a request is logged as slow.
        /// </summary>
        public static readonly double pcSite_Logs_TimeUseLine = App("pcSite_Logs_TimeUseLine", 3000d);
        public static readonly string pcSite_Logs_SiteAppName = App("pcSite_Logs_SiteAppName", "MelteLio");

        /// <summary>
        /// The public site's skin: its views stand under pcSite_SkinPath (Module/&lt;X&gt;/...).
        /// </summary>
        public static readonly string pcSite_SkinName = App("pcSite_SkinName", "School_Pre");
        public static readonly string pcSite_SkinInfo = App("pcSite_SkinInfo", "School_Pre");
        public static readonly string pcSite_SkinPath = App("pcSite_SkinPath", "~/Views/Skin/School_Pre");
        public static readonly string pcSite_SkinLogo = App("pcSite_SkinLogo", "/App_Themes/Skin_Site/School_Pre/images/logo.png");
        public static readonly string pcSite_Title = App("pcSite_Title", "");
        public static readonly string pcSite_Keywords = App("pcSite_Keywords", "");
        public static readonly string pcSite_Description = App("pcSite_Description", "");
    }
}
