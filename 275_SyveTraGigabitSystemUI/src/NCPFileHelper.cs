using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.NcpFileModel;
using SyveTra.Message.Client;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正页的 NCP 包读取：解包 .ncp 文件（两层加密 zip：外层里的 package 再是一层 zip，
    /// 其 manifest.json 列出箱体，每个箱体的配置包里 config.json 给出 bin 文件、基本信息和模组包），
    /// 以及从接收卡读回箱体 NCP 标识。解包步骤同 212 NCPManager 的 NCPFileHelper.NCPFileMain。
    /// </summary>
    public class NCPFileHelper
    {
        //解压两层，所需的密码（同 212 NCPManager.NCPFileHelper：源码里是隐藏值，这里保留其占位名）
        private static string pwdForLayerFirst = "<ZIP_PASSWORD_LAYER_1>";
        private static string pwdForLayerSecond = "<ZIP_PASSWORD_LAYER_2>";

        // 模组描述文件版本（212 ModeDescriptionFileEnum）：H 版每个模式一个 bin，G/T 版每个模式一个目录
        private const int ModeFileHVersion = 0;
        private const int ModeFileGVersion = 1;
        private const int ModeFileTVersion = 2;

        /// <summary>
        /// 接收卡上箱体 NCP 标识块：有效标记字节（NcpCabinetInfoAddr，0x5A 为有效）之后的六个定长
        /// ASCII 字段（厂商、箱体类型、版本、发布状态、接收卡型号、芯片型号），不足补 0。
        /// 树中没有这一块的布局，字段长度是占位值。
        /// </summary>
        internal const int CabinetInfoFieldLength = 32;
        internal const int CabinetInfoFieldCount = 6;

        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly string _portName;

        public NCPFileHelper(ILCTServerBaseProxy serverProxy, string portName)
        {
            _serverProxy = serverProxy;
            _portName = portName;
        }

        /// <summary>
        /// 解析 .ncp 文件：箱体及其模组文件，和每个箱体配置包的基本信息（按箱体名存放）。
        /// 解包或解析失败返回 false。
        /// </summary>
        public static bool NCPFileMain(string sourNcpFilePath, out NcpFileModelRoot cabinetInfoAll, out Dictionary<string, BaseInfo> baseList)
        {
            cabinetInfoAll = new NcpFileModelRoot { cabinetFileInfoList = new List<NCPFileModel_Cabinet>() };
            baseList = new Dictionary<string, BaseInfo>();
            try
            {
                PackageRoot manifest;
                string packageDir;
                if (!UnpackNcp(sourNcpFilePath, out manifest, out packageDir))
                {
                    return false;
                }
                foreach (PackageCabinet item in manifest.cabinetPackage.cabinets)
                {
                    NCPFileModel_Cabinet cabinet = new NCPFileModel_Cabinet { cabinetName = item.name };
                    CfgRoot cfg = AnalysisCfgFile(cabinet, packageDir, Path.Combine(packageDir, item.cfgName));
                    cabinetInfoAll.cabinetFileInfoList.Add(cabinet);
                    baseList[item.name] = new BaseInfo
                    {
                        name = cfg.baseInfo.name,
                        manufacture = cfg.baseInfo.manufacture,
                        cardModel = cfg.baseInfo.cardModel
                    };
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("NCPFileMain: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 解析 .ncp 文件中每个箱体的 NCP 标识（与接收卡读回的 GetCabinetInfo 比较）。
        /// </summary>
        public static bool NcpFileParse(string sourNcpFilePath, out List<NcpAllInfo> cabinetFileInfos)
        {
            cabinetFileInfos = new List<NcpAllInfo>();
            try
            {
                PackageRoot manifest;
                string packageDir;
                if (!UnpackNcp(sourNcpFilePath, out manifest, out packageDir))
                {
                    return false;
                }
                PackageDescription description = manifest.cabinetPackage.description ?? new PackageDescription();
                foreach (PackageCabinet item in manifest.cabinetPackage.cabinets)
                {
                    NCPFileModel_Cabinet cabinet = new NCPFileModel_Cabinet { cabinetName = item.name };
                    CfgRoot cfg = AnalysisCfgFile(cabinet, packageDir, Path.Combine(packageDir, item.cfgName));
                    cabinetFileInfos.Add(new NcpAllInfo
                    {
                        Manufacturername = item.manufacturername,
                        Type = item.name,
                        Version = description.version,
                        Published = description.status,
                        ScanBoardName = cfg.baseInfo.cardModel,
                        ChipType = cfg.baseInfo.icType
                    });
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("NcpFileParse: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 从接收卡读回箱体 NCP 标识：卡上没有有效 NCP（标记不是 0x5A）或读取失败返回 false。
        /// </summary>
        public bool GetCabinetInfo(ScanBoardPosition scanBoardPosition, out NcpAllInfo ncpInfo)
        {
            ncpInfo = null;
            byte sender = (byte)scanBoardPosition.SenderIndex;
            byte port = (byte)scanBoardPosition.PortIndex;
            ushort scanBd = (ushort)scanBoardPosition.ScanBdIndex;
            int addr = (int)TGProtocol.AddressMapping.NcpCabinetInfoAddr;
            byte[] flag = CorrectionGlobal.CommonReceiveCommand(_serverProxy, _portName, sender, port, scanBd, addr, "GetCabinetInfo", 1);
            if (flag == null || flag.Length == 0 || flag[0] != 0x5A)
            {
                return false;
            }
            byte[] data = CorrectionGlobal.CommonReceiveCommand(_serverProxy, _portName, sender, port, scanBd, addr + 1, "GetCabinetInfo",
                CabinetInfoFieldLength * CabinetInfoFieldCount);
            return ParseCabinetInfo(data, out ncpInfo);
        }

        /// <summary>
        /// 按六个定长 ASCII 字段解析卡上的箱体标识块；数据不够长返回 false。
        /// </summary>
        internal static bool ParseCabinetInfo(byte[] data, out NcpAllInfo ncpInfo)
        {
            ncpInfo = null;
            if (data == null || data.Length < CabinetInfoFieldLength * CabinetInfoFieldCount)
            {
                return false;
            }
            string[] fields = new string[CabinetInfoFieldCount];
            for (int i = 0; i < CabinetInfoFieldCount; i++)
            {
                fields[i] = Encoding.ASCII.GetString(data, i * CabinetInfoFieldLength, CabinetInfoFieldLength).TrimEnd('\0');
            }
            ncpInfo = new NcpAllInfo
            {
                Manufacturername = fields[0],
                Type = fields[1],
                Version = fields[2],
                Published = fields[3],
                ScanBoardName = fields[4],
                ChipType = fields[5]
            };
            return true;
        }

        /// <summary>
        /// .ncp 解包：拷到临时目录，改为 .zip 用第一层密码解开，其中的 package 改为 package.zip
        /// 用第二层密码解到 packageTmp，读 manifest.json。
        /// </summary>
        private static bool UnpackNcp(string sourNcpFilePath, out PackageRoot manifest, out string packageDir)
        {
            manifest = null;
            string tempRootDir = Path.Combine(ConstValue.TEMP_FOLDER, "NCP");
            if (Directory.Exists(tempRootDir))
            {
                Directory.Delete(tempRootDir, true);
            }
            Directory.CreateDirectory(tempRootDir);
            packageDir = Path.Combine(tempRootDir, "packageTmp");

            string ncpZip = Path.Combine(tempRootDir, Path.GetFileNameWithoutExtension(sourNcpFilePath) + ".zip");
            File.Copy(sourNcpFilePath, ncpZip, true);
            UnZip(ncpZip, pwdForLayerFirst, tempRootDir);

            string packageZip = Path.Combine(tempRootDir, "package.zip");
            File.Copy(Path.Combine(tempRootDir, "package"), packageZip, true);
            UnZip(packageZip, pwdForLayerSecond, packageDir);

            manifest = JsonConvert.DeserializeObject<PackageRoot>(File.ReadAllText(Path.Combine(packageDir, "manifest.json")));
            if (manifest == null || manifest.cabinetPackage == null || manifest.cabinetPackage.cabinets == null
                || manifest.cabinetPackage.cabinets.Count == 0)
            {
                SystemLogCtrl.Error("manifestConfigModel.cabinetPackage.cabinets is null");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 解开一个箱体的配置包（改名为 .zip 解到箱体名目录），读 config.json：箱体 bin 文件，
        /// 以及模组包（.zip）里按模式列出的模组 bin 文件。
        /// </summary>
        private static CfgRoot AnalysisCfgFile(NCPFileModel_Cabinet cabinet, string bootPath, string cfgFileName)
        {
            string cfgZip = Path.Combine(bootPath, Path.GetFileNameWithoutExtension(cfgFileName) + ".zip");
            if (!File.Exists(cfgZip))
            {
                File.Copy(cfgFileName, cfgZip, true);
            }
            string cfgDir = Path.Combine(bootPath, cabinet.cabinetName);
            UnZip(cfgZip, "", cfgDir);

            CfgRoot cfg = JsonConvert.DeserializeObject<CfgRoot>(File.ReadAllText(Path.Combine(cfgDir, "config.json")));
            if (cfg.baseInfo == null)
            {
                cfg.baseInfo = new CfgBaseInfo();
            }
            List<CfgFile> files = cfg.files ?? new List<CfgFile>();
            CfgFile binFile = files.FirstOrDefault(m => m.fileName.EndsWith(".bin"));
            cabinet.cabinetBinFilePath = binFile == null ? null : Path.Combine(cfgDir, binFile.fileName);
            cabinet.modelFileInfoList = new List<NCPFileModel_Model>();

            CfgFile modeZip = files.FirstOrDefault(m => m.fileName.EndsWith(".zip"));
            if (modeZip == null)
            {
                return cfg;
            }
            string modeDir = Path.Combine(cfgDir, "Mode");
            UnZip(Path.Combine(cfgDir, modeZip.fileName), "", modeDir);
            ModeFileInfo modeInfo = JsonConvert.DeserializeObject<ModeFileInfo>(File.ReadAllText(Path.Combine(modeDir, "config.json")));
            if (modeInfo == null || modeInfo.modeFiles == null)
            {
                return cfg;
            }
            foreach (ModeFileItem item in modeInfo.modeFiles)
            {
                if (cfg.baseInfo.FreVerionEnum == ModeFileHVersion)
                {
                    cabinet.modelFileInfoList.Add(new NCPFileModel_Model { modeName = item.modeName, modeBinFilePath = Path.Combine(modeDir, item.modeName + ".bin") });
                }
                else if (cfg.baseInfo.FreVerionEnum == ModeFileGVersion || cfg.baseInfo.FreVerionEnum == ModeFileTVersion)
                {
                    string itemDir = Path.Combine(modeDir, item.modeName);
                    if (!Directory.Exists(itemDir))
                    {
                        continue;
                    }
                    foreach (string file in Directory.GetFiles(itemDir))
                    {
                        cabinet.modelFileInfoList.Add(new NCPFileModel_Model { modeName = Path.GetFileNameWithoutExtension(file), modeBinFilePath = file });
                    }
                }
            }
            return cfg;
        }

        /// <summary>
        /// 解压到 unZipDir；entry 名按 GBK 解码（同 212）。
        /// </summary>
        private static void UnZip(string zipFilePath, string password, string unZipDir)
        {
            Directory.CreateDirectory(unZipDir);
            ZipConstants.DefaultCodePage = Encoding.GetEncoding("gbk").CodePage;
            using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                if (!string.IsNullOrEmpty(password))
                {
                    zipInputStream.Password = password;
                }
                ZipEntry entry;
                while ((entry = zipInputStream.GetNextEntry()) != null)
                {
                    string target = Path.Combine(unZipDir, entry.Name);
                    if (!Path.GetFullPath(target).StartsWith(Path.GetFullPath(unZipDir).TrimEnd('/', '\\') + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (FileStream fileStream = File.Create(target))
                    {
                        zipInputStream.CopyTo(fileStream);
                    }
                }
            }
        }

        #region manifest.json / config.json（只取用到的字段）

        private class PackageRoot
        {
            public PackageContent cabinetPackage { get; set; }
        }

        private class PackageContent
        {
            public PackageDescription description { get; set; }

            public List<PackageCabinet> cabinets { get; set; }
        }

        private class PackageDescription
        {
            public string version { get; set; }

            public string status { get; set; }
        }

        private class PackageCabinet
        {
            public string manufacturername { get; set; }

            public string name { get; set; }

            public string cfgName { get; set; }
        }

        private class CfgRoot
        {
            public List<CfgFile> files { get; set; }

            public CfgBaseInfo baseInfo { get; set; } = new CfgBaseInfo();
        }

        private class CfgFile
        {
            public string fileName { get; set; }
        }

        private class CfgBaseInfo
        {
            public string manufacture { get; set; }

            public string name { get; set; }

            public string icType { get; set; }

            public string cardModel { get; set; }

            public int FreVerionEnum { get; set; }
        }

        private class ModeFileInfo
        {
            public List<ModeFileItem> modeFiles { get; set; }
        }

        private class ModeFileItem
        {
            public string modeName { get; set; }
        }

        #endregion

        #region 模组调参（276 NcpArgsAdjustHelper）

        /// <summary>
        /// 写一个接收卡的寄存器：data 从 offset 起 length 个字节写到 registerAddress，写成功后等 waitTime 毫秒；
        /// pollingTime 非 0 时再轮询到接收卡空闲（同箱体 bin 的下发）。
        /// </summary>
        public static bool WriteParamFromScanBorad(ILCTServerBaseProxy proxy, string comPort, byte sender, byte port, ushort scanIndex,
            uint registerAddress, byte[] data, int length, int offset, int waitTime, int pollingTime)
        {
            byte[] payload = new byte[length];
            Array.Copy(data, offset, payload, 0, length);
            return new NcpSendHelper(proxy, comPort, null, null).WriteData(sender, port, scanIndex,
                new NcpWritePackage(registerAddress, payload, waitTime, pollingTime));
        }

        /// <summary>
        /// 同上，数据取自文件（从 offset 起到文件尾）。
        /// </summary>
        public static bool WriteParamFromScanBorad_File(ILCTServerBaseProxy proxy, string comPort, byte sender, byte port, ushort scanIndex,
            uint registerAddress, string filePath, int offset, int waitTime, int pollingTime)
        {
            byte[] data = File.ReadAllBytes(filePath);
            return WriteParamFromScanBorad(proxy, comPort, sender, port, scanIndex, registerAddress, data, data.Length - offset, offset, waitTime, pollingTime);
        }

        #endregion
    }
}
