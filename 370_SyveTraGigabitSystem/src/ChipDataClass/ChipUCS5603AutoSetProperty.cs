/*
 * Builds the default scan-board settings for the UCS5603 chip and is exported through MEF as a
 * ChipAutoSetFactoryBase. For the new framework it reports a fixed step order through GetNextStep
 * and fills a ScanBoardProperty with defaults in FillScanBdPropDefaultContent. The old-framework
 * methods then recompute the scan-type and point-distribution values in the same
 * ScanBoardProperty, which the caller passes by ref. Several of these methods end by creating or
 * refreshing a ChipUCS5603RGBVExtendProperty stored in ChipPropey, so that it stays in step with
 * the fields set just before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary> 
    /// 描述: 自动设置 芯片类的工厂类
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipUCS5603AutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        /// <summary> 
        /// 描述: 是否使用新自动设置           
        /// </summary>
        public override bool IsUseNewModule
        {
            get 
            { 
                return true; 
            }
        }

        /// <summary> 
        /// 描述:获取最小oe，参与寻找最小丢弃范围
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // A fixed minimum OE of 22 is reported, whatever the board settings are.
                return 22;
            }
        }

        /// <summary> 
        /// 描述: 获取当前芯片类型               
        /// </summary>
        /// <返回值>
        /// 芯片类型.
        /// </返回值>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.UCS5603;
            }
        }

        /// <summary>
        /// 描述: 初始化芯片信息         
        /// </summary>
        public ChipUCS5603AutoSetProperty()
            : base()
        {
        }
        #region ---------------------------新插件新框架------------------------
        /// <summary>
        /// 描述: 获取下一步
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一步骤</param>
        /// <returns>true/false</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // GammaType is the fallback for any step the switch does not list, including ScanProp,
            // so ScanProp is followed by GammaType.
            nextStep = AutoSetStepType.GammaType;
            // The chain runs Start, ModuleProperty, ScreenDriveType, DirectionProp,
            // RequestSettingTable, FileRendView, ScanProp, one step per call.
            switch (curStep)
            {
                case AutoSetStepType.Start:
                    {
                        nextStep = AutoSetStepType.ModuleProperty;
                        break;
                    }
                case AutoSetStepType.ModuleProperty:
                    {
                        nextStep = AutoSetStepType.ScreenDriveType;
                        break;
                    }
                case AutoSetStepType.ScreenDriveType:
                    {
                        nextStep = AutoSetStepType.DirectionProp;
                        break;
                    }
                case AutoSetStepType.DirectionProp:
                    {
                        nextStep = AutoSetStepType.RequestSettingTable;
                        break;
                    }
                case AutoSetStepType.RequestSettingTable:
                    {
                        nextStep = AutoSetStepType.FileRendView;
                        break;
                    }
                case AutoSetStepType.FileRendView:
                    {
                        nextStep = AutoSetStepType.ScanProp;
                        break;
                    }
            }

            // The method returns true for every input, so the return value cannot signal that the
            // last step has been reached.
            return true;
        }

        /// <summary> 
        /// 描述: 切换为智能设置模式，用于刷新界面
        /// </summary>         
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // The result is No whatever isChecked is.
            return SmartSetRunMode.No;
        }

        // ----------------------步骤一：模块级配置参数设置
        /// <summary> 
        /// 描述: 加载板卡的属性信息            
        /// </summary>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool FillScanBdPropDefaultContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Fields from param are read once here. The drive type, decode type, data group,
            // repeat times, cascade, output mode, ghost negation, pixel size and colour counts are
            // copied into the board below, and most other fields get fixed defaults.
            byte byColorNum = param.SerialColorNum;
            byte byDotNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            int scannerLoadColumn = param.ScannerLoadColumn;
            int scannerLoadRow = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType OePolarityType = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutputType = param.DataGroupOutPutType;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.IsOpenClearBlankLine = false;// 消隐行为
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false; // 启动时亮点检测设置
            // Gamma is stored in tenths; GetGammaTableCreateFile divides by 10, so 28 becomes 2.8.
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            scanBdProp.DclkHighRatio = 50;
            //参数默认值
            scanBdProp.LowAshCompensationOne5253 = 64;
            //参数默认值
            scanBdProp.LowAshCompensationTwo5253 = 64;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Positive;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            scanBdProp.BrightPriorityMode = PriorityMode.Default; // 亮度优先,灰度优先
            scanBdProp.IsStarSwipPoint = false;
            // Scan type enum value 8 is written directly rather than taken from param. The
            // NewScanABCDCode loop below uses it as its count.
            scanBdProp.StandardLedModuleProp.ScanType = (ScanType)8;//扫描方式
            // default(OEPolarityType) is the enum member whose value is zero.
            scanBdProp.StandardLedModuleProp.OEPolarity = default(OEPolarityType);//有效电平
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType1956_LED)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            // 连扫解析需要先加载，以计算比特数
            scanBdProp.SerialDecodeRepeatTimes = repeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            //数据组顺序

            UInt32 dataGpIndex = 0x76543210;
            // CustomTransform expands the packed sequence word into the DataGroupSequence array.
            CustomTransform.IntToDataGroupSequence(dataGpIndex, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;

            // These are placeholder sizes. FileAutoStepScanTypeScanBoardPropContent later replaces
            // them with ModuleCols × ModulePixelCols and ModuleRows × ModulePixelRows.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;

            scanBdProp.PhysicalDataGroupNum = 16;

            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutputType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;//总数据点数
            scanBdProp.PointNumberPerDriver = 128;//单芯片点数
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Mode1;

            // EyioIntegrated doubles the logical group count, giving 32 instead of the 16 physical
            // groups.
            if (scrDriveType == ScreenDriveType.EyioIntegrated)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }

            // This copy must come after PhysicalDataGroupNum is set above, so both start at 16.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.PhysicalDataGroupNum;

            scanBdProp.IsDExtendMode = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.CutOff;
            scanBdProp.RefNumPerVs = 0x01;
            scanBdProp.BlankUnitNumPerScan = 25;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 5;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType1956_LED)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }

            // These are starting timing values. SetAutoStepPointDistributeScanBoardDefaultParam
            // replaces TotalUnitNum and LightTime with values computed from ScanBdCap.
            scanBdProp.GclkNumPerScan = 4096;
            scanBdProp.LightTimeRatio = 100;//亮点分配比例（bit数）

            scanBdProp.ShiftUnitNum = 2048;
            scanBdProp.TotalUnitNum = 2200;
            scanBdProp.LightTime = 31000;

            scanBdProp.DclkUnitCycle = 128;
            scanBdProp.DclkPhase = 2; //DclkDuty base UnitCycle/2				
            scanBdProp.DclkHigh = 5;

            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            scanBdProp.SubFields = 0x01;
            scanBdProp.DriverFucntion = 0x0f;
            // The whole SubFieldPart array is zeroed first, so only entry 0 (16) carries a value
            // and matches SubFields = 1.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            // Every entry in RowsCtrlByDataGroup is set to 16, whatever the array length is.
            int dataGroupCount = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;//数据组数量
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, dataGroupCount);//数据组数量
            for (int i = 0; i < dataGroupCount; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 4096;
            scanBdProp.IsEnableCalibration = false;

            scanBdProp.CoefSourceType = CoefficientSourceType.None;
            UInt64 scanCode;
            // This is the default scan code. Only DecType1921_1008 replaces it, and the chosen
            // word is expanded into ScanABCDCode.
            scanCode = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType1921_1008)
            {
                scanCode = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(scanCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            byte rgbCode = 0xE4;//11100100
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // A fresh array is allocated, so entries beyond the scan count stay 0. The loop fills
            // the first (int)ScanType entries in identity order; with ScanType 8 that is 0 through
            // 7. The loop needs MAX_SCAN_NEW to be at least that count, or indexing throws.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.RedGain = 0x3F;
            scanBdProp.GreenGain = 0x3F;
            scanBdProp.BlueGain = 0x3F;
            scanBdProp.VRedGain = 0x3F;
            scanBdProp.IsSymmetricalOutputMode = false;

            // i % 5 == 0 picks indices 0, 5, 10, 15 and so on. For a 16-entry array that is the
            // diagonal of a 4×4 matrix, set to 0x7FF with every other entry 0.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0x00;
                }
            }

            // The same threshold (0) and attenuation (0x75B) are applied to all four colour
            // channels.
            UInt16 noCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThreshold;

            UInt16 noCorrectionAttenuation = 0x75B;
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.CtrlEndPoint = 0x03;
            scanBdProp.LowGrayCompensation = 0x00;// 低灰补偿值
            scanBdProp.LowGrayQuery = LowGrayQueryMode.GrayMode; //低灰查询方式
            scanBdProp.AddrExtend = 0x00;   // 开始寻址行扩展千万能非0
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // GroupSwapInfo is filled with the identity mapping, i to i, so no group is swapped.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = byColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = byDotNumPerColor;//连扫点数
            // The serial RGB code is expanded from the byte 0x06 in the same way as RGBCode above.
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // This must follow the ShiftUnitNum assignment. EyioIntegrated gets 512; any other
            // drive type copies the 2048 set earlier.
            if (scrDriveType == ScreenDriveType.EyioIntegrated)//dual chip as eyio list and single chip driver
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.CabinetRotateAngle = RotateAngle.NONE; // 屏旋转角度
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = (ChipOperatingMode)0xff;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CurentRising5nS;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Current100percent;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DYNAMIC_CURRENT;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DYNAMIC_CURRENT;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DYNAMIC_CURRENT;
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0x00;
            scanBdProp.OtherScanCompenscation = 0x00;
           

            //获取芯片管理属性
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // The extension property is created last and synced with UpdateParamer, so it sees
            // every field set above. Moving this earlier would sync it against incomplete values.
            if(null != scanBdProp.ChipPropey && scanBdProp.ChipPropey is ChipUCS5603RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipUCS5603RGBVExtendProperty).UpdateParamer(scanBdProp);
            }

            return true;
        }
        #endregion

       #region --------------------------旧框架函数--------------------------------
        /// <summary> 
        /// 描述: 设置扫描板默认属性中芯片的屏体数据组的驱动芯片数目（ribs）   
        /// </summary>
        /// <param name="param">旧自动设置属性</param>
        /// <param name="showHigh">DataGroupEdit显示高度</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;
           
            // The height is fixed at 16; param does not affect the result.
            showHigh = 16;
           

            return true;
        }

        /// <summary> 
        /// 描述: 设置扫描板默认属性中芯片的屏体数据组的驱动芯片数目（irribs）   
        /// </summary>
        /// <param name="param">旧自动设置属性</param>
        /// <param name="showHigh">DataGroupEdit显示高度</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool SetAutoStepIrregularDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;
          
            showHigh = 16;
            return true;
        }

        /// <summary> 
        /// 描述: 设置扫描板默认属性中芯片的屏体数据组的驱动芯片数目（RGBribs）   
        /// </summary>
        /// <param name="param">旧自动设置属性</param>
        /// <param name="showHigh">DataGroupEdit显示高度</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool SetAutoStepRGBShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            showHigh = 16;
            return true;
        }

        /// <summary> 
        /// 描述: 设置扫描板默认属性中芯片的扫描方式显示顺序
        /// </summary>
        /// <param name="param">旧自动设置属性</param>
        /// <param name="showHigh">ScanType隐藏</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType scrDriveType = param.ScrDriveType;

            // Unlike the other show-height methods, the scan-type height is 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 描述: 是否支持扫描方式               
        /// </summary>
        /// <返回值>
        /// 成功或失败
        /// </返回值>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            List<ScanType> scanTypeList = GetSupportScanType();
            // GetSupportScanType yields only enum value 1 when it is defined, so only that scan
            // type is reported as supported.
            if (scanTypeList.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary> 
        /// 描述: 填充默认扫描板属性中芯片的扫描方式
        /// </summary>
        /// <param name="param">自动设置属性</param>
        /// <param name="scanBdProp">板卡属性</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool FileAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNornalModule = param.IsNornalModule;
            // A new ChipUCS5603Info is created only to read the channel count per chip.
            ChipUCS5603Info hProduct = new ChipUCS5603Info();

            // The enum is converted to its integer value, and that value is used as a divisor
            // below.
            int iScanType = Convert.ToInt32(param.ScanType);
            int chipEffecChannelNum = hProduct.ChannelNumPerChip;
            int chipNumPerColor = param.DriverNumPerColor;

            //计算模组的宽高
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            // The width and height must be computed before the group and shift counts; they use
            // the module counts already stored on the board.
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            //判断级联方式后决定成几
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftRightModuleCascade)
             || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftRightConfigCascade)) //左右级联
            {
                // With left-right cascade, data groups stack per module row; with up-down cascade,
                // per module column. The byte cast keeps only the low 8 bits of the product.
                scanBdProp.PhysicalDataGroupNum = (byte)(scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows);//总数据组数
            }
            else //上下级联
            {
                scanBdProp.PhysicalDataGroupNum = (byte)(scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols);//总数据组数
            }

            if (isNornalModule) //非异形模组
            {
                int totalLightNum = 0; //板子的总亮点数
                // Example: a 128×16 module with DataGroup 16 and scan value 1 gives 2048 / 16 =
                // 128 points. A DataGroup or scan value of 0 makes the integer division throw.
                int totalDataGp = scanBdProp.StandardLedModuleProp.DataGroup * iScanType; //总数据组数
                totalLightNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;

                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalLightNum / totalDataGp;
            }
            else
            {
                // Irregular modules use channels per chip × chips per colour. In EyioIntegrated
                // mode this is also divided by SerialColorNum, and the division is skipped when
                // SerialColorNum is 0.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipEffecChannelNum * chipNumPerColor;//单通道

                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.EyioIntegrated)
                    && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = chipEffecChannelNum * chipNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            //判断级联方式后决定成几
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftRightModuleCascade)
             || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftRightConfigCascade)) //左右级联
            {
                // The shift length spans the modules along the cascade. Example: 128 points × 2
                // module columns gives 256 for left-right cascade.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else //上下级联
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.EyioIntegrated)
            {
                // In EyioIntegrated mode the un-multiplied count goes to LogicalShiftUnitNum.
                // ShiftUnitNum is then scaled by the serial colour count; for example, 128 × 3
                // gives 384.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;

                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            if ((null != scanBdProp.ChipPropey) && scanBdProp.ChipPropey is ChipUCS5603RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipUCS5603RGBVExtendProperty).UpdateParamer(scanBdProp);
            } 
            // PointNumberPerDriver ends equal to the final ShiftUnitNum, which overrides the
            // EyioIntegrated assignment above. LogicalDataGroupNum is derived next, from the fully
            // updated board.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            //计算逻辑数据组
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary> 
        /// 描述: 填充默认扫描板属性中芯片的扫描方式
        /// </summary>
        /// <param name="param">自动设置属性</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;

            byte addrExtend = param.AddrExtend;
            // Only AddrExtend is copied from param into the board.
            scanBdProp.AddrExtend = addrExtend;            
            return true;
        }

        /// <summary> 
        /// 描述: 填充默认扫描板属性中芯片的点分(ribs)   
        /// </summary>
        /// <param name="param">自动设置属性</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            // Gray depth, sub-fields and gray mode are set before UpdateParameters, because the
            // capacity figures are computed from them.
            scanBdProp.GrayDepth = 12;
            scanBdProp.SubFields = 1;
            scanBdProp.GrayMode = GrayModeType.CutOff;
            scanBdProp.GrayRealize = GrayRealizeType.Precise;
            
            // Capacity is computed at the user's field rate first.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            // If a sub-field cannot hold more units than the shift length needs, refresh is set to
            // 30 per VS and capacity is recomputed at a fixed 60.0 field rate.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60.0f);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            if ((null != scanBdProp.ChipPropey) && scanBdProp.ChipPropey is ChipUCS5603RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipUCS5603RGBVExtendProperty).UpdateParamer(scanBdProp);
            } 

            List<byte> refInSubfield;
            // The sub-field split and the temporary OE table file are both built from the gray
            // settings fixed above.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth,
                scanBdProp.GrayMode, scanBdProp.SubFields, out refInSubfield);

            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth,
                scanBdProp.GrayMode, scanBdProp.SubFields);

            // The unit count and light time come from whichever capacity pass ran last.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.LightTime = lightTimePerSubField;

            // The single sub-field layout is restated after the OE calls, with 16 in entry 0.
            scanBdProp.SubFields = 1;
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary> 
        /// 描述: 填充默认扫描板属性中芯片 TotalPointInTable 的配置.
        /// </summary>                        
        /// <param name="param">自动设置属性</param>
        /// <param name="TotalPointInTable">totalPointInTable的范围</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, ref int TotalPointInTable)
        {
            // The caller's value is passed through unchanged from param.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary> 
        /// 描述: 点分类型的归类配置(irribs)   
        /// </summary>
        /// <param name="param">自动设置属性</param>
        /// <param name="scanBdProp">板卡属性</param>
        /// <返回值>
        /// 成功或者失败
        /// </返回值>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // This returns true and leaves scanBdProp unchanged.
            return true;
        }
        #endregion


        /// <summary> 
        /// 描述: 获取板卡的默认扫描方式列表 
        /// </summary>         
        /// <返回值>
        /// 返回扫描方式列表
        /// </返回值>
        private List<ScanType> GetSupportScanType()
        {
            List<int> scanTypeList = new List<int>();

            // The loop runs once, with i = 1.
            for (int i = 1; i <= 1; i += 2)
            {
                scanTypeList.Add(i);
            }

            List<ScanType> scanTypeInfoList = new List<ScanType>();

            foreach (int iScanType in scanTypeList)
            {
                // Values that are not defined in ScanType are dropped, so the list may be empty.
                if (Enum.IsDefined(typeof(ScanType), iScanType))
                {
                    scanTypeInfoList.Add((ScanType)Enum.Parse(typeof(ScanType), iScanType.ToString()));
                }
            }

            return scanTypeInfoList;
        }


        /// <summary> 
        /// 描述: 获取默认的blanktime               
        /// </summary>
        /// <param name="decodeType">解码类型</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">解码次数</param>
        /// <返回值>
        /// 默认blankTime时间
        /// </返回值>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // The default is 21. Serial decode types take the table value from CustomTransform,
            // raised to at least 21.
            int blinkTime = 21;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 21);
            }

            return blinkTime;
        }

        /// <summary> 
        /// 描述: 创建芯片扩展属性的初始化值     
        /// </summary>
        /// <返回值>
        /// 芯片扩展属性
        /// </返回值>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // The property starts from its register defaults, and callers sync it to a board with
            // UpdateParamer.
            ChipUCS5603RGBVExtendProperty property = new ChipUCS5603RGBVExtendProperty();
            property.SetChipRegisterDefaultValue();

            return property;
        }
    }
}
