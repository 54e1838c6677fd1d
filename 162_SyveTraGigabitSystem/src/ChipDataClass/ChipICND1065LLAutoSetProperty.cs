/*
 * Fills a scan board property record with fixed defaults for one LED driver chip and answers the
 * auto-setup wizard's questions about step order, progress bar limits and supported scan types.
 * The wizard walks the steps given by GetNextStep, and each step's override edits the same
 * ScanBoardProperty passed by ref. FillScanBdPropDefaultContent sets the baseline, attaches the
 * chip extension record and writes a default OE table to a temporary file. Later steps (scan type,
 * file end, point distribution) overwrite only a few fields, such as scan type, blank units,
 * refresh count and total units, and copy scan type and refresh count into that extension record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND1065L芯片自动设置step0
    /// </summary>
    public class ChipICND1065LLAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 获取芯片的OE值低于多少时才进行点扫参数下发
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // Fixed threshold of 22 reported to the base class; the value does not depend on
                // the parameters or the board state.
                return 22;
            }
        }

        /// <summary>
        /// 通过这个属性可以知道接收卡使用了本模块的哪个芯片
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built from ConfigData on every read, so callers never share
                // one instance.
                return new ChipType(ConfigData.ChipType, false);
            }
        }

        /// <summary>
        /// 是否使用新版本模
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Always true for this chip.
                return true;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND1065LLAutoSetProperty()
        {
        }

        /// <summary>
        /// 获取下一个步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一个步骤，通过输出参数返回</param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            //下一个步骤默认为结束
            nextStep = AutoSetStepType.End;
            // Fixed chain FileBegin → DataGroup → RGB → Scan → ScanType → FileEndScanType →
            // FileEnd. Any other step, including FileEnd itself, keeps the End default set above.
            switch (curStep)
            {
                case AutoSetStepType.FileBegin:
                    nextStep = AutoSetStepType.DataGroup;
                    break;
                case AutoSetStepType.DataGroup:
                    nextStep = AutoSetStepType.RGB;
                    break;
                case AutoSetStepType.RGB:
                    nextStep = AutoSetStepType.Scan;
                    break;
                case AutoSetStepType.Scan:
                    nextStep = AutoSetStepType.ScanType;
                    break;
                case AutoSetStepType.ScanType:
                    nextStep = AutoSetStepType.FileEndScanType;
                    break;
                case AutoSetStepType.FileEndScanType:
                    nextStep = AutoSetStepType.FileEnd;
                    break;
                // An irregular cabinet has no data group step, so this case leaves nextStep at End
                // and the wizard stops here.
                case AutoSetStepType.IrregularDataGroup: //非规则箱体不用datagroup
                    break;
            }

            // Returns true in every case; the end of the chain is signalled through nextStep =
            // End, not through the return value.
            return true;

        }

        /// <summary>
        /// 填充扫描板默认属性Content
        /// 填充常规的点扫属性（常规Content：所有需要设置的，没有注释IsNotPoint，下发的界面）
        /// </summary>
        /// <param name="param">封装的参数结构体</param>
        /// <param name="scanBdProp">完成复制后的回读点扫属性</param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //解码方式
            byte seriaClolorNum = param.SerialColorNum;
            // The parameter values are read into locals first and then copied into scanBdProp
            // further down.
            byte serialDotsNum = param.SerialDotsNumPerColor;
            //扫描点行列
            byte pixCols = param.PixColsInMod;
            // Module pixel columns and rows are copied as they are from the parameters, with no
            // range check.
            byte pixRows = param.PixRowsInMod;
            //数据组
            byte dataGroup = param.DataGroup;
            //同步次数
            byte serialTimes = param.EnterRepeatTimes;
            //是否兼容拼接负信号
            bool isGhostNegative = param.IsGhostSignalNegation;

            //驱动模式
            ScreenDriveType driveType = param.ScrDriveType;
            //扫描方式
            ScanType scanType = param.ScanType;
            //解码方式
            DecodeType decodeType = param.DecodeType;
            //模组级联方向
            ModuleCascadeDiretion modDir = param.ModCascadeType;
            //数据组输出方式
            DataGroupOutPutMode outPutMode = param.DataGroupOutPutType;
            // From here on the method overwrites every field it touches, so whatever scanBdProp
            // held before is replaced for these fields. Fields it does not touch keep their
            // earlier values.
            scanBdProp.IsOpenClearBlankLine = false;
            //5042灰度
            scanBdProp.Mbi5042GrayEnhanced = false;

            //灰分增强
            scanBdProp.My9262GrayEnhanced = false;
            //GCLK同步时间
            scanBdProp.MBI515xDeltaT = 0;
            //是否星铺点
            scanBdProp.IsStarSwipPoint = false;
            //伽玛
            scanBdProp.GammaValue = 28;
            //亮度
            scanBdProp.Brightness = 0xFF;
            //各色亮度
            scanBdProp.RedBright = 0xFF;
            // All four colour brightness channels start at the full byte value 0xFF, matching the
            // global brightness.
            scanBdProp.GreenBright = 0xFF;
            scanBdProp.BlueBright = 0xFF;
            scanBdProp.VRedBright = 0xFF;

            //驱动方式
            scanBdProp.StandardLedModuleProp.ScreenDriveType = driveType;


            //DCLK
            scanBdProp.DclkHighRatio = 50;

            //数据方向
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.NoReverse;

            //扫描点行列
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRows;

            //扫描方式；
            scanBdProp.StandardLedModuleProp.ScanType = scanType;

            /***************************32 扫 新增代码***********************************/
            scanBdProp.StandardLedModuleProp.ScanType = ScanType._64_Nov32_IR;
            /**************************************************************************************/

            //OE极性
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OeNegative;

            //解码方式
            scanBdProp.StandardLedModuleProp.DecType = decodeType;

            //串行模式下设置行消隐与起始扫描
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType1024_SERIAL)
            {
                // Line blank voltage and the two start scan rows are set only for the 1024 serial
                // decoder. With other decoders these fields keep the values scanBdProp already
                // had.
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            //同步次数
            scanBdProp.SerialDecodeRepeatTimes = serialTimes;

            //数据组
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;

            //数据组序号
            CustomTransform.IntToDataGroupSequence(1985229328u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            /*----------------------------------箱体驱动参数-------------------------------*/
            //模组加载行列数
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            // The number of modules loaded per row and column comes from the parameters. Width,
            // height and data group count below are fixed.
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            //箱体宽度
            scanBdProp.Width = 128;
            //箱体高度
            scanBdProp.Height = 256;
            //物理数据组数
            scanBdProp.PhysicalDataGroupNum = 16;
            //模组级联方向
            scanBdProp.ModCascadeType = modDir;
            //数据组输出方式
            scanBdProp.DataGroupOutPutType = outPutMode;
            //是否兼容拼接负信号
            scanBdProp.IsGhostSignalNegation = isGhostNegative;
            //是否关闭所有负信号监测
            scanBdProp.IsCloseGhostSignal = false;
            //是否Y方向交换输出
            scanBdProp.IsReverseScanOutput = false;
            //是否直输不经解码
            scanBdProp.EnableDirectMode = false;
            //每个表读出的点数
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            // Both the table point count and the points per driver are fixed at 128.
            scanBdProp.PointNumberPerDriver = 128;
            //是否非规则箱体
            scanBdProp.IsIrRegular = false;
            //是否使能直输模式
            scanBdProp.EnableDirectMode = false;
            //是否普通红外箱体
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.IsNotCommonIrCabinet;


            /*------------------------------------扫描口数据-----------------------------------*/


            //模组扫描线数
            if (driveType == ScreenDriveType._1_64s_A)
            {
                //如果为64扫动态扫描
                scanBdProp.ShiftUnitNum = 960;
                // The total units are the shift units plus a fixed margin. In the 1/64 dynamic
                // drive that gives 960 + 24 = 984 with 32 logical data groups.
                scanBdProp.TotalUnitNum = 984;
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                //模组扫描线数
                scanBdProp.ShiftUnitNum = 320;
                // Every other drive type gets 320 + 8 = 328 units and 16 logical groups. The
                // logical shift units set later are always 320, whichever branch runs.
                scanBdProp.TotalUnitNum = 328;
                scanBdProp.LogicalDataGroupNum = 16;
            }

            /*------------------------------------扫描口数据-----------------------------------*/

            //是否开启单组扩展
            scanBdProp.IsDExtendMode = false;

            //是否开启24数据组屏
            scanBdProp.Is24DataGroup = false;
            //是否开启28数据组屏
            scanBdProp.Is28DataGroup = false;

            /*------------------------------------全局参数---------------------------------*/
            //灰度-恒流
            scanBdProp.GrayDepth = 13;
            // Constant-current mode with a 13-bit grey depth.
            // SetAutoStepPointDistributeScanBoardDefaultParam sets the same pair again.
            scanBdProp.GrayMode = GrayModeType.ConstantCurrent;
            //刷新频率
            scanBdProp.RefNumPerVs = 116;
            //扫描后FPGA插空数
            scanBdProp.BlankUnitNumPerScan = 10;
            //行切换之前数据写入
            scanBdProp.RowChangePoint = 3;
            //消影时间
            scanBdProp.LineScanTime = 15;
            //是否开启全屏轮巡
            scanBdProp.ABCDRollOver = false;
            //GCLK数
            scanBdProp.GclkNumPerScan = 73;
            //亮度占空比
            scanBdProp.LightTimeRatio = 100;
            //一个灰度等级时长
            scanBdProp.LightTime = 25000;
            //一子场的灰度等级周期数
            scanBdProp.DclkUnitCycle = 10;
            // 智能设置界面显示状态
            SmartSetMode smartSetMode = param.SmartSetMode;
            // The smart-set display mode is the only value in this block taken from the
            // parameters.
            scanBdProp.SmartSetMode = smartSetMode;
            //DCLK偏移系数
            scanBdProp.DclkPhase = 2;
            //DCLK相位
            scanBdProp.DclkHigh = 5;

            //GCLK分频频率
            scanBdProp.GCLKRate = 10;//unit MHz
            //GCLK相位
            scanBdProp.GCLKPhase = 5;
            //GCLK占空比
            scanBdProp.GCLKDuty = 5;

            //子场数
            scanBdProp.SubFields = 8;
            //驱动方案调用子场编号
            scanBdProp.DriverFucntion = 35;
            // 分层加载
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            // The whole SubFieldPart array is cleared first, so only entry 0 is non-zero (16). The
            // point distribution step sets this entry to 16 again.
            scanBdProp.SubFieldPart[0] = 16;
            // 每组行控制
            int count = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // Every data group's row-control entry ends up as 16, whatever the array length is.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, count);
            for (int i = 0; i < count; i++)
            {
                // The loop overwrites each entry that the Clear above has just zeroed.
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            //一个扫描周期的GCLK时钟数
            scanBdProp.TotalGclkUnitNumPerScan = 73;
            //是否开启校正
            scanBdProp.IsEnableCalibration = false;
            //系数来源方式
            scanBdProp.CoefSourceType = CoefficientSourceType.Chip;

            //通道
            ulong scanDelayInfo = 18364758544493064720ul;
            // The 595 decoder uses a different packed ABCD channel code than every other decoder
            // type.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType595)
            {
                scanDelayInfo = 8925707706986036190ul;
            }
            // The 64-bit value is unpacked by CustomTransform into the ScanABCDCode array held by
            // the module property.
            SyveTra.GigabitSystem.Common.CustomTransform.IntToABCDCode(scanDelayInfo, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            // The RGB order code is unpacked from a single byte into RGBCode. The serial RGB code
            // further down uses the same helper.
            SyveTra.GigabitSystem.Common.CustomTransform.ByteToRGBCode(228, ref scanBdProp.StandardLedModuleProp.RGBCode);

            /*参数初始化***********************************新增字段*/
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            // A new array is allocated on every call and filled in identity order, so entry n
            // holds n, up to MAX_SCAN_NEW − 1.
            for (int index = 0; index < MaxValue.MAX_SCAN_NEW; index++)
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[index] = (byte)index;//新扫描线序
            /*****************************************************************************/


            scanBdProp.ScanSequenceAdjustEn = false;

            //亮度增益系数
            scanBdProp.RedGain = 255;
            // All four colour gains start at 255, the same as the red gain.
            scanBdProp.GreenGain = 255;
            scanBdProp.BlueGain = 255;
            scanBdProp.VRedGain = 255;

            //是否对称输出
            scanBdProp.IsSymmetricalOutputMode = false;

            //颜色矩阵
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Every fifth entry starting at 0 (indices 0, 5, 10, 15 and so on) gets 0x7FF and
                // all others get 0.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF;
                }
                else
                {
                    // Off-pattern entries are zeroed explicitly because the matrix array is reused
                    // from whatever scanBdProp held before.
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            //无校正域
            scanBdProp.RedNoCorrectionThreshold = 0;
            // All four no-correction thresholds are 0 and all four attenuations are 0x7FF, set in
            // the same pattern for each colour.
            scanBdProp.GreenNoCorrectionThreshold = 0;
            scanBdProp.BlueNoCorrectionThreshold = 0;
            scanBdProp.VirRedNoCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionAttenuation = 0x7FF;
            scanBdProp.GreenNoCorrectionAttenuation = 0x7FF;
            scanBdProp.BlueNoCorrectionAttenuation = 0x7FF;
            scanBdProp.VirRedNoCorrectionAttenuation = 0x7FF;

            //控制点位置
            scanBdProp.CtrlEndPoint = 8;


            //低灰补偿
            scanBdProp.LowGrayCompensation = 16;

            // Low grey query is switched off here, although a low grey compensation value is still
            // stored just above.
            scanBdProp.LowGrayQuery = LowGrayQueryMode.CloseLowGrayQuery;

            // The address extension starts at 0. FileEndAutoStepScanTypeScanBoardPropContent later
            // replaces it with param.AddrExtend.
            scanBdProp.AddrExtend = 0x00;

            //20组开关
            scanBdProp.TwentyDataGroupEnable = false;

            //交换口切换开关
            scanBdProp.GroupSwapEnable = false;
            // Identity mapping (entry i holds i) for the whole GroupSwapInfo array; group swapping
            // is also switched off just above.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                // The (byte) cast wraps any index above 255, so this stays an identity map only
                // for arrays of up to 256 entries.
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            //串行的RGB
            SyveTra.GigabitSystem.Common.CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            //数据组串行数/数据组串行点数
            scanBdProp.StandardLedModuleProp.SerialColorNum = seriaClolorNum;
            // The serial colour count and dots per colour are copied from the locals read at the
            // top of the method.
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNum;

            // Fixed at 320 whatever drive type was chosen above, even when ShiftUnitNum is 960.
            scanBdProp.LogicalShiftUnitNum = 320;

            scanBdProp.MBI515xDhT = 30;
            // MBI515xDeltaT was set to 0 earlier in this method; this later assignment of 12 is
            // the value that remains.
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.CabinetRotateAngle = RotateAngle._0;

            //5166灰度增强
            scanBdProp.Mbi5166GrayEnhanced = false;

            //5958输入交换功能
            scanBdProp.IsOpen5958Exchange = false;
            //ICND1065L新增
            scanBdProp.OperatingMode = ChipOperatingMode.Load;
            // Fixed chip settings for this part: rise time, current range, and one speed type
            // shared by red, green and blue.
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime._325ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange._7mA;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType._200ns;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType._200ns;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType._200ns;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            // The three GCLK frequency fields are fixed at P = 7, M = 2 and N = 0.
            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 0;
            scanBdProp.DrivedDclkModeContinuation = 1;
            // The register group count and configuration mode are fixed values and do not come
            // from the parameters.
            scanBdProp.RegGroupCnt = 47;
            scanBdProp.RegCgfMode = 1;
            scanBdProp.BadPointEn = 4;
            // Attaches a freshly built extension record. The scan type and point distribution
            // steps later update its ScanType and RefNumPerVs only when it is the RGBV extension
            // type.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // Side effect: every call writes the default OE table to the temporary OE file and
            // replaces any earlier contents.
            OEFileCreator.SaveOETableDataToFile(ConstValue.TEMP_OE_FILE, GetICND1065LOETableData());

            return true;
        }

        /// <summary>
        /// 获取一组默认OE数据
        /// </summary>
        /// <returns>OE数据</returns>
        private static ushort[] GetICND1065LOETableData()
        {
            // 512 entries. Only the first 13 are filled below and the rest stay 0.
            ushort[] pOeData = new ushort[512];
            // 31 − 18 = 13 iterations, for indices 0 to 12.
            for (int valueIndex = 0; valueIndex < (31 - 18); valueIndex++)
            {
                // Decreases by 0x10 per index: index 0 gives 0xD0 (208), index 1 gives 0xC0, and
                // index 12 gives 0x10 (16).
                pOeData[valueIndex] = (ushort)(0xD0 - 0x10 * valueIndex);
            }
            return pOeData;
        }

        /// <summary>
        /// 设置数据组进度条最大值
        /// </summary>
        /// <param name="param">封装好的参数结构体</param>
        /// <param name="showHigh">节点最大值</param>
        /// <returns>操作是否成功</returns>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Fixed at 64 whatever the parameters are. The RGB and irregular data group steps
            // reuse this method, so all three bars share 64.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置红外数据组进度条最大值
        /// </summary>
        /// <param name="param">封装好的参数结构体</param>
        /// <param name="showHigh">节点最大值</param>
        /// <returns>操作是否成功</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Delegates to the regular data group limit, so it also gets 64.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设置RGB进度条最大值
        /// </summary>
        /// <param name="param">封装好的参数结构体</param>
        /// <param name="showHigh">节点最大值</param>
        /// <returns>操作是否成功</returns>
        public override bool SetAutoStepRGBShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // The RGB bar uses the same fixed limit of 64.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设置扫描方式进度条最大值
        /// </summary>
        /// <param name="param">封装好的参数结构体</param>
        /// <param name="showHigh">节点最大值</param>
        /// <returns>操作是否成功</returns>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // The scan type step has a single position, so its bar maximum is 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 获取是否支持当前的扫描方式
        /// </summary>
        /// <param name="param">封装好的参数结构体</param>
        /// <returns>操作是否成功</returns>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // The supported list is rebuilt on every call. A scan type passes when its numeric
            // value is between 1 and 64 and is defined in ScanType.
            if (GetSupportScanType().Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 填充扫描板默认属性Content
        /// 根据扫描方式进行常规的点扫属性
        /// </summary>
        /// <param name="param">封装的参数结构体</param>
        /// <param name="scanBdProp">需要填充的点扫属性</param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // A new info object is created only to read the per-chip channel count, which is
            // passed to the inherited CalculateAfterScanCount.
            ChipICND1065LInfo info = new ChipICND1065LInfo();
            this.CalculateAfterScanCount(param, scanBdProp, info.ChannelNumPerChip);
            // The scan type from the parameters replaces the one FillScanBdPropDefaultContent
            // stored.
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
            // 点抽取扩展寄存器处理
            if (scanBdProp.ChipPropey is ChipICND1065LRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipICND1065LRGBVExtendProperty).ScanType = param.ScanType;
            }
            // The scan type is copied into the extension record only when it is the RGBV type;
            // otherwise the extension record is left alone.
            return true;
        }

        /// <summary>
        /// 获取需要自动设置的扫描方式都是那些
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidate values 1 to 64. Any ScanType member outside that range is never reported
            // as supported.
            List<int> allVal = new List<int>();
            for (int val = 1; val <= 64; val++)
            {
                allVal.Add(val);
            }
            // Enum.IsDefined filters out numbers that have no ScanType member. The remaining ints
            // are turned back into enum values by parsing their decimal text.
            List<ScanType> supportScanTypes = allVal.Where(val => Enum.IsDefined(typeof(ScanType), val))
                .Cast<int>()
                .Select(val => (ScanType)Enum.Parse(typeof(ScanType), val.ToString()))
                .ToList();
            return supportScanTypes;
        }

        /// <summary>
        /// 获取有点抽取扩展寄存器的芯片扩展寄存器结构体
        /// </summary>
        /// <returns>芯片扩展寄存器结构体</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // A new extension record for each call, filled with its register defaults before
            // advanced mode is switched on.
            ChipICND1065LRGBVExtendProperty ChipPropey = new ChipICND1065LRGBVExtendProperty();
            ChipPropey.SetChipRegisterDefaultValue();
            ChipPropey.IsAdvancedMode = true;
            return ChipPropey;
        }

        /// <summary>
        /// 设置最大扫回时进行下发的点扫参数设置
        /// </summary>
        /// <param name="param">封装好的参数结构体</param>
        /// <param name="scanBdProp">扫描板需要设置的完整的缓存属性</param>
        /// <returns>操作是否成功</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The point extraction mode from the parameters replaces the 0 set during the default
            // fill.
            byte addrExtend = param.AddrExtend;// 点抽取模式
            scanBdProp.AddrExtend = addrExtend;

            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            // Only serial decoders get a recalculated blank time. For other decoders
            // BlankUnitNumPerScan keeps its earlier value, 10 after the default fill.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                // The blank time depends on the current scan type and on the repeat count stored
                // during the default fill.
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(
                     scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }

        /// <summary>
        /// 只发列同步点数的点扫参数
        /// </summary>
        /// <param name="scanParamList">需要下发的寄存器命令列表</param>
        /// <returns>操作是否成功</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The output list is always created, so callers get a list even though the method has
            // no failure path.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            // 地址
            Common.RegisterAddress address = new Common.RegisterAddress
            {
                HightAddress = 0x0200,
                LowAddress = 0x0104
            };

            // A single command to register 0x0200/0x0104 carrying one zero byte, followed by a
            // 1000 ms delay.
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });

            // Always true; the list always holds exactly the one command built above.
            return true;
        }

        /// <summary>
        /// 设置点距排序时扫描板的默认参数
        /// </summary>
        /// <param name="param">封装好的参数结构体</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>操作是否成功</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The total field rate drives the first capability update below.
            float fFps = param.FieldRate;//总场频  
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.ConstantCurrent;
            scanBdProp.GrayRealize = GrayRealizeType.Hardware;
            // 138 GCLKs per scan replaces the 73 set by FillScanBdPropDefaultContent.
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.SubFields = 8;
            // UpdateParameters recomputes the capability figures from scanBdProp and the field
            // rate. The total units per subfield are then read back from it.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fFps);
            int iTotalLines = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            // iTotalLines is read again after this second update, so TotalUnitNum below gets the
            // new result. If the subfield has no more units than the shift units, fall back to 30
            // refreshes per frame and recompute at 60 Hz.
            if (iTotalLines <= scanBdProp.ShiftUnitNum)
            {
                // RefNumPerVs is lowered to 30 before the second update so that the recomputed
                // total uses the lower refresh count.
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                iTotalLines = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // 点抽取扩展寄存器处理
            if (scanBdProp.ChipPropey is ChipICND1065LRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipICND1065LRGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipICND1065LRGBVExtendProperty).RefNumPerVs = (ushort)scanBdProp.RefNumPerVs;
            }
            
            // TotalUnitNum takes whichever total was read last: the first one, or the 60 Hz value
            // when the fallback ran.
            scanBdProp.TotalUnitNum = iTotalLines;
            // Entry 0 is set to 16 again after the capability updates.
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        /// 设置点距排序表的点数
        /// </summary>
        /// <param name="param">封装好的参数结构体</param>
        /// <param name="TotalPointInTable">表中的点数</param>
        /// <returns>操作是否成功</returns>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count is copied straight from the parameters, with no limit applied.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }


    }
}
