/*
 * Sets the TLC5945 scan-board values used at each step of the AutoSet flow, and is exported
 * through MEF as a ChipAutoSetFactoryBase. FillScanBdPropDefaultContent first runs the base fill
 * and then overwrites grouping, timing and driver fields with fixed values, some chosen by screen
 * drive type. The later step methods give fixed display heights, check the requested scan type,
 * and run the scan-count calculation. SetAutoStepPointDistributeScanBoardDefaultParam also works
 * through param.ChipInfo.ScanBdCap, so that capability object both reads and writes the same
 * ScanBoardProperty. Each method returns true except IsSupportScanType, which can return false.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// 芯片AutoSet相关属性
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipTLC5945AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否支持新的通用读写参数
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 设置默认的的扫描板属性类，默认参数要确保正常工作。
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="scanBdProp">扫描板属性类（输入输出）</param>
        /// <returns>是否成功</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The base fill runs first so that every assignment below wins over it; fields not set
            // here keep whatever the base fill wrote.
            this.FillScanBdPropBase(param, ref scanBdProp);

            ScreenDriveType screenType = param.ScrDriveType;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_1_32;
            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;

            // The strip drive type uses 32 logical data groups and every other type uses 8; the
            // line after the branch copies whichever was chosen.
            if (screenType == ScreenDriveType.ST_HdPerR3D_2R3G2BV_Strip)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 8;
            }

            // Set after the branch so it follows LogicalDataGroupNum (32 or 8), not the
            // PhysicalDataGroupNum of 2.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.GrayMode_PWM;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.BlankUnitNumPerScan = 25;
            scanBdProp.RowChangePoint = 1;
            scanBdProp.LineScanTime = 1;
            // 4096 is 2 to the 12th, the same exponent as the GrayDepth of 12 set above, and the
            // same per-refresh GCLK count that ChipTLC5945ScannerCapability uses.
            scanBdProp.GclkNumPerScan = 4096;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 320;
            scanBdProp.TotalUnitNum = 402;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            // Copies DclkUnitCycle, so DclkUnitCycle must be set first; MBI515xDhT later copies
            // GCLKRate, so all three end up at 10.
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = 7;
            // Zeroes every SubFieldPart entry so that only index 0 (set to 16) is nonzero,
            // whatever the base fill left in the array.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            scanBdProp.TotalGclkUnitNumPerScan = 41;
            scanBdProp.CtrlEndPoint = 3;
            scanBdProp.LowGrayCompensation = 0;
            // The strip type gets a logical shift count of 512; other types reuse ShiftUnitNum,
            // which is 320 at this point.
            if (screenType == ScreenDriveType.ST_HdPerR3D_2R3G2BV_Strip)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            scanBdProp.IsSupportExtendProperty = false;

            //驱动编码方式
            scanBdProp.RegCgfMode = 1;
            scanBdProp.RegGroupCnt = 0;
            //1：驱动内置芯片设置时钟输出GCLK连续
            scanBdProp.DrivedDclkModeContinuation = 1;
            //驱动模式 DCLK输出模式0：驱动内DCLK不连续输出；1：驱动内DCLK连续输出.
            scanBdProp.DrivedDclkMode = 0;
            return true;
        }

        /// <summary>
        /// 设置全属性下的数据组显示高度。
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="showHigh"> 数据组显示高度</param>
        /// <returns>是否成功</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Fixed at 32 for every input; param is not read.
            showHigh = 32;

            return true;
        }

        /// <summary>
        /// 设置全属性下的数据组显示高度
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="showHigh"> 数据组显示高度</param>
        /// <returns> 是否</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        /// <summary>
        /// 设置RGB全属性下的数据组显示高度.
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="showHigh"> 数据组显示高度</param>
        /// <returns> 是否</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        /// <summary>
        /// 设置扫描方式 -- 对应扫描板扫描方式
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="showHigh">扫描方式对应的数据</param>
        /// <returns>是否</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Fixed at 1 for every input; param is not read.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持的扫描方式
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <returns>
        /// 是否
        /// </returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Passes only when the requested scan type is in the list that the base helper builds
            // from the arguments 32 and 1.
            if (GetSupportScanType(32, 1).Contains(param.ScanType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据扫描方式设置扫描板参数
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="scanBdProp">扫描板属性类（输入输出）</param>
        /// <returns>是否成功</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // A new ChipTLC5945Info is created only to read its channel count, which is 16 on a
            // fresh instance, so a value set on another instance has no effect here.
            ChipTLC5945Info chipTLC5945Info = new ChipTLC5945Info();
            this.CalculateAfterScanCount(param, scanBdProp, chipTLC5945Info.ChannelNumPerChip);
            return true;
        }

        /// <summary>
        /// 设置扫描方式
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="scanBdProp">扫描板属性类（输入输出）</param>
        /// <returns>是否成功</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Copies the address extension from the UI parameters; no other field changes.
            scanBdProp.AddrExtend = param.AddrExtend;
            return true;
        }

        /// <summary>
        /// 设置点分布设计表界面参数 -- 扫描板参数
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="scanBdProp">扫描板属性类（输入输出）</param>
        /// <returns>否</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // GrayDepth, SubFields, GrayMode and GrayRealize are set before UpdateParameters so
            // that the capability calculation sees them.
            float fieldRate = param.FieldRate;
            scanBdProp.GrayDepth = 12;
            scanBdProp.SubFields = 2;
            scanBdProp.GrayMode = GrayModeType.GrayMode_PWM;
            scanBdProp.GrayRealize = GrayRealizeType.Type_GrayRealize_aa;// 灰度实现方式
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            var totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            var shifUnit = scanBdProp.ShiftUnitNum;

            // If the units available per sub-field do not exceed the shift units needed (for
            // example 300 against 320), RefNumPerVs is forced to 30 and the capability is computed
            // again.
            if (totalUnitNumPerSubField <= shifUnit)
            {
                scanBdProp.RefNumPerVs = 30;
                // The recalculation uses a fixed 60 instead of param.FieldRate, so
                // TotalUnitNumPerSubField and the fields it writes follow the new refresh count at
                // that rate.
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }

            return true;
        }

        /// <summary>
        /// 设置点分布设计表界面参数 -- 扫描板参数
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数。</param>
        /// <param name="TotalPointInTable">每个表的点数。</param>
        /// <returns>否。</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Copies the per-table point count from param unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 设置点分布设计表界面参数.
        /// </summary>
        /// <param name="param">AutoSet界面传递的参数</param>
        /// <param name="scanBdProp">扫描板属性类（输入输出）</param>
        /// <returns>
        /// 是否
        /// </returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // No point-distribution fields change at this step; the method only reports success.
            return true;
        }

        /// <summary>
        /// 获取能激发下传寄存器的特殊包头
        /// </summary>
        /// <param name="scanParamList">返回的参数</param>
        /// <returns>是否</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The list always holds exactly one command.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            // A single write to this register address with a one-byte payload and a 1000 ms delay
            // after it.
            Common.RegisterAddress registerAddress = new Common.RegisterAddress { HightAddress = 0x0200, LowAddress = 260 };
            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = registerAddress,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });
            return true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTLC5945AutoSetProperty()
        {
        }

        /// <summary>
        /// 最小OE
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE => 22;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // Fixed chip type that identifies this factory among the exported ones.
            get { return ChipType.Chip_TLC5945; }
        }
    }
}
