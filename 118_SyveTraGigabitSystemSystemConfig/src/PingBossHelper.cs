/*
 * Loads localized UI text for several PingBoss screens from one resources file into one hash table
 * per section, and answers lookups with a caller-supplied fallback. It also writes and reads UTF-8
 * line lists and scans the shared equipment table for a duplicated first sender SN. All state is
 * static and process-wide. The tables stay null until UpdateLanguage runs, so until then every
 * lookup returns its default text. Callers assign DeviceProxy before the duplicate check can find
 * anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SyveTra.Message.Client;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.SystemConfig
{
    public class PingBossHelper
    {
        /// <summary>
        /// Language code used to build the resource path at type initialization, before any
        /// UpdateLanguage call.
        /// </summary>
        private static string langFlag = "zh-CN";

        /// <summary>
        /// App语言文件根目录
        /// </summary>
        private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + @"\Lang\";
        
        /// <summary>
        /// Static initializers run in textual order, so this field must stay below
        /// APPLICATION_LANG_PATH to see its value; with the default flag it ends in "\Lang\zh-CN\".
        /// </summary>
        private static string folder = APPLICATION_LANG_PATH + langFlag + "\\";

        //多语言文件读取
        private static string PingBossCommonLanguage = folder + "AllPingBoss2022." + langFlag + ".resources";

        /// <summary>
        /// Null means "not loaded"; every getter treats that the same as a missing key.
        /// </summary>
        private static Hashtable hashTable_PingBossServer = null;

        private static Hashtable hashTable_FrmPingBossSelect = null;

        private static Hashtable hashTable_FrmOnLineCheck_Step1_FaultSelect = null;

        private static Hashtable hashTable_FrmOnLineCheck_Step2_StartLoading = null;

        private static Hashtable hashTable_FrmOnLineCheck_Step3_ResultShow = null;

        private static Hashtable hashTable_FrmOnLineCheck_Step3_ResultShow_String = null;

        private static Hashtable hashTable_FrmPingBossServerCfg = null;

        /// <summary>
        /// Assigned by outside code; CheckSnExistRepeat reads its EquipmentTable.
        /// </summary>
        public static LCTServerMessageProxy DeviceProxy;
        
        /// <summary>
        /// Rebuilds the three path fields in dependency order, then reloads every table; for
        /// "en-US" the file becomes folder "...\Lang\en-US\" plus
        /// "AllPingBoss2022.en-US.resources".
        /// </summary>
        public static void UpdateLanguage(string _langFlag)
        {
            langFlag = _langFlag;
            APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + @"\Lang\";
            //兼容文件夹结构调整
           folder = APPLICATION_LANG_PATH + langFlag + "\\";
            PingBossCommonLanguage = folder + "AllPingBoss2022." + langFlag + ".resources";
            
            // Must come after the path updates, or the tables would be reloaded from the previous
            // language's file.
            InitMutilLanguageInfo();
        }

        private static void InitMutilLanguageInfo()
        {
            #region 多语言文本初始化
            // All sections come from the same file; if one read throws, the reads after it are
            // skipped.
            try
          {
            MultiLanguageUtils.ReadLanguageResource(PingBossCommonLanguage, "PingBossServer", out hashTable_PingBossServer);

            MultiLanguageUtils.ReadLanguageResource(PingBossCommonLanguage, "FrmPingBossSelect", out hashTable_FrmPingBossSelect);

            MultiLanguageUtils.ReadLanguageResource(PingBossCommonLanguage, "FrmOnLineCheck_Step1_FaultSelect", out hashTable_FrmOnLineCheck_Step1_FaultSelect);

            MultiLanguageUtils.ReadLanguageResource(PingBossCommonLanguage, "FrmOnLineCheck_Step2_StartLoading", out hashTable_FrmOnLineCheck_Step2_StartLoading);

            MultiLanguageUtils.ReadLanguageResource(PingBossCommonLanguage, "FrmOnLineCheck_Step3_ResultShow", out hashTable_FrmOnLineCheck_Step3_ResultShow);

            MultiLanguageUtils.ReadLanguageResource(PingBossCommonLanguage, "FrmOnLineCheck_Step3_ResultShow_String", out hashTable_FrmOnLineCheck_Step3_ResultShow_String);

            MultiLanguageUtils.ReadLanguageResource(PingBossCommonLanguage, "FrmPingBossServerCfg", out hashTable_FrmPingBossServerCfg);
          }
          catch(Exception ex)
          {
              // The error is shown rather than rethrown, so UpdateLanguage returns normally and
              // lookups on unloaded sections fall back to their defaults.
              MessageBox.Show("引用dll报错" + ex.Message);
          }
            #endregion
        }

        #region 获取多语言字符

        /// <summary>
        /// Keys are lowercased before lookup, so "BtnOK" matches a stored "btnok"; a null txtFlag
        /// throws on ToLower, and a stored non-string value throws on the cast.
        /// </summary>
        public static string GetLanguageInfo_PingBossServer(string txtFlag, string defaultTxt)
        {
            if (hashTable_PingBossServer != null && hashTable_PingBossServer.Contains(txtFlag.ToLower()))
            {
                return (string)hashTable_PingBossServer[txtFlag.ToLower()];
            }

            return defaultTxt;
        }

        /// <summary>
        /// Same lowercase-key lookup with default fallback, over the select form's table.
        /// </summary>
        public static string GetLanguageInfo_FrmPingBossSelect(string txtFlag, string defaultTxt)
        {
            if (hashTable_FrmPingBossSelect != null && hashTable_FrmPingBossSelect.Contains(txtFlag.ToLower()))
            {
                return (string)hashTable_FrmPingBossSelect[txtFlag.ToLower()];
            }

            return defaultTxt;
        }

        /// <summary>
        /// Same lookup over the step-1 fault selection table.
        /// </summary>
        public static string GetLanguageInfo_FrmOnLineCheck_Step1(string txtFlag, string defaultTxt)
        {
            if (hashTable_FrmOnLineCheck_Step1_FaultSelect != null && hashTable_FrmOnLineCheck_Step1_FaultSelect.Contains(txtFlag.ToLower()))
            {
                return (string)hashTable_FrmOnLineCheck_Step1_FaultSelect[txtFlag.ToLower()];
            }

            return defaultTxt;
        }

        /// <summary>
        /// Same lookup over the step-2 loading table.
        /// </summary>
        public static string GetLanguageInfo_FrmOnLineCheck_Step2(string txtFlag, string defaultTxt)
        {
            if (hashTable_FrmOnLineCheck_Step2_StartLoading != null && hashTable_FrmOnLineCheck_Step2_StartLoading.Contains(txtFlag.ToLower()))
            {
                return (string)hashTable_FrmOnLineCheck_Step2_StartLoading[txtFlag.ToLower()];
            }

            return defaultTxt;
        }

        /// <summary>
        /// Same lookup over the step-3 result form's table.
        /// </summary>
        public static string GetLanguageInfo_FrmOnLineCheck_Step3(string txtFlag, string defaultTxt)
        {
            if (hashTable_FrmOnLineCheck_Step3_ResultShow != null && hashTable_FrmOnLineCheck_Step3_ResultShow.Contains(txtFlag.ToLower()))
            {
                return (string)hashTable_FrmOnLineCheck_Step3_ResultShow[txtFlag.ToLower()];
            }

            return defaultTxt;
        }

        /// <summary>
        /// Same lookup over the step-3 result strings table, which is kept apart from the form
        /// table above.
        /// </summary>
        public static string GetLanguageInfo_FrmOnLineCheck_Step3String(string txtFlag, string defaultTxt)
        {
            if (hashTable_FrmOnLineCheck_Step3_ResultShow_String != null && hashTable_FrmOnLineCheck_Step3_ResultShow_String.Contains(txtFlag.ToLower()))
            {
                return (string)hashTable_FrmOnLineCheck_Step3_ResultShow_String[txtFlag.ToLower()];
            }

            return defaultTxt;
        }

        /// <summary>
        /// Same lookup over the server config form's table.
        /// </summary>
        public static string GetLanguageInfo_FrmPingBossServerCfg(string txtFlag, string defaultTxt)
        {
            if (hashTable_FrmPingBossServerCfg != null && hashTable_FrmPingBossServerCfg.Contains(txtFlag.ToLower()))
            {
                return (string)hashTable_FrmPingBossServerCfg[txtFlag.ToLower()];
            }

            return defaultTxt;
        }
        #endregion

        #region 文件操作方法
        /// <summary>
        /// 记录文件
        /// </summary>
        /// <param name="infoList"></param>
        /// <param name="fileName"></param>
        /// <param name="firstFolderName"></param>
        public static void RecordFileContext(List<string> infoList, string fileName, string firstFolderName)
        {
            // Failures are only logged, so the caller cannot tell whether the write happened.
            try
            {
                // Creating the folder first keeps WriteAllText from failing on a missing
                // directory.
                if (!Directory.Exists(firstFolderName))
                {
                    Directory.CreateDirectory(firstFolderName);
                }

                StringBuilder sb = new StringBuilder();
                foreach (string s in infoList)
                {
                    sb.AppendLine(s);
                }

                string path = Path.Combine(firstFolderName, fileName);
                // Replaces any existing file; each entry is followed by a line break, so ["a","b"]
                // is written as two lines.
                File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo("ReadFileContext Error: firstFolderName = " + firstFolderName + " ,fileName = " + fileName + ",ErrorInfo:" + ex.Message, "ErrLog.txt", "Log");
            }
        }

        /// <summary>
        /// Returns null for a missing folder, a missing file, an empty file or any read error, so
        /// callers cannot tell these cases apart; a three-line file gives a list of three strings.
        /// </summary>
        public static List<string> ReadFileContext(string fileName, string firstFolderName)
        {
            try
            {
                if (!Directory.Exists(firstFolderName))
                {
                    return null;
                }

                var path = Path.Combine(firstFolderName, fileName);
                if (!File.Exists(path))
                {
                    return null;
                }

                List<string> ret_result = new List<string>();
                string[] result = File.ReadAllLines(Path.Combine(firstFolderName, fileName), Encoding.UTF8);
                // A file with no lines skips this block and reaches the final null return.
                if (result.Length > 0)
                {
                    foreach (string s in result)
                    {
                        ret_result.Add(s);
                    }
                    return ret_result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo("ReadFileContext Error: firstFolderName = " + firstFolderName + " ,fileName = " + fileName + ",ErrorInfo:" + ex.Message, "ErrLog.txt", "Log");
            }

            return null;
        }
        #endregion



        /// <summary>
        /// Stops at the first hit, so repeatSNList holds at most one SN; it is created before the
        /// try, so it is never null even on false.
        /// </summary>
        public static bool CheckSnExistRepeat(out List<string> repeatSNList)
        {
            repeatSNList = new List<string>();
            
            try
            {
                // A missing proxy, table or empty table counts as "no repeat".
                if (DeviceProxy == null || DeviceProxy.EquipmentTable == null || DeviceProxy.EquipmentTable.Count == 0)
                {
                    return false;
                }

                List<string> snList = new List<string>();
                foreach (var info in DeviceProxy.EquipmentTable)
                {
                    // This fixed SN counts as a repeat as soon as it is seen, even when only one
                    // device carries it.
                    if (info.Value.FirstSenderSN.Equals("13030D00FFFFFFFF"))
                    {
                        repeatSNList.Add("13030D00FFFFFFFF");
                        return true;
                    }


                    // The comparison is exact and case-sensitive; a null SN makes the Equals call
                    // above throw, which is caught below and ends in false.
                    if (snList.Contains(info.Value.FirstSenderSN))
                    {
                        repeatSNList.Add(info.Value.FirstSenderSN);
                        return true;
                    }
                    else
                    {
                        snList.Add(info.Value.FirstSenderSN);
                    }
                }
            }
            catch (Exception ex)
            {
                // A scan that fails partway returns false with an empty list, the same as a clean
                // result.
                LogHelper.WriteLog("CheckSNRepeat Errpr:" + ex.ToString(), "PingBossHelper");
            }

            return false;
        }

    }
}
