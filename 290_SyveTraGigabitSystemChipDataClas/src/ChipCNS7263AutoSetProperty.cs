/*
 * Supplies chip-specific behaviour for the automatic scan-board setup and is exported through MEF
 * as a ChipAutoSetFactoryBase. GetNextStep fixes the order of the setup steps.
 * FillScanBdPropDefaultContent first loads a full default ScanBoardProperty, covering timing,
 * decode codes, colour matrix, correction values and chip extension registers, and writes a
 * temporary OE table from it. Later step hooks reshape that same ScanBoardProperty, passed by ref
 * each time: the scan-type hook recomputes size, data groups and shift units, the end hook resets
 * serial-decode blank time, and the point-distribute hook recomputes refresh settings. The class
 * keeps no state of its own; methods that need chip limits create a fresh ChipCNS7263Info.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片的自动设置数据
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipCNS7263AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 构造方法

        #endregion

        #region 重载方法

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 最小的OE的数值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        public override Common.ChipType ChipType
        {
            get
            {
                return Common.ChipType.Chip_CNS7263;
            }
        }

        /// <summary>
        /// 获取下一个步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一个步骤</param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            /*
              * 先点亮RGB，先调整DataGroup
              * 调整是否点亮DataGroup
              * 重新确定DataGroup的显示数值
              * 调整IrregularDataGroup
              * 重新确定IrregularDataGroup的显示数值
              * 调整点亮的RGB颜色
              * 重新确定扫描类型的的显示数值
              * 调整点亮的扫描类型
              * 设置点的分布
              */

            #region 获取下一个步骤状态

            nextStep = AutoSetStepType.Step_End;
            // Any step not listed here, including Step_AutoSetPointDistribute and Step_End itself,
            // keeps the Step_End set just above, so the walk is Begin, DataGroup,
            // IrregularDataGroup, DecType, RGB, ScanType, PointDistribute, End; the method reports
            // true for every input.
            switch (curStep)
            {
                case AutoSetStepType.Step_Begin:
                    {
                        nextStep = AutoSetStepType.Step_AutoSetDataGroup;
                        break;
                    }
                case AutoSetStepType.Step_AutoSetDataGroup:
                    {
                        nextStep = AutoSetStepType.Step_AutoSetIrregularDataGroup;

                        break;
                    }
                case AutoSetStepType.Step_AutoSetIrregularDataGroup:
                    {
                        nextStep = AutoSetStepType.Step_AutoSetDecType;
                        break;
                    }
                case AutoSetStepType.Step_AutoSetDecType:
                    {
                        nextStep = AutoSetStepType.Step_AutoSetRGB;
                        break;
                    }
                case AutoSetStepType.Step_AutoSetRGB:
                    {
                        nextStep = AutoSetStepType.Step_AutoSetScanType;
                        break;
                    }
                case AutoSetStepType.Step_AutoSetScanType:
                    {
                        nextStep = AutoSetStepType.Step_AutoSetPointDistribute;
                        break;
                    }
            }
            #endregion

            return true;
        }


        /// <summary>
        /// 设置简易设置或智能设置
        /// </summary>
        /// <param name="isChecked">是否简易设置</param>
        /// <returns>设置模式</returns>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // A checked box selects the rough mode and an unchecked box selects the smart mode;
            // there is no third outcome.
            if (isChecked)
            {
                return SmartSetRunMode.Rough_Set_Mode;
            }
            else
            {
                return SmartSetRunMode.Smart_Set_Mode;
            }
        }

        /// <summary>
        /// 设置扫描屏的默认参数
        /// </summary>
        /// <param name="param">自动设置界面上的参数数值</param>
        /// <param name="scanBdProp">扫描屏属性</param>
        /// <returns>成功返回TRUE，失败返回FALSE</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region 赋值
            // Only the parameters copied here and in the next region reach scanBdProp; scanTp and
            // enterRepeatTimes are used solely to derive the blank time, and driverNumPerColor is
            // read but not stored.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modPixCols = param.PixColsInMod;
            byte modPixRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int xNumber = param.ScannerLoadColumn;
            int yNumber = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            #endregion

            #region 驱动IC类型

            byte driverNumPerColor = (byte)param.DriverNumPerColor;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType scanTp = param.ScanType;
            OEPolarityType outEnPolarity = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;
            #endregion

            #region 扩展属性
            // Everything from here to the OE file call overwrites the incoming scanBdProp, so
            // values already in it survive only where no field is assigned.
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.GammaValue = 28;
            scanBdProp.IsSetLowEffectGamma = true;

            #endregion
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            #region RGB模组属性
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;
            scanBdProp.DclkHighRatio = 50;
            //数据输入放心
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.To_Right;

            scanBdProp.StandardLedModuleProp.ModulePixelCols = modPixCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modPixRows;
            /*芯片默认状态为64扫，为了保证显示区与OE的比例，自动设置过程中会按照行扫描类型进行赋值
             * 自动设置设置完毕需要按照当前实际行扫描类型设置系统值*/
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.RowScan_64;

            scanBdProp.StandardLedModuleProp.OEPolarity = outEnPolarity;

            scanBdProp.StandardLedModuleProp.DecType = decType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;

            // The packed value is expanded into the DataGroupSequence array by
            // CustomTransform.IntToDataGroupSequence, so the array must already exist on
            // StandardLedModuleProp.
            const uint dataGroupSequence = 1985229328; //DataGroupSequence(DAT1~4)：左起第一行Dat1为数据组0，第二行DAT1数据组1以此类推

            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            #endregion

            #region 全局属性

            scanBdProp.ModuleCols = xNumber;
            scanBdProp.ModuleRows = yNumber;

            // Placeholder size; FileAutoStepScanTypeScanBoardPropContent later replaces Width and
            // Height with ModuleCols times ModulePixelCols and ModuleRows times ModulePixelRows.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;

            // The 138 drive type gets 16 physical data groups and any other drive type gets 32;
            // the scan-type hook later recomputes this value from DataGroup and the cascade
            // direction.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Screen_Drive_138)
            {
                scanBdProp.PhysicalDataGroupNum = 16;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = 32;
            }
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal;
            scanBdProp.LogicalDataGroupNum = 16;

            // A new info object is created only to copy its DriverFunction; no other value is
            // taken from it here.
            ChipCNS7263Info ci = new ChipCNS7263Info();
            scanBdProp.DriverFucntion = ci.DriverFunction;
            scanBdProp.EnableDirectMode = false;

            scanBdProp.IsDExtendMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            #region 时序图参数
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.Pwm_Mode;
            scanBdProp.RefNumPerVs = 24;
            // For serial decode types the blank time comes from CustomTransform and is floored at
            // 25; all other decode types get exactly 25 (see GetDefaultBlinkTime).
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanTp, enterRepeatTimes);
            //换行点
            scanBdProp.RowChangePoint = 3;
            scanBdProp.ABCDRollOver = false;

            scanBdProp.GclkNumPerScan = 69;
            scanBdProp.IsLightFrom1stGray = true;
            // The 138 drive type uses one set of shift units (128 physical, 512 logical); other
            // drive types use 384 for both and 603 total units, and the scan-type hook later
            // recomputes the shift values from the point table.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Screen_Drive_138)
            {
                scanBdProp.LogicalShiftUnitNum = 128 * 4;
                scanBdProp.ShiftUnitNum = 128;
                scanBdProp.TotalUnitNum = 200 + 1;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 128 * 3;
                scanBdProp.LogicalShiftUnitNum = 128 * 3;
                scanBdProp.TotalUnitNum = 200 * 3 + 3;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 69 + 2;
            //消影比例
            scanBdProp.LightTimeRatio = 100;

            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 1;

            //子场时间控制
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 0x10;
            #endregion

            #region 时序属性设置
            // Every entry of RowsCtrlByDataGroup ends up as 0x10, whatever the array length.
            int rowsLen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsLen);
            for (int num = 0; num < rowsLen; num++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[num] = 0x10;
            }
            scanBdProp.TotalGclkUnitNumPerScan = 163;
            //暂时设置未发单颜色校正系数
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.CoefByFile;
            ulong abcdCode = 0xFEDCBA9876543210UL;
            // Decode type 29 swaps in a different packed ABCD code before it is expanded into
            // ScanABCDCode; all other decode types share the default code.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Dec_Type_29)
            {
                abcdCode = 0x7BDE7BDE7BDE7BDEUL;
            }
            CustomTransform.IntToABCDCode(abcdCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            // Both loops take their count from the ScanType assigned earlier in this method, not
            // from param.ScanType, so they cover the default scan type. The type 29 branch writes
            // the four values 0xE, 0xD, 0xB, 0x7 for each group of four rows; the other branch
            // writes each row's own index.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Dec_Type_29)
            {
                for (int i = 0; i < ((int)scanBdProp.StandardLedModuleProp.ScanType / 4); i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 0xE;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 0xD;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 0xB;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 0x7;
                }
            }
            else
            {
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)(i);
                }
            }
            const byte rgbCode = 0xE4;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);
            scanBdProp.IsSymmetricalOutputMode = false;
            #endregion

            #region 色彩矩阵属性
            // Entries at indices 0, 5, 10, 15 and every fifth index after them get 0x7ff and every
            // other entry becomes 0, whatever the matrix length.
            for (int num = 0; num < scanBdProp.ColorMatrix.Length; num++)
            {
                if (num % 5 == 0)
                {
                    scanBdProp.ColorMatrix[num] = 0x7ff;
                }
                else
                {
                    scanBdProp.ColorMatrix[num] = 0;
                }
            }
            #endregion

            #region 校正系数
            // The same threshold and attenuation are written to the red, green, blue and
            // virtual-red channels so the four stay uniform.
            ushort attenuation = 1883;
            ushort thresholdVal = 0;

            scanBdProp.RedNoCorrectionThreshold = thresholdVal;
            scanBdProp.GreenNoCorrectionThreshold = thresholdVal;
            scanBdProp.BlueNoCorrectionThreshold = thresholdVal;
            scanBdProp.VirRedNoCorrectionThreshold = thresholdVal;

            scanBdProp.RedNoCorrectionAttenuation = attenuation;
            scanBdProp.GreenNoCorrectionAttenuation = attenuation;
            scanBdProp.BlueNoCorrectionAttenuation = attenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = attenuation;

            #endregion
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.FindMinDataGroup;
            scanBdProp.AddrExtend = 0;

            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Each GroupSwapInfo entry maps to its own index, an identity table; GroupSwapEnable
            // is false anyway.
            for (int num = 0; num < scanBdProp.GroupSwapInfo.Length; num++)
            {
                scanBdProp.GroupSwapInfo[num] = (byte)(num);
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            // SerialColorNum and SerialDotsNumPerColor come straight from the UI parameters, while
            // the serial RGB code is fixed.
            CustomTransform.ByteToRGBCode(0x6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            scanBdProp.DrivedDclkModeContinuation = 1;

            scanBdProp.CabinetRotateAngle = RotateAngle.Rotate_270;

            scanBdProp.IsOpen5958Exchange = false;

            scanBdProp.OperatingMode = ChipOperatingMode.DriverAboveLowGray;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.More_Increase_Force;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Current_Range_Low;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Current_Speed_Fast;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Current_Speed_Fast;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Current_Speed_Fast;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            #endregion

            //创建临时OE文件
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE,
                                 scanBdProp.GrayRealize,
                                 scanBdProp.LowGrayQuery,
                                 scanBdProp.GrayDepth,
                                 scanBdProp.GrayMode,
                                 scanBdProp.SubFields);
            // The OE table above must be written only after GrayDepth, GrayMode, LowGrayQuery and
            // SubFields are set; GrayRealize is not assigned in this method, so whatever value
            // scanBdProp already held is used.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // The gains change only when the extension object implements ICurrentGainChip; then
            // the default gain goes to all four colour channels and the other gain and reference
            // current are discarded.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip ccb = scanBdProp.ChipPropey as ICurrentGainChip;
                //note:由确定电流增益改为获取默认电流增益
                int otherGain, defaultGain;
                float refCurrent;
                ccb.GetDefaultGain(out otherGain, out defaultGain, out refCurrent);
                scanBdProp.RedGain = defaultGain;
                scanBdProp.GreenGain = defaultGain;
                scanBdProp.BlueGain = defaultGain;
                scanBdProp.VRedGain = defaultGain;
            }

            return true;
        }

        /// <summary>
        /// 获取芯片扩展属性
        /// </summary>
        /// <returns>芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Register defaults are loaded before advanced mode is switched on, and each call
            // returns a new object, so scanBdProp never shares an extension with an earlier board.
            ChipCNS7263RGBVExtendProperty extendProp = new ChipCNS7263RGBVExtendProperty();
            extendProp.SetChipRegisterDefaultValue();
            extendProp.IsAdvancedMode = true;
            return extendProp;
        }

        
        /// <summary>
        /// The data-group, irregular-data-group and RGB steps all use a show height of 64; param is
        /// ignored.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// The scan-type step uses a show height of 1, unlike the other steps.
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// Support is decided entirely by ChipCNS7263Info for the scan type chosen in the UI.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType st = param.ScanType;
            ChipCNS7263Info ci = new ChipCNS7263Info();
            return ci.IsSupportScanType(st);
        }

        /// <summary>
        /// Relies on ModuleCols, ModuleRows, the module pixel size, DataGroup and ModCascadeType
        /// already stored in scanBdProp, normally by FillScanBdPropDefaultContent.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;
            ChipCNS7263Info chipInfo = new ChipCNS7263Info();
            int scanTpNum = Convert.ToInt32(param.ScanType);
            int totalPoint = chipInfo.ChannelNumPerChip;
            int driverNumerPerColor = param.DriverNumPerColor;

            //基础属性
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //物理组数修改
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Category1 ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.Default)
            {
                // Category1 and Default cascade multiply the per-module data groups by ModuleRows,
                // and every other direction multiplies by ModuleCols; for example, DataGroup 4
                // with ModuleRows 2 gives 8.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup *
                                              scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup *
                                              scanBdProp.ModuleCols;
            }

            //属性内点数修改
            if (isNormalModule)
            {
                int modulePixCols;
                int modulePixRows;
                // This divisor is zero when DataGroup is zero or the scan type converts to zero,
                // which throws DivideByZeroException; otherwise integer division truncates. For
                // example, 64 by 32 pixels with DataGroup 2 and a scan type that converts to 16
                // gives 2048 / 32 = 64 points.
                int dataGroupBoardCarry = scanBdProp.StandardLedModuleProp.DataGroup * scanTpNum;
                modulePixCols = scanBdProp.StandardLedModuleProp.ModulePixelCols;
                modulePixRows = scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = (modulePixCols * modulePixRows) / dataGroupBoardCarry;
            }
            else
            {
                // Irregular modules size the table from the chip's channel count times the drivers
                // per colour instead of the pixel layout.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPoint * driverNumerPerColor;
            }
            //根据级联方式修改shitfunitnum(级联数为单元数)
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Category1 ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.Default)
            {
                // The shift length is the table points times the modules chained in the cascade
                // direction: columns for Category1 and Default, rows otherwise. For example, 64
                // points across 4 columns give 256.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // With the 138 drive type the per-driver and logical shift counts equal ShiftUnitNum;
            // with other drive types they are a third of it, so 384 becomes 128.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Screen_Drive_138)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            else
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum / 3;
            }
            // Must run last, because the logical data-group count is derived from the fields just
            // written into scanBdProp.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary>
        /// Runs once the scan-type steps finish: it copies AddrExtend from the UI and, only for
        /// serial decode types, replaces the blank time using the final ScanType and
        /// SerialDecodeRepeatTimes. Unlike GetDefaultBlinkTime, no floor of 25 is applied here.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode supportMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;
            //扫描类型如果不等于保存的扫描类型，将空行值置位为smartset前的默认值
            DecodeType decImpedance = scanBdProp.StandardLedModuleProp.DecType;
            byte repeatTimes;
            if (CustomTransform.IsSerialDecode(decImpedance))
            {
                repeatTimes = scanBdProp.SerialDecodeRepeatTimes;
                ScanType scTyp = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan =
                    CustomTransform.GetSerialDecodeDefalutBlankTime(scTyp,
                                                                   repeatTimes);
            }

            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The gray settings must be fixed before UpdateParameters, because the capacity
            // calculation reads them from scanBdProp.
            float fieldRate = param.FieldRate;
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.Pwm_Mode;
            scanBdProp.RefNumPerVs = 18;
            scanBdProp.GrayRealize = GrayRealizeType.Gray_Realize_128;

            // When a sub-field has no more units than the shift length, refresh is dropped to one
            // per frame and the capacity is recomputed at 60 instead of the UI field rate. For
            // example, 300 units per sub-field against 384 shift units takes this branch.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitPSubFld = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnit = scanBdProp.ShiftUnitNum;
            //刷新率太低直接取最低刷新率单刷新率直接为1刷新点
            if (totalUnitPSubFld <= shiftUnit)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }
            // Copies the final scan type into the chip extension as a byte so the chip registers
            // match the board setting; other extension types are left untouched.
            if (scanBdProp.ChipPropey is ChipCNS7263RGBVExtendProperty)
            {
                ChipCNS7263RGBVExtendProperty extend = scanBdProp.ChipPropey as ChipCNS7263RGBVExtendProperty;
                extend.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            return true;
        }

        /// <summary>
        /// Normal modules take the point count from param; irregular ones use channels per chip
        /// times drivers per colour, for example 16 channels and 3 drivers give 48. The chipInfo
        /// object is only needed for the irregular case.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNormalModule = param.IsNornalModule;
            ChipCNS7263Info chipInfo = new ChipCNS7263Info();
            if (isNormalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = chipInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }
            return true;
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// Defaults to 25; for serial decode types the CustomTransform value is used but never
        /// allowed below 25, so a computed 10 still yields 25 while 40 stays 40.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int defaultBlankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlankTime = Math.Max(defaultBlankTime, 25);
            }
            return defaultBlankTime;
        }

        #endregion
        #region 特殊芯片进屏设置分点个数

        /// <summary>
        /// 获取特殊芯片需要下发寄存器
        /// </summary>
        /// <param name="scanParamList">扫描参数</param>
        /// <returns>返回True/False</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Builds one register write that sends a single zero byte to the fixed high/low
            // address pair and asks for a 1000 ms delay; the list always holds exactly this one
            // command and the method reports true.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            Common.RegisterAddress address = new Common.RegisterAddress();
            address.HightAddress = 0x200;
            address.LowAddress = 0x104;
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1] { 0 },
            });
           

            return true;
        }

        #endregion
    }


}
