using System;
using System.IO;

namespace Common.Params
{
    /// <summary>
    /// Files that the programs read and write: configs shipped beside the program under
    /// Resource\Config, and user data in the application-data folder.
    /// </summary>
    public class ConstPathValue
    {
        private static readonly string BASE_PATH = AppDomain.CurrentDomain.BaseDirectory;

        private static readonly string CONFIG_PATH = Path.Combine(BASE_PATH, "Resource", "Config");

        private static readonly string APPDATA_PATH = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyveTra 2022");

        /// <summary>
        /// 程序配置文件
        /// </summary>
        public static readonly string APPLICATION_CONFIG_FILE = Path.Combine(APPDATA_PATH, "Config", "ApplicationConfig.xml");

        /// <summary>
        /// 箱体文件夹目录树 (JSON)
        /// </summary>
        public static readonly string CabinteFolderPath = Path.Combine(APPDATA_PATH, "Config", "CabinetFolder.json");

        /// <summary>
        /// 命令文件保存目录
        /// </summary>
        public static readonly string CMDFilePath = Path.Combine(APPDATA_PATH, "Command");

        /// <summary>
        /// 功能配置
        /// </summary>
        public static readonly string FuntionConfig = Path.Combine(CONFIG_PATH, "FunctionConfig.xml");

        /// <summary>
        /// 各接收卡的功能配置
        /// </summary>
        public static readonly string A10sProReceiveCardFunctionsConfig = Path.Combine(CONFIG_PATH, "A10sProReceiveCardFunctions.xml");
        public static readonly string A8sProReceiveCardFunctionsConfig = Path.Combine(CONFIG_PATH, "A8sProReceiveCardFunctions.xml");
        public static readonly string A5sPlusReceiveCardFunctionsConfig = Path.Combine(CONFIG_PATH, "A5sPlusReceiveCardFunctions.xml");
        public static readonly string A8sNReceiveCardFunctionsConfig = Path.Combine(CONFIG_PATH, "A8sNReceiveCardFunctions.xml");
    }
}
