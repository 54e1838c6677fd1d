/*
 * Supplies SM16318-specific values to the auto-set wizard built on ChipAutoSetFactoryBase, where
 * each step override fills or recomputes fields of one ScanBoardProperty passed by ref.
 * GetNextStep fixes the step order. FillScanBdPropDefaultContent seeds chip defaults and attaches
 * an SM16318 register set as ChipPropey. FileAutoStepScanTypeScanBoardPropContent derives cabinet
 * size, point counts and IC count from the module layout.
 * FileEndAutoStepScanTypeScanBoardPropContent applies address extension and decode settings.
 * SetAutoStepPointDistributeScanBoardDefaultParam runs the scanner capability calculation for the
 * field rate and writes the OE look-up file, so values such as ShiftUnitNum, ICNumber and
 * SubFields set by earlier steps are reassigned by later ones.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///  芯片参数自动设置属性的工厂类
    /// </summary>
    public class ChipSM16318AutoSetProperty : ChipAutoSetFactoryBase
    {

        public override bool IsUseNewModule
        {
            get { return true; }
        }
        /// <summary>
        /// Minimum OE reported for this chip is the fixed value 22.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }
        /// <summary>
        /// A new ChipType with id 279 is built on every read; the other SM16318 classes in this
        /// document return the same id.
        /// </summary>
        public override Common.ChipType ChipType
        {
            get { return new ChipType(279); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16318AutoSetProperty()
        { }


        #region ======步骤的顺序定义=====
        /// <summary>
        /// 获取下一步的步骤,参照基类的描述
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.FileEndStep;   //若下一步默认是未设置
            // Any step not listed, including FileAutoStepPointDistribute, keeps the FileEndStep
            // default. The chain is therefore Unset, DataGroup, RGAH, IrregularDataGroup,
            // ScanType, EndScanType, PointDistribute, then end, and the method returns true in
            // every case.
            switch (curStep)
            {
                case AutoSetStepType.Unset:
                    nextStep = AutoSetStepType.FileAutoStepDataGroup;
                    break;
                case AutoSetStepType.FileAutoStepDataGroup:
                    nextStep = AutoSetStepType.FileAutoStepRGAH;
                    break;
                case AutoSetStepType.FileAutoStepRGAH:
                    nextStep = AutoSetStepType.FileAutoStepIrregularDataGroup;
                    break;
                case AutoSetStepType.FileAutoStepIrregularDataGroup:
                    nextStep = AutoSetStepType.FileAutoStepScanType;
                    break;
                case AutoSetStepType.FileAutoStepScanType:
                    nextStep = AutoSetStepType.FileEndAutoStepScanType;
                    break;
                case AutoSetStepType.FileEndAutoStepScanType:
                    nextStep = AutoSetStepType.FileAutoStepPointDistribute;
                    break;
            }
            return true;
        }
        #endregion

        #region ======接口中属性的定义=====

        /// <summary>
        /// 特定芯片的默认值属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Base defaults are applied first so that every assignment below overrides them for
            // this chip.
            FillScanBdPropBase(param, ref scanBdProp);
            ScreenDriveType screenType = param.ScrDriveType;

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ScanType1_16;
            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;

            // Unit_IV uses 32 logical data groups and every other drive type uses 16;
            // RealPhysicalGroupNum copies whichever was chosen.
            if (screenType == ScreenDriveType.Unit_IV)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            scanBdProp.GrayDepth = 14;
            scanBdProp.GrayMode = GrayModeType.Manual;
            scanBdProp.RefNumPerVs = 166;

            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime( param.DecodeType, param.ScanType ,param.EnterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;
            scanBdProp.GclkNumPerScan = 259;
            scanBdProp.LightTimeRatio = 100;

            // Both branches set ShiftUnitNum to 384 and TotalUnitNum to 392. Only
            // LogicalShiftUnitNum differs: 384, equal to ShiftUnitNum, for Unit_IV, and 512
            // otherwise.
            if (screenType == ScreenDriveType.Unit_IV)
            {
                scanBdProp.ShiftUnitNum = 384;
                scanBdProp.TotalUnitNum = 392;
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 384;          // 写入的数据位数
                scanBdProp.TotalUnitNum = 392;         //整组数据的Gclk数量
                scanBdProp.LogicalShiftUnitNum = 512;   //Unit_III 逻辑点
            }

            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            // GCLK rate follows the Dclk unit cycle, so both are 10 here. The scanner capability
            // calculation multiplies and divides by GCLKRate, so it must stay non-zero.
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 4;
            scanBdProp.DriverFucntion = 0;
            // The whole SubFieldPart array is zeroed before the first eight entries are set to 1,
            // so later entries stay 0; the array must hold at least eight elements.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            for (int i = 0; i < 8; i++)
            {
                scanBdProp.SubFieldPart[i] = 1;
            }

            scanBdProp.TotalGclkUnitNumPerScan = 67;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;    // 与Gamma曲线中低灰点设置有关
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.RegGroupCnt = 7;

            scanBdProp.FirstGclkScanAdjust = 3;   //新的加在一起的模组OE调整
            scanBdProp.RegCgfMode = 1;
            scanBdProp.DrivedDclkModeContinuation = 0;
            scanBdProp.DrivedDclkMode = 0;

            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 5;//非智能，智能自动坏点；

            // A normal module derives the IC count from ShiftUnitNum / 6, so 384 / 6 = 64.
            // Otherwise Unit_IV uses DriverNumPerColor / 3 and other drive types use
            // DriverNumPerColor unchanged; the byte cast keeps only the low eight bits.
            if (param.IsNornalModule)
            {
                scanBdProp.ICNumber = (byte)(scanBdProp.ShiftUnitNum / 6);  // 非常重要，FPGA中是按此值取数的
            }
            else
            {
                if (screenType == ScreenDriveType.Unit_IV)
                {
                    scanBdProp.ICNumber = (byte)(param.DriverNumPerColor / 3);  // 非常重要，根据驱动模式确定IC个数
                }
                else
                {
                    scanBdProp.ICNumber = (byte)param.DriverNumPerColor;
                }
            }


            // A fresh register set replaces any existing ChipPropey. The IC count and scan type
            // are mirrored into it only when the as-cast to the RGBV type succeeds, which it does
            // for the object GetChipExtendProperty returns.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            ChipSM16318RGBVExtendProperty extend = scanBdProp.ChipPropey as ChipSM16318RGBVExtendProperty;
            if (extend != null)
            {
                extend.SMICNumber = scanBdProp.ICNumber;
                extend.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            return true;
        }



        /// <summary>
        /// Creates a new SM16318 RGBV register set on each call, with its register defaults loaded
        /// and advanced mode switched on.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipSM16318RGBVExtendProperty Extend = new ChipSM16318RGBVExtendProperty();
            Extend.SetChipRegisterDefaultValue();
            Extend.IsAdvancedMode = true;
            return Extend;
        }

        /// <summary>
        /// Base设置类显示参数时 特定芯片类要处理的
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The data-group, irregular data-group and RGB steps each show 16 rows, while the
            // scan-type step shows 1.
            showHigh = 16;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 16;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 16;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// 当前扫描类型是否支持
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Support is a membership test against the list GetSupportScanType rebuilds on each
            // call.
            ScanType scanType = param.ScanType;
            List<ScanType> list = GetSupportScanType();
            if (list.Contains(scanType))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取支持的扫描类型
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Candidates are the integers 1 to 16, and only those defined in ScanType are kept.
            // The supported set is therefore every ScanType member whose numeric value lies in
            // that range.
            List<int> intList = new List<int>();
            for (int i = 1; i <= 16; i++)
            {
                intList.Add(i);
            }
            List<ScanType> list = new List<ScanType>();
            foreach (int i in intList)
            {
                if (Enum.IsDefined(typeof(ScanType), i))
                {
                    // Parsing the number's text yields the same member as a direct cast, because
                    // Enum.IsDefined has already confirmed the value.
                    list.Add((ScanType)Enum.Parse(typeof(ScanType), i.ToString()));
                }
            }
            return list;
        }

        /// <summary>
        /// 填充扫描方式的配置和点数信息
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;
            ChipSM16318Info ChipInfo = new ChipSM16318Info();
            // The numeric value of the ScanType enum is used as outputNum in the normal-module
            // point formula below.
            int outputNum=Convert.ToInt32(param.ScanType);
            int channelPerChip = ChipInfo.ChannelNumPerChip;
            int driverPerColor = param.DriverNumPerColor;
            // Cabinet size in pixels is the module count times module pixels, taken separately for
            // columns and rows.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            // For Vertical_First and Horizontal_First, physical data groups scale with module rows
            // and the shift count below scales with module columns; the other cascade directions
            // swap the two.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Vertical_First ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal_First)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }


            if (isNormalModule)
            {
                int ModulePixels = 0;
                // Points per table = module pixels / (data groups × outputNum). For example, 64×32
                // pixels with 2 data groups and outputNum 16 gives 2048 / 32 = 64. Integer
                // division drops any remainder, and a zero divisor throws.
                int OutputPoints = scanBdProp.StandardLedModuleProp.DataGroup * outputNum;
                ModulePixels = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ModulePixels / OutputPoints;
            }
            else
            {
                // Other modules count points from driver channels, as channels per chip × drivers
                // per colour. Unit_IV with a non-zero SerialColorNum then divides that product by
                // SerialColorNum.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelPerChip * (driverPerColor);

                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Unit_IV) && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))  // IV级换 应该是级联数
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (channelPerChip * (driverPerColor)) / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
                //点数和级联的方向有关：
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Vertical_First ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal_First)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * (scanBdProp.ModuleCols);
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // PointNumberPerDriver keeps the per-cascade count before Unit_IV multiplies
            // ShiftUnitNum by SerialColorNum. LogicalShiftUnitNum stores that unmultiplied value.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Unit_IV)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // Normal modules recompute ICNumber from the point count; for example 384 points gives
            // 64, which Unit_IV then reduces to 21.
            if (isNormalModule)
            {
                scanBdProp.ICNumber = (byte)(scanBdProp.PointNumberPerDriver / 6);
            }

            if (isNormalModule && scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Unit_IV)
            {
                // This runs after the normal-module assignment, so Unit_IV divides only the IC
                // count set just above; other modules keep the count set earlier.
                scanBdProp.ICNumber = (byte)(scanBdProp.ICNumber / 3);
            }

            // Logical data groups are recomputed last so that RealDataGroupToLogical receives the
            // property with every field above already updated.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        ///  填充扫描参数，解码方式，地址扩展
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
             
            // Only the address extension comes from param; the base class then sets the decode
            // parameters on the same property.
            scanBdProp.AddrExtend = addrExtend;
            base.SetDecodeParams(ref scanBdProp );
            return true;
        }

        /// <summary>
        /// 在此设置SM16318的ScanBoard的默认参数
        /// </summary>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            // Gray realisation is switched to the SM16318 mode before the capability calculation
            // and the OE divide, both of which take the property's gray settings.
            scanBdProp.GrayMode = GrayModeType.Manual;  // sm16318硬件自带，无需设置另一个软件方式
            scanBdProp.GrayRealize = GrayRealizeType.SM16318;

            //处理一级的数据大于模组的点数在刷场频
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            // After the capability update for the requested field rate, TotalUnitNumPerSubField is
            // the capacity of one sub-field. It is 0 when no reference session fits in a Vsync
            // period.
            int unitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;

            int shiftNum = scanBdProp.ShiftUnitNum;

            // When that capacity does not exceed the shift count, the board falls back to 64
            // sub-fields and one reference per Vsync. It then recalculates at 60 Hz, and the new
            // capacity replaces unitNum.
            if (unitNum <= shiftNum)
            {
                scanBdProp.SubFields = 64;
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                unitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // The register set's scan type is re-synced because the module scan type may have
            // changed since the default step.
            if(scanBdProp.ChipPropey   is  ChipSM16318RGBVExtendProperty )
            {
                (scanBdProp.ChipPropey as ChipSM16318RGBVExtendProperty ).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            List<byte> resultDivide;
            // The sub-fields are split for the current gray settings into resultDivide. The OE
            // look-up table is then written to the temporary OE file using the sub-field count
            // from before the divide.
            Files.OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out resultDivide);
            Files.OEFileCreator.SaveLookFileOE(ConstValue.TEMP_OE_FILE, scanBdProp.StandardLedModuleProp.DriverChipType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.GrayRealize);

            // Light timing and unit count are taken from the capability object's latest
            // calculation.
            scanBdProp.LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            scanBdProp.TotalLightCdfResault = param.ChipInfo.ScanBdCap.TotalLightCdfResault;
            scanBdProp.TotalUnitNum = unitNum;

            // Each part up to the smaller of the divide count and MAX_SUBFIELDPART_COUNT is set to
            // 16. SubFields then becomes the divide count cast to byte, replacing the value used
            // for the divide.
            int num = Math.Min(resultDivide.Count, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < num; i++)
            {
                scanBdProp.SubFieldPart[i] = 16;
            }
            scanBdProp.SubFields = (byte)resultDivide.Count;

            return true;
        }

        /// <summary>
        /// 每插一个模组的个数设置
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The per-module point count is copied unchanged from param.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 特化的命令包：当前的点数分配  支持INI   索引不能用字符串也不能用Property
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Builds a single register write to high address 0x0200 and low address 0x0104, with a
            // one-byte zero payload and a 1000 ms delay.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            ChipCommonData.RegisterAddress address = new ChipCommonData.RegisterAddress();
            address.HightAddress = 0x0200;
            address.LowAddress = 0x0104;


            scanParamList.Add(
                new ScanParamRegisterSendCmd()
                {
                    Address = address,
                    DelayTimeMilllSecond = 1000,
                    ScanParamDataBytes = new byte[1]
                });

            return true;
        }

        /// <summary>
        /// Blank units per scan default to 25. For a serial decode type they are the
        /// CustomTransform default for the scan type and repeat count, raised to 25 when smaller.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankTime = Math.Max(blankTime, 25);
            }
            return blankTime;
        }
        #endregion
    }
}
