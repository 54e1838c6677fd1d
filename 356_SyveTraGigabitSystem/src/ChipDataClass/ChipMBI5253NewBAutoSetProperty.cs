/*
 * Supplies the MBI5253NewB chip's answers to the smart-setup wizard and is exported through MEF as
 * a ChipAutoSetFactoryBase. GetNextStep fixes the order of the steps. FillScanBdPropDefaultContent
 * first fills a ScanBoardProperty with chip defaults and a fresh RGBV extension property, and
 * later step hooks refine that same object, which is passed by ref. The scan-type hook derives
 * width, height, data-group counts and table points from the module layout, and the file-end hook
 * recomputes blanking for serial decoders. The point-distribution hook recomputes timing through
 * param.ChipInfo.ScanBdCap and writes a temporary OE table file, while several other hooks only
 * return fixed values or true.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipMBI5253NewBAutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 属性
        /// <summary>
        /// 是否使用新模组芯片，该属性的主要作用是不同模组芯片统一参数调用
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22; //只是不同芯片最大OE的初始值，可以其他值
            }
        }

        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_MBI5253NewB;
            }
        }
        #endregion

        #region 公共函数

        public ChipMBI5253NewBAutoSetProperty()
            : base()
        {
        }

        /// <summary>
        /// 识别下一个智能步骤
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Steps run Start, data group, scan type, DCLK, GCLK, distribution, then FileEnd.
            // STEP_RGB and any step not listed leave nextStep at None. The return value is true in
            // every case, so only nextStep tells whether a successor exists.
            nextStep = AutoSetStepType.None;

            switch (curStep)
            {
                case AutoSetStepType.Start:
                    nextStep = AutoSetStepType.STEP_DATA_GROUP;
                    break;
                case AutoSetStepType.STEP_DATA_GROUP:
                    nextStep = AutoSetStepType.STEP_SCAN_TYPE;
                    break;
                case AutoSetStepType.STEP_SCAN_TYPE:
                    nextStep = AutoSetStepType.STEP_DCLK;
                    break;
                case AutoSetStepType.STEP_DCLK:
                    nextStep = AutoSetStepType.STEP_GCLK;
                    break;
                case AutoSetStepType.STEP_GCLK:
                    nextStep = AutoSetStepType.STEP_DISTRIBUTE;
                    break;
                case AutoSetStepType.STEP_DISTRIBUTE:
                    nextStep = AutoSetStepType.FileEnd;
                    break;
                case AutoSetStepType.STEP_RGB:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 智能设置，设置运行模式； 1---智能设置 ；2--- 超级Demura
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Returns SmartSet whatever isChecked is, so this chip never reports the Demura mode
            // from here.
            return SmartSetRunMode.SmartSet;
        }
        /// <summary>
        /// 根据界面设置的扫描板参数赋值扫描板属性寄存器
        /// </summary>
        /// <param name="param">界面设置的参数</param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The locals copy the UI parameters once. PixColsInMod and PixRowsInMod become the
            // module pixel size, and the two serial values are written to the serial settings near
            // the end.
            byte maxDataGroup = param.SerialColorNum;
            byte dataNumSigleColor = param.SerialDotsNumPerColor;
            int masterCountPerModule = param.PixColsInMod;
            int slaveCountPerModule = param.PixRowsInMod;
            byte physicIC = param.DataGroup;
            byte repeTimes = param.EnterRepeatTimes;

            int loadX = param.ScannerLoadColumn;
            int loadY = param.ScannerLoadRow;

            bool IsGhostSend = param.IsGhostSignalNegation;

            ScreenDriveType scrDrvType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oe_polar = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPut = param.DataGroupOutPutType;

            //扫描板默认信息
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;

            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDrvType;

            //芯片类型
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;   //DCLK高电平占空比
            scanBdProp.LowAshCompensationOne5253 = 0x40;
            scanBdProp.LowAshCompensationTwo5253 = 0x40;
            scanBdProp.LowAshCompensationOne = 0x40;
            scanBdProp.LowAshCompensationTwo = 0x01;

            //模组参数
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Vertical;

            // The column and row counts are cast to byte, so in the default unchecked context
            // values above 255 wrap; for example, 300 becomes 44.
            scanBdProp.StandardLedModuleProp.ModulePixelCols = (byte)masterCountPerModule;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = (byte)slaveCountPerModule;

            //扫描信息
            scanBdProp.BrightPriorityMode = PriorityMode.BrightPriority;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.StandardLedModuleProp.ScanType = scanType;
            // The GS603 drive type replaces the chosen scan type with the GS603LSB 32-scan entry;
            // every other drive type keeps param.ScanType.
            if (scrDrvType == ScreenDriveType.GS603)
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.ABCDE_Code_32Scan_GS603LSB;
            }

            scanBdProp.StandardLedModuleProp.OEPolarity = oe_polar;
            scanBdProp.StandardLedModuleProp.DecType = decType;

            // Only DEC_138 sets the blank voltage and the two scan start values; other decoders
            // keep whatever the property already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_138)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 7 * 2 + 1;//7行时为15
                scanBdProp.StartScan2 = 0x1f;
            }

            scanBdProp.SerialDecodeRepeatTimes = repeTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = physicIC;

            //数据组映射，默认为正序
            UInt32 dataGroupSequenceValue = 0x76543210;
            // CustomTransform unpacks the mapping value into the DataGroupSequence array, which is
            // passed by ref.
            CustomTransform.IntToDataGroupSequence(dataGroupSequenceValue, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            //智能设置默认一行一列
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;

            // Width and height start at 128 here. FileAutoStepScanTypeScanBoardPropContent later
            // recomputes them from the module counts and the module pixel size.
            scanBdProp.Width = 128;
            scanBdProp.Height = 128;
            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPut;
            scanBdProp.IsGhostSignalNegation = IsGhostSend;
            scanBdProp.IsCloseGhostSignal = false;

            scanBdProp.IsReverseScanOutput = false;

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CommonCathode;

            // GS603LSB gets 32 logical data groups and every other drive type, GS603 included,
            // gets 16. RealPhysicalGroupNum copies that count, and the scan-type step later
            // overwrites LogicalDataGroupNum through RealDataGroupToLogical.
            if (scrDrvType == ScreenDriveType.GS603LSB)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            //智能设置，以下参数由上位机计算
            scanBdProp.GrayDepth = 14;
            scanBdProp.GrayMode = GrayModeType.NormalMode;
            scanBdProp.RefNumPerVs = 52;
            // The blanking value comes from GetDefaultBlinkTime. It is 25 for parallel decoders;
            // for serial decoders it is the helper's value raised to at least 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanType, repeTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 1;
            scanBdProp.ABCDRollOver = false;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_138)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 7 * 2 + 1;
                scanBdProp.StartScan2 = 0x1f;
            }
            scanBdProp.GclkNumPerScan = 0x101;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 320;  //320由表点分布计算而来
            scanBdProp.TotalUnitNum = 402;  //402由OE表文件计算而来
            scanBdProp.LightTime = 25000;   //25000由OE表文件计算而来

            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 1;
            scanBdProp.GCLKDuty = 1;
            scanBdProp.SubFields = 1;
            scanBdProp.DriverFucntion = 3;
            // All sub-field parts are zeroed and only the first is set, which matches SubFields =
            // 1. SetAutoStepPointDistributeScanBoardDefaultParam restores the same pair at the end
            // of its step.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 0x10;

            // Whatever the array length, every RowsCtrlByDataGroup entry ends up as 0x20.
            int minRowLength = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, minRowLength);
            for (int index = 0; index < minRowLength; index++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[index] = 0x20;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 282;   //282由OE表文件计算而来

            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.V_SensorCoefficient;


            //智能设置，根据扫描方式和译码方式设定，方式不同，设置不同
            ulong scanABCDCode = 0xFEDCBA9876543210;
            // DEC_4953 replaces the default ABCD code with its own pattern, and every other
            // decoder keeps the default. CustomTransform unpacks the 64-bit value into
            // ScanABCDCode.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_4953)
            {
                scanABCDCode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(scanABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte rgbCode = 0xe4;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A new array is allocated on each call and each slot is filled with its own index, 0
            // through MAX_SCAN_NEW - 1.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int index = 0; index < MaxValue.MAX_SCAN_NEW; index++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[index] = (byte)index;
            }


            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;

            scanBdProp.IsSymmetricalOutputMode = false;

            //ColorMatrixValue配置
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if ((i % 5) == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0x0;
                }
            }
            ushort noCorrectionThr = 0x0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThr;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThr;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThr;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThr;
            ushort noCorrectionAttenuation = 0x75b;
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionAttenuation;

            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Query0_1888;
            scanBdProp.AddrExtend = 0;

            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // GroupSwapInfo is filled in identity order, so index i holds i.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = maxDataGroup;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = dataNumSigleColor;
            // rgbCode is reused with the value 6 for the serial RGB order after its first value
            // filled RGBCode.
            rgbCode = 6;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // GS603LSB gets 512 logical shift units. Other types copy ShiftUnitNum, which is 320
            // at this point because it was set above; the scan-type step later rewrites both
            // values for GS603LSB.
            if (scrDrvType == ScreenDriveType.GS603LSB)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // This copies GCLKRate, so it must stay after the GCLKRate assignment; here it yields
            // 10.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_270;

            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.default_chip;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.SsnipCurrentTime6;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.HighCurrentRange;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.StandSpeed;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.StandSpeed;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.StandSpeed;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            scanBdProp.BadPointEn = 4;

            //扩展参数
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ChipMBI5253NewBRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).EnGCLKMutiRate = true;
                (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
            }

            return true;
        }

        /// <summary>
        /// 获取自动步骤数据组下受影响的最大列数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType drvType = param.ScrDriveType;

            // The results are 32 in Demura mode. Otherwise GS603 gives 32 and any other drive type
            // gives 8.
            showHigh = 16; //默认
            if (runMode == SmartSetRunMode.Demura)
            {
                showHigh = 32;
                return true;
            }

            showHigh = 8;
            if (drvType == ScreenDriveType.GS603)
            {
                showHigh = 32;
            }
            return true;
        }

        /// <summary>
        /// 获取自动步骤数据组下受影响的最大列数，异形要特殊处理
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Irregular layouts use exactly the same values as the regular data-group step.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 获取自动步骤RGB下受影响的最大列数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The RGB step shares the data-group values; for example, a non-GS603 smart-set run
            // gives 8.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 获取自动步骤扫描下受影响的最大列数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // For this chip the scan-type step always reports a height of 1, whatever param holds.
            showHigh = 1;

            return true;
        }

        /// <summary>
        /// 判断扫描类型是否支持
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // A scan type counts as supported when its numeric value is one of the defined
            // ScanType values from 1 to 32 that GetSupportScanType collects.
            ScanType curScanType = param.ScanType;
            List<ScanType> supportScanTypeList = GetSupportScanType();
            if (supportScanTypeList.Contains(curScanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 自动步骤扫描信息根据文件派生类扩展参数,传入数据为修改后的属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // A new chip info object is built only to read the channel count per chip, which is
            // used for non-normal modules.
            bool NornalModule = param.IsNornalModule;
            ChipMBI5253NewBInfo deviceInfo = new ChipMBI5253NewBInfo();
            // The numeric value of the ScanType enum serves as the scan count in the divisor
            // below.
            int scaType = Convert.ToInt32(param.ScanType);
            int chipChannelNumber = deviceInfo.ChannelNumPerChip;
            int driverNum = param.DriverNumPerColor;

            //计算芯片宽高
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;


            // Column cascades (ColLeft, ColRight) multiply the data groups by module rows and the
            // shift units by module columns; every other cascade swaps the two. For example,
            // DataGroup 2 with 3 module rows in a column cascade gives 6 physical data groups.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ColLeft || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ColRight)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // For normal modules, table points equal the module pixels divided by (DataGroup times
            // the scan count). For example, 64 x 32 = 2048, divided by 2 x 16 = 32, gives 64.
            // DataGroup and the scan value must be nonzero, because integer division by zero
            // throws, and any remainder is dropped.
            if (NornalModule == true)
            {
                int dividend = 0;  //被除数
                int divisor = scanBdProp.StandardLedModuleProp.DataGroup * scaType; //除数
                //被除数 = 单通道像素数 * 行数
                dividend = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                //需要下发的参数是：模组中单通道的表点数
                scanBdProp.StandardLedModuleProp.TotalPointInTable = dividend / divisor;
            }
            else
            {
                // Other modules use channels per chip times drivers per color. For GS603LSB that
                // product is split across the serial colors, and the split is skipped when
                // SerialColorNum is zero so that no division by zero occurs.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipChannelNumber * driverNum;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.GS603LSB)
                {
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = chipChannelNumber * driverNum / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            //点分布
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.ColLeft || scanBdProp.ModCascadeType == ModuleCascadeDiretion.ColRight)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // For GS603LSB, the per-color count is kept in PointNumberPerDriver and
            // LogicalShiftUnitNum before ShiftUnitNum is multiplied by SerialColorNum. For
            // example, 64 points with 3 serial colors leaves 64 logical units and 192 shift units,
            // so the order of these two lines matters.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.GS603LSB)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            //逻辑数据组数
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary>
        /// 自动步骤扫描信息根据文件派生类扩展参数,传入数据为修改后的属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool IsSmartSetMode = param.SmartSetMode == SmartSetMode.SmartMode;
            byte curAddrExtend = param.AddrExtend;

            // AddrExtend is copied from the UI value in every mode.
            scanBdProp.AddrExtend = curAddrExtend;

            //消隐参数
            DecodeType deType = scanBdProp.StandardLedModuleProp.DecType;

            // Serial decoders get blanking recomputed from the final scan type and repeat count,
            // without the minimum of 25 that GetDefaultBlinkTime applies; parallel decoders keep
            // the earlier value.
            if (CustomTransform.IsSerialDecode(deType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }

        /// <summary>
        /// 自动步骤点分布根据文件派生类设置扫描板默认参数,传入扫描板参数为原始参数,需要得到修改后的参数！
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float FieldRate = param.FieldRate; //刷新率        

            // Gray depth, sub-fields, gray mode and gray realize are set first, because
            // UpdateParameters receives this property together with the field rate.
            scanBdProp.GrayDepth = 14;
            scanBdProp.SubFields = 1;
            scanBdProp.GrayMode = GrayModeType.NormalMode;
            scanBdProp.GrayRealize = GrayRealizeType.WriteOnedisplayOne;

            //计算消隐下降沿超前
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, FieldRate);

            int TotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int minShiftUnit = scanBdProp.ShiftUnitNum;
            // When the total units per sub-field do not exceed the shift units, RefNumPerVs drops
            // to 30 and timing is recomputed at a fixed 60 instead of the UI field rate. For
            // example, ShiftUnitNum 320 with a computed total of 300 triggers the retry, while 400
            // would not.
            if (TotalUnitNumPerSubField <= minShiftUnit)
            {
                scanBdProp.RefNumPerVs = 30;
                //计算消隐下降沿超前
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                TotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            scanBdProp.GrayDepth = 14;
            // This relies on the numeric order of the ScanType enum: any value above the GS603LSB
            // 32-scan entry lowers GCLKRate to 8.
            if (scanBdProp.StandardLedModuleProp.ScanType > ScanType.ABCDE_Code_32Scan_GS603LSB)
            {
                scanBdProp.GCLKRate = 8;
            }

            //扩展参数
            if (scanBdProp.ChipPropey is ChipMBI5253NewBRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
                (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
                (scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty).EnGCLKMutiRate = true;
            }

            //1. GrayRealize ： 分时显示；   LowGrayQuery ： 不作用于低灰 ； 
            //2. GrayRealize ： 分时显示；   LowGrayQuery ： 查表区间为1111
            //3. GrayRealize ： 分时显示；   LowGrayQuery ： 查表区间为0111
            //LowGrayQuery低灰分时显示模式共3种，非低灰分时为 1 种，总共 4 种

            List<byte> alRefIntegration;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out alRefIntegration);

            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            // Writes the OE table for the current gray settings to the fixed temporary path
            // ConstValue.TEMP_OE_FILE.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            // The timing values are read from the capability object after the last
            // UpdateParameters call, so the retry values are used whenever the retry ran.
            scanBdProp.TotalUnitNum = TotalUnitNumPerSubField;
            scanBdProp.LightTime = lightTimePerSubField;
            scanBdProp.SubFields = 1;   //注意点110下，关闭子场数部分要同步
            scanBdProp.SubFieldPart[0] = 0x10;

            return true;
        }

        /// <summary>
        /// 点分布计算表点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Table points are taken straight from param; the module layout is not consulted.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 自动步骤点分布根据文件派生类扩展参数,传入数据为上位机自动计算出来的默认参数，需要得到用户在该文件派生类中计算的属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Makes no chip-specific adjustment at this step, so the property passes through
            // unchanged.
            return true;
        }

        /// <summary>
        /// 获取总线宽进点分布模式下芯片动态耦合计算数据公式
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Returns a single register write to high address 0x200 and low address 0x104,
            // carrying one zero byte, with DelayTimeMilllSecond set to 1000.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            //进表前配置
            ChipCommonData.RegisterAddress address = new ChipCommonData.RegisterAddress();
            address.HightAddress = 0x200;
            address.LowAddress = 0x104;

            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 },
            });

            return true;
        }
        #endregion

        #region 私有函数


        /// <summary>
        /// 获取支持的扫描类型
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Tries each integer from 1 to 32 and keeps only those defined in ScanType, skipping
            // any gaps; for example, if 16 is a defined value, it is kept. A new list is built on
            // every call.
            List<int> num = new List<int>();
            for (int i = 1; i <= 32; i++)
            {
                num.Add(i);
            }

            List<ScanType> supportScanTypeList = new List<ScanType>();
            foreach (int value in num)
            {
                if (Enum.IsDefined(typeof(ScanType), value))
                {
                    supportScanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), value.ToString()));
                }
            }
            return supportScanTypeList;
        }

        /// <summary>
        /// 获取 选择扫描方式 默认的 消隐时间
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // For example, a serial decoder whose helper value is 18 gets 25, one at 40 keeps 40,
            // and parallel decoders always get 25.
            int blankTime = 25;

            //串行译码
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankTime = Math.Max(blankTime, 25); //需要满足根据默认值，进入点分布以后，计算的消隐不能小于25
            }

            return blankTime;

        }
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each of the four color channels gets its own extension object before
            // SetChipRegisterDefaultValue runs on the container. The gamma DLL and advanced flags
            // are cleared afterwards, so they override whatever the defaults set.
            ChipMBI5253NewBRGBVExtendProperty chipExtendParam = new ChipMBI5253NewBRGBVExtendProperty();
            chipExtendParam.RedProperty = new ChipMBI5253NewBExtendProperty();
            chipExtendParam.GreenProperty = new ChipMBI5253NewBExtendProperty();
            chipExtendParam.BlueProperty = new ChipMBI5253NewBExtendProperty();
            chipExtendParam.VRedProperty = new ChipMBI5253NewBExtendProperty();

            chipExtendParam.SetChipRegisterDefaultValue();
            chipExtendParam.IsGammaDllMode = false;
            chipExtendParam.IsAdvancedMode = false;
            return chipExtendParam;
        }
        #endregion
    }


}
