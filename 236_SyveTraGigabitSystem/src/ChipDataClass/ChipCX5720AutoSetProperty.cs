/*
 * Builds the CX5720 scan-board configuration step by step for the auto-set flow. GetNextStep walks
 * a fixed chain of steps. The default fill writes fixed values, attaches a fresh CX5720 chip
 * property and sizes timing through two per-instance helpers. The scan-type step then derives
 * image size, data groups, table points and shift units from the module geometry and cascade
 * direction that the fill copied from the parameters, so it expects that fill to have run on the
 * same property. The point-distribute methods size unit counts from the capability in
 * param.ChipInfo, and one method returns the register packet sent when point distribution starts.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCX5720.ServiceUtils;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 自动设置分屏类（CX5720）
    /// </summary>
    public class ChipCX5720AutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        #region 字段

        /// <summary>
        /// 作为运算场合一些计算类位于ChipBase中
        /// </summary>
        private readonly ChipCX5720Caculator _calculator = new ChipCX5720Caculator();

        /// <summary>
        /// The default fill calls UpdateParameters on this object with the current property and
        /// rate, and only then reads the total GCLK units per scan from it.
        /// </summary>
        private readonly ChipCX5720ScannerCapability _scannerCapability = new ChipCX5720ScannerCapability();

        #endregion

        /// <summary>
        /// 是否使用新协议
        /// </summary>
        public override bool IsUseNewModule => true;

        /// <summary>
        /// 扫描配置文件属性访问器最小字节数
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE => 22;

        /// <summary>
        /// 芯片类型信息
        /// </summary>
        public override ChipType ChipType => new ChipType(343, false);

        #region 构造函数

        public ChipCX5720AutoSetProperty()
        {
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// 获取下次配置芯片参数靠近目标前阶段
        /// </summary>
        /// <param name="curStep">当前阶段</param>
        /// <param name="nextStep">输出下一次需配置属性参数靠近目标阶段</param>
        /// <returns>返回自动化配置是否成功</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not listed, ASST_ISGHOSTSIGNAL included, keeps ASST_END, so the chain runs
            // GRAY, DECODE, USER, FUNCTION_SET, ABCODE, ALG, ISGHOSTSIGNAL, then END.
            nextStep = AutoSetStepType.ASST_END;
            switch (curStep)
            {
                case AutoSetStepType.ASST_GRAY:
                    nextStep = AutoSetStepType.ASST_DECODE;
                    break;
                case AutoSetStepType.ASST_DECODE:
                    nextStep = AutoSetStepType.ASST_USER;
                    break;
                case AutoSetStepType.ASST_USER:
                    nextStep = AutoSetStepType.ASST_FUNCTION_SET;
                    break;
                case AutoSetStepType.ASST_FUNCTION_SET:
                    nextStep = AutoSetStepType.ASST_ABCODE;
                    break;
                case AutoSetStepType.ASST_ABCODE:
                    nextStep = AutoSetStepType.ASST_ALG;
                    break;
                case AutoSetStepType.ASST_ALG:
                    nextStep = AutoSetStepType.ASST_ISGHOSTSIGNAL;
                    break;
            }

            // The result is true for every input, so only nextStep marks the end of the chain.
            return true;
        }

        /// <summary>
        /// 根据部分自动化参数设置隔行扫描屏 箱体标准模组各参数间需相符合 如:输出类型与Y分辨率需相匹配  不然芯片参数会配置失败
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="scanBdProp">输出箱体对象</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            ScreenDriveType driveType = param.ScrDriveType;//驱动类型
            // The scan type is fixed at 64 whatever param.ScanType holds, and the ABCD loops and
            // the chip ScanCount below follow it.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ScanType64;
            FillScanBdPropBase(param, ref scanBdProp);
            // Attaching the chip property after the base fill replaces anything the base put
            // there. The calculator casts below need a ChipCX5720RGBVExtendProperty and would
            // throw InvalidCastException for any other type.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;//级联方式
            byte serialColorNum = param.SerialColorNum;//级联颜色数
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;//每个颜色点数
            byte dataGroup = param.DataGroup;//数据组数
            int moduleCols = param.ScannerLoadColumn;//箱体列数
            int moduleRows = param.ScannerLoadRow;//箱体行数
            byte pixColsInMod = param.PixColsInMod;//箱体宽
            byte pixRowsInMod = param.PixRowsInMod;//箱体高
            // Forcing 20 here means UpdateParameters and GetTotalGclkUnitNumPerScan both use 20,
            // whatever rate the caller supplied.
            param.FieldRate = 20;   // 20帧屏体刷新帧率
            _scannerCapability.UpdateParameters(scanBdProp, param.FieldRate);

            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.GCLKRate = 7;
            scanBdProp.LightTimeRatio = 100;
            // Only the unit counts differ between the branches: MiniChip3 uses 1776 shift units of
            // 1821 in total, and every other drive type uses 592 of 607. The calculator and
            // capability calls are identical in both.
            if (driveType == ScreenDriveType.ScreenDriveMiniChip3)
            {
                scanBdProp.ShiftUnitNum = 1776;
                // This tests the drive type already on the module property, not
                // param.ScrDriveType. A mono module keeps 512 logical shift units while the
                // physical count is 1776.
                if ((int)scanBdProp.StandardLedModuleProp.ScreenDriveType == (int)ScreenDriveType.ConventionMono)
                {
                    scanBdProp.LogicalShiftUnitNum = 512;
                }
                else
                {
                    scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                }
                scanBdProp.BlankUnitNumPerScan = 10;
                scanBdProp.TotalUnitNum = 1821;
                // The GCLK counts and the gray depth are computed from the chip property attached
                // above, which carries its register defaults plus ScanCount 64 and advanced mode.
                scanBdProp.GclkNumPerScan = (ushort)_calculator.GetGclkNumPerScan((ChipCX5720RGBVExtendProperty)scanBdProp.ChipPropey);
                scanBdProp.RefNumPerVs = _calculator.GetGclkNumPerRef((ChipCX5720RGBVExtendProperty)scanBdProp.ChipPropey);
                // The result is narrowed to ushort, so any value above 65535 wraps around.
                scanBdProp.TotalGclkUnitNumPerScan = (ushort)_scannerCapability.GetTotalGclkUnitNumPerScan(param.FieldRate);
                scanBdProp.SubFields = 8;   // CX5720协议配置子场数
                scanBdProp.GrayDepth = _calculator.GetGrayDepth((ChipCX5720RGBVExtendProperty)scanBdProp.ChipPropey);
            }
            else
            {
                scanBdProp.ShiftUnitNum = 592;
                // The same mono test as in the MiniChip3 branch, here against 592 physical shift
                // units.
                if ((int)scanBdProp.StandardLedModuleProp.ScreenDriveType == (int)ScreenDriveType.ConventionMono)
                {
                    scanBdProp.LogicalShiftUnitNum = 512;
                }
                else
                {
                    scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                }
                scanBdProp.BlankUnitNumPerScan = 10;
                scanBdProp.TotalUnitNum = 607;
                scanBdProp.GclkNumPerScan = (ushort)_calculator.GetGclkNumPerScan((ChipCX5720RGBVExtendProperty)scanBdProp.ChipPropey);
                scanBdProp.RefNumPerVs = _calculator.GetGclkNumPerRef((ChipCX5720RGBVExtendProperty)scanBdProp.ChipPropey);
                scanBdProp.TotalGclkUnitNumPerScan = (ushort)_scannerCapability.GetTotalGclkUnitNumPerScan(param.FieldRate);
                scanBdProp.SubFields = 8;   // CX5720协议配置子场数
                scanBdProp.GrayDepth = _calculator.GetGrayDepth((ChipCX5720RGBVExtendProperty)scanBdProp.ChipPropey);
            }
            scanBdProp.GrayMode = GrayModeType.ST_ASIC;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKPhase = 2;
            scanBdProp.GCLKDuty = 4;
            scanBdProp.DrivedDclkModeContinuation = 0;
            scanBdProp.RegGroupCnt = 3;
            scanBdProp.DrivedDclkModeContinuation = 0;
            scanBdProp.DrivedDclkMode = 0;
            scanBdProp.FirstGclkScanAdjust = 0;
            scanBdProp.RegCgfMode = 5;
            scanBdProp.BadPointEn = 5;
            scanBdProp.BadPointNum = 3;
            scanBdProp.DriverFucntion = 3;
            //新增自动化配置暂时使用原先固定配置
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.DclkHighRatio = 50;

            // This word and the row-address word below are written by CustomTransform into arrays
            // on the module property, which are passed by reference.
            uint dataGroupSeqInTabl = 0x76543210;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DataDirect_224;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // 芯片扫描板
            scanBdProp.ModuleCols = moduleCols;
            scanBdProp.ModuleRows = moduleRows;

            CustomTransform.IntToDataGroupSequence(dataGroupSeqInTabl, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            // These fixed sizes are overwritten by the scan-type step, which multiplies the module
            // counts by the module pixel sizes.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;

            // DecType comes from the parameters and picks both the row-address word and the
            // NewScanABCDCode pattern below.
            scanBdProp.StandardLedModuleProp.DecType = param.DecodeType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.GrayMode = GrayModeType.ST_ASIC;

            // 级联,校正
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayMode = GrayModeType.ST_ASIC;
            scanBdProp.BrightPriorityMode = PriorityMode.Brightness;
            scanBdProp.IsLightFrom1stGray = true;

            // 行数据
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.FileCoefficient;

            // 配置行数据地址
            ulong tmp = 0xFEDCBA9876543210;
            // 对15行扫的灯板特殊处理
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeType5_15LineSpecial)
            {
                tmp = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(tmp, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            #region 组字节数据 从低位到高位 扫描组转行
            // 根据扫描方式和译码方式确定字节的数据
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeType5_15LineSpecial)
            {
                // The special branch writes a repeating four-byte pattern for ScanType/4 groups,
                // so a scan count of 64 fills indices 0 to 63. The other branch stores each
                // index's own number from 0 to ScanType−1. Either way, NewScanABCDCode must hold
                // at least ScanType entries.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 0x0e;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 0x0d;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 0x0b;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 0x07;
                }
            }
            else
            {
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }
            #endregion

            #region 组字节数据 从低位到高位 RGB

            CustomTransform.ByteToRGBCode(0xe4, ref scanBdProp.StandardLedModuleProp.RGBCode);

            #endregion

            #region 组字节数据 从低位到高位 DecColor

            // 发送色彩转换矩阵
            for (var i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Indices 0, 5, 10 and so on get 2047 and every other entry gets 0. The whole
                // array is rewritten, so none of its earlier content survives.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            #endregion

            #region 组字节数据 从低位到高位 GRAY

            //Gray0转换阈值使用默认值
            ushort grayZeroThredshold = 0x0000;

            // 组成数据
            scanBdProp.RedNoCorrectionThreshold = grayZeroThredshold;
            scanBdProp.GreenNoCorrectionThreshold = grayZeroThredshold;
            scanBdProp.BlueNoCorrectionThreshold = grayZeroThredshold;
            scanBdProp.VirRedNoCorrectionThreshold = grayZeroThredshold;

            //发送矩阵系数
            ushort cmVal = 1883;

            // 组成数据
            scanBdProp.RedNoCorrectionAttenuation = cmVal;
            scanBdProp.GreenNoCorrectionAttenuation = cmVal;
            scanBdProp.BlueNoCorrectionAttenuation = cmVal;
            scanBdProp.VirRedNoCorrectionAttenuation = cmVal;
            #endregion

            #region 组字节数据 从低位到高位 变形扫描

            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OEPolarity_High;

            scanBdProp.RowChangePoint = 5;

            scanBdProp.CtrlEndPoint = 15;

            //消影修调
            scanBdProp.LowGrayCompensation = 0;

            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;     // 20路数据使能关闭
            scanBdProp.DataGroupOutPutType = param.DataGroupOutPutType;
            scanBdProp.GroupSwapEnable = false;
            // Each swap slot holds its own index, so slot 3 holds 3.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            #endregion

            #region 组字节数据 从低位到高位 串行

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;

            CustomTransform.ByteToRGBCode(0xe4, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            #endregion
            #region 组字节数据 从低位到高位 其他设置

            // 发送对称输出
            scanBdProp.IsSymmetricalOutputMode = false;

            // 鬼影
            scanBdProp.IsGhostSignalNegation = param.IsGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.EnableDirectMode = false;

            // 发送存储表中的点数
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 0x80;
            // Both start at 0x80 (128). The scan-type step recomputes table points and points per
            // driver from the module geometry.
            scanBdProp.PointNumberPerDriver = 0x80;

            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NormalScreen;

            // MiniChip3 gets 0x20 logical data groups and other drive types get 0x10. The
            // scan-type step recomputes this with RealDataGroupToLogical.
            if (driveType == ScreenDriveType.ScreenDriveMiniChip3)
            {
                scanBdProp.LogicalDataGroupNum = 0x20;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 0x10;
            }
            #endregion

            #region 配置子场

            scanBdProp.LightTime = 2500;
            // After the clear, slot 0 holds 16 and every later slot holds 1, so an 8-slot array
            // ends as 16,1,1,1,1,1,1,1.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length); // 先清空，再配置
            scanBdProp.SubFieldPart[0] = 16;
            for (int i = 1; i < scanBdProp.SubFieldPart.Length; i++)        // 将配置项从1开始为1
            {
                scanBdProp.SubFieldPart[i] = 1;
            }
            #endregion

            int rowsArrayLength = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsArrayLength); // 先清空，再配置
            // Every data group is given 16 rows.
            for (int i = 0; i < rowsArrayLength; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LineScanTime = 1;
            // The same drive-type choice as earlier, so TotalUnitNum stays 1821 or 607.
            if (driveType == ScreenDriveType.ScreenDriveMiniChip3)
            {
                scanBdProp.TotalUnitNum = 1821;
            }
            else
            {
                scanBdProp.TotalUnitNum = 607;
            }
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle270;
            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.DisplayAndMaitain;

            // SubFields was set to 8 in both branches, so DoubleMultiRefresh ends true. ScanCount
            // takes the fixed scan type's numeric value as a byte.
            if (scanBdProp.ChipPropey is ChipCX5720RGBVExtendProperty chipProp)
            {
                chipProp.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                chipProp.DoubleMultiRefresh = scanBdProp.SubFields > 0;
            }

            // 电流增益默认值
            if (scanBdProp.ChipPropey is ICurrentGainChip currentGainChip)
            {
                int minGain, defaultGain;
                float gainCoefficient;
                currentGainChip.GetDefaultGain(out minGain, out defaultGain, out gainCoefficient);
                scanBdProp.RedGain = defaultGain;
                scanBdProp.GreenGain = defaultGain;
                scanBdProp.BlueGain = defaultGain;
                scanBdProp.VRedGain = defaultGain;
            }

            return true;
        }

        /// <summary>
        /// 获取芯片扩展属性默认值
        /// </summary>
        /// <returns>芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // ScanCount and advanced mode are assigned after the register defaults, so these are
            // the values returned whatever the defaults wrote.
            ChipCX5720RGBVExtendProperty chipProp = new ChipCX5720RGBVExtendProperty();
            chipProp.SetChipRegisterDefaultValue();
            chipProp.ScanCount = 64;
            chipProp.IsAdvancedMode = true;
            return chipProp;
        }

        /// <summary>
        /// 设置数据组显示高度
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="showHigh">显示高度</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // The height is fixed at 64 whatever the parameters. The irregular and RGB variants
            // delegate here, so all three report 64.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置异形数据组显示高度
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="showHigh">显示高度</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设置RGB显示高度
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="showHigh">显示高度</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool SetAutoStepRGBShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设置扫描类型显示高度
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="showHigh">显示高度</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Unlike the other display heights, the scan-type height is fixed at 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持当前扫描类型
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <returns>支持返回true</returns>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // The result is true only when param.ScanType is a defined member whose value is at
            // least 1, because the list is built up to that same value. A value of 0 gives an
            // empty list and false, and an undefined cast value is filtered out.
            return GetSupportScanType(scanType).Contains(param.ScanType);
        }

        /// <summary>
        /// 获取不超过指定扫描数的全部扫描类型
        /// </summary>
        /// <param name="scanType">最大扫描类型</param>
        /// <returns>支持的扫描类型列表</returns>
        private List<ScanType> GetSupportScanType(ScanType scanType)
        {
            // Each integer from 1 up to the given value that names a defined ScanType is kept in
            // ascending order, and gaps in the enum are skipped. Parsing the number's text yields
            // the same member as a cast.
            List<int> scanValues = new List<int>();
            int maxScan = (int)scanType;
            for (int i = 1; i <= maxScan; i++)
            {
                scanValues.Add(i);
            }
            return scanValues
                .Where(val => Enum.IsDefined(typeof(ScanType), val))
                .Select(val => (ScanType)Enum.Parse(typeof(ScanType), val.ToString()))
                .ToList();
        }

        /// <summary>
        /// 根据部分自动化参数设置扫描类型相关的扫描板参数
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="scanBdProp">扫描板参数对象</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;
            // A fresh ChipCX5720Info supplies the channel count per chip on each call.
            ChipCX5720Info chipInfo = new ChipCX5720Info();
            int scanCount = Convert.ToInt32(param.ScanType);
            int channelNumPerChip = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            // For example, 4 modules of 64 pixel columns give a width of 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // In horizontal cascades the data groups scale with module rows and the shift units
            // with module columns, and vertical cascades swap the two.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft || scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNormalModule)
            {
                // Table points are module pixels ÷ (data groups × scan count), using integer
                // division. A 64 × 32 module with 2 groups and 16 scans gives 2048 ÷ 32 = 64, and
                // a zero group or scan count throws DivideByZeroException.
                int pointsPerGroupScan = scanBdProp.StandardLedModuleProp.DataGroup * scanCount;
                int modulePoints = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = modulePoints / pointsPerGroupScan;
            }
            else
            {
                // Non-normal modules use channels per chip × drivers per colour. For MiniChip3
                // this is divided by the serial colour count, and a zero colour count keeps the
                // undivided product.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ScreenDriveMiniChip3 && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft || scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight)
            {
                // For example, 64 table points across 4 module columns in a horizontal cascade
                // give 256 shift units.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ScreenDriveMiniChip3)
            {
                // For MiniChip3 the logical count keeps the per-colour value and the shift count
                // is scaled by the serial colours. 256 with 3 colours gives logical 256 and shift
                // 768, and a colour count of 0 makes the shift count 0.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // This runs for every drive type, so PointNumberPerDriver ends equal to the final
            // ShiftUnitNum, including the scaled MiniChip3 value.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // This runs last, after the group counts and shift units on scanBdProp are final.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        #endregion

        #region 自动化配置

        /// <summary>
        /// 根据部分自动化参数设置扫描板各参数 
        /// (如果HUB固件配置映射文档对该参数没有缺省设置则隐藏 不允许设置取范围内特定参数值被概率性抓取) 
        /// (此函数最后调用 用于微调有些参数落实到其他参数 如 (色彩修调关系到 灰度传输 进而关乎逐行属性参数 主要是RGB颜色最大值对应的属性参数) 用于某些其他属性的调节)
        /// (此函数为自动化参数 与 界面参数相对应)
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="scanBdProp">扫描板参数对象</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;

            //智能设置变先关参数为正常模组
            scanBdProp.SmartSetMode = smartSetMode;
            // The address extension from the parameters replaces the 0 written by the default
            // fill, and SetDecodeParams runs after both copies.
            scanBdProp.AddrExtend = param.AddrExtend;
            ////以下为触发发送层数据
            SetDecodeParams(ref scanBdProp);

            return true;
        }
        #endregion

        #region 逐点修调相关
        /// <summary>
        /// 根据部分自动化参数设置分屏相关逐点修调参数
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="scanBdProp">扫描板参数对象</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float frequency = param.FieldRate;
            #region 存储表中的内容长度相关参数
            scanBdProp.GrayMode = GrayModeType.ST_ASIC; // 分屏的时候需要传此值，用于计算每行有多少个点
            scanBdProp.GrayRealize = GrayRealizeType.ST_SOFT; // 分屏时需要传此值，用于计算场数
            // This uses the capability carried by param.ChipInfo, not this instance's
            // _scannerCapability.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, frequency);
            // Captured at the configured field rate, and again after the 60 Hz recompute below.
            var everyLoadUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            var scanCapabilityocBdProp = scanBdProp.ShiftUnitNum;
            // When the capacity at the configured rate does not exceed the shift units,
            // RefNumPerVs is set to 1 and the capacity is taken again at 60 Hz. For example, a
            // capacity of 500 against 592 shift units takes this branch, while 700 keeps the first
            // value.
            if (everyLoadUnitNum <= scanCapabilityocBdProp)
            {
                scanBdProp.RefNumPerVs = 1;
                // 按60Hz重新计算带载能力
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                everyLoadUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            if (scanBdProp.ChipPropey is ChipCX5720RGBVExtendProperty chipProp)
            {
                chipProp.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            #endregion
            // TotalUnitNum takes whichever capacity came out of the check, and slot 0 of
            // SubFieldPart is set back to 16.
            scanBdProp.TotalUnitNum = everyLoadUnitNum;
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }

        /// <summary>
        /// 根据部分自动化参数设置表中点数
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="TotalPointInTable">表中点数</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            // A positive value from the parameters is kept. Zero or a negative value falls back to
            // channels per chip × drivers per colour, so with 16 channels and 8 drivers the result
            // is 128.
            ChipCX5720Info chipInfo = new ChipCX5720Info();

            // 表中点数
            TotalPointInTable = param.TotalPointInTable > 0 ?
                param.TotalPointInTable : chipInfo.ChannelNumPerChip * param.DriverNumPerColor;

            return true;
        }

        /// <summary>
        /// 根据部分自动化参数自动生成扫描板属性参数
        /// </summary>
        /// <param name="param">部分自动化参数</param>
        /// <param name="scanBdProp">扫描板参数对象</param>
        /// <returns>返回自动化参数设置是否成功</returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // This step changes no scan-board fields and reports success on every call.
            return true;
        }
        #endregion

        #region 全屏图像显示
        /// <summary>
        /// 获取进入逐点分布时需要发送的特殊数据包
        /// </summary>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The list always holds exactly one command: a single zero byte sent to the register
            // at high 0x200 and low 0x104, with a 1000 ms delay.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            //发送配置分屏颜色寄存器-要求发送延时
            RegisterAddress sendCmdRegisterAddress = new RegisterAddress()
            {
                HightAddress = 0x200,
                LowAddress = 0x104
            };

            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = sendCmdRegisterAddress,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 }
            });

            return true;
        }
        #endregion

    }
}
