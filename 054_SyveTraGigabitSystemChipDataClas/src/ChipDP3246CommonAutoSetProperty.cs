/*
 * Fills in a ScanBoardProperty for the DP3246 chip as a setup wizard moves through its steps, and
 * tells the wizard which step follows which. FillScanBdPropDefaultContent first seeds the object:
 * it runs FillScanBdPropBase, which copies the user's choices and resets timing, colour,
 * correction and decode fields, and then sets table capacity, clocks and current gains. The
 * scan-type step then works out size, data groups, points per table and shift units from module
 * geometry. The point-distribute step recomputes timing through param.ChipInfo.ScanBdCap and
 * writes a temporary OE table file. Every step edits the same object passed by ref, so later steps
 * read values that earlier steps left in it, such as ShiftUnitNum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3246AutoSetProperty芯片自动设置类:实现向导设置
    /// </summary>
    public class ChipDP3246CommonAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否是第二代芯片
        /// </summary>
        public override bool IsUseNewModule
        {
            // Always true for this chip, whatever the wizard parameters are.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 发送向导回读参数时点数下限
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // Fixed lower bound of 22 points, independent of any wizard input.
                return 22;
            }
        }

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType with the fixed code 267 is created on each read.
                return new ChipType(267);
            }
        }

        /// <summary>
        /// ChipDP3246AutoSetProperty构造函数
        /// </summary>
        public ChipDP3246CommonAutoSetProperty() 
        {
        }

        /// <summary>
        /// 获取下一步
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一步骤</param>
        /// <returns>是否存在下一步</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // 初始化
            nextStep = AutoSetStepType.END;

            // Each known step maps to the one after it, so the wizard goes BEGIN, scan type, point
            // distribution, OE table, RGB, data group, then irregular data group. Any other step,
            // including the irregular data group step, falls to default and keeps the END set
            // above.
            switch (curStep)
            {
                case AutoSetStepType.BEGIN:
                    nextStep = AutoSetStepType.AUTOSTEP_SCAN_TYPE;
                    break;

                case AutoSetStepType.AUTOSTEP_SCAN_TYPE:
                    nextStep = AutoSetStepType.AUTOSTEP_POINT_DISTRIBUTE;
                    break;

                case AutoSetStepType.AUTOSTEP_POINT_DISTRIBUTE:
                    nextStep = AutoSetStepType.AUTOSTEP_OE_TABLE;
                    break;

                case AutoSetStepType.AUTOSTEP_OE_TABLE:
                    nextStep = AutoSetStepType.AUTOSTEP_RGB;
                    break;

                case AutoSetStepType.AUTOSTEP_RGB:
                    nextStep = AutoSetStepType.AUTOSTEP_DATA_GROUP;
                    break;

                case AutoSetStepType.AUTOSTEP_DATA_GROUP:
                    nextStep = AutoSetStepType.AUTOSTEP_IRREGULAR_DATA_GROUP;
                    break;

                default:
                    break;
            }
            // Returns true in every case, even when nextStep is END, so callers must test nextStep
            // against END to know that the wizard has finished.
            return true;
        }

        /// <summary>
        ///  根据用户在向导中的设置,重新设置扫描板属性的部分内容
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="scanBdProp">扫描板属性类对象</param>
        /// <returns></returns>
        public bool FillScanBdPropBase(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The first block copies the user's wizard choices; the lines after it overwrite the
            // rest of the object with fixed defaults, so the earlier contents of scanBdProp are
            // mostly replaced.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = param.ScrDriveType;
            // DecType is assigned here, before the ABCD decode setup further down, which branches
            // on it; moving this line below that setup would make it read a stale decode type.
            scanBdProp.StandardLedModuleProp.DecType = param.DecodeType;
            scanBdProp.SerialDecodeRepeatTimes = param.EnterRepeatTimes;
            scanBdProp.StandardLedModuleProp.OEPolarity = param.OEPolarityType;
            scanBdProp.DataGroupOutPutType = param.DataGroupOutPutType;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = param.PixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = param.PixRowsInMod;

            scanBdProp.ModCascadeType = param.ModCascadeType;

            scanBdProp.StandardLedModuleProp.SerialColorNum = param.SerialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = param.SerialDotsNumPerColor;
            scanBdProp.StandardLedModuleProp.DataGroup = param.DataGroup;
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            scanBdProp.IsGhostSignalNegation = param.IsGhostSignalNegation;

            scanBdProp.IsCloseGhostSignal = false;

            // The module scan type is fixed here and is not param.ScanType, so the NewScanABCDCode
            // loops below size themselves by this fixed value.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCANTYPE_1_32;
            scanBdProp.StandardLedModuleProp.ChipNumber = (byte)param.DriverNumPerColor;
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.EnableDirectMode = false;
            // A fresh irregular-cabinet object replaces any earlier one, which drops all irregular
            // layout data held before.
            scanBdProp.IrCabinetProp = new IrRegularCabinetProperty();

            //芯片增强:MBI5042芯片高低灰增强
            scanBdProp.Mbi5042GrayEnhanced = false;

            //芯片增强:MY9262芯片高低灰增强
            scanBdProp.My9262GrayEnhanced = false;

            //芯片增强:MBI515x高低灰统一模式
            scanBdProp.BrightPriorityMode = PriorityMode.ShowHighGray;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 3;

            //逻辑亮度修正
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.X_P;

            // 扫描板参数
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            // These data group counts are provisional: the scan-type step recomputes
            // PhysicalDataGroupNum and LogicalDataGroupNum from the module geometry.
            scanBdProp.PhysicalDataGroupNum = 8;
            scanBdProp.RealPhysicalGroupNum = 8;
            scanBdProp.LogicalDataGroupNum = 16;  // 外扩16组

            uint firstFour = 0x76543210;
            CustomTransform.IntToDataGroupSequence(firstFour, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.GroupSwapEnable = false;
            // Writes each index into its own slot, so with GroupSwapEnable false every group maps
            // to itself (slot 3 holds 3).
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NORMAL;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            scanBdProp.GrayMode = GrayModeType.GRAY_MODE_75;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LatDelay = 8;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.RAM;
            scanBdProp.IsLightFrom1stGray = false;
            scanBdProp.LowGrayCompensation = 3;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Normal;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.CtrlEndPoint = 24;
            // Unlike the scan type stored on the module, this uses the wizard's own scan type and
            // repeat count, and the result is at least 25 (see GetDefaultBlinkTime).
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(param.DecodeType, param.ScanType, param.EnterRepeatTimes);
            scanBdProp.RowChangePoint = 15;

            // 每组独立控制数据
            int rowValueLen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowValueLen);
            // Every entry becomes 16, whatever the array length is.
            for (int i = 0; i < rowValueLen; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalLightCdfResault = 3760;

            // 初始化ABCD译码
            ulong normalABCDValue = 0xFEDCBA9876543210;
            // The decode type was copied from the wizard above, so the DP3246_1 decode choice
            // alone picks the second code value.
            if (DecodeType.DECTYPE_DP3246_1 == scanBdProp.StandardLedModuleProp.DecType)
            {
                normalABCDValue = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(normalABCDValue, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            if (DecodeType.DECTYPE_DP3246_1 == scanBdProp.StandardLedModuleProp.DecType)//DP3246扩点扫描顺序转译
            {
                // Runs (integer value of ScanType) / 4 times and fills four entries each pass with
                // the same 14, 13, 11, 7 pattern; a scan type of 32 would fill 32 entries in 8
                // passes.
                for (int i = 0; i < ((int)scanBdProp.StandardLedModuleProp.ScanType / 4); i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 0] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                // Other decode types get the identity order: entry i holds i, for as many entries
                // as the integer value of ScanType.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }

            //初始化RGB设置
            byte rgbCode = 0xE4;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // 初始化矩阵值
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Only indices divisible by 5 get 2047; for a 16-entry matrix that is 0, 5, 10 and
                // 15, and every other entry becomes 0.
                if (0 == (i % 5))
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            // 初始化矫正门限与矫正衰减系数
            ushort filledNoCorrectionThreshold = 0x0;
            // The same threshold (0) and attenuation value go to all four channels, red, green,
            // blue and virtual red.
            scanBdProp.RedNoCorrectionThreshold = filledNoCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = filledNoCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = filledNoCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = filledNoCorrectionThreshold;
            ushort filledNoCorrectionAttenuation = 0x75B;
            scanBdProp.RedNoCorrectionAttenuation = filledNoCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = filledNoCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = filledNoCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = filledNoCorrectionAttenuation;
            scanBdProp.CabinetRotateAngle = RotateAngle.Zero;
            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.Mode2;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CurrentTimeEnhanced;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CurrentAll;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.RegularSpeed;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.RegularSpeed;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.RegularSpeed;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.DataHighLow = true;

            // Always returns true; no input is validated here.
            return true;
        }

        /// <summary>
        /// 根据用户在向导中设置,重新设置扫描板属性默认部分内容(扫描方式判断之前)
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="scanBdProp">扫描板属性类对象</param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Runs the shared base fill first, so the values below overwrite any field that both
            // methods set, such as ShiftUnitNum and TotalUnitNum.
            FillScanBdPropBase(param, ref scanBdProp);

            // 初始扫点表容量
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.DriverFucntion = 0;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.GrayDepth = 12;
            scanBdProp.RefNumPerVs = 1;//初始化

            scanBdProp.GclkNumPerScan = 3195;

            // Common drive uses one value for physical and logical shift units (128); any other
            // drive type gets 1536 physical and 512 logical.
            if (ScreenDriveType.Common == scanBdProp.StandardLedModuleProp.ScreenDriveType)
            {
                scanBdProp.ShiftUnitNum = 128;
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 1536;
                scanBdProp.LogicalShiftUnitNum = 512;
            }

            // DCLK,GCLK时序参数
            scanBdProp.TotalUnitNum = 189;
            scanBdProp.LightTime = 3525;

            // 设置图形时序参数
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 16;

            // The array is cleared and then every entry is set to 2, so no entry keeps an older
            // value.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);

            // 状态语句定义值
            for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
            {
                scanBdProp.SubFieldPart[i] = 2;
            }
            // Derived from the TotalUnitNum set above: 189 - 5 = 184.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)(scanBdProp.TotalUnitNum - 5);

            // A new chip extension object is created on each call, with register defaults and
            // advanced mode on.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // 可调电流芯片初始化电流值
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip chipCurrent = scanBdProp.ChipPropey as ICurrentGainChip;
                int minCGCConstVal, maxCGCConstVal;
                float step;
                chipCurrent.GetDefaultGain(out minCGCConstVal, out maxCGCConstVal, out step);
                int currentGain = maxCGCConstVal;
                scanBdProp.RedGain = currentGain;
                scanBdProp.GreenGain = currentGain;
                scanBdProp.BlueGain = currentGain;
                scanBdProp.VRedGain = currentGain;
            }

            return true;
        }

        /// <summary>
        /// 设置向导自动设置占位高度限制
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="showHigh">显示占位高度</param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Fixed at 32 whatever the wizard parameters; the RGB and irregular data group steps
            // below use the same 32.
            showHigh = 32;
            return true;
        }

        /// <summary>
        /// 用户设置向导不规则屏显示占位高度限制
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="showHigh">显示占位高度</param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        /// <summary>
        /// 用户设置向导RGBShowHigh限制
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="showHigh">显示占位高度</param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        /// <summary>
        /// 用户设置向导扫描类型
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="showHigh">显示占位高度</param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step alone gets a height of 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持该种扫描类型
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <returns>是否支持</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Builds the supported list again on each call and checks only for membership, so any
            // ScanType whose integer value is 1 to 32 and is defined in the enum is accepted.
            ScanType scanType = param.ScanType;
            List<ScanType> scanTypeList = GetSupportScanType();
            if (scanTypeList.Contains(scanType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 用户设置向导扫描类型后用户扫描参数的文件内容
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="scanBdProp">扫描板描述类</param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Runs after the default fill; it reads module geometry and counts from scanBdProp as
            // the wizard left them and from the DP3246 info object.
            bool isNormalModule = param.IsNornalModule;
            ChipDP3246CommonInfo info = new ChipDP3246CommonInfo();
            int iScanType = Convert.ToInt32(param.ScanType);
            // ChannelNumPerChip comes from a fresh DP3246 info object; multiplied by the drivers
            // per colour it gives the channel count used in the non-standard module branches
            // below.
            int totalChannelNumPerScreen = info.ChannelNumPerChip; // 逻辑一个点的芯片通道个数
            int driverNumPerColor = param.DriverNumPerColor;

            // DP3246Driver: 扫描方式, 扫描图形长/宽 or 逻辑组数, 驱动芯片个数
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // For the two line/column cascade types, data groups scale with module rows; for every
            // other cascade type they scale with module columns.
            if (ModuleCascadeDiretion.LINE_WITH_COLUM == scanBdProp.ModCascadeType ||
                ModuleCascadeDiretion.COLUM_WITH_LINE == scanBdProp.ModCascadeType)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;  // 数据组个数
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;  // 数据组个数
            }

            // A standard module divides its pixels among data groups and scan lines; for example
            // 64 x 32 = 2048 pixels with DataGroup 2 and scan type 16 gives 2048 / 32 = 64 points
            // in the table, and any remainder is dropped by integer division.
            if (isNormalModule)
            {
                int totalPoint = 0;
                int minPointPerDataGroup = scanBdProp.StandardLedModuleProp.DataGroup * iScanType;
                totalPoint = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;

                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPoint / minPointPerDataGroup;
            }
            else
            {
                // Non-standard modules size the table by channel count; for example 96 channels
                // across all drivers give 96 points.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalChannelNumPerScreen * driverNumPerColor; // 总点数

                // Scan-driver screens with a nonzero serial colour count share channels among the
                // serial colours, so 96 channels with SerialColorNum 3 give 32 points; the nonzero
                // test keeps the division from running with 0.
                if ((ScreenDriveType.ScanDriver == scanBdProp.StandardLedModuleProp.ScreenDriveType) &&
                    (0 != scanBdProp.StandardLedModuleProp.SerialColorNum))
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                    totalChannelNumPerScreen * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum; // 总点数
                    int logicalShiftNum = 0;
                    // Special case: three serial colours, one dot per colour, and the high nibble
                    // of ChannelEnableData[1] equal to 0x50. The table size then comes from module
                    // pixel columns (X_P direction) or rows, times the wizard's OneScanLightNum,
                    // so 64 columns x 2 give 128.
                    if ((ScreenDriveType.ScanDriver == scanBdProp.StandardLedModuleProp.ScreenDriveType) &&
                             (3 == scanBdProp.StandardLedModuleProp.SerialColorNum) && (1 == scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor) &&
                             (0x50 == (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0)))
                    {
                        if (DataDirectionType.X_P == scanBdProp.StandardLedModuleProp.DataDirectType)
                        {
                            logicalShiftNum = scanBdProp.StandardLedModuleProp.ModulePixelCols;
                        }
                        else
                        {
                            logicalShiftNum = scanBdProp.StandardLedModuleProp.ModulePixelRows;
                        }

                        logicalShiftNum = logicalShiftNum * param.OneScanLightNum;
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = logicalShiftNum;
                    }
                    else
                    {
                        // Gives the same result as the division just above, channels divided by
                        // serial colour count.
                        logicalShiftNum = totalChannelNumPerScreen * driverNumPerColor;
                        scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        logicalShiftNum / scanBdProp.StandardLedModuleProp.SerialColorNum; // 总点数
                    }
                }
            }

            // Shift units use the opposite module count from the data groups above: the
            // line/column cascade types multiply by module columns, the rest by module rows; 32
            // table points with 2 module rows give 64.
            if (ModuleCascadeDiretion.LINE_WITH_COLUM == scanBdProp.ModCascadeType ||
                ModuleCascadeDiretion.COLUM_WITH_LINE == scanBdProp.ModCascadeType)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // For scan-driver screens, the per-colour count is kept as both PointNumberPerDriver
            // and LogicalShiftUnitNum, and the physical shift count is multiplied by the serial
            // colour count; 64 with 3 colours gives 192.
            if (ScreenDriveType.ScanDriver == scanBdProp.StandardLedModuleProp.ScreenDriveType)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
                // In the same special case as above, the physical shift count is instead the full
                // channel count, ChannelNumPerChip times DriverNumPerColor.
                if ((3 == scanBdProp.StandardLedModuleProp.SerialColorNum) && (1 == scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor) &&
                    (0x50 == (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0)))
                {
                    scanBdProp.ShiftUnitNum = totalChannelNumPerScreen * driverNumPerColor;
                }
            }

            // Runs last, after data groups and shift counts are set, so the logical group count
            // uses the final values of this step.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 用户设置向导扫描类型后用户扫描参数的文件内容(扫描方式判断之后)
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="scanBdProp">扫描板描述类</param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode deviceType = param.SmartSetMode;
            // AddrExtend is written before the base decode setup so the value is already in
            // scanBdProp when that call receives it.
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;
            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        /// <summary>
        /// 用户设置向导扫描点数OE分配后用户扫描参数的文件内容
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="scanBdProp">扫描板描述类</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The wizard's field rate drives the first timing pass; a second pass at 60 may
            // replace it.
            float fieldRate = param.FieldRate;

            // DP3246 灰度方式统一设置为75%
            scanBdProp.GrayMode = GrayModeType.GRAY_MODE_75;
            scanBdProp.GrayRealize = GrayRealizeType.GRAY_OE;

            // 设置时序参数
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUinitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            // ShiftUnitNum is the value the scan-type step left, so that step must run first for
            // this comparison to hold.
            int logicalShiftNum = scanBdProp.ShiftUnitNum; // DP3246:逻辑移位单元点数

            // 点数长度不大于移位单元点数时,按60Hz重新计算
            if (totalUinitNum <= logicalShiftNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                totalUinitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            List<byte> subFieldNumPerRefList = null;
            // The subfield split and the OE table file both use the gray settings and subfield
            // count now held in scanBdProp, so they match the gray mode set above.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out subFieldNumPerRefList);
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            // These values come from the last timing pass, which is the 60 Hz one if the fallback
            // above ran.
            scanBdProp.LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            scanBdProp.TotalLightCdfResault = param.ChipInfo.ScanBdCap.TotalLightCdfResault;
            scanBdProp.TotalUnitNum = totalUinitNum;

            // Only as many entries as the subfield split produced are set, capped at
            // MAX_SUBFIELDPART_COUNT, so indexing stays within that limit; entries past that count
            // keep their earlier values.
            int sBDVLen = Math.Min(subFieldNumPerRefList.Count, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < sBDVLen; i++)
            {
                scanBdProp.SubFieldPart[i] = 2;
            }

            return true;
        }

        /// <summary>
        /// 用户设置向导扫描点数OE分配后用户扫描参数的文件内容
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="scanBdProp">扫描板描述类</param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            ChipDP3246CommonInfo info = new ChipDP3246CommonInfo();
            // Repeats the special case of the scan-type step (scan driver, three serial colours,
            // one dot per colour, 0x50 high nibble) so that the physical shift count is again the
            // full channel count after point distribution; other configurations are left
            // unchanged.
            if ((ScreenDriveType.ScanDriver == scanBdProp.StandardLedModuleProp.ScreenDriveType) &&
                    (3 == scanBdProp.StandardLedModuleProp.SerialColorNum) && (1 == scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor) &&
                     (0x50 == (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0)))
            {
                scanBdProp.ShiftUnitNum = info.ChannelNumPerChip * param.DriverNumPerColor;
            }

            return true;
        }

        /// <summary>
        /// 用户设置向导扫描点数OE分配后扫描表点数
        /// </summary>
        /// <param name="param">用户输入的向导参数</param>
        /// <param name="TotalPointInTable">总点数</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table size is taken as the wizard entered it, with no recalculation or limit.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 获取点数分配时需发送的特殊包
        /// </summary>
        /// <param name="scanParamList">所有包点数寄存器表</param>
        /// <returns>是否成功</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Builds one register command: the given register address, a 1000 ms delay, and a
            // one-byte payload that is 0 because new byte arrays start zeroed.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            SyveTra.GigabitSystem.Common.RegisterAddress reg = new SyveTra.GigabitSystem.Common.RegisterAddress()
            {
                HightAddress = 512,
                LowAddress = 260
            };
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = reg,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });

            return true;
        }

        /// <summary>
        /// 获取向导支持的扫描描述类型
        /// </summary>
        /// <returns>扫描描述类型</returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidates are the integers 1 to 32; only those that the ScanType enum defines are
            // kept, in ascending order, so gaps in the enum are skipped.
            List<int> enumValue = new List<int>();

            // DP3246通用版向导支持扫描方式 1-32
            for (int i = 1; i <= 32; i++)
            {
                enumValue.Add(i);
            }

            List<ScanType> scanTypeList = new List<ScanType>();
            foreach (int value in enumValue)
            {
                if (Enum.IsDefined(typeof(ScanType), value))
                {
                    // Parsing the decimal string of a defined value gives the same member as a
                    // direct cast of that value.
                    scanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), value.ToString()));
                }
            }

            return scanTypeList;
        }

        /// <summary>
        /// 获取一定解码方式下扫描方式默认消隐时间
        /// </summary>
        /// <param name="decodeType">解码方式</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">重复次数</param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types always get 25; serial decode takes the default for that scan
            // type and repeat count but never less than 25, so a default of 18 becomes 25 and 40
            // stays 40.
            int minBlinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                minBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                minBlinkTime = Math.Max(minBlinkTime, 25);
            }
            return minBlinkTime;
        }

        /// <summary>
        /// 获取芯片扩展
        /// </summary>
        /// <returns>芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // A new RGBV extension object is created on each call, so callers never share register
            // state.
            ChipDP3246CommonRGBVExtendProperty chipProperty = new ChipDP3246CommonRGBVExtendProperty()
            {
            };
            chipProperty.SetChipRegisterDefaultValue();
            // Set after the register defaults are applied, so the returned object has advanced
            // mode on whatever the default setup assigned to it.
            chipProperty.IsAdvancedMode = true;
            return chipProperty;
        }
    }
}
