/*
 * Supplies LS9903-specific behaviour to a smart-setup flow: one class writes a fixed 512-byte OE
 * table to a temp file and reads that file back into a board's OEData, and the other, exported
 * through MEF as a ChipAutoSetFactoryBase, fills and recalculates a ScanBoardProperty step by
 * step. FillScanBdPropDefaultContent sets the defaults and creates the ChipLS9903ExtendProperty
 * stored in scanBdProp.ChipPropey. The scan-type and point-distribute steps then recompute widths,
 * group counts and shift units from those defaults. They push values into that extended property
 * and copy its timing results back onto the board. Those later steps act on the extended property
 * only when ChipPropey holds that type, so they depend on the default-fill step having run first.
 * GetNextStep supplies the fixed order in which the steps are visited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9903E文件.
    /// </summary>
    public class ChipLS9903EFile : ChipOEFileBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipLS9903EFile()
        {
        }

        /// <summary>
        /// 获取oe文件中数据    
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="scanBdProp">显示屏属性</param>
        /// <returns>成功失败标志位</returns>
        public override bool SaveAsOETableFile(String filename, ref ScanBoardProperty scanBdProp)
        {
            // If the temp file does not exist, OEData is left as it was and the method still
            // reports success; only a failed ReadWhole gives false.
            if (File.Exists(Common.ConstValue.TEMP_OE_FILE))
            {
                // FileShare.ReadWrite lets this open succeed even when another handle already has
                // the file open for reading or writing.
                using (FileStream fs = new FileStream(Common.ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The array is sized to the whole file, so OEData is replaced rather than
                    // filled in place; a file written by GetNewOETableData gives 512 bytes.
                    scanBdProp.OEData = new byte[fs.Length];
                    // A false result from the inherited ReadWhole is passed straight back, and the
                    // using block still disposes the stream on that early return.
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获得新OE表数据.
        /// </summary>
        /// <param name="scanBdProp">显示屏对象数据.</param>
        /// <param name="minOE">OE下限值.</param>
        /// <returns>OE值.</returns>
        public override byte[] GetNewOETableData(ScanBoardProperty scanBdProp, int minOE)
        {
            // The table has a fixed length of 512 bytes, and only indexes 0 and 2 get non-zero
            // values; minOE and the board properties do not affect the content.
            byte[] buffer = new byte[512]; // OE值.
            buffer[0] = 0xF0;
            buffer[2] = 0xe0;

            // Declared outside the try block so the catch block can close a stream that was opened
            // before a later call threw.
            FileStream fs = null;
            string filePath = Common.ConstValue.TEMP_OE_FILE;

            try
            {
                // FileMode.Create cannot create missing folders, so the temp directory is created
                // first when it is absent.
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                }

                // FileMode.Create truncates any existing file, so after a successful call the file
                // holds exactly these 512 bytes.
                fs = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
            catch (Exception)
            {
                // Any exception from creating the directory, opening the file or writing to it is
                // swallowed here; the stream is closed only if it was opened, and the caller gets
                // the same result either way.
                if (fs != null)
                {
                    fs.Close();
                }
            }

            // Every path returns null; the bytes reach a board only through the temp file, which
            // SaveAsOETableFile reads into OEData.
            return null ; 
        }
    }

    /// <summary>
    /// LS9903参数设置类.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipLS9903AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 判断是否使用最新修改的一套模块.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Constant for this chip; it does not depend on any board or parameter state.
                return true;
            }
        }

        /// <summary>
        /// 获得屏发数据属性时候的OE值.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // Fixed value of 22 that is not derived from the board properties.
                return 22;
            }
        }

        /// <summary>
        /// 芯片类型.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_LS9903;
            }
        }


        /// <summary>
        /// 芯片类型的库文件版本,总共0 - 7 ，0x0xff 指不使用库文件
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // Constant 0 for this chip.
                return 0;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipLS9903AutoSetProperty()
        {
            
        }

        /// <summary>
        /// 通过当前步骤确定下一步骤.
        /// </summary>
        /// <param name="curStep">当前步骤.</param>
        /// <param name="nextStep">下一步骤.</param>
        /// <returns>成功失败标记位.</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Preset to STEP_FINISH, so STEP_REFRESH_RATE, STEP_ENTER_IRREGULAR_DATAGROUP and any
            // unlisted step end the flow. The full chain is ENTER_DECODE, SCAN_TYPE, RGB_CODE,
            // DATAGROUP, POINT_DISTRIBUTE, GRAY_DEPTH, REFRESH_RATE, then FINISH.
            nextStep = AutoSetStepType.STEP_FINISH;
            switch (curStep)
            {
                case AutoSetStepType.STEP_ENTER_DECODE:
                    nextStep = AutoSetStepType.STEP_SCAN_TYPE;
                    break;
                case AutoSetStepType.STEP_SCAN_TYPE:
                    nextStep = AutoSetStepType.STEP_RGB_CODE;
                    break;
                case AutoSetStepType.STEP_RGB_CODE:
                    nextStep = AutoSetStepType.STEP_DATAGROUP;
                    break;
                case AutoSetStepType.STEP_DATAGROUP:
                    nextStep = AutoSetStepType.STEP_POINT_DISTRIBUTE;
                    break;
                case AutoSetStepType.STEP_POINT_DISTRIBUTE:
                    nextStep = AutoSetStepType.STEP_GRAY_DEPTH;
                    break;
                case AutoSetStepType.STEP_GRAY_DEPTH:
                    nextStep = AutoSetStepType.STEP_REFRESH_RATE;
                    break;
                case AutoSetStepType.STEP_ENTER_IRREGULAR_DATAGROUP:
                default:
                break;
            }

            // Always true, even when the current step is not recognised.
            return true;
        }


        /// <summary>
        /// 为ScanBoardProperty设置公共默认参数
        /// </summary>
        /// <param name="param">传入需智能设置的参数</param>
        /// <param name="scanBdProp">显示屏对象数据</param>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // 智能设置需要调用屏属性传递过来的参数.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int scannerLoadColumn = param.ScannerLoadColumn;
            int scannerLoadRow = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType ScrDriveType = param.ScrDriveType;
            ScanType ScanType = param.ScanType;
            DecodeType DecodeType = param.DecodeType;
            ModuleCascadeDiretion ModCascadeType = param.ModCascadeType;
            DataGroupOutPutMode DataGroupOutPutType = param.DataGroupOutPutType;
            int ChipIp = param.ChipIP;
            ////////////////////////////////////////////////////////////////////  
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0x0c;

            scanBdProp.IsStarSwipPoint = false;

            // The extended property built by GetChipExtendProperty gets its own GammaValue of 2.8f
            // separately from this board value.
            scanBdProp.GammaValue = 28;

            //默认将亮度色温都设置为最亮.
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            // This drive type later selects the P_S branches in this method and in
            // FileAutoStepScanTypeScanBoardPropContent.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = ScrDriveType;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50; //Dclk高电平

            scanBdProp.LowAshCompensationOne5253 = 0x40;
            scanBdProp.LowAshCompensationTwo5253 = 0x40;
            scanBdProp.LowAshCompensationOne = 0x00;
            scanBdProp.LowAshCompensationTwo = 0x00;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Direct;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            scanBdProp.BrightPriorityMode = PriorityMode.TimeMode;

            scanBdProp.IsStarSwipPoint = false;
            // The board scan type is forced to Scan_64 whatever param.ScanType says; the only
            // exception is DecodeNull, which switches it to Scan_1.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_64;

            if (DecodeType == DecodeType.DecodeNull)
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_1;

            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Positive;
            // The decode type stored here is read by the checks further down and by
            // GetChipExtendProperty, so it must be set before the extended property is created.
            scanBdProp.StandardLedModuleProp.DecType = DecodeType;
            scanBdProp.MaxGammaValue = 65535;
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;

            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            UInt32 dataGroupSequence = 0x76543210;
            // The constant holds the nibbles 0 to 7 in ascending order from the low end, and
            // CustomTransform turns it into DataGroupSequence.
            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            // The starting size is fixed at 128 by 256 with a single module;
            // FileAutoStepScanTypeScanBoardPropContent later recomputes Width and Height from the
            // module counts and module pixel size.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            // This value of 8 is what GetChipExtendProperty passes to UpdateNovaPortPhase, because
            // the extended property is built before the scan-type step rewrites
            // PhysicalDataGroupNum.
            scanBdProp.PhysicalDataGroupNum = 0x08; //数据组个数
            scanBdProp.ModCascadeType = ModCascadeType;
            scanBdProp.DataGroupOutPutType = DataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;

            scanBdProp.IsReverseScanOutput = false;
            ////LS9903芯片的定制.
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp, param);
            ////////////////////////
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9903ExtendProperty)
            {
                // Reverse scan output, GCLK phase and duty, sub-field count, refresh number and
                // shift units are all copied from the freshly read extended property.
                scanBdProp.IsReverseScanOutput = (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GetReverseEnable();
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).PositiveScan;
                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).NegetiveScan;
                scanBdProp.SubFields = 0x01;
                scanBdProp.SubFields = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).Factor;

                // ShiftUnitNum must be set before the drive-type check further down, because in
                // non-P_S mode LogicalShiftUnitNum is copied from it.
                scanBdProp.ShiftUnitNum = (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).ShiftLenth;
                scanBdProp.SubFieldPart[0] = 0x10;
            }
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Common_Iron_Cabinet_Off;

            scanBdProp.LogicalDataGroupNum = 0x10;
            // Both the logical and the real physical group counts start at 16.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false; //24组级联
            scanBdProp.Is28DataGroup = false; //28组级联

            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.priorityBright;
            // This uses the ScanType taken from param, not the Scan_64 or Scan_1 written to the
            // board above. With a non-serial decode type the result is always 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(DecodeType, ScanType, enterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 5;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;


            // These three blanking and start-scan values are set only for DecodeNover decoding.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecodeNover)
            {
                scanBdProp.LineBlankVoltage = 0x02;
                scanBdProp.StartScan1 = 0x0F;
                scanBdProp.StartScan2 = 0x1F;
            }

            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.DriverFucntion = 0x07;

            int rowCtrlCount = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowCtrlCount);

            // Every entry of RowsCtrlByDataGroup ends as 16 whatever the array length; an empty
            // array is left as it is.
            for (int i = 0; i < rowCtrlCount; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 147;

            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.Internal;

            // The ABCD code holds the nibbles 0 to F in ascending order from the low end; for
            // Decode1819 a repeating 16-bit pattern replaces it before conversion.
            UInt64 ABCDCode = 0xFEDCBA9876543210;

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode1819)
            {
                ABCDCode = 0x7BDE7BDE7BDE7BDE;
            }

            CustomTransform.IntToABCDCode(ABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            byte RGBCode = 0xe4;
            CustomTransform.ByteToRGBCode(RGBCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A new array of MAX_SCAN_NEW bytes replaces the old one, and each entry is set to its
            // own index, so entry 5 holds 5.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];

            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.RedGain = 0x3f;
            scanBdProp.GreenGain = 0x3f;
            scanBdProp.BlueGain = 0x3f;
            scanBdProp.VRedGain = 0x3f;

            scanBdProp.IsSymmetricalOutputMode = false;

            // Entries whose index is a multiple of 5 get 0x7ff and the rest get 0. For a 4×4
            // matrix stored in 16 entries, that marks indexes 0, 5, 10 and 15, which form the
            // diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0x0;
                }
            }

            UInt16 maxBrightCorrectThreshold = 0x00;
            UInt16 maxBrightCorrectAttenuation = 0x75b;
            int[] tempArry = new int[4] { 0, 0, 0, 0 };

            // All four colour channels share the same no-correction threshold of 0 and the same
            // attenuation of 0x75b.
            scanBdProp.RedNoCorrectionThreshold = maxBrightCorrectThreshold;
            scanBdProp.GreenNoCorrectionThreshold = maxBrightCorrectThreshold;
            scanBdProp.BlueNoCorrectionThreshold = maxBrightCorrectThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = maxBrightCorrectThreshold;

            scanBdProp.RedNoCorrectionAttenuation = maxBrightCorrectAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = maxBrightCorrectAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = maxBrightCorrectAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = maxBrightCorrectAttenuation;

            scanBdProp.CtrlEndPoint = 0x18;
            scanBdProp.LowGrayCompensation = 0x00;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.pingij;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;

            // GroupSwapInfo becomes an identity map in which entry i holds i; combined with
            // GroupSwapEnable set to false, no groups are exchanged.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)(i);
            }

            //串模式参数
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // P_S drive fixes LogicalShiftUnitNum at 512; other drive types copy ShiftUnitNum,
            // which was taken from the extended property's ShiftLenth earlier in this method.
            if (ScrDriveType == ScreenDriveType.P_S)
                scanBdProp.LogicalShiftUnitNum = 512;
            else
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;


            //5155和5166芯片定制
            scanBdProp.MBI515xDhT = 0x08;

            scanBdProp.CabinetRotateAngle = RotateAngle.Angle0;

            //选通等灰度参数
            scanBdProp.Mbi5166GrayEnhanced = false;

            scanBdProp.IsOpen5958Exchange = false;


            //-------------------------------------------------- 
            // 22-11-07 与MBI5152一致
            scanBdProp.OperatingMode = ChipOperatingMode.ExitSleep;	// 芯片运行模式
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.RisingTime_0_9us;	// 输出电流上升时间
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Range_7_5mA;	// 输出电流增益
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DriverSpeedSlow;		//红色恒流模式
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DriverSpeedSlow;	//绿色恒流模式
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DriverSpeedSlow;		//蓝色恒流模式
            scanBdProp.EnableEnhanceFirstScan = false; //启动首行补偿
            scanBdProp.FirstScanCompensation = 0x00;//首行补偿时间
            scanBdProp.OtherScanCompenscation = 0x00;//非首行补偿时间
            //---------------------------------------------------- 

            return true;
        }

        #region 智能设置流程相关智能设置处理函数
        /// <summary>
        /// 设置自动步骤：数据组选择时句柄使能状态 (如果特殊则重载)
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">高度</param>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }


        /// <summary>
        /// 设置自动步骤：表点调整时句柄使能状态 (如果特殊则重载)
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">高度</param>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }


        /// <summary>
        /// 设置自动步骤：Rgb配置时句柄使能状态(如果特殊则重载)
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">高度</param>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 设置自动步骤：选择扫描时句柄使能状态(如果特殊则重载)
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="showHigh">高度</param>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 判断是否支持扫描类型.(每一款芯片根据自己是否重载)
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <returns>true 支持 false不支持.</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Returns true only for a ScanType that is a defined enum member whose value lies
            // between Scan_1 and Scan_64; the list is rebuilt on every call.
            ScanType scanType = param.ScanType;
            List<ScanType> scanList = GetSupportScanType();

            if (scanList.Contains(scanType))
                return true;

            return false;
        }

        /// <summary>
        /// 在文件模式下需加载扫描类型时句柄使用状态列表(如果特殊直接重载)
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">显示屏对象数据</param>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // IsNornalModule chooses how TotalPointInTable is computed below: from module pixels
            // in normal mode, or from chip channels and driver count in file mode.
            bool Mode = param.IsNornalModule; //文件和正常模式下
            ChipLS9903Info chipInfo = new ChipLS9903Info();
            // The enum's underlying integer value is used directly as a multiplier of DataGroup in
            // the normal-mode calculation.
            int scanRefNum = Convert.ToInt32(param.ScanType);
            // A fresh ChipLS9903Info supplies the per-chip channel count used in the file-mode
            // point calculation.
            int ChannelNum = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            // Width and Height replace the 128 by 256 defaults with module count times module
            // pixel size, for example 2 modules of 64 columns giving a width of 128.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            //屏宽和屏高转换
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CenterTalrerexLeft //模组级联模式等于级联从左到右  级联从右到左 
                                                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CenterTalrerexRight)
            {
                // CenterTalrerex cascades multiply groups by module rows. All other cascades use
                // module columns.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                // For other cascade directions the group count scales with module columns; for
                // example, a DataGroup of 2 with 3 module columns gives 6.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (Mode)
            {
                int totalNum = 0;
                // The divisor is DataGroup times the scan value; a zero in either one makes the
                // integer division below throw DivideByZeroException.
                int dataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanRefNum;

                totalNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // Worked example: a 64×32 module has 2048 pixels, and with DataGroup 2 and a scan
                // value of 16 the divisor is 32, giving 64 points per table. Integer division
                // drops any remainder.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalNum / dataGroup;
            }
            else
            {
                ////--------------- 串行输出驱动模块，TotalPointInTable 和 ShiftUnitNum的计算和逐点分配中一致 
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNum * driverNumPerColor;

                // The non-zero check on SerialColorNum guards the division. With 16 channels × 4
                // drivers = 64 and 3 serial colours, the integer result is 21.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.P_S && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNum * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CenterTalrerexLeft //模组级联模式等于级联从左到右  级联从右到左 
                                                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CenterTalrerexRight)
            {
                // Shift units scale by the module count on the other axis from the data-group
                // multiplier above. CenterTalrerex modes use columns here and rows for groups. For
                // example, 64 points × 2 rows = 128.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                // Worked example for the default cascades: 64 points × 2 module rows gives 128
                // shift units.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // PointNumberPerDriver is captured before the P_S scaling below, so it keeps the
            // per-colour count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            //-----------------串行输出驱动模块和其串数的关系
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.P_S)
            {
                // LogicalShiftUnitNum keeps the count from before scaling, and ShiftUnitNum is
                // multiplied by the serial colour count, so 128 × 3 gives 384. A SerialColorNum of
                // 0 makes ShiftUnitNum 0.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // The logical group count is recomputed only after PhysicalDataGroupNum and the shift
            // units have been updated, since CustomTransform reads them from the board.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary>
        /// 智能设置最后针对特殊扫描类型设置的一些内容(如果特殊直接重载)
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">显示屏对象数据</param>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //数据属性.
            SmartSetMode Mode = param.SmartSetMode;
            // Only AddrExtend is copied from param here; the rest of this step works on the board
            // and its extended property.
            byte addrEx = param.AddrExtend;
            scanBdProp.AddrExtend = addrEx;

            //对各个点数的串数进行赋值.
            DecodeType saveDecType = scanBdProp.StandardLedModuleProp.DecType;
            // Decode and scan type are saved before base.SetDecodeParams runs, so the value later
            // passed to UpdateScanNum is the one from before that call, whatever it does to the
            // board.
            ScanType saveScanType = scanBdProp.StandardLedModuleProp.ScanType;

            base.SetDecodeParams(ref scanBdProp);

            //LS9903芯片定制铭感系数和各个参数.
            scanBdProp.LogicalDataGroupNum = 16;

            // After LogicalDataGroupNum is fixed at 16, the default gamma start and length are
            // read from the extended property and written back both as properties and through the
            // two Update methods. Without an LS9903 extended property, those gamma steps are
            // skipped.
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9903ExtendProperty)
            {
                Int32 gammaStartValue = 0;
                Int32 gammaLength = 0;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GetGammaDefaultClock(out gammaStartValue, out gammaLength);
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GammaStartValue = gammaStartValue;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GammaShift = gammaLength;

                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateGammaStartValue(gammaStartValue);
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateGammaLengthValue(gammaLength);
                //设置掃描類型.
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateScanNum((int)saveScanType);
            }

            // Returns true whether or not an LS9903 extended property was present.
            return true;
        }

        /// <summary>
        /// 针对特殊扫描类型设置一些参数.
        /// </summary>
        /// <param name="param">智能设置参数.</param>
        /// <param name="scanBdProp">显示屏参数.</param>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Positive;
            // OE polarity and the logical group count are updated even on the path that later
            // returns false.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9903ExtendProperty)
            {
                //LS9903芯片定制铭感系数和各个参数.
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                // The pixel count of one module, for example 64 × 32 = 2048, is passed to
                // UpdateShiftLength in this non-file path.
                int pixelNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateShiftLength(pixelNum);
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateScanNum((int)scanBdProp.StandardLedModuleProp.ScanType);

                //***********补偿默认值*********.
                double defaultCompensate = (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GetDefaultConpensate();
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).CompensateValue = defaultCompensate;
                //**********更新计算内容*********.
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateConpensate(defaultCompensate);
                //**********最大刷新率低到高*******
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).MaxRefreshRate = 420;
                //**********高位短选择*******
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).HighNumber = 4;
                //*********课参考刷新率低到高*******
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).StarRefreshRate = 60;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateShiftClock((scanBdProp.ChipPropey as ChipLS9903ExtendProperty).ShiftClock);
                // GetDefaultClock is called only after the shift length, scan number,
                // compensation, refresh-rate limits and shift clock have been pushed into the
                // extended property.
                int clockPhase = (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GetDefaultClock();
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).ClockPhase = clockPhase;
                //默认启动时序.
                Int32 gammaStartValue = 0;
                Int32 gammaLength = 0;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GetGammaDefaultClock(out gammaStartValue, out gammaLength);
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GammaStartValue = gammaStartValue;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GammaShift = gammaLength;

                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).Initailize(false);
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateParamaters(true);

                // After Initailize(false) and UpdateParamaters(true), board timing is copied back:
                // PositiveScan goes to GCLKPhase, NegetiveScan to GCLKDuty and Factor to
                // RefNumPerVs. The byte casts keep only the low 8 bits, while SubFields and
                // SubFieldPart[0] get fixed values.
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).PositiveScan;
                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).NegetiveScan;
                scanBdProp.SubFields = 0x01;
                scanBdProp.RefNumPerVs = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).Factor;
                scanBdProp.SubFieldPart[0] = 0x10;

                return true;
            }
            else
            {
                // False tells the caller that no LS9903 extended property was found to configure.
                return false;
            }
        }

        /// <summary>
        /// 进入表点调整时对传入的表点数量进行特殊处理. 有些芯片需要在原来上面加4组，也有些需要自动设置的一些参数等(重载)
        /// </summary>
        /// <param name="param">智能设置参数.</param>
        /// <param name="TotalPointInTable">总点数</param>
        /// <returns>true成功   false失败</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool Mode = param.IsNornalModule;           // 文件和正常模式下
            // The table point count from param is passed through unchanged; this chip adds no
            // extra groups at this step.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }


        /// <summary>
        /// 针对LS9903芯片特殊定制的份文件模式.
        /// </summary>
        /// <param name="param">智能设置参数.</param>
        /// <param name="scanBdProp">显示屏属性.</param>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Positive;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            // Unlike the non-file step, ShiftLenth comes from the ShiftUnitNum calculated in the
            // scan-type step rather than from module pixels. UpdateParamaters(true) runs before
            // Initailize(true) here, and compensation and refresh-rate defaults are not reset.
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9903ExtendProperty)
            {
                //LS9903芯片定制铭感系数和各个参数.
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).ShiftLenth = scanBdProp.ShiftUnitNum;
                //默认启动时序.
                Int32 gammaStartValue = 0;
                Int32 gammaLength = 0;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GetGammaDefaultClock(out gammaStartValue, out gammaLength);
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GammaStartValue = gammaStartValue;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).GammaShift = gammaLength;
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).UpdateParamaters(true);
                (scanBdProp.ChipPropey as ChipLS9903ExtendProperty).Initailize(true);

                // The same copy-back as in the non-file step, with byte casts keeping only the low
                // 8 bits of each value.
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).PositiveScan;
                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).NegetiveScan;
                scanBdProp.SubFields = 0x01;
                scanBdProp.RefNumPerVs = (byte)(scanBdProp.ChipPropey as ChipLS9903ExtendProperty).Factor;
                scanBdProp.SubFieldPart[0] = 0x10;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取非标一些特殊封装进入逐点分配时写点数寄存器
        /// </summary>
        /// <param name="scanParamList">返回需要特殊发送的所有寄存器列表</param>
        /// <returns>是否发送成功</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // This chip sends no special register packets on entering point distribution, so the
            // list is null and the result is false.
            scanParamList = null;
            return false;
        }
        #endregion

        #region 内部函数
        /// <summary>
        /// 获得支持的扫描类型.
        /// </summary>
        /// <returns>支持的扫描类型列表.</returns>
        private List<ScanType> GetSupportScanType()
        {
            // Every integer from the value of Scan_1 to the value of Scan_64 is tried, and any
            // value with no matching enum member is dropped.
            List<Int32> scanTypeList = new List<int>();

            for (int scan = (int)ScanType.Scan_1; scan <= (int)ScanType.Scan_64; scan++)
            {
                scanTypeList.Add(scan);
            }

            List<ScanType> tempList = new List<ScanType>();
            foreach (int scanType in scanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), scanType))
                {
                  // Parsing the decimal string of a defined value yields the same member as a
                  // direct cast.
                  tempList.Add((ScanType)Enum.Parse(typeof(ScanType), scanType.ToString()));
                }
            }
            return tempList;
        }

        /// <summary>
        /// 获得默认的消隐时间
        /// </summary>
        /// <param name="decodeType">译码类型.</param>
        /// <param name="scanType">扫描类型.</param>
        /// <param name="repeatTimes">重发次数.</param>
        /// <returns>默认消隐时间</returns>
        private Int32 GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decoding gets 25. For serial decoding the computed time is raised to at
            // least 25, so 18 becomes 25 and 40 stays 40.
            Int32 defaultTime = 25;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultTime = Math.Max(defaultTime, 25);
            }

            return defaultTime;
        }

        /// <summary>
        /// 获得芯片扩展属性.
        /// </summary>
        /// <param name="scanBdProp">屏对象.</param>
        /// <param name="param">智能设置参数.</param>
        /// <returns>芯片扩展属性.</returns>
        private ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp, AutoSetParam param)
        {
            ////LS9903芯片定制初始化.
            ChipLS9903ExtendProperty chipPrpperty = new ChipLS9903ExtendProperty();
            // The decode type and scan type are read from the board, so this must be called after
            // both have been set there.
            DecodeType decode = scanBdProp.StandardLedModuleProp.DecType;
            Int32 chipIp = param.ChipIP;
            // Stored parameters are loaded first using the decode type and ChipIP; each setting
            // after this line is assigned after that load.
            chipPrpperty.ReadParamaters(true, decode, chipIp);
            chipPrpperty.IsNewPcbVersion = param.IsNewPcbVersion; 
            chipPrpperty.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
            chipPrpperty.GammaValue = 2.8f;
            // PhysicalDataGroupNum is whatever the board holds at call time, which is 8 when
            // called from FillScanBdPropDefaultContent.
            chipPrpperty.UpdateNovaPortPhase(scanBdProp.PhysicalDataGroupNum);  //设置默认移位时钟相位.
            chipPrpperty.Update9739Mode(decode);      //9739 默认情况下与9711有一些差异.
            //配置是否简化设置区域.
            bool IsSimplyMode = param.IsSimplyMode;
            chipPrpperty.IsSimplyfy = IsSimplyMode;
            // UpdateParamaters(false) runs after the simplify flag is set, and the two setters
            // that follow pass the property's own flags back into it.
            chipPrpperty.UpdateParamaters(false);
            //设置控制器当前的设置模式.
            chipPrpperty.SetJianMode(chipPrpperty.IsSimplyfy);
            chipPrpperty.SetNewPcbVersion(chipPrpperty.IsNewPcbVersion);
            // Returned as the base type; callers check for ChipLS9903ExtendProperty before
            // casting.
            return chipPrpperty;
        }

        #endregion
    }
}
