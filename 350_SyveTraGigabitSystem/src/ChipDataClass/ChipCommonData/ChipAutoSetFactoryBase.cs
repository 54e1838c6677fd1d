/*
 * Provides the default auto-setup behaviour for a driver chip, which a chip-specific factory can
 * inherit and override in part. Four lookup methods walk the setup wizard forward and back through
 * two fixed step orders: one passes through an OE step, and the other passes through a
 * channel-choice step instead. FillScanBdPropBase resets a ScanBoardProperty to base defaults
 * taken from an AutoSetParam, and FillScanBdDecodeParamDefaultContent and SetDecodeParams adjust
 * its blanking fields for the decode type. CalculateAfterScanCount then derives size, table-point
 * and shift counts from the module fields that FillScanBdPropBase assigns. Most virtual hooks
 * return false, which leaves the work to the caller; the protected helpers build scan-type lists
 * and default blank times.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 自动设置芯片基类
    /// </summary>
    public class ChipAutoSetFactoryBase : IChipAutoSetFactory
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public virtual ChipType ChipType { get; set; } = ChipType.Unknown;

        /// <summary>
        /// 是否启用新的模组库
        /// </summary>
        public virtual bool IsUseNewModule { get { return false; } }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public virtual byte ChipLibVersion { get { return 0; } }

        /// <summary>
        /// PWM芯片
        /// </summary>
        public virtual bool IsPWMChip { get { return true; } }

        /// <summary>
        /// 拥有OE修正值时的列扫描驱动器个数的最小个数
        /// </summary>
        public virtual int GetScannerPropertyAccessorMinOE { get { return 100; } }

        /// <summary>
        /// 带数据组的芯片,获取下一步流程
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public virtual bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // An out parameter must be assigned on every path, so None is the result for any step
            // that has no successor.
            nextStep = AutoSetStepType.None;
            // Forward order on the OE path: Module, New_OE, New_RGBMapping, New_DataGroup,
            // New_IrregularDataGroup, New_ScanType, New_PointDistribute.
            switch (curStep)
            {
                case AutoSetStepType.Module:
                    nextStep = AutoSetStepType.New_OE;
                    break;
                case AutoSetStepType.New_OE:
                    nextStep = AutoSetStepType.New_RGBMapping;
                    break;
                case AutoSetStepType.New_RGBMapping:
                    nextStep = AutoSetStepType.New_DataGroup;
                    break;
                case AutoSetStepType.New_DataGroup:
                    nextStep = AutoSetStepType.New_IrregularDataGroup;
                    break;
                case AutoSetStepType.New_IrregularDataGroup:
                    nextStep = AutoSetStepType.New_ScanType;
                    break;
                case AutoSetStepType.New_ScanType:
                    nextStep = AutoSetStepType.New_PointDistribute;
                    break;
                // New_ChannelChoice is not part of this order, so it keeps None, just as
                // New_PointDistribute does at the end of the order.
                case AutoSetStepType.New_ChannelChoice:
                    break;
                default:
                    break;
            }
            // The result is true for every input, so a caller can only detect the end of the order
            // by checking for None.
            return true;
        }

        /// <summary>
        /// 带数据组的芯片,获取下一步流程(下一步：按通道配置，需在点分布之前)
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public virtual bool GetNextStepChannel(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Starts at None so that New_PointDistribute, New_OE and every other unmapped step
            // have no successor.
            nextStep = AutoSetStepType.None;
            // This order replaces New_OE with New_ChannelChoice; from New_RGBMapping onward it
            // matches GetNextStep.
            switch (curStep)
            {
                case AutoSetStepType.Module:
                    nextStep = AutoSetStepType.New_ChannelChoice; // 按通道连接
                    break;
                case AutoSetStepType.New_ChannelChoice:
                    nextStep = AutoSetStepType.New_RGBMapping;
                    break;
                case AutoSetStepType.New_RGBMapping:
                    nextStep = AutoSetStepType.New_DataGroup;
                    break;
                case AutoSetStepType.New_DataGroup:
                    nextStep = AutoSetStepType.New_IrregularDataGroup;
                    break;
                case AutoSetStepType.New_IrregularDataGroup:
                    nextStep = AutoSetStepType.New_ScanType;
                    break;
                case AutoSetStepType.New_ScanType:
                    nextStep = AutoSetStepType.New_PointDistribute;
                    break;
                default:
                    break;
            }
            // The result is true even when no successor exists, so None is the only sign of the
            // end.
            return true;
        }

        /// <summary>
        /// 带数据组的芯片获取上一步流程
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="lastStep"></param>
        /// <returns></returns>
        public virtual bool GetLastStep(AutoSetStepType curStep, out AutoSetStepType lastStep)
        {
            // Module and any step outside the OE order have no predecessor and return None.
            lastStep = AutoSetStepType.None;
            // Each case reverses one transition of GetNextStep, so GetNextStep followed by
            // GetLastStep returns to the starting step on the OE path.
            switch (curStep)
            {
                case AutoSetStepType.New_OE:
                    lastStep = AutoSetStepType.Module;
                    break;
                case AutoSetStepType.New_RGBMapping:
                    lastStep = AutoSetStepType.New_OE;
                    break;
                case AutoSetStepType.New_DataGroup:
                    lastStep = AutoSetStepType.New_RGBMapping;
                    break;
                case AutoSetStepType.New_IrregularDataGroup:
                    lastStep = AutoSetStepType.New_DataGroup;
                    break;
                case AutoSetStepType.New_ScanType:
                    lastStep = AutoSetStepType.New_IrregularDataGroup;
                    break;
                case AutoSetStepType.New_PointDistribute:
                    lastStep = AutoSetStepType.New_ScanType;
                    break;
                default:
                    break;
            }
            // The result is true for every input, as in the forward lookups.
            return true;
        }

        /// <summary>
        /// 带数据组的芯片获取上一步流程(按通道连接需要另外处理)
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="lastStep"></param>
        /// <returns></returns>
        public virtual bool GetLastStepChannel(AutoSetStepType curStep, out AutoSetStepType lastStep)
        {
            // New_OE is not handled here, so on the channel path it gets None as its previous
            // step.
            lastStep = AutoSetStepType.None;
            switch (curStep)
            {
                // This reverses GetNextStepChannel: New_RGBMapping goes back to New_ChannelChoice
                // rather than New_OE, and New_ChannelChoice goes back to Module.
                case AutoSetStepType.New_ChannelChoice:
                    lastStep = AutoSetStepType.Module;
                    break;
                case AutoSetStepType.New_RGBMapping:
                    lastStep = AutoSetStepType.New_ChannelChoice;
                    break;
                case AutoSetStepType.New_DataGroup:
                    lastStep = AutoSetStepType.New_RGBMapping;
                    break;
                case AutoSetStepType.New_IrregularDataGroup:
                    lastStep = AutoSetStepType.New_DataGroup;
                    break;
                case AutoSetStepType.New_ScanType:
                    lastStep = AutoSetStepType.New_IrregularDataGroup;
                    break;
                case AutoSetStepType.New_PointDistribute:
                    lastStep = AutoSetStepType.New_ScanType;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 扫描板属性默认值设置:芯片类设置默认值
        /// </summary>
        /// <param name="scanBdProp">扫描板扫描属性对象参数</param>
        /// <returns>true：该函数有处理芯片，false：该函数没处理芯片，交给外面处理</returns>
        public virtual bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // false means this base does not fill chip defaults, and the caller must fill them
            // itself.
            return false;
        }

        /// <summary>
        /// 扫描板属性默认值设置公共处理
        /// </summary>
        /// <param name="scanBdProp">扫描板扫描属性对象参数</param>
        protected void FillScanBdPropBase(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // DecType is copied here first because the scan-code choices further down read it back
            // from scanBdProp rather than from param.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = param.ScrDriveType;
            scanBdProp.StandardLedModuleProp.DecType = param.DecodeType;
            scanBdProp.SerialDecodeRepeatTimes = param.EnterRepeatTimes;
            scanBdProp.StandardLedModuleProp.OEPolarity = param.OEPolarityType;
            scanBdProp.DataGroupOutPutType = param.DataGroupOutPutType;

            scanBdProp.StandardLedModuleProp.ModulePixelCols = param.PixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = param.PixRowsInMod;
            scanBdProp.StandardLedModuleProp.DataGroup = param.DataGroup;
            // The cascade direction and the module counts set here decide later whether
            // CalculateAfterScanCount multiplies by rows or by columns.
            scanBdProp.ModCascadeType = param.ModCascadeType;                               //passive
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            scanBdProp.IsGhostSignalNegation = param.IsGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;

            scanBdProp.StandardLedModuleProp.SerialColorNum = param.SerialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = param.SerialDotsNumPerColor;
            // The cast keeps only the low 8 bits, so a DriverNumPerColor of 300 would be stored as
            // 44.
            scanBdProp.StandardLedModuleProp.ChipNumber = (byte)param.DriverNumPerColor;

            // The lines that follow reset the chip-specific options and picture defaults to fixed
            // values, whatever the property held before.
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.GammaValue = 28;
            scanBdProp.MaxGammaValue = 65535;                                                 //16位新增，目前未使用
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            // The value 255 is assigned through a cast instead of a named PriorityMode member.
            scanBdProp.BrightPriorityMode = (PriorityMode)0xff;
            scanBdProp.IsStarSwipPoint = false;                                             //点扫描时反转输出
            scanBdProp.IsReverseScanOutput = false;                                         //扫描行反转
            scanBdProp.IsIrRegular = false;
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.None;
            scanBdProp.EnableDirectMode = false;                                            //可以直接式切换(FPGA)
            scanBdProp.IsDExtendMode = false;                                               //使能的话表示C2=dclk,C3=le;不使能的话表示C2=le,C3=dclk
            scanBdProp.Is64DataGroup = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.ABCDRollOver = false;                                                //ABCD码翻转
            scanBdProp.ScanSequenceAdjustEn = false;                                                //8扫隔行奇偶调换
            scanBdProp.IsSymmetricalOutputMode = false;

            scanBdProp.AddrExtend = 0;                                                      //添加扩展地址，将ABCDE扩展成BCDEF或CDEFG：Normal/DStars
            scanBdProp.TwentyDataGroupEnable = false;                                       //20数据组模式序列配置，true表示07数据组工作，false表示24数据组工作

            // CustomTransform turns the packed integer into the entries of DataGroupSequence.
            CustomTransform.IntToDataGroupSequence(0x76543210, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            //默认0x76543210
            scanBdProp.GroupSwapEnable = false;
            // Builds an identity table, so that entry i holds i (0, 1, 2, ...) for the whole
            // length of GroupSwapInfo.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            //扫描行组合结构
            int count = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // Each entry is set to 16 by the loop just below, whatever value it held before.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, count);
            for (int i = 0; i < count; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            // This ABCD code is the default, and only the DecType16s decode type replaces it with
            // the other constant.
            ulong m_ABCDCode = 0xFEDCBA9876543210;

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType16s) //16S时为CDHEF
            {
                m_ABCDCode = 0x7BDE7BDE7BDE7BDE;
            }

            // The chosen 64-bit code is split by CustomTransform into ScanABCDCode.
            CustomTransform.IntToABCDCode(m_ABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode); //ABCD扫描码

            // The NewScanABCDCode table is filled in one of two ways, chosen by decode type. This
            // uses the ScanType already held in scanBdProp, because this method does not assign
            // it.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType16s)
            {
                //newABCD用来配置不同换行方式下的扫描码
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    // Each pass writes a block of four fixed values. With ScanType 16 the loop
                    // runs 4 times and fills entries 0 to 15; with 10 the integer division gives 2
                    // passes, so only entries 0 to 7 are written.
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 0] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                // For any other decode type, entry i is set to i. For example, ScanType 8 fills
                // entries 0 to 7 with 0 to 7.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = Convert.ToByte(i);
                }
            }


            // Both constants are expanded by CustomTransform into the parallel RGB code table and
            // the serial RGB code table.
            CustomTransform.ByteToRGBCode(228, ref scanBdProp.StandardLedModuleProp.RGBCode);
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // Entries 0, 5, 10, 15 and every fifth index after them get 2047, and all the other
            // entries get 0.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                    scanBdProp.ColorMatrix[i] = 2047;
                else
                    scanBdProp.ColorMatrix[i] = 0;
            }
            // With calibration off and no correction table as the coefficient source, the
            // threshold and attenuation values that follow are only defaults.
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = CoefficientSourceType.NoCorrectionTable;
            // All four colour channels, including the virtual red, share the same threshold value
            // and the same attenuation value.
            ushort noCorrectionT = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionT;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionT;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionT;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionT;

            ushort noCorrectionA = 1883;
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionA;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionA;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionA;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionA;
            // This sets the fixed defaults for cabinet rotation, chip operating mode, current rise
            // time, current range and the speed of each colour.
            scanBdProp.CabinetRotateAngle = RotateAngle.R_270;
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.Normal;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Type_100ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CurrentRange1;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Type1;   //芯片配置  色彩校正广播命令速率
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Type1;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Type1;

            //ICN2038,2153,9862,9868,2027
            scanBdProp.EnableEnhanceFirstScan = false;
            // The compensation amounts are cleared along with their enable flags, so turning a
            // flag back on does not bring back stale values.
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;

            //ICN2038A,SM16227,SM16237,9868
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;

            //---ICN2038S，SM16237，MY9862A,MY9868A，SM16207S，SM16227，ICN2038A
            if (scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
                || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
            {
                scanBdProp.BlankOptimizationLevel = 1;            //默认设1
            }
        }

        /// <summary>
        /// 扫描板属性默认值设置:芯片类设置DecodeParam默认值
        /// </summary>
        /// <param name="scanBdProp">扫描板扫描属性对象参数</param>
        /// <returns>true：该函数有处理芯片，false：该函数没处理芯片，交给外面处理</returns>
        public virtual bool FillScanBdDecodeParamDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // These are the defaults for every decode type. The branches below change them for one
            // group at most, because they form an else-if chain.
            scanBdProp.EliminateMode = 0;
            scanBdProp.LineScanTime = 0X5;
            scanBdProp.EliminatePotential = 0;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType4448s)
            {
                // For example, FM6363 ends with EliminateMode 1, EliminatePotential 12 and
                // LineScanTime 5.
                scanBdProp.EliminateMode = 1;
            }
            else if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.FM6363)
            {
                scanBdProp.EliminatePotential = 12;
                scanBdProp.EliminateMode = 1;
            }
            else if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode8 || scanBdProp.StandardLedModuleProp.DecType == DecodeType.MY9837)
            {
                scanBdProp.EliminatePotential = 3;
            }
            else if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode5b|| scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode16)
            {
                scanBdProp.EliminatePotential = 2;
            }

            // This test is separate from the chain above, so Decode9 also gets its line-blank
            // voltage and two start-scan values.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode9)//logic
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            // This base always reports the decode parameters as handled.
            return true;
        }

        /// <summary>
        /// 设置智能设置模式:芯片类根据传入的判断是否勾选，返回对应的模式
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        [Obsolete]
        public virtual SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // The result is Ordinary whatever the value of isChecked.
            return SmartSetRunMode.Ordinary;
        }

        /// <summary>
        /// 扫描板属性默认值设置:芯片类设置默认值
        /// </summary>
        /// <param name="scanBdProp">扫描板扫描属性对象参数</param>
        /// <returns>true：处理了芯片配置信息 ， false：不处理芯片配置信息</returns>
        public virtual bool FillScanBdPropDefaultContent32Scan(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // false sends the 32-scan default filling back to the caller.
            return false;
        }

        /// <summary>
        /// 自动设置对话框最近步骤，数据组页面芯片厂商特殊控件的显示与隐藏
        /// </summary>
        /// <param name="showHigh">新自动设置对话框的数据组页面的自定义控件的高度，隐藏为0，显示为55</param>
        public virtual bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // These height hooks leave showHigh as it is and return false, so the caller keeps its
            // own layout for the page.
            return false;
        }

        /// <summary>
        /// 自动设置对话框最近步骤，异型数据组页面芯片厂商特殊控件的显示高度计算
        /// </summary>
        /// <param name="showHigh">控件的显示高度，隐藏为0，显示为55</param>
        public virtual bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return false;
        }

        /// <summary>
        /// 自动设置对话框最近步骤，RGB映射页面芯片厂商特殊控件的显示高度计算
        /// </summary>
        /// <param name="showHigh">控件的显示高度，隐藏为0，显示为55</param>
        public virtual bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return false;
        }

        /// <summary>
        /// 自动设置对话框最近步骤，扫描类型显示高度计算，隐藏扫描类型时需要
        /// </summary>
        /// <param name="showHigh">控件的显示高度，隐藏为0，显示为55</param>
        public virtual bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            return false;
        }

        /// <summary>
        /// 是否芯片支持扫描类型
        /// </summary>
        public virtual bool IsSupportScanType(AutoSetParam param)
        {
            // This base reports no scan-type support for any param.
            return false;
        }

        /// <summary>
        /// 对扫描类型参数赋值
        /// </summary>
        /// <param name="param">自动设置的数据集合</param>
        /// <param name="scanBdProp">当前通道的配置参数</param>
        /// <returns>true-处理了扫描类型赋值</returns>
        public virtual bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // false means this base did not assign the scan-type fields, and the caller must
            // assign them.
            return false;
        }

        /// <summary>
        /// 计算扫描类型中与数据组相关的参数值
        /// </summary>
        /// <param name="param">自动设置的数据集合</param>
        /// <param name="scanBdProp">当前通道的配置参数</param>
        protected void CalculateAfterScanCount(AutoSetParam param, ScanBoardProperty scanBdProp, int channelNumPerChip)
        {
            // This reads the shape, scan type and drivers per colour from param, but reads the
            // module sizes, data group and cascade from scanBdProp, so those fields must be filled
            // before the call.
            bool isNornalModule = param.IsNornalModule;
            // Convert.ToInt32 takes the numeric value of the ScanType enum.
            int scanType = Convert.ToInt32(param.ScanType);
            int driverNum = param.DriverNumPerColor;

            // For example, 4 module columns of 64 pixels give a width of 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // RightLeft and Positive cascades count data groups per module row; every other
            // direction counts them per module column. For example, DataGroup 2 with 3 module rows
            // gives 6.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightLeft || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Positive)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (isNornalModule)//正常模组
            {
                // For example, DataGroup 2 with scan 16 gives 32 scan lines. A 64 by 32 module has
                // 2048 points, so TotalPointInTable is 64. Integer division drops any remainder,
                // and both DataGroup and scan type must be nonzero.
                int physicalScanLineNum = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                int totalDrverNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalDrverNum / physicalScanLineNum;
            }
            else//异型模组
            {
                // For an irregular module the table size starts as the channels per chip times the
                // drivers per colour. For example, 16 channels with 3 drivers give 48.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNum;

                // Only Serial with a nonzero SerialColorNum replaces the channel × driver count.
                // The nonzero test also keeps the division below from dividing by zero.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    int curShiftUnitNum = 0;
                    // The special case needs 3 serial colours, 1 dot per colour, and 0x5 in the
                    // high nibble of ChannelEnableData[1]. In that case the count comes from the
                    // module length along the data direction.
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum == 3 && scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1 &&
                        (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50)
                    {
                        if (scanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.Horizontal)
                        {
                            curShiftUnitNum = scanBdProp.StandardLedModuleProp.ModulePixelCols;
                        }
                        else
                        {
                            curShiftUnitNum = scanBdProp.StandardLedModuleProp.ModulePixelRows;
                        }
                        // For example, a horizontal module 32 pixels wide with OneScanLightNum 2
                        // gives 64.
                        curShiftUnitNum *= param.OneScanLightNum;
                    }
                    else
                    {
                        // Otherwise the channel count is split between the colours. For example,
                        // 16 channels times 3 drivers divided by 3 colours gives 16.
                        curShiftUnitNum = channelNumPerChip * driverNum / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = curShiftUnitNum;
                }
            }
            // The cascade test matches the one above, but here RightLeft and Positive multiply by
            // module columns. For example, 64 table points across 4 columns give a ShiftUnitNum of
            // 256.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightLeft || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Positive)//由右至左
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // PointNumberPerDriver is taken before the Serial branch, so it always keeps the
            // cascaded count even when ShiftUnitNum is replaced below.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            //异型bit拆分,09003后串口点数=寄存器+串口点数+准备点数
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
            {
                // For Serial the cascaded count is kept in LogicalShiftUnitNum before
                // ShiftUnitNum is cut down to one chip's channel × driver count.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                // For example, with 16 channels and 3 drivers, ShiftUnitNum becomes 48 while
                // LogicalShiftUnitNum keeps 256.
                scanBdProp.ShiftUnitNum = channelNumPerChip * driverNum;
            }
            // This runs last so that CustomTransform gets the property after all the counts above
            // have been updated.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
        }

        /// <summary>
        /// 计算所有扫描行参数之后，芯片特殊处理
        /// </summary>
        /// <param name="param">自动设置的数据集合</param>
        /// <param name="scanBdProp">当前通道的配置参数</param>
        public virtual bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // false means no chip-specific step follows the scan-line calculation.
            return false;
        }

        /// <summary>
        /// 对点分布参数赋值
        /// </summary>
        /// <param name="param">自动设置的数据集合</param>
        /// <param name="scanBdProp">当前通道的配置参数</param>
        /// <returns>true-处理了点分布赋值</returns>
        public virtual bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // This base assigns no point-distribution fields and returns false, so the caller does
            // that work.
            return false;
        }

        /// <summary>
        /// 点分布参数默认值赋值
        /// </summary>
        /// <param name="param">自动设置的数据集合</param>
        /// <param name="scanBdProp">当前通道的配置参数</param>
        /// <returns>true-处理了点分布赋值</returns>
        public virtual bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // false leaves the point-distribution defaults to the caller.
            return false;
        }

        /// <summary>
        /// 点分布参数，点数赋值
        /// </summary>
        /// <param name="param">自动设置的数据集合</param>
        /// <param name="TotalPointInTable">采集表点数</param>
        /// <returns>true-处理了点分布赋值</returns>
        public virtual bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // This copies the value from param unchanged and returns true, so the caller needs no
            // other source for the point count.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 点分布参数，扫描类型赋值
        /// </summary>
        /// <param name="param">自动设置的数据集合</param>
        /// <param name="scanType">扫描类型的值</param>
        /// <returns>true-用param.ScanType值，false-外面需要处理</returns>
        public virtual bool SetAutoStepPointDistributeScanType(AutoSetParam param, ref int scanType)
        {
            // This casts the enum to its numeric value. For example, a ScanType whose value is 16
            // gives 16, and true tells the caller to use that value.
            scanType = (int)param.ScanType;
            return true;
        }

        /// <summary>
        /// 赋值部分芯片类型，在开始发送点分布参数时发送特殊命令
        /// bug 34661【2.6.14】【驱动芯片】【改善】TBS2818 B版本R3卡，LSR通讯板，点分布无应答
        /// </summary>
        /// <param name="scanParamList">扫描参数信息</param>
        public virtual bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The extra packet is only produced when the global IsSupportScanCBB flag is on.
            if (global::LCT.Global.Global.CommonGlobal.IsSupportScanCBB)
            {
                scanParamList = new List<ScanParamRegisterSendCmd>();
                // The list holds a single command for this high and low address pair, with a 1000
                // ms delay and a one-byte payload that is zero by default.
                Common.RegisterAddress address = new Common.RegisterAddress { HightAddress = 0x0200, LowAddress = 0x0104 };
                scanParamList.Add(new ScanParamRegisterSendCmd() { Address = address, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });
                return true;
            }
            // When the flag is off the list is null and the result is false, so callers must check
            // the result before using the list.
            scanParamList = null;
            return false;
        }
        /// <summary>
        /// 根据解码方式设置芯片特殊的配置参数
        /// </summary>
        public void SetDecodeParams(ref ScanBoardProperty scanBdProp)
        {
            // This starting value applies only when the decode type is not serial, and in that
            // case scanBdProp is left as it was.
            int defalutBlankTime = 0x19;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                // The serial blank time comes from CustomTransform, using the scan type and the
                // repeat count, and is stored as the blank units per scan.
                defalutBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
                scanBdProp.BlankUnitNumPerScan = defalutBlankTime;

                // This keeps CtrlEndPoint below the blank time. For example, a blank time of 20
                // with a CtrlEndPoint of 22 gives 19.
                if (defalutBlankTime <= scanBdProp.CtrlEndPoint)
                {
                    scanBdProp.CtrlEndPoint = defalutBlankTime - 1;
                }
                if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode5 || scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode6)
                {
                    // For Decode5 and Decode6, RowChangePoint is kept at least two below
                    // CtrlEndPoint. For example, CtrlEndPoint 19 with RowChangePoint 18 becomes
                    // 17.
                    if (scanBdProp.CtrlEndPoint <= scanBdProp.RowChangePoint + 1)
                    {
                        scanBdProp.RowChangePoint = scanBdProp.CtrlEndPoint - 2;
                    }
                }
                else
                {
                    // For other serial decodes, the gap only has to be one. For example,
                    // CtrlEndPoint 19 with RowChangePoint 19 becomes 18.
                    if (scanBdProp.CtrlEndPoint <= scanBdProp.RowChangePoint)
                    {
                        scanBdProp.RowChangePoint = scanBdProp.CtrlEndPoint - 1;
                    }
                }
            }
        }

        /// <summary>
        /// 获取(最小扫描值~最大扫描值)的扫描行类型
        /// </summary>
        /// <param name="maxScanCount"></param>
        ///  <param name="minScanCount"></param>
        /// <returns></returns>
        protected List<ScanType> GetSupportScanType(int maxScanCount, int minScanCount = 1)
        {
            //扫描类型
            List<int> scanType = new List<int>();
            // Both ends are inclusive. If minScanCount is greater than maxScanCount, the loop
            // never runs and the result is empty.
            for (int i = minScanCount; i <= maxScanCount; i++)
            {
                scanType.Add(i);
            }
            List<ScanType> supportScanType = new List<ScanType>();
            foreach (int item in scanType)
            {
                // Numbers with no ScanType member are skipped, so the result holds only defined
                // values in ascending order.
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    // Parsing the number's text gives the same member as casting the number
                    // directly.
                    supportScanType.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }

            return supportScanType;
        }

        /// <summary>
        /// 默认时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        protected int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            //扫描消隐时间
            int defalutBlankTime = 0x19;
            // A non-serial decode type always gets 0x19, which is 25.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defalutBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                // A serial result is never below 25. For example, 12 is raised to 25, and 40 stays
                // 40.
                defalutBlankTime = Math.Max(defalutBlankTime, 25);
            }

            // So every decode type gets a blank time of at least 25.
            return defalutBlankTime;
        }

    }
}
