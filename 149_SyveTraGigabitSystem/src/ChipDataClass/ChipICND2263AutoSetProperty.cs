/*
 * Supplies the ICND2263 chip's answers to the auto-set wizard: a fixed step order, a default
 * ScanBoardProperty, a display height for each step, and the formulas that rebuild the shift and
 * table-point counts once a scan type is chosen. The point-distribute step calls the chip
 * capability's UpdateParameters, which writes timing results back into the same ScanBoardProperty,
 * and then writes the OE table to a temporary file. That capability casts ChipPropey to
 * ChipICND2263RGBVExtendProperty, which FillScanBdPropDefaultContent installs. Within the default
 * fill, serial-data drive is the only branch, and it raises the group, shift and GCLK counts.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2263AutoSetProperty : ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;  
            }
        }

        /// <summary>
        /// Chip type code 262 is the same value that ChipICND2263ScannerConfigData and
        /// ChipICND2263SpecialICData report, which ties the three classes to one chip; a new
        /// ChipType is built on each read.
        /// </summary>
        public override ChipType ChipType { get { return new ChipType(262); } }

        public ChipICND2263AutoSetProperty()
        {

        }

        /// <summary>
        /// The steps form a fixed chain: Module, Decode, ScanType, DataGroup, RGB, PointDistribute,
        /// Decay. Decay and any step not listed fall to the FileEnd default set above the switch,
        /// and the method returns true in every case, so the result never signals an unknown step.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            nextStep = AutoSetStepType.FileEnd;
            switch (curStep)
            {
                case AutoSetStepType.Module:
                    nextStep = AutoSetStepType.Decode;
                    break;
                case AutoSetStepType.Decode:
                    nextStep = AutoSetStepType.ScanType;
                    break;
                case AutoSetStepType.ScanType:
                    nextStep = AutoSetStepType.DataGroup;
                    break;
                case AutoSetStepType.DataGroup:
                    nextStep = AutoSetStepType.RGB;
                    break;
                case AutoSetStepType.RGB:
                    nextStep = AutoSetStepType.PointDistribute;
                    break;
                case AutoSetStepType.PointDistribute:
                    nextStep = AutoSetStepType.Decay;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 填充参数到结构体中
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The base fill runs first, so every field set below overrides its value; fields not
            // assigned here keep whatever the base fill set.
            FillScanBdPropBase(param, ref scanBdProp);
            scanBdProp.IsOpenClearBlankLine = true;
            ScreenDriveType sDriveType = param.ScrDriveType;

            // These defaults describe a 64-scan layout with 2 physical data groups and 128 points
            // per table and per driver; FileAutoStepScanTypeScanBoardPropContent recomputes the
            // table points and shift count from the real module size when it runs.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType._64s;
            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;

            //RGBV都是16， 串行32
            if (sDriveType == ScreenDriveType.SerialData)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }

            // The real physical group count is copied from the logical one, so it is 32 for serial
            // drive and 16 otherwise.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.LowLight;
            scanBdProp.RefNumPerVs = 64;
            scanBdProp.BlankUnitNumPerScan = 5;
            scanBdProp.RowChangePoint = 1;
            scanBdProp.LineScanTime = 1;
            scanBdProp.GclkNumPerScan = 43;
            scanBdProp.LightTimeRatio = 100;

            //串行其他只能按16个计算
            if (sDriveType == ScreenDriveType.SerialData)
            {
                // Serial drive gets three times the parallel shift and total counts (960 = 3 ×
                // 320, 984 = 3 × 328), and the total exceeds the shift by 24 for serial and by 8
                // for parallel.
                scanBdProp.ShiftUnitNum = 960;
                scanBdProp.TotalUnitNum = 984;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 320;
                scanBdProp.TotalUnitNum = 328;
            }

            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;//手动调试如果低于10， 会有漏屏情况， 可以更改寄存器的Dclk Phase
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            // The GCLK rate follows the DCLK unit cycle, so both are 10 here;
            // ChipICND2263ScannerCapability later divides 125000000 by this rate, so it has to
            // stay non-zero.
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            scanBdProp.SubFields = 14;
            scanBdProp.DriverFucntion = 0;

            // The whole array is zeroed before the first 8 entries are set to 1, so every entry
            // past index 7 is 0 whatever it held before; the array needs at least 8 elements.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            for (int i = 0; i < 8; i++)
            {
                scanBdProp.SubFieldPart[i] = 1;
            }
            //串行其他只能按16个计算
            if (sDriveType == ScreenDriveType.SerialData)
            {
                // 141 is three times the parallel value 47, in line with the tripled shift count
                // for serial drive.
                scanBdProp.TotalGclkUnitNumPerScan = 141;
            }
            else
            {
                scanBdProp.TotalGclkUnitNumPerScan = 47;
            }

            scanBdProp.CtrlEndPoint = 4; // 16k的时候 使用19 ，10k以下用4位好！modify by 2016－06－11根据研发手动测试值来选择
            scanBdProp.LowGrayCompensation = 0;
            // LogicalShiftUnitNum stays 320 for both drive types, while ShiftUnitNum above is 960
            // for serial drive.
            scanBdProp.LogicalShiftUnitNum = 320;
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.DataHighLow = false;
            scanBdProp.FirstGclkScanAdjust = 6;
            scanBdProp.RegGroupCnt = 16;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.DrivedDclkMode = 0;
            // A new extended-register property with chip defaults and advanced mode on replaces
            // whatever ChipPropey held, so earlier register values in it are discarded each time
            // the defaults are filled.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // The extended property keeps its own byte copy of the scan type; it is synced here
            // and again in the point-distribute step because the capability's brightness formula
            // multiplies by this copy.
            ChipICND2263RGBVExtendProperty chipExtendProperty = scanBdProp.ChipPropey as ChipICND2263RGBVExtendProperty;
            if (chipExtendProperty != null)
            {
                chipExtendProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            return true;
        }
        //手动修改芯片扩展 寄存器参数时，以及更新扩展参数时需要赋值
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Register defaults are loaded before advanced mode is set, so the flag ends true
            // whatever SetChipRegisterDefaultValue assigns.
            ChipICND2263RGBVExtendProperty refreshParams = new ChipICND2263RGBVExtendProperty();
            refreshParams.SetChipRegisterDefaultValue();
            refreshParams.IsAdvancedMode = true;
            return refreshParams;
        }

        /// <summary>
        /// 设置数据组显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The data-group, irregular data-group and RGB steps all report a display height of 64
            // regardless of param, while the scan-type step reports 1.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置不规则数据组显示高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }
        /// <summary>
        /// GRB分色间距
        /// </summary> 
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 扫描类型显示区
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        ///　判断是否支持指定的扫描类型
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // ScanResolution_Low          需要注意与扫描类型的对应关系  例如1/2扫   有些芯片2／2扫面无效
            ScanType scanResolution = param.ScanType;
            // GetSupportScanType lists every ScanType value defined for the integers 1 to 64. Any
            // defined scan type in that range passes; a value outside the range, or one undefined
            // inside it, returns false. The list is rebuilt on each call.
            List<ScanType> scanResolutionList = GetSupportScanType();
            if (scanResolutionList.Contains(scanResolution))
            {
                return true;
            }
            return false;
        }

        private List<ScanType> GetSupportScanType()
        {
            List<int> allIndexes = new List<int>();
            for (int i = 1; i <= 64; i++)
                allIndexes.Add(i);
            List<ScanType> supportScanTypeList = new List<ScanType>();
            foreach (int index in allIndexes)
            {
                if (Enum.IsDefined(typeof(ScanType), index))
                {
                    // Parsing the integer's text gives the same member as a direct cast, and
                    // Enum.IsDefined has already skipped the gaps, so Parse does not throw here.
                    supportScanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), index.ToString()));
                }
            }
            return supportScanTypeList;
        }

        /// <summary>
        /// ScanType  下面会经常调用   ，计算公式　
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;
            ChipICND2263Info chipInfo = new ChipICND2263Info();
            // The scan type's numeric value serves as the number of scan lines; for example, a
            // value of 64 gives 64.
            int scanResolution = Convert.ToInt32(param.ScanType);                          //越小DCLK频率越大
            int dclkPerDrive = chipInfo.ChannelNumPerChip;                                 //每个驱动芯片的PWMDE个数
            int dclkRefreshPowerton = param.DriverNumPerColor;

            // Pixel width and height are module count times pixels per module; for example, 2
            // columns of 64-pixel-wide modules give 128.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // 当为串行驱动方式时， 级联方向为行则物理数据组为一行数据， 级联方向为列则物理数据组为一列    modify by 20160502
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToDown) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownToUp))
            {
                // A vertical cascade multiplies the data groups by module rows, and a horizontal
                // one multiplies them by module columns; for example, DataGroup 2 with 4 module
                // rows cascaded up-to-down gives 8 physical groups.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }


            if (isNormalModule)    //default normal Module
            {
                int totalPointInTable = 0;      //表点段数
                int scanLineNumPerhalfScreen = scanBdProp.StandardLedModuleProp.DataGroup * scanResolution;    // 一任意扫描， 每个分屏内有多少扫描行                                                          
                totalPointInTable = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // For a normal module, the table points are the pixels per module divided by data
                // groups times scan lines. A 128 × 128 module with DataGroup 2 and a scan value of
                // 64 gives 16384 / 128 = 128. A DataGroup or scan value of 0 makes this divide by
                // zero.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalPointInTable / scanLineNumPerhalfScreen;
            }
            else
            {
                // Irregular modules use channels per chip times drivers per color; for serial
                // drive this is divided by the serial color count, and that division is skipped
                // when the count is 0.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = dclkPerDrive * dclkRefreshPowerton;
                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialData) && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = dclkPerDrive * dclkRefreshPowerton / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToDown) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DownToUp))
            {
                // The shift count uses the module dimension the group count above did not: a
                // vertical cascade multiplies table points by module columns, so 128 points across
                // 2 columns give 256.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // Points per driver take the shift count before the serial multiply below, so for
            // serial drive it stays the single-color value.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;  //modify by 20160526 修复出厂测试2016-5-17 1.1.0版本开始出现的BUG 恢复参数错误， 修改GetShiftNumber 返回值赋值的bug


            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialData)
            {
                // For serial drive, the single-color count is kept as the logical shift count and
                // the physical one is multiplied by the serial colors; for example, 256 with 3
                // colors becomes 768, and a color count of 0 sets it to 0.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // The logical group count is derived last because RealDataGroupToLogical receives the
            // whole property after the group and shift fields above have been updated.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 该函数不赋值， 独立到扫描类型中  此处放置AddExtend添加新增参数（ AddExtend是在扫描类型中添加的）
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            Byte addrExtend = param.AddrExtend;
            // Only the address-extend byte is copied from param to the property; the scan-type
            // step sets the rest.
            scanBdProp.AddrExtend = addrExtend;
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            // Gray mode and 16384-level realization are set before the capability update so that
            // its formulas read them.
            scanBdProp.GrayMode = GrayModeType.LowLight;
            scanBdProp.GrayRealize = GrayRealizeType._16384Level;
            // UpdateParameters writes TotalUnitNum and TotalGclkUnitNumPerScan back into
            // scanBdProp and leaves TotalUnitNumPerSubField on the capability, where the next line
            // reads it.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftNumPerSubField = scanBdProp.ShiftUnitNum;

            // When the data length per sub-field is no greater than the shift count, sub-fields
            // and refreshes per VS are reset to 14 and 64, and the capability is recomputed at a
            // fixed 60 Hz instead of the requested field rate; the second result is not compared
            // again.
            if (totalUnitNumPerSubField <= shiftNumPerSubField)
            {
                scanBdProp.SubFields = 14;
                scanBdProp.RefNumPerVs = 64;
                // 更新属性  来修改可显示的数据长度
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }
            ChipICND2263RGBVExtendProperty chipExtendProperty = scanBdProp.ChipPropey as ChipICND2263RGBVExtendProperty;
            if (chipExtendProperty != null)
            {
                chipExtendProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            // OE表
            OEFileCreator.SaveOETableDataToFile(ConstValue.TEMP_OE_FILE, GetICND2263OETableData());

            return true;
        }

        /// <summary>
        /// Returns 512 entries in which only indexes 0 to 12 are set, falling by 16 from 208 down
        /// to 16; the rest are 0.
        /// </summary>
        private static ushort[] GetICND2263OETableData()
        {
            ushort[] retData = new ushort[512];
            for (int i = 0; i < 13; i++)
            {
                retData[i] = (ushort)(208 - 16 * i);
            }
            return retData;
        }

        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Builds one command for high address 0x0200 and low address 0x0104, with a one-byte
            // zero payload and a 1000 ms delay; the method always returns true.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            SyveTra.GigabitSystem.Common.RegisterAddress rAddress = new SyveTra.GigabitSystem.Common.RegisterAddress()
            {
                HightAddress = 0x0200,
                LowAddress = 0x0104
            };
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = rAddress,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[1]
            });
            return true;
        }
    }
}
