/*
 * Supplies the CFD325 chip's answers to the auto-set wizard through the ChipAutoSetFactoryBase
 * overrides, and is exported through MEF so a host can find it among the chip factories.
 * GetNextStep fixes the order of wizard pages, from home through point distribution, the data
 * group, irregular data group, RGB and scan type pages, to launch. FillScanBdPropDefaultContent
 * fills a ScanBoardProperty with fixed chip defaults and attaches a CFD325A extended property. The
 * point-distribute, scan-type and end-of-scan-type methods then refine that same
 * ScanBoardProperty, passed by ref, reading values earlier steps wrote such as ModuleCols,
 * DataGroup, ChipPropey and SerialColorNum. Private helpers supply the default blank time and the
 * list of accepted scan types.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD325AAuto芯片属性类
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipCFD325AAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD325AAutoSetProperty()
            : base()
        {
        }

        /// <summary>
        /// 是否使用新模组。
        /// 新模组：模组参数由插入点决定，对应标准模组。
        /// 老模组：模组参数由模组属性决定。    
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
                //如果设置的值小于 22 us,接收卡读回的数据和设置的不一样；因此该值设置为不能小于 22
                return 22;
            }
        }

        /// <summary>
        /// 芯片类型属性
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.CFD325;
            }
        }

        /// <summary>
        /// 获取下一个步骤，布局类
        /// </summary>
        /// <param name="curStep">当前所在步骤</param>
        /// <param name="nextStep">布局类：下一步骤</param>
        /// <returns>操作成功，否则操作失败</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Starts as unknown, so any step not listed below, including Launch itself, yields
            // AutoSetStepUnknown while the method still returns true.
            nextStep = AutoSetStepType.AutoSetStepUnknown;

            // Pages run in a fixed chain: Home, PointDistribute, DataGroupShow,
            // IrregularDataGroupShow, RGBShow, ScanTypeShow, then Launch; for example, passing
            // RGBShow returns ScanTypeShow.
            switch (curStep)
            {
                case AutoSetStepType.AutoSetStepHome:
                    nextStep = AutoSetStepType.AutoSetStepPointDistribute;
                    break;

                case AutoSetStepType.AutoSetStepPointDistribute:
                    nextStep = AutoSetStepType.AutoSetStepDataGroupShow;
                    break;

                case AutoSetStepType.AutoSetStepDataGroupShow:
                    nextStep = AutoSetStepType.AutoSetStepIrregularDataGroupShow;
                    break;

                case AutoSetStepType.AutoSetStepIrregularDataGroupShow:
                    nextStep = AutoSetStepType.AutoSetStepRGBShow;
                    break;

                case AutoSetStepType.AutoSetStepRGBShow:
                    nextStep = AutoSetStepType.AutoSetStepScanTypeShow;
                    break;

                case AutoSetStepType.AutoSetStepScanTypeShow:
                    nextStep = AutoSetStepType.AutoSetStepLaunch;
                    break;
            }

            return true;
        }

        /// <summary>
        /// 从界面设置智能设置类型
        /// </summary>
        /// <param name="isChecked">是否勾选智能设置</param>
        /// <returns>智能设置类型</returns>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            return isChecked ? SmartSetRunMode.SMART : SmartSetRunMode.SMART_DISABLE;
        }

        /// <summary>
        /// 填充参数布局扫描板属性表的默认值：参数布局SCANBOARDProperty的默认设置
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <param name="scanBdProp">根据自动设置参数计算的屏体参数表</param>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Only some of these param values reach the board; scanType and repeatTimes feed the
            // blank time, while the module scan type and OE polarity below are fixed rather than
            // taken from param.
            int dataGroupInByte = param.SerialColorNum;
            int totalDotInDataGroup = param.SerialDotsNumPerColor;

            int pixelColsInModule = param.PixColsInMod;
            int pixelRowsInModule = param.PixRowsInMod;
            int dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            int scannerLoadColumn = param.ScannerLoadColumn;
            int scannerLoadRow = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            byte driverNumPerColor = (byte)param.DriverNumPerColor;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarity = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion moduleCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.MBI515xDhT = 30;
            
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.RIGHT_TO_LEFT_DIRECTION;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixelColsInModule;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixelRowsInModule;

            // 默认：16扫
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16;
            // OE polarity is always set to negative here, whatever param.OEPolarityType holds.
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_POLARITY_NEGATIVE;
            scanBdProp.StandardLedModuleProp.DecType = decType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            
            scanBdProp.StandardLedModuleProp.DataGroup = (byte)dataGroup;
            CustomTransform.IntToDataGroupSequence(0x76543210,
                                                   ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            // Module counts come from the scanner load. Width, Height, PhysicalDataGroupNum,
            // ShiftUnitNum, TotalPointInTable and PointNumberPerDriver get initial values here,
            // which FileAutoStepScanTypeScanBoardPropContent recomputes from the module counts and
            // pixel sizes.
            scanBdProp.ModuleCols  = scannerLoadColumn;
            scanBdProp.ModuleRows = scannerLoadRow;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            
            scanBdProp.ModCascadeType = moduleCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;

            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal_Cabinet;
            scanBdProp.BrightPriorityMode = PriorityMode.AutoSet;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.DriverFucntion = 35;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 14;
            scanBdProp.GrayMode = GrayModeType.NORMAL_MODE;
            scanBdProp.RefNumPerVs = 18;
            // Blank time uses the decode type and scan type from param, not the SCAN_16 set above;
            // it is 25 unless a serial decoder's default is larger.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanType, repeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 145;
            scanBdProp.LatDelay = 0;
            scanBdProp.IsLightFrom1stGray = true;
            scanBdProp.ShiftUnitNum = 304;

            // Coupled drive gets a fixed logical shift count of 512. Other drive types copy the
            // 304 physical shift units just set, so this must follow the ShiftUnitNum assignment.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Coupled)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.TotalUnitNum = 312;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 3;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            
            // Clearing first leaves every sub-field part except the first at zero.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            
            // Every data group is set to control 16 rows, matching the fixed 16-scan default.
            int length = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, length);
            for (int i = 0; i < length; ++i)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            
            scanBdProp.TotalGclkUnitNumPerScan = 153;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.THIRD_PART;

            // The ABCD code defaults to one constant and is replaced by another for the 133
            // decoder; the choice reads the DecType copied from param above.
            ulong abcdCode = 0xFEDCBA9876543210UL;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_133)
            {
                abcdCode = 0x7BDE7BDE7BDE7BDEUL;
            }
            CustomTransform.IntToABCDCode(abcdCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            //新交叉码地址---01:133;10:595x;20:5958d
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_133)
            {
                // For the 133 decoder the loop runs (int)ScanType/4 times and writes four bytes
                // per pass, so it covers the same byte range as the per-index fill in the else
                // branch whenever that value is a multiple of four.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; ++i)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 0x0e;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 0x0d;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 0x0b;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 0x07;
                }
            }
            else
            {
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; ++i)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);

            scanBdProp.IsSymmetricalOutputMode = false;
            // Every fifth entry starting at index 0 gets 2047 and the rest get 0; for a 16-entry
            // row-major 4x4 matrix that is indexes 0, 5, 10 and 15, the diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            ushort thresholdValue = 0;
            scanBdProp.RedNoCorrectionThreshold = thresholdValue;
            scanBdProp.GreenNoCorrectionThreshold = thresholdValue;
            scanBdProp.BlueNoCorrectionThreshold = thresholdValue;
            scanBdProp.VirRedNoCorrectionThreshold = thresholdValue;
            ushort attenuationValue = 1883;
            scanBdProp.RedNoCorrectionAttenuation = attenuationValue;
            scanBdProp.GreenNoCorrectionAttenuation = attenuationValue;
            scanBdProp.BlueNoCorrectionAttenuation = attenuationValue;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuationValue;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = default(LowGrayQueryMode);
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;

            // The swap table starts with each group mapped to itself, and GroupSwapEnable stays
            // off.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            ///////////////////////////////////////
            scanBdProp.StandardLedModuleProp.SerialColorNum = (byte)dataGroupInByte;
            // The byte casts keep only the low eight bits of the param values, so a count of 260
            // would be stored as 4.
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = (byte)totalDotInDataGroup;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_0;
            scanBdProp.IsOpen5958Exchange = false;
            //目前暂时不立即将DE模式写入芯片
            scanBdProp.OperatingMode = ChipOperatingMode.Normal_Mode;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.OEOpenTimeThreeEightOfOneRefreshCycle;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.MinusSixtyToSixtyFiveDegreeCentigrade;

            scanBdProp.RedSpeedType = DriverCurrentSpeedType.ModerateCurrent;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.ModerateCurrent;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.ModerateCurrent;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            scanBdProp.FirstGclkScanAdjust = 16;
            scanBdProp.RegGroupCnt = 4;
            scanBdProp.DataHighLow = true;
            scanBdProp.DrivedDclkModeContinuation = 1;

            // Attaches a fresh CFD325A extended property; the point-distribute step later casts
            // ChipPropey back to that type to push the scan type, gray depth and sub-field count
            // into it.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // Gains come only from a chip property implementing ICurrentGainChip; then all four
            // color gains take the gain range it reports, and its step and brightness outputs are
            // not stored.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int gainOneStep;
                int gainRange;
                float brightness;
                ((ICurrentGainChip)scanBdProp.ChipPropey).GetDefaultGain(out gainOneStep, out gainRange, out brightness);
                scanBdProp.RedGain = gainRange;
                scanBdProp.GreenGain = gainRange;
                scanBdProp.BlueGain = gainRange;
                scanBdProp.VRedGain = gainRange;
            }

            return true;
        }
        /// <summary>
        /// 获取芯片个性属性类
        /// </summary>
        /// <returns>芯片个性属性类</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Builds a new extended property on each call, loads its register defaults, then
            // applies the 16-scan type and advanced mode on top of them.
            ChipCFD325ARGBVExtendProperty chipPropey = new ChipCFD325ARGBVExtendProperty();
            chipPropey.SetChipRegisterDefaultValue();
            chipPropey.ScanType = (byte)ScanType.SCAN_16;
            chipPropey.IsAdvancedMode = true;
            return chipPropey;
        }

        /// <summary>
        /// 设置自动设置中数据组默认值显示最高值
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <param name="showHigh">数据组显示最高值</param>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The data group, irregular data group and RGB pages all cap their display at 16,
            // while the scan type page caps at SCAN_1.
            showHigh = 16;

            return true;
        }

        /// <summary>
        /// 设置不规则模组数据组自动设置默认显示最高值
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <param name="showHigh">数据组显示最高值</param>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 16;

            return true;
        }

        /// <summary>
        /// 设置RGB颜色属性显示最高值
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <param name="showHigh">RGB颜色属性显示最高值</param>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 16;

            return true;
        }

        /// <summary>
        /// 设置扫描类型默认显示的最高值
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <param name="showHigh">扫描类型默认显示的最高值</param>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = (int)ScanType.SCAN_1;

            return true;
        }

        /// <summary>
        /// 判断是否支持的扫描类型
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <returns>支持的扫描类型返回true，不支持返回false</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Accepted exactly when the param scan type is among the values GetSupportScanType
            // returns.
            ScanType scanType = param.ScanType;

            if (GetSupportScanType().Contains(scanType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取芯片支持扫描类型
        /// </summary>
        /// <returns>支持扫描类型</returns>
        private List<ScanType> GetSupportScanType()
        {
            // Walks every integer from SCAN_1's value to SCAN_16's value inclusive and keeps those
            // that Enum.IsDefined recognises, so gaps in the enum are skipped; the list is rebuilt
            // on each call.
            List<int> scanTypeList = new List<int>();
            List<ScanType> supportScanTypeList;

            for (int i = (int)ScanType.SCAN_1; i <= (int)ScanType.SCAN_16; ++i)
            {
                scanTypeList.Add(i);
            }

            supportScanTypeList = new List<ScanType>();
            foreach (int type in scanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), type))
                {
                    supportScanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), type.ToString()));
                }//if
            }//foreach

            return supportScanTypeList;
        }

        /// <summary>
        /// 填充参数布局扫描类型的扫描板属性：参数布局SCANBOARDProperty扫描类型的设置
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <param name="scanBdProp">根据自动设置参数计算的屏体参数表</param>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Reads module counts, pixel sizes, DataGroup, drive type and SerialColorNum back from
            // scanBdProp, so these must already be filled, as FillScanBdPropDefaultContent does.
            bool isNormalModule = param.IsNornalModule;
             ChipCFD325AInfo chipcfd325aInfo = new ChipCFD325AInfo();

            // The scan type enum is converted to its integer value and used as the scan count in
            // the points-per-table division below.
            int scanNum = Convert.ToInt32(param.ScanType);
            
            int channelNumPerChip = chipcfd325aInfo.ChannelNumPerChip;
            int driverNumInColor = param.DriverNumPerColor;
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // Horizontal cascade multiplies the module's data groups by module rows, vertical
            // cascade by module columns; for example, DataGroup 2 with 4 module rows in
            // left-to-right cascade gives 8 physical groups.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LEFT_TO_RIGHT || 
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.RIGHT_TO_LEFT)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNormalModule)
            {
                int pixelInModule = 0;
   
                // Normal modules spread their pixels over DataGroup times scan count; for example,
                // a 64x32 module with DataGroup 2 and a scan value of 16 gives 2048 / 32 = 64
                // points, with integer division dropping any remainder.
                int totalDataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanNum;
                pixelInModule = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pixelInModule / totalDataGroup;

            }
            else
            {
                // Other modules use channels per chip times drivers per color; under XShare with a
                // nonzero SerialColorNum that product is divided by it, so 16 channels, 6 drivers
                // and 3 serial colors would give 96 / 3 = 32.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumInColor;

                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.XShare && 
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumInColor /
                                                                         scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            
            // Shift units run along the cascade: points per table times module columns for
            // horizontal cascade, times module rows otherwise; for example, 64 points over 4
            // columns gives 256.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LEFT_TO_RIGHT ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.RIGHT_TO_LEFT)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
           
            // Under XShare the per-color count is saved as PointNumberPerDriver and
            // LogicalShiftUnitNum before ShiftUnitNum is multiplied by SerialColorNum, so 256 with
            // 3 serial colors becomes 768 physical units. Other drive types keep the
            // LogicalShiftUnitNum set by the defaults.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.XShare)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            else
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            }
            //实际和逻辑数据组的换算
           scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

           return true;
        }
        

        /// <summary>
        /// 填充完成参数布局扫描类型的扫描板属性函数：参数布局SCANBOARDProperty特殊处理
        /// 处理智能模式和多组串行的个别参数
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <param name="scanBdProp">根据自动设置参数计算的屏体参数表</param>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            // The address extension always comes from param, replacing the zero set in
            // FillScanBdPropDefaultContent.
            scanBdProp.AddrExtend = addrExtend;
            // Serial decoders get their blank time recomputed from the board's current scan type
            // and SerialDecodeRepeatTimes; unlike GetDefaultBlinkTime, no floor of 25 is applied
            // here.
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                ScanType scantype = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan =
                    CustomTransform.GetSerialDecodeDefalutBlankTime(scantype, scanBdProp.SerialDecodeRepeatTimes);              
            }

            return true;
        }

        /// <summary>
        /// 布局-设置扫描板默认参数
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="scanBdProp">布局扫描板属性</param>
        /// <returns>成功为true，失败为false</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            scanBdProp.GrayMode = GrayModeType.NORMAL_MODE;
            scanBdProp.GrayRealize = GrayRealizeType.DataSubfield_CtrlPWM;

            // UpdateParameters computes the capability figures for this board and field rate;
            // TotalUnitNumPerSubField is read right after the first call.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int MinRefreshBlankTV = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int ShiftUnitNum = scanBdProp.ShiftUnitNum;
            // When the unit count per sub-field does not exceed the shift units, the board drops
            // to one refresh per vertical sync and the capability is recomputed at 60.
            // LightTimePerSubField below is then read from the recomputed figures, while
            // MinRefreshBlankTV keeps the value from the first call.
            if (MinRefreshBlankTV <= ShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60.0f);
            }
            // The CFD325A extended property receives the board's scan type, gray depth and
            // sub-field count, with GCLK multi-rate and double line turned off.
            if (scanBdProp.ChipPropey is ChipCFD325ARGBVExtendProperty)
            {
                ((ChipCFD325ARGBVExtendProperty)(scanBdProp.ChipPropey)).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;    //将扫描类型传做个性化
                ((ChipCFD325ARGBVExtendProperty)(scanBdProp.ChipPropey)).GrayDepth = scanBdProp.GrayDepth;
                ((ChipCFD325ARGBVExtendProperty)(scanBdProp.ChipPropey)).SubField = (byte)scanBdProp.SubFields;
                ((ChipCFD325ARGBVExtendProperty)(scanBdProp.ChipPropey)).EnGCLKMutiRate = false;
                ((ChipCFD325ARGBVExtendProperty)(scanBdProp.ChipPropey)).GclkDoubleLine = false;
            }

            List<byte> MinLightPerSubField;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery,
                  scanBdProp.GrayRealize,
                  scanBdProp.GrayDepth,
                  scanBdProp.GrayMode,
                  scanBdProp.SubFields,
                  out MinLightPerSubField);

            int lightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            // The OE table is written to the temporary OE file path using the gray settings and
            // the SubFields value current at this point, before SubFields is reset below.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery,
                                            scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            scanBdProp.TotalUnitNum = MinRefreshBlankTV;
            scanBdProp.LightTime = lightTime;

            //点亮周期修改为256；IC允许修改DE；和硬件再次商定点亮周期可以为任意值
            scanBdProp.SubFields = 8;
            // SubFields and the first sub-field part are set back to 8 and 16 only after the OE
            // table has been produced.
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        /// 设置布局做点时的逻辑点数
        /// </summary>
        /// <param name="param">自动设置的全部参数</param>
        /// <param name="TotalPointInTable">做点表中的总点数</param>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Normal modules take the point count already held in param; others use channels per
            // chip times drivers per color, the same product
            // FileAutoStepScanTypeScanBoardPropContent uses before any XShare division.
            bool isNornalModule = param.IsNornalModule;
            ChipCFD325AInfo chipcfd325aInfo = new ChipCFD325AInfo();

            //当前只有标准模组和用做点方式可获取到插入点。
            if (isNornalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {

                TotalPointInTable = chipcfd325aInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }

            return true;
        }

        /// <summary>
        /// 获取特殊处理场合数据包DELAY的确定
        /// </summary>
        /// <param name="scanParamList">扫描参数发送命令</param>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Returns a new list holding one register write on each call: a single zero byte to
            // the address pair 0x0200/0x0104, with a 1000 ms delay attached to the command.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            RegisterAddress address = new RegisterAddress
            {
                HightAddress = 0x0200,
                LowAddress = 0x0104
            };
            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[]
                                                  {

                                                      0x00
                                                  }
            });
            return true;
        }
        /// <summary>
        /// 遮罩时间，default=25 通信的时候只有主卡是不需要改变；如果带从卡，从卡需要增加遮罩时间
        /// 与固件确定、此遮罩时间如果要修改，请先与固件确认
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Starts at 25 and, for serial decoders, takes the serial default only if it is
            // larger; for example, a serial default of 18 still gives 25, while 40 gives 40.
            int blankUnitNum = 25;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankUnitNum = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankUnitNum = Math.Max(blankUnitNum, 25);
            }

            return blankUnitNum;
        }
    }
}
