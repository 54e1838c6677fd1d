/*
 * Sets up the CFD8385 driver chip during the auto-setup wizard. It chooses the order of the wizard
 * steps, fills a ScanBoardProperty with chip defaults, and then recomputes geometry, decode
 * settings and timing as later steps supply real values. The private `scan` field is the one piece
 * of shared state: FillScanBdPropDefaultContent sets it, and the extend-property builder, the
 * highlight methods and the scan-type support check read it, so that fill must run before them.
 * The usual order is the default fill, then the scan-type geometry pass, then the end-of-step
 * decode pass, then the point-distribution timing pass, which also writes the temporary OE table
 * file.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD8385自动设置对象
    /// </summary>
    public class ChipCFD8385AutoSetProperty : ChipAutoSetFactoryBase
    {
        // 8385/8383芯片最大扫描类型
        private ScanType scan;

        /// <summary>
        /// 是否是新模组
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 获取读卡器的OE序列配置起始地址
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        /// <summary>
        /// 机型
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType(363, false); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD8385AutoSetProperty()
        {
        }

        /// <summary>
        /// 获取下一个自动设置步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一个步骤</param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Default for every step the switch does not name. SCAN_TYPE also falls back to it,
            // because its case only breaks.
            nextStep = AutoSetStepType.INPUT_IC_TYPE;

            // The chain is BLANK → SCREEN_DRIVE_TYPE → SMART_SET_MODE → ADDR_MODE →
            // GLOBAL_CONTROL_WORD → SCAN_PRINCIPLE → SCAN_TYPE → INPUT_IC_TYPE. The method returns
            // true for every input, so callers cannot use the return value to detect the last
            // step.
            switch (curStep)
            {
                case AutoSetStepType.BLANK:// 空白项
                    nextStep = AutoSetStepType.SCREEN_DRIVE_TYPE;
                    break;
                case AutoSetStepType.SCREEN_DRIVE_TYPE: //屏驱动方式
                    nextStep = AutoSetStepType.SMART_SET_MODE;
                    break;
                case AutoSetStepType.SMART_SET_MODE: //智能设置模式
                    nextStep = AutoSetStepType.ADDR_MODE;
                    break;
                case AutoSetStepType.ADDR_MODE: //地址译码方式
                    nextStep = AutoSetStepType.GLOBAL_CONTROL_WORD;
                    break;
                case AutoSetStepType.GLOBAL_CONTROL_WORD: //全局控制字
                    nextStep = AutoSetStepType.SCAN_PRINCIPLE;
                    break;
                case AutoSetStepType.SCAN_PRINCIPLE: //显示原理
                    nextStep = AutoSetStepType.SCAN_TYPE;
                    break;
                case AutoSetStepType.SCAN_TYPE: //选择点间距
                    // Leaving nextStep unchanged makes SCAN_TYPE lead to INPUT_IC_TYPE.
                    break;
            }
            return true;
        }

        /// <summary>
        /// 填充扫描板默认参数值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">输出的扫描板参数</param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // 赋值最大安全扫描
            if (scanBdProp.StandardLedModuleProp.DriverTypePro != 0)
            {
                // `scan` must be set before GetChipExtendProperty runs below, because that method
                // copies it into the extend property. A nonzero DriverTypePro gives SCAN_64 with
                // 16 data groups further down; zero gives SCAN_128 with 8 groups.
                scan = ScanType.SCAN_64 ;
            }
            else
            {
                scan = ScanType.SCAN_128;
            }

       
            // 获取驱动芯片自有属性
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // 设置电流增益值和通道选择
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                // Only the channel-select default is kept: it becomes all four colour gains.
                // checkPointValue and currentRef are read and then dropped.
                int checkPointValue;
                int chanSelectValue;
                float currentRef;

                ((ICurrentGainChip)scanBdProp.ChipPropey).GetDefaultGain(out checkPointValue, out chanSelectValue, out currentRef);
                scanBdProp.RedGain = chanSelectValue;
                scanBdProp.GreenGain = chanSelectValue;
                scanBdProp.BlueGain = chanSelectValue;
                scanBdProp.VRedGain = chanSelectValue;
            }

            //传统参数赋值
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixelColsPerModule = param.PixColsInMod;
            byte pixelRowsPerModule = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int moduleCols = param.ScannerLoadColumn;
            int moduleRows = param.ScannerLoadRow;
            bool isNegation = param.IsGhostSignalNegation;
            byte driverNumPerColor = (byte)param.DriverNumPerColor;
            ScreenDriveType driverType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarity = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion cscType = param.ModCascadeType;
            DataGroupOutPutMode outPutMode = param.DataGroupOutPutType;
            // This writes back into the caller's param, so
            // SetAutoStepPointDistributeScanBoardDefaultParam later reads 20 from param.FieldRate
            // unless something changes it in between.
            param.FieldRate = 20;
            scanBdProp.DclkUnitCycle = 8;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            //标准点屏幕驱动参数赋值
            scanBdProp.StandardLedModuleProp.ScanType = scan;
            // Provisional values only. FileAutoStepScanTypeScanBoardPropContent recomputes
            // ShiftUnitNum, and the point-distribution step replaces TotalUnitNum with the
            // capability result.
            scanBdProp.ShiftUnitNum = 256;
            scanBdProp.BlankUnitNumPerScan = 25;
            scanBdProp.TotalUnitNum = 303;
            scanBdProp.GclkNumPerScan = 72;
            // Uses the same DriverTypePro test as the `scan` choice above, so a 64-scan setup gets
            // 16 groups and a 128-scan setup gets 8.
            if (scanBdProp.StandardLedModuleProp.DriverTypePro != 0)
            {
                scanBdProp.PhysicalDataGroupNum = 16;
                scanBdProp.LogicalDataGroupNum = 16;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = 8;
                scanBdProp.LogicalDataGroupNum = 8;
            }
            // The sub-field count is mirrored into the extend property on the next line. That cast
            // relies on GetChipExtendProperty always returning a ChipCFD8385RGBVExtendProperty.
            scanBdProp.SubFields = 8;

            ((ChipCFD8385RGBVExtendProperty)scanBdProp.ChipPropey).SubField = (byte)scanBdProp.SubFields;

            scanBdProp.RegGroupCnt = 6;
            //扫描板参数赋值按新型驱动芯片计算
            ChipCFD8385ScannerCapability capability = new ChipCFD8385ScannerCapability();
            // A fresh capability object is used here, whereas the point-distribution step uses the
            // shared param.ChipInfo.ScanBdCap. It runs before SyncGrayLinkRegisters so the sync
            // sees whatever this call has written into scanBdProp.
            capability.UpdateParameters(scanBdProp, 20);   // 按一帧20Hz计算，推荐刷新率也是20Hz

            // 对部分根据前述参数自动计算的参数进行赋值
            ((ChipCFD8385RGBVExtendProperty)scanBdProp.ChipPropey).SyncGrayLinkRegisters(scanBdProp);
            scanBdProp.IsOpenClearBlankLine = false;

            // 对老芯片扩充的一些参数赋值
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.MBI515xDhT = 30;

            // M56XX芯片_MBI515x中间参数赋值
            scanBdProp.DrivedDclkModeContinuation = 1;

            // 亮度和灰度
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = driverType;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = 0;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixelColsPerModule;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixelRowsPerModule;
            scanBdProp.StandardLedModuleProp.OEPolarity = 0;
            scanBdProp.StandardLedModuleProp.DecType = decType;
            //update in Repeat
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.StandardLedModuleProp.DataGroup = 1;
            CustomTransform.IntToDataGroupSequence(0x76543210u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = moduleCols;
            scanBdProp.ModuleRows = moduleRows;
            // Placeholder size. The scan-type pass recomputes Width and Height as module count
            // times module pixels.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.ModCascadeType = cscType;
            scanBdProp.DataGroupOutPutType = outPutMode;
            scanBdProp.IsGhostSignalNegation = isNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;

            // Placeholder point counts. The scan-type pass recomputes TotalPointInTable and sets
            // PointNumberPerDriver from the new ShiftUnitNum.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;

            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = 0;
            scanBdProp.BrightPriorityMode = ChipDefaultRegValue._CFD8385_BRIGHT_PRIORITY_MODE;
            scanBdProp.DriverFucntion = 3;

            scanBdProp.EnableDirectMode = false;
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;


            scanBdProp.GrayMode = (GrayModeType)ChipDefaultRegValue._CFD8385_GRAYMODE;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.ABCDRollOver = false;


            scanBdProp.LatDelay = 0; // 默认LAT延时值为0
            scanBdProp.IsLightFrom1stGray = true;

            //8/27 对显示和动画驱动进行区别
            if (driverType == ScreenDriveType.Animation)
            {
                // Animation drive gets a fixed logical shift length of 512. Display drive copies
                // the physical ShiftUnitNum set above, which is 256 at this point.
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.LightTime = 2500;


            // Only the first sub-field entry is nonzero after this. The point-distribution step
            // writes the same 0x10 into index 0 again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 0x10;
            // The array is zeroed and then every entry is overwritten with 16, so its length alone
            // decides how many entries are set.
            long rowsCtrlLen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, (int)rowsCtrlLen);
            for (int i = 0; i < rowsCtrlLen; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = 0;
            // Fixed decoding gets its own packed code, and the per-row table below is filled
            // according to the decode type chosen here.
            ulong scanCode = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Fix)
                scanCode = 0x7BDE7BDE7BDE7BDE;
            CustomTransform.IntToABCDCode(scanCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Fix)
            {
                // Writes the four values 14, 13, 11, 7 in repeating blocks; each has exactly one
                // of its low four bits cleared. The loop runs (int)ScanType / 4 times and writes
                // four entries per pass, so if the enum value is 64 it fills indices 0 to 63.
                for (int j = 0; j < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; j++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j * 4] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[j * 4 + 3] = 7;
                }
            }
            else
            {
                // Non-fixed decoding gets an identity row table. For example, an enum value of 128
                // writes 0, 1, …, 127.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }
            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);
            scanBdProp.IsSymmetricalOutputMode = false;


            // Entries at every fifth index get 2047 and all others get 0. For a 16-entry array
            // read as 4×4, that is indices 0, 5, 10 and 15, the diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                    scanBdProp.ColorMatrix[i] = 2047;
                else
                    scanBdProp.ColorMatrix[i] = 0;
            }

            ushort noCorrThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorrThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCorrThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCorrThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrThreshold;

            ushort noCorrAtt = 1883;
            scanBdProp.RedNoCorrectionAttenuation = noCorrAtt;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrAtt;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrAtt;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrAtt;

            scanBdProp.CtrlEndPoint = 5;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = 0;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            scanBdProp.OpenEMCFunValue = 0;
            scanBdProp.AutoOrManual5252ResetSwitch = false;
            // Identity mapping (entry i = i), so with GroupSwapEnable false the swap table leaves
            // every group in place.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            // 消影增强和电位等级
            scanBdProp.ShadowEliminationEnhancedEnable = false;
            scanBdProp.ShadowEliminationPotentialLevel = 5;

            //三合一赋值
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            //设置箱体角度
            scanBdProp.CabinetRotateAngle = (RotateAngle)ChipDefaultRegValue._CFD8385_CABINET_ROTATE_ANGLE;
            scanBdProp.IsOpen5958Exchange = false;

            //设置芯片相关数值
            scanBdProp.OperatingMode = (ChipOperatingMode)ChipDefaultRegValue._CFD8385_OPERATING_MODE;
            scanBdProp.CurrentRisingTime = ChipDefaultRegValue._CFD8385_CURRENT_RISING_TIME;
            scanBdProp.CurrentRange = 0;
            scanBdProp.RedSpeedType = (DriverCurrentSpeedType)ChipDefaultRegValue._CFD8385_DRIVER_SPEED_TYPE;
            scanBdProp.GreenSpeedType = (DriverCurrentSpeedType)ChipDefaultRegValue._CFD8385_DRIVER_SPEED_TYPE;
            scanBdProp.BlueSpeedType = (DriverCurrentSpeedType)ChipDefaultRegValue._CFD8385_DRIVER_SPEED_TYPE;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            // Always returns true; nothing in this method reports failure.
            return true;
        }

        /// <summary>
        /// 建立CFD8385芯片自有属性对象,并配置默认值
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Reads `scan`, so it gives the intended scan type only after
            // FillScanBdPropDefaultContent has set that field. The three fields are assigned after
            // SetChipRegisterDefaultValue, so they win over anything that call sets.
            ChipCFD8385RGBVExtendProperty extend = new ChipCFD8385RGBVExtendProperty();
            extend.SetChipRegisterDefaultValue();
            extend.ScanType = (byte)scan;
            extend.IsAdvancedMode = false;
            extend.IsOverflowValue = false;
            return extend;
        }

        /// <summary>
        /// 设置自动步骤数据组高亮值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">输出高亮值</param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Reports the numeric value of `scan` (the maximum set by the default fill). The
            // data-group, irregular-group and RGB highlight methods all return this same number.
            showHigh = (byte)scan;
            return true;
        }

        /// <summary>
        /// 设置自动步骤不规则分组高亮值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">输出高亮值</param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = (byte)scan;
            return true;
        }

        /// <summary>
        /// 设置自动步骤RGB高亮值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">输出高亮值</param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = (byte)scan;
            return true;
        }

        /// <summary>
        /// 设置自动步骤扫描类型高亮值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">输出高亮值</param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Constant 1, independent of param and of `scan`.
            showHigh = 0x01;
            return true;
        }

        /// <summary>
        /// 判断是否支持指定的扫描类型
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // The candidate list is rebuilt on every call, so it always reflects the current value
            // of `scan`.
            ScanType scanType = param.ScanType;
            if (GetSupportScanType().Contains(scanType))
                return true;

            return false;
        }

        /// <summary>
        /// 获取驱动芯片对应的扫描类型集合
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Tries each integer from 1 up to the numeric value of `scan` and keeps only those the
            // ScanType enum defines. If `scan` was never assigned it is 0, the loop does not run,
            // and IsSupportScanType returns false for everything. Enum.Parse on the integer's
            // string gives the same value as a direct cast.
            List<int> datas = new List<int>();

            for (int i = 0x1; i <= (byte)scan; i++)
            {
                datas.Add(i);
            }
            List<ScanType> supportScanTypes = new List<ScanType>();
            foreach (int index in datas)
            {
                if (Enum.IsDefined(typeof(ScanType), index))
                {
                    supportScanTypes.Add((ScanType)Enum.Parse(typeof(ScanType), index.ToString()));
                }
            }
            return supportScanTypes;
        }

        /// <summary>
        /// 填充自动步骤结束时对应的扫描板信息
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">输出的扫描板参数</param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Recomputes panel geometry from the module counts and per-module pixels that earlier
            // steps stored in scanBdProp. For example, 4 module columns × 64 pixel columns gives
            // Width 256.
            bool isNornalModule = param.IsNornalModule;

            ChipCFD8385Info chipInfo = new ChipCFD8385Info();
            int scanTypeValue = Convert.ToInt32(param.ScanType);//默认的扫描类型
            int channelNumPerChip = chipInfo.ChannelNumPerChip; //芯片通道数
            int driverNumPerColor = param.DriverNumPerColor; //每个数据组的芯片个数
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //对行级联来说，分组数应为模组行与模组分组相乘
            //对列级联来说，分组数应为模组倍率与模组分组相乘
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeRight ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeLeft)
            {
                // Horizontal cascade multiplies the per-module groups by module rows; any other
                // direction uses module columns. For example, DataGroup 2 with 3 module rows gives
                // 6 physical groups.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNornalModule)
            {
                int totalData = 0;
                // Convert.ToInt32 on the enum gives its numeric value, which is used here as the
                // scan count. For example, a 64×32 module with DataGroup 2 and scan value 16 gives
                // 2048 / 32 = 64 points per group. A DataGroup or scan value of 0 would make this
                // divide by zero.
                int dataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeValue;
                totalData = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows; //普通显示屏默认串行数据个数等于模组上的点

                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalData / dataGroup; //每个数据组的数据个数

            }
            else //级联屏像素点个数 = 每个数据组的芯片个数(点扫模式等于1) * 单芯片通道个数
            {
                // For example, 16 channels × 4 drivers gives 64. In Animation mode with
                // SerialColorNum 3 that becomes 64 / 3 = 21 by integer division. The nonzero check
                // keeps the divisor from being 0.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
                        if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Animation && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                        {
                            scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                        }
            }

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeRight ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeLeft)
            {
                // Shift length is points per group times the modules chained along the cascade:
                // columns for left/right cascades, rows otherwise. For example, 64 points × 4
                // module columns gives 256.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // Copied before the Animation scaling below, so it keeps the per-colour length.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;


            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Animation)
            {
                // Animation keeps the unscaled length as the logical value and multiplies the
                // physical one by the serial colour count. For example, 256 with 3 colours gives
                // ShiftUnitNum 768.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // Runs last, so the conversion sees the PhysicalDataGroupNum and shift values computed
            // above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary>
        /// 填充自动步骤结束时对应的扫描板信息
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">输出的扫描板参数</param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            
            // Both values are copied before the base call, so anything SetDecodeParams reads from
            // scanBdProp already holds the wizard's choices.
            scanBdProp.SmartSetMode = smartSetMode;
            scanBdProp.AddrExtend = param.AddrExtend; 
            base.SetDecodeParams(ref scanBdProp); 

            return true;
        }

        /// <summary>
        /// 获取指定芯片在进入分点后需要发送的扫描板参数包数据 
        /// 目前调用该方法，主要针对特殊芯片对此参数需要单独处理，以免在特殊情况下未发送或发送出错。
        /// 如果是常规芯片，则可以跳过此操作，否则会重复发送。
        /// 将EMC功能类使能命令发送补齐在此处
        /// </summary>
        /// <param name="scanParamList">需继续发送的参数入口，添加到此容器中</param> 
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // A new list is created on every call and always holds exactly one command: the given
            // register address, a single zero data byte, and a delay of 1000.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            Common.RegisterAddress address = new Common.RegisterAddress()
            {
                HightAddress = 0x0200,
                LowAddress = 0x0104
            }; 
            scanParamList.Add(new ScanParamRegisterSendCmd()
            { 
                Address = address, 
                DelayTimeMilllSecond = 1000, 
                ScanParamDataBytes = new byte[] { 0 }
            });
            return true;
        }

        /// <summary>
        /// 设置自动步骤分点的扫描板默认参数值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">输出的扫描板参数</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        { 
            // Normally 20, because FillScanBdPropDefaultContent wrote that into param.FieldRate.
            float fieldRate = param.FieldRate;
            scanBdProp.GrayMode = (GrayModeType)ChipDefaultRegValue._CFD8385_GRAYMODE;
            scanBdProp.GrayRealize = ChipDefaultRegValue._CFD8385_GRAYREALIZE;
            // This uses the shared capability object on param.ChipInfo, so its
            // TotalUnitNumPerSubField and LightTimePerSubField reflect the last UpdateParameters
            // call.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            // 第一次计算得出一场时间小于于设置一场时 则需要按照最大一场时间重新计算
            int unitPerSub = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int unitLimit = scanBdProp.ShiftUnitNum;
            // For example, if ShiftUnitNum is 256 and the first pass gives 240 units per
            // sub-field, RefNumPerVs becomes 1 and the parameters are recomputed at 60. unitPerSub
            // is then re-read so it matches that second pass.
            if (unitLimit >= unitPerSub)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                unitPerSub = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
 
            //扫描板数据芯片属性
            if (scanBdProp.ChipPropey is ChipCFD8385RGBVExtendProperty)
            {
                // The chip's scan type is taken from the module's current ScanType, which may
                // differ from the `scan` maximum used at default fill. If ChipPropey is some other
                // type, this sync is skipped.
                ChipCFD8385RGBVExtendProperty extend = (ChipCFD8385RGBVExtendProperty)scanBdProp.ChipPropey;
                extend.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                extend.SyncGrayLinkRegisters(scanBdProp);
            }

            //自动生成灰度表
            List<byte> divSubFieldNumPerRef = null;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth,
                                                    scanBdProp.GrayMode, scanBdProp.SubFields, 
                                                    out divSubFieldNumPerRef);  
            // The light time is read after any recomputation at 60 Hz, and unitPerSub is refreshed
            // after that recomputation, so TotalUnitNum and LightTime come from the same pass.
            int tmpLig = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            // Writes the gray/OE table to the fixed temporary path, using the same gray settings
            // passed to the sub-field division above.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE,
                scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth,
                scanBdProp.GrayMode, scanBdProp.SubFields);
 
            // These replace the provisional 303 and 2500 from the default fill with values from
            // the final capability pass.
            scanBdProp.TotalUnitNum = unitPerSub;
            scanBdProp.LightTime = tmpLig;

            // Only index 0 is reset; the other SubFieldPart entries keep whatever they already
            // held.
            scanBdProp.SubFieldPart[0] = 0x10;
            return true; 
        }
        /// <summary>
        /// 设置自动步骤分点的扫描板显示的总点数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="TotalPointInTable">输出参数</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Passes the wizard's value straight through with no chip-specific change.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 获取默认的消隐时间
        /// </summary>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">并行数</param>
        /// <returns>默认消隐时间值</returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // 25 also matches the BlankUnitNumPerScan default. For serial decoding the helper's
            // value is raised to at least 7: a helper result of 4 gives 7, and 12 stays 12.
            int blanktime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blanktime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, 
                    repeatTimes);
                blanktime = Math.Max(blanktime, 0x07);
            }
            return blanktime;
        } 
    }
}
