/*
 * Decodes a 64-byte scan board function table into a 16-bit version and a map from each
 * ScanFunction member to a supported flag. The constructor fills the map with every enum member
 * set to false. GetScanBdFunctionInfoFromBytes then checks the length, reads the version from the
 * first two bytes and overwrites single flags by testing one bit each through IsSupport. The map
 * is updated in place on each accepted reply, so anyone holding a reference sees later results. A
 * rejected reply leaves both the map and the version untouched.
 */
using HardwareFunctionManager.Mode;
using System;
using System.Collections.Generic;

namespace HardwareFunctionManager.Scanborad
{
    /// <summary>
    /// 扫描板功能表
    /// </summary>
    public class ScanFunctionListInfo
    {      

        /// <summary>
        /// Little-endian value from bytes 00 and 01 of the last accepted table; it stays 0 until a
        /// parse succeeds.
        /// </summary>
        public UInt16 Version { get; set; }

        /// <summary>
        /// After construction it holds one entry per ScanFunction value, UnKnow included, and every
        /// entry is false.
        /// </summary>
        private Dictionary<ScanFunction, bool> _scannerFunctionDictionary = new Dictionary<ScanFunction, bool>();

        /// <summary>
        /// The getter returns the live dictionary, not a copy, so ScanFunctionList hands callers
        /// the same object that later parses overwrite.
        /// </summary>
        public Dictionary<ScanFunction, bool> ScannerFunctionDictionary 
        { 
            get
            { 
                return _scannerFunctionDictionary; 
            }
            // Any dictionary may be assigned, including null. The next successful parse rebuilds a
            // null or empty one. A non-empty one is written into as it is: it gains the keys the
            // parser sets and keeps any other keys it already had.
            set
            { 
                _scannerFunctionDictionary = value;
            }
        }

        public ScanFunctionListInfo()
        {
            // Without this call the map would start empty, and GetDefaultCardFunction in
            // ScanFunctionList would return no entries.
            IntialScannerFunctionInfoDic();
        }

        /// <summary>
        /// 根据需要，添加回读信息至以下函数及结构体，如果之后回读和设置编辑不需要更改当前函数，更改函数语句：
        /// this.ABL这样的语句，this用实际实例替代
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetScanBdFunctionInfoFromBytes(byte[] data)
        {
            // Only an array of exactly 64 bytes is accepted. Null, shorter and longer replies all
            // return false before any state changes, so Version and every flag keep their previous
            // values.
            if (data == null || (data.Length != 64))
            {
                return false;
            }
            // Byte 01 is the high byte: for data[0]=0x34 and data[1]=0x12 the version is 0x1234.
            Version = (UInt16)((data[0x01] << 8) | data[0x00]);
            // The map is rebuilt only when it is missing or empty, so a filled map is not cleared
            // before the bits are applied. The assignments below follow the table layout, not enum
            // order. For example, in byte 05 FineGrayAdjust is bit 7 and
            // ScannerParameterSegmentSolidified is bit 0, and CorrectionCoefCompress comes from
            // byte 06 bit 1.
            if (ScannerFunctionDictionary == null || ScannerFunctionDictionary.Count == 0)
            {
                IntialScannerFunctionInfoDic();
            }

            //16bit--功能支持信息 Byte10
            ScannerFunctionDictionary[ScanFunction.NoSenderCardMode] = IsSupport(data[0x02], 0);
            //支持接收卡自检错误 
            ScannerFunctionDictionary[ScanFunction.ErrorBitDetect] = IsSupport(data[0x02], 1);
            //PCB支持掉电备份
            ScannerFunctionDictionary[ScanFunction.DobulePowerBackUp] = IsSupport(data[0x02], 2);
            //支持采集数据掉电备份
            ScannerFunctionDictionary[ScanFunction.DobuleCardBackUp] = IsSupport(data[0x02], 3);
            //支持监看卡
            ScannerFunctionDictionary[ScanFunction.LinkMonitorCard] = IsSupport(data[0x02], 4);
            //支持监看HUB
            ScannerFunctionDictionary[ScanFunction.HubMonitor] = IsSupport(data[0x02], 5);
            //支持中间件模式
            ScannerFunctionDictionary[ScanFunction.SmartModule] = IsSupport(data[0x02], 6);
            //支持中间件参数动态下发
            ScannerFunctionDictionary[ScanFunction.ModuleFlash] = IsSupport(data[0x02], 7);
            //大重量
            ScannerFunctionDictionary[ScanFunction.LargeLoad] = IsSupport(data[0x03], 0);
            //支持裸眼3D模式
            ScannerFunctionDictionary[ScanFunction.ClearViewMode] = IsSupport(data[0x03], 1);
            //支持18bit模式
            ScannerFunctionDictionary[ScanFunction.Is18BitMode] = IsSupport(data[0x03], 2);
            //支持数据映射模式
            ScannerFunctionDictionary[ScanFunction.MappingMode] = IsSupport(data[0x03], 3);
            //使用新开项工具方式
            ScannerFunctionDictionary[ScanFunction.NewAdjustLine] = IsSupport(data[0x03], 4);
            //支持主控备份几张校正系数
            ScannerFunctionDictionary[ScanFunction.CorrectionCofeDobuleBackUp] = IsSupport(data[0x03], 5);
            //支持灰阶表
            ScannerFunctionDictionary[ScanFunction.AutoCorrection] = IsSupport(data[0x03], 6);
            //支持四亮线校正
            ScannerFunctionDictionary[ScanFunction.CorrectionMode] = IsSupport(data[0x03], 7);
            //扫描卡是否支持18位的gamma
            ScannerFunctionDictionary[ScanFunction.IsSupport18BitGamma] = IsSupport(data[0x04], 0);
            //支持gamma单独读写
            ScannerFunctionDictionary[ScanFunction.SingleGamma] = IsSupport(data[0x04], 1);
            //支持扫描板参数备份
            ScannerFunctionDictionary[ScanFunction.ConfigParameterDobuleBackUp] = IsSupport(data[0x04], 2);
            //支持扫描程序读出
            ScannerFunctionDictionary[ScanFunction.ProgramRead] = IsSupport(data[0x04], 3);
            //支持HDR模式
            ScannerFunctionDictionary[ScanFunction.HDRMode] = IsSupport(data[0x04], 4);
            //支持低延时
            ScannerFunctionDictionary[ScanFunction.LowDelay] = IsSupport(data[0x04], 5);
            //支持任意角度旋转
            ScannerFunctionDictionary[ScanFunction.AnyAngleRotation] = IsSupport(data[0x04], 6);
            //支持90度旋转
            ScannerFunctionDictionary[ScanFunction.Rotation90] = IsSupport(data[0x04], 7);
            //支持精细调灰
            ScannerFunctionDictionary[ScanFunction.FineGrayAdjust] = IsSupport(data[0x05], 7);
            //支持逐点亮度调节
            ScannerFunctionDictionary[ScanFunction.GrayFirstAdjustBright] = IsSupport(data[0x05], 5);
            //支持校正系数加速上载
            ScannerFunctionDictionary[ScanFunction.UpLoadCorrectionCofeSpeedUp] = IsSupport(data[0x05], 4);
            //支持5X5矩阵色彩管理
            ScannerFunctionDictionary[ScanFunction.MatrixColorMangement] = IsSupport(data[0x05], 3);
            //支持X位模式
            ScannerFunctionDictionary[ScanFunction.XBitMode] = IsSupport(data[0x05], 2);
            //支持硬件播放屏幕调整线
            ScannerFunctionDictionary[ScanFunction.HardwarePlayScreenAdjustLine] = IsSupport(data[0x05], 1);
            //支持扫描参数分段固化
            ScannerFunctionDictionary[ScanFunction.ScannerParameterSegmentSolidified] = IsSupport(data[0x05], 0);
            //程序是否是精简版
            ScannerFunctionDictionary[ScanFunction.ProgramIsSimplyVersion] = IsSupport(data[0x05], 6);
            //是否是增强版高灰度
            ScannerFunctionDictionary[ScanFunction.FineGrayAdjustVer3] = IsSupport(data[0x06], 0);
            //是否支持扫描板校正数据压缩
            ScannerFunctionDictionary[ScanFunction.CorrectionCoefCompress] = IsSupport(data[0x06], 1);
            //是否支持7X7色彩管理
            ScannerFunctionDictionary[ScanFunction.MatrixColorMangement2] = IsSupport(data[0x06], 2);
            //支持出厂默认状态参数备份
            ScannerFunctionDictionary[ScanFunction.FactoryBackUp] = IsSupport(data[0x06], 3);
            //磁magicgray
            ScannerFunctionDictionary[ScanFunction.MagicGray] = IsSupport(data[0x07], 3);
            //磁ABL
            ScannerFunctionDictionary[ScanFunction.ABL] = IsSupport(data[0x07], 4);
            //是否支持HDR10扫描Gamma
            ScannerFunctionDictionary[ScanFunction.SupportHDR10ScanGamma] = IsSupport(data[0x08], 0);
            //是否支持扫描板IC一致性功能
            ScannerFunctionDictionary[ScanFunction.ICConcordance] = IsSupport(data[0x08], 2);
            //是否支持多模高阶深度Gamma
            ScannerFunctionDictionary[ScanFunction.MultiModeHigh0rderDepthGamma] = IsSupport(data[0x08], 4);
            //是否支持闭环温补
            ScannerFunctionDictionary[ScanFunction.HeatCompensationV2] = IsSupport(data[0x09], 1);
            //是否支持反向扫描
            ScannerFunctionDictionary[ScanFunction.ScanBoradRotate] = IsSupport(data[0x09], 7);
            //是否支持64扫描数据组数
            ScannerFunctionDictionary[ScanFunction.Is64DataGroup] = IsSupport(data[0x0B], 5);
            //是否需要单独发完使能命令
            ScannerFunctionDictionary[ScanFunction.TBS614En] = IsSupport(data[0x0B], 7);
            //支持扫描板芯片刷新率自动计算
            ScannerFunctionDictionary[ScanFunction.IsSupportChipAutoRate] = IsSupport(data[0x0C], 2);
            //是否支持低延时点表
            ScannerFunctionDictionary[ScanFunction.LowLatencyPointTable] = IsSupport(data[0x0C], 5);
            //支持亚像素校正
            ScannerFunctionDictionary[ScanFunction.IsSupportSubpxielCorrection] = IsSupport(data[0x0C], 6);
            //支持闭环温补V3
            ScannerFunctionDictionary[ScanFunction.HeatCompensationV3] = IsSupport(data[0x0D], 4);
            //支持多批次2.0
            ScannerFunctionDictionary[ScanFunction.MultipleBatchesTwo] = IsSupport(data[0x0E], 0);
            //支持扫驱分离，只支持个措施控制器
            ScannerFunctionDictionary[ScanFunction.IsOnlyNCP] = IsSupport(data[0x0E], 4);
            //是否支持数据映射  
            ScannerFunctionDictionary[ScanFunction.IsSupportDataMapping] = IsSupport(data[0x0F], 0);
            //是否支持18BitGamma功能 
            ScannerFunctionDictionary[ScanFunction.IsSupport18BitGammaV2] = IsSupport(data[0x0F], 1);
            //是否支持扫描板硬件阈值
            ScannerFunctionDictionary[ScanFunction.CorrectionThreshold] = IsSupport(data[0x0F], 3);
            //是否支持扫描板客户验证
            ScannerFunctionDictionary[ScanFunction.ErrorBitV2] = IsSupport(data[0x10], 1);
            //是否支持颜色调整V2
            ScannerFunctionDictionary[ScanFunction.IsSupportColorAdjustV2] = IsSupport(data[0x10], 4);
            //是否支持噪点比 
            ScannerFunctionDictionary[ScanFunction.IsSupportNoiseRatio] = IsSupport(data[0x10], 6);
            //是否校正归一化
            ScannerFunctionDictionary[ScanFunction.AdaptiveCorrection] = IsSupport(data[0x11], 0);
            //扫描板校正发送压缩命令修复
            ScannerFunctionDictionary[ScanFunction.ScanSolidCmdRepair] = IsSupport(data[0x12], 2);
            // Flags are taken only from bytes 02 to 12 hex, and every other bit of the 64 bytes is
            // ignored. Members this method never writes keep their current value, which is false
            // after initialisation. These are BrightDarkLineFix,
            // BrightDarkLineFixCoefUploadSpeedUp, SetBrightDarkLineFixState,
            // ReadBrightDarkLineFixCoef, MultiLayerCorrection, MultiLayerCorrection_SYVOTIX and
            // UnKnow.
            return true;
        }

        /// <summary>
        /// This builds a fresh dictionary rather than clearing the old one, so a dictionary handed
        /// out earlier is detached and keeps its old contents.
        /// </summary>
        private void IntialScannerFunctionInfoDic()
        {
            _scannerFunctionDictionary = new Dictionary<ScanFunction, bool>();
            // Enum.GetValues lists each defined value, including UnKnow at 0xFFFF. The ContainsKey
            // branch stops the loop from throwing if two names ever share a value, because Add
            // would reject the duplicate key.
            foreach (ScanFunction item in Enum.GetValues(typeof(ScanFunction)))
            {
                if (_scannerFunctionDictionary.ContainsKey(item))
                {
                    _scannerFunctionDictionary[item] = false;
                }
                else
                {
                    // Every value starts false, so a flag reads true only after a parse finds its
                    // bit set.
                    _scannerFunctionDictionary.Add(item, false);
                }
            }
        }

        /// <summary>
        /// Tests one bit of a byte, counting bit 0 as the least significant; an index above 7 gives
        /// false rather than an error.
        /// </summary>
        private bool IsSupport(byte data, byte functionIndex)
        {
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            // Example: data 0xA0 is binary 10100000. Index 5 shifts it to 101, whose low bit is 1,
            // so the result is true. Index 6 shifts it to 10, so the result is false.
            if (((data >> functionIndex) & 0x1) == 1)
            {
                return true;
            }
            return false;
        }
    }
}
