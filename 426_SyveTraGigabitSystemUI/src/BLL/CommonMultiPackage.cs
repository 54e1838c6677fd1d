/*
 * Detects whether an unpacked folder tree holds a multi-program firmware package and, if so, shows
 * the update dialog for it. IsMultiProgramPackage walks the tree with getFilesPath and looks for a
 * directory holding GroupPackConfig.ini. It parses that file as JSON into a MultiPackage through
 * IsHasIni and ParseConfigFile. The caller then passes the parsed package and the directory to
 * ShowMultiPackageForm, which fills the dialog from the connection and IC values captured in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.SystemConfig;
using System.Windows.Forms;

using MultiProgramUpdating.Model;
using MultiProgramUpdating.View;

using Nova.Lct.Framework.Common.Helper;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.BLL
{
    /// <summary>
    /// 多节目组播 业务类
    /// 从原界面中抽离出来
    /// </summary>
    public class CommonMultiPackage
    {
        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly string _selectedPortName;
        /// <summary>
        /// Owner window for the modal dialog opened by ShowMultiPackageForm.
        /// </summary>
        private readonly UserControl _form;
        private readonly string _langFileName;
        private readonly string _driverIC;
        private readonly string _decodingIC;
        /// <summary>
        /// Holds the constructor's scanBdPortName argument. It is handed to the dialog as
        /// CurrentSelectedPortName, separately from _selectedPortName.
        /// </summary>
        private readonly string _currentSelectedPortName;

        /// <summary>
        /// 实例化构造
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="form"></param>
        /// <param name="driverIC"></param>
        /// <param name="decodingIC"></param>
        /// <param name="scanBdPortName"></param>
        public CommonMultiPackage(ILCTServerBaseProxy serverProxy, string selectedPortName, UserControl form, string driverIC, string decodingIC, string scanBdPortName, string langFileName)
        {
            _selectedPortName = selectedPortName;
            _serverProxy = serverProxy;
            _form = form;
            _driverIC = driverIC;
            _decodingIC = decodingIC;
            _currentSelectedPortName = scanBdPortName;
            _langFileName = langFileName;
        }

        /// <summary>
        /// 显示一个多节目固件升级界面
        /// </summary>
        /// <param name="selectPath"></param>
        /// <param name="zipName"></param>
        /// <param name="jsonContent"></param>
        /// <returns></returns>
        public void ShowMultiPackageForm(string selectPath, string zipName, MultiPackage jsonContent)
        {
            // The using block disposes the dialog as soon as ShowDialog returns, so each call
            // builds a fresh form and nothing is read back from it.
            using (Frm_MultiProgramUpdate frmMultiProgramUpdating = new Frm_MultiProgramUpdate(jsonContent, zipName))
            {
                frmMultiProgramUpdating.SelectPath = selectPath;
                frmMultiProgramUpdating.SelectedPortName = _selectedPortName;
                frmMultiProgramUpdating.ServerProxy = _serverProxy;
                frmMultiProgramUpdating.DriverIC = _driverIC;
                frmMultiProgramUpdating.DecodingIC = _decodingIC;
                frmMultiProgramUpdating.CurrentSelectedPortName = _currentSelectedPortName;
                // Language is applied before ShowDialog so the dialog opens with translated text.
                // The proxy language name is read from a static member of LoadProgramsForm.
                frmMultiProgramUpdating.UpdateLanguage(_langFileName, LoadProgramsForm.ProxyLangName);
                frmMultiProgramUpdating.ShowDialog(_form);
            }
        }


        /// <summary>
        /// 是否包含了多节目固件升级的文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="jsonContent"></param>
        /// <param name="iniFilePath"></param>
        /// <returns></returns>
        public bool IsMultiProgramPackage(string filePath, out MultiPackage jsonContent, out string iniFilePath)
        {
            // Both out values are set up front because they must be assigned on every return path.
            // On any failure the caller gets an empty MultiPackage and an empty path.
            jsonContent = new MultiPackage();
            iniFilePath = string.Empty;
            List<string> directoryInfoList;
            if (getFilesPath(filePath, out directoryInfoList))
            {
                // The list runs deepest directories first and the root last, so a config file in a
                // nested folder is found before one in a parent folder.
                for (int i = 0; i < directoryInfoList.Count; i++)
                {
                    DirectoryInfo d = new DirectoryInfo(directoryInfoList[i]);
                    FileInfo[] fileInfos = d.GetFiles(); //返回目录中所有文件

                    foreach (var fi in fileInfos) //查找是否包含ini文件
                    {
                        // Matches the text anywhere in the file's full path, not only as an exact
                        // file name.
                        if (fi.FullName.Contains("GroupPackConfig.ini"))
                        {
                            // The containing directory, not the file, is reported. The search ends
                            // at the first match, so later directories are never checked even if
                            // parsing this one fails.
                            iniFilePath = directoryInfoList[i];
                            return IsHasIni(iniFilePath, out jsonContent);
                        }
                    }
                }

                // Reached only when no file in any listed directory matched.
                SystemLogCtrl.Error("不存在.ini文件");
                return false;
            }
            else
            {
                SystemLogCtrl.Error("获取文件失败");
                return false;
            }
        }

        /// <summary>
        /// 是否包含Ini文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="jsonContent"></param>
        /// <returns></returns>
        private bool IsHasIni(string filePath, out MultiPackage jsonContent)
        {
            jsonContent = new MultiPackage();
            // A null result from the parser counts as failure even when no exception was thrown.
            if (ParseConfigFile(filePath, out jsonContent) && jsonContent != null)
            {
                return true;
            }

            SystemLogCtrl.Error("解析Ini文件失败");
            return false;
        }

        /// <summary>
        /// 解析Ini
        /// </summary>
        /// <param name="filrPath"></param>
        /// <param name="jsonContent"></param>
        /// <returns></returns>
        private bool ParseConfigFile(string filrPath, out MultiPackage jsonContent)
        {
            jsonContent = new MultiPackage();
            try
            {
                // Reads the file by its fixed name inside the given directory.
                string context = LogHelper.ReadFileContext("GroupPackConfig.ini", filrPath);
                jsonContent = JsonHelper.FromJson<MultiPackage>(context);
            }
            catch (Exception e)
            {
                // Any read or deserialize error ends here, and jsonContent keeps the empty
                // instance assigned above.
                SystemLogCtrl.Error($"解析Ini文件失败+{e}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="fileNameList"></param>
        /// <returns></returns>
        static bool getFilesPath(string pathName, out List<string> fileNameList)
        {
            fileNameList = new List<string>();

            try
            {
                string[] directoryList = Directory.GetDirectories(pathName);

                foreach (var directory in directoryList)
                {
                    List<string> fileName;

                    // If a subdirectory's own walk fails, the recursive call logs it and it is
                    // skipped here. Its siblings are still walked, and the subdirectory itself is
                    // still added below.
                    if (getFilesPath(directory, out fileName))
                    {
                        fileNameList.AddRange(fileName);
                    }
                }
                // Example: for root R with child A, which contains B, the walk of A yields [B, B,
                // A], so R yields [B, B, A, A, R]. Each subdirectory appears twice and the root
                // comes last.
                fileNameList.AddRange(directoryList); //对于输入的pathName，将其子目录内容全部加入
                fileNameList.AddRange(new[] { pathName }); //将输入的pathName加入表中

                return true;
            }
            catch (Exception e)
            {
                // Only a failure of the top-level call reaches IsMultiProgramPackage as false, for
                // example when pathName itself cannot be listed.
                SystemLogCtrl.Error("路径有误+ " + e.Message);
                return false;
            }
        }
    }
}
