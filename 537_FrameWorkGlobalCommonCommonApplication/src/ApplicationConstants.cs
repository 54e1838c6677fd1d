using System;
using System.IO;

namespace FrameWork.GlobalCommon.CommonApplication
{
    /// <summary>
    /// 应用程序常量：框架层共用的配置文件路径。Paths already kept by Common.Params and
    /// Nova.DMLayer.Common are taken from there, so both names give the same file.
    /// </summary>
    public class ApplicationConstants
    {
        private static readonly string BASE_PATH = AppDomain.CurrentDomain.BaseDirectory;

        private static readonly string CONFIG_PATH = Path.Combine(BASE_PATH, "Resource", "Config");

        /// <summary>
        /// 权限配置文件：Base64 编码的 UTF-8 JSON 角色列表
        /// </summary>
        public static readonly string PermissionManagerPath = Path.Combine(CONFIG_PATH, "PermissionManager.config");

        /// <summary>
        /// 柜子方案配置文件：Base64 编码的 UTF-8 JSON，按柜子类型列出方案
        /// </summary>
        public static readonly string CabinetSolutionPath = Path.Combine(CONFIG_PATH, "CabinetSolution.config");

        /// <summary>
        /// 功能配置
        /// </summary>
        public static readonly string FuntionConfig = global::Common.Params.ConstPathValue.FuntionConfig;

        /// <summary> 临时二进制文件</summary>
        public static string TEMP_BIN_FILE => global::Nova.DMLayer.Common.ApplicationConstants.TEMP_BIN_FILE;

        /// <summary> 临时文件夹</summary>
        public static string TEMP_FOLDER => global::Nova.DMLayer.Common.ApplicationConstants.TEMP_FOLDER;
    }
}
