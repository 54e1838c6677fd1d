/*
 * Supplies the LS9928 chip's auto-set behaviour to the wizard as a MEF export of
 * ChipAutoSetFactoryBase. FillScanBdPropDefaultContent writes a full set of baseline values into a
 * ScanBoardProperty and attaches a new ChipLS9928ExtendProperty as ChipPropey. The later step
 * methods take the same scanBdProp by ref and recompute sizes, point counts, shift lengths and
 * timing from the values already there. The methods that touch the extend property push values
 * into it, run its update or initialize calls, and copy PositiveScan, NegetiveScan, SubFrameNum,
 * Factor and BitsNum back into the board fields. Within this class only
 * FillScanBdPropDefaultContent attaches the extend property, so it has to run before those
 * methods; otherwise they return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9928的自动设置属性
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipLS9928AutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        /// <summary>
        /// Fixed answer for this chip. No parameter or state changes it.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// Constant reported to the base class. It does not depend on the auto-set parameters.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        public override Common.ChipType ChipType
        {
            get { return Common.ChipType.ChipTypeLS9928; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipLS9928AutoSetProperty()
            : base()
        { }

        /// <summary>
        /// 获取下一步新的设置
        /// </summary>
        /// <param name="curStep">自动设置时的当前步骤</param>
        /// <param name="nextStep">自动设置时的下一步</param>
        /// <returns>获取成功则为真，否则为假</returns>
        public override bool GetNextStep(Common.AutoSetStepType curStep, out Common.AutoSetStepType nextStep)
        {
            // Fallback for any step without a case below. RGBStep itself has no case, so it maps
            // here, and so does any unknown value. The listed chain runs SmartSetting,
            // LedPixFormat, ScanType, ModuleSetting, CabinetWidthHeight, ReceiveCard, RGB.
            nextStep = Common.AutoSetStepType.DriverTypeStep;
            switch (curStep)
            {
                case Common.AutoSetStepType.SmartSettingStep:
                    nextStep = Common.AutoSetStepType.LedPixFormatStep;
                    break;
                case Common.AutoSetStepType.LedPixFormatStep:
                    nextStep = Common.AutoSetStepType.ScanTypeStep;
                    break;
                case Common.AutoSetStepType.ScanTypeStep:
                    nextStep = Common.AutoSetStepType.ModuleSettingStep;
                    break;
                case Common.AutoSetStepType.ModuleSettingStep:
                    nextStep = Common.AutoSetStepType.CabinetWidthHeightStep;
                    break;
                case Common.AutoSetStepType.CabinetWidthHeightStep:
                    nextStep = Common.AutoSetStepType.ReceiveCardStep;
                    break;
                case Common.AutoSetStepType.ReceiveCardStep:
                    nextStep = Common.AutoSetStepType.RGBStep;
                    break;
            }

            // There is no failure path: every input produces a next step.
            return true;
        }

        /// <summary>
        /// 设置智能设置模式
        /// </summary>
        /// <param name="isChecked">选中请求</param>
        /// <returns>返回智能设置模式</returns>
        [Obsolete]
        public override Common.SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // isChecked is ignored. The result is always the simple mode.
            return Common.SmartSetRunMode.SimpleSettingMode;
        }

        #region Value

        /// <summary>
        /// 填充控制器属性缺省值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">控制器属性</param>
        /// <returns>填充成功为真，否则为假</returns>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param, 
            ref Common.ScanBoardProperty scanBdProp)
        {
            // 自动设置参数
            byte serialColorNum = param.SerialColorNum;
            // Parameters are copied to locals once. Several are only written straight into
            // scanBdProp, and scanType is used only for the blank-time default further down.
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int modCols = param.ScannerLoadColumn;
            int modRows = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            Common.ScreenDriveType screenDriveType = param.ScrDriveType;
            Common.ScanType scanType = param.ScanType;
            Common.OEPolarityType oePolarityness = param.OEPolarityType;
            Common.DecodeType decType = param.DecodeType;
            Common.ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            Common.DataGroupOutPutMode dataOutputType = param.DataGroupOutPutType;

            // 基本属性
            scanBdProp.IsOpenClearBlankLine = false;
            // The gray-enhancement flags for the other driver families are switched off as a fixed
            // default.
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false; //my9261k配置 启动20级灰阶增强功能
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.IsStarSwipPoint = false; //无星级刷新

            // 补偿相关
            scanBdProp.GammaValue = 28;
            // Global and per-channel brightness start at the byte maximum.
            scanBdProp.Brightness = 0xFF;

            scanBdProp.RedBright = 0xFF;
            scanBdProp.GreenBright = 0xFF;
            scanBdProp.BlueBright = 0xFF;
            scanBdProp.VRedBright = 0xFF;
            // The drive type is the one value in this block taken from the parameters. Later steps
            // branch on it for the TransformIC case.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;	// 单双网口
            // 新增属性

            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50; // 50% 高电平
            /* 低灰补偿 */
            scanBdProp.LowAshCompensationOne5253 = 0x40;  // 红：[6bit]
            scanBdProp.LowAshCompensationTwo5253 = 0x40;  // 绿/蓝：[6BIT]

            scanBdProp.LowAshCompensationOne = 0x00;  // 红：[0xb]:[11]/[0x6]:[6-8]/[0xe]:[12]
            scanBdProp.LowAshCompensationTwo = 0x00;  // 绿：[0xb]:[11]/[0x6]:[9-11]/[0xe]:[13]

            // 模组属性
            scanBdProp.StandardLedModuleProp.DataDirectType = Common.DataDirectionType.ShiftLeftFisrt;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;  // 模组宽点数
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;  // 模组高点数

            // 功能属性配置
            scanBdProp.BrightPriorityMode = Common.PriorityMode.DefaultPriorityMode;
            scanBdProp.IsStarSwipPoint = false;

            // 解码属性配置
            scanBdProp.StandardLedModuleProp.ScanType = Common.ScanType.Scan64;
            // The module scan type comes from the decode type, not from param.ScanType. It is
            // Scan64 unless the decode is ImlightM17 or TypeMBI5157, which get Scan21. It must be
            // set before GetChipExtendProperty, which reads it.
            if (decType == Common.DecodeType.ImlightM17
                || decType == Common.DecodeType.TypeMBI5157)
            {
                scanBdProp.StandardLedModuleProp.ScanType = Common.ScanType.Scan21;
            }
            scanBdProp.StandardLedModuleProp.OEPolarity = Common.OEPolarityType.NormalPositivePhasePolarity;
            // DecType is also read by GetChipExtendProperty and by the MBI5124G and MBI5124
            // branches below, so it is set early.
            scanBdProp.StandardLedModuleProp.DecType = decType;

            scanBdProp.MaxGammaValue = 65535;
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;

            // 换行顺序
            uint dgs = 0x76543210;
            // The packed constant is unpacked by IntToDataGroupSequence into the module's
            // DataGroupSequence array in place.
            Common.CustomTransform.IntToDataGroupSequence(dgs, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            // 仅针对该类型ic设
            scanBdProp.ModuleCols = 1; //横向扫描1个模组
            scanBdProp.ModuleRows = 1; //纵向扫描1个模组
            // 128 x 256 are placeholders. They are overwritten once the scan-type step recomputes
            // Width and Height.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;

            // 物理扫描组数同模组级联方向通盘考虑，两个矢量方向其中之一乘以模组高/宽
            scanBdProp.PhysicalDataGroupNum = 8;
            // The cascade direction stored here picks rows versus columns when the scan-type step
            // recomputes PhysicalDataGroupNum and ShiftUnitNum.
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataOutputType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            // Creating the extend property reads PhysicalDataGroupNum, DecType and ScanType from
            // scanBdProp. Those fields are therefore assigned above this line, and the extend
            // property sees the default group count of 8.
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp, param);

            // The type test also rules out null. If the extend property is of another type, the
            // copied timing fields below keep their previous values.
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9928ExtendProperty)
            {
                scanBdProp.IsReverseScanOutput = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GetReverseEnable();
                scanBdProp.GCLKPhase = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).PositiveScan);
                scanBdProp.GCLKDuty = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).NegetiveScan);
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).Factor;
                // ShiftUnitNum taken from the extend property also feeds LogicalShiftUnitNum
                // further down when the drive type is not TransformIC.
                scanBdProp.ShiftUnitNum = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ShiftLenth;
                // Every sub-field slot gets the same bit count. The byte cast keeps only the low 8
                // bits.
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).BitsNum);
                }
            }
           
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;	    // 驱动芯片数
            // Matches TotalPointInTable until the scan-type step recomputes both.
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = Common.CommonIrCabinetType.StandardIrCabinet;

            // 级联相关: 逻辑扫描组数=物理扫描组数，共用列扫描/OE/译码
            scanBdProp.LogicalDataGroupNum = 8;
            // The real physical count mirrors the logical count here. FileEnd later sets the
            // logical count to 16, and the point-distribute step derives it through
            // RealDataGroupToLogical.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            // 灰度等级调速
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = Common.GrayModeType.PwmMode;
            // Returns 25 unless the decode is serial. Serial decodes use the serial default with a
            // floor of 25: a serial default of 18 becomes 25, and 40 stays 40.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanType, enterRepeatTimes);

            // 扫描时序 
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 5;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            // Mbi5124g特殊性 特殊配置
            if (scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.TypeMBI5124G)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            // Fixed timing defaults for this chip. GCLKPhase at the end of this block replaces the
            // value copied from PositiveScan above.
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.DriverFucntion = 0;

            // 该版FPGA没有这些概念
            int length = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // Every entry ends as 16 (15 + 1), whatever the array held before.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, length);
            for (int i = 0; i < length; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = (15 + 1);
            }
            scanBdProp.TotalGclkUnitNumPerScan = 147;

            // 坏点校正配置
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = Common.CoefficientSourceType.CoefficientDefault;

            // 译码编码
            ulong abcdCode = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.MBI5124)
            {
            	abcdCode = 0x7BDE7BDE7BDE7BDE;
            }
            Common.CustomTransform.IntToABCDCode(abcdCode,
                ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // Unpacked by ByteToRGBCode into the module's RGBCode array.
            byte rgbCode = 0xE4;
            Common.CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A fresh array replaces any earlier one. Entry i holds i, giving an identity order;
            // the byte cast wraps for i above 255.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[Common.MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < Common.MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            // 图像调节
            scanBdProp.RedGain = 0x3F;
            scanBdProp.GreenGain = 0x3F;
            scanBdProp.BlueGain = 0x3F;
            scanBdProp.VRedGain = 0x3F;

            // 输出模式
            scanBdProp.IsSymmetricalOutputMode = false;

            // 校色矩阵
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Picks every fifth index. In a 16-entry array that is 0, 5, 10 and 15, the
                // diagonal of a 4 x 4 matrix read row by row. Those entries get 0x7FF and the rest
                // 0.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0x0;
                }
            }

            // 零点校正系数：T <= TN，R = 1/(1- Ratio/255)
            ushort noCorrectionThreshole = 0x0;
            // A threshold of 0 is applied to all four channels, virtual red included.
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThreshole;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThreshole;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThreshole;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThreshole;

            ushort noCorrectionAttenuation = 0x75b;
            int[] offset = new int[4];
            // The same attenuation goes to all four channels.
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionAttenuation;

            // BGH 控制显示窗→终结点。需要根据扫描类型调整这个值
            scanBdProp.CtrlEndPoint = 24;

            //低灰补偿功能
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = Common.LowGrayQueryMode.QueryByTxt;

            // Zero here. FileEndAutoStepScanTypeScanBoardPropContent replaces it with
            // param.AddrExtend.
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity swap table: slot i maps to i, matching GroupSwapEnable being off.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;

            // Unpacked by ByteToRGBCode into SerialRGBCode. The LogicalShiftUnitNum assignment
            // that follows is 512 for TransformIC and otherwise the ShiftUnitNum copied from the
            // extend property.
            byte serialSwapCode = 0x06; // 0000 0110
            Common.CustomTransform.ByteToRGBCode(serialSwapCode,
                ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // 解决控制器断电保持时的过灰问题
            scanBdProp.LogicalShiftUnitNum = (screenDriveType == Common.ScreenDriveType.TransformIC) ?
                512 : scanBdProp.ShiftUnitNum;

            // Control
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.CabinetRotateAngle = Common.RotateAngle.Angle0;

            // 5166增强
            scanBdProp.Mbi5166GrayEnhanced = false; // mbi5166 

            // 5958exchange
            scanBdProp.IsOpen5958Exchange = false;

            // 工作模式
            scanBdProp.OperatingMode = Common.ChipOperatingMode.ChipOperatingNormal;

            // 电流上升沿
            scanBdProp.CurrentRisingTime = Common.ChipCfgCurrentRisingTime.ChipCfgCurrentRisingTimeSettingDefault;

            // 电流量程
            scanBdProp.CurrentRange = Common.ChipCfgCurrentRange.ChipCfgCurrentRange7180;

            // 驱动电流速度选择
            scanBdProp.RedSpeedType = Common.DriverCurrentSpeedType.NormalDriverCurrentSpeed;
            // All three colours use the normal current speed.
            scanBdProp.GreenSpeedType = Common.DriverCurrentSpeedType.NormalDriverCurrentSpeed;
            scanBdProp.BlueSpeedType = Common.DriverCurrentSpeedType.NormalDriverCurrentSpeed;

            // 首行补偿
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            // There is no failure path. The method returns true even when no extend property was
            // attached.
            return true;
        }

        #endregion Value

        #region Smart Step

        /// <summary>
        /// 获取步骤三的数据组信息设置框的高度
        /// </summary>
        /// <param name="param">自动设置时的参数</param>
        /// <param name="showHigh">返回数据</param>
        /// <returns>获取成功为真，否则为假</returns>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param,
            ref int showHigh)
        {
            // Mode and drive type are read, but the height returned is always 64.
            Common.SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            Common.ScreenDriveType screenDriveType = param.ScrDriveType;

            showHigh = 64;

            return true;
        }

        /// <summary>
        /// 获取步骤三的数据组非规则排列的数据组信息设置的高度
        /// </summary>
        /// <param name="param">自动设置时的参数</param>
        /// <returns>返回数据</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(ChipCommonData.AutoSetParam param, 
            ref int showHigh)
        {
            Common.SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            Common.ScreenDriveType screenDriveType = param.ScrDriveType;

            // The final value depends on two checks. Pro mode returns 64. Otherwise the result is
            // 8, or 64 when the drive type is SingEthernetPort. The initial 16 is never returned.
            showHigh = 16;

            if (smartSetRunMode == Common.SmartSetRunMode.ProSettingMode)
            {
                showHigh = 64;
                return true;
            }

            showHigh = 8;
            if (screenDriveType == Common.ScreenDriveType.SingEthernetPort)
            {
                showHigh = 64;
            }
            return true;
        }

        /// <summary>
        /// 获取步骤三的RGB排列信息设置框的高度
        /// </summary>
        /// <param name="param">自动设置时的参数</param>
        /// <param name="showHigh">返回数据</param>
        /// <returns>获取成功为真，否则为假</returns>
        public override bool SetAutoStepRGBShowHigh(ChipCommonData.AutoSetParam param,
            ref int showHigh)
        {
            Common.SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            Common.ScreenDriveType screenDriveType = param.ScrDriveType;

            // Always 64, regardless of mode or drive type.
            showHigh = 64;

            return true;
        }

        /// <summary>
        /// 获取步骤四的我的模组（扫描方式）信息设置框的高度
        /// </summary>
        /// <param name="param">自动设置时的参数</param>
        /// <param name="showHigh">返回数据</param>
        /// <returns>获取成功为真，否则为假</returns>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param,
            ref int showHigh)
        {
            Common.SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            Common.ScreenDriveType screenDriveType = param.ScrDriveType;

            // Always 1 for this chip.
            showHigh = 1;

            return true;
        }

        /// <summary>
        /// 判断当前是否支持扫描类型
        /// </summary>
        /// <param name="param">自动设置时的参数</param>
        /// <returns>支持返回真，否则为假</returns>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            // Supported means a defined ScanType member whose integer value is between 1 and 64.
            // Any other value returns false.
            Common.ScanType scanType = param.ScanType;

            List<Common.ScanType> scanTypeList = GetSupportScanType();
            if (scanTypeList.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        #endregion Smart Step

        #region File

        /// <summary>
        /// 根据我的模组每组级连模组的个数与一个端口驱动的芯片数量、
        /// 组内每色颜色数、模组级联的大小参数对控制器属性的扫描
        /// 类型与扫描方式、总点数、输出组个数、高低字节顺序相关
        /// 参数进行重新填充。
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">控制器属性</param>
        /// <returns>填充成功为真，否则为假</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, 
            ref Common.ScanBoardProperty scanBdProp)
        {
            // 自动设置参数
            bool isNormalModule = param.IsNornalModule;

            // 芯片参数
            ChipLS9928Info chipLS9928Info = new ChipLS9928Info();

            // 扫描类型
            int per = Convert.ToInt32(param.ScanType);
            // 驱动的芯片数量(一个网口输出端口负载的芯片个数)
            int driverChipNum = chipLS9928Info.ChannelNumPerChip;
            // 组内每色芯片数
            int colorDriverChipNum = param.DriverNumPerColor;

            // 模组大小、输出组个数
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            // Both dimensions are module count times module pixel size. After the defaults (one
            // module each way) this is just the module's own pixel size.
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // Vertical cascades multiply the data groups by module rows, other directions by
            // module columns. For example, DataGroup 8 with 2 module rows in VerticalLeft gives
            // 16.
            if (scanBdProp.ModCascadeType == Common.ModuleCascadeDiretion.VerticalLeft ||
                scanBdProp.ModCascadeType == Common.ModuleCascadeDiretion.VeticalLeftReverse)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // 模组数据组方式单一
            if (isNormalModule)
            {
                // 整数组模式整组或多组的驱动，异形寻找逻辑简单化
                int logicalModPixelRows = 0;
                // per is the ScanType enum's integer value. It multiplies the group count to give
                // the points each table entry covers.
                int logicalPointNumPerDataGroup = scanBdProp.StandardLedModuleProp.DataGroup * per;
                logicalModPixelRows = scanBdProp.StandardLedModuleProp.ModulePixelCols *
                    scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // Integer division, so a remainder is dropped. For example, 128 x 128 = 16384
                // pixels with DataGroup 8 and per 32 gives 16384 / 256 = 64. DataGroup or per of 0
                // throws DivideByZeroException.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = 
                    logicalModPixelRows / logicalPointNumPerDataGroup;
            }
            else
            {
                // Irregular modules use ChannelNumPerChip times the per-colour driver count.
                // SetAutoStepPointDistributeTablePoint computes the same product.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = driverChipNum * colorDriverChipNum;
                // For TransformIC the count is split across the serial colours, with integer
                // division. A product of 64 with SerialColorNum 3 gives 21. A SerialColorNum of 0
                // skips the split rather than dividing by zero.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == Common.ScreenDriveType.TransformIC &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    // 总驱动点数/单色总点数，则返回1色占用的点数
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        driverChipNum * colorDriverChipNum / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // 换行需要移位点数 
            if (scanBdProp.ModCascadeType == Common.ModuleCascadeDiretion.VerticalLeft ||
                scanBdProp.ModCascadeType == Common.ModuleCascadeDiretion.VeticalLeftReverse)
            {
                // Uses the opposite axis from PhysicalDataGroupNum above. Vertical cascades
                // multiply by module columns, other directions by module rows; 64 points with 2
                // modules gives 128.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // 实际移位点数
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == Common.ScreenDriveType.TransformIC)
            {
                // The per-colour shift count must be saved before the next line multiplies
                // ShiftUnitNum. With 64 and SerialColorNum 3, PointNumberPerDriver and
                // LogicalShiftUnitNum stay 64 and ShiftUnitNum becomes 192.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            else
            {
                // Other drive types keep ShiftUnitNum unchanged and use it as the per-driver point
                // count.
                scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            }

            return true;
        }

        /// <summary>
        /// 根据地址扩展位参数对控制器属性的BGH控制显
        /// 示窗终结点、微码速度调整方式相关参数进行调整
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">控制器属性</param>
        /// <returns>填充成功为真，否则为假</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param,
            ref Common.ScanBoardProperty scanBdProp)
        {
            // 参数
            Common.SmartSetMode smartMode = param.SmartSetMode;
            // smartMode is read but does not affect any result here.
            byte addrExtend = param.AddrExtend;

            // BGH 控制显示窗→终结点。需要根据扫描类型调整这个值
            scanBdProp.AddrExtend = addrExtend;
         
            // 8422顺传需特殊算法对BGH控制显示窗的终结点重算
            Common.DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            Common.ScanType decScanType = scanBdProp.StandardLedModuleProp.ScanType;
            // For serial decodes the blank time is recomputed from the module scan type and the
            // stored repeat count. Unlike GetDefaultBlinkTime, no minimum of 25 is applied on this
            // path.
            if (Common.CustomTransform.IsSerialDecode(decType))
            {
                scanBdProp.BlankUnitNumPerScan = Common.CustomTransform.GetSerialDecodeDefalutBlankTime(
                                                             decScanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            // 0x0c 分屏数调速？？？
            scanBdProp.LogicalDataGroupNum = 16;
            // The gamma start and length defaults are stored on the extend property and pushed
            // through its update calls. The scan number is refreshed from the module's ScanType.
            // Without an LS9928 extend property this block is skipped but the method still returns
            // true.
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9928ExtendProperty)
            {
                int gammaValue = 0;
                int gammaClock = 0;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GetGammaDefaultClock(out gammaValue, out gammaClock);
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GammaStartValue = gammaValue; ;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GammaShift = gammaClock;

                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).UpdateGammaStartValue(gammaValue);
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).UpdateGammaLengthValue(gammaClock);
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).UpdateScanNum((int)decScanType);
            }
          

            // Returns true whether or not the extend property block ran.
            return true;
        }

        /// <summary>
        /// 设置自动步骤点分布的卡参数缺省值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">控制器属性</param>
        /// <returns>设置成功为真，否则为假</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(ChipCommonData.AutoSetParam param,
            ref Common.ScanBoardProperty scanBdProp)
        {
            // OE polarity is reset even when the method later returns false for lack of an extend
            // property.
            scanBdProp.StandardLedModuleProp.OEPolarity = Common.OEPolarityType.NormalPositivePhasePolarity;
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9928ExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ShiftLenth = scanBdProp.ShiftUnitNum;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).UpdateShiftLength(scanBdProp.ShiftUnitNum);
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).MaxRefreshRate = 420;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).HighNumber = 4;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).StarRefreshRate = (int)Math.Round(Convert.ToDouble(60));
                // Compares the enum's underlying values. ShiftClock is halved from its current
                // value on each call, so calling this method twice for a scan of 32 or fewer
                // quarters it.
                if (scanBdProp.StandardLedModuleProp.ScanType <= Common.ScanType.Scan32)
                {
                    (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ShiftClock = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ShiftClock / 2d;
                }
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).UpdateShiftClock((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ShiftClock);
                // Clock phase, gamma, row clock and compensation defaults are read from the extend
                // property after the shift length and shift clock are set above. Initailize(false)
                // then UpdateParamaters(true) runs before the copy-back.
                int defaultClock = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GetDefaultClock();
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ClockPhase = defaultClock;

                int gammaValue = 0;
                int gammaClock = 0;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GetGammaDefaultClock(out gammaValue, out gammaClock);
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GammaStartValue = gammaValue; ;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GammaShift = gammaClock;

                int lineClock = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GetRowDefaultClock();
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).LineClockPhase = lineClock;

                double compensate = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GetDefaultConpensate();
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).CompensateValue = compensate;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).UpdateConpensate(compensate);

                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).Initailize(false);
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).UpdateParamaters(true);
                //更新附属参数VS and 扫描
                scanBdProp.GCLKPhase = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).PositiveScan);
                // The board timing fields are copied back from the extend property. Unlike
                // FillScanBdPropDefaultContent, ShiftUnitNum is not copied back here.
                scanBdProp.GCLKDuty = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).NegetiveScan);
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).BitsNum);
                }

                // True only when an LS9928 extend property is attached. Otherwise the
                // extend-property work is skipped and the method returns false.
                return true;
            }
            else
            {
                // Only the OE polarity change made at the top has been applied.
                return false;
            }
        }

        /// <summary>
        /// 设置自动步骤点分布表点数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="TotalPointInTable">表的点数</param>
        /// <returns>设置成功返回真，否则为假</returns>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, 
            ref int TotalPointInTable)
        {
            // Regular modules take the count straight from the parameters. Irregular ones use
            // ChannelNumPerChip times DriverNumPerColor, without the SerialColorNum split the
            // scan-type step applies for TransformIC.
            bool isNormalModule = param.IsNornalModule;
            ChipLS9928Info chipLS9928Info = new ChipLS9928Info();

            if (isNormalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = chipLS9928Info.ChannelNumPerChip * param.DriverNumPerColor;
            }

            return true;
        }

        /// <summary>
        /// 根据自动步骤点分布表的点数对控制器属性的扫描类
        /// 型与扫描方式、逻辑数据组个数、行译码换行点相关参数
        /// 进行调整。
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">控制器属性</param>
        /// <returns>配置成功为真，否则为假</returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(ChipCommonData.AutoSetParam param,
            ref Common.ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = Common.OEPolarityType.NormalPositivePhasePolarity;
            // RealDataGroupToLogical derives the count from the board state as it stands,
            // replacing the 16 set by FileEnd.
            scanBdProp.LogicalDataGroupNum = Common.CustomTransform.RealDataGroupToLogical(scanBdProp);
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9928ExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).ShiftLenth = scanBdProp.ShiftUnitNum;
                // ShiftLenth is assigned without the UpdateShiftLength call used in the
                // default-param step. Here UpdateParamaters(true) runs before Initailize(true),
                // the reverse of that step's order.
                int gammaValue = 0;
                int gammaClock = 0;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GetGammaDefaultClock(out gammaValue, out gammaClock);
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GammaStartValue = gammaValue; ;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).GammaShift = gammaClock;
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).UpdateParamaters(true);
                (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).Initailize(true);
                //更新附属参数
                scanBdProp.GCLKPhase = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).PositiveScan);
                // The same copy-back as the default-param step, so the board timing fields follow
                // the re-initialized extend property.
                scanBdProp.GCLKDuty = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).NegetiveScan);
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (scanBdProp.ChipPropey as ChipLS9928ExtendProperty).Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)((scanBdProp.ChipPropey as ChipLS9928ExtendProperty).BitsNum);
                }
                return true;
            }
            else
            {
                // No extend property: only the OE polarity and LogicalDataGroupNum have changed.
                return false;
            }
        }

        /// <summary>
        /// 获取特殊需求的进入配置参数
        /// </summary>
        /// <param name="scanParamList">进入配置命令集合</param>
        /// <returns>参数特殊返回真，否则为假</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<Common.ScanParamRegisterSendCmd> scanParamList)
        {
            // This chip has no special packages. The list is null, so callers must check the false
            // result before using it.
            scanParamList = null;
            return false;
        }

        #endregion File

        #region Private Functions

        /// <summary>
        /// 获取当前支持的扫描类型
        /// </summary>
        /// <returns>返回扫描类型集合</returns>
        private List<Common.ScanType> GetSupportScanType()
        {
            // Candidates are the integers 1 to 64. Values outside that range are never reported as
            // supported.
            List<int> scanList = new List<int>();
            // 同ScanBoardProperty类的对扫描的描述
            for (int i = 1; i <= 64; i++)
            {
                scanList.Add(i);
            }

            List<Common.ScanType> scanTypeList = new List<Common.ScanType>();
            foreach (int item in scanList)
            {
                // Only defined enum members pass. Enum.Parse of the number's text yields the same
                // member as the integer.
                if (Enum.IsDefined(typeof(Common.ScanType), item))
                {
                    scanTypeList.Add((Common.ScanType)Enum.Parse(typeof(Common.ScanType), item.ToString()));
                }
            }

            return scanTypeList;
        }

        /// <summary>
        /// 由译码和扫描方式获取接受卡缺省遮蔽时间
        /// </summary>
        /// <param name="decodeType">译码类型</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">顺传译码的重复次数</param>
        /// <returns>返回遮蔽时间</returns>
        private int GetDefaultBlinkTime(Common.DecodeType decodeType, Common.ScanType scanType, byte repeatTimes)
        {
            // Non-serial decodes always get 25. The serial path cannot go below 25 because of the
            // Math.Max.
            int defaultBlinkTime = 25;
            // 顺传译码的遮蔽时间的设置
            if (Common.CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlinkTime = Common.CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlinkTime = Math.Max(defaultBlinkTime, 25);
            }

            return defaultBlinkTime;
        }

        /// <summary>
        /// 获取当前芯片信息扩展参数
        /// </summary>
        /// <param name="scanBdProp">芯片属性信息</param>
        /// <param name="param">自动设置参数</param>
        /// <returns>返回芯片扩展参数信息</returns>
        private Common.ChipBaseExtendPropey GetChipExtendProperty(Common.ScanBoardProperty scanBdProp, 
            ChipCommonData.AutoSetParam param)
        {
            // A new instance each call. Parameters are read for the board's decode type and
            // param.ChipIP before anything is adjusted.
            ChipLS9928ExtendProperty lS9928Extend = new ChipLS9928ExtendProperty();
            Common.DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            int chipIP = param.ChipIP;
            lS9928Extend.ReadParamaters(true, decType, chipIP);
            lS9928Extend.IsNewPcbVersion = param.IsNewPcbVersion;
            // ScanType and PhysicalDataGroupNum come from scanBdProp as set at the moment of the
            // call, so the caller must assign them first.
            lS9928Extend.ScanType =(int)( scanBdProp.StandardLedModuleProp.ScanType);
            lS9928Extend.UpdateNovaPortPhase(scanBdProp.PhysicalDataGroupNum);
            lS9928Extend.Update9739Mode(decType);

            // 极简
            lS9928Extend.IsSimplyfy = param.IsSimplyMode;
            // UpdateParamaters(false) runs after the simple-mode flag and the PCB version are
            // stored. SetJianMode and SetNewPcbVersion are then applied from those stored fields.
            lS9928Extend.UpdateParamaters(false);
            lS9928Extend.SetJianMode(lS9928Extend.IsSimplyfy);
            lS9928Extend.SetNewPcbVersion(lS9928Extend.IsNewPcbVersion);
            return lS9928Extend;
        }

        #endregion Private Functions

    }
}
