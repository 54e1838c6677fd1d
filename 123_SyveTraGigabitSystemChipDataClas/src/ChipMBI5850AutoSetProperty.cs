/*
 * Fills in and adjusts a ScanBoardProperty for MBI5850 scan boards during smart setup. The class
 * is exported through MEF as a ChipAutoSetFactoryBase. GetNextStep fixes the order of the setup
 * steps. FillScanBdPropDefaultContent writes a full set of defaults, partly taken from the
 * AutoSetParam, and ends by attaching a fresh ChipMBI5850RGBVExtendProperty. The later step
 * methods then recompute sizes, point counts, shift units, gray timing and blanking from what is
 * already in the ScanBoardProperty, so they depend on the defaults and on each other's earlier
 * writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 自动设置属性对象工厂
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipMBI5850AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 芯片公共属性   
        /// <summary>
        /// 重写使用新的模式
        /// </summary>
        public override bool IsUseNewModule
        {
            // Fixed at true for this chip; no state or parameter changes it.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 重写设置最小OE值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            // The minimum OE value for this chip is a constant 22.
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// 重写芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_MBI5850;
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5850AutoSetProperty()
        {   
        }

        #region 智能设置

        /// <summary>
        /// 获取一组智能模式的相关配置
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一步步骤</param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not listed in the switch, including ScanTypePointSetRgbStep itself, falls
            // through to this initial value.
            nextStep = AutoSetStepType.ScanTypePointSetRgbStep;

            // The chain runs ScanTypeStep, DataGroupPointSetDataGroupStep,
            // DataGroupPointSetIrregularDataGroupStep, DataGroupPointSetScanTypeStep,
            // DataGroupPointSetRGBLineStep, DataGroupPointSetRgbStep and finally NullStep.
            switch (curStep)
            {
                case AutoSetStepType.ScanTypeStep:
                    nextStep = AutoSetStepType.DataGroupPointSetDataGroupStep;
                    break;
                case AutoSetStepType.DataGroupPointSetDataGroupStep:
                    nextStep = AutoSetStepType.DataGroupPointSetIrregularDataGroupStep;
                    break;
                case AutoSetStepType.DataGroupPointSetIrregularDataGroupStep:
                    nextStep = AutoSetStepType.DataGroupPointSetScanTypeStep;
                    break;
                case AutoSetStepType.DataGroupPointSetScanTypeStep:
                    nextStep = AutoSetStepType.DataGroupPointSetRGBLineStep;
                    break;
                case AutoSetStepType.DataGroupPointSetRGBLineStep:
                    nextStep = AutoSetStepType.DataGroupPointSetRgbStep;
                    break;
                case AutoSetStepType.DataGroupPointSetRgbStep:
                    nextStep = AutoSetStepType.NullStep;
                    break;
                default:
                    break;
            }

            // Returns true for every input, so callers cannot use the return value to detect an
            // unknown step.
            return true;
        }

        /// <summary>
        /// 根据是否为自定义智能设置，初始化智能设置模式
        /// </summary>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // A checked custom option selects CustomMode; otherwise ManualMode is used, and no
            // other mode is returned.
            if (isChecked)
            {
                return SmartSetRunMode.CustomMode;
            }
            else
            {
                return SmartSetRunMode.ManualMode;
            }
        }

        /// <summary>
        /// 根据智能配置的参数对扫描板属性赋值
        /// </summary>
        /// <param name="param">自动配置参数</param>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region 缓存当前设置内容
            //
            byte colorCount = param.SerialColorNum;                                               //输出序列的颜色数
            // All inputs are read from param before any defaults are written, so the defaults
            // below combine fixed numbers with these cached values.
            byte dotPerColor = param.SerialDotsNumPerColor;                                       //每个输出序列的点数
            byte pixelCols = param.PixColsInMod;                                                  //模组列数                
            byte pixelRows = param.PixRowsInMod;                                                  //模组行数 

            byte dataGroup = param.DataGroup;                                                     //数据组数
            byte repeatTimes = param.EnterRepeatTimes;                                            //解码重复次数

            int moduleCols = param.ScannerLoadColumn;                                             //模组加载列数
            int moduleRows = param.ScannerLoadRow;                                                //模组加载行数

            bool isGhostSignalNegation = param.IsGhostSignalNegation;                             //是否有鬼影

            // The explicit byte cast keeps only the low eight bits of DriverNumPerColor. For
            // example, 260 becomes 4, and every size derived from it below shrinks with it.
            byte dvdVCountPerColor = (byte)param.DriverNumPerColor;                               //驱动个数/颜色 
            ScreenDriveType driveType = param.ScrDriveType;                                       //驱动类型     
            ScanType scanType = param.ScanType;                                                   //扫描方式   
            OEPolarityType oePolarType = param.OEPolarityType;                                    //OE极性
            DecodeType decType = param.DecodeType;                                                //译码方式

            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;                 //箱体配置级联方式
            DataGroupOutPutMode dataGoupOutputType = param.DataGroupOutPutType;          //箱体配置输出方式      

            #endregion

            #region 设置默认值
            // 显示配置
            scanBdProp.IsOpenClearBlankLine = false;  //是否开启清除消隐位   

            // 校正配置
            scanBdProp.Mbi5042GrayEnhanced = false;  //MBI5042灰度增强     
            scanBdProp.My9262GrayEnhanced = false;  //MY9262灰度增强     
        
            scanBdProp.MBI515xDeltaT = 0;

            scanBdProp.MBI515xDhT = 30; 

            // Gamma, overall brightness and every per-color brightness start at fixed values. 255
            // is the top of the byte range for the brightness fields.
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;


            // 箱体配置

            scanBdProp.StandardLedModuleProp.ScreenDriveType = driveType;
            scanBdProp.DclkHighRatio = 50;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.HorizontalDirection;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixelCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixelRows;

            // The module scan type is fixed here and does not follow param.ScanType. The
            // NewScanABCDCode loops below take their length from this value.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ScanType32_Hor;

            scanBdProp.StandardLedModuleProp.OEPolarity = oePolarType;
            scanBdProp.StandardLedModuleProp.DecType = decType;

            scanBdProp.SerialDecodeRepeatTimes = repeatTimes;

            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;

            //按正常顺序布线
            uint dataGroupSequence = 0x76543210;
            // The packed word is unpacked by CustomTransform into the DataGroupSequence array,
            // which is passed by ref. The comment above describes this value as the normal wiring
            // order.
            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.ModuleCols = moduleCols;
            scanBdProp.ModuleRows = moduleRows;
            // Width is four points per driver. For example, 8 drivers per color gives Width 32.
            // FileAutoStepScanTypeScanBoardPropContent later rebuilds Width and Height from the
            // module counts.
            scanBdProp.Width = dvdVCountPerColor * 4;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;

            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGoupOutputType;


            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;

            scanBdProp.IsReverseScanOutput = false;

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;

            // PointNumberPerDriver and LogicalShiftUnitNum both start at drivers × 4. For example,
            // 8 drivers gives 32.
            scanBdProp.PointNumberPerDriver = dvdVCountPerColor * 4;


            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NormalMode;

            scanBdProp.LogicalDataGroupNum = 16;

            scanBdProp.DriverFucntion = 15;
            scanBdProp.EnableDirectMode = false;    // 2012/8/28
            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            //校正和显示参数
            scanBdProp.GrayDepth = 16;
            scanBdProp.GrayMode = GrayModeType.PulseIncTime;
            scanBdProp.RefNumPerVs = 5;

            scanBdProp.BlankUnitNumPerScan = 127;

            scanBdProp.RowChangePoint = 3;
            scanBdProp.ABCDRollOver = false;
            // Drivers × 4 × 3 × 32 GCLKs per scan. For example, 8 drivers gives 3072. Above 170
            // drivers the product exceeds 65535 and wraps in the ushort cast.
            scanBdProp.GclkNumPerScan = (ushort)(dvdVCountPerColor * 4 * 3 * 32);
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 192;
            scanBdProp.LogicalShiftUnitNum = dvdVCountPerColor * 4;
            scanBdProp.TotalGclkUnitNumPerScan = 1264;
            scanBdProp.TotalUnitNum = 400;
            // The IC count is stored zero-based. For example, 8 drivers stores 7, and 0 drivers
            // wraps to 255 in the byte cast.
            scanBdProp.ICNumber = (byte)(dvdVCountPerColor - 1);
            scanBdProp.LightTime = 31000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 5;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 1;
            // The whole SubFieldPart array is cleared first, so only entry 0 carries a value,
            // matching SubFields = 1.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            int dataGroupCount = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // Every entry of RowsCtrlByDataGroup ends at 16, whatever the array length.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, dataGroupCount);
            for (int i = 0; i < dataGroupCount; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            // 校正
            scanBdProp.IsEnableCalibration = false;

            scanBdProp.CoefSourceType = CoefficientSourceType.FromFile;

            // The default packed ABCD code depends on the decode type set above. It is unpacked
            // into ScanABCDCode by CustomTransform.
            ulong defaultABCDCode = 18364758544493064720;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType3)
            {
                defaultABCDCode = 8925707706986036190;
            }

            CustomTransform.IntToABCDCode(defaultABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);


            // With DecType3, each group of four entries gets the same four codes, and the loop
            // runs ScanType/4 times. With any other decode type, each entry i simply holds i. Both
            // loops take their count from the enum's integer value.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType3)
            {
                //74HC154译码
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 0] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }

            byte rgbCode = 228;

            // The packed RGB code is unpacked into the module's RGBCode array.
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // The default gain is read from the ChipPropey already on scanBdProp. This must happen
            // before ChipPropey is replaced at the end of this method. If that object does not
            // implement ICurrentGainChip, the color gains keep their previous values.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip obj = (scanBdProp.ChipPropey as ICurrentGainChip);
                //为恒流增益和电流设置默认值
                int current;
                int gain;
                float vr;

                obj.GetDefaultGain(out current, out gain, out vr);
                scanBdProp.RedGain = gain;
                scanBdProp.GreenGain = gain;
                scanBdProp.BlueGain = gain;
                scanBdProp.VRedGain = gain;
            }

            // 实显
            scanBdProp.IsSymmetricalOutputMode = false;
            // Entries whose index is a multiple of five get 2047 and all others get 0. With 16
            // entries, that is indices 0, 5, 10 and 15, the diagonal of a row-major 4×4 matrix.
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

            ushort noCorreccThresh = 0;
            // The no-correction threshold is disabled, and all four color thresholds are zeroed
            // together.
            scanBdProp.IsNoCorrectionThresholdEable = false;
            scanBdProp.RedNoCorrectionThreshold = noCorreccThresh; 
            scanBdProp.GreenNoCorrectionThreshold = noCorreccThresh;
            scanBdProp.BlueNoCorrectionThreshold = noCorreccThresh;
            scanBdProp.VirRedNoCorrectionThreshold = noCorreccThresh; 

            // The same attenuation is applied to red, green, blue and virtual red.
            ushort noCorreccAttn = 1883;//衰减设为1883
            scanBdProp.RedNoCorrectionAttenuation = noCorreccAttn;
            scanBdProp.GreenNoCorrectionAttenuation = noCorreccAttn;
            scanBdProp.BlueNoCorrectionAttenuation = noCorreccAttn;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorreccAttn; 

            //其他
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Modul128;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;

            //20路交换
            scanBdProp.GroupSwapEnable = false;
            // Each group maps to its own index, so even if swapping were enabled, no group would
            // move.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = colorCount;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = dotPerColor;

            // The serial RGB code is unpacked the same way as the module RGB code above, from a
            // different packed value.
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            scanBdProp.CabinetRotateAngle = RotateAngle.RotateAngle0;

            //2013-8-29
            scanBdProp.IsOpen5958Exchange = false;

            //20150329 add
            scanBdProp.OperatingMode = ChipOperatingMode.ConstantCurrOneErr;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.ChipCurrentRisingTime280;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.ChipCurrentRange_30_60_120;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DslowType;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DslowType;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DslowType;

            //20150615 add
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.BadPointEn = 4;

            //扩展属性
            scanBdProp.ChipPropey = GetChipExtendProperty();
            #endregion
            // Always returns true. ChipPropey has just been replaced by a new MBI5850 extension
            // object, which FileAutoStepPointDistributeScanBoardPropContent requires.
            return true;
        }

        /// <summary>
        /// 根据智能配置的参数文件中的打点分配格式对扫描板属性赋值
        /// </summary>
        /// <param name="param">自动配置参数</param>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Returns false when any needed input is missing, rather than throwing.
            if (param == null || param.ScanABCDCode == null || scanBdProp == null || scanBdProp.ChipPropey == null)
            {
                return false;
            }

            // Only the MBI5850 extension type can take the ABCD code, as attached by
            // FillScanBdPropDefaultContent.
            if (!(scanBdProp.ChipPropey is ChipMBI5850RGBVExtendProperty))
            {
                return false;
            }

            (scanBdProp.ChipPropey as ChipMBI5850RGBVExtendProperty).ChipMBI5850CustomExtendProperty.SetICVLEDValue(param.ScanABCDCode);
            // The param's ScanABCDCode is handed to the custom extension via SetICVLEDValue, and
            // true is returned.
            return true;
        }


        /// <summary>
        /// 得到芯片定制的扩展属性
        /// </summary>
        /// <param name="icNumber"></param>
        /// <param name="scanABCDCode"></param>
        /// <returns></returns>
        private byte[] getChipMBI5850CustomExtendProperty(byte icNumber, byte[] scanABCDCode)
        {
            // The result holds four entries per IC for icNumber + 1 ICs, while the source is read
            // over only the first icNumber × 4 entries.
            byte[] abcdCode = new byte[(icNumber + 1) * 4];
            int count = icNumber * 4;

            for (int i = 0; i < (icNumber + 1) * 4; i++)
            {
                // The source wraps around. For example, icNumber 2 gives 12 entries from an
                // 8-entry cycle, so entries 8 to 11 repeat 0 to 3. icNumber 0 makes count 0, and
                // the modulo throws DivideByZeroException.
                abcdCode[i] = scanABCDCode[i % count];
            }
            return abcdCode;
        }
        #endregion

        #region 智能设置-数据组点配置-数据组函数

        /// <summary>
        /// 设置显示列数
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The data-group step always shows 32, whatever the param holds.
            showHigh = 32;
            return true;
        }

        /// <summary>
        /// 非规则箱体数据组点配置显示列数
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        { 
            // The irregular data-group step uses the same fixed 32.
            showHigh = 32;
            return true;
        }
        #endregion

        #region 智能设置-数据组点配置-rgb函数
        /// <summary>
        /// 设置显示列数
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The RGB step shows 32 as well.
            showHigh = 32;
            return true;
        }
        #endregion

        #region 智能设置-扫描类型配置
        /// <summary>
        /// 设置显示列数
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan type step shows a single value.
            showHigh = 1;
            return true;
        }


        /// <summary>
        /// 判断是否得到一组芯片支持的扫描方式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // The request is supported only if its ScanType appears in the list built by
            // GetSupportScanType.
            ScanType scanType = param.ScanType;
            List<ScanType> scanTypes = GetSupportScanType();
            if (scanTypes.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        #endregion
        #region 智能设置-“根据自动步骤参数修改箱体配置”函数

        /// <summary>
        /// 根据自动步骤参数修改箱体配置
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // isNornalModule chooses how TotalPointInTable is computed below.
            bool isNornalModule = param.IsNornalModule;

            ChipMBI5850Info chipMBI5850Info = new ChipMBI5850Info();
            // Convert.ToInt32 on the enum gives its underlying integer value, which is then used
            // as the scan count.
            int iScanType = Convert.ToInt32(param.ScanType);            //扫描方式
            int iDataGroup = chipMBI5850Info.ChannelNumPerChip;//芯片内部数据组数
            int iDriverNumPerCol = param.DriverNumPerColor; //驱动个数/颜色

            //修正一下
           
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            // Width above and Height here are rebuilt as module count × module pixels. For
            // example, 4 modules of 64 columns gives Width 256. This replaces the driver-based
            // size from the defaults.
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows; 

            // ShiftUnitNum is computed only after Width and Height are rebuilt, from the updated
            // scanBdProp.
            scanBdProp.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(scanBdProp);
            // In horizontal cascades each module row adds its data groups. For example, DataGroup
            // 2 with 3 module rows gives 6 physical groups. Otherwise module columns are counted.
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft))
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }


            if (isNornalModule)
            {
                int scanNum = 0;
                int oriOnePackPointNum = 0;

                int dataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup; //实际数据组数

                // Example: a 64 × 32 module with DataGroup 2 and a scan value of 32 gives 2048 /
                // 64 = 32 points, with integer division rounding down. A DataGroup or scan value
                // of 0 throws DivideByZeroException.
                scanNum = dataGroupNum * iScanType;
                oriOnePackPointNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;

                //个数向下取整
                scanBdProp.StandardLedModuleProp.TotalPointInTable = oriOnePackPointNum / scanNum;
            }
            else
            {
                // For irregular modules, the count is the chip's channel count × drivers per
                // color.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = iDataGroup * iDriverNumPerCol;

                //扫描方式32驱动型并且单色芯片的时候
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.DriveType32 && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    // For DriveType32, the count is divided by the serial color count. A color
                    // count of 0 skips the division.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = iDataGroup * iDriverNumPerCol / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            //串行芯片
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.DriveType32)
            {
                //扫描方式32驱动型并且单色芯片的时候
                int pixelpointPerDriver = scanBdProp.ShiftUnitNum;
                // These two writes are overwritten by the drive-type branch below, which runs for
                // every drive type.
                scanBdProp.LogicalShiftUnitNum = pixelpointPerDriver;
                scanBdProp.PointNumberPerDriver = pixelpointPerDriver;

                // Example: ShiftUnitNum 64 with 3 serial colors becomes 192.
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            
            // Normal drive uses the full shift count per driver. Any other drive type uses a
            // third, integer-divided. For example, 192 gives 64, and 64 would give 21.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.DriveTypeNormal)
            {
                int lineUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.PointNumberPerDriver = lineUnitNum;
                scanBdProp.LogicalShiftUnitNum = lineUnitNum;                
            }
            else
            {
                int lineUnitNum = scanBdProp.ShiftUnitNum / 3;
                scanBdProp.PointNumberPerDriver = lineUnitNum;
                scanBdProp.LogicalShiftUnitNum = lineUnitNum;                
            }
            
            // Computed last so that it sees the data group and shift values set above.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);            //接管逻辑数据组

            return true;
        }

        /// <summary>
        /// 根据自动步骤参数修改箱体配置（收尾工作）
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            // AddrExtend is copied from the param unchanged.
            scanBdProp.AddrExtend = addrExtend;

            //若为串行解码，重新设置消隐时间
            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            // Only serial decoding recomputes blanking, from the scan type and repeat count
            // already on scanBdProp. Other decode types keep their blanking value.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                byte serialDecodeRepeatTimes = scanBdProp.SerialDecodeRepeatTimes; //串行译码重复次数   2014-3-21
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, serialDecodeRepeatTimes);
            }

            return true;
        }


        #endregion

        #region 智能设置-打点分配函数

        /// <summary>
        /// 设置显示点数
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //根据频率校正最大可用GCLK数
            float fieldRate = param.FieldRate;
            
            // The gray settings must be in place before UpdateParameters, because the capacity
            // figures are derived from scanBdProp.
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.PulseIncTime;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.GrayRealize = GrayRealizeType.PowerDevice; //默认设置为大功率器件

            // ScanBdCap is recomputed for the requested field rate, and its per-subfield totals
            // are then read back.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate); 
            int totalunitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // If a subfield cannot hold more units than one shift, refresh drops to 1 per frame
            // and the capacity is recomputed at a field rate of 60 instead of the param's rate.
            if (totalunitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalunitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            List<byte> subFielPerRef;
            // This call and the OE table below both read SubFields before it is reset to 1 further
            // down.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out subFielPerRef);

            int lightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;

            // The OE table is written to the temporary OE file path with the current gray
            // settings.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            scanBdProp.TotalUnitNum = totalunitNumPerSubField;

            scanBdProp.LightTime = lightTime;
            // The subfield setup is reset to a single part of 16 after the OE file is written.
            scanBdProp.SubFields = 1;
            scanBdProp.SubFieldPart[0] = 16;
            return true;
        }

        /// <summary>
        ///设置点数（16个不行，要增加解码问题）
        ///点数由驱动个数决定
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Example: 8 drivers per color gives 32 points.
            TotalPointInTable = param.DriverNumPerColor * 4;
            return true;
        }

        /// <summary>
        /// 设置扫描方式值
        /// 基于驱动个数设置
        /// </summary>
        public override bool SetAutoStepPointDistributeScanType(AutoSetParam param, ref int scanType)
        {
            // The scan value follows the same rule: 8 drivers gives 32.
            scanType = param.DriverNumPerColor * 4;
            return true;
        }
        #endregion

        #region 私有帮助函数

        /// <summary>
        /// 获取所有标称的扫描方式
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidates are the integers 1 to 32.
            List<int> scanTypes = new List<int>();
            for (int i = 1; i <= 32; i++)
            {
                scanTypes.Add(i);
            }

            List<ScanType> ret = new List<ScanType>();
            foreach (int scanType in scanTypes)
            {
                // Only integers that are defined values of ScanType are kept, so the list holds
                // just the defined scan types in that range.
                if (Enum.IsDefined(typeof(ScanType), scanType))
                {
                    ret.Add((ScanType)Enum.Parse(typeof(ScanType), scanType.ToString()));
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取默认的消隐单元时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // 25 is used when decoding is not serial.
            int defaultBlinkTime = 25;

            if (CustomTransform.IsSerialDecode(decodeType))
            {
                //串行解码
                defaultBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                // The serial-decode blanking is never lower than 25. For example, a helper result
                // of 10 becomes 25.
                defaultBlinkTime = Math.Max(defaultBlinkTime, 25);
            }

            return defaultBlinkTime;
        }


        /// <summary>
        /// 得到芯片扩展属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // FileAutoStepPointDistributeScanBoardPropContent and ChipMBI5850Caculator depend on
            // ChipPropey being this type.
            ChipMBI5850RGBVExtendProperty obj = new ChipMBI5850RGBVExtendProperty();
            
            // Each call returns a new object with advanced mode enabled.
            obj.IsAdvancedMode = true;
            return obj;
        }
        #endregion
    }
}
