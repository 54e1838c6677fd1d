/*
 * Supplies the CFD455J chip's defaults for automatic scan-board setup: fixed answers for module
 * paging, minimum OE, chip type and initial scan data lengths, plus methods that fill a
 * ScanBoardProperty. FillScanBdPropDefaultContent writes a fixed timing profile, then runs the
 * private ChipCFD455JScannerCapability calculator in a set order, with each step reading values
 * that earlier steps stored in that calculator. The point-distribution step instead recalculates
 * through param.ChipInfo.ScanBdCap and copies the scan type and gray depth back into the chip
 * property. A scan type is accepted when its number, from 1 to 64, is defined in the ScanType
 * enum.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD455JAutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// One calculator instance is reused by every fill on this object, and its fields carry
        /// results from one calculation call to the next, so it keeps the state of the last fill.
        /// </summary>
        private readonly ChipCFD455JScannerCapability _calculator = new ChipCFD455JScannerCapability();

        /// <summary>
        /// 是否使用新模组分页
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 驱动芯片获取的最小OE值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            // A fixed 22 that is not derived from any board setting in this class.
            get { return 22; }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // Each read builds a new ChipType instance.
                return new ChipType(emChipType.CFD455J);
            }
        }

        /// <summary>
        /// 获取驱动自动设置扫描板属性默认参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板通讯属性</param>
        /// <returns>true：成功，false：不成功</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The base fill runs first, so the assignments below override any of the same fields
            // that the base set.
            base.FillScanBdPropBase(param, ref scanBdProp);
            // The scan type is fixed at Scan64 whatever param.ScanType holds; IsSupportScanType
            // checks param separately.
            scanBdProp.StandardLedModuleProp.ScanType = Common.ScanType.Scan64;
            // Every fill replaces the board's chip property with a freshly built default instance.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int defaultDigitGain;
                int defaultVRedGain;
                float defaultCurrent;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out defaultDigitGain, out defaultVRedGain, out defaultCurrent);
                scanBdProp.RedGain = defaultVRedGain;
                scanBdProp.GreenGain = defaultVRedGain;
                scanBdProp.BlueGain = defaultVRedGain;
                scanBdProp.VRedGain = defaultVRedGain;
            }

            // Because the chip property was just set to a ChipCFD455JRGBVExtendProperty, the check
            // below adopts that same object, so later writes such as GrayDepth reach
            // scanBdProp.ChipPropey.
            ChipCFD455JRGBVExtendProperty extendRGBVProperty = new ChipCFD455JRGBVExtendProperty();

            if (scanBdProp.ChipPropey is ChipCFD455JRGBVExtendProperty)
            {
                extendRGBVProperty = scanBdProp.ChipPropey as ChipCFD455JRGBVExtendProperty;
                extendRGBVProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            // The 8-to-32 drive gets 32 logical and physical data groups and 960 shift units;
            // every other drive type gets 16 groups and 320.
            if (ScreenDriveType.EightTo32 == param.ScrDriveType)
            {
                scanBdProp.LogicalDataGroupNum = 32;
                scanBdProp.PhysicalDataGroupNum = 32;
                scanBdProp.ShiftUnitNum = 960;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
                scanBdProp.PhysicalDataGroupNum = 16;
                scanBdProp.ShiftUnitNum = 320;
            }

            scanBdProp.DriverFucntion = 3;
            // This writes into the caller's param. The field rate forced to 20 is passed to the
            // calculator below, which gives a field period of 1000 / 20 = 50.
            param.FieldRate = 20;
            // DclkUnitCycle and BlankUnitNumPerScan must be set before UpdateCalParameters, which
            // copies them into the calculator.
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;

            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.DclkHighRatio = 50;

            scanBdProp.BlankUnitNumPerScan = 7;
            scanBdProp.CtrlEndPoint = 6;
            scanBdProp.RowChangePoint = 2;
            scanBdProp.GrayMode = GrayModeType.Fixed;
            scanBdProp.LightTime = 2500;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.LatDelay = 0;


            scanBdProp.IsLightFrom1stGray = false;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.Disable;

            // This is copied after the drive-type branch so that it matches the shift unit count
            // chosen there.
            scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;

            // The sub-field count comes from the chip property's register defaults. SubFieldPart
            // then becomes 16 followed by ones.
            scanBdProp.SubFields = extendRGBVProperty.SubField;
            System.Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            for (int i = 1; i < scanBdProp.SubFieldPart.Length; i++)
            {
                scanBdProp.SubFieldPart[i] = 1;
            }

            // Order matters here. UpdateCalParameters loads the inputs, and GetRefNumPerVs and
            // GetTotalGclkUnitNumPerScan store their results in the calculator. GetGrayDepth and
            // GetM2TranCntNum then read those stored values. The shift unit count passed here is
            // the board's own value, not the one UpdateParameters derives through CommonCaculator.
            _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum);
            int validGclkNumPerScan = 0;
            int bruightGclkNumPerScan = 0;
            int gcklNumPerScan = 0;
            scanBdProp.TotalUnitNum = _calculator.GetTotalUnitNumPerSubfield();
            // On failure the method returns false before any calculated field is written, but the
            // fixed fields above stay changed.
            if (!_calculator.GetGclkInfoByPartNumPerRef(scanBdProp, out gcklNumPerScan, out validGclkNumPerScan, out bruightGclkNumPerScan))
            {
                return false;
            }
            // The counts are narrowed to ushort here and for TotalGclkUnitNumPerScan, and the
            // first-line adjust is narrowed to byte.
            scanBdProp.GclkNumPerScan = (ushort)gcklNumPerScan;
            scanBdProp.RefNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty, gcklNumPerScan);
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_calculator.GetTotalGclkUnitNumPerScan(extendRGBVProperty);
            scanBdProp.GrayDepth = _calculator.GetGrayDepth(extendRGBVProperty, scanBdProp, validGclkNumPerScan);
            // GetFistLineGclkAdjustPara already writes FirstGclkScanAdjust itself, so this
            // assignment stores the same value again.
            scanBdProp.FirstGclkScanAdjust = (byte)_calculator.GetFistLineGclkAdjustPara(extendRGBVProperty, scanBdProp);

            // This keeps the chip property's gray depth equal to the board's, including when
            // GetGrayDepth lowered it for low-gray optimization.
            extendRGBVProperty.GrayDepth = scanBdProp.GrayDepth;

            // The M2 transfer count is computed last, so the calculations before it in this fill
            // used the value 3 that UpdateCalParameters resets it to.
            scanBdProp.M2TranCntNum = _calculator.GetM2TranCntNum(extendRGBVProperty);
            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 1;
            return true;
        }

        /// <summary>
        /// 获取自动设置驱动芯片扩展属性
        /// <para>独立于系统内其他的芯片，调用时直接获得默认参数</para>
        /// </summary>
        /// <returns>驱动芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each call returns a new instance with register defaults and advanced mode off,
            // independent of any other chip's settings.
            ChipCFD455JRGBVExtendProperty chipExtendProperty = new ChipCFD455JRGBVExtendProperty();
            chipExtendProperty.SetChipRegisterDefaultValue();
            chipExtendProperty.IsAdvancedMode = false;
            return chipExtendProperty;
        }

        /// <summary>
        /// 设置数据组逐点设置的初始扫描数据长度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">扫描数据长度</param>
        /// <returns>True-设置成功，False-设置失败</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The data-group, irregular and RGB steps all start with a scan data length of 64,
            // while the scan-type step starts with 1.
            return SetShowHigh(ref showHigh, 64);
        }

        /// <summary>
        /// 设置扫描数据长度
        /// </summary>
        /// <param name="showHigh">扫描数据长度</param>
        /// <param name="value">要设置的长度</param>
        /// <returns>True-设置成功</returns>
        private bool SetShowHigh(ref int showHigh, int value)
        {
            // Writes the value without checking it and reports success in every case.
            showHigh = value;
            return true;
        }

        /// <summary>
        /// 设置数据组不等设置的初始扫描数据长度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">扫描数据长度</param>
        /// <returns>True-设置成功，False-设置失败</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetShowHigh(ref showHigh, 64);
        }

        /// <summary>
        /// 设置RGB数据组设置的初始扫描数据长度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">扫描数据长度</param>
        /// <returns>True-设置成功，False-设置失败</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            return SetShowHigh(ref showHigh, 64);
        }

        /// <summary>
        /// 设置点对点（隔点）设置的初始扫描数据长度
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">扫描数据长度</param>
        /// <returns>True-设置成功，False-设置失败</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// Returns true only when param.ScanType is one of the enum values numbered 1 to 64; a
        /// ScanType numbered above 64 is rejected.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType type = param.ScanType;
            if (GetSupportScanType().Contains(type))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The list is rebuilt on every call. Numbers 1 to 64 are kept only where ScanType defines
        /// them, so gaps in the enum are skipped.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> allTypes = new List<int>();
            for (int i = 1; i <= 64; i++)
            {
                allTypes.Add(i);
            }
            List<ScanType> scanTypes = new List<ScanType>();
            foreach (int i in allTypes)
            {
                if (System.Enum.IsDefined(typeof(ScanType), i))
                {
                    scanTypes.Add(
                        (ScanType)System.Enum.Parse(typeof(ScanType), i.ToString()));
                }
            }
            return scanTypes;
        }

        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            ChipCFD455JInfo info = new ChipCFD455JInfo();
            // The scan-count calculation uses the channel count per chip from a new
            // ChipCFD455JInfo.
            base.CalculateAfterScanCount(param, scanBdProp, info.ChannelNumPerChip);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Only the smart-set mode and the address extension are copied from param; no other
            // board field changes.
            SmartSetMode mode = param.SmartSetMode;
            scanBdProp.SmartSetMode = mode;
            scanBdProp.AddrExtend = param.AddrExtend;
            return true; 
        }

        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = new List<ScanParamRegisterSendCmd>();
            // The returned list holds exactly one command, which writes the single byte 0x00 to
            // register 0x200/0x104 with a 1000 ms delay.
            SyveTra.GigabitSystem.Common.RegisterAddress registerAddress = new SyveTra.GigabitSystem.Common.RegisterAddress()
            {
                HightAddress = 0x200,
                LowAddress = 0x104
            };
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = registerAddress,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 }
            });
            return true;
        }

        /// <summary>
        /// 获取驱动自动设置扫描板属性默认参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">扫描板通讯属性</param>
        /// <returns>true：成功，false：不成功</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;

            // Gray mode and gray realization are fixed before the capability recalculates, because
            // UpdateParameters reads them from the board property.
            scanBdProp.GrayMode = GrayModeType.Fixed;
            scanBdProp.GrayRealize = GrayRealizeType.ByScanning;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;

            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            //! 判断总消隐点数是否小于shift unit数目
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                // When the per-subfield count does not exceed the shift unit count, RefNumPerVs is
                // reset to 1 and the recalculation runs at a fixed 60 instead of param.FieldRate.
                // For example, 300 against 320 shift units takes this path.
                scanBdProp.RefNumPerVs = 1;
                //根据扫描板参数更新算法参数
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }

            // The recalculated gray depth and the scan type are copied into the chip property only
            // when it is a CFD455J property; chip properties of other types are left as they are.
            if (scanBdProp.ChipPropey is ChipCFD455JRGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipCFD455JRGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipCFD455JRGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
            }
            return true;
        }
    }
}
