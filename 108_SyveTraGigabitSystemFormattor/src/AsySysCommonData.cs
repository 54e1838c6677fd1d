/*
 * Holds the configuration file locations, built from the shared config folder when the class is
 * first used.
 */
using ConstValue = SyveTra.GigabitSystem.Common.ConstValue;

namespace SyveTra.GigabitSystem.Formattor
{
    public class AsySysCommonData
    {
        /// <summary>
        /// Static initializers run in declaration order, so this must stay above the two ini paths
        /// that read it; assigning it later leaves them unchanged.
        /// </summary>
        public static string EmbSysConfigPath = ConstValue.CONFIG_FOLDER + "\\EmbSysConfig\\";
        public static string MonitorConfigPath = EmbSysConfigPath + "\\MonitorConfig.ini";
        public static string PointDetectConfigPath = EmbSysConfigPath + "\\PointDetectConfig.ini";
    }

}
