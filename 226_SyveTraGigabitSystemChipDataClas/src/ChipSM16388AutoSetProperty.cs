/*
 * Supplies the SM16388 chip's defaults and derived values for the auto-setup steps, exported
 * through MEF under the ChipAutoSetFactoryBase type. FillScanBdPropDefaultContent seeds a
 * ScanBoardProperty with fixed timing and grouping values and attaches a chip extension object.
 * The scan-type steps then recompute size, group counts and shift units from the module layout.
 * The point-distribution step resets the grey-scale timeline, writes an OE table file and copies
 * scan count and subfields into that extension object. One ScanBoardProperty is passed by ref from
 * step to step, so each step overwrites fields an earlier one set.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
// (unused using of SyveTra.GigabitSystem.ScreenConfig dropped: nothing here names a type of it, and no part holds that namespace)
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using System.ComponentModel.Composition;


    /// <summary>
    /// The class holds no fields of its own, so all state lives in the ScanBoardProperty and
    /// AutoSetParam passed to each call.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipSM16388AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region Override Property

        /// <summary>
        /// 启动已有初始化参数参数不足的情况下，是否建新模块参数
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 获取扫描板属性时，OE索引值在第几列
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }


        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.Chip_SM16388; }
        }

        /// <summary>
        /// 填充扫描板参数的默认值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // 先进行一次初始化值的填充
            this.FillScanBdPropBase(param, ref scanBdProp);
            // The base fill on the line above must stay first, because every assignment from here
            // on overrides whatever it set.
            scanBdProp.MaxGammaValue = 0xa00;
            // The drive type is read from param once and decides both the logical group count and
            // the logical shift units below.
            ScreenDriveType screenDriverType = param.ScrDriveType;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_64;
            scanBdProp.PhysicalDataGroupNum = 0x10;
            scanBdProp.RealPhysicalGroupNum = 0x10;
            // 双逻辑组IC
            if (screenDriverType == ScreenDriveType.Dual_Line_One_Logic)
            {
                // Dual-line single-logic doubles the logical groups: 16 physical groups (0x10)
                // give 32 logical ones (0x20); any other drive type keeps 16.
                scanBdProp.LogicalDataGroupNum = 0x20;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 0x10;
            }
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.GrayDepth = 0x10;
            scanBdProp.GrayMode = GrayModeType.Seg_TimeSelfDefine; // 29系统做数据组的板和模组灰度改变都需要改LUT表，默认分段一致
            scanBdProp.RefNumPerVs = 20;
            // The blanking count comes from the base helper, taking the decode type, scan type and
            // repeat count from param rather than from scanBdProp.
            scanBdProp.BlankUnitNumPerScan = this.GetDefaultBlinkTime(param.DecodeType, param.ScanType, param.EnterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;
            scanBdProp.GclkNumPerScan = 1 * 0x83;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 384;
            // The total of 392 units is the 384 shift units plus 8, the same figure that
            // TotalGclkUnitNumPerScan gets below.
            scanBdProp.TotalUnitNum = 392;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 3;
            // Every slot is cleared first, so only part 0 is non-zero afterwards and nothing the
            // base fill left in other slots survives.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 0x10;
            scanBdProp.TotalGclkUnitNumPerScan = 392;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Enable;
            if (screenDriverType == ScreenDriveType.Dual_Line_One_Logic)
            {
                // For dual-line the logical shift units are 0x200 (512); otherwise they copy
                // ShiftUnitNum, so this must come after ShiftUnitNum is set to 384.
                scanBdProp.LogicalShiftUnitNum = 0x200;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            //参数改变为根据DCLK-T确定
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            //扫描板属性中BIT0 20212395 1拉偶消隐平衡驱动
            scanBdProp.EliminateMode = 0;
            // This tests the module's own DecType, not param.DecodeType; only that decode type
            // gets mode 1.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Dec_SOP16_2393b3)
            {
                scanBdProp.EliminateMode = 1;
            }
            //模组属性拉偶电位配置
            scanBdProp.EliminatePotential = 0;


            scanBdProp.FirstGclkScanAdjust = 3;

            //芯片配置动态刷新开关
            scanBdProp.RegCgfMode = 1;
            //每次刷新的值域个数
            scanBdProp.RegGroupCnt = 7;

            //bad point
            scanBdProp.BadPointEn = 0x4;

            // 填充芯片额外属性
            this.GetChipExtendProperty(ref scanBdProp);

            // The extension call comes last because it copies ScanType and SubFields, which must
            // already hold their final values; the method reports true on every path.
            return true;
        }

        #region 鼠标移动到控件，设置显示的高度----根据不同芯片设置不同的值

        /// <summary>
        /// 设置鼠标移动到包号的显示高度值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 0x40 is 64.
            showHigh = 0x40;

            return true;
        }

        /// <summary>
        /// 设置异步显示组数相关属性在自动引导界面上提示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 0x40;

            return true;
        }


        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 0x40;

            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;

            return true;
        }

        #endregion

        /// <summary>
        /// 是否支持扫描类型
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // The base helper builds the supported list from these two arguments, and a scan type
            // not in it yields false.
            List<ScanType> scanTypes = base.GetSupportScanType(0x40, 0x01);
            if (scanTypes.Contains(param.ScanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置扫描板属性Autostep命令体参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Every scanBdProp value read here must already have been filled by the defaults step
            // or the caller, since only the fields named below are written.
            bool isNomalModule = param.IsNornalModule;
            ChipSM16388Info chipSM16388Info = new ChipSM16388Info();
            // The enum's underlying value serves as the scan count in the per-driver division
            // below.
            int scanCount = Convert.ToInt32(param.ScanType);
            int driverChannelNum = chipSM16388Info.ChannelNumPerChip;
            int driverCount = param.DriverNumPerColor;
            // 计算宽高
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            // Width and height are module count times pixels per module, for example 4 modules of
            // 64 pixel columns gives a width of 256.
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // With Row or Qu cascading, data groups scale with module rows; otherwise with
            // columns, and the shift units below use the other dimension.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Row || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Qu)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNomalModule)
            {
                // 非整驱模组
                int _moduleDriverCount = scanBdProp.StandardLedModuleProp.DataGroup * scanCount;
                int _totalPixel = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // Points per table are total pixels over data groups times scan count, for example
                // 128x64 = 8192 pixels over 2 groups x 32 scans = 128. Integer division drops any
                // remainder, and a zero product throws DivideByZeroException.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = _totalPixel / _moduleDriverCount;
            }
            else
            {
                // For a fully driven module it is channels per chip times drivers per colour, for
                // example 16 x 8 = 128.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = driverChannelNum * driverCount;
                // 双线单驱的全表点数是一路全表的点数
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Dual_Line_One_Logic && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    // Dual-line divides by the serial colour count, which the condition keeps
                    // non-zero; for example 128 / 2 = 64.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = driverChannelNum * driverCount / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Row || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Qu)
            {
                // Shift units are points per table times the modules along the chain, for example
                // 128 x 4 = 512.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // PointNumberPerDriver captures the shift count before the dual-line branch records it
            // as LogicalShiftUnitNum and multiplies ShiftUnitNum by the serial colour count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // 双线单驱
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Dual_Line_One_Logic)
            {
                // 记录下物理组消隐
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;

                // 通讯下发过去的是一路全表点数
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // 将实际数据组转为逻辑包号
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            // The logical group number is converted last because it is derived from the scan board
            // values set above.
            return true;
        }


        /// <summary>
        /// 根据自动引导屏幕参数，设置扫描板属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The address extension is copied from param before the base helper fills in the
            // default decode parameters.
            scanBdProp.AddrExtend = param.AddrExtend;

            // 默认译码ptc数量
            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        /// <summary>
        /// 设置点分布页扫描板初始化默认参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            //设置智能极性相关参数
            scanBdProp.SmartSetMode = param.SmartSetMode;

            // 扫描类型和译码方式引发的参数设置
            scanBdProp.GrayDepth = 0x0C;
            // Grey depth here is 0x0C (12), replacing the 0x10 set by the defaults step, and
            // RefNumPerVs drops from 20 to 2.
            scanBdProp.GrayMode = GrayModeType.Seg_TimeSelfDefine;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.GrayRealize = GrayRealizeType.ImageField;

            //当时间和参考宽度不满足条件时，依次调整时间、刷新率
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            // If a subfield's total units do not exceed the shift units, RefNumPerVs goes to 30
            // and the capacity is recomputed at 60 Hz. The total is read again because
            // UpdateParameters changes it, and it is not rechecked a second time.
            if (totalUnitNumPerSubField <= scanBdProp.ShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                // 增加60Hz刷新率
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            List<byte> wPacktParam;
            // The subfield split uses the grey settings just set above.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery,
                scanBdProp.GrayRealize,
                scanBdProp.GrayDepth,
                scanBdProp.GrayMode,
                scanBdProp.SubFields,
                out wPacktParam);

            // 生成OE表
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            // The OE table is written with the SubFields value as it stands now, before it is
            // forced to 8 two statements later.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            // 设置帧灰阶时间轴的属性
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            // Total units and light time come from the capacity object's last UpdateParameters
            // call.
            scanBdProp.LightTime = lightTimePerSubField;
            // SubFields is set to 8 and part 0 to 16 after the OE file is already written, so only
            // later readers see these values.
            scanBdProp.SubFields = 8;
            scanBdProp.SubFieldPart[0] = 0x10;


            //参数改变为根据DCLK-T确定
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            // The extension is expected to be the ChipSM16388RGBVExtendProperty attached during
            // defaults; the as cast gives null for any other type, and the assignment then throws.
            if (scanBdProp.ChipPropey != null)
            {
                (scanBdProp.ChipPropey as ChipSM16388RGBVExtendProperty).ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipSM16388RGBVExtendProperty).SubFields = (byte)scanBdProp.SubFields;
            }
            return true;
        }

        /// <summary>
        /// 设置点分布点分布页全表点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count is taken straight from param with no check.
            TotalPointInTable = param.TotalPointInTable;

            return true;
        }

        /// <summary>
        /// 根据引导信息，填写扫描板属性命令各参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent
            (AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Returns false without changing scanBdProp.
            return false;
        }

        #endregion

        /// <summary>
        /// 获取客户特殊芯片需要下发的消隐表----4点包的芯片
        /// </summary>
        /// <param name="scanParamList">返回消隐表参数，字节+消隐表参数</param>
        /// <returns>返回芯片是否是特殊芯片标识,有返回True,没有 False</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The returned list always has exactly one command, and the method always reports
            // true.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            ChipCommonData.RegisterAddress address = new ChipCommonData.RegisterAddress();
            address.HightAddress = 512;
            address.LowAddress = 260;

            // The payload is a single byte, zeroed by C# array creation, sent with a 1000 ms
            // delay.
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = address, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });

            return true;
        }

        #region RGB四线添加，电流精度提升
        /// <summary>
        /// 获取芯片特有的属性
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty(ref ScanBoardProperty scanBdProp)
        {
            // A new extension object is made on each call and replaces any earlier one on
            // scanBdProp.
            ChipSM16388RGBVExtendProperty interfaceProperty = new ChipSM16388RGBVExtendProperty();
            interfaceProperty.SetChipRegisterDefaultValue();
            //新增电流精度开关
            interfaceProperty.IsAdvancedMode = true;
            if (interfaceProperty is ICurrentGainChip)
            {
                // The assignment compiles without a cast, so the extension class implements
                // ICurrentGainChip.
                ICurrentGainChip temp_interface = interfaceProperty;
                int min = 0, defaultValue = 0;
                float max = 0;
                temp_interface.GetDefaultGain(out min, out defaultValue, out max);
                // Only the default gain is used, applied to red, green, blue and VRed alike; min
                // and max are discarded.
                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = defaultValue;
            }
            // ScanType is stored through a byte cast, so the enum's underlying value must fit in a
            // byte to survive intact.
            interfaceProperty.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            interfaceProperty.SubFields = (byte)scanBdProp.SubFields;
            // Attaching the object here is what lets the point-distribution step update ScanCount
            // and SubFields later.
            scanBdProp.ChipPropey = interfaceProperty;
            return interfaceProperty;
        }
        #endregion

    }


}
