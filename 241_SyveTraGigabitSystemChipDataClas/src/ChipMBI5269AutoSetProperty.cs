/*
 * Fills in the scan board defaults for the MBI5269 chip and answers the setup wizard's questions
 * about scan count, data group height and supported scan types. The choice between
 * ScanType.Scan_16 and ScanType.Scan_96 recurs in several methods and follows one rule. If the
 * chip group strategy for SubField_0, ordered for this member under UpdateScanBdProgressBar,
 * yields any entry keyed "MBI5262扫数寄存器值调整", the 16 value is used; otherwise the 96 value is used.
 * The static ChipCoreMBI5262.CurrentChipIdPro is shared state: two methods set it from the
 * module's driver type, and ChipMemberIndex reads it back, so the methods that query without
 * setting it see whatever was stored last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF export lets a composition container discover this class under the
    /// ChipAutoSetFactoryBase contract.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipMBI5269AutoSetProperty : ChipAutoSetFactoryBase, IChipGroupMember
    {
        #region 需要重写的方法

        /// <summary>
        /// 是否使用新模组
        /// </summary>
        public override bool IsUseNewModule { get { return true; } }

        public override int GetScannerPropertyAccessorMinOE { get { return 22; } }

        /// <summary>
        /// 检测芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.Chip_MBI5269; }
        }

        /// <summary>
        /// Returns the shared static rather than a per-instance value, so every instance reports
        /// the driver type stored most recently.
        /// </summary>
        public int ChipMemberIndex { get { return ChipCoreMBI5262.CurrentChipIdPro; } }
        /// <summary>
        /// Reading this property always throws NotSupportedException.
        /// </summary>
        public DecodeType CurrentDecode { get { throw new NotSupportedException(); } }

        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The base values are filled first, and the fixed assignments below overwrite any
            // overlapping fields.
            FillScanBdPropBase(param, ref scanBdProp);
            ScreenDriveType drvType = param.ScrDriveType;
            // The driver type is stored before the strategy query so that the query sees this
            // module's driver type.
            ChipCoreMBI5262.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;

            ChipGroupStrategy chipGroupStrategy = ChipCoreMBI5262.GetChipGroupStrategy((int)ConstructBoardScanType.SubField_0);
            IEnumerable<KeyValuePair<string, bool>> updateScanBoardPropTasks =
                    from x in chipGroupStrategy.Order<IChipGroupMember, bool>(this, EnumBehaviourType.UpdateScanBdProgressBar)
                    where x.Key == "MBI5262扫数寄存器值调整"
                    select x;
            // Count() runs the whole query, and any single matching key is enough to choose the 16
            // scan.
            if (updateScanBoardPropTasks.Count() > 0)
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            }
            else
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_96;
            }

            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;

            // A 16-bit shift driver gives 32 logical data groups, and every other drive type gives
            // 8.
            if (drvType == ScreenDriveType.ShiftDriver_16)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 8;
            }

            // This is copied after the branch, so it equals 32 or 8 to match the logical count.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.IC_16_STEP_DECODE;
            scanBdProp.RefNumPerVs = 64;
            scanBdProp.BlankUnitNumPerScan = 25;

            scanBdProp.RowChangePoint = 1;
            scanBdProp.LineScanTime = 1;
            scanBdProp.GclkNumPerScan = 129;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 320;
            scanBdProp.TotalUnitNum = 402;

            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
          
            // The GCLK rate follows the DCLK unit cycle, so it is 10 here.
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = 35;
            // Every SubFieldPart entry is zeroed first, so only index 0 holds a value (16) and
            // nothing is left over from earlier contents.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            scanBdProp.TotalGclkUnitNumPerScan = 41;
            scanBdProp.CtrlEndPoint = 3;
            scanBdProp.LowGrayCompensation = 0;

            // With a 16-bit shift driver the logical shift units are 512; otherwise they copy
            // ShiftUnitNum, which is 320.
            if (drvType == ScreenDriveType.ShiftDriver_16)
            {
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;// 默认与GCLK频率保持一致

            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 8;

            // The extend property is assigned after ScanType, SubFields and GrayDepth are final,
            // so the copies below mirror the chosen values.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            ChipMBI5269RGBVExtendProperty extendProp = scanBdProp.ChipPropey as ChipMBI5269RGBVExtendProperty;
            if (extendProp != null)
            {
                // Each byte cast keeps the underlying enum or integer value, for example SubFields
                // 2 becomes 2 and GrayDepth stays 13.
                extendProp.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                extendProp.SubField = (byte)scanBdProp.SubFields;
                extendProp.GrayDepth = scanBdProp.GrayDepth;
            }

            return true;
        }
        /// <summary>
        /// 设置向导的数据组
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The same strategy query as in FillScanBdPropDefaultContent, but without storing the
            // driver type first, so the result depends on the value already stored.
            ChipGroupStrategy chipGroupStrategy = ChipCoreMBI5262.GetChipGroupStrategy((int)ConstructBoardScanType.SubField_0);
            IEnumerable<KeyValuePair<string, bool>> updateScanBoardPropTasks =
                    from x in chipGroupStrategy.Order<IChipGroupMember, bool>(this, EnumBehaviourType.UpdateScanBdProgressBar)
                    where x.Key == "MBI5262扫数寄存器值调整"
                    select x;
            // showHigh receives the integer value of the chosen ScanType member.
            if (updateScanBoardPropTasks.Count() > 0)
            {
                showHigh = (int)ScanType.Scan_16;
            }
            else
            {
                showHigh = (int)ScanType.Scan_96;
            }

            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            ChipGroupStrategy chipGroupStrategy = ChipCoreMBI5262.GetChipGroupStrategy((int)ConstructBoardScanType.SubField_0);
            IEnumerable<KeyValuePair<string, bool>> updateScanBoardPropTasks =
                    from x in chipGroupStrategy.Order<IChipGroupMember, bool>(this, EnumBehaviourType.UpdateScanBdProgressBar)
                    where x.Key == "MBI5262扫数寄存器值调整"
                    select x;
            if (updateScanBoardPropTasks.Count() > 0)
            {
                showHigh = (int)ScanType.Scan_16;
            }
            else
            {
                showHigh = (int)ScanType.Scan_96;
            }

            return true;
        }

        /// <summary>
        /// 全彩型号
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            ChipGroupStrategy chipGroupStrategy = ChipCoreMBI5262.GetChipGroupStrategy((int)ConstructBoardScanType.SubField_0);
            IEnumerable<KeyValuePair<string, bool>> updateScanBoardPropTasks =
                    from x in chipGroupStrategy.Order<IChipGroupMember, bool>(this, EnumBehaviourType.UpdateScanBdProgressBar)
                    where x.Key == "MBI5262扫数寄存器值调整"
                    select x;
            if (updateScanBoardPropTasks.Count() > 0)
            {
                showHigh = (int)ScanType.Scan_16;
            }
            else
            {
                showHigh = (int)ScanType.Scan_96;
            }

            return true;
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan type step always reports a height of 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持扫描类型
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // The list for the 96 scan is built first as the default and is replaced below only
            // when the keyed task exists.
            List<ScanType> enumList = base.GetSupportScanType((int)ScanType.Scan_96, 1);

            ChipGroupStrategy chipGroupStrategy = ChipCoreMBI5262.GetChipGroupStrategy((int)ConstructBoardScanType.SubField_0);
            IEnumerable<KeyValuePair<string, bool>> updateScanBoardPropTasks =
                    from x in chipGroupStrategy.Order<IChipGroupMember, bool>(this, EnumBehaviourType.UpdateScanBdProgressBar)
                    where x.Key == "MBI5262扫数寄存器值调整"
                    select x;

            if (updateScanBoardPropTasks.Count() > 0)
            {
                enumList = base.GetSupportScanType((int)ScanType.Scan_16, 1);
            }

            // Returns true only if the requested scan type is in whichever list was chosen.
            if (enumList.Contains(param.ScanType))
            {
                return true;
            }
            else
                return false;
        }

        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // A new chip info object is created only to supply the per-chip channel count to the
            // base calculation.
            ChipMBI5269Info chipInfo = new ChipMBI5269Info();
            base.CalculateAfterScanCount(param, scanBdProp, chipInfo.ChannelNumPerChip);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            // Only the address extension is copied into the scan board property.
            scanBdProp.AddrExtend = param.AddrExtend;
            return true;
        }

        /// <summary>
        /// 扫描板属性设置
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float waveRate = param.FieldRate;
            // Gray depth, sub-fields and gray mode are set before the capacity update so that the
            // update sees these values.
            scanBdProp.GrayDepth = 13;
            scanBdProp.SubFields = 2;
            scanBdProp.GrayMode = GrayModeType.IC_16_STEP_DECODE;
            scanBdProp.GrayRealize = GrayRealizeType.IC_TYPE_WITH_SUBFIELD_GRAYREALIZE;

            // The driver type is stored here as well, keeping the shared static in step with this
            // module.
            ChipCoreMBI5262.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;
            // The capacity is first computed at the requested field rate, and the per-sub-field
            // unit total is read from that result.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, waveRate);
            int oneScanCount = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftReg = scanBdProp.ShiftUnitNum;
            // When one sub-field needs no more units than the shift register holds, the capacity
            // is recomputed with 60 as the rate, after RefNumPerVs is changed.
            if (oneScanCount <= shiftReg)
            {
                scanBdProp.RefNumPerVs = 30;    // 刷新次数会影响可扫点数计算
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }
            // If ChipPropey is not this chip's extend type, the cast gives null and the sync is
            // skipped.
            ChipMBI5269RGBVExtendProperty extendProp = scanBdProp.ChipPropey as ChipMBI5269RGBVExtendProperty;
            if (extendProp != null)
            {
                extendProp.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                extendProp.GrayDepth = scanBdProp.GrayDepth;
                extendProp.SubField = (byte)scanBdProp.SubFields;
            }
            return true;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count is taken from the wizard parameters without change.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Nothing is added at this step, and it reports success.
            return true;
        }

        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The list always holds exactly one command.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            ChipCommonData.RegisterAddress address = new ChipCommonData.RegisterAddress
            {
                HightAddress = 0x0200,
                LowAddress = 0x0104,
            };

            // The command writes one zero byte to the register at high 0x0200 and low 0x0104, with
            // a 1000 ms delay.
            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 },
            });
            return true;
        }

        /// <summary>
        /// 生成控制器芯片参数
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipMBI5269RGBVExtendProperty extendProp = new ChipMBI5269RGBVExtendProperty();
            // Register defaults are applied before IsAdvancedMode is set, so the returned object
            // always has advanced mode on.
            extendProp.SetChipRegisterDefaultValue();
            extendProp.IsAdvancedMode = true;
            return extendProp;
        }

        #endregion

        public void InjectChipType(ChipType chipType)
        {
            // Injecting a chip type always throws NotSupportedException; the chip type is fixed by
            // the ChipType property.
            throw new NotSupportedException();
        }
    }
}
