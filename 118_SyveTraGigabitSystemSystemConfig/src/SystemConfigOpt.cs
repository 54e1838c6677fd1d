/*
 * Keeps one shared SystemConfigEntity in the static configModel field, loaded from a JSON file in
 * the temp folder. The static constructor sets defaults, then tries to replace them from the file
 * and logs any error. Init has an empty body, so calling it just makes sure the static constructor
 * has run. SaveConfigFile writes the current configModel back to the same file.
 */
using System;
using System.Text;

using System.IO;

using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// SystemConfigOpt
    /// </summary>
    internal class SystemConfigOpt
    {
        #region[静态构造函数]
        static SystemConfigOpt()
        {
            // Defaults are set first so configModel is usable when the file is missing or empty.
            configModel = new SystemConfigEntity();
            jsonFile = Path.Combine(ConstValue.TEMP_FOLDER, @"PingBossHWConfig.json");
            try
            {
                LoadConfigFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SystemConfigOpt Error:" + ex.ToString(), "SystemConfigOpt");
            }
        }
        #endregion

        #region[公共属性]

        /// <summary>
        /// 固件Json配置实例
        /// </summary>
        public static SystemConfigEntity configModel;

        #endregion

        #region[私有属性]

        private static readonly string jsonFile;

        #endregion

        public static void Init()
        {

        }


        /// <summary>
        /// 加载配置文件
        /// </summary>
        public static void LoadConfigFile()
        {
            try
            {
                if (File.Exists(jsonFile))
                {
                    string json = File.ReadAllText(jsonFile, Encoding.UTF8);
                    if (!string.IsNullOrEmpty(json))
                    {
                        configModel = JSONHelper.JsonToEntity<SystemConfigEntity>(json);
                    }
                }
            }
            catch (Exception)
            {
                // A read or parse error resets to defaults instead of keeping a half-loaded model.
                configModel = new SystemConfigEntity();
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public static void SaveConfigFile()
        {
            string json_text = JSONHelper.ToJson(configModel);
            // Replaces the whole file; errors reach the caller because nothing is caught here.
            File.WriteAllText(jsonFile, json_text, Encoding.UTF8);
        }
    }
}
