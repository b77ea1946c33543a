using System.Drawing;

namespace FenroLia.Properties
{
    /// <summary>
    /// The main program's resources. The pictures are not in the tree: these are blank
    /// placeholders of the sizes the callers cut them to.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// One 16x16 tile for each value of CAppKernel.AppImgList16x16Names (0 to 24).
        /// </summary>
        internal static Bitmap ImageLists16x16
        {
            get { return new Bitmap(16 * 25, 16); }
        }

        internal static Icon AppIcon
        {
            get { return SystemIcons.Application; }
        }

        internal static Icon AppIconoetc
        {
            get { return SystemIcons.Application; }
        }

        internal static string AppDeftTitle
        {
            get { return "网络管理系统"; }
        }

        internal static string MSLC
        {
            get { return "0"; }
        }
    }

    /// <summary>
    /// The user settings: the name of the operator logged in, which every operator-log line carries.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string UserName
        {
            get { return (string)this["UserName"]; }
            set { this["UserName"] = value; }
        }
    }
}
