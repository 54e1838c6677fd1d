/*
 * Supplies the LS-chip specifics for the automatic board-setup flow through the
 * ChipAutoSetFactoryBase overrides: the fixed step order, the row counts for the scan-board views,
 * which scan types are accepted, and the scan-board values written at the default,
 * point-distribution and end-of-file steps. Each fill method writes into a ScanBoardProperty
 * passed by ref. When that board's ChipPropey is a ChipLSExtendProperty, the method also feeds
 * board values into the extension and copies the chip-derived timing back onto the board: GCLK
 * phase and duty, sub-fields, refresh factor and sub-field bit counts. The extension is created by
 * GetChipExtendProperty during default filling. The later steps only touch chip values when
 * ChipPropey is already set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 自动化流程属性配置类，只需要实现个性化内容
    /// </summary>
    public class ChipLSAutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 构造和初始化

        public ChipLSAutoSetProperty()
        {
        }
        #endregion
        #region 实现重写父类方法

        /// <summary>
        /// Walks the fixed order NONE, USER_FILE, CHOICE_SCAN_MODE, POINT_DISTRIBUTE,
        /// BRIGHTNESS_ADJUST, COLOR_ADJUST, EDID_WRITE. Any step without a case of its own, such as
        /// EDID_WRITE or USER_EDID, keeps the STEP_FINISH default, and the method returns true for
        /// every input.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.STEP_FINISH;

            switch (curStep)
            {
                case AutoSetStepType.STEP_NONE:
                    nextStep = AutoSetStepType.STEP_USER_FILE;
                    break;
                case AutoSetStepType.STEP_USER_FILE:
                    nextStep = AutoSetStepType.STEP_CHOICE_SCAN_MODE;
                    break;
                case AutoSetStepType.STEP_CHOICE_SCAN_MODE:
                    nextStep = AutoSetStepType.STEP_POINT_DISTRIBUTE;
                    break;
                case AutoSetStepType.STEP_POINT_DISTRIBUTE:
                    nextStep = AutoSetStepType.STEP_BRIGHTNESS_ADJUST;
                    break;
                case AutoSetStepType.STEP_BRIGHTNESS_ADJUST:
                    nextStep = AutoSetStepType.STEP_COLOR_ADJUST;
                    break;
                case AutoSetStepType.STEP_COLOR_ADJUST:
                    nextStep = AutoSetStepType.STEP_EDID_WRITE;
                    break;
                case AutoSetStepType.STEP_USER_EDID:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 设置显示扫描板的扫描方式数据组个数
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Most decode types get 64 rows; Q596 and 596_4_1 get 21.
            showHigh = 64;

            if (param.DecodeType == DecodeType.DECODE_Q596 || param.DecodeType == DecodeType.DECODE_596_4_1)
            {
                showHigh = 21;
            }
            return true;
        }

        /// <summary>
        /// 设置显示扫描板的不规则扫描方式数据组个数
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Uses the same 64/21 rule as the regular scan view.
            showHigh = 64;
            if (param.DecodeType == DecodeType.DECODE_Q596 || param.DecodeType == DecodeType.DECODE_596_4_1)
            {
                showHigh = 21;
            }
            return true;
        }

        /// <summary>
        /// 设置显示RGB分屏扫描板的数据组个数
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Uses the same 64/21 rule as the other two views.
            showHigh = 64;

            if (param.DecodeType == DecodeType.DECODE_Q596 || param.DecodeType == DecodeType.DECODE_596_4_1)
            {
                showHigh = 21;
            }
            return true;
        }

        /// <summary>
        /// 查询是否支持扫描方式
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // A scan type counts as supported when its underlying value is between 1 and 64 and
            // names a defined ScanType member. A value of 0 or 65, or any value with no member,
            // returns false.
            ScanType SupportedScanType = param.ScanType;
            //已经配置好的扫描方式
            List<ScanType> SettledScanType = GetSupportScanType();
            if (SettledScanType.Contains(SupportedScanType))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获取支持扫描方式列表
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            // The list is rebuilt on every call. Each integer from 1 to 64 that names a ScanType
            // member is parsed back into that member, and gaps in the enum are skipped.
            List<int> ScanTypeItem = new List<int>();
            for (int i = 1; i <= 64; i++)
            {
                ScanTypeItem.Add(i);
            }
            List<ScanType> SupportedScanType = new List<ScanType>();
            foreach (int iScanType in ScanTypeItem)
            {
                if (Enum.IsDefined(typeof(ScanType), iScanType))
                {
                    SupportedScanType.Add((ScanType)Enum.Parse(typeof(ScanType), iScanType.ToString()));
                }
            }
            return SupportedScanType;
        }

        /// <summary>
        /// 填装扫描板标准默认参数实现方法
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            int chipIP = param.ChipIP;

            // The base fill runs first, so every assignment below overrides what it set.
            base.FillScanBdPropBase(param, ref scanBdProp);

            // Starts at 16-scan. The condition keeps 16-scan only for Q596x4 and 596_4_1; other
            // decode types switch to 32-scan.
            scanBdProp.StandardLedModuleProp.ScanType = Common.ScanType.SCAN_16S;
            if ((param.DecodeType != DecodeType.DECODE_Q596x4 && param.DecodeType != DecodeType.DECODE_596_4_1) || param.DecodeType == DecodeType.DECODE_Q596)
            {
                scanBdProp.StandardLedModuleProp.ScanType = Common.ScanType.SCAN_32S;
            }
            
            scanBdProp.PhysicalDataGroupNum = 8;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.LogicalDataGroupNum = 16;
            // The two 9001 drive types double the logical data groups from 16 to 32.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.BLOCK_9001 || scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.EACH_BOARD_9001)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.BIT_GRAY_DECODE;
            // Blank time is looked up from the request's decode type, scan type and repeat count,
            // not from the scan type just set on the board.
            scanBdProp.BlankUnitNumPerScan = this.GetDefaultBlinkTime(param.DecodeType, param.ScanType, param.EnterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 5;
            scanBdProp.CtrlEndPoint = 24;
            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkHigh = 5;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.DriverFucntion = 0;
            scanBdProp.TotalGclkUnitNumPerScan = 147;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.CLOSE;
            // This is copied before the chip block below can replace ShiftUnitNum with the chip's
            // shift length, so the logical count keeps the earlier value.
            scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;

            // Called after the scan type and the physical group count are set, because
            // GetChipExtendProperty reads both from the board.
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp, param);

            ChipLSExtendProperty chipPropey = null;
            // Skipped when the extension is null, or of another type when a derived
            // GetChipExtendProperty returns one; the defaults above then stay.
            if (scanBdProp.ChipPropey != null && (chipPropey = scanBdProp.ChipPropey as ChipLSExtendProperty) != null)
            {
                scanBdProp.IsReverseScanOutput = chipPropey.GetRowReverseFlagSelf();
                // Chip timing replaces the defaults: GCLKPhase 5 becomes the chip's positive-scan
                // value and GCLKDuty its negative-scan value. The byte casts keep only the low 8
                // bits, so 300 becomes 44.
                scanBdProp.GCLKPhase = (byte)chipPropey.PositiveScan;
                scanBdProp.GCLKDuty = (byte)chipPropey.NegetiveScan;
                scanBdProp.SubFields = chipPropey.SubFrameNum;
                scanBdProp.RefNumPerVs = (byte)chipPropey.Factor;
                scanBdProp.ShiftUnitNum = chipPropey.ShiftLenth;
                // Every sub-field slot gets the same bit count.
                for (int j = 0; j < scanBdProp.SubFieldPart.Length; j++)
                {
                    scanBdProp.SubFieldPart[j] = (byte)chipPropey.BitsNum;
                }
                // Runs after the copies, so anything it writes to the board wins over them.
                chipPropey.RefreshScanBoardProperty(ref scanBdProp);
            }

            return true;
        }

        /// <summary>
        /// 文件指定扫描方式扫描参数实现
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode sMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;
            // Only the address extension comes from the request; decode type and scan type are
            // read from the board as already configured.
            scanBdProp.AddrExtend = addrExtend;

            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            Common.ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;

            // Serial decode types get their blank time recomputed from the board's scan type and
            // repeat count; other decode types keep the current value.
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            // Reset to 16 for every board, including the 9001 drive types that got 32 during
            // default filling.
            scanBdProp.LogicalDataGroupNum = 16;

            ChipLSExtendProperty chipPropey = null;
            if (scanBdProp.ChipPropey != null && (chipPropey = scanBdProp.ChipPropey as ChipLSExtendProperty) != null)
            {
                // Reloads the default gamma clocks, pushes the current gamma start and shift back
                // through the update methods, and then sets the scan count from the scan type's
                // integer value.
                chipPropey.GetGammaDefaultClockSelf();
                chipPropey.UpdateGammaStartValue(chipPropey.GammaStartValue);
                chipPropey.UpdateGammaLengthValue(chipPropey.GammaShift);

                chipPropey.UpdateScanNum((int)scanType);
            }

            // Returns true even when the board has no LS chip extension.
            return true;
        }

        /// <summary>
        /// 文件起始步骤点扫分配扫描板参数实现, 点扫结束后会执行设置默认参数
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.POSITIVE_OE;

            // The logical group count is recomputed from the real group count as it stands after
            // point distribution.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            ChipLSExtendProperty chipPropey = null;
            if (scanBdProp.ChipPropey != null && (chipPropey = scanBdProp.ChipPropey as ChipLSExtendProperty) != null)
            {
                // Shift length and scan count go into the extension before Initailize(false) and
                // UpdateParamaters(true), and the timing is read back only after both calls.
                chipPropey.UpdateShiftLength(scanBdProp.ShiftUnitNum);
                chipPropey.UpdateScanNum((int)scanBdProp.StandardLedModuleProp.ScanType);

                chipPropey.Initailize(false);
                chipPropey.UpdateParamaters(true);


                scanBdProp.GCLKPhase = (byte)chipPropey.PositiveScan;
                scanBdProp.GCLKDuty = (byte)chipPropey.NegetiveScan;
                scanBdProp.SubFields = chipPropey.SubFrameNum;
                scanBdProp.RefNumPerVs = (byte)chipPropey.Factor;
                for (int j = 0; j < scanBdProp.SubFieldPart.Length; j++)
                {
                    scanBdProp.SubFieldPart[j] = (byte)chipPropey.BitsNum;
                }
                return true;
            }
            else
            {
                // Unlike the default and end-of-file steps, this step reports failure when no LS
                // chip extension is attached.
                return false;
            }
        }

        /// <summary>
        /// 文件指定点扫结束步骤点扫分配扫描板参数实现
        /// </summary>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.POSITIVE_OE;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            ChipLSExtendProperty chipPropey = null;
            if (scanBdProp.ChipPropey != null && (chipPropey = scanBdProp.ChipPropey as ChipLSExtendProperty) != null)
            {
                // Sets ScanType and ShiftLenth directly, not through the update methods used in
                // the default step. It also reloads the default gamma clocks and 9929 delta, and
                // initializes with true.
                chipPropey.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                chipPropey.ShiftLenth = scanBdProp.ShiftUnitNum;
                chipPropey.GetGammaDefaultClockSelf();
                chipPropey.GetDefaultDeltaK9929Self();

                chipPropey.Initailize(true);
                chipPropey.UpdateParamaters(true);




                // Same read-back as the default point-distribution step, except that ShiftUnitNum
                // and IsReverseScanOutput are not copied here.
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLSExtendProperty).PositiveScan;
                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLSExtendProperty).NegetiveScan;
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLSExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (byte)(scanBdProp.ChipPropey as ChipLSExtendProperty).Factor;
                for (int j = 0; j < scanBdProp.SubFieldPart.Length; j++)
                {
                    scanBdProp.SubFieldPart[j] = (byte)(scanBdProp.ChipPropey as ChipLSExtendProperty).BitsNum;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 芯片个性扩展方法

        /// <summary>
        /// Virtual, so a derived chip class can return its own extension. Parameters are read for
        /// the request's chip IP and the board's decode type. The extension then takes the physical
        /// data group count for its port phase, the decode-specific 9739 mode, the scan type as an
        /// integer, a gamma of 2.8, default phases and the PCB version flag.
        /// UpdateParamaters(false) runs last, after all of these are set.
        /// </summary>
        public virtual ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp, AutoSetParam param)
        {
            ChipLSExtendProperty extendPropey = new ChipLSExtendProperty();

            DecodeType decodeType = scanBdProp.StandardLedModuleProp.DecType;
            int chipIP = param.ChipIP;

            extendPropey.ReadParamaters(true, decodeType, chipIP);
            extendPropey.Initailize(true);
            extendPropey.UpdateNovaPortPhase(scanBdProp.PhysicalDataGroupNum);
            extendPropey.Update9739Mode(decodeType);
            extendPropey.ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
            extendPropey.GammaValue = 2.8f;
            extendPropey.GetDefaultPhase9929Self();
            extendPropey.SetNewPcbVersion(param.IsNewPcbVersion);
            extendPropey.UpdateParamaters(false);
            
            return extendPropey;
        }
        #endregion
    }
}
