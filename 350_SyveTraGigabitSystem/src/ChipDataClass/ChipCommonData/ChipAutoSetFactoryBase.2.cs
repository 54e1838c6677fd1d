/*
 * Holds the shared default logic for per-chip automatic-setup factories, and subclasses override
 * the virtual hooks. Most hooks in this base return false, which tells the caller no chip-specific
 * default was produced. Step navigation runs the wizard in a fixed order, from Module through OE,
 * RGB mapping, data group, irregular data group and scan type to point distribution.
 * FillScanBdPropBase copies an AutoSetParam into a ScanBoardProperty and resets every other field
 * to a fixed default. Later steps read the decode type stored there, so
 * FillScanBdDecodeParamDefaultContent and SetDecodeParams must run after it, and
 * CalculateAfterScanCount derives pixel, group and shift counts from the filled-in module layout.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// Base implementation of IChipAutoSetFactory; its virtual properties describe an unknown,
    /// version-0, PWM chip until a subclass overrides them.
    /// </summary>
    public class ChipAutoSetFactoryBase : IChipAutoSetFactory
    {
        /// <summary>
        /// 是否使用新组件来编辑扫描板属性
        /// </summary>
        public virtual bool IsUseNewModule { get { return false; } }

        /// <summary>
        /// 获取按S驱动的OE最小值
        /// </summary>
        public virtual int GetScannerPropertyAccessorMinOE { get { return 100; } }

        /// <summary>
        /// 此扫描板对应的芯片类型
        /// </summary>
        public virtual ChipType ChipType { get { return ChipType.Unknown; } }

        /// <summary>
        /// 此扫描板对应的芯片版本
        /// </summary>
        public virtual byte ChipLibVersion { get { return 0; } }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public virtual bool IsPWMChip { get { return true; } }

        /// <summary>
        /// 设置参数下一步的过程
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public virtual bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not listed below, including New_PointDistribute (the last step), leaves
            // this as None, which marks the end of the sequence.
            nextStep = AutoSetStepType.None;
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
            }
            // Always returns true, even when no next step exists, so callers must test nextStep
            // against None to detect the end.
            return true;
        }

        /// <summary>
        /// 设置参数上一步的过程
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="lastStep"></param>
        /// <returns></returns>
        public virtual bool GetLastStep(AutoSetStepType curStep, out AutoSetStepType lastStep)
        {
            // Module (the first step) and any unlisted step leave this as None, so going back from
            // the start yields None.
            lastStep = AutoSetStepType.None;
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
            }
            // Always returns true; callers detect the start of the sequence by lastStep being
            // None.
            return true;
        }

        /// <summary>
        /// 获取智能设置面板的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public virtual bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Returns false without touching scanBdProp; chip subclasses override this to supply
            // their own defaults, typically on top of FillScanBdPropBase.
            return false;
        }

        /// <summary>
        /// 扫描板属性 基础属性的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        protected void FillScanBdPropBase(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The first block copies the user's choices from param. The fields after it are forced
            // to fixed defaults whatever their previous value, so calling this discards earlier
            // edits to those fields.
            scanBdProp.StandardLedModuleProp.ScreenDriveType = param.ScrDriveType;
            scanBdProp.StandardLedModuleProp.DecType = param.DecodeType;
            // The entry repeat-times register value from param is stored as the serial-decode
            // repeat count; SetDecodeParams later reads it to look up the blank time.
            scanBdProp.SerialDecodeRepeatTimes = param.EnterRepeatTimes;
            scanBdProp.StandardLedModuleProp.OEPolarity = param.OEPolarityType;
            scanBdProp.DataGroupOutPutType = param.DataGroupOutPutType;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = param.PixColsInMod;//模组X方向像素点数量
            scanBdProp.StandardLedModuleProp.ModulePixelRows = param.PixRowsInMod;//模组Y方向像素点数量
            scanBdProp.StandardLedModuleProp.DataGroup = param.DataGroup;//0 1组输出  1 2组输出 2 4组输出 3 8组输出 4  16组输出 5-31 保留
            scanBdProp.ModCascadeType = param.ModCascadeType;//级联方式
            scanBdProp.ModuleCols = param.ScannerLoadColumn; //计算后 Y方向上模组数量   
            scanBdProp.ModuleRows = param.ScannerLoadRow;//计算后 X方向上模组数量（已知机箱长宽计算模组x轴方向上的个数）
            scanBdProp.IsGhostSignalNegation = param.IsGhostSignalNegation;//取反Latch Driving  

            scanBdProp.IsCloseGhostSignal = false;//0  关闭鬼影擦除                                                   
            scanBdProp.StandardLedModuleProp.SerialColorNum = param.SerialColorNum;//每次输出的颜色数
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = param.SerialDotsNumPerColor; //每个颜色输出的点数
            // The int is cast to byte, so values above 255 wrap, for example 260 becomes 4.
            scanBdProp.StandardLedModuleProp.ChipNumber = (byte)param.DriverNumPerColor;//一个颜色有几个芯片（按芯片方式开启时用）
            scanBdProp.IsOpenClearBlankLine = false; //控制发送消隐点 敲黑点
            scanBdProp.Mbi5042GrayEnhanced = false;//MBI5042增强自动开关  
            scanBdProp.My9262GrayEnhanced = false;//My9262增强自动开关
            scanBdProp.MBI515xDeltaT = 0;//0 或者1 必须为0
            scanBdProp.MBI515xDhT = 3;
            scanBdProp.GammaValue = 28;//Gamma设置 BYTE 
            scanBdProp.MaxGammaValue = 65535;//Gamma的最大值
            scanBdProp.Brightness = 255;//HUB12E调光使用 BYTE 原始亮度调节值（总体亮度大小，255是最大）
            scanBdProp.RedBright = 255;//HUB12E使用 分别控制RGB三个分量的亮度，最大是255 保留不用
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            // Fixed values; CalculateAfterScanCount overwrites Width and Height from the module
            // counts and module pixel size.
            scanBdProp.Width = 128;//横向像素合计 USHORT
            scanBdProp.Height = 256;//纵向像素合计 USHORT
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Normal;// 数据方向问题 数据翻转
            scanBdProp.BrightPriorityMode = PriorityMode.Disabled;//亮度优先
            scanBdProp.IsStarSwipPoint = false;//星点跟随//未用
            scanBdProp.IsReverseScanOutput = false;//逆向扫描//逆向输出
            scanBdProp.IsIrRegular = false; //数据异型
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal;// CommonIrregularCabinetInfo
            scanBdProp.EnableDirectMode = false;//新增直通设置使能
            scanBdProp.IsDExtendMode = false;//D扩展 关
            scanBdProp.Is64DataGroup = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            scanBdProp.IsSymmetricalOutputMode = false;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;

            // Default group order code, converted by CustomTransform into DataGroupSequence before
            // group swapping is turned off.
            uint dataGrpCode = 0x76543210;
            SyveTra.GigabitSystem.Common.CustomTransform.IntToDataGroupSequence(dataGrpCode, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.GroupSwapEnable = false;
            // Each swap entry is set to its own index, for example entry 3 to 3, so no group is
            // remapped.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            // Every entry of RowsCtrlByDataGroup ends up as 16; the clear runs first over the full
            // length.
            int nLength = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, nLength);
            for (int i = 0; i < nLength; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            //ABCD行编号  
            ulong ulValue = 0xFEDCBA9876543210;

            // DecType was assigned from param above, so this test sees the user's decode type;
            // SM5438138Decode gets its own ABCD code and the standard code is used otherwise.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM5438138Decode)
            {
                ulValue = 0x7BDE7BDE7BDE7BDE;
            }
            SyveTra.GigabitSystem.Common.CustomTransform.IntToABCDCode(ulValue, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // The loop bound is the scan type already held in scanBdProp, which this method does
            // not assign from param, so the caller must set it beforehand.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM5438138Decode)
            {
                // Fills NewScanABCDCode four entries per pass with a repeating pattern. Integer
                // division drops any remainder, for example a scan count of 10 runs 2 passes and
                // writes entries 0 to 7, leaving 8 and 9 as they were.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 0x0E;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 0x0D;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 0x0B;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 0x07;
                }
            }
            else
            {
                // Other decoders get entry i set to i, for example a scan count of 16 writes 0
                // through 15.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }

            byte ulValue1 = 0xE4; //红 绿 蓝 137 拓蓝3 
            SyveTra.GigabitSystem.Common.CustomTransform.ByteToRGBCode(ulValue1, ref scanBdProp.StandardLedModuleProp.RGBCode); //RGBCode
            SyveTra.GigabitSystem.Common.CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode); //RGBCode

            // Entries at indices 0, 5, 10, 15 and so on (every fifth) get 2047, and all other
            // entries get 0.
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
            scanBdProp.IsEnableCalibration = false; //校正 
            scanBdProp.CoefSourceType = CoefficientSourceType.LedModule;

            // A zero threshold is written for all four colour channels, including the virtual red
            // channel.
            ushort value1 = 0;
            scanBdProp.RedNoCorrectionThreshold = value1; //disable
            scanBdProp.GreenNoCorrectionThreshold = value1; //disable
            scanBdProp.BlueNoCorrectionThreshold = value1; //disable
            scanBdProp.VirRedNoCorrectionThreshold = value1; //disable

            // The same attenuation value is shared by all four channels.
            ushort value = 1883;
            scanBdProp.RedNoCorrectionAttenuation = value;
            scanBdProp.GreenNoCorrectionAttenuation = value;
            scanBdProp.BlueNoCorrectionAttenuation = value;
            scanBdProp.VirRedNoCorrectionAttenuation = value;

            scanBdProp.CabinetRotateAngle = RotateAngle.SixtyAngle;

            scanBdProp.Mbi5166GrayEnhanced = false;

            //芯片新需求，此处默认置false
            scanBdProp.IsOpen5958Exchange = false;

            //时钟源默认置0xFF，运行后不发给芯片
            scanBdProp.OperatingMode = ChipOperatingMode.None;

            //芯片恒流源打开延时，设置默认值
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Use16ns;
            //芯片恒流源输出量程，设置默认值
            scanBdProp.CurrentRange = ChipCfgCurrentRange.OutputCurrentFullScale1_512X;
            //恒流源驱动速度
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Medium;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Medium;

            //首行扫描补偿相关
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0; //首行扫描补偿数量
            scanBdProp.OtherScanCompenscation = 0; //其它行扫描补偿数量

            //低灰补偿默认值
            scanBdProp.IsOpenLowAshCompensation = false; //默认是关
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
        }

        /// <summary>
        /// 获取智能设置面板解码相关参数的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public virtual bool FillScanBdDecodeParamDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // These three defaults apply to every decode type; the branches below change only the
            // fields they name.
            scanBdProp.EliminateMode = 0;
            scanBdProp.LineScanTime = 5;// 行扫描前的熄灭导通时间
            scanBdProp.EliminatePotential = 0;

            // DecType is read from scanBdProp, not param, so FillScanBdPropBase or equivalent must
            // have set it first.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM5434105Decode)
            {
                scanBdProp.EliminateMode = 1;
            }
            else if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM5434595And164)
            {
                scanBdProp.EliminatePotential = 12;
                scanBdProp.EliminateMode = 1;
            }
            else if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode24PLUS1)
            {
                scanBdProp.EliminatePotential = 3;
            }
            // A separate test from the chain above, because SM5438138Decode adds blank-voltage and
            // start-scan values on top of the common defaults; other decode types leave those
            // three fields unchanged.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM5438138Decode)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            // Always reports success, even when no branch matched.
            return true;
        }

        /// <summary>
        /// 设置SmartSettingMode 参数
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns>当前状态</returns>
        [Obsolete]
        public virtual SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Returns Ordinary whatever isChecked is.
            return SmartSetRunMode.Ordinary;
        }

        /// <summary>
        /// 获取32扫Egs2020 扫描板画扫结构的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public virtual bool FillScanBdPropDefaultContent32Scan(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Base returns false and leaves scanBdProp unchanged; only subclasses with a 32-scan
            // layout override it.
            return false;
        }

        #region AutoStepDataGroup
        /// <summary>
        /// 根据此扫描板类型是否有特有模式 而设定相应的显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public virtual bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Base returns false and leaves showHigh as passed in, so the caller keeps its default
            // height; the same holds for the other ShowHigh hooks below.
            return false;
        }
        #endregion

        #region AutoStepIrregularDataGroup
        /// <summary>
        /// 根据此扫描板类型是否有特有模式 而设定相应的显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public virtual bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return false;
        }
        #endregion

        #region AutoStepRGB
        /// <summary>
        /// 根据此扫描板类型是否有特有模式 而设定相应的显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public virtual bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return false;
        }
        #endregion

        #region AutoStepScanType

        /// <summary>
        /// 根据此扫描板类型是否有特有模式 而设定相应的显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public virtual bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            return false;
        }

        /// <summary>
        /// 此芯片是否可以使用扫描方式进行选择
        /// </summary>
        /// <returns></returns>
        public virtual bool IsSupportScanType(AutoSetParam param)
        {
            // Base reports no scan-type selection; subclasses that allow it override this and can
            // build their list with GetSupportScanType.
            return false;
        }

        /// <summary>
        /// 获取智能设置扫描方式界面中扫描板属性的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public virtual bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return false;
        }

        /// <summary>
        /// 计算输出通道数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        protected void CalculateAfterScanCount(AutoSetParam param, ScanBoardProperty scanBdProp, int channelNumPerChip)
        {
            // Scan count and driver count come from param, while the module geometry below comes
            // from scanBdProp, so FillScanBdPropBase must have copied the layout first.
            bool isNormalModule = param.IsNornalModule;
            // Converts the enum to its underlying integer, which is used directly as the scan
            // count in the division below.
            int nScanType = Convert.ToInt32(param.ScanType);
            int nDriveNumPerColor = param.DriverNumPerColor;

            // Example: 3 module columns of 64 pixels give Width 192, and 2 module rows of 32
            // pixels give Height 64.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // For the 30 and 60 degree horizontal cascades the group count scales with module
            // rows; for every other cascade it scales with module columns.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal30Angle || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal60Angle)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows; //每个uhub口输出组数：输出口每行组数*模组行数
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols; //每个uhub口输出组数：输出口每行组数*模组行数
            }

            //计算模块物理上的输出点数
            if (isNormalModule)    //新选型
            {
                // Normal module: points per table = module pixels / (data groups * scan count).
                // Example: 64x32 module, DataGroup 2, scan 16 gives 2048 / 32 = 64. Integer
                // division truncates, and a zero DataGroup or scan count throws
                // DivideByZeroException.
                int nOutPutGrouplNum = scanBdProp.StandardLedModuleProp.DataGroup * nScanType;
                int ModuleDotsNum = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;                   ////每列点数 
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ModuleDotsNum / nOutPutGrouplNum;

            }
            else
            {  //自定义
                // Custom module: points = channels per chip * drivers per colour, for example 16 *
                // 4 = 64.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * nDriveNumPerColor;
                // For serial drive the points are split across the colours sent in turn. Example:
                // 64 / 3 = 21 after truncation. The zero check skips the split rather than
                // dividing by zero.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDrive && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (channelNumPerChip * nDriveNumPerColor) / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // Uses the opposite dimension from the group count above: module columns for the
            // angled cascades and module rows otherwise. Example: 64 points * 2 rows = 128.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal30Angle || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal60Angle)
            { scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols; }
            else
            { scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows; }

            // Captured before the serial multiplication below, so this field always holds the
            // per-colour shift count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum; //每行位移数并行数据个数
            // Serial drive keeps the per-colour count in LogicalShiftUnitNum and scales
            // ShiftUnitNum by the colour count. Example: 128 * 3 = 384.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDrive)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // Runs last because it takes the whole property, after every count above has been
            // updated.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
        }


        /// <summary>
        /// 是 获取智能设置扫描方式界面初始化后最终扫描属性的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public virtual bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return false;
        }

        #endregion AutoStepScanType

        #region AutoStepPointDistribute

        /// <summary>
        /// 获取智能设置点分布界面中扫描板属性的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public virtual bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return false;
        }

        /// <summary>
        /// 获取智能设置点分布界面的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public virtual bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return false;
        }

        /// <summary>
        /// 获取智能设置点分布界面的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public virtual bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            return false;
        }

        /// <summary>
        /// 获取智能设置点分布界面的默认值
        /// 设置扫描类型
        /// 默认设置成 扫描数量
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public virtual bool SetAutoStepPointDistributeScanType(AutoSetParam param, ref int scanType)
        {
            // Default: the scan count is the numeric value of param.ScanType; always returns true.
            scanType = (int)param.ScanType;
            return true;
        }

        /// <summary>
        /// 获取的价格对应的特殊协议 和智能设置无关
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public virtual bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // No special packages by default; callers must check the false return before using the
            // null list.
            scanParamList = null;
            return false;
        }

        #endregion AutoStepPointDistribute

        /// <summary>
        /// Only serial decode types are adjusted; for any other decode type scanBdProp is left
        /// untouched and the 25 below is never used.
        /// </summary>
        public void SetDecodeParams(ref ScanBoardProperty scanBdProp)
        {

            int blinkTime = 25;
            // The blank time comes from a table keyed by scan type and serial repeat count, so
            // SerialDecodeRepeatTimes must already be set.
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
                scanBdProp.BlankUnitNumPerScan = blinkTime;
                // Keeps the control end point inside the blank period. Example: blank time 20 with
                // CtrlEndPoint 24 clamps it to 19. This clamp runs first because the row-change
                // checks below use the clamped value.
                if (blinkTime <= scanBdProp.CtrlEndPoint)
                {
                    scanBdProp.CtrlEndPoint = blinkTime - 1;
                }


                // These two decoders need at least a two-unit gap between the row change and the
                // control end point.
                if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM5434159And164 || scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM5434259And164)
                {
                    // Example: CtrlEndPoint 19 with RowChangePoint 18 fails the gap, so
                    // RowChangePoint becomes 17.
                    if (scanBdProp.CtrlEndPoint <= scanBdProp.RowChangePoint + 1)
                    {
                        //如果以前的行切换时间点太靠近数据结束的时间点
                        //必须重新计算一个新的行切换时间点
                        scanBdProp.RowChangePoint = scanBdProp.CtrlEndPoint - 2;
                    }
                }

                else
                {
                    // Other serial decoders need only a one-unit gap. Example: CtrlEndPoint 19
                    // with RowChangePoint 19 moves RowChangePoint to 18.
                    if (scanBdProp.CtrlEndPoint <= scanBdProp.RowChangePoint)
                    {
                        //如果以前的行切换时间点太靠近数据结束的时间点
                        //必须重新计算一个新的行切换时间点
                        scanBdProp.RowChangePoint = scanBdProp.CtrlEndPoint - 1;
                    }
                }

            }

        }

        /// <summary>
        /// 获取芯片支持的扫描方式列表
        /// </summary>
        /// <param name="maxScanCount"></param>
        /// <param name="minScanCount"></param>
        protected List<ScanType> GetSupportScanType(int maxScanCount, int minScanCount = 1)
        {
            // 取扫描方式
            List<int> listTmpScanType = new List<int>();

            // Both bounds are inclusive; if minScanCount exceeds maxScanCount the result is an
            // empty list.
            for (int i = minScanCount; i <= maxScanCount; i++)
            {
                listTmpScanType.Add(i);
            }

            List<ScanType> listScan = new List<ScanType>();
            foreach (int tmp in listTmpScanType)
            {
                // Only counts that are defined ScanType values are kept. Example: from 1 to 32,
                // only the counts the enum defines are returned, in ascending order.
                if (Enum.IsDefined(typeof(ScanType), tmp))
                {
                    listScan.Add((ScanType)Enum.Parse(typeof(ScanType), tmp.ToString()));
                }
            }
            return listScan;
        }


        protected int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types always get 25.
            int blinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                // Serial decoders use the table value but never less than 25. Example: 18 becomes
                // 25 and 40 stays 40. SetDecodeParams applies no such floor.
                blinkTime = Math.Max(blinkTime, 25);
            }
            return blinkTime;
        }
    }
}
