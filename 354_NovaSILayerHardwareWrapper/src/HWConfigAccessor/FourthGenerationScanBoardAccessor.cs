/*
 * Sends, reads and builds configuration data for fourth-generation receiver cards through a
 * network layer service taken from singletons. Writes go either as a PackageRequest handed to
 * FourthScanBdPropertyCXData.SendData or through the service's send methods, which take the
 * payload as a hex string or as bytes. Reads set the top bit 0x80000000 on the tag.
 * Scanboard02Data packs a ReceiverCard's display, module and capability settings into a 512-byte
 * block, and ToArray then patches that block for some driver chips. FirmwareUpgrade decrypts a
 * firmware file, sends its header, sends each file group followed by a save command, and finally
 * reboots the card.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SILayer.CommunicationProtocol;
using Nova.SILayer.FourthGenerationNetworkLayer;
using Nova.SILayer.HardwareWrapper.Object;
using System;
using System.Collections.Generic;
using Nova.Base.SplashToWPF;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using BRARARIO.ControllerMode.Equipment;
using LangStrResource;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// 屏参相关的配置参数下发、读取
    /// </summary>
    public class FourthGenerationScanBoardAccessor : AbstractService<FourthGenerationScanBoardAccessor>
    {
        /// <summary>
        /// 协议长度对应Dictionary
        /// </summary>
        public static Dictionary<int, int> TaglengthDic = new Dictionary<int, int>();

        /// <summary>
        /// Log tag used when FirmwareUpgrade reports an exception.
        /// </summary>
        private static string TAG = "FourthGenerationScanBoardAccessor";

        /// <summary>
        /// Runs once, before the class is first used, and fills TaglengthDic with 59 entries under
        /// the consecutive keys 0 to 58; the comment on each line names the write operation for
        /// that key.
        /// </summary>
        static FourthGenerationScanBoardAccessor()
        {
            TaglengthDic[0] = 0; //WriteDriverChipType
            TaglengthDic[1] = 128; //WriteClkMode
            TaglengthDic[2] = 1024; //WriteICData
            TaglengthDic[3] = 40960; //WriteGrayStyle写10个Block，这样才是40K
            TaglengthDic[4] = 40960; //WriteCorTable
            TaglengthDic[5] = 122880; //WriteGammaTable
            TaglengthDic[6] = 1; //WriteReboot
            TaglengthDic[7] = 1; //WriteVsMode
            TaglengthDic[8] = 1; //WriteLightMode
            TaglengthDic[9] = 11; //WriteGamma
            TaglengthDic[10] = 4; //WriteGame
            TaglengthDic[11] = 4; //WriteRGB
            TaglengthDic[12] = 4; //WriteConfigParam
            TaglengthDic[13] = 5; //WriteD18Brightness
            TaglengthDic[14] = 1; //WriteLedConfigMode       
            TaglengthDic[15] = 1; //WriteConfigMode        
            TaglengthDic[16] = 1; //WriteReadMode
            TaglengthDic[17] = 2; //WriteAddress
            TaglengthDic[18] = 6; //WriteRedGreenB
            TaglengthDic[19] = 6; //WriteReadGreenB
            TaglengthDic[20] = 18; //WriteRGBOffset
            TaglengthDic[21] = 4; //WritePortSwap
            TaglengthDic[22] = 4; //WriteGroupSwap
            TaglengthDic[23] = 1; //WriteGammaStatus
            TaglengthDic[24] = 1; //WriteDataStatus
            TaglengthDic[25] = 1; //WriteCorTableStatus
            TaglengthDic[26] = 1; //WriteRGBOffsetStatus
            TaglengthDic[27] = 1; //WriteLightColorStatus
            TaglengthDic[28] = 0; //WriteBrightness
            TaglengthDic[29] = 1; //WriteOriginPoint
            TaglengthDic[30] = 0; //WriteIcRamZone_A
            TaglengthDic[31] = 0; //WriteIcRamZone_B
            TaglengthDic[32] = 0; //WriteIcRamZone_C
            TaglengthDic[33] = 0; //WriteIcRamZone_D
            TaglengthDic[34] = 0; //WriteIcRamZone_E
            TaglengthDic[35] = 6; //WriteSRTable
            TaglengthDic[36] = 1; //WriteSRLevel 
            TaglengthDic[37] = 6; //WriteGctTable
            TaglengthDic[38] = 7; //WriteCctPara
            TaglengthDic[39] = 9; //WriteCLITable
            TaglengthDic[40] = 2; //WriteResistance
            TaglengthDic[41] = 2; //WriteResistanceStatus
            TaglengthDic[42] = 2; //WriteNormalRun
            TaglengthDic[43] = 1; //WriteSingleBoardChange
            TaglengthDic[44] = 11; //WriteMultiBoardParaInfo
            TaglengthDic[45] = 256; //WriteIntegratedCorStyle
            TaglengthDic[46] = 2; //WriteNewCabinetResolution
            TaglengthDic[47] = 2; //WriteCorrectionTableDouble
            TaglengthDic[48] = 2; //WriteForbidDecompress
            TaglengthDic[49] = 2; //WriteLedCheckRowCol
            TaglengthDic[50] = 2; //WriteFramePeroidNew
            TaglengthDic[51] = 2; //WriteLedCheckChipPosition
            TaglengthDic[52] = 1024; //WriteIcRamRedGray
            TaglengthDic[53] = 2; //WriteDisplayTestPic
            TaglengthDic[54] = 256; //WriteIcRamZone_H
            TaglengthDic[55] = 0; //WriteIcRamZone_I
            TaglengthDic[56] = 6144; //WriteScreenSNInfo
            TaglengthDic[57] = 0; //WriteIcRamZone_G
            TaglengthDic[58] = 7680;  //WriteCurrent 
        }

        /// <summary>
        /// 重启接受卡
        /// </summary>
        /// <param name="deviceIndex">设备ID</param>
        /// <returns>true：成功；false：失败</returns>
        public bool Reboot(ushort deviceIndex = 0)
        {
            // Passes the fixed hex text "01" to SendReboot, so the result also covers the
            // scanner-state polling that SendReboot does after the send.
            return this.SendReboot("01", deviceIndex);
        }
        /// <summary>
        /// 发送保存参数命令
        /// </summary>
        /// <returns></returns>
        public bool SendProgramSave(byte programSaveType, int moduleID, ushort deviceIndex = 0)
        {
            // The package is built only from the save type and module ID. It is sent as a hex
            // string on its write tag with offset -1 and a 5000 ms timeout, the longest timeout of
            // the SendDataCmd calls in this class.
            var protocolPackage = new FourthGenerationScanBoardProgramSaveProtocolPackage(programSaveType, moduleID);
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            return service.SendDataCmd(protocolPackage.ProtocolWriteTag, -1, protocolPackage.ToHexStr(), "", 0, 0, 5000, true);
        }
        /// <summary>
        /// 重启
        /// </summary>
        /// <param name="hexStr"></param>
        /// <returns></returns>
        public bool SendReboot(string hexStr, ushort deviceIndex = 0)
        {
            // The reboot package is built from the hex text, and its single RebootProgram byte is
            // the whole payload sent below.
            var protocolPackage = new FourthGenerationScanBoardRebootProtocolPackage(hexStr);

            var para = new PackageRequest();
            para.DataFour = new byte[] { protocolPackage.RebootProgram };
            para.TagAddr = protocolPackage.ProtocolWriteTag;
            // Offset -1 is also used for the other single-packet commands here, such as the
            // program head and the save command in FirmwareUpgrade; SendProgramData uses 0.
            para.Offset = -1;

            para.ScanBoardIndex = deviceIndex;
            // The 10 s timeout is longer than the 500 ms default of the plain send helpers in this
            // class.
            para.Timeout = 10 * 1000;
            var result = NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(para);
            // On a failed send the method returns at once and skips the state polling.
            if (!result)
            {
                return result;
            }
            // After a successful send, the method's result comes only from CheckOneScannerState,
            // called with no specific equipment (null), so a card that does not come back makes
            // SendReboot return false even though the send succeeded.
            result = NormalSingleton<PollingScannerAccessor>.Instance.CheckOneScannerState(15, 1000, 1000, null);
            return result;
        }
        /// <summary>
        /// 发送程序升级头数据
        /// </summary>
        /// <param name="programHeadInfo">数据</param>
        /// <param name="deviceIndex">设备ID</param>
        /// <returns>>0：成功；<=0：失败</returns>
        public int SendProgramHeadInfo(byte[] programHeadInfo, ushort deviceIndex = 0)
        {
            // The header is wrapped in a protocol package, and ToBytes of that package is what
            // goes out, not the raw array.
            var protocolPackage = new FourthGenerationScanBoardProgramHeadInfoPackage(programHeadInfo);
            var para = new PackageRequest();
            para.DataFour = protocolPackage.ToBytes();
            para.TagAddr = protocolPackage.ProtocolWriteTag;
            para.Offset = -1;
            para.ScanBoardIndex = deviceIndex;
            var result = NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(para);
            if (result)
            {
                // On success the method returns the length of the caller's array, not of the
                // package bytes. FirmwareUpgrade compares this return value with pack.Length, so
                // the two match whenever the send succeeds; 0 means failure.
                return programHeadInfo.Length;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 发送程序升级数据包
        /// </summary>
        /// <param name="packetDataArr">需要发送的数据</param>
        /// <returns>>0：成功，<=0：失败</returns>
        public int SendProgramData(byte[] packetDataArr, ushort deviceIndex = 0)
        {
            // The package is created only to get its write tag. The bytes sent are packetDataArr
            // as given, with Offset 0 rather than -1.
            var protocolPackage = new FourthGenerationScanBoardProgramDataPackage(0, packetDataArr);
            var para = new PackageRequest();

            para.DataFour = packetDataArr;
            para.TagAddr = protocolPackage.ProtocolWriteTag;
            para.Offset = 0;
            para.ScanBoardIndex = deviceIndex;
            var result = NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(para);
            if (result)
            {
                // Returns the input length on success so the caller can compare it with the length
                // it passed in; FirmwareUpgrade treats any other value as a failed send.
                return packetDataArr.Length;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 读IC文件
        /// </summary>
        /// <param name="keywordsFileICData"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileICData(string keywordsFileICData)
        {
            // Each ReadKeywordsFile method reads into the given file through ReadFileNoCompare. It
            // uses a tag with the top bit 0x80000000 set, the same bit ReadData adds, and 1024 in
            // the same argument position. Only the tag and the third numeric argument vary between
            // them.
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileICData, 0x8000001C, 0, 2048, 1024, 0, 0);
        }
        /// <summary>
        /// 读参数文件
        /// </summary>
        /// <param name="keywordsFileParaRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileParaRam(string keywordsFileParaRam)
        {
            // Unlike the 2048 used by most of these readers, this one passes 32 in that position;
            // ReadKeywordsFileGroupRam passes 256.
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileParaRam, 0x80000000, 0, 32, 1024, 0, 0);
        }
        /// <summary>
        /// 读参数文件
        /// </summary>
        /// <param name="keywordsFileDclkRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileDclkRam(string keywordsFileDclkRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileDclkRam, 0x8000001E, 0, 2048, 1024, 0, 0);
        }
        /// <summary>
        /// 读参数文件
        /// </summary>
        /// <param name="keywordsFileLatRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileLatRam(string keywordsFileLatRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileLatRam, 0x8000001F, 0, 2048, 1024, 0, 0);
        }

        /// <summary>
        /// 读参数文件
        /// </summary>
        /// <param name="keywordsFileGclkRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileGclkRam(string keywordsFileGclkRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileGclkRam, 0x80000020, 0, 2048, 1024, 0, 0);
        }

        /// <summary>
        /// 写Gclk文件
        /// </summary>
        /// <param name="keywordsFileGclkRam"></param>
        /// <returns></returns>
        public bool WriteKeywordsFileGclkRam(string keywordsFileGclkRam, ushort deviceIndex = 0)
        {
            // Writing uses SendFileNoCompare with tag 0x20, which is the read tag 0x80000020 of
            // ReadKeywordsFileGclkRam without the top bit.
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.SendFileNoCompare(keywordsFileGclkRam, 0x20, 0, 1024, 0, 0);
        }

        /// <summary>
        /// 读ABCD列文件
        /// </summary>
        /// <param name="keywordsFileABCDRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileABCDRam(string keywordsFileABCDRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileABCDRam, 0x80000021, 0, 2048, 1024, 0, 0);
        }
        /// <summary>
        /// 读DataEn文件
        /// </summary>
        /// <param name="keywordsFileDataEnRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileDataEnRam(string keywordsFileDataEnRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileDataEnRam, 0x80000022, 0, 2048, 1024, 0, 0);
        }
        /// <summary>
        /// 读Group文件
        /// </summary>
        /// <param name="keywordsFileGroupRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileGroupRam(string keywordsFileGroupRam)
        {
            // This reader passes 256 instead of 2048 in the third numeric argument.
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileGroupRam, 0x80000036, 0, 256, 1024, 0, 0);
        }
        /// <summary>
        /// 读Image文件
        /// </summary>
        /// <param name="keywordsFileImageRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileImageRam(string keywordsFileImageRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileImageRam, 0x80000037, 0, 2048, 1024, 0, 0);
        }
        /// <summary>
        /// 读R灰度文件
        /// </summary>
        /// <param name="keywordsFileRedGrayRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileRedGrayRam(string keywordsFileRedGrayRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileRedGrayRam, 0x8000004C, 0, 2048, 1024, 0, 0);
        }
        /// <summary>
        /// 读G灰度文件
        /// </summary>
        /// <param name="keywordsFileGreenGrayRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileGreenGrayRam(string keywordsFileGreenGrayRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileGreenGrayRam, 0x8000004D, 0, 2048, 1024, 0, 0);
        }
        /// <summary>
        /// 读B灰度文件
        /// </summary>
        /// <param name="keywordsFileBlueGrayRam"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileBlueGrayRam(string keywordsFileBlueGrayRam)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileBlueGrayRam, 0x8000004E, 0, 2048, 1024, 0, 0);
        }
        /// <summary>
        /// 读8bit R Gamma文件
        /// </summary>
        /// <param name="keywordsFileRGamma8Bit"></param>
        /// <returns></returns>
        public bool ReadKeywordsFileRGamma8Bit(string keywordsFileRGamma8Bit)
        {
            return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance.ReadFileNoCompare(keywordsFileRGamma8Bit, 0x80000061, 0, 2048, 1024, 0, 0);
        }

        /// <summary>
        /// Gamma生效
        /// </summary>
        /// <param name="gammaApplyTableType">01、02、03、04</param>
        /// <param name="gammaApplyColorType">01:校正表0、颜色0，00:校正表0、颜色1 02:校正表1、颜色0 03:校正表1、颜色1:</param>
        /// <param name="deviceIndex">设备ID</param>
        /// <returns></returns>
        public bool SendGammaApply(byte gammaApplyTableType, byte gammaApplyColorType, ushort deviceIndex = 0)
        {
            // The table and color selector bytes go into the package as given; the doc comment
            // above lists the accepted color codes. The package is sent with a 500 ms timeout.
            var protocolPackage = new FourthGenerationScanBoardGammaApplyPackage(
                gammaApplyTableType, gammaApplyColorType);
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            return service.SendDataCmd(protocolPackage.ProtocolWriteTag, -1, protocolPackage.ToHexStr(), "", 0, 0, 500, true);
        }

        /// <summary>
        /// 读取指定Tag数据，CMD最高位置1
        /// </summary>
        /// <param name="tag">读取数据的指定Tag</param>
        /// <param name="length">数据长度</param>
        /// <returns>读取到的数据</returns>
        public byte[] ReadData(uint tag, ushort length)
        {
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            // OR-ing 0x80000000 into the tag turns it into a read request, so callers pass the
            // plain write tag. For example, tag 0x20 is read as 0x80000020.
            return service.ReadData(length, tag | 0x80000000, 1024, "", 0, 500, 0, 0);
        }

        /// <summary>
        /// 读取指定Tag数据
        /// </summary>
        /// <param name="tag">读取数据的指定Tag</param>
        /// <param name="length">数据长度</param>
        /// <param name="baseoffset">起始偏移</param>
        /// <param name="deviceindex">设备ID</param>
        /// <returns>读取到的数据</returns>
        public byte[] ReadDataWithOffsetAndDevice(uint tag, ushort length, int baseoffset = 0, ushort deviceindex = 0, string dstmac = "", byte tunnel = 0, int timeout = 500)
        {
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            // Like ReadData, but forwards the caller's offset, destination MAC, tunnel, timeout
            // and device index to a different ReadData overload.
            return service.ReadData(length, tag | 0x80000000, 1024, tunnel, dstmac, baseoffset, timeout, 0, deviceindex);
        }

        /// <summary>
        /// 读取指定Tag数据
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="length"></param>
        /// <param name="deviceindex"></param>
        /// <param name="dstmac"></param>
        /// <param name="tunnel"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public byte[] ReadDataWithDevice(uint tag, ushort length, ushort deviceindex = 0, string dstmac = "", byte tunnel = 0, int timeout = 500)
        {
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            // The byte cast keeps only the low 8 bits of deviceindex, so 300 is sent as 44. The
            // offset is -1, as in the single-packet writes.
            var response = service.ReadDataCmd(tag | 0x80000000, -1, length, (byte)deviceindex, 0, timeout, dstmac, tunnel);
            // Only the value of the first TLV in the response is returned.
            return response.Tlvs[0].Value;
        }

        /// <summary>
        /// 用于构建屏参下的02数据
        /// </summary>
        /// <param name="scan"></param>
        /// <returns></returns>
        public static byte[] Scanboard02Data(ReceiverCard scan, ushort deviceIndex = 0)
        {
            // Bytes that no line below sets remain zero in the 512-byte block that is sent.
            byte[] datas = new byte[512];
            // The gamma value is multiplied by 10 and truncated into one byte, so a gamma of 2.2
            // becomes 22.
            datas[0] = (byte)(scan.VarData.DisplayParam.Gamma.RGammaInfo.Value * 10);
            // The percentage is scaled to the 12-bit range 0 to 4095, and the upper 8 bits are
            // kept. For example, 100% gives 4095 >> 4 = 255, and 50% gives 2047 >> 4 = 127.
            datas[1] = (byte)(((uint)(scan.VarData.DisplayParam.BrightPercent * 4095 / 100) >> 4) & 0x00ff);
            // The per-color percentages follow the same 12-bit scale-and-shift as the overall
            // brightness in byte 1.
            datas[2] = (byte)((scan.VarData.DisplayParam.RGBBrightness.RBrightpercent * 4095 / 100 >> 4) & 0x00ff);
            datas[3] = (byte)((scan.VarData.DisplayParam.RGBBrightness.GBrightpercent * 4095 / 100 >> 4) & 0x00ff);
            datas[4] = (byte)((scan.VarData.DisplayParam.RGBBrightness.BBrightpercent * 4095 / 100 >> 4) & 0x00ff);
            datas[5] = (byte)((scan.VarData.DisplayParam.RGBBrightness.RBrightpercent * 4095 / 100 >> 4) & 0x00ff);
            // Four 2-bit codes are packed with the first code in the lowest bits, so {3,3,3,0}
            // gives 3 + 12 + 48 + 0 = 0x3F.
            int[] RGBCode = { 3, 3, 3, 0 };
            datas[6] = (byte)(RGBCode[0] | (RGBCode[1] << 2) | (RGBCode[2] << 4) | (RGBCode[3] << 6));
            datas[7] = (byte)scan.Scanboard02Info.ScreenDriveType;
            // Bit 7 is always set on top of DclkHighRatio.
            datas[8] = (byte)(scan.ConstData.CapabilityParam.DclkHighRatio | 0x80);
            // Module fields come only from ModuleInfos[0], so the card needs at least one module
            // info, or indexing throws.
            datas[9] = (byte)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataDirectionType;
            datas[10] = (byte)(scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].PixelCols);
            datas[11] = (byte)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].PixelRows;
            datas[12] = (byte)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            datas[13] = (byte)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            datas[14] = (byte)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].OePolarity;
            datas[15] = (byte)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType;
            datas[16] = (byte)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupCount;

            // The sequence starts at byte 17; byte 21 onwards is written next, so the sequence has
            // room for four entries.
            for (int i = 0; i < scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupSequence.Length; i++)
            {
                datas[17 + i] = scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupSequence[i];
            }
            datas[21] = scan.VarData.ModuleCols;
            datas[22] = scan.VarData.ModuleRows;
            // Two-byte fields in this block are little-endian. For example, a width of 1920
            // (0x0780) gives byte 23 = 0x80 and byte 24 = 0x07.
            datas[23] = (byte)(scan.VarData.Width & 0x00ff);
            datas[24] = (byte)(scan.VarData.Width >> 8 & 0x00ff);
            datas[25] = (byte)(scan.VarData.Height & 0x00ff);
            datas[26] = (byte)(scan.VarData.Height >> 8 & 0x00ff);
            datas[27] = (byte)scan.VarData.PhysicalDataGroupCount;
            datas[28] = (byte)scan.VarData.ModCascadeType;
            datas[29] = (byte)(scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable & 0x00FF);
            datas[30] = (byte)(scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable >> 8 & 0x00FF);
            datas[31] = (byte)(scan.ConstData.CapabilityParam.PointCountPerDriver & 0x00FF);
            datas[32] = (byte)(scan.ConstData.CapabilityParam.PointCountPerDriver >> 8 & 0x00ff);
            datas[33] = scan.Scanboard02Info.IsIrRegular ? (byte)0x01 : (byte)0x00;
            datas[34] = (byte)scan.VarData.LogicalDataGroupCount;
            // The chip manager's script is asked for the driver chip's "getBaseProp" result, which
            // is parsed as a JSON object. Its ChipFunction value must be decimal text from 0 to
            // 255; a missing property or an out-of-range value throws, and nothing in this method
            // catches it.
            var result = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getBaseProp");
            var jsonObj = JsonConvert.DeserializeObject(result.ToString()) as JObject;
            datas[35] = byte.Parse((jsonObj["ChipFunction"]).ToString());
            datas[36] = (byte)scan.ConstData.CapabilityParam.AddrExtendData;
            datas[37] = (byte)scan.ConstData.CapabilityParam.GrayDepth;
            datas[38] = (byte)scan.ConstData.CapabilityParam.GrayModeType;
            datas[39] = (byte)(scan.ConstData.CapabilityParam.RefNumPerVs & 0x00ff);
            // The high byte is shifted left by one with bit 0 cleared. For example, RefNumPerVs
            // 0x0234 gives byte 39 = 0x34 and byte 40 = 0x04. Byte 319 uses the same layout for
            // AutoRefNumPerVs.
            datas[40] = (byte)((scan.ConstData.CapabilityParam.RefNumPerVs >> 8 << 1) & 0x00fe);
            datas[41] = (byte)scan.Scanboard02Info.LineBias;
            datas[42] = (byte)(scan.ConstData.CapabilityParam.BlankUintNumPerScan & 0x00ff);
            datas[43] = (byte)(scan.ConstData.CapabilityParam.BlankUintNumPerScan >> 8 & 0x00ff);
            datas[44] = (byte)(scan.ConstData.CapabilityParam.RowChangePoint & 0x00ff);
            datas[45] = (byte)(scan.ConstData.CapabilityParam.RowChangePoint >> 8 & 0x00ff);
            datas[46] = scan.Scanboard02Info.ABCDRollOver ? (byte)0x01 : (byte)0x00;
            datas[47] = (byte)(scan.ConstData.CapabilityParam.GclkCountPerScan & 0x00ff);
            datas[48] = (byte)(scan.ConstData.CapabilityParam.GclkCountPerScan >> 8 & 0x00ff);
            datas[49] = (byte)scan.ConstData.CapabilityParam.LightTimeRation;
            datas[50] = (byte)(scan.ConstData.CapabilityParam.ShiftUnitCount & 0x00ff);
            datas[51] = (byte)(scan.ConstData.CapabilityParam.ShiftUnitCount >> 8 & 0x00ff);
            datas[52] = (byte)(scan.ConstData.CapabilityParam.TotalUnitCount & 0x00ff);
            datas[53] = (byte)(scan.ConstData.CapabilityParam.TotalUnitCount >> 8 & 0x00ff);
            datas[54] = (byte)(scan.ConstData.CapabilityParam.LightTime & 0x00ff);
            datas[55] = (byte)(scan.ConstData.CapabilityParam.LightTime >> 8 & 0x00ff);
            datas[56] = (byte)scan.ConstData.CapabilityParam.DclkUnitCycle;
            datas[57] = (byte)scan.ConstData.CapabilityParam.DclkPhase;
            datas[58] = (byte)scan.ConstData.CapabilityParam.DclkHigh;
            datas[59] = (byte)scan.ConstData.CapabilityParam.GclkUnitCycle;
            datas[60] = (byte)scan.ConstData.CapabilityParam.GclkPhase;
            datas[61] = (byte)scan.ConstData.CapabilityParam.GclkHigh;
            datas[62] = (byte)scan.ConstData.CapabilityParam.SubFields;
            // SubFieldPart fills bytes from 63 upward; byte 79 is the next fixed field, leaving 16
            // slots.
            for (int i = 0; i < scan.ConstData.CapabilityParam.SubFieldPart.Length; i++)
            {
                datas[63 + i] = scan.ConstData.CapabilityParam.SubFieldPart[i];
            }
            datas[79] = (byte)(scan.ConstData.CapabilityParam.TotalGclkUintCountPerScan & 0x00ff);
            datas[80] = (byte)(scan.ConstData.CapabilityParam.TotalGclkUintCountPerScan >> 8 & 0x00ff);

            // Byte 81 holds three flags. Bit 0 is chroma correction, bit 3 is set when
            // EdgeCorrectionSwitch is off (the opposite sense of the others), and bit 4 is gray
            // correction. For example, all three switches on gives 0x01 + 0x00 + 0x10 = 0x11.
            datas[81] = (byte)(
                (scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.ChromaCorrectEn ? 0x01 : 0x00) +
                (((scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.EdgeCorrectionSwitch ? 0x00 : 0x01)) << 3) +
                ((scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.GrayCorrectEn ? 0x01 : 0x00) << 4));

            // Byte 83 is written only when the whole chain down to FunctionFlagPropertySet exists;
            // otherwise it stays 0. It combines the GetHashCode values of the two picture
            // statuses, with the second one shifted left by 2.
            if (scan != null && scan.ConstData != null && scan.ConstData.CabinetConstructionInfo != null && scan.ConstData.CabinetConstructionInfo.PropertySet != null &&
            scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet != null)
            {
                datas[83] = (byte)((scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.PictureStatus.GetHashCode()) |
                    (scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.NoDviPictureStatus.GetHashCode() << 2));
            }

            // Only a RgbCode of exactly four entries is used; otherwise byte 92 stays 0.
            if (scan.ConstData.CabinetConstructionInfo != null && scan.ConstData.CabinetConstructionInfo.ModuleInfos != null && scan.ConstData.CabinetConstructionInfo.ModuleInfos.Length > 0 && scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].RgbCode != null && scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].RgbCode.Length == 4)
            {
                byte[] RGBCodetemp = scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].RgbCode;
                // Packed two bits per entry like byte 6. For example, {0,1,2,0} gives 0 + 4 + 32 +
                // 0 = 36.
                datas[92] = (byte)((RGBCodetemp[0]) | (RGBCodetemp[1] << 2) | (RGBCodetemp[2] << 4) | (RGBCodetemp[3] << 6));
                // The orders (1,2,0) and (2,0,1) replace the packed value with the fixed values
                // 210 and 201, whatever the fourth entry is.
                if (RGBCodetemp[0] == 1 && RGBCodetemp[1] == 2 && RGBCodetemp[2] == 0)
                {
                    datas[92] = 210;
                }
                else if (RGBCodetemp[0] == 2 && RGBCodetemp[1] == 0 && RGBCodetemp[2] == 1)
                {
                    datas[92] = 201;
                }
            }

            // ToArray writes these same two bytes again for the MBI5253GW chip types.
            datas[93] = (byte)(scan.ConstData.CapabilityParam.MaxGamma & 0x00ff);
            datas[94] = (byte)(scan.ConstData.CapabilityParam.MaxGamma >> 8 & 0x00ff);

            datas[98] = scan.Scanboard02Info.ISSymmetricalOutputMode ? (byte)0x01 : (byte)0x00;
            // The low nibble of DriverTypePro and the low nibble of DecodeTypePro share byte 103.
            // For example, 3 and 2 give 0x23.
            datas[103] = (byte)((scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverTypePro & 0x0F) |
                ((scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeTypePro & 0x0F) << 4));

            datas[100] = (byte)scan.ConstData.CapabilityParam.LowAshCompensationOne;
            datas[101] = (byte)scan.ConstData.CapabilityParam.LowAshCompensationTwo;
            // Byte 102 is 0xA0 when low-gray compensation is on and 0x00 when it is off; the two
            // level bytes above are written either way.
            if (scan.ConstData.CapabilityParam.IsOpenLowAshCompensation)
            {
                datas[102] = 0xA0;
            }
            else
            {
                datas[102] = 0x00;
            }            

            // The eight bytes fill 106 to 113, and only when at least eight are present. Byte 113
            // is also the first byte of ThirdConfigRegister below, so that register replaces it
            // when present.
            if (scan.Scanboard02Info.BadPointData != null && scan.Scanboard02Info.BadPointData.Length >= 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    datas[106 + i] = scan.Scanboard02Info.BadPointData[i];
                }
            }
            // Each register array must hold at least three 16-bit values. They are stored low byte
            // first in consecutive pairs, for example 0x1234 becomes 0x34, 0x12.
            if (scan.Scanboard02Info.ThirdConfigRegister != null)
            {
                datas[113] = (byte)(scan.Scanboard02Info.ThirdConfigRegister[0]);
                datas[114] = (byte)(scan.Scanboard02Info.ThirdConfigRegister[0] >> 8);
                datas[115] = (byte)(scan.Scanboard02Info.ThirdConfigRegister[1]);
                datas[116] = (byte)(scan.Scanboard02Info.ThirdConfigRegister[1] >> 8);
                datas[117] = (byte)(scan.Scanboard02Info.ThirdConfigRegister[2]);
                datas[118] = (byte)(scan.Scanboard02Info.ThirdConfigRegister[2] >> 8);

                datas[119] = 0x00;      // 亮度调整模式
                datas[120] = 0x00;      // 亮度调整模式增量
            }
            // Byte 121 is 0x05 only when the slow-rise switch is set; a missing property set
            // counts as off.
            if (scan.ConstData.CabinetConstructionInfo.PropertySet != null && scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet != null &&
            scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.BrightnessSlowRiseSwitch)
            {
                datas[121] = 0x05;
            }
            else
            {
                datas[121] = 0x00;
            }
            //EMC级别
            if (scan.ConstData.CabinetConstructionInfo.PropertySet == null || scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet == null)
            {
                // A missing property set gives EMC byte 0. Otherwise EMCIndex 1, 2 and 3 map to
                // 0x05, 0x15 and 0x25, and any other index also maps to 0.
                datas[122] = 0x00;
            }
            else
            {
                if (scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.EMCIndex == 1)
                {
                    datas[122] = 0x05;
                }
                else if (scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.EMCIndex == 2)
                {
                    datas[122] = 0x15;
                }
                else if (scan.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.EMCIndex == 3)
                {
                    datas[122] = 0x25;
                }
                else
                {
                    datas[122] = 0x00;
                }
            }

            // StartPositionOfDataGroup is copied from byte 131 upward.
            for (int i = 0; i < scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].StartPositionOfDataGroup.Length; i++)
            {
                datas[131 + i] = scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].StartPositionOfDataGroup[i];
            }


            // Bytes 141 to 148 are written only when FirstConfigRegister exists. A fourth word is
            // optional; without it bytes 147 and 148 are set to zero.
            if (scan.Scanboard02Info.FirstConfigRegister != null)
            {
                datas[141] = (byte)(scan.Scanboard02Info.FirstConfigRegister[0]);
                datas[142] = (byte)(scan.Scanboard02Info.FirstConfigRegister[0] >> 8);
                datas[143] = (byte)(scan.Scanboard02Info.FirstConfigRegister[1]);
                datas[144] = (byte)(scan.Scanboard02Info.FirstConfigRegister[1] >> 8);
                datas[145] = (byte)(scan.Scanboard02Info.FirstConfigRegister[2]);
                datas[146] = (byte)(scan.Scanboard02Info.FirstConfigRegister[2] >> 8);
                if (scan.Scanboard02Info.FirstConfigRegister.Length > 3)
                {
                    datas[147] = (byte)(scan.Scanboard02Info.FirstConfigRegister[3]);
                    datas[148] = (byte)(scan.Scanboard02Info.FirstConfigRegister[3] >> 8);
                }
                else
                {
                    datas[147] = 0x00;
                    datas[148] = 0x00;
                }

                // This check uses CabinetConstructionInfo.ModuleDriverChipType, not
                // ModuleInfos[0].DriverChipType as elsewhere. For the two ICN chips, the first
                // three words are forced to 0x00AA, with low byte 0xAA and high byte 0x00.
                if ((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_ICND2055 ||
                    (ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_ICN2065)
                {
                    datas[141] = 0xAA;      // 闭合预充电 
                    datas[142] = 0x00;
                    datas[143] = 0xAA;
                    datas[144] = 0x00;
                    datas[145] = 0xAA;
                    datas[146] = 0x00;
                }
            }

            // Bytes 153 and 155 are set regardless of chip: 153 is always 1, and 155 takes the
            // rotation setting.
            datas[153] = 1;
            
            datas[155] = scan.Scanboard02Info.RotationDegree;

            //修正阈值
            if (scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.Enable)
            {
                // The R, G and B thresholds are written as 16-bit little-endian values only when
                // the threshold is enabled; otherwise bytes 157 to 162 stay zero.
                datas[157] = (byte)scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.R;
                datas[158] = (byte)(scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.R >> 8);
                datas[159] = (byte)scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.G;
                datas[160] = (byte)(scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.G >> 8);
                datas[161] = (byte)scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.B;
                datas[162] = (byte)(scan.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold.B >> 8);
            }
            //低灰补偿
            datas[165] = 0x00;
            // Bytes 165 to 170 hold the same fixed pair 0x00, 0x08 three times and do not depend
            // on the card.
            datas[166] = 0x08;
            datas[167] = 0x00;
            datas[168] = 0x08;
            datas[169] = 0x00;
            datas[170] = 0x08;

            // CtrlEndPoint is stored little-endian in bytes 173 and 174.
            datas[173] = (byte)(scan.ConstData.CapabilityParam.CtrlEndPoint & 0xff);
            datas[174] = (byte)(scan.ConstData.CapabilityParam.CtrlEndPoint >> 8 & 0xff);
            
            // Byte 183 is 0x01 when group exchange is enabled; byte 181 is always 0x05.
            datas[183] = scan.Scanboard02Info.GroupExchangeEn ? (byte)0x01 : (byte)0x00;
            datas[181] = 0x05;     // 测试D线重影          
            datas[220] = (byte)scan.ConstData.CapabilityParam.Mbi515xDhT;
            // The serial RGB code uses the same four-entry rule, 2-bit packing and 210/201
            // substitution as byte 92, and it also fills the serial color and dots-per-color
            // bytes.
            if (scan.ConstData.CabinetConstructionInfo != null && scan.ConstData.CabinetConstructionInfo.ModuleInfos != null &&
                scan.ConstData.CabinetConstructionInfo.ModuleInfos.Length > 0
                && scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialRGBCode != null &&
                scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialRGBCode.Length == 4)
            {
                datas[221] = scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum;
                datas[222] = scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialDotsNumPerColor;
                byte[] RGBCodetemp = scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialRGBCode;
                datas[223] = (byte)((RGBCodetemp[0]) | (RGBCodetemp[1] << 2) | (RGBCodetemp[2] << 4) | (RGBCodetemp[3] << 6));
                if (RGBCodetemp[0] == 1 && RGBCodetemp[1] == 2 && RGBCodetemp[2] == 0)
                {
                    datas[223] = 210;
                }
                else if (RGBCodetemp[0] == 2 && RGBCodetemp[1] == 0 && RGBCodetemp[2] == 1)
                {
                    datas[223] = 201;
                }
            }
            if (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType == ModuleScreenDriverType.Serial595 && scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum > 0)
            {
                //线逆程数（刷新系数）
                uint temp= scan.ConstData.CapabilityParam.ShiftUnitCount / scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum;
                // Only for Serial595 drivers with a nonzero color count, which also rules out
                // dividing by zero. The value is ShiftUnitCount divided by SerialColorNum with
                // integer division, so 300 and 3 give 100, stored as 0x64, 0x00.
                datas[232] = (byte)(temp & 0x00ff);
                datas[233] = (byte)(temp >> 8 & 0x00ff);
            }
            else
            {
                //关联双峰串行
                datas[232] = (byte)(scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum & 0x00ff);
                // For any other driver, or when SerialColorNum is 0, the color count itself goes
                // into the same two bytes.
                datas[233] = (byte)(scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum >> 8 & 0x00ff);
            }
            if (scan.Scanboard02Info.SecondConfigRegister != null)
            {
                // SecondConfigRegister follows the same layout as FirstConfigRegister: three
                // required words, an optional fourth word, and zeros when the fourth is missing.
                datas[234] = (byte)(scan.Scanboard02Info.SecondConfigRegister[0]);
                datas[235] = (byte)(scan.Scanboard02Info.SecondConfigRegister[0] >> 8);
                datas[236] = (byte)(scan.Scanboard02Info.SecondConfigRegister[1]);
                datas[237] = (byte)(scan.Scanboard02Info.SecondConfigRegister[1] >> 8);
                datas[238] = (byte)(scan.Scanboard02Info.SecondConfigRegister[2]);
                datas[239] = (byte)(scan.Scanboard02Info.SecondConfigRegister[2] >> 8);
                if (scan.Scanboard02Info.SecondConfigRegister.Length > 3)
                {
                    datas[240] = (byte)(scan.Scanboard02Info.SecondConfigRegister[3]);
                    datas[241] = (byte)(scan.Scanboard02Info.SecondConfigRegister[3] >> 8);
                }
                else
                {
                    datas[240] = 0x00;
                    datas[241] = 0x00;
                }
                if ((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_ICND2055 ||
                    (ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_ICN2065)
                {
                    // For the same two ICN chips, these three words become 0x01AA, with low byte
                    // 0xAA and high byte 0x01, unlike the 0x00AA in the first register.
                    datas[234] = 0xAA;      // 闭合预充电 
                    datas[235] = 0x01;
                    datas[236] = 0xAA;
                    datas[237] = 0x01;
                    datas[238] = 0xAA;
                    datas[239] = 0x01;
                }
            }

            // Byte 242 takes the scan sequence adjust setting as is.
            datas[242] = scan.Scanboard02Info.ScanSequenceAdjustEn;

            if (scan.Scanboard02Info.ForthConfigRegister != null)
            {
                // ForthConfigRegister supplies exactly three words, written to bytes 245 to 250.
                datas[245] = (byte)(scan.Scanboard02Info.ForthConfigRegister[0]);
                datas[246] = (byte)(scan.Scanboard02Info.ForthConfigRegister[0] >> 8);
                datas[247] = (byte)(scan.Scanboard02Info.ForthConfigRegister[1]);
                datas[248] = (byte)(scan.Scanboard02Info.ForthConfigRegister[1] >> 8);
                datas[249] = (byte)(scan.Scanboard02Info.ForthConfigRegister[2]);
                datas[250] = (byte)(scan.Scanboard02Info.ForthConfigRegister[2] >> 8);
            }

            // Byte 251 is 0x10 for a large payload and 0x00 otherwise.
            datas[251] = scan.ConstData.CabinetConstructionInfo.IsLargePayLoad ? (byte)0x10 : (byte)0x00;
            datas[261] = scan.ConstData.CapabilityParam.ICNumber;

            datas[304] = 0x00;
            //自动算Tnoe参数
            datas[314] = (byte)(scan.ConstData.CapabilityParam.AutoTotalUnitCount & 0xff);
            // Bytes 314 to 325 carry the auto-computed timing values. They use the same
            // little-endian pairs as the manual ones, and byte 319 uses the shifted high-byte
            // layout of byte 40.
            datas[315] = (byte)(scan.ConstData.CapabilityParam.AutoTotalUnitCount >> 8 & 0xff);
            datas[316] = (byte)(scan.ConstData.CapabilityParam.AutoTotalGclkUnitNumPerScan & 0xff);
            datas[317] = (byte)(scan.ConstData.CapabilityParam.AutoTotalGclkUnitNumPerScan >> 8 & 0xff);
            datas[318] = (byte)(scan.ConstData.CapabilityParam.AutoRefNumPerVs & 0xff);
            datas[319] = (byte)((scan.ConstData.CapabilityParam.AutoRefNumPerVs >> 8 << 1) & 0xfe);
            datas[320] = scan.ConstData.CapabilityParam.AutoGclkUnitCycle;
            // Byte 321 is 0x55 when TranEnCntValid is set and 0x00 otherwise.
            datas[321] = scan.Scanboard02Info.TranEnCntValid ? (byte)0x55 : (byte)0X00;
            datas[322] = (byte)scan.ConstData.CapabilityParam.M1TranCount;
            datas[323] = (byte)scan.ConstData.CapabilityParam.M2TranCount;
            datas[324] = (byte)((scan.ConstData.CapabilityParam.AutoLightTimePerSubFieldNew & 0xff));
            datas[325] = (byte)(((scan.ConstData.CapabilityParam.AutoLightTimePerSubFieldNew) >> 8 & 0xff));
            // Byte 470 takes the real data group count, and byte 492 takes the 24-bit driver
            // enable value.
            datas[470] = (byte)scan.ConstData.CabinetConstructionInfo.RealDataGroupCount;

            datas[492] = scan.ConstData.CapabilityParam.Driver24BitEn;

            if (scan.Scanboard02Info.FifthConfigRegister != null)
            {
                // FifthConfigRegister and SixthConfigRegister each give three little-endian words,
                // in bytes 344 to 349 and 350 to 355.
                datas[344] = (byte)scan.Scanboard02Info.FifthConfigRegister[0];
                datas[345] = (byte)(scan.Scanboard02Info.FifthConfigRegister[0] >> 8);
                datas[346] = (byte)scan.Scanboard02Info.FifthConfigRegister[1];
                datas[347] = (byte)(scan.Scanboard02Info.FifthConfigRegister[1] >> 8);
                datas[348] = (byte)scan.Scanboard02Info.FifthConfigRegister[2];
                datas[349] = (byte)(scan.Scanboard02Info.FifthConfigRegister[2] >> 8);
            }
            if (scan.Scanboard02Info.SixthConfigRegister != null)
            {
                datas[350] = (byte)scan.Scanboard02Info.SixthConfigRegister[0];
                datas[351] = (byte)(scan.Scanboard02Info.SixthConfigRegister[0] >> 8);
                datas[352] = (byte)scan.Scanboard02Info.SixthConfigRegister[1];
                datas[353] = (byte)(scan.Scanboard02Info.SixthConfigRegister[1] >> 8);
                datas[354] = (byte)scan.Scanboard02Info.SixthConfigRegister[2];
                datas[355] = (byte)(scan.Scanboard02Info.SixthConfigRegister[2] >> 8);
            }

            // Byte 376 copies the gray depth already placed in byte 37, so it must stay after that
            // write.
            datas[376] = datas[37];

            // Bytes 381 to 396 are fixed constants and do not depend on the card.
            datas[381] = 0x40;
            datas[382] = 0x00;
            datas[383] = 0x00;
            datas[384] = 0x00;
            datas[385] = 0x40;
            datas[386] = 0x00;
            datas[387] = 0x00;
            datas[388] = 0x00;
            datas[389] = 0x40;
            datas[392] = 0x00;
            datas[393] = 0xA0;
            datas[394] = 0x8C;
            datas[395] = 0x70;
            datas[396] = 0x17;
            // Byte 490 takes RegCfgMode, the configuration mode read from Scanboard02Info.
            datas[490] = scan.Scanboard02Info.RegCfgMode;
            //寄存器0x7B处理
            datas[483] = (byte)((scan.VarData.DisplayParam.RGBBrightness.RBrightpercent * 4095 / 100) & 0xF0);
            // Bytes 483 to 486 use the same 0 to 4095 scaling as bytes 1 to 4, but keep only bits
            // 4 to 7 of the low byte. For example, 50% gives 2047 = 0x7FF, so the byte is 0xF0.
            datas[484] = (byte)((scan.VarData.DisplayParam.RGBBrightness.GBrightpercent * 4095 / 100) & 0xF0);
            datas[485] = (byte)((scan.VarData.DisplayParam.RGBBrightness.BBrightpercent * 4095 / 100) & 0xF0);
            datas[486] = (byte)(((uint)(scan.VarData.DisplayParam.BrightPercent * 4095 / 100)) & 0xF0);
            // The shift binds tighter than the OR, so the continuation mode goes to bit 2 and
            // above, and DriverDclkMode stays in the low bits.
            datas[493] = (byte)(scan.Scanboard02Info.DriverDclkMode | scan.Scanboard02Info.DrivedDclkModeContinuation << 2);

            // Bytes 402 and 458 take the LED check count and the first-line Gclk adjustment as
            // given.
            datas[402] = scan.Scanboard02Info.LEDCheckCfgNum;
            datas[458] = scan.Scanboard02Info.FistLineGclkAdjustPara;

            // When the chip manager has X-bit data for the driver chip, byte 473 gets either the
            // chip's default gray depth or the configured one. The method also writes IsHighValid
            // back into the caller's ReceiverCard.
            var chipObject = NormalSingleton<ChipManager>.Instance.GetChipXBitData((ModuleChipType)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
            if (chipObject != null)
            {
                var grayBit = (byte)(chipObject.IsUseDefaultGrayDepth ? chipObject.DefaultGrayDepth : scan.ConstData.CapabilityParam.GrayDepth);
                //缓存到当前箱体属性里面
                scan.ConstData.CapabilityParam.IsHighValid = chipObject.XBitHighValidEn > 0 ? true : false;
                // A nonzero XBitHighValidEn adds bit 7. For example, gray depth 16 becomes 0x90.
                // Without chip data, byte 473 stays 0 and IsHighValid is left unchanged.
                grayBit = (byte)(chipObject.XBitHighValidEn > 0 ? grayBit + 0x80 : grayBit);
                datas[473] = grayBit;
            }
            // A chip type below 0xFF fits in byte 12 as is. Larger types set byte 12 to 0xFF and
            // store the full value little-endian in bytes 503 and 504, so 0x0120 gives 0xFF, then
            // 0x20 and 0x01.
            if (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType < 0xFF)
            {
                datas[12] = (byte)scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            }
            else
            {
                datas[12] = 0xFF;   //预留8320
                datas[503] = (byte)(scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType & 0xFF);
                datas[504] = (byte)(scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType >> 8 & 0xFF);

            }
            // ToArray runs last, so its chip-specific bytes take priority over any value written
            // above.
            ToArray(scan, ref datas);
            return datas;
        }

        //复位时序数据配置下发
        public static void ToArray(ReceiverCard scan, ref byte[] data)
        {
            // Only the MBI5253GW types and the TM1681/TM1913THz8 types change the block; for every
            // other chip, ToArray returns it unchanged. Both branches collect the first group's
            // DataGroupInCabinet from every module, which requires each module to have at least
            // one ModuleGroupInfoArr entry. They then use search to count how many modules share
            // the most common data group.
            if ((scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_MBI5253GW) || (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_MBI5253GW_CIEA3HZ))
            {
                int len = scan.ConstData.CabinetConstructionInfo.ModuleInfos.Length;
                int[] arry = new int[len];
                for (int i = 0; i < len; i++)
                {
                    arry[i] = scan.ConstData.CabinetConstructionInfo.ModuleInfos[i].ModuleGroupInfoArr[0].DataGroupInCabinet;
                }

                int driverNum = search(arry);

                // T_Len is the chip's point count times 3 times that module count. For example, 16
                // points and 4 modules in the same group give 192, stored in bytes 50 and 51 as
                // 0xC0, 0x00, where ShiftUnitCount was before.
                int T_Len = scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].OneChipDriverPointNum * 3 * driverNum;
                data[50] = (byte)T_Len;
                data[51] = (byte)(T_Len >> 8);
                data[93] = (byte)(scan.ConstData.CapabilityParam.MaxGamma);
                data[94] = (byte)(scan.ConstData.CapabilityParam.MaxGamma >> 8);
                // Byte 130 is cleared, and byte 142, the high byte of the first config word, is
                // forced to 0xFF.
                data[130] = 0x00;
                data[142] = 0xff;
                // search is called again with the same array, so it returns the same count. The
                // product with DriverChipNum is truncated to one byte and replaces GclkUnitCycle
                // in byte 60.
                data[60] = (byte)(search(arry) * scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupDriverChipNumPairArray[0].DriverChipNum);
            }

            if ((scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_TM1681) || (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == (int)ModuleChipType.Chip_TM1913THz8))
            {
                int len = scan.ConstData.CabinetConstructionInfo.ModuleInfos.Length;
                int[] arry = new int[len];
                for (int i = 0; i < len; i++)
                {
                    arry[i] = scan.ConstData.CabinetConstructionInfo.ModuleInfos[i].ModuleGroupInfoArr[0].DataGroupInCabinet;
                }

                // Byte 368 gets the shared-group module count times the first pair's
                // DriverChipNum, truncated to one byte.
                data[368] = (byte)(search(arry) * scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupDriverChipNumPairArray[0].DriverChipNum);

                data[61] = 0x00;
                if (scan.ConstData.CapabilityParam.ChannelOutputEnable8081)
                {
                    // Bit pattern 0x50 marks channel output enabled; only the high nibble is kept
                    // by the next step.
                    data[61] = (byte)(data[61] | 0x50);
                }

                //增加 Gclk到channel_close有效前恒亮的低8位
                int GclkBeforeChannelConstBright = scan.ConstData.CapabilityParam.ChannelCloseTime8081 - 4;
                // The value ChannelCloseTime8081 - 4 is split over three bytes. Bits 16 to 19 go
                // into the low nibble of byte 61, bits 8 to 15 into byte 60, and bits 0 to 7 into
                // byte 59. For example, a close time of 1004 gives 1000 = 0x03E8, so byte 61's low
                // nibble is 0, byte 60 is 0x03 and byte 59 is 0xE8.
                data[61] = (byte)((data[61] & 0xF0) | ((GclkBeforeChannelConstBright >> 16) & 0x0f));
                data[60] = (byte)((GclkBeforeChannelConstBright >> 8) & 0xff);
                data[59] = (byte)((GclkBeforeChannelConstBright) & 0xff);

                // Byte 363 is cleared for these chips.
                data[363] = 0x00;

            }
        }

        /// <summary>
        /// 返回数组中出现次数最多的元素的出现次数
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        private static int search(int[] arr)
        {
            // The method returns how often the most frequent value occurs, not the value itself.
            // For example, {2,2,5} gives 2, and an empty array gives 0. Each distinct value is
            // counted by a full pass over the array, so the work grows with the square of the
            // length.
            int len = arr.Length;
            int times = 0;
            int res = 0;
            List<int> indexArr = new List<int>();//入选队伍
            for (int i = 0; i < len; i++)
            {
                // Values already counted are skipped, so each distinct value is counted only once.
                if (indexArr.Contains(arr[i]))//如果是这个数更新过，跳过
                {
                    continue;
                }
                int tempArr = 0;
                for (int j = 0; j < len; j++)
                {
                    if (arr[i] == arr[j])
                    {
                        tempArr++;
                    }
                }

                // The strict comparison keeps the first value that reaches the highest count, but
                // only the count is returned, so ties do not change the result.
                if (tempArr > times)
                {
                    times = tempArr;
                    res = arr[i];//找到最大次数
                }
                indexArr.Add(arr[i]);//加入已经入选队伍
            }

            return times;
        }
        /// <summary>
        /// 外部发送的统一接口
        /// 注意：由于相关接口未加包间隔，导致升级失败，与硬件协调后统一在最底层加包间隔
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool SendData(byte[] data, uint tag, ushort deviceIndex = 0)
        {
            // The bytes are turned into hex text and sent as one command on the given tag with
            // offset -1 and a 500 ms timeout, to no specific MAC.
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            return service.SendDataCmd(tag, -1, ConvertsUtils.ByteArrayToHexStringWithoutPadRight(data), "", 0, 0, 500, true);
        }

        /// <summary>
        /// 支持按照最大的偏移增量 封装一帧发送不超过1024的接口
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public int SendDataWithOffset(byte[] data, uint tag, int block = 1024, ushort deviceIndex = 0)
        {
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            // The service splits the data into frames of at most block bytes under the same tag,
            // with a 500 ms timeout; the method returns the service's integer result.
            return service.SendData(data, tag, block, "", 0, 500, 0, 0);
        }

        //无图下行轮询指定设备
        public bool SendDataWithDevice(byte[] data, uint tag, ushort deviceindex = 0, int timeout = 500, string dstmac = "", byte tunnel = 0, bool usePublicBroad = true)
        {
            // An explicit MAC is always kept. Without one, the broadcast MAC is used when
            // broadcast is allowed and either the equipment manager is in broadcast mode or
            // deviceindex is 65535.
            if (string.IsNullOrWhiteSpace(dstmac))
            {
                if ((global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast || deviceindex == 65535) && usePublicBroad)
                {
                    dstmac = "FF:FF:FF:FF:FF:FF";
                }
            }
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            // The final true is the only difference in this call from SendDataWithDeviceEx.
            return service.SendDataCmdWithTunnel(tag, -1, ConvertsUtils.ByteArrayToHexStringWithoutPadRight(data), dstmac, 0, deviceindex, timeout, true, tunnel, true);
        }
        //下行轮询指定设备
        public bool SendDataWithDeviceEx(byte[] data, uint tag, ushort deviceindex = 0, int timeout = 500, string dstmac = "", byte tunnel = 0)
        {
            // Unlike SendDataWithDevice, this ignores the manager's broadcast mode: only
            // deviceindex 65535 switches to the broadcast MAC. It also passes false as the last
            // argument.
            if (string.IsNullOrWhiteSpace(dstmac))
            {
                if (deviceindex == 65535)
                {
                    dstmac = "FF:FF:FF:FF:FF:FF";
                }
            }
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            return service.SendDataCmdWithTunnel(tag, -1, ConvertsUtils.ByteArrayToHexStringWithoutPadRight(data), dstmac, 0, deviceindex, timeout, true, tunnel, false);
        }

        /// <summary>
        /// 支持按照最大的偏移增量 封装一帧发送不超过1024的接口
        /// </summary>
        /// <param name="data">发送数据</param>
        /// <param name="tag"></param>
        /// <param name="deviceindex">设备ID 用于确认是否广播以及单播时使用</param>
        /// <returns></returns>
        public int SendDataWithOffsetAndDevice(byte[] data, uint tag, ushort deviceindex = 0, int block = 1024, int time = 500, string dstmac = "", byte tunnel = 0, int offset = 0)
        {
            // A zero or negative timeout falls back to 500 ms.
            if (time <= 0)
            {
                time = 500;
            }
            // As in SendDataWithDevice, the broadcast MAC replaces an empty MAC when the manager
            // is broadcasting or deviceindex is 65535, but here there is no usePublicBroad switch.
            if (string.IsNullOrWhiteSpace(dstmac))
            {
                if (global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast || deviceindex == 65535)
                {
                    dstmac = "FF:FF:FF:FF:FF:FF";
                }
            }
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            return service.SendDataWithTunnel(data, tag, block, dstmac, offset, time, 0, deviceindex, tunnel, true);
        }

        /// <summary>
        /// This is the same as SendDataWithOffsetAndDevice, except that only deviceindex 65535
        /// selects broadcast and the last service argument is false.
        /// </summary>
        public int SendDataWithOffsetAndDeviceEx(byte[] data, uint tag, ushort deviceindex = 0, int block = 1024, int time = 500, string dstmac = "", byte tunnel = 0, int offset = 0)
        {
            if (time <= 0)
            {
                time = 500;
            }
            if (string.IsNullOrWhiteSpace(dstmac))
            {
                if (deviceindex == 65535)
                {
                    dstmac = "FF:FF:FF:FF:FF:FF";
                }
            }
            FourthGenerationNetworkLayerService service = NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.GetService();
            return service.SendDataWithTunnel(data, tag, block, dstmac, offset, time, 0, deviceindex, tunnel, false);
        }

        /// <summary>
        /// 获取RGB三色亮度
        /// </summary>
        /// <param name="scan"></param>
        /// <returns></returns>
        public byte[] RGBBrightnessData(ReceiverCard scan)
        {
            // Each color percentage is scaled to the 10-bit range 0 to 1023 with integer
            // arithmetic and stored little-endian. For example, 100% gives 1023, stored as 0xFF,
            // 0x03, and 50% gives 511, stored as 0xFF, 0x01.
            byte[] datas = new byte[6];

            datas[0] = (byte)(scan.VarData.DisplayParam.RGBBrightness.RBrightpercent * 1023 / 100 & 0x00ff);
            datas[1] = (byte)(scan.VarData.DisplayParam.RGBBrightness.RBrightpercent * 1023 / 100 >> 8 & 0x00ff);
            datas[2] = (byte)(scan.VarData.DisplayParam.RGBBrightness.GBrightpercent * 1023 / 100 & 0x00ff);
            datas[3] = (byte)(scan.VarData.DisplayParam.RGBBrightness.GBrightpercent * 1023 / 100 >> 8 & 0x00ff);
            datas[4] = (byte)(scan.VarData.DisplayParam.RGBBrightness.BBrightpercent * 1023 / 100 & 0x00ff);
            datas[5] = (byte)(scan.VarData.DisplayParam.RGBBrightness.BBrightpercent * 1023 / 100 >> 8 & 0x00ff);
            return datas;
        }

        //Ic Ram字符串拆分函数
        public byte[] GetBytesFromString(string IcRamString)
        {
            // The text is read as hex pairs, the bytes of every 4-byte word are reversed, and the
            // result is copied into a 512-byte buffer. For example, "11223344" becomes 44 33 22
            // 11. The text must hold a multiple of 8 hex digits and at most 1024 digits, and
            // non-hex characters make Convert.ToByte throw.
            byte[] data = new byte[512];
            byte[] hexArray = new byte[IcRamString.Length / 2];
            for (int i = 0; i < hexArray.Length; i++)
            {
                hexArray[i] = System.Convert.ToByte(IcRamString.Substring(i * 2, 2), 16);
            }
            // The swap reads i + 3, so a byte count that is not a multiple of 4 runs past the end
            // of hexArray.
            for (int i = 0; i < hexArray.Length; i += 4)
            {
                byte temp = hexArray[i + 0];
                hexArray[i + 0] = hexArray[i + 3];
                hexArray[i + 3] = temp;
                temp = hexArray[i + 1];
                hexArray[i + 1] = hexArray[i + 2];
                hexArray[i + 2] = temp;
            }
            for (int i = 0; i < (IcRamString.Length / 2); i++)
            {
                data[i] = hexArray[i];
            }

            return data;
        }
        /// <summary>
        /// Cbb ram table of length bytes from a chip script's hex text, each 4-byte word reversed
        /// as in GetBytesFromStringLen100; longer text is cut off, and no text (null) gives
        /// length zero bytes.
        /// </summary>
        public static byte[] GetBytesFromStringLenCbb(object IcRamString, int length)
        {
            byte[] data = new byte[length];
            string text = IcRamString == null ? string.Empty : IcRamString.ToString();
            // The byte count is rounded up to a multiple of 4 so the swap never overruns, and the
            // padding bytes stay zero. For example, "112233" gives {11,22,33,00}, which swaps to
            // {00,33,22,11}.
            byte[] hexArray = new byte[(text.Length / 2 + 3) / 4 * 4];
            for (int i = 0; i < text.Length / 2; i++)
            {
                hexArray[i] = System.Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            for (int i = 0; i < hexArray.Length; i += 4)
            {
                byte temp = hexArray[i + 0];
                hexArray[i + 0] = hexArray[i + 3];
                hexArray[i + 3] = temp;
                temp = hexArray[i + 1];
                hexArray[i + 1] = hexArray[i + 2];
                hexArray[i + 2] = temp;
            }
            // Only the first length bytes are copied; a shorter table leaves the rest of data
            // zero.
            Array.Copy(hexArray, data, Math.Min(length, hexArray.Length));
            return data;
        }

        //Ic Ram字符串拆分函数
        public static byte[] GetBytesFromStringLen100(string IcRamString)
        {
            // Uses the same parsing and 4-byte reversal as GetBytesFromString, but into a 256-byte
            // buffer. The copy stops at 16 * 16 = 256 bytes, so 600 hex digits (300 bytes) keep
            // only the first 256; the byte count must still be a multiple of 4.
            byte[] data = new byte[256];
            byte[] hexArray = new byte[IcRamString.Length / 2];
            for (int i = 0; i < hexArray.Length; i++)
            {
                hexArray[i] = System.Convert.ToByte(IcRamString.Substring(i * 2, 2), 16);
            }
            for (int i = 0; i < hexArray.Length; i += 4)
            {
                byte temp = hexArray[i + 0];
                hexArray[i + 0] = hexArray[i + 3];
                hexArray[i + 3] = temp;
                temp = hexArray[i + 1];
                hexArray[i + 1] = hexArray[i + 2];
                hexArray[i + 2] = temp;
            }
            for (int i = 0; i < (IcRamString.Length / 2); i++)
            {
                if (i == 16 * 16)
                    break;
                data[i] = hexArray[i];
            }

            return data;
        }

        /// <summary>
        /// 升级接收卡固件
        /// </summary>
        /// <param name="fileData"></param>
        /// <returns></returns>
        public bool FirmwareUpgrade(byte[] fileData, ushort deviceIndex = 0)
        {
            // A wait window is shown for the whole upgrade, and its status line is updated at each
            // stage.
            Splasher.Show(typeof(WaitWindow));

            //下发固化数据
            Splasher.Status = ModeBase.GetLangStrEx("正在下发", "Burn_Writing");
            // The firmware file is decrypted first; if decryption fails, the method stops before
            // anything is sent to the card.
            byte[] decryptData;
            int decryptDataLen;
            if (!FourthGenerationReceiverCardFirmwareDecrypt.DecryptData(fileData, out decryptData, out decryptDataLen))
            {
                Splasher.Status = ModeBase.GetLangStrEx("解析文件失败!", "Device_FileParsingFailed");
                Thread.Sleep(2000);
                return false;
            }

            try
            {
                FourthGenerationReceiverCardFirmware info = new FourthGenerationReceiverCardFirmware();
                // The decrypted data is split into file groups, and a new header is generated from
                // them.
                info.DeserializeFileData(decryptData);
                byte[] pack = info.EncoderToHeader();//没有头部文件进行新生成
                int sendData = 0;
                // For device index 65535 the header is sent but its result is not checked; any
                // other index must report the full header length or the upgrade stops.
                if (deviceIndex == 65535)
                {
                    SendProgramHeadInfo(pack, deviceIndex);
                }
                else
                {
                    sendData = SendProgramHeadInfo(pack, deviceIndex);
                    if (sendData != pack.Length)
                    {
                        Splasher.Status = ModeBase.GetLangStrEx("包头下发失败!", "Device_HeaderSendFailure");
                        Thread.Sleep(2000);
                        Splasher.Close();
                        return false;
                    }
                }

                Splasher.Status = ModeBase.GetLangStrEx("正在下发", "Burn_Writing");
                // Each file group is sent and saved in turn, in the order of the Files keys.
                foreach (byte item in info.Files.Keys)
                {
                    //按文件组发送数据
                    byte[] groupFileData = info.GetGroupFileData(item);
                    int groupLen = groupFileData.Length;
                    // Group data is padded with zeros up to a multiple of 16 bytes. For example,
                    // 1000 bytes leave a remainder of 8 and become 1008.
                    int moddata = groupLen % 16;
                    if (moddata > 0)
                    {
                        byte[] TempData = new byte[groupFileData.Length - moddata + 16];
                        Array.Copy(groupFileData, TempData, groupFileData.Length);
                        groupFileData = TempData;
                    }

                    int sendlen = SendProgramData(groupFileData, deviceIndex);
                    // SendProgramData returns the padded length only on success, so any other
                    // value means the send failed.
                    if (sendlen != groupFileData.Length)
                    {
                        Splasher.Status = ModeBase.GetLangStrEx("下发失败!", "Device_SendFailed");
                        Thread.Sleep(2000);
                        Splasher.Close();
                        return false;
                    }

                    //发送固化命令
                    byte[] tempdata = new byte[2];
                    // The save command payload is 0x00 followed by the low and high bytes of the
                    // first selected equipment's ModelId. An empty list or a null ModelId makes
                    // this throw, and the catch then uses fixed bytes instead.
                    try
                    {
                        tempdata[0] = (byte)global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0]?.ModelId;
                        tempdata[1] = (byte)(global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0]?.ModelId >> 8);
                    }
                    catch
                    {
                        tempdata[0] = 80;
                        tempdata[1] = 71;
                    }
                    PackageRequest para = new PackageRequest();
                    para.DataFour = new byte[] { 0x00, tempdata[0], tempdata[1] };
                    // The save command goes on tag 0x43 with a 40 s timeout and a 5 s
                    // AfterTimeout.
                    para.TagAddr = 0x43;
                    para.Offset = -1;
                    para.Timeout = 40 * 1000;
                    para.ScanBoardIndex = deviceIndex;
                    para.AfterTimeout = 5 * 1000;
                    var result = NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(para);

                    // In broadcast mode the state poll runs with no specific equipment; otherwise
                    // it polls the first selected one.
                    AbstractEquipment equipment = null;
                    if (!global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast)
                    {
                        equipment = global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
                    }

                    // The poll's return value is not stored, so result still holds the save
                    // command's send result at this point.
                    NormalSingleton<PollingScannerAccessor>.Instance.CheckOneScannerState(40, 1000, 100, equipment);
                    // In broadcast mode the loop waits 5 s after the poll, and result stays the
                    // save command's send result. In single-device mode result is set to true, so
                    // a save failure can stop the upgrade only in broadcast mode.
                    if (global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast)
                    {
                        Thread.Sleep(5000);
                    }
                    else
                    {
                        //逻辑上单台打印源播单机器 开启一直询问是否可达将导致不可达的打印源导致此次流程失败  固去掉自动轮询打印源的功能
                        result = true;
                    }

                    if (!result)
                    {
                        Splasher.Status = ModeBase.GetLangStrEx("固化失败!", "Device_SolidFailure");
                        Thread.Sleep(2000);
                        Splasher.Close();
                        return false;
                    }
                    else
                    {
                        Splasher.Status = ModeBase.GetLangStrEx("下发完成，正在固化!", "Device_SendCompletedSoliding");
                    }
                }

                // The reboot runs only after every group has been sent and saved, and its own
                // state polling decides the final result.
                Splasher.Status = ModeBase.GetLangStrEx("正在重启!", "Device_Rebooting");
                if (!SendReboot("01", deviceIndex))
                {
                    Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Device_RebootFailure");
                    Thread.Sleep(2000);
                    Splasher.Close();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from parsing, sending or the equipment lookups closes the window,
                // is logged with TAG, and ends the upgrade with false.
                Splasher.Close();
                DefaultLogger.Instance.Log(TAG, "FirmwareUpgrade Exception=" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取亮板FLASH固件信息 
        /// </summary>
        public byte[] GetLightPlankFlashDataFourth(ReceiverCard scanboard)
        {
            byte[] data = null;
            ModuleFlashInfo flashInfo = scanboard.ConstData.ModuleFlashInfo;
            // With no flash info, or an empty message array, the method returns null.
            if (flashInfo == null || flashInfo.FlashMessages == null || flashInfo.FlashMessages.Length == 0)
            {
                return data;
            }
            int moduleCount = (scanboard.ConstData.CabinetConstructionInfo.ModuleInfos).Length;   // 箱体模块数
            // Without valid topology the result is 16 bytes, of which only the 3 header bytes are
            // filled.
            data = new byte[16];
            if(flashInfo.TopOInfoValidL == 0x02 && flashInfo.TopOInfoValidH == 0x05 && flashInfo.FlashMessages != null)
            {
                // Valid topology is marked by TopOInfoValidL 0x02 and TopOInfoValidH 0x05, and
                // gives 3 header bytes plus 13 bytes per module. For example, 4 modules give 55
                // bytes.
                data = new byte[moduleCount * 13 + 3];

            }
            // Header layout is the high validity byte, then the flash row count, then the column
            // count.
            data[0] = (byte)flashInfo.TopOInfoValidH;
            data[1] = flashInfo.FlashRows;
            data[2] = flashInfo.FlashCols;
            int i = 0;
            try
            {
                if(flashInfo.TopOInfoValidL == 0x02 && flashInfo.TopOInfoValidH == 0x05 && flashInfo.FlashMessages != null)
                {
                    // Each flash message fills a 13-byte record starting at 3 + 13 * i.
                    // Coordinates and sizes are little-endian, and the existence flag is 0x05 or
                    // 0x00. More messages than modules overrun the array, and the catch below then
                    // returns null.
                    foreach (FlashMessageInfo fmi in flashInfo.FlashMessages)
                    {
                        data[3 + 13 * i] = fmi.FlashExist ? (byte)0x05 : (byte)0x00;
                        data[3 + 13 * i + 1] = fmi.BusIndex;
                        data[3 + 13 * i + 2] = fmi.TotalFlashInBus;
                        data[3 + 13 * i + 3] = fmi.NumOnThisBus;
                        data[3 + 13 * i + 4] = (byte)fmi.FlashX;
                        data[3 + 13 * i + 5] = (byte)(fmi.FlashX >> 8);
                        data[3 + 13 * i + 6] = (byte)fmi.FlashY;
                        data[3 + 13 * i + 7] = (byte)(fmi.FlashY >> 8);
                        data[3 + 13 * i + 8] = (byte)fmi.Width;
                        data[3 + 13 * i + 9] = (byte)(fmi.Width >> 8);
                        data[3 + 13 * i + 10] = (byte)fmi.Height;
                        data[3 + 13 * i + 11] = (byte)(fmi.Height >> 8);
                        //flash分组
                        data[3 + 13 * i + 12] = fmi.GroupNum;
                        // The record index advances only for messages written, so records are
                        // packed in FlashMessages order.
                        i++;
                    }
                }
                return data;
            }
            catch
            {
                // Any exception while filling the records gives null, the same result as having no
                // flash info.
                return null;
            }
        }
    }
}
