/*
 * Fills and adjusts ScanBoardProperty defaults for the HS3257 chip during the auto-set flow, and
 * is exported through MEF as a ChipAutoSetFactoryBase. GetNextStep orders the steps: scan type,
 * DG, DADD1, DADD2, then point distribution. Each step's method writes or reworks fields on the
 * same ScanBoardProperty, which is passed by ref. FillScanBdPropDefaultContent lays down the
 * baseline, and later steps read fields it sets, such as ModCascadeType, DataGroup,
 * ScreenDriveType and SerialColorNum, so those must hold valid values before the scan type step
 * runs. The point-distribution step uses the capability object on param.ChipInfo to turn the
 * current ShiftUnitNum and field rate into TotalUnitNum.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    #region 自动设置属性的内部实现,每款Chip要重新实现
    /// <summary>
    /// ChipHS3257AutoSetProperty:这里只实现那些每款Chip共有但因实现方法和逻辑有差异的部分
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipHS3257AutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        #region  重载基类接口或函数

        /// <summary>
        /// Fixed to true for the HS3257; no input changes it.
        /// </summary>
        public override bool IsUseNewModule { get { return true; } }

        /// <summary>
        /// 获取扫描设置地址属性时,ED寄存器的最小的OE值;匹配行消颤使用,默认使用0;
        /// 此值就是根据列消颤发现问题时,增加这个OE消除红点问题
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
                {
                // 3257 使用OE22;
                return 22; // 的最小值小于这个值会出问题
            }
        }

        /// <summary>
        /// 芯片的类型,我们自动设置需要每款Chip实现
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.CHIP_HS3257; }
        }

        /// <summary>
        /// 获取芯片的库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 构造函数,目的:调用父类的构造函数
        /// </summary>
        public ChipHS3257AutoSetProperty()
            : base()
        {          
        }

        /// <summary>
        /// 设置下一步
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">要执行的下一个步骤</param>
        /// <returns>成功返回true，没有成功返回false</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // END is the default, so POINTDISTRIBUTE, END and any step not listed below all map to
            // END.
            nextStep = AutoSetStepType.END;

            // Chain: NONE or DECODE -> SCANTYPE -> DG -> DADD1 -> DADD2 -> POINTDISTRIBUTE. No
            // branch ever yields DECODE, so a flow entering at DECODE rejoins at SCANTYPE.
            switch (curStep)
            {
                case AutoSetStepType.NONE:
                    nextStep = AutoSetStepType.SCANTYPE;
                    break;
                case AutoSetStepType.DECODE:
                    nextStep = AutoSetStepType.SCANTYPE;
                    break;
                case AutoSetStepType.SCANTYPE:
                    nextStep = AutoSetStepType.DG;
                    break;
                case AutoSetStepType.DG:
                    nextStep = AutoSetStepType.DADD1;
                    break;
                case AutoSetStepType.DADD1:
                    nextStep = AutoSetStepType.DADD2;
                    break;
                case AutoSetStepType.DADD2:
                    nextStep = AutoSetStepType.POINTDISTRIBUTE;
                    break;
            }

            // Returns true for every input, including unlisted steps, so callers detect the end of
            // the chain by nextStep being END and not by the return value.
            return true;
        }

        /// <summary>
        /// 根据选项设置SmartSet的处理模式
        /// </summary>
        /// <param name="isChecked">选项框的值</param>
        /// <returns></returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Always SEG, whatever isChecked holds.
            return SmartSetRunMode.SEG;
        }

        /// <summary>
        /// 填充扫描板属性每款显示卡都有特殊性而且还是不太一样
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Every input is copied out of param first. Most defaults below are fixed constants,
            // and only these values carry the caller's choices into scanBdProp.
            byte colorNum = param.SerialColorNum;
            byte serialDotsNum = param.SerialDotsNumPerColor;
            byte pixCols = param.PixColsInMod;
            byte pixRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int scannerLoadColumn = param.ScannerLoadColumn;
            int scannerLoadRow = param.ScannerLoadRow;
            bool isGhsonNageation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolariyType = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGropType = param.DataGroupOutPutType;

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0x0C;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.Enable18BitModel = false;

            scanBdProp.DclkHighRatio = 50;
            scanBdProp.LowAshCompensationOne5253 = 0x40;
            scanBdProp.LowAshCompensationTwo5253 = 0x40;
            scanBdProp.LowAshCompensationOne = 0x00;
            scanBdProp.LowAshCompensationTwo = 0x00;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftToRight;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRows;
            scanBdProp.BrightPriorityMode = (PriorityMode)0xff;
            scanBdProp.IsStarSwipPoint = false;
            // Entry 需要强制SERIAL 16 的方式
            scanBdProp.StandardLedModuleProp.ScanType = scanType;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SERIAL_16;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Plus;
            scanBdProp.StandardLedModuleProp.DecType = decType;
            scanBdProp.MaxGammaValue = 0xffff;

            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;

            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            uint IntDataGropSeqInfo = 0x76543210;
            CustomTransform.IntToDataGroupSequence(IntDataGropSeqInfo, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            // The board starts as a 1x1 module grid with a fixed 128x256 size. The scan type step
            // later recomputes Width and Height from the module counts and the module pixel
            // counts.
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            // Physical, logical and real data group counts all start at 16. The scan type step
            // recomputes PhysicalDataGroupNum, and the point-distribution step replaces
            // LogicalDataGroupNum.
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGropType;
            scanBdProp.IsGhostSignalNegation = isGhsonNageation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            // Both 128 values are recomputed in the scan type step, from the module geometry or
            // from the chip channel count.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.MODE_UNKNOWOK;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.RealPhysicalGroupNum = 16;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;                         //默认IsDExtendMode为false
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 16;
            scanBdProp.GrayMode = GrayModeType.MODE_LINEAR;
            scanBdProp.RefNumPerVs = 10;
            // Uses the scanType taken from param, not the SERIAL_16 written to the module property
            // above. For serial decoders the result is floored at 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanType, enterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 5;//五级译码中是表示的1.25us为单位的,而不是和寄存器那边一样以5.+(1～4us)为单位,用时详细参考wiki
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            // Only the DECODE_5_9 decoder gets LineBlankVoltage and StartScan values. For other
            // decoders these fields keep whatever scanBdProp already held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_5_9)             //是否进入9级译码  
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.GclkNumPerScan = 513;                //主显示消隐的设置   
            scanBdProp.LightTimeRatio = 100;      		    // light_time / gclk_unit_cycle - 11;
            scanBdProp.ShiftUnitNum = 320;                  // 进入能显示的range之后重新根据IC个数计算和设置一次
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SERIAL)    // 全彩屏占空比为  2级:1/8  4级:1/4  8级:1/2 ，Parrallel 和 SERIAL 是一样的 ，不同decode对应不同的占空比
            {
                // SERIAL screens get 32 * 3 * 16 = 1536 shift units instead of 320. The scan type
                // step later overwrites ShiftUnitNum from TotalPointInTable.
                scanBdProp.ShiftUnitNum = 32 * 3 * 16;
            }
            scanBdProp.TotalUnitNum = 325;
            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 47;
            scanBdProp.ICNumber = 20;
            // SubFieldPart is cleared so that only entry 0 holds a value (16). The
            // point-distribution step writes the same 16 into it again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            // Every entry of RowsCtrlByDataGroup ends up 16, across the array's full length.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length);
            for (int i = 0; i < scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 516;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.BIN_FILE_PATH_NAME;
            ulong ulABCDOfDecode = 0xFEDCBA9876543210;
            // Only DECODE_5_2 swaps in a different ABCD code word; every other decoder keeps the
            // default one.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_5_2)
            {
                ulABCDOfDecode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(ulABCDOfDecode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte rgbCode = 0xE4;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // NewScanABCDCode is replaced with a fresh array of MAX_SCAN_NEW entries holding 0, 1,
            // 2, ... in order, so any previous array is dropped, not overwritten.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;
            scanBdProp.IsSymmetricalOutputMode = false;
            // Indices divisible by 5 get 2047 and the rest get 0. For a 16-entry array that is 0,
            // 5, 10 and 15, the main diagonal of a 4x4 matrix read row by row.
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
            // A threshold of 0 and an attenuation of 1883 are applied alike to red, green, blue
            // and virtual red.
            UInt16 noCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThreshold;
            UInt16 noCorrectionAttenuation = 1883;
            int[] derivedNoCorAtt = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.CtrlEndPoint = 24;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.NONNEED_LOW_GARY_QUERY;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // GroupSwapInfo is reset to the identity order 0, 1, 2, ..., with GroupSwapEnable off.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = colorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNum;

            byte magicXXXrgbCode = 6;
            CustomTransform.ByteToRGBCode(magicXXXrgbCode, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Serial screens fix LogicalShiftUnitNum at 128. Other screens mirror ShiftUnitNum,
            // which is 320 at this point because the 1536 override applies only to SERIAL.
            if (screenDriveType == ScreenDriveType.SERIAL)
            {
                scanBdProp.LogicalShiftUnitNum = 128;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.CabinetRotateAngle = RotateAngle.ROTATE_000;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.UNKNOWN;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.MODE_1BLACK_SCAN;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.NINE_STAGE_100_PERCNET;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.TWO_250US;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.TWO_250US;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.TWO_250US;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            // The extension property is built from scanBdProp, so it is created only after every
            // field above has been set.
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp);

            return true;
        }

        /// <summary>
        /// 设置自动设置时每一步要更改的DataGroup
        /// </summary>
        /// <param name="param">输入参数</param>
        /// <param name="showHigh">高度值</param>
        /// <returns>一个逻辑层级的DG值,成功返回true,否则返回false</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Returns a fixed height of 64; the run mode and drive type read here do not change
            // it.
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenType = param.ScrDriveType;

            // 3257以bin_file_path方式直接考虑了行消颤问题, 故对Data group传进来的值64有时候需要乘2但bin文件内部已经考虑
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置自动设置时每一步要更改的DataGroup
        /// </summary>
        /// <param name="param">输入参数</param>
        /// <param name="showHigh">高度值</param>
        /// <returns>一个逻辑层级的DG值,成功返回true,否则返回false</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Same fixed 64 as the regular data group step.
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenType = param.ScrDriveType;

            // 3257以bin_file_path方式直接考虑了行消颤问题, 故对Data group传进来的值64有时候需要乘2但bin文件内部已经考虑
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置自动设置阶段RGB界面里的竖直线段高度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">输入竖直高度</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The RGB step also uses a fixed 64.
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenType = param.ScrDriveType;

            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置自动设置扫描时scantype界面里的竖直线段高度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">输入竖直高度</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan type step uses a height of 1, unlike the 64 used by the other steps.
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenType = param.ScrDriveType;

            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 判断扫描类型是否支持
        /// </summary>
        /// <param name="scanType">输入输出参数,用来判断该类型是否支持</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // A scan type is supported when its numeric value is one of the ScanType members in
            // 1..64. The list is rebuilt on each call.
            ScanType scanType = param.ScanType;
            List<ScanType> suppportScantype = GetSupportScanType();

            if (suppportScantype.Contains(scanType))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 填充扫描类型的属性
        /// </summary>
        /// <param name="param">传入的自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Reads the module geometry, cascade type and screen drive type that
            // FillScanBdPropDefaultContent wrote, so scanBdProp must already be filled.
            bool isNormalModule = param.IsNornalModule;              //是否正常模组
            ChipHS3257Info chipInfo = new ChipHS3257Info();
            // The enum's numeric value serves as the scan count in the per-table point division
            // below.
            int scanCnt = Convert.ToInt32(param.ScanType);
            int chipChannelNum = chipInfo.ChannelNumPerChip;
            int driverNumPDCLR = param.DriverNumPerColor;

            // Board size is module count times module pixels; e.g. 2 modules of 64 pixel columns
            // give Width 128.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //显卡的数据组个数为低128个点/显卡上数据组的线数, 低128个点 = 模组数据组数 * Scan
            //对于和模组上数据对应的真实的数据组个数, 需要根据模组级联方式和模组上数据组个数进行计算
            //行级联和混合级联是Data Group / 模组行数, 软件上认为扫描板的数据组数就是点的每个模组的数据个数;
            //物理数据组个数 = 低128个点 / 模组列数 * 模组行数 / 模组行数 = 模组的数据组数 * scanCnt;
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.STOP || scanBdProp.ModCascadeType == ModuleCascadeDiretion.STOP_V1_SYS)
            {
                // STOP cascades multiply the module's data groups by ModuleRows, all others by
                // ModuleCols; e.g. DataGroup 2 with 3 module rows gives 6 under STOP.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNormalModule)
            {
                int TotalPointInModule = 0;
                // Normal modules: points per table = module pixels / (data groups x scan count).
                // E.g. 64 x 32 = 2048 over 2 x 16 = 32 gives 64. DataGroup and the scan value must
                // be nonzero.
                int dataGroupAndScanCnt = scanBdProp.StandardLedModuleProp.DataGroup * scanCnt;
                TotalPointInModule = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = TotalPointInModule / dataGroupAndScanCnt;
            }
            else
            {
                // Irregular modules use channels per chip times drivers per color instead. On
                // SERIAL screens with a nonzero color count, that product is divided by the color
                // count with integer division; e.g. 64 over 3 colors gives 21.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipChannelNum * driverNumPDCLR;
                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SERIAL) && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (chipChannelNum * driverNumPDCLR) / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.STOP || scanBdProp.ModCascadeType == ModuleCascadeDiretion.STOP_V1_SYS)
            {
                // ShiftUnitNum is TotalPointInTable times ModuleCols for STOP cascades and times
                // ModuleRows otherwise. This is the opposite factor to the one used for the data
                // group count above.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;/* 列级联Module的列数*/
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SERIAL)
            {
                //SERIAL 屏实际不等于有16个点,需要分别赋值对应的值
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                // The per-driver and logical counts keep the single-color value, then ShiftUnitNum
                // is scaled by the color count. E.g. 64 points with 3 colors leave both at 64 and
                // set ShiftUnitNum to 192.
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            else
            {
                // Non-serial screens use ShiftUnitNum directly as points per driver and leave
                // LogicalShiftUnitNum as it was.
                scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            }
            return true;
        }

        /// <summary>
        /// 填充结束阶段扫描类型修改出来的属性,这里先这样设置,免得强制依赖CS架构，修改MCTRL寄存器
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;

            scanBdProp.AddrExtend = addrExtend;
            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            // Only serial decoders get a recomputed blank count, built from the scan type now on
            // the module property and the stored repeat times. Unlike the initial fill, no floor
            // of 25 is applied here.
            if (CustomTransform.IsSerialDecode(decType))
            {
                //如果是串行译码,那么空行数要根据不同的状态重新赋值为要求的空行数
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            //直接用常数16了
            scanBdProp.LogicalDataGroupNum = 16;
            return true;
        }

        /// <summary>
        /// 设置点分配阶段展示扫描板属性
        /// </summary>
        /// <param name="scanBdProp">扫描板属性,将设置之</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // FieldRate feeds the first capability update; the fallback pass below uses 60
            // instead.
            float vsFreq = param.FieldRate;

            // Gray settings are reset before the capability update, which receives the whole
            // property, so the update sees linear 16-bit, 8-subfield frame mode.
            scanBdProp.GrayDepth = 16;
            scanBdProp.SubFields = 8;
            scanBdProp.GrayMode = GrayModeType.MODE_LINEAR;
            scanBdProp.GrayRealize = GrayRealizeType.MODE_FRAME_SUBFILELD;

            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, vsFreq);
            int TotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            // ShiftUnitNum is read after the update, so it reflects any value the capability
            // object wrote back into the property.
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            scanBdProp.LogicalDataGroupNum = 16;
            // If the shift units don't fit one sub-field, set 30 references per VS and recompute
            // at 60 Hz, then read TotalUnitNumPerSubField again.
            if (shiftUnitNum >= TotalUnitNumPerSubField)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                TotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // TotalUnitNum takes the per-subfield unit count from whichever pass ran last.
            scanBdProp.TotalUnitNum = TotalUnitNumPerSubField;
            scanBdProp.SubFields = 8;
            scanBdProp.SubFieldPart[0] = 16;    //读写文件强依赖
            return true;
        }

        /// <summary>
        /// 设置点分配阶段每次换表配置的表点数
        /// </summary>
        /// <param name="param">被设置的参数</param>
        /// <param name="TotalPointInTable">总点数作为输入,要求设置之后作为输出</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNormalModule = param.IsNornalModule;            //是否正常模组
            ChipHS3257Info chipInfo = new ChipHS3257Info();
            // The value passed in is discarded; the result is always param.TotalPointInTable.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 填充点分配阶段需要设置的内容:换点次数与换点数
        /// </summary>
        /// <param name="param">输入的自动设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功返回true,否则返回false</returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Replaces the constant 16 written by earlier steps with the count CustomTransform
            // derives from the property's current data group settings.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }
        
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // No special packages exist for this chip: the list is null, and the false return
            // tells callers not to use it.
            scanParamList = null;
            return false;
        }
        #endregion

        #region 不需要外部访问的函数

        /// <summary>
        /// 获取Chip支持扫描类型
        /// </summary>
        /// <returns>Chip支持扫描类型的集合</returns>
        private List<ScanType> GetSupportScanType()
        {
            // Tries every value from 1 to 64 and keeps those defined in ScanType, so the supported
            // set is exactly the enum's members in that range. Enum.Parse on the value's string
            // yields the same member as a direct cast.
            List<int> scanTypeList = new List<int>();
            for (int i = 1; i <= 64; i++)
            {
                scanTypeList.Add(i);
            }

            List<ScanType> suppScanTypeList = new List<ScanType>();
            foreach (int scanTypeValue in scanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), scanTypeValue))
                {
                    suppScanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), scanTypeValue.ToString()));
                }
            }
            return suppScanTypeList;
        }

        /// <summary>
        /// 获取默认的消隐时间
        /// </summary>
        /// <param name="decodeType">译码器类型</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">串行译码的串行译码重复次数</param>
        /// <returns>消隐的值</returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decoders get 25. Serial decoders take the serial default for this scan
            // type and repeat count, raised to 25 if lower; e.g. 12 becomes 25 and 40 stays 40.
            int defalutBlankTimePerScan = 25;//注意保留自动设置表中的消隐空行数都要大于25
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defalutBlankTimePerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes); ;
                defalutBlankTimePerScan = Math.Max(defalutBlankTimePerScan, 25);
            }
            return defalutBlankTimePerScan;
        }

        /// <summary>
        /// 扩展属性
        /// </summary>
        /// <param name="scanBdProp">发送卡属性</param>
        /// <returns>null 不需要扩展属性，否则表示需要扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp)
        {
            // Defaults are set first and then overwritten from scanBdProp. ModeSelect and
            // IsAdvancedMode are assigned after that, so they hold 0 and true whatever
            // UpdateParamer wrote. Always returns a new object, never null.
            ChipHS3257RGBVExtendProperty chipPropey = new ChipHS3257RGBVExtendProperty();
            chipPropey.SetChipRegisterDefaultValue();
            chipPropey.UpdateParamer(scanBdProp);
            chipPropey.ModeSelect = 0;
            chipPropey.IsAdvancedMode = true; //默认大模式1
            return chipPropey;
        }
        #endregion
    }
    #endregion
}
