/*
 * Fills a ScanBoardProperty with SM16169SH defaults and recomputes it at later smart-setting
 * steps. FillScanBdPropDefaultContent writes fixed register defaults and derives timing fields
 * through the shared _calculator. FileAutoStepScanTypeScanBoardPropContent then rebuilds size,
 * data-group and shift-unit counts from the module layout.
 * SetAutoStepPointDistributeScanBoardDefaultParam recomputes unit counts through ScanBdCap, and
 * FileEndAutoStepScanTypeScanBoardPropContent applies address extension and decode parameters.
 * GetNextStep sets the step order. The field _maxScanCount (16) serves both as the show height for
 * most steps and as the upper bound of accepted scan types.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipSM16169SH.智能设置
{
    /// <summary>
    /// 16169系列智能设置信息获取
    /// </summary>
    public class ChipSM16169SHAutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 私有字段

        /// <summary>
        /// 计算类
        /// </summary>
        private ChipSM16169SHCaculator _calculator = new ChipSM16169SHCaculator();

        /// <summary>
        /// 最大扫描类型
        /// </summary>
        private readonly int _maxScanCount = 16;

        #endregion

        #region Public 方法
        /// <summary>
        ///  是否使用新的模组定义
        /// </summary>
        public override bool IsUseNewModule { get { return true; } }

        /// <summary>
        /// 最低OE
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            // Fixed value with no dependence on any parameter; the chip type below is likewise a
            // constant.
            get { return 22; }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType { get { return new ChipType(323); } }
        /// <summary>
        /// 获取下一个步骤
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Each known step maps to exactly one successor: ScanType, IrregularDataGroup,
            // UniformRGB, ABCDRollOver, GrayDeep, OTHER, PointDistribute. Any other input,
            // PointDistribute included, keeps the FileEnd preset here, and the method returns true
            // in every case.
            nextStep = AutoSetStepType.FileEnd;
            switch (curStep)
            {
                case AutoSetStepType.ScanType:
                    nextStep = AutoSetStepType.IrregularDataGroup;
                    break;
                case AutoSetStepType.IrregularDataGroup:
                    nextStep = AutoSetStepType.UniformRGB;
                    break;
                case AutoSetStepType.UniformRGB:
                    nextStep = AutoSetStepType.ABCDRollOver;
                    break;
                case AutoSetStepType.ABCDRollOver:
                    nextStep = AutoSetStepType.GrayDeep;
                    break;
                case AutoSetStepType.GrayDeep:
                    nextStep = AutoSetStepType.OTHER;
                    break;
                case AutoSetStepType.OTHER:
                    nextStep = AutoSetStepType.PointDistribute;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 扫描板可智能配参的默认属性值填充
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Each call installs a fresh extension property with register defaults and advanced
            // mode on, so earlier chip settings on this board are replaced.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // Only when the chip property implements ICurrentGainChip are the red, green, blue and
            // virtual-red gains all set to the maxCurrentGain it reports; otherwise the gains keep
            // their previous values.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int firstStage, maxCurrentGain;
                float maxCurrent;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out firstStage, out maxCurrentGain, out maxCurrent);
                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = maxCurrentGain;
            }

            #region Default RGBV extProperty

            //常用配参改写
            ChipSM16169SHRGBVExtendProperty cExtP = new ChipSM16169SHRGBVExtendProperty();
            // ChipPropey was just set from GetChipExtendProperty, which builds this exact type. So
            // cExtP normally becomes that same object, and the calculator below reads its register
            // defaults instead of those of the blank instance created above.
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipSM16169SHRGBVExtendProperty)
            {
                cExtP = (ChipSM16169SHRGBVExtendProperty)scanBdProp.ChipPropey;
            }
            // Snapshot of the wizard inputs; only some of them are written into scanBdProp below.
            Byte pcInColor = param.SerialColorNum;
            Byte ldsPcInColor = param.SerialDotsNumPerColor;
            Byte modPxCols = param.PixColsInMod;
            Byte modPxRows = param.PixRowsInMod;
            Byte dataGroup = param.DataGroup;
            Byte blankTime = param.EnterRepeatTimes;
            int mLoads = param.ScannerLoadColumn;
            int mLoadsR = param.ScannerLoadRow;
            bool revGhostSig = param.IsGhostSignalNegation;
            int driverNumPerColor = param.DriverNumPerColor;
            ScreenDriveType driveMethod = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oeHighLevel = param.OEPolarityType;
            DecodeType scDecodeType = param.DecodeType;
            ModuleCascadeDiretion modCascade = param.ModCascadeType;
            DataGroupOutPutMode dgOutMode = param.DataGroupOutPutType;
            // This overwrites the caller's param object.
            // SetAutoStepPointDistributeScanBoardDefaultParam reads param.FieldRate, so it sees 20
            // if the same object reaches it unchanged.
            param.FieldRate = 20;//此处是因为roffsram值默认为133，导致与帧率关联后较大，配置扫描后抓图，图片无显示

            #region 新寄存器的配置
            {
                scanBdProp.DclkUnitCycle = 10;
                scanBdProp.GCLKRate = 10;
                // The scan type is forced to SCAN_16 here whatever param.ScanType holds. The ABCD
                // loops further down use this forced value.
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16;
                scanBdProp.ShiftUnitNum = 320;
                // Uses param's scan type and repeat count, not the forced SCAN_16. The result is
                // never below 25, as GetDefaultBlinkTime shows.
                scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(scDecodeType, scanType, blankTime);
                // The calculator is given this board, the field rate of 20 and the 320 shift units
                // before any of its getters run. TotalUnitNum, GclkNumPerScan, RefNumPerVs,
                // TotalGclkUnitNumPerScan and GrayDepth are then read in that order.
                _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum);
                scanBdProp.TotalUnitNum = _calculator.GetTotalUnitNumPerSubfield();
                // The ushort cast keeps only the low 16 bits of the calculator's int result. The
                // same applies to TotalGclkUnitNumPerScan two lines down.
                scanBdProp.GclkNumPerScan = (ushort)_calculator.GetGclkNumPerScan(cExtP);
                scanBdProp.RefNumPerVs = _calculator.GetRefNumPerVs(cExtP);
                scanBdProp.TotalGclkUnitNumPerScan = (ushort)_calculator.GetTotalGclkUnitNumPerScan(cExtP, scanBdProp);
                scanBdProp.SubFields = 14;// 14个子场
                // GrayDepth is computed after SubFields is set to 14, and it receives the board
                // with the GCLK and refresh fields already filled in above.
                scanBdProp.GrayDepth = _calculator.GetGrayDepth(cExtP, scanBdProp);
                scanBdProp.DclkPhase = 2;
                scanBdProp.DclkHigh = 5;
                scanBdProp.GCLKPhase = 5;
                scanBdProp.GCLKDuty = 5;
                scanBdProp.RegCgfMode = 1;
                scanBdProp.RegGroupCnt = 32;
                scanBdProp.DriverFucntion = 3;
                scanBdProp.DrivedDclkModeContinuation = 1;
                scanBdProp.LogicalShiftUnitNum = 320;
                scanBdProp.IsOpenClearBlankLine = false;
                scanBdProp.Mbi5042GrayEnhanced = false;
                scanBdProp.My9262GrayEnhanced = false;
                scanBdProp.MBI515xDeltaT = 12;
                scanBdProp.MBI515xDhT = 8;
                scanBdProp.GammaValue = 28;

                scanBdProp.Brightness = 255;
                scanBdProp.RedBright = 255;
                scanBdProp.GreenBright = 255;
                scanBdProp.BlueBright = 255;
                scanBdProp.VRedBright = 255;

                // These module counts come from param. FileAutoStepScanTypeScanBoardPropContent
                // later multiplies them by module pixel sizes to get Width, Height and the
                // data-group and shift-unit totals.
                scanBdProp.ModuleCols = mLoads;
                scanBdProp.ModuleRows = mLoadsR;
                scanBdProp.DataGroupOutPutType = dgOutMode;
                scanBdProp.IsGhostSignalNegation = revGhostSig;
                scanBdProp.StandardLedModuleProp.ScreenDriveType = driveMethod;
                scanBdProp.DclkHighRatio = 50;
                scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftCabinetDataToRightCabinet_RightCabinetOutData;
                scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;

                uint dataGroupVal = 0x76543210;
                // The packed constant is unpacked by CustomTransform into DataGroupSequence, which
                // is passed by ref.
                CustomTransform.IntToDataGroupSequence(dataGroupVal, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

                scanBdProp.StandardLedModuleProp.ModulePixelCols = modPxCols;
                scanBdProp.StandardLedModuleProp.ModulePixelRows = modPxRows;
                // Width, Height and PhysicalDataGroupNum are placeholders; the scan-type step
                // recomputes all three from module counts and pixel sizes.
                scanBdProp.Width = 128;
                scanBdProp.Height = 256;
                scanBdProp.PhysicalDataGroupNum = 16;
                // OE polarity is fixed here rather than taken from param.
                scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OElowValid_ChipBlankConfig0;

                scanBdProp.StandardLedModuleProp.DecType = scDecodeType;
                scanBdProp.SerialDecodeRepeatTimes = 1;
                scanBdProp.ModCascadeType = modCascade;
                scanBdProp.IsIrRegular = false;
                scanBdProp.IsDExtendMode = false;
                scanBdProp.GrayMode = GrayModeType.GrayDataMode;
                scanBdProp.IsLightFrom1stGray = true;
                scanBdProp.LatDelay = 0;
                scanBdProp.ABCDRollOver = false;
                scanBdProp.LightTimeRatio = 100;
                scanBdProp.IsEnableCalibration = false;
                scanBdProp.CoefSourceType = CoefficientSourceType.CoefGenerated;//参数计算来源

                //默认扫描码
                UInt64 ABCDcodes = 0xFEDCBA9876543210;
                // The default ABCD code applies to every decode type except MBI5026Serial, which
                // gets its own packed value before CustomTransform unpacks it into ScanABCDCode.
                if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.MBI5026Serial)
                {
                    ABCDcodes = 0x7BDE7BDE7BDE7BDE;
                }
                CustomTransform.IntToABCDCode(ABCDcodes, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
                if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.MBI5026Serial)
                {
                    // For MBI5026Serial the loop runs ScanType/4 times, writing four entries per
                    // pass. A scan type value of 16 gives four passes, filling entries 0 to 15
                    // with the repeating 14, 13, 11, 7 pattern.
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
                    //ABCD不用来对应扫描线，直接应用的值依次是0123
                    for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                    {
                        // Each entry from 0 to ScanType-1 gets its own index, so a value of 16
                        // fills entries 0 to 15 with 0 to 15.
                        scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                    }
                }

                // This one code feeds both RGBCode here and SerialRGBCode at the end of this
                // block.
                byte rgbCode = 0xe4;

                CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);
                for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
                {
                    // Index 0 and every fifth index after it (0, 5, 10, …) get 0x7ff; all other
                    // entries are zeroed. Any earlier content of the matrix is overwritten.
                    if (i % 5 == 0)
                    {
                        scanBdProp.ColorMatrix[i] = 0x7ff;
                    }
                    else
                    {
                        scanBdProp.ColorMatrix[i] = 0x0000;
                    }
                }
                //校正数据
                UInt16 gsVal = 0x0000;
                // All four color channels share the same zero threshold, and just below they share
                // one attenuation value.
                scanBdProp.RedNoCorrectionThreshold = gsVal;
                scanBdProp.GreenNoCorrectionThreshold = gsVal;
                scanBdProp.BlueNoCorrectionThreshold = gsVal;
                scanBdProp.VirRedNoCorrectionThreshold = gsVal;

                UInt16 atVal = 0x75b;
                scanBdProp.RedNoCorrectionAttenuation = atVal;
                scanBdProp.GreenNoCorrectionAttenuation = atVal;
                scanBdProp.BlueNoCorrectionAttenuation = atVal;
                scanBdProp.VirRedNoCorrectionAttenuation = atVal;
                scanBdProp.RowChangePoint = 3;
                scanBdProp.CtrlEndPoint = 24;
                scanBdProp.LowGrayCompensation = 0;
                scanBdProp.LowGrayQuery = LowGrayQueryMode.QueryOneBlockGrayData;
                scanBdProp.AddrExtend = 0;
                scanBdProp.TwentyDataGroupEnable = false;
                scanBdProp.GroupSwapEnable = false;
                // Each swap slot maps to its own index, which keeps group order unchanged;
                // GroupSwapEnable is also off.
                for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
                {
                    scanBdProp.GroupSwapInfo[i] = (byte)i;
                }
                scanBdProp.StandardLedModuleProp.SerialColorNum = pcInColor;
                scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = ldsPcInColor;
                CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            }
            //默认解析
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CabinetIR_None;
            scanBdProp.BrightPriorityMode = PriorityMode.ReduceGreyLevel;
            // TotalPointInTable, PointNumberPerDriver and LogicalDataGroupNum are defaults that
            // the scan-type step replaces with values derived from the module layout.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.LightTime = 25000;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 64;
            // Every sub-field entry is cleared, and only the first is set to 16. The
            // point-distribute step sets entry 0 to 16 again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            int rgrbyDgLth = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rgrbyDgLth);
            // Every data group controls 16 rows, whatever the module's pixel rows.
            for (int i = 0; i < rgrbyDgLth; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.CabinetRotateAngle = RotateAngle.Rotate270;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.SlaveMemoryControl;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CurrRiseTime;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Normal;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.LevelOneSpeed;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.LevelOneSpeed;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.LevelOneSpeed;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationTwo = 0;
            #endregion
            #endregion
            return true;
        }
        #region 芯片扩展属性
        /// <summary>
        /// Builds a new SM16169SH extension property on each call, loads its register defaults and
        /// then turns advanced mode on. The defaults are loaded first, so advanced mode holds in
        /// the returned object.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipSM16169SHRGBVExtendProperty cExtP = new ChipSM16169SHRGBVExtendProperty();
            cExtP.SetChipRegisterDefaultValue();
            //默认进入高级模式
            cExtP.IsAdvancedMode = true;
            return cExtP;
        }
        #endregion

        /// <summary>
        /// 用于设定智能设置过程中数据组时的显示位置
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <param name="showHigh">起始的显示位置</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The param argument is ignored here. The data-group, irregular-data-group and
            // uniform-RGB steps all return 16, while the scan-type step returns 1; each of these
            // methods returns true.
            showHigh = _maxScanCount;
            return true;
        }

        /// <summary>
        /// 用于设定智能设置过程中不规则数据组时的显示位置
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <param name="showHigh">起始的显示位置</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = _maxScanCount;
            return true;
        }

        /// <summary>
        /// 用于设定智能设置过程中均匀RGB时的显示位置
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <param name="showHigh">起始的显示位置</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = _maxScanCount;
            return true;
        }

        /// <summary>
        /// 用于设定智能设置过程中扫描类型时的显示位置
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <param name="showHigh">起始的显示位置</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Unlike the other show-height methods, the scan-type step starts at 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 用于判断当前参数是否支持所选择的扫描类型
        /// 需要步阶获取扫描类型支持类型，并判断当前扫描是否支持
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // The candidate list is rebuilt on each call. A scan type is accepted only if its
            // numeric value is between 1 and 16 and it is defined in the ScanType enum.
            ScanType scanType = param.ScanType;           
            if (GetSupportScanType().Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取支持扫描类型的集合
        /// </summary>
        /// <returns>扫描类型集合</returns>
        private List<ScanType> GetSupportScanType()
        {
            List<int> scanMultiple = new List<int>();
            // Candidates are the integers 1 through _maxScanCount. Each one that is a defined
            // ScanType value is kept; for example, if the enum had no member with value 9, then 9
            // would be skipped.
            for (int i = 1; i <= _maxScanCount; i++)
            {
                scanMultiple.Add(1 * i);
            }
            List<ScanType> allOfScanType = new List<ScanType>();
            foreach (int one in scanMultiple)
            {
                if (Enum.IsDefined(typeof(ScanType), one))
                {
                    allOfScanType.Add((ScanType)Enum.Parse(typeof(ScanType), one.ToString()));
                }
            }
            return allOfScanType;
        }

        /// <summary>
        /// 扫描类型步阶时扫描板属性对象内容赋值
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <param name="scanBdProp">要填充的扫描板属性对象</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            Boolean isNornalModule = param.IsNornalModule;
            ChipSM16169SHInfo chipInfo = new ChipSM16169SHInfo();
            int sType = Convert.ToInt32(param.ScanType);
            int drOutPutNum = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            //新要求
            scanBdProp.Width = (scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols);
            scanBdProp.Height = (scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows);
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftTopToRightbottom ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.LefttopToLeftbottom)
            {
                // For the two left-top cascade directions, physical data groups scale with module
                // rows; every other direction uses module columns. For example, DataGroup 8 with 2
                // rows gives 16.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;

            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNornalModule)
            {
                int widthInLed = 0;//dutyPointNum此处非常关键，非常重要
                // For a normal module, points per table equal module pixels divided by data group
                // times scan type. A 64×32 module with DataGroup 8 and scan type 16 gives 2048/128
                // = 16. Integer division drops any remainder, and both divisor factors must be
                // nonzero.
                int dataGroupWidth = scanBdProp.StandardLedModuleProp.DataGroup * sType;
                widthInLed = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = widthInLed / dataGroupWidth;
            }
            else
            {
                // Otherwise the count is channels per chip times drivers per color. For example,
                // 16 channels and 4 drivers give 64. The 7-pin two-driver mode divides this by a
                // nonzero SerialColorNum, so 2 colors would give 32.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = (drOutPutNum * driverNumPerColor);
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.TwoDriverByOneColorChange7pin &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (drOutPutNum * driverNumPerColor) / scanBdProp.StandardLedModuleProp.SerialColorNum;

                }
            }
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftTopToRightbottom ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.LefttopToLeftbottom)
            {
                // The shift-unit axis is crossed against the data-group axis above: the left-top
                // cascades multiply by module columns, and the others by module rows. For example,
                // 32 points with 4 columns give 128.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.TwoDriverByOneColorChange7pin)
            {
                // In 7-pin mode, LogicalShiftUnitNum keeps the per-color count, and ShiftUnitNum
                // is then multiplied by SerialColorNum. For example, 128 with 2 colors becomes
                // 256, and a SerialColorNum of 0 makes it 0.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // In every branch, PointNumberPerDriver ends equal to the final ShiftUnitNum, so in
            // 7-pin mode it holds the multiplied value, not the one set above.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // This runs last, so the logical data-group count is derived from the board with all
            // the values updated above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 计算AutoSetParam对象的TotalPointInTable值，同扫描板属性StandardLedModuleProp的TotalPointInTable，智能设置最终界面跳转点分布界面\n
        /// 需要注意该界面有不同算法的划分
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <param name="scanBdProp">扫描板属性对象(新增参数)</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            Boolean smartSetMode = param.SmartSetMode == SmartSetMode.SmartMode;
            Byte addrExtend = param.AddrExtend;
            // AddrExtend is copied from param before base.SetDecodeParams runs on the same board.
            scanBdProp.AddrExtend = addrExtend;
            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        /// <summary>
        /// 设置大屏参数时刷新表格的信息提示列（最后一列）
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <param name="scanBdProp">扫描板属性对象</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            //把数据组都调整为降低灰度
            scanBdProp.GrayMode = GrayModeType.GrayDataMode;
            scanBdProp.GrayRealize = GrayRealizeType.BlockMultiGray;
            #region 判断提高分屏数

            // ScanBdCap is refreshed with param's field rate, which is 20 if the default fill ran
            // on this param and nothing changed it since.
            scanBdProp.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNumPerSubField = scanBdProp.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnit = scanBdProp.ShiftUnitNum;
            // If one sub-field holds no more units than one shift pass, RefNumPerVs drops to 1 and
            // the capacity is recomputed at a fixed rate of 60. For example, 300 total units
            // against 320 shift units takes this branch.
            if (totalUnitNumPerSubField <= shiftUnit)
            {
                scanBdProp.RefNumPerVs = 1;

                //需要刷新Input参数：RefNumPerVs
                scanBdProp.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = scanBdProp.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            //Output参数
            if (scanBdProp.ChipPropey is ChipSM16169SHRGBVExtendProperty)
            {
                // The scan type and RefNumPerVs are mirrored into the chip property as bytes. Only
                // the low 8 bits of each value are kept, and RefNumPerVs is either 1 or the value
                // already on the board.
                ChipSM16169SHRGBVExtendProperty tmppro = scanBdProp.ChipPropey as ChipSM16169SHRGBVExtendProperty;
                tmppro.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                tmppro.RefNumPerVs = (byte)scanBdProp.RefNumPerVs;

            }
            #endregion

            // TotalUnitNum takes the last computed capacity, whether from the first or the
            // recomputed update, and sub-field entry 0 is set back to 16.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }

        /// <summary>
        /// 设置表格行数时的表格的跳转点个数
        /// </summary>
        /// <param name="param">智能设置传递参数类对象</param>
        /// <param name="TotalPointInTable"></param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count is passed through unchanged from param.
            TotalPointInTable = param.TotalPointInTable;        
            return true;
        }

        /// <summary>
        /// 获取默认的消隐时间值，根据驱动芯片类型，扫描类型和消隐次数
        /// </summary>
        /// <param name="decodeType">译码类型</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">消隐次数</param>
        /// <returns>返回消隐时间</returns>
        private  int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, Byte repeatTimes)
        {
            // Non-serial decode types always get 25. Serial types use CustomTransform's default,
            // raised to at least 100/4 = 25, so a default of 12 returns 25 and 40 returns 40.
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankTime = Math.Max(blankTime, (100 / 4));
            }

            return blankTime;
        }

        /// <summary>
        /// 获取特殊机型进入智能设置时需要对参数进行设置的集合
        /// </summary>
        /// <param name="scanParamList">智能设置需额外下发的功能参数命令集合</param>
        /// <returns>成功则返回true，失败则返回false，并会将错误信息作为参数返回</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Each call returns a new list holding one command: a single 0x00 byte sent to the
            // address built below, with a delay of 1000 milliseconds.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress addr = new RegisterAddress() { HightAddress = 0x200, LowAddress = 0x104 };
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = addr, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[] { 0x00 } });
            return true;
        }
        #endregion

    
 
    }

}
