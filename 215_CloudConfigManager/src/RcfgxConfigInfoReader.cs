using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharpCompress.Archives;
using SharpCompress.Archives.Zip;
using SharpCompress.Common;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.SystemConfig;

namespace CloudConfigManager
{
    /// <summary>
    /// Reads what the detail dialog shows of a cloud configuration file: the catalogue's own data
    /// (maker, model, serial number, versions, linked firmware) and the receiving-card settings
    /// inside the downloaded .rcfgx (module and cabinet size, scan, chips, gray depth); and
    /// unpacks zip firmware packages.
    /// </summary>
    public class RcfgxConfigInfoReader
    {
        /// <summary>
        /// Null where the node has no file. A file that is not on disk yet is downloaded through
        /// the service first; where it still cannot be read, only the catalogue's data is filled.
        /// </summary>
        public RcfgxConfigInfo ReadConfigInfoFromTreeNode(RcfgxTreeNodeV2 treeNode, RcfgxManagerService managerService)
        {
            if (treeNode == null || treeNode.FileContent == null)
            {
                return null;
            }
            TreeFileContent content = treeNode.FileContent;
            if (managerService != null && (string.IsNullOrEmpty(content.LocalFilePath) || !File.Exists(content.LocalFilePath)))
            {
                string errMsg;
                PingBossErrorCode errCode;
                managerService.DownLoadRcfgx(new List<RcfgxTreeNodeV2>() { treeNode }, null, out errMsg, out errCode);
            }

            RcfgxConfigInfo info = new RcfgxConfigInfo();
            RcfgxTreeNodeV2 top = treeNode;
            while (top.Parent != null)
            {
                top = top.Parent;
            }
            info.ScreenFactroy = top == treeNode ? string.Empty : top.Name;
            info.Type = content.Model;
            info.SerialNum = content.SN;
            info.LCTVersion = content.LCTVersion;
            info.ChipDriver = content.Parsed_Driver_Ic;
            info.DecodeChip = content.Parsed_Decode_Ic;
            if (content.LinkedFiles != null)
            {
                foreach (TreeFileContent linked in content.LinkedFiles)
                {
                    info.ScanBDInfos.Add(new FirmwareInfo()
                    {
                        FileName = string.IsNullOrEmpty(linked.FilePath) ? linked.FilePath : Path.GetFileName(linked.FilePath.Split('?')[0]),
                        ScanBDName = linked.Model,
                        LCTVersion = linked.LCTVersion,
                        FilePath = linked.FilePath,
                        Description = linked.Describe
                    });
                }
            }

            string msg;
            ScanBoardProperty scanBoard;
            if (!string.IsNullOrEmpty(content.LocalFilePath) && File.Exists(content.LocalFilePath)
                && RcfgxFileOperation.GetScanBordInfo(content.LocalFilePath, out msg, out scanBoard) && scanBoard != null)
            {
                LEDModuleProperty module = scanBoard.StandardLedModuleProp;
                if (module != null)
                {
                    info.ModuleWidth = module.ModulePixelCols;
                    info.ModuleHeight = module.ModulePixelRows;
                    info.ScanNum = GetScanNum(module.ScanType);
                    if (string.IsNullOrEmpty(info.ChipDriver))
                    {
                        info.ChipDriver = module.DriverChipType.ToString();
                    }
                    if (string.IsNullOrEmpty(info.DecodeChip))
                    {
                        info.DecodeChip = module.DecType.ToString();
                    }
                }
                info.GrayLevel = scanBoard.GrayDepth;
                info.BoxWidth = scanBoard.Width;
                info.BoxHeight = scanBoard.Height;
                info.ModuleArrange = string.Format("{0}*{1}", scanBoard.ModuleCols, scanBoard.ModuleRows);
            }
            return info;
        }

        /// <summary>The lines of a scan type: 1 for static, N for Scan_N.</summary>
        public static int GetScanNum(ScanType scanType)
        {
            string name = scanType.ToString();
            string digits = new string(name.SkipWhile(c => !char.IsDigit(c)).TakeWhile(char.IsDigit).ToArray());
            int num;
            if (int.TryParse(digits, out num))
            {
                return num;
            }
            return scanType == ScanType.Scan_static ? 1 : 0;
        }

        /// <summary>
        /// Unpacks a zip archive into the folder (made where missing), overwriting. An entry that
        /// would land outside the folder, or a broken archive, gives false.
        /// </summary>
        public bool UnZip(string zipFile, string targetFolder)
        {
            try
            {
                if (!Directory.Exists(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }
                string root = Path.GetFullPath(targetFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                using (ZipArchive archive = ZipArchive.Open(zipFile))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries.Where(e => !e.IsDirectory))
                    {
                        string target = Path.GetFullPath(Path.Combine(targetFolder, entry.Key));
                        if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                        {
                            return false;
                        }
                        entry.WriteToDirectory(targetFolder, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
