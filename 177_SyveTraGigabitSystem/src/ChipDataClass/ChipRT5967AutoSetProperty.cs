/*
 * Drives the automatic setup wizard for the RT5967 chip by filling in and recomputing a
 * ScanBoardProperty that is passed by ref from step to step. GetNextStep fixes the order of the
 * wizard pages. FillScanBdPropDefaultContent writes the chip defaults and attaches a new extension
 * property. The scan-type methods then derive screen size, group counts and shift units from the
 * module layout in that property. The point-distribution step reads the ShiftUnitNum computed
 * earlier and asks param.ChipInfo.ScanBdCap for timing, so each step depends on fields written by
 * the ones before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// RT5967 implementation of the auto-setup factory; every override returns true, so callers
    /// learn nothing from the return value and must read the out or ref results instead.
    /// </summary>
    public class ChipRT5967AutoSetProperty : ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule
        {
            get { return true; }
        }
        /// <summary>
        /// Fixed chip constant returned unchanged for every setup.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }
        /// <summary>
        /// A new ChipType instance is built on each read from the RT5967 enum value cast to int.
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType((int)EChipType.ChipRT5967); }
        }
        public ChipRT5967AutoSetProperty()
        {
            
        }
        /// <summary>
        /// 根据当前步骤获得后面步骤并且可以跳过EnumAutoSetStepType.PointDistributeType
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Steps not matched below, including Feature and PointDistributeType, fall through to
            // EnumAutoSetStepEnd, so PointDistributeType is never reached from here.
            nextStep = AutoSetStepType.EnumAutoSetStepEnd;
            // Sequence traced through the cases: Start, DataGroup, IrregularDataGroup, RGBOrder,
            // ScanType, Feature, then End. OutPutCharacterType also rejoins at DataGroup.
            switch (curStep)
            {                
                case AutoSetStepType.EnumAutoSetStepStart:
                    nextStep = AutoSetStepType.DataGroupType;
                    break;
                case AutoSetStepType.OutPutCharacterType:
                    nextStep = AutoSetStepType.DataGroupType;
                    break;
                case AutoSetStepType.DataGroupType:
                        nextStep =AutoSetStepType.IrregularDataGroupType;
                    break;
                case AutoSetStepType.IrregularDataGroupType:
                    nextStep = AutoSetStepType.RGBOrder;
                    break;
                case AutoSetStepType.RGBOrder:
                    nextStep = AutoSetStepType.ScanType; 
                    break;
                case AutoSetStepType.ScanType:
                    nextStep = AutoSetStepType.Feature;
                    break;
            }
            // True is returned even when the end is reached, so the caller must test nextStep for
            // EnumAutoSetStepEnd to stop.
            return true;
        }
        /// <summary>
        /// 是否启动智能设置模式
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // A checked box selects AdvanceSetMode, and an unchecked one selects BeginnerMode.
            if (isChecked)
            {
                return SmartSetRunMode.AdvanceSetMode;//接管
            }
            return SmartSetRunMode.BeginnerMode;//托管

        }
        /// <summary>
        ///获得ScanBoardProperty默认内容
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //填充ScanBoardProperty通用类型
            FillScanBdPropBase(param, ref scanBdProp);

            // The drive type is read once and picks both the logical group count and the shift
            // unit sizes below.
            ScreenDriveType scrDriveType = param.ScrDriveType;
            //RT5967只有标准屏
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.C128_27_16CombinationCode;
            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            // The normal drive type gets twice as many logical groups (32) as the other types
            // (16).
            if (scrDriveType == ScreenDriveType.ECommonNormalType)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            // The real physical group count is kept equal to the logical count chosen above.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.EGrayModeLg;
            scanBdProp.RefNumPerVs = 10; //考虑兼容别的芯片就取此值，因为RT5967最大是1680Hz，30*10*5.6（新老带载兼容解决20170603）
            scanBdProp.BlankUnitNumPerScan = 20;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 1;
            scanBdProp.GclkNumPerScan = 36;
            scanBdProp.LightTimeRatio = 100;
            

            // The normal type takes three times the units: 320*3 = 960 shift units and (320+4)*3 =
            // 972 total. Other types get 320 and 324, so total is always shift plus 4 per
            // multiple.
            if (scrDriveType == ScreenDriveType.ECommonNormalType) 
            {
                scanBdProp.ShiftUnitNum = 320 * 3;
                scanBdProp.TotalUnitNum = (320 + 4) * 3;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 320;
                scanBdProp.TotalUnitNum = (320 + 4);
            }
            scanBdProp.LightTime = 2500;

            scanBdProp.DclkUnitCycle = 10;  
            scanBdProp.DclkPhase = 2;       
            scanBdProp.DclkHigh = 5;        
            scanBdProp.GCLKRate = 16;
            scanBdProp.GCLKPhase = 5;     
            scanBdProp.GCLKDuty = 5;        
            scanBdProp.SubFields = 1;
            scanBdProp.DriverFucntion = 3;
            // The whole SubFieldPart array is cleared first, so no entry left from an earlier
            // setup survives beside the single part of 16.
            System.Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            // Evaluates to 37 total GCLK units per scan.
            scanBdProp.TotalGclkUnitNumPerScan = 9 * 4 + 1;
            scanBdProp.LowGrayCompensation = 0;
            // The logical shift unit count stays at 320 for both drive types, unlike ShiftUnitNum
            // above.
            scanBdProp.LogicalShiftUnitNum = 320;  
            scanBdProp.CtrlEndPoint = 7;  
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LowGrayCompasationOrSubfieldsExpand;    

            //扩展属性
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable= false;
            scanBdProp.GroupSwapEnable = false;
            scanBdProp.BadPointEn = 4;//默认检查4坏点
            scanBdProp.RegGroupCnt = 5;
            scanBdProp.DataHighLow = true;
            scanBdProp.BadPointNum = 4;//默认就可以使用4坏点检测
            scanBdProp.RegCgfMode = (byte)GroupRGBWDefine.EGroupDefine;
            scanBdProp.DrivedDclkModeContinuation = 0;
            scanBdProp.DrivedDclkMode = 0;

            // Each call attaches a freshly built extension object and replaces any earlier one.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // The module scan type is copied as a byte into the extension so both hold the same
            // value. The as-cast yields null, and the copy is skipped, if the property is of
            // another type.
            var chipExt = scanBdProp.ChipPropey as ChipRT5967RGBVExtendProperty;
            if (chipExt != null)
                chipExt.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;

            return true;
        }
        /// <summary>
        /// 设置自动设置过程中提示参数useDataGroupListView显示列高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // The column height is fixed at 128 whatever the run mode or drive type.
            showHigh = 128;         
            return true;
        }

        /// <summary>
        /// 设置自动设置过程中提示参数ErregularUseDataGroupListView显示列高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // Same fixed height of 128 as the data group page.
            showHigh = 128;           
            return true;
        }
        /// <summary>
        /// 设置自动设置过程中提示参数OrderListView显示列高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // Same fixed height of 128 for the RGB order page.
            showHigh = 128;          
            return true;
        }
        /// <summary>
        /// 设置自动设置过程中提示参数ScanTypeListView显示列高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            // The scan type list shows a height of 1, unlike the 128 used by the other pages.
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// 根据用户的设置确定是否可以下一步
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // The scan type passes only if it is a defined enum value inside the range built by
            // GetSupportScanType. The list is rebuilt on every call.
            ScanType curType= param.ScanType;
            List<ScanType> ScantypeInfoList = GetSupportScanType();
            if (ScantypeInfoList.Contains(curType))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置自动设置扫描类型过程中提示参数ScanBoardProperty内容
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //用户设置变量
            bool isnorMouleNorSerNorDotCor = param.IsNornalModule;
            // A new chip info object is created only to read its channel count per chip.
            ChipRT5967Info chipInfo = new ChipRT5967Info();
            // The scan type is turned into its integer value, which is later used as a divisor.
            int ScanType = Convert.ToInt32(param.ScanType);
            int ChanelNumPerChip = chipInfo.ChannelNumPerChip;
            int DrivedIcNumPerColor = param.DriverNumPerColor;

            //计算屏的总大小
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            //计算物理组数   
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.EModuleDirRightToLeft//到左
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.EModuleDirLeftToRight)//到右
            { 
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else 
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            //计算Module中多少点一组TotalPointInTable           
            if (isnorMouleNorSerNorDotCor) //非修正标准与串行
            {
                // The points per group equal the module pixels divided by DataGroup times the scan
                // value. For example, 64x32 = 2048 pixels with DataGroup 2 and scan 16 gives
                // 2048/32 = 64. Integer division truncates, and a zero DataGroup or scan throws
                // DivideByZeroException.
                int screentotalDot = 0;
                //计算模组总点数
                int scandatagroup = scanBdProp.StandardLedModuleProp.DataGroup * ScanType;
                screentotalDot = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;

                //计算模组一组扫描的点数TotalPointInTable
                scanBdProp.StandardLedModuleProp.TotalPointInTable =  screentotalDot / scandatagroup;
            }
            else //修正标准
            {
                // In the corrected case, the point count is channels times drivers per color. For
                // example, 16 channels and 2 drivers give 32. The serial divide below then gives
                // 32/3 = 10 for SerialColorNum 3, and is skipped when SerialColorNum is 0.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ChanelNumPerChip * DrivedIcNumPerColor ;

                //如果类型是修正的串行的，那么需要除以串行数
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ECommonNormalType && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = ChanelNumPerChip * DrivedIcNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            //计算pixel寄存器的数值ShiftUnitNum
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.EModuleDirRightToLeft//到左
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.EModuleDirLeftToRight)//到右
            {
                // Shift units repeat the per-module point count along the cascade; for example, 64
                // points across 4 module columns give 256.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else 
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            //如果类型是修正的串行的，那么需要乘以串行数
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ECommonNormalType)
            {
                // For the normal drive type, the per-color value, such as 256, is saved as the
                // logical shift unit count before ShiftUnitNum is multiplied by SerialColorNum
                // (768 for 3). A SerialColorNum of 0 here gives 0 shift units.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // PointNumberPerDriver ends up equal to the final ShiftUnitNum, so only
            // LogicalShiftUnitNum keeps the per-color value. The logical group count is then
            // derived from the property as updated in this method.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            //计算逻辑组数
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);           
            return true;
        }
        /// <summary>
        /// 设置自动设置扫描类型完成过程中提示参数ScanBoardProperty内容
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //更新智能设置模式
            SmartSetMode smartSetMode = param.SmartSetMode;
            // The address extension chosen by the user is copied into the board property at the
            // end of the scan type step.
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;

            DecodeType dectype = scanBdProp.StandardLedModuleProp.DecType;

            // Only serial decode types replace the blank units, using a default computed from the
            // scan type and repeat count. Other decode types keep the value set earlier, such as
            // the default of 20.
            if (CustomTransform.IsSerialDecode(dectype))
            {
                ScanType scantype = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scantype,
                    scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }
        /// <summary>
        /// 设置自动设置点分布过程中提示参数ScanBoardProperty内容
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //用户设置变量
            float columnFresh = param.FieldRate;
            //scanBdProp的部分参数已经变成了常量所以必须现在才能赋值，以后需要小心
            scanBdProp.GrayDepth = 13;
            // Gray settings are rewritten here because the capacity update below reads them from
            // scanBdProp.
            scanBdProp.GrayMode = GrayModeType.EGrayModeLg;
            // The first capacity pass uses 2 refreshes per VS at the user's field rate.
            scanBdProp.RefNumPerVs = 2;//第一次作验证
            scanBdProp.GrayRealize = GrayRealizeType.SelectiveVsRef;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, columnFresh);
            //如果时间不够，减小到1匹配
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // When a subfield has no more units than the shift length, refreshes drop to 1,
            // capacity is recomputed at a field rate of 60, and the total is read again.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                //再跟新一次
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // Keeps the extension's scan type in step with the module scan type, as in the
            // defaults step.
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipRT5967RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipRT5967RGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            List<byte> listSubFieldNumPerRef;
            // Splits subfields per refresh from the low gray mode, gray realize, depth, mode and
            // current subfield count.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode,
                scanBdProp.SubFields, out listSubFieldNumPerRef);
            // Read after the possible second update, so it matches the final refresh count.
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            //保存oe表
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode,
                scanBdProp.SubFields);

            // Total units and light time come from the capacity figures. The OE table above was
            // written with the SubFields value in place before it is forced to 4 below.
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            scanBdProp.LightTime = lightTimePerSubField;

            //RT5967这里一定要为4
            scanBdProp.SubFields = 4;
            scanBdProp.SubFieldPart[0] = 16; // 必须保证是2的整数倍
            return true;
        }
        /// <summary>
        /// 设置自动设置点分布过程中提示参数ScanBoardProperty中表点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>        
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count is taken straight from the wizard parameters with no
            // chip-specific change.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
        /// <summary>
        /// 获得支持的扫描类型
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            //先筛选出芯片支持的扫描类型，在过滤出符合程序逻辑的扫描类型
            List<int> ScantypeList = new List<int>();
            // Every integer from the test scan type up to C128_27_16CombinationCode, inclusive, is
            // collected as a candidate.
            for (int i = (Int32)ScanType.C1_NormalTypeForTest; i <= (int)ScanType.C128_27_16CombinationCode; i++)
            {
                ScantypeList.Add(i);
            }

            List<ScanType> ScanTypeInfoList = new List<ScanType>();
            foreach (int ScanTypeIndetifier in ScantypeList)
            {
                // Only integers that name a defined enum member are kept, so gaps in the enum
                // numbering are skipped.
                if (Enum.IsDefined(typeof(ScanType), ScanTypeIndetifier))
                {
                    ScanTypeInfoList.Add((ScanType)Enum.Parse(typeof(ScanType), ScanTypeIndetifier.ToString()));
                }
            }
            return ScanTypeInfoList;
        }
        /// <summary>
        /// 转出fpga值
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // The default is 25. For serial decode, the computed blank time is used but never
            // below 25; for example, a computed 12 becomes 25.
            int blinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 25);
            }
            return blinkTime;
        }
        /// <summary>
        /// 获得芯片扩展属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            //RT5967扩展属性
            ChipRT5967RGBVExtendProperty RT5967ExtendProperty = new ChipRT5967RGBVExtendProperty();
            //RT5967默认设置

            RT5967ExtendProperty.SetChipRegisterDefaultValue();
            // Set after the register defaults are applied, so the defaults step always hands out
            // an extension in advanced mode.
            RT5967ExtendProperty.IsAdvancedMode = true;

            // A new instance is returned on each call, so no two board properties share one
            // extension object.
            return RT5967ExtendProperty;
        }

    }
}
