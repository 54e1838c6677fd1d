/*
 * Dialog that maps a brightness percentage to a receiving-card configuration file (.rcfg or
 * .rcfgx) and records that mapping in the brightness-mode mapping file. The select button only
 * fills the file-name text box. The add button loads the file's scan-board properties, unpacking a
 * .rcfgx archive into a temp folder first. It then checks for an existing entry with the same
 * brightness and for a same-named file in the template folder, copies the file there, computes
 * per-colour current-gain percentages for supported driver chips, and saves the list. On success
 * the updated list is exposed through BrightModeMappings and DialogResult is set to OK; prompts
 * use the language table with built-in Chinese text when a key lookup fails.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem;
using Nova.Xml.Serialization;
using System.IO;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 创建亮度与配置文件映射界面
    /// </summary>
    public partial class Frm_BrightModeMapping : Form
    {
        /// <summary>
        /// 语言文件名
        /// </summary>
        private string _langFileName = "";

        /// <summary>
        /// 语言表
        /// </summary>
        private System.Collections.Hashtable _hsLangTable;

        /// <summary>
        /// 亮度模板文件夹路径
        /// </summary>
        private string _brightModeFolderPath = "./Resource/BrightModle";

        /// <summary>
        /// 亮度模板映射配置文件名
        /// </summary>
        private string _brightModeMappingFileName = "";   

        /// <summary>
        /// 语言表
        /// </summary>
        public System.Collections.Hashtable HsLangTable
        {
            // Set this before either button is used, because every prompt and filter label is
            // looked up in this table; a failed lookup falls back to the fixed Chinese text in
            // each handler.
            set { _hsLangTable = value; }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get
            {
                // Returns the current text box content, whether it came from the file dialog or
                // was typed in by hand.
                return textBox_fileName.Text;
            }
        }

        /// <summary>
        /// 亮度
        /// </summary>
        public float BrightPercent
        {
            get
            {
                // NumericUpDown.Value is a decimal; the cast to float matches the type of
                // BrightPercent on mapping items, which the add handler compares with ==.
                return (float)numericUpDown_brightPercent.Value;
            }
        }

        /// <summary>
        /// 亮度与配置文件的映射列表
        /// </summary>
        public BrightModeMappings BrightModeMappings { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_BrightModeMapping()
        {
            InitializeComponent();
            // Replaces the field initializer defaults, so the folder and mapping file that the add
            // handler uses come from the shared ConstValue settings.
            _brightModeFolderPath = ConstValue.BRIGHT_MODE_FOLDER;
            _brightModeMappingFileName = ConstValue.BRIGHT_MODE_CONFIG_FILENAME;
        }

        /// <summary>
        /// 选择文件按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_selectFile_Click(object sender, EventArgs e)
        {
            // 打开文件
            var openFileDialog = new OpenFileDialog();
            string configPath;
            if (!CustomTransform.GetLanguageString("ScannerConfigFile", _hsLangTable, out configPath))
            {
                configPath = "接收卡配置文件";
            }
            string allFilePath;
            if (!CustomTransform.GetLanguageString("AllFile", _hsLangTable, out allFilePath))
            {
                allFilePath = "所有文件";
            }
            // With the fallback texts this builds two filter entries: configuration files matching
            // either *.rcfg or *.rcfgx, and all files.
            openFileDialog.Filter = configPath + "(*.rcfg/*.rcfgx)|*.rcfg;*.rcfgx|" + allFilePath + "(*.*)|*.*";

            // Cancelling the dialog leaves the text box unchanged.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            textBox_fileName.Text = openFileDialog.FileName;
        }
        /// <summary>
        /// 添加亮度与配置文件映射按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_addMapping_Click(object sender, EventArgs e)
        {
            // 获取UI上的参数
            string openFileName = textBox_fileName.Text;
            string show = string.Empty;
            // Read once here and used both for the duplicate lookup and for the stored item, so
            // both see the same value.
            float brightPercent = (float)numericUpDown_brightPercent.Value;
            // Filled by UnZiprcfgx through ref; its gains, gray depth and driver chip type feed
            // the mapping item built below.
            ScanBoardProperty scanBdProp = new ScanBoardProperty();

            // An empty path ends the handler silently, with no message and nothing saved.
            if (openFileName == null || openFileName == "")
            {
                return;
            }
            //解压文件到临时文件夹并加载,并从临时文件中获取rcfg值
            if (!UnZiprcfgx(openFileName, ref scanBdProp))
            {
                // When loading fails, a message is shown and neither the template folder nor the
                // mapping file is touched.
                if (!CustomTransform.GetLanguageString("LoadConfigFileError", _hsLangTable, out show))
                {
                    show = "从文件加载信息失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, show, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // 加载出配置好的亮度和文件名的映射表
            BrightModeMappings brightModeMappings;
            // If the mapping file cannot be loaded, start from an empty list; the save further
            // down then writes it out with the new item.
            if (!CustomTransform.LoadBrightModeFile(_brightModeMappingFileName, out brightModeMappings))
            {
                brightModeMappings = new BrightModeMappings();
            }

            // 检查是否已经存在相同亮度的项，如果有就要提示是否替换
            BrightModeMappingItem mappingItem = brightModeMappings.BrightModeMappingList.Find(item =>
            {
                // Exact float equality: a value of 50 matches only an item stored as 50, not one
                // stored as 50.5, and Find returns the first match.
                if ((item.BrightPercent == brightPercent))
                {
                    return true;
                }
                return false;
            });
            if (mappingItem != null)
            {
                string warning;
                if (!CustomTransform.GetLanguageString("Warning", _hsLangTable, out warning))
                {
                    warning = "警告！";
                }
                string message;
                if (!CustomTransform.GetLanguageString("Whether_to_replace", _hsLangTable, out message))
                {
                    message = "该亮度已经存在，是否要替换?";
                }
                // Any answer other than Yes aborts before anything is copied or saved. On Yes the
                // found item is kept and overwritten below instead of adding a second entry for
                // the same brightness.
                if (CustomMessageBox.ShowCustomMessageBox(this, message, warning,
                    MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                {
                    return;
                }
            }

            // 检查亮度模板文件夹是否存在，不存在需要新建
            if (!Directory.Exists(_brightModeFolderPath))
            {
                // The folder must exist before the GetFiles scans and the copy that follow.
                Directory.CreateDirectory(_brightModeFolderPath);
            }
            string fileName = Path.GetFileName(openFileName);
            // The destination keeps the source file name. This path is also what the mapping item
            // stores as FileName.
            string brightModeFilePath = _brightModeFolderPath + "/" + fileName;
            //已打开文件不在亮度模板文件夹下，需要判断亮度模板路径下是否已经存在该文件
            if (Path.GetDirectoryName(openFileName) != ConstValue.BRIGHT_MODE_FOLDER)
            {
                // 加载前，检查当前亮度模板文件夹下是否已经有相同名字的rcfgx
                string[] rcfgxFiles = Directory.GetFiles(_brightModeFolderPath, "*.rcfgx", SearchOption.AllDirectories);
                // The scan includes subfolders. Each name match raises its own prompt, and any
                // answer except Yes aborts before the copy.
                for (int i = 0; i < rcfgxFiles.Length; i++)
                {
                    string brightRcfgxFileName = Path.GetFileName(rcfgxFiles[i]);
                    if (fileName == brightRcfgxFileName)
                    {
                        string warning;
                        if (!CustomTransform.GetLanguageString("Warning", _hsLangTable, out warning))
                        {
                            warning = "警告！";
                        }
                        string message;
                        if (!CustomTransform.GetLanguageString("Whether_to_replace_existing_files", _hsLangTable, out message))
                        {
                            message = "是否替换已有同名文件？";
                        }
                        if (CustomMessageBox.ShowCustomMessageBox(this, message, warning,
                                            MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                // 加载前，检查当前亮度模板文件夹下是否已经有相同名字的rcfg
                string[] rcfgFiles = Directory.GetFiles(_brightModeFolderPath, "*.rcfg", SearchOption.AllDirectories);
                // Same check as above for .rcfg files; passing both checks leads to an overwriting
                // copy into the template folder.
                for (int i = 0; i < rcfgFiles.Length; i++)
                {
                    string brightRcfgFileName = Path.GetFileName(rcfgFiles[i]);
                    if (fileName == brightRcfgFileName)
                    {
                        string warning;
                        if (!CustomTransform.GetLanguageString("Warning", _hsLangTable, out warning))
                        {
                            warning = "警告！";
                        }
                        string message;
                        if (!CustomTransform.GetLanguageString("Whether_to_replace_existing_files", _hsLangTable, out message))
                        {
                            message = "是否替换已有同名文件？";
                        }
                        if (CustomMessageBox.ShowCustomMessageBox(this, message, warning,
                                            MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                // 将rcfg文件拷贝至亮度模板路径下
                File.Copy(openFileName, brightModeFilePath, true);       
            }
            //获取当前已打开驱动芯片类型
            ChipType currChip = scanBdProp.StandardLedModuleProp.DriverChipType;
            // Stays null unless the driver chip has an entry in the chip inherent-property table.
            ChipInfo info = null;

            // Only these nine chip types get a mapping. Any other chip reaches the else branch,
            // which reports the chip name and saves nothing; by then the file copy above has
            // already been made.
            if (currChip == ChipType.Chip_MBI5051B || currChip == ChipType.Chip_MBI5151
                || currChip == ChipType.Chip_MBI5252 || currChip == ChipType.Chip_MBI5153
                || currChip == ChipType.Chip_MBI5253 || currChip == ChipType.Chip_MBI5253NewB
                || currChip == ChipType.Chip_MBI5253B || currChip == ChipType.Chip_MBI5155
                || currChip == ChipType.Chip_MBI5353)
            {
                float currChipRedLightValue = 0;
                float currChipGreenLightValue = 0;
                float currChipBlueLightValue = 0;
                float currChipVRedLightValue = 0;
                int currGrayDepth = 0;
                ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
                // Gains are computed from the chip's inherent properties when the table has an
                // entry for the driver chip type.
                if (chipInherentProperty.ChipInherentPropertyDict.ContainsKey(scanBdProp.StandardLedModuleProp.DriverChipType))
                {
                    info = chipInherentProperty.ChipInherentPropertyDict[scanBdProp.StandardLedModuleProp.DriverChipType];
                }

                // Without an inherent-property entry, the chip property object loaded from the
                // file is used through ICurrentGainChip instead.
                if (info == null)
                {
                    (scanBdProp.ChipPropey as ICurrentGainChip).GetStepCurrentGain(scanBdProp.RedGain, out currGrayDepth, out currChipRedLightValue);
                    (scanBdProp.ChipPropey as ICurrentGainChip).GetStepCurrentGain(scanBdProp.GreenGain, out currGrayDepth, out currChipGreenLightValue);
                    (scanBdProp.ChipPropey as ICurrentGainChip).GetStepCurrentGain(scanBdProp.BlueGain, out currGrayDepth, out currChipBlueLightValue);
                    (scanBdProp.ChipPropey as ICurrentGainChip).GetStepCurrentGain(scanBdProp.VRedGain, out currGrayDepth, out currChipVRedLightValue);
                }
                else
                {
                    //根据芯片固有属性计算红绿蓝的电流百分比
                    info.GetStepCurrentGain(scanBdProp.RedGain, out currGrayDepth, out currChipRedLightValue);
                    // Each call also writes currGrayDepth, but the stored GrayDepth is taken from
                    // scanBdProp, not from these outputs.
                    info.GetStepCurrentGain(scanBdProp.GreenGain, out currGrayDepth, out currChipGreenLightValue);
                    info.GetStepCurrentGain(scanBdProp.BlueGain, out currGrayDepth, out currChipBlueLightValue);
                    info.GetStepCurrentGain(scanBdProp.VRedGain, out currGrayDepth, out currChipVRedLightValue);
                }

                // A new item is appended only when no item with the same brightness was found;
                // otherwise the found item is updated in place.
                if (mappingItem == null)
                {
                    mappingItem = new BrightModeMappingItem();
                    brightModeMappings.BrightModeMappingList.Add(mappingItem);
                }


                // Stores the copy inside the template folder, not the path the user picked.
                mappingItem.FileName = brightModeFilePath;
                mappingItem.BrightPercent = brightPercent;
                mappingItem.BrightName = fileName;
                mappingItem.RedGain = scanBdProp.RedGain;
                mappingItem.GreenGain = scanBdProp.GreenGain;
                mappingItem.BlueGain = scanBdProp.BlueGain;
                mappingItem.VRedGain = scanBdProp.VRedGain;
                // Light values are scaled by 100 to give percentages, so a returned 0.8 is stored
                // as 80.
                mappingItem.RedGainPercent = (float)currChipRedLightValue * 100;
                mappingItem.GreenGainPercent = (float)currChipGreenLightValue * 100;
                mappingItem.BlueGainPercent = (float)currChipBlueLightValue * 100;
                mappingItem.VRedGainPercent = (float)currChipVRedLightValue * 100;
                mappingItem.GrayDepth = scanBdProp.GrayDepth;
                mappingItem.DriverChipType = scanBdProp.StandardLedModuleProp.DriverChipType;
                

                // The whole list is written back, including items this call did not change.
                CustomTransform.SaveBrightModeFile(_brightModeMappingFileName, brightModeMappings);

                // Assigned only on this success path, so callers should read it only after an OK
                // result.
                this.BrightModeMappings = brightModeMappings;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The chip enum name is placed in front of the localized message so the user sees
                // which chip was rejected.
                string tips = currChip.ToString();
                string notSupportBrightMode;
                if (!CustomTransform.GetLanguageString("NotSupportBrightMode", _hsLangTable, out notSupportBrightMode))
                {
                    notSupportBrightMode = "不支持亮度模板，无法添加该配置文件！";
                }
                //不进行加载
                notSupportBrightMode = tips + notSupportBrightMode;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, notSupportBrightMode, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
        }
        private bool UnZiprcfgx(string openFileName,ref ScanBoardProperty scanBdProp)
        {
            //返回结果，如有异常则返回false
            bool result = true;

            // Extensions are compared exactly, so a path with a different extension or letter case
            // skips both branches and the method returns true.
            if (Path.GetExtension(openFileName) == ".rcfgx")
            {
                //TEMP_FOLDER临时文件路径
                string tempFolder = ConstValue.TEMP_FOLDER;
                // 打开rcfgx文件，解压到临时文件夹里面，然后判断有几个文件
                if(Directory.Exists(tempFolder + "tmpFile"))
                {
                    Directory.Delete(tempFolder + "tmpFile", true);
                }
                try
                {
                    // Extraction errors are logged and turned into a false return instead of being
                    // thrown.
                    this.UnZip(openFileName, tempFolder+"tmpFile");
                }
                catch (Exception ex)
                {
                    Log.SystemLogCtrl.Error("解压配置文件失败！" + ex.ToString());
                    return false;
                }
                // Lists only top-level files of the extraction folder.
                string[] rcfgxExtractfiles = Directory.GetFiles(tempFolder + "tmpFile");
                // The archive must yield exactly two top-level files; any other count fails the
                // load.
                if (rcfgxExtractfiles.Length != 2)
                {
                    return false;
                }
                // The extension is the text after the last dot, so "a.b.xml" gives "xml".
                string strExtension = rcfgxExtractfiles[0].Substring(rcfgxExtractfiles[0].LastIndexOf(".") + 1);
                string strNextExtension = rcfgxExtractfiles[1].Substring(rcfgxExtractfiles[1].LastIndexOf(".") + 1);
                // Both orders of the bin and xml pair are accepted because GetFiles does not
                // guarantee any ordering.
                if (strExtension == "bin" && strNextExtension == "xml")
                {
                    result = SyveTra.GigabitSystem.Files.RcfgxXml.LoadScanProFileBySuffix(rcfgxExtractfiles[1], "rcfgx", ref scanBdProp);
                }
                else if (strExtension == "xml" && strNextExtension == "bin")
                {
                    result = SyveTra.GigabitSystem.Files.RcfgxXml.LoadScanProFileBySuffix(rcfgxExtractfiles[1], "rcfgx", ref scanBdProp);
                }
            }
            else if (Path.GetExtension(openFileName) == ".rcfg")
            {
                // A plain .rcfg file is loaded directly, without extraction.
                result = SyveTra.GigabitSystem.Files.RcfgxXml.LoadScanProFileBySuffix(openFileName, "rcfg", ref scanBdProp);
            }
            return result;
        }
        /// <summary>
        /// 解压rcfgx文件
        /// </summary>
        /// <param name="fileToUnZip"></param>
        /// <param name="unZipDestination"></param>
        private void UnZip(string fileToUnZip, string unZipDestination)
        {
            // Normalizes the root to a full path with exactly one trailing separator, so
            // "C:\t\tmpFile" becomes "C:\t\tmpFile\". This way the prefix test in IsInsideFolder
            // cannot match a sibling folder such as "C:\t\tmpFile2".
            string rootPath = Path.GetFullPath(unZipDestination).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;
            using (FileStream sourceFile = File.OpenRead(fileToUnZip))
            {
                using (ZipInputStream inStream = new ZipInputStream(sourceFile))
                {
                    ZipEntry entry;
                    // GetNextEntry moves the stream to the next entry, and the Read calls below
                    // then return only that entry's data.
                    while ((entry = inStream.GetNextEntry()) != null)
                    {
                        unZipDestination = unZipDestination + "/";
                        // Directory entries have an empty file name, so for them only the folder
                        // is created.
                        string entryFileName = System.IO.Path.GetFileName(entry.Name);
                        //创建目录
                        string directoryName = System.IO.Path.GetDirectoryName(unZipDestination + entry.Name) + "/";
                        // Entries whose directory resolves outside the root, for example names
                        // with ".." segments, are skipped and nothing is written for them.
                        if (!IsInsideFolder(rootPath, directoryName))
                        {
                            continue;
                        }
                        Directory.CreateDirectory(directoryName);
                        if (entryFileName != string.Empty)
                        {
                            // The full file path is checked as well before anything is created.
                            if (!IsInsideFolder(rootPath, directoryName + entryFileName))
                            {
                                continue;
                            }
                            using (FileStream outStream = File.Create(directoryName + entryFileName))
                            {
                                int readCnt = 2048;
                                byte[] buffer = new byte[2048];
                                while (true)
                                {
                                    // Copies the current entry in 2048-byte chunks until Read
                                    // returns 0 at the end of the entry.
                                    readCnt = inStream.Read(buffer, 0, buffer.Length);
                                    if (readCnt <= 0)
                                        break;
                                    outStream.Write(buffer, 0, readCnt);
                                }
                                outStream.Close();
                            }
                        }
                    }
                    inStream.Close();
                }
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录内
        /// </summary>
        private static bool IsInsideFolder(string rootPath, string path)
        {
            // A separator is appended so that a path equal to the root still matches. For root
            // "C:\t\x\", the path "C:\t\x" becomes "C:\t\x\" and passes, while "C:\t\xy" fails;
            // case is ignored.
            string fullPath = Path.GetFullPath(path);
            if (!fullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullPath += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="langFileName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;
            //更新所有语言
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // In this code the result is always true.
            return true;
        }
    }
}
