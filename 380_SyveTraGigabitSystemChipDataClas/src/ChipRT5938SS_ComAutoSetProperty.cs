/*
 * Supplies default and auto-set values for scan boards driven by the RT5938SS common chip.
 * FillScanBdPropDefaultContent starts from the base defaults and overwrites them with fixed timing
 * values. It then attaches the chip's extended register property. During point distribution,
 * SetAutoStepPointDistributeScanBoardDefaultParam passes the board property and field rate to the
 * chip's capability object and reads back unit counts and light time. It also writes a temporary
 * OE table file and copies that table's subfield split into the property. Most other step methods
 * fix a display height of 32 or 1 and report success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF export lets a composition container collect this factory alongside others of the
    /// same base type; the ChipType property below is what tells them apart.
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipRT5938SS_ComAutoSetProperty : ChipAutoSetFactoryBase
    {

        #region 常量:切换芯片后，需要切换的属性
        public override bool IsUseNewModule { get { return true; } }

        /// <summary>
        /// 扫描芯片的最小点数
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        /// <summary>
        /// 芯片定义在通讯数据中的值
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.Chip_RT5938SS_Common; }
        }
        #endregion

        #region 填写扫描板属性的缺省值

        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Base defaults are applied first, so every assignment below overrides them, and any
            // field not set here keeps its base value.
            FillScanBdPropBase(param, ref scanBdProp);

            //控制卡的有效数据输出能力
            ScreenDriveType scrDriveType = param.ScrDriveType;

            //扫描类型
            scanBdProp.StandardLedModuleProp.ScanType = Common.ScanType.Scan_TYPE_32_DH4;
            scanBdProp.PhysicalDataGroupNum = 16;
            //每扫描线点数
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            //每驱动的点数
            scanBdProp.PointNumberPerDriver = 128;
            //数据处理IC的数量
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            //数据位宽
            scanBdProp.GrayDepth = 12;
            //数据译码模式
            scanBdProp.GrayMode = GrayModeType.Linear;
            //参考刷新率
            scanBdProp.RefNumPerVs = 1;
            //每路单元消隐数
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(param.DecodeType, scanBdProp.StandardLedModuleProp.ScanType, param.EnterRepeatTimes);
            //行切换坐标
            scanBdProp.RowChangePoint = 3;
            //场周期时钟数
            scanBdProp.GclkNumPerScan = 4096;
            //充分亮度时间比例
            scanBdProp.LightTimeRatio = 100;
            //每路移位点数
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.AlternateSend)
            {
                // Under alternate send, both the physical and the logical shift counts are 2048.
                // The branch reads the drive type already held on the module property.
                scanBdProp.ShiftUnitNum = 2048;
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            else
            {
                // Otherwise the physical shift count follows the colors per serial chain: 3 gives
                // 1536 and 4 gives 2048. Any other color count leaves ShiftUnitNum at its earlier
                // value, while the logical count is fixed at 512 in every case.
                if (param.SerialColorNum == 3)
                {
                    scanBdProp.ShiftUnitNum = 1536;
                }
                else if (param.SerialColorNum == 4)
                {
                    scanBdProp.ShiftUnitNum = 2048;
                }
                //扫描芯片做均衡处理
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            
            //每场总点数
            scanBdProp.TotalUnitNum = 2800;
            //充分亮度点数
            scanBdProp.LightTime = 25000;
            //单个点的时钟数
            scanBdProp.DclkUnitCycle = 10;
            //扫描芯片的DCLK脉宽相位
            scanBdProp.DclkPhase = 2;
            //扫描芯片的DCLK脉冲脉宽
            scanBdProp.DclkHigh = 5;
            //扫描芯片的GCLK脉冲频率
            scanBdProp.GCLKRate = 10;
            //扫描芯片的GCLK脉冲相位
            scanBdProp.GCLKPhase = 5;
            //扫描芯片的GCLK脉冲脉宽
            scanBdProp.GCLKDuty = 5;
            //场之间有黑场个数
            scanBdProp.SubFields = 1;

            //一个子场的总线频率数
            scanBdProp.DriverFucntion = 0;
            // Clearing the whole array first leaves only the first entry non-zero, so no split
            // from an earlier setting survives.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 2;

            //每子场全局时钟个数
            scanBdProp.TotalGclkUnitNumPerScan = 4096;
            //每扫描线字节数的偏移量
            scanBdProp.CtrlEndPoint = 24;
            //扫描IC低灰补偿比特
            scanBdProp.LowGrayCompensation = 0;

            //获取芯片特殊属性参数
            scanBdProp.ChipPropey = GetChipExtendProperty();
            return true;
        }
        #endregion

        #region 自动设置：点分布显示属性表步骤

        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 32;
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // The scan type is supported only when it appears in the base list produced for the
            // arguments 32 and 1.
            return base.GetSupportScanType(32, 1).Contains(param.ScanType);
        }
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // A fresh chip info object is created only to read its per-chip channel count for the
            // post-scan calculation.
            ChipRT5938SS_ComInfo chipRT5938SS = new ChipRT5938SS_ComInfo();
            CalculateAfterScanCount(param, scanBdProp, chipRT5938SS.ChannelNumPerChip);
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool IsSmartSetMode = param.SmartSetMode == SmartSetMode.SmartMode;
            //地址位宽
            scanBdProp.AddrExtend = param.AddrExtend;
            SetDecodeParams(ref scanBdProp);
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //刷新率
            float fieldRate = param.FieldRate;
            // These three values must be set before the capability update, because it reads gray
            // depth, refresh count and SubFields from the property; SubFields becomes its
            // per-refresh part count.
            scanBdProp.GrayDepth = 12;
            scanBdProp.SubFields = 4;
            scanBdProp.RefNumPerVs = 2;

            // 芯片属性
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int logicalShiftUnitNum = scanBdProp.ShiftUnitNum;

            // If a subfield holds no more units than must be shifted in, the setup drops to one
            // refresh per field and recomputes at a fixed 60 Hz instead of the requested rate. For
            // example, with ShiftUnitNum 2048 and a computed 1900 units, the second update runs.
            if (totalUnitNumPerSubField <= logicalShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            List<byte> partNumList;
            // The subfield split is computed from the gray settings into partNumList, and the same
            // settings are saved as the temporary OE table file.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out partNumList);
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields);

            scanBdProp.LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            scanBdProp.TotalLightCdfResault = param.ChipInfo.ScanBdCap.TotalLightCdfResault;
            scanBdProp.TotalUnitNum = totalUnitNumPerSubField;
            // At most MAX_SUBFIELDPART_COUNT entries are copied into SubFieldPart, while SubFields
            // takes the full list length cast to a byte.
            int realCount = Math.Min(partNumList.Count, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < realCount; i++)
            {
                scanBdProp.SubFieldPart[i] = partNumList[i];
            }
            scanBdProp.SubFields = (byte)partNumList.Count;
            //Y－行扫数  SubFields－刷新次数  SubFieldPart－每次刷新中，发送单元的个数
            return true;
        }
        /// <summary>
        /// 点数方案点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The table point count is taken unchanged from the parameters.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            return true;
        }

        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // No special packages are sent: the list is null while the result is still true, so
            // callers must accept a null list.
            scanParamList = null;
            return true;
        }

        #endregion

        #region 设置设备相关参数

        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // The extended property starts from its register defaults and is then switched to
            // advanced mode; FillScanBdPropDefaultContent stores the result on the board property.
            ChipRT5938SS_ComRGBVExtendProperty extendInfo = new ChipRT5938SS_ComRGBVExtendProperty();
            //设置默认值
            extendInfo.SetChipRegisterDefaultValue();
            //设置可调默认值
            extendInfo.IsAdvancedMode = true;
            return extendInfo;
        }
        #endregion
    }
}
