/*
 * Supplies the MY9758 chip's behaviour to the auto-set wizard: it sets the order of the wizard
 * steps, fills a ScanBoardProperty with chip defaults, and then refines that same object as later
 * steps run. FillScanBdPropDefaultContent writes the baseline values and attaches a fresh
 * ChipMY9758RGBVExtendProperty. FileAutoStepScanTypeScanBoardPropContent derives size, group
 * counts and shift units from the module counts and scan type.
 * FileEndAutoStepScanTypeScanBoardPropContent copies the smart-set mode and address extension and
 * recomputes the blank time. SetAutoStepPointDistributeScanBoardDefaultParam sizes the sub-fields
 * from the scan-board capability object and writes the temporary OE table file. The
 * ScanBoardProperty passed by ref is the shared state, so later steps read values such as
 * ModuleCols, DataGroup and ChipPropey that the default fill left there.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using System;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Files;

namespace ChipMY9758.MY9758
{
    /// <summary>
    /// The MEF Export attribute lets composition discover this class as one of the
    /// ChipAutoSetFactoryBase implementations, so the class needs a public parameterless
    /// constructor.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipMY9758AutoSetProperty : ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public ChipMY9758AutoSetProperty()
        {
        }

        /// <summary>
        /// A constant minimum OE value; the getter reads no board or parameter state.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        public override ChipType ChipType
        {
            get
            {
                return ChipType.MY9758;             
            }
        }

        /// <summary>
        /// The step chain runs ScannerLoadParam, IrRegularDataGroupShow, RGBShow, ScanTypeShow,
        /// DataGroupShow, AddressingDirection, SaveSetting. Any step not listed, SaveSetting
        /// included, leads to Finish, and the method returns true in every case. For example,
        /// RGBShow yields ScanTypeShow.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Presetting Finish assigns the out parameter on every path, so any step without a
            // case below ends the wizard.
            nextStep = AutoSetStepType.Finish;
            switch (curStep)
            {
                case AutoSetStepType.ScannerLoadParam:
                    nextStep = AutoSetStepType.IrRegularDataGroupShow;
                    break;
                case AutoSetStepType.IrRegularDataGroupShow:
                    nextStep = AutoSetStepType.RGBShow;
                    break;
                case AutoSetStepType.RGBShow:
                    nextStep = AutoSetStepType.ScanTypeShow;
                    break;
                case AutoSetStepType.ScanTypeShow:
                    nextStep = AutoSetStepType.DataGroupShow;
                    break;
                case AutoSetStepType.DataGroupShow:
                    nextStep = AutoSetStepType.AddressingDirection;
                    break;
                case AutoSetStepType.AddressingDirection:
                    nextStep = AutoSetStepType.SaveSetting;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 设置智能设置模式，普通、无线、P0.3及自动设置等有新的区别时，根据需要进行重载
        /// </summary>
        /// <param name="isChecked">传入复选框的值</param>
        /// <returns></returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Returns DynamicMode whatever the value of isChecked.
            return SmartSetRunMode.DynamicMode;
        }

        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte serialColorNum = param.SerialColorNum;                        //串口信号数 
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;          //每一色的点数 
            byte pixColsInMod = param.PixColsInMod;                            //基本单元像素列数
            byte pixRowsInMod = param.PixRowsInMod;                            //基本单元像素行数
            byte dataGroup = param.DataGroup;                                  //扫描类型
            byte repeatTimes = param.EnterRepeatTimes;
            int ScannerLoadColumn = param.ScannerLoadColumn;                   //自动设置界面的模组宽
            int ScannerLoadRow = param.ScannerLoadRow;                         //自动设置界面的模组高
            bool isGhostNegate = param.IsGhostSignalNegation;                  //是否消鬼影信号取反            
            ScreenDriveType screenDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarity = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion moduleCascadeDir = param.ModCascadeType;
            DataGroupOutPutMode dataGroupType = param.DataGroupOutPutType;







            //Adj for MY9758
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;        //初始化 灰度增强值
            scanBdProp.My9262GrayEnhanced = false;       //初始化;
            scanBdProp.MBI515xDeltaT = 0;                //来自 多功能卡
            scanBdProp.IsStarSwipPoint = false;          //是否跳点
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            // 扫描属性
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.HigherLeft;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // The scan type is fixed to scan_type_32 here, independent of param.ScanType. The
            // local scanType taken from param is used only for the blank-time default below.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.scan_type_32;
            // Polarity is fixed to Positive, independent of param.OEPolarityType.
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Positive;
            scanBdProp.StandardLedModuleProp.DecType = decodeType;

            //==============================串口译码参数=========================
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Sdm5088)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = repeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            // CustomTransform expands the packed value into the DataGroupSequence array, which it
            // receives by ref.
            uint dataSeq = 0x76543210;
            CustomTransform.IntToDataGroupSequence(dataSeq, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            // These module counts are the ones FileAutoStepScanTypeScanBoardPropContent later
            // multiplies by the module pixel size to recompute Width and Height.
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            // The fixed 128 by 128 size lasts only until FileAutoStepScanTypeScanBoardPropContent
            // replaces Width and Height with the module counts times the module pixel counts.
            scanBdProp.Width = 128;
            scanBdProp.Height = 128;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.RealPhysicalGroupNum = 16;
            scanBdProp.ModCascadeType = moduleCascadeDir;
            scanBdProp.DataGroupOutPutType = dataGroupType;
            scanBdProp.IsGhostSignalNegation = isGhostNegate;
            scanBdProp.IsCloseGhostSignal = false;              //关闭鬼影                 
            scanBdProp.IsReverseScanOutput = false;             //是否反序扫描

            // FileAutoStepScanTypeScanBoardPropContent recomputes TotalPointInTable and
            // PointNumberPerDriver, so these values hold only between the two steps.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 256;
            scanBdProp.PointNumberPerDriver = 128;

            // 基本参数
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.None;
            scanBdProp.LogicalDataGroupNum = 16;
            // A later assignment in this method sets DriverFucntion to 3, so 15 is not the value
            // that leaves this method.
            scanBdProp.DriverFucntion = 15;
            scanBdProp.EnableDirectMode = false;                        // 直通
            scanBdProp.IsDExtendMode = false;                           //D延长模式 : 读写时自带判断
            scanBdProp.Is24DataGroup = false;                        //is24DataGroupWithR2T3 : 读写时自带判断
            scanBdProp.Is28DataGroup = false;


            // 灰度等级
            scanBdProp.GrayDepth = 14;  // 灰度等级          
            scanBdProp.GrayMode = GrayModeType.Dot;            //灰度模式:逐点
            scanBdProp.RefNumPerVs = 5;
            // This uses the scan type from param rather than the scan_type_32 written to the board
            // above. For a non-serial decode type the result is 25.
            scanBdProp.BlankUnitNumPerScan =     //扫描板最多为511位的遗留问题
               GetDefaultBlinkTime(decodeType, scanType, repeatTimes);

            scanBdProp.RowChangePoint = 12;
            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 1025;
            scanBdProp.LightTimeRatio = 100;
            // On boards that are not Mbi5034, this 768 is also copied into LogicalShiftUnitNum
            // further down, until the scan-type step recomputes both.
            scanBdProp.ShiftUnitNum = 768;
            scanBdProp.TotalUnitNum = 12296;
            //占空比底层参数                              
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 15;      // 灰度时钟频率
            scanBdProp.GCLKPhase = 5;       // 灰度时钟相位
            scanBdProp.GCLKDuty = 5;       // 灰度时钟占空比

            // 灰度模式
            scanBdProp.SubFields = 2;
            // This replaces the 15 written earlier in this method.
            scanBdProp.DriverFucntion = 3; // 设定： 时钟PC间隔 小于 使能OE
            // Clearing the whole array first means no entries from the incoming object survive;
            // only index 0 is then set.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16; // 一个子场中，采用16个GCLK最亮

            // Every RowsCtrlByDataGroup entry ends up as 16, whatever length the array has.
            int length_RowsCtrlByDataGroup = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;

            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, length_RowsCtrlByDataGroup);

            for (int i = 0; i < length_RowsCtrlByDataGroup; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 1264;

            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.scannerSelf;

            // The default ABCD code is used for every decode type except Mbi5027, which gets the
            // alternate value; CustomTransform unpacks either one into ScanABCDCode.
            ulong dataABCD = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Mbi5027)
            {
                dataABCD = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(dataABCD, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            byte dataRGB = 0xe4;
            CustomTransform.ByteToRGBCode(dataRGB, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // 新译码
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            // This checks the ChipPropey the caller passed in, because the MY9758 extension
            // property is assigned only at the end of this method.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                scanBdProp.RedGain = 57;
                scanBdProp.GreenGain = 57;
                scanBdProp.BlueGain = 57;
                scanBdProp.VRedGain = 57;
            }
            //  量产要求作为D延长时 用对称输出
            //  订制项
            scanBdProp.IsSymmetricalOutputMode = false;

            //  精灰度
            //  用户参数，适配数据
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Every fifth element is set to 0x07ff and all the others to 0. For a 16-element
                // array this sets indices 0, 5, 10 and 15, which is the diagonal of a 4 by 4
                // matrix.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] =
                       0x07ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            // All four colour channels share this threshold value.
            ushort Threshold = 0;                               // 5958/5968用户参数
            scanBdProp.RedNoCorrectionThreshold = Threshold;    //GpModboardProperty 输出屏蔽点//灰度小于5时不做颜色均匀性校正,直接屏蔽输出
            scanBdProp.GreenNoCorrectionThreshold = Threshold;  //GpModboardProperty 输出屏蔽点//灰度小于5时不做颜色均匀性校正,直接屏蔽输出
            scanBdProp.BlueNoCorrectionThreshold = Threshold;   //GpModboardProperty 输出屏蔽点//灰度小于5时不做颜色均匀性校正,直接屏蔽输出
            scanBdProp.VirRedNoCorrectionThreshold = Threshold; //GpModboardProperty 输出屏蔽点//灰度小于5时不做颜色均匀性校正,直接屏蔽输出

            ushort attenuation = 1883; // 5958黄金点衰减
            int[] physicalChIdxToAdjustIdx = new int[4]; // 5958
            scanBdProp.RedNoCorrectionAttenuation = attenuation;//  1883无需校正，直接衰减颜色均匀性             
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;//  1883无需校正，直接衰减颜色均匀性
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;//  1883无需校正，直接衰减颜色均匀性
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;//  1883无需校正，直接衰减颜色均匀性
            scanBdProp.CtrlEndPoint = 24;//MBI5083控制码DC//驱动效果要求 
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.None;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // GroupSwapInfo gets the identity mapping, so entry i holds i, matching the disabled
            // group swap above.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Mbi5034 drive gets a fixed logical shift count of 256. Any other drive type copies
            // ShiftUnitNum, which is 768 at this point.
            if (screenDriveType == ScreenDriveType.Mbi5034)
            {
                scanBdProp.LogicalShiftUnitNum = 256;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.MBI515xDhT = 25;  //537 sample user param
            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_0;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.ScanMode;

            scanBdProp.EliminateMode = 0;
            // EliminateMode becomes 1 only for Mbi5124 decoding; it stays 0 for every other decode
            // type.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Mbi5124)
            {
                scanBdProp.EliminateMode = 1;
            }
            scanBdProp.EliminatePotential = 0;
            scanBdProp.ShadowEliminationEnhancedEnable = false;
            scanBdProp.ShadowEliminationPotentialLevel = 5;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.N0ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange._50mA;


            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Medium;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            // The new MY9758 extension property replaces whatever ChipPropey the caller supplied.
            // SetAutoStepPointDistributeScanBoardDefaultParam and ChipMY9758Caculator both cast
            // ChipPropey to ChipMY9758RGBVExtendProperty, and this assignment provides that type.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            //  end adj
            return true;
        }

        #region AutoSet  IrregularDataGroupShow
        /// <summary>
        /// 设置行译码手工自动设置界面位及值
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="showHigh">返回的显示高度</param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The height returned is always 32; the two values read from param do not affect it.
            SmartSetRunMode irRunMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            showHigh = 32;
            return true;
        }
        #endregion
        #region AutoSet  datagroupShow
        /// <summary>
        /// 设置手工自动设置界面位及值
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="showHigh">返回的显示高度</param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The height returned is always 32, whatever the run mode or drive type.
            SmartSetRunMode smartRunMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            showHigh = 32;
            return true;
        }
        #endregion

        #region RGBShow
        /// <summary>
        /// 设置手工设置颜色位控制位及值
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="showHigh">返回的显示高度</param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The height returned is always 32, whatever the run mode or drive type.
            SmartSetRunMode smartRunMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            showHigh = 32;
            return true;
        }
        #endregion
        #region AutoSet  ScanTypeShow
        /// <summary>
        /// 设置手工自动设置界面位及值
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Unlike the other show steps, this one returns a height of 1.
            SmartSetRunMode smartRunMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            showHigh = 1;
            return true;
        }
        /// <summary>
        /// 检查当前扫描方式是否支持
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <returns>true：支持，false：不支持</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // A scan type is supported exactly when it appears in the list built by
            // GetSupportScanType.
            ScanType inputScanType = param.ScanType;
            List<ScanType> supportScanType = GetSupportScanType();
            if (supportScanType.Contains(inputScanType))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置普通屏智能设置参数
        /// </summary>
        /// <param name="param">用户自动设置参数</param>
        /// <param name="scanBdProp">导出的单种模组配置</param>
        /// <returns>是否已经填充数据</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool IsNormalModule = param.IsNornalModule;                                                //是否是普通模组
            ChipMY9758Info chipInfo = new ChipMY9758Info();
            int scanTypeValue = Convert.ToInt32(param.ScanType);
            int channelNum = chipInfo.ChannelNumPerChip;
            int driverNum = param.DriverNumPerColor;
            // Board size is the module count times the pixels per module. For example, 4 modules
            // with 64 pixel columns each give a Width of 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // With a left or down cascade the physical group count scales with ModuleRows, and
            // otherwise with ModuleCols. For example, DataGroup 16 and 2 module rows give 32.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeLeft || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeDown)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (IsNormalModule)
            {
                int totalPixelCount = 0;                                                            //模组总点数
                int refreshPixelCount = 0;                                                          //模组刷新组点数
                // Each refresh group covers DataGroup times the scan count pixels, and
                // TotalPointInTable is the module pixels divided by that. For example, a 64 by 32
                // module has 2048 pixels; with DataGroup 16 and scan count 32 this gives 2048 /
                // 512 = 4. Both factors must be nonzero for the integer division.
                int refreshResolu = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeValue;
                totalPixelCount = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                refreshPixelCount = totalPixelCount / refreshResolu;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = refreshPixelCount;
            }
            else
            {
                // For other modules the point count is channels per chip times drivers per colour.
                // For Mbi5034 with a nonzero SerialColorNum it is divided by that number, so 16
                // channels times 3 drivers with 3 colours gives 16.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNum * driverNum;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Mbi5034 &&
                   scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNum * driverNum / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            // The shift length uses the dimension opposite to the one used for the physical group
            // count: ModuleCols for a left or down cascade, and ModuleRows otherwise. For example,
            // 4 points with 4 module columns give 16.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeLeft || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeDown)
            {

                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {

                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // PointNumberPerDriver and LogicalShiftUnitNum take the count before the Mbi5034
            // multiplication below. For Mbi5034, ShiftUnitNum therefore ends SerialColorNum times
            // larger than the logical count, for example 16 logical and 48 physical with 3
            // colours.
            scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Mbi5034)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum *
                   scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // This runs last, so the logical group count is derived from the board as updated
            // above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }
        /// <summary>
        /// 设置扫描方式变化时不同芯片参数配置
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="scanBdProp">导出的单种模组配置</param>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Smart-set mode and address extension are copied from param onto the board.
            SmartSetMode setMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            scanBdProp.SmartSetMode = setMode;
            scanBdProp.AddrExtend = addrExtend;
            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            // For serial decoding the blank time is recomputed from the board's own ScanType and
            // repeat count. Unlike GetDefaultBlinkTime, this recomputation has no floor of 25.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }
        #endregion

        #region PointDistributeShow

        /// <summary>
        /// 设置标定参数到扫描板上
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            // 获取在不同刷新频率下行时间配置参数总和，用于计算 子场 与 扫描周期的调整
            scanBdProp.GrayDepth = 12;  // 灰度等级          
            scanBdProp.GrayMode = GrayModeType.Dot;            //灰度模式:逐点
            scanBdProp.RefNumPerVs = 1;
            scanBdProp.GrayRealize = GrayRealizeType.RTL;              // 硬件实现方式
            // The capability object is updated from the board at the requested field rate, and its
            // TotalUnitNumPerSubField is then read back.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField; // 单位GCLK
            int shiftUnitNum = scanBdProp.ShiftUnitNum; // 单位GCLK
            // If a sub-field has no more GCLK units than the shift length, the capability is
            // recomputed with 30 refreshes per VS at a fixed 60 Hz. For example, 700 units against
            // 768 shift units triggers the retry.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }               

            //  圆整配置占空比参数
            List<byte> listSubFieldNumPerRef;

            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery,
               scanBdProp.GrayRealize, scanBdProp.GrayDepth,
               scanBdProp.GrayMode, scanBdProp.SubFields,
               out listSubFieldNumPerRef);

            //  配置最亮时间和PWM个数
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField; // 单位GCLK

            // 保存OE文件
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE,
               scanBdProp.GrayRealize,
               scanBdProp.LowGrayQuery,
               scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);
            // TotalUnitNum and LightTime take the per-sub-field results from the final
            // UpdateParameters call.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.LightTime = lightTimePerSubField;
            // SubFields becomes 4 after the OE table and the sub-field split were built with the
            // earlier value. ChipMY9758Caculator maps 4 sub-fields to 256 GCLK per scan.
            scanBdProp.SubFields = 4;
            scanBdProp.SubFieldPart[0] = 16;
            // MBI515xDhT copies GCLKRate, which the default fill sets to 15 unless a later step
            // changes it.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;  //signalTransformDelayTime
            // ScanCount is the scan type's numeric value minus one, so a scan type with value 16
            // stores 15.
            if (scanBdProp.ChipPropey != null)
            {
                (scanBdProp.ChipPropey as ChipMY9758RGBVExtendProperty).ScanCount = (byte)(scanBdProp.StandardLedModuleProp.ScanType - 1);
            }
            return true;
        }
        /// <summary>
        /// 设置标定参数到扫描板上
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="TotalPointInTable">返回需显示的TableCara点数</param>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count passes straight through from param.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
        /// <summary>
        /// 设置标定参数到扫描板上
        /// </summary>
        /// <param name="param">自动设置的参数</param>
        /// <param name="scanBdProp">扫描板参数</param>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Returns false without touching scanBdProp; in this class a false result from a fill
            // method means no content was filled.
            return false;
        }

        /// <summary>
        /// 获取最高扫描支持Mbi5027扫描类型
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidates run from 1 up to the numeric value of scan_type_32. Only values defined
            // in the ScanType enum are kept, so the result is every defined scan type in that
            // range, in ascending order.
            List<int> scanTypeList = new List<int>();   //ScanType列表
            List<ScanType> supporScanTypeList;          //支持的ScanType列表
            for (int i = 1; i <= (int)ScanType.scan_type_32; i++)
            {
                scanTypeList.Add(i);
            }
            supporScanTypeList = new List<ScanType>();
            foreach (int sanType in scanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), sanType))
                {
                    // The string parse gives the same member as a direct cast of sanType.
                    supporScanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), sanType.ToString()));
                }
            }
            return supporScanTypeList;
        }

        /// <summary>
        /// ，多线路器件增加 5582，这样初始化的空白时间就是 25 行的空白时间。
        /// </summary>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">译码中重复次数</param>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // The default blank time is 25. Serial decode types use the CustomTransform value, but
            // never less than 25, so a helper result of 10 becomes 25 while 40 stays 40.
            int blinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 25);
            }
            return blinkTime;//扫描板最多为511位的遗留问题
        }

        /// <summary>
        /// 设置芯片扩展属性
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // IsAdvancedMode is written after the register defaults are applied, so this later
            // write decides its value.
            ChipMY9758RGBVExtendProperty property = new ChipMY9758RGBVExtendProperty();
            property.SetChipRegisterDefaultValue();
            property.IsAdvancedMode = true;
            return property;
        }
        #endregion
    }
}
