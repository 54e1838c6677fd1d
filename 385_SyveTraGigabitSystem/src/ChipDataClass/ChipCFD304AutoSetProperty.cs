/*
 * Supplies the CFD304 chip's auto-set behaviour: the order of wizard steps, a full set of default
 * scan-board values, per-step recalculation of geometry and timing, and one register package sent
 * on entering point distribution. FillScanBdPropDefaultContent fills a ScanBoardProperty with
 * fixed defaults plus values from AutoSetParam, and attaches a ChipCFD304RGBVExtendProperty as
 * ChipPropey, which later code reads back. FileAutoStepScanTypeScanBoardPropContent recomputes
 * size, data groups and shift units from the module counts.
 * SetAutoStepPointDistributeScanBoardDefaultParam derives units and light time per sub-field
 * through param.ChipInfo.ScanBdCap. FileEndAutoStepScanTypeScanBoardPropContent applies the
 * address extension and serial-decode blanking. Every bool-returning override reports true on
 * every path except IsSupportScanType.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using RegisterAddress = SyveTra.GigabitSystem.Common.RegisterAddress;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD304AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否使用最新的模组类型（第二种接线方式）
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 获取得到非穿透模式的速度大于多少才使用额外寄存器
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE { get { return 22; } }

        #region "属性"
        #region [Property]ChipType

        /// <summary>
        /// 芯片ID
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return new ChipType((UInt16)Common.ChipTypeEnum.CFD304);
            }
        }

        #endregion

        #endregion

        #region "use"
        public ChipCFD304AutoSetProperty()
        {

        }

        #endregion

        #region [EventHandler]生成下一步步骤的事件
        /// <summary>
        /// 生成下一步步骤的事件
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Preset before the switch so the out parameter is assigned on every path;
            // PointDistribute and any step not listed below keep this value.
            nextStep = AutoSetStepType.EstablishConnect;

            switch (curStep)
            {
                // Steps advance in one fixed chain: StepHome, ScanType, ModuleType, DataGroup,
                // ColorSequence, Color, PointDistribute.
                case AutoSetStepType.StepHome:
                    nextStep = AutoSetStepType.ScanType;
                    break;
                case AutoSetStepType.ScanType:
                    nextStep = AutoSetStepType.ModuleType;
                    break;
                case AutoSetStepType.ModuleType:
                    nextStep = AutoSetStepType.DataGroup;
                    break;
                case AutoSetStepType.DataGroup:
                    nextStep = AutoSetStepType.ColorSequence;
                    break;
                case AutoSetStepType.ColorSequence:
                    nextStep = AutoSetStepType.Color;
                    break;
                case AutoSetStepType.Color:
                    nextStep = AutoSetStepType.PointDistribute;
                    break;
                case AutoSetStepType.PointDistribute:
                    break;
                default:
                    break;
            }

            // Returns true for every input, unknown steps included.
            return true;
        }

        #endregion

        #region [EventHandler]填充扫描板扫描盒缺省参数事件

        /// <summary>
        /// 填充扫描板扫描盒缺省参数事件
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // ChipPropey is assigned before any other field because GetGclkNumPerScan later casts
            // it to ChipCFD304RGBVExtendProperty, the type GetChipExtendProperty returns.
            ChipCFD304Caculator caculator = new ChipCFD304Caculator();
            //芯片扩展
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // scanType and repeatTimes only feed the blanking-time default further down; the other
            // copied values are written straight into scanBdProp.
            byte serialColorNum = param.SerialColorNum;//串行数据解码的串数
            //extern显示设置
            #region "make panel default disable"
            byte moduleCol = param.PixColsInMod;
            byte moduleRow = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            int scanCol = param.ScannerLoadColumn;
            int scanRow = param.ScannerLoadRow;
            bool isNegationGhost = param.IsGhostSignalNegation;
            ScreenDriveType screenDrive = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            DecodeType _DecodeType = param.DecodeType;
            ModuleCascadeDiretion _ModuleCascadeDiretion = param.ModCascadeType;
            DataGroupOutPutMode _DataGroupOutPutType = param.DataGroupOutPutType;
            // Enhancement options named for other driver chip families are switched off or set to
            // fixed values here.
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.MBI515xDhT = 30;

            // Overall brightness and the four colour channels, virtual red included, all start at
            // 255.
            scanBdProp.GammaValue = 28;             //灰度等级
            scanBdProp.Brightness = 255;             //总亮度
            scanBdProp.RedBright = 255;                //红色亮度
            scanBdProp.GreenBright = 255;              //绿色亮度
            scanBdProp.BlueBright = 255;               //蓝色亮度
            scanBdProp.VRedBright = 255;               //虚拟红亮度

            #endregion

            #region "panel"
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDrive;     //屏体类型

            scanBdProp.DclkHighRatio = 50;        //高电平时间占整个周期时间的百分比

            #region "彩屏模组特定参数"
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftToRight;     //数据流方向
            scanBdProp.StandardLedModuleProp.ModulePixelCols = moduleCol;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = moduleRow;
            // Scan type is forced to S1 whatever param.ScanType holds; S1 is also the only value
            // IsSupportScanType accepts.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.S1;           //扫描方式
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Positive;  //OE有效电平极性
            scanBdProp.StandardLedModuleProp.DecType = _DecodeType;  //串行译码方式
            scanBdProp.SerialDecodeRepeatTimes = param.EnterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup; ; //数据组个数
            // CustomTransform.IntToDataGroupSequence unpacks this value into the DataGroupSequence
            // array in place.
            uint dataGroupSequenceValue = 1985229328;
            CustomTransform.IntToDataGroupSequence(dataGroupSequenceValue, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);//数据组排序
            // FileAutoStepScanTypeScanBoardPropContent later multiplies these module counts by the
            // module pixel size to replace Width and Height.
            scanBdProp.ModuleCols = scanCol;
            scanBdProp.ModuleRows = scanRow;

            // Width, Height, PhysicalDataGroupNum, TotalPointInTable and PointNumberPerDriver are
            // fixed starting values that FileAutoStepScanTypeScanBoardPropContent recalculates
            // from the module counts.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = _ModuleCascadeDiretion;
            scanBdProp.DataGroupOutPutType = _DataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isNegationGhost;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.None;
            scanBdProp.BrightPriorityMode = PriorityMode.Flicker_Priority;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.DriverFucntion = 7;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            #endregion
            #endregion

            #region "显示"

            // The calculator receives scanBdProp once the module fields above are filled, and runs
            // before GetGclkNumPerScan reads from it.
            caculator.UpdateCalParameters(scanBdProp, 20f);

            #region "帧率60Hz"
            // The cast succeeds because ChipPropey was set from GetChipExtendProperty at the top
            // of this method; the result is narrowed to ushort.
            scanBdProp.GclkNumPerScan = (ushort)caculator.GetGclkNumPerScan(scanBdProp.ChipPropey as ChipCFD304RGBVExtendProperty);
            scanBdProp.RefNumPerVs = 512;
            scanBdProp.GrayDepth = 16;                      //灰度等级(即GrayLevel)
            scanBdProp.GrayMode = GrayModeType.Segment;     //已使用

            // A serial decode type gets the serial default raised to at least 25; any other decode
            // type gets 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(_DecodeType, scanType, repeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LatDelay = 0;
            scanBdProp.IsLightFrom1stGray = true;

            // Direct drive uses 512 logical shift units against 768 physical ones; every other
            // drive type keeps both at 768.
            scanBdProp.ShiftUnitNum = 768;
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Direct)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.TotalUnitNum = 768;
            scanBdProp.LightTimeRatio = 100;   //100%
            scanBdProp.LightTime = 25000;     //ns
            scanBdProp.DclkUnitCycle = 16;
            scanBdProp.DclkPhase = 3;
            scanBdProp.DclkHigh = 8;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 1;              //已使用

            // Every sub-field part is zeroed before the first is set to 16, equal to GrayDepth, so
            // with SubFields at 1 no other part holds a value.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            // Every row-control entry gets 16, whatever the array length.
            int RowsCtrlByDataGroupLength = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, RowsCtrlByDataGroupLength);
            for (int i = 0; i < RowsCtrlByDataGroupLength; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.ChipInside;


            #endregion


            // The packed ABCD scan table depends on decode type: Decode_518 uses a second value,
            // and CustomTransform.IntToABCDCode unpacks whichever one was chosen into
            // ScanABCDCode.
            UInt64 scanTableValue = 18364758544493064720;
            if (scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.Decode_518)
            {
                scanTableValue = 8925707706986036190;
            }

            CustomTransform.IntToABCDCode(scanTableValue, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // For Decode_518, NewScanABCDCode is filled in blocks of 14, 13, 11, 7, one block per
            // four scan lines; integer division means a scan type whose integer value is below 4
            // writes nothing.
            if (scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.Decode_518)
            {
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                // Other decode types get the identity sequence 0, 1, 2 and so on, up to the scan
                // type's integer value minus one.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }

            // CustomTransform.ByteToRGBCode unpacks this byte into the RGBCode array.
            byte rgbCode = 228;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);
            scanBdProp.IsSymmetricalOutputMode = false;
            // Every fifth entry, starting at index 0, gets 0x7ff and all others get 0; with 16
            // entries this sets indices 0, 5, 10 and 15.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            // All four colour channels share a zero no-correction threshold and the same
            // attenuation value.
            UInt16 threshold = 0;
            scanBdProp.RedNoCorrectionThreshold = threshold;
            scanBdProp.GreenNoCorrectionThreshold = threshold;
            scanBdProp.BlueNoCorrectionThreshold = threshold;
            scanBdProp.VirRedNoCorrectionThreshold = threshold;
            UInt16 attenuationNum = 1883;
            scanBdProp.RedNoCorrectionAttenuation = attenuationNum;
            scanBdProp.GreenNoCorrectionAttenuation = attenuationNum;
            scanBdProp.BlueNoCorrectionAttenuation = attenuationNum;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuationNum;
            scanBdProp.CtrlEndPoint = 20;                //行交换点
            scanBdProp.LowGrayCompensation = 0;            //低灰补偿
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Strong;              //低灰查询方式
            scanBdProp.AddrExtend = 0;                   //地址扩展
            scanBdProp.TwentyDataGroupEnable = false;

            scanBdProp.GroupSwapEnable = false;

            // The swap table is the identity mapping, with entry i holding i, while
            // GroupSwapEnable stays false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            #endregion

            #region "colorSequence"

            //colorSequence panel
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;  //串行数据解码的串数
            // Takes GrayDepth, set to 16 earlier in this method, so this line has to stay after
            // that assignment.
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = scanBdProp.GrayDepth;  //每种颜色对应的像素个数  
            // Goes through the same ByteToRGBCode unpacking as rgbCode, this time into
            // SerialRGBCode.
            byte serialRGBCode = 6;  //RGB串行解码的顺序
            CustomTransform.ByteToRGBCode(serialRGBCode, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            #endregion

            #region "others"
            // Chip mode, rotation, current rise time and range, and the high current speed for
            // each colour are all fixed; none of them depend on param.
            scanBdProp.CabinetRotateAngle = RotateAngle.RototeAngle270;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.CFD304_MODE3;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Cfg_300ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Cfg_15CH;

            scanBdProp.RedSpeedType = DriverCurrentSpeedType.High;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.High;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.High;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.FirstGclkScanAdjust = 16;
            #region "电流参数"
            // Applied only when ChipPropey implements ICurrentGainChip; the chip's default gain is
            // narrowed to a byte and given to all four colour gains.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip currentChip = scanBdProp.ChipPropey as ICurrentGainChip;
                int maxGain, defaultGain;
                float currentRange;
                currentChip.GetDefaultGain(out maxGain, out defaultGain, out currentRange);
                scanBdProp.RedGain = (byte)defaultGain;
                scanBdProp.GreenGain = (byte)defaultGain;
                scanBdProp.BlueGain = (byte)defaultGain;
                scanBdProp.VRedGain = (byte)defaultGain;
            }
            #endregion
            #endregion

            return true;
        }

        #endregion

        /// <summary>
        /// Builds the extension property attached as ChipPropey. SetChipRegisterDefaultValue runs
        /// first, so the assignments after it replace those defaults. GrayDepth starts at 0 and is
        /// rewritten by SetAutoStepPointDistributeScanBoardDefaultParam.
        /// </summary>
        ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipCFD304RGBVExtendProperty extendProperty = new ChipCFD304RGBVExtendProperty();
            extendProperty.SetChipRegisterDefaultValue();
            extendProperty.SubFieldWaitTime = 0xff;
            extendProperty.SubField = 1;
            extendProperty.GrayTime = 3;
            extendProperty.GrayDepth = 0;

            extendProperty.IsAdvancedMode = true;
            return extendProperty;
        }

        #region [overroad]设置步骤的参数显示以及过滤

        /// <summary>
        /// 设置自动步骤数据组描述界面中显示和隐藏
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Always reports 1 and true; the irregular, RGB and scan-type variants below all
            // delegate here, so changing this value changes all four.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 非规则设置步骤的数据组情况
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设置自动步骤颜色描述界面中显示和隐藏
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 设置自动步骤扫描描述界面中显示和隐藏
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        #endregion

        #region [Overroad]设置参数是否此芯片支持

        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Only S1 is accepted; every other scan type returns false.
            ScanType scanType = param.ScanType;
            List<ScanType> list = new List<ScanType>() { ScanType.S1 };
            if (list.Contains(scanType))
            {
                return true;
            }
            return false;
        }
        #region "光点分布"

        /// <summary>
        /// 在自动配置界面中设置芯片扫描板参数显示
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Geometry is recomputed from the module counts and pixel sizes already in scanBdProp;
            // param supplies only the module kind, the scan type and the drivers per colour.
            bool IsNornalModule = param.IsNornalModule;
            ChipCFD304Info chipInfo = new ChipCFD304Info();
            int scanTypeNum = Convert.ToInt32(param.ScanType);
            int driversOneChipContainLabel = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
 
            // Example: 4 module columns of 32 pixels give a Width of 128; each product is cast to
            // UInt16.
            scanBdProp.Width = (UInt16)(scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols);
            scanBdProp.Height = (UInt16)(scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows);
            // For LeftAndRight or LeftToRight cascade the data groups are multiplied by module
            // rows, otherwise by module columns; for example, DataGroup 2 with 3 rows gives 6.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftAndRight ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight)
            {
                scanBdProp.PhysicalDataGroupNum = (byte)(scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows);
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = (byte)(scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols);
            }
            // A normal module divides its pixel count by DataGroup times the scan count, using
            // integer division. For example, 32 by 16 is 512 pixels, and DataGroup 4 with a scan
            // count of 8 gives 512 / 32 = 16. A zero DataGroup or scan count throws
            // DivideByZeroException.
            if (IsNornalModule)
            {//正常模块
                int driversPerRow = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeNum;
                int pixelNumberPerModule = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = (UInt16)(pixelNumberPerModule / driversPerRow);
            }
            else
            {
                // Other modules use channels per chip times drivers per colour, divided by
                // SerialColorNum for serial drive when that count is nonzero. For example, 16
                // channels and 2 drivers give 32, or 10 with 3 serial colours.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = (UInt16)(driversOneChipContainLabel * driverNumPerColor);
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (UInt16)(driversOneChipContainLabel * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum);
                }
            }

            // Shift units scale TotalPointInTable by the cascade length: module columns for
            // LeftAndRight or LeftToRight, module rows otherwise.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftAndRight ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight)
            {
                scanBdProp.ShiftUnitNum = (UInt16)(scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols);
            }
            else
            {
                scanBdProp.ShiftUnitNum = (UInt16)(scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows);
            }
            // For serial drive, PointNumberPerDriver and LogicalShiftUnitNum keep the per-colour
            // count before ShiftUnitNum is multiplied by SerialColorNum; for example, 64 stays
            // logical and 192 becomes physical with 3 colours. Other drive types leave
            // LogicalShiftUnitNum untouched.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = (UInt16)(scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum);
            }
            else
            {
                scanBdProp.PointNumberPerDriver = (UInt16)(scanBdProp.ShiftUnitNum);
            }
            // Receives the whole property, so it is called after every field above has been
            // updated.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }
        #endregion
        /// <summary>
        /// 每个步骤处理结束之后的添加特定参数扫描板参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // AddrExtend is copied from param every time; for serial decode types the blanking
            // time is reset to the serial default, without the minimum of 25 that
            // GetDefaultBlinkTime applies.
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;
            DecodeType _DecodeType = scanBdProp.StandardLedModuleProp.DecType;
            bool isSerialDecode = CustomTransform.IsSerialDecode(_DecodeType);
            if (isSerialDecode)
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }

        #endregion

        #region "扫描芯片TotalPointInTable  跨芯片情况"
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // ScanBdCap is updated with the user's field rate after gray mode and gray realisation
            // are set, and its total units per sub-field are then compared with the current shift
            // units.
            float fieldRate = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.Segment;
            scanBdProp.GrayRealize = GrayRealizeType.VPWM_Speed;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            // If one sub-field's units do not exceed the shift units, it drops to one refresh per
            // VS and recomputes at 60. TotalUnitNum and LightTime below are both read after this
            // recompute.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // The extension's GrayDepth stores 16 minus the board gray depth; for example, 16
            // gives 0 and 14 gives 2.
            if (scanBdProp.ChipPropey is SyveTra.GigabitSystem.ChipDataClass.ChipCFD304RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipCFD304RGBVExtendProperty).GrayDepth = (byte)(16 - scanBdProp.GrayDepth);
            }
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            scanBdProp.TotalUnitNum = (ushort)totalUnitNumPerSubField;
            scanBdProp.LightTime = lightTimePerSubField;
            // The first sub-field part is set back to 16.
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        /// Uses the same split as the table-point calculation in
        /// FileAutoStepScanTypeScanBoardPropContent, except that a normal module takes
        /// param.TotalPointInTable directly and the other case never divides by the serial colour
        /// count.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool IsNornalModule = param.IsNornalModule;
            ChipCFD304Info chipInfo = new ChipCFD304Info();
            if (IsNornalModule)
            {//正常模块
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {//平分模块
                TotalPointInTable = chipInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }
            return true;
        }
        #endregion
       

        /// <summary>
        ///  获取进入点分时的需要发送特殊的寄存器要求
        /// </summary>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Produces one command to address 0x200 / 0x104 carrying a single zero byte, since new
            // byte arrays start zeroed, with a 1000 ms delay.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress address = new RegisterAddress();
            address.HightAddress = 0x200;
            address.LowAddress = 0x104;
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });

            return true;
        }


        #region "其他"
        /// <summary>
        /// 获取默认的消影时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types use 25; serial ones take the serial default but never less
            // than 25, so 10 becomes 25 and 40 stays 40.
            int time = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                time = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                time = Math.Max(time, 25);
            }
            return time;
        }
        #endregion
    }
}
