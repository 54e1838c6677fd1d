/*
 * Fills and adjusts ScanBoardProperty values for chip type 265 during the automatic setup steps.
 * The default fill lays down fixed values and a fresh chip extension property. The scan-type step
 * derives group, table and shift counts from the module layout. The point-distribute step then
 * sets scan-type dependent register bits and the bad-point count, and settles TotalUnitNum through
 * the scanner capability. Later steps depend on the ChipPropey set by the default fill and on the
 * PointNumberPerDriver set by the scan-type step.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS3268AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region IAutoSetProperty 成员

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

        public override ChipType ChipType
        {
            get
            {
                return new ChipType(265);
            }
        }

        public ChipTBS3268AutoSetProperty()
            : base()
        {
        }

        /// <summary>
        /// Ignores isChecked and always returns SmartSetModelNormalData.
        /// </summary>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            return SmartSetRunMode.SmartSetModelNormalData;
        }
        /// <summary>
        /// The base fill runs first and is then overwritten; of the values read from param, only
        /// the drive type and serial color count change the defaults below.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            FillScanBdPropBase(param, ref scanBdProp);
            Byte serialColorNum = param.SerialColorNum;
            Byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            Byte pixColsInMod = param.PixColsInMod;
            Byte pixRowsInMod = param.PixRowsInMod;
            Byte dataGroup = param.DataGroup;
            Byte enterRepeatTimes = param.EnterRepeatTimes;
            int scannerLoadColumn = param.ScannerLoadColumn;
            int scannerLoadRow = param.ScannerLoadRow;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType scrDriveType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType OEPolarityType = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion ModCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;

            #region SetDefault
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_16_1;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;

            scanBdProp.PointNumberPerDriver = 128;
            #region 逻辑分组数
            // Real serial drive doubles the logical groups to 32; RealPhysicalGroupNum then copies
            // whichever value was chosen.
            if (scrDriveType == ScreenDriveType.SutongRealSerial)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            #endregion

            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.ShiftUnitNum = 320;   //根据屏幕XY点数而定,非透传是真实，表格点数；透传是屏幕的实际点数
            // In real serial mode the shift units scale with colors, e.g. 3 colors give 960 (320 ×
            // 3) and any other color count gives 1280 (320 × 4).
            if (scrDriveType == ScreenDriveType.SutongRealSerial)
            {
                if (serialColorNum == 3)
                {
                    scanBdProp.ShiftUnitNum = 960;
                }
                else
                {
                    scanBdProp.ShiftUnitNum = 1280;
                }
            }

            if (scrDriveType == ScreenDriveType.SutongRealSerial)
            {
                scanBdProp.TotalUnitNum = 960 + 4; //SCAN_16_1
            }
            scanBdProp.TotalUnitNum = 320 + 4; //SCAN_16_1 

            scanBdProp.GrayDepth = 16;
            scanBdProp.GrayMode = GrayModeType.GrayMode_NewAddSTART;//灰度模式默认是四拍START
            scanBdProp.RefNumPerVs = 40;

            scanBdProp.BlankUnitNumPerScan = 10;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 1;
            scanBdProp.GclkNumPerScan = 36;
            scanBdProp.LightTimeRatio = 100;

            // This is the last assignment to TotalUnitNum here, leaving 197 (128 + 4 + 65) when
            // the method returns; the point-distribute step later replaces it with the capability
            // figure.
            scanBdProp.TotalUnitNum = 128 + 4 + 65;
            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;

            scanBdProp.GCLKRate = 16;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;

            scanBdProp.SubFields = 1;

            scanBdProp.DriverFucntion = 3;

            // Clearing the whole array first means sub-field parts from earlier settings don't
            // carry over; only entry 0 is set.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;

            scanBdProp.TotalGclkUnitNumPerScan = 40;
            scanBdProp.CtrlEndPoint = 9;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LogicalShiftUnitNum = 320;

            scanBdProp.MBI515xDhT = 0;

            scanBdProp.TotalLightCdfResault = 0;

            scanBdProp.FirstGclkScanAdjust = 0;

            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 3;

            // Any existing extension is replaced by one with register defaults; the red bad-point
            // register then gets PointNumberPerDriver / 16 - 1 through SetBitsValue with bounds 7
            // and 0, e.g. 128 / 16 - 1 = 7.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            {
                ChipTBS3268RGBVExtendProperty chipXProperty = scanBdProp.ChipPropey as ChipTBS3268RGBVExtendProperty;
                if (chipXProperty != null)
                {
                    chipXProperty.RedProperty.BadPointRegValue[2] = UShortOperation.SetBitsValue(chipXProperty.RedProperty.BadPointRegValue[2], 7, 0, (ushort)(scanBdProp.PointNumberPerDriver / 16 - 1));
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Returns a display height of 60 regardless of run mode or drive type; the irregular and
        /// RGB variants below do the same, while the scan-type variant returns 1.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetMode = param.SmartSetRunMode;
            ScreenDriveType scrType = param.ScrDriveType;
            //没有行列分页
            showHigh = 60;//0x3c, remove COMMAND_ROWCOL 0x80
            return true;
        }

        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetMode = param.SmartSetRunMode;
            ScreenDriveType scrType = param.ScrDriveType;
            //没有行列分页
            showHigh = 60;//0x3c, remove COMMAND_ROWCOL 0x80
            return true;
        }

        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetMode = param.SmartSetRunMode;
            ScreenDriveType scrType = param.ScrDriveType;
            //没有行列分页
            showHigh = 60;//0x3c, remove COMMAND_ROWCOL 0x80
            return true;
        }

        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode smartSetMode = param.SmartSetRunMode;
            ScreenDriveType scrType = param.ScrDriveType;
            //没有行列分页
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// A scan type counts as supported only when its numeric value lies from 0x02 to 0x3C and
        /// it is a defined ScanType member.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            List<ScanType> paramList = GetSupportScanType();
            if (paramList.Contains(scanType))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Needs StandardLedModuleProp, ModuleCols, ModuleRows and ModCascadeType already set,
        /// since width, height, group and shift counts are all derived from them.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalModule = param.IsNornalModule;

            ChipTBS3268Info chip = new ChipTBS3268Info();
            // The enum's numeric value multiplies DataGroup for normal modules; for other modules,
            // a value of 1 selects the branch that uses logical module pixels.
            Int32 scantype = Convert.ToInt32(param.ScanType);
            int channelPerChip = chip.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //若驱动级联方向是斜行
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightBottom_Column) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftTop_Column))
            {
                // Column cascades multiply the module's data groups by the module row count, and
                // others by the column count, e.g. 2 groups × 4 rows = 8.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;//物理分组数
            }
            else  //模组级联为斜列
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNormalModule)
            {
                int loop = 0;
                // Table points are module pixels per group per scan, e.g. a 64 × 32 module with 2
                // groups and scan value 16 gives 2048 / 32 = 64. Integer division drops any
                // remainder, and DataGroup and the scan value must be non-zero.
                int unitsOfGroup = scanBdProp.StandardLedModuleProp.DataGroup * scantype;

                //需要确定分组数，不能直接用模组的分组数
                loop = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;       //此值为每个组每扫的点数  2.5k  16c
                scanBdProp.StandardLedModuleProp.TotalPointInTable = loop / unitsOfGroup;     //此值不在和分组数有关联 
            }
            else
            {
                if (scantype == 1)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = param.LogicalPixColsInMod * param.LogicalPixRowsInMod;
                }
                else
                {
                    // e.g. 16 channels × 3 drivers per color = 48 points; in real serial mode with
                    // a non-zero color count this is divided by SerialColorNum, e.g. 48 / 3 = 16.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = channelPerChip * driverNumPerColor;  //ScanBd_16_1 --》 16 * 3 * 16Color
                    if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SutongRealSerial) && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = channelPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            //模组级联为左-右-斜行
            //模组级联为右-左-斜行
            if ((scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightBottom_Column) || (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftTop_Column))
            {
                //整个系统加载的灰度数据总量，加上扫面行刷新前预留的消隐点，此部分需修改
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;//空白列不保存数据
            }
            else
            {
                ////整个系统加载的灰度数据总量，加上扫面行刷新前预留的消隐点，此部分需修改
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;//空白行不保存数据
            }


            //TBS以及使用这个判断条件，只判断透传方式
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SutongRealSerial)
            {
                // In real serial mode LogicalShiftUnitNum keeps the per-color count while
                // ShiftUnitNum grows by the color count, e.g. 64 × 3 = 192.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                //将ShiftUnitNum增大n倍，n = 颜色数
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // PointNumberPerDriver ends equal to the final ShiftUnitNum in every mode, and the
            // point-distribute step derives the bad-point register from it.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            //更新计算真实分组数 模组级联方向的处理
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            // ScanType is stored only after the calculations above have read param.ScanType
            // directly.
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
            return true;
        }

        /// <summary>
        /// Copies AddrExtend; for serial decode types, BlankUnitNumPerScan is recomputed from the
        /// scan type and SerialDecodeRepeatTimes, and other decode types keep their current value.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;

            #region
            scanBdProp.AddrExtend = addrExtend;

            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;        //解码类型
            if (CustomTransform.IsSerialDecode(decType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);//16串、独立控制模组能去到扫面速度最大2.0k
            }

            #endregion
            return true;
        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region 根据扫描类型，设置BTBP表的大小以及相关配置

            // Expects ChipPropey to hold the extension set by the default fill; chipExtProp and
            // chipXProperty refer to the same object.
            ChipTBS3268RGBVExtendProperty chipExtProp = scanBdProp.ChipPropey as ChipTBS3268RGBVExtendProperty;
            byte originalLowBit = (byte)(chipExtProp.GreenProperty.RegisterArray[1] & 0xFF);
            byte originalHighBit = (byte)(chipExtProp.GreenProperty.RegisterArray[1] >> 8);
            int iScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
            ChipTBS3268RGBVExtendProperty chipXProperty = scanBdProp.ChipPropey as ChipTBS3268RGBVExtendProperty;
            // Keeps the low 5 bits and the high byte of register 1 and sets bits 5 to 7 by scan
            // value: up to 20 adds nothing, 21 to 40 adds 0xA0 (5 << 5) and above 40 adds 0xE0 (7
            // << 5), matching the ScanType stored. For example, 0x12F3 becomes 0x1213, 0x12B3 or
            // 0x12F3.
            if (iScanType <= 20)
            {
                chipExtProp.GreenProperty.RegisterArray[1] = (ushort)((originalLowBit & 0x1F) + ((originalHighBit) << 8));
                if (chipXProperty != null)
                {
                    chipXProperty.ScanType = 0;
                }
            }
            else if (iScanType > 20 && iScanType <= 40)
            {
                chipExtProp.GreenProperty.RegisterArray[1] = (ushort)((originalLowBit & 0x1F) + 0xA0 + ((originalHighBit) << 8));     //5列消隐
                if (chipXProperty != null)
                {
                    chipXProperty.ScanType = 5;
                }
            }
            else
            {
                chipExtProp.GreenProperty.RegisterArray[1] = (ushort)((originalLowBit & 0x1F) + 0xE0 + ((originalHighBit) << 8));     //11100000复位值（26-32共7）
                if (chipXProperty != null)
                {
                    chipXProperty.ScanType = 7;
                }
            }

            // Like the default fill, this stores points / 16 - 1, using the
            // PointNumberPerDriver set in the earlier step.
            chipExtProp.RedProperty.BadPointRegValue[2] = UShortOperation.SetBitsValue(chipExtProp.RedProperty.BadPointRegValue[2], 7, 0, (ushort)(scanBdProp.PointNumberPerDriver / 16 - 1));

            #endregion

            #region bit1:配置VS低时消隐时间 bit0:配置VS高时消隐时间
            float fieldRate = param.FieldRate;
            //48k配置300的最小消隐点时，刷新率页刷新得满；
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            int curScanTotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            //单亚历LED10和48k会在结束时出问题，需要重设refNumPerVs
            int totalPointInTab = scanBdProp.ShiftUnitNum;
            // When a sub-field has no more units than the shifted points, RefNumPerVs drops to 30
            // and the figures are recalculated at 60 Hz. TotalUnitNum takes the value read
            // after that recalculation.
            if (curScanTotalUnitNum <= totalPointInTab)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                curScanTotalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // TotalUnitNum takes the capability figure, replacing the default of 197, and
            // SubFieldPart[0] is reset to 16 whatever earlier steps set.
            scanBdProp.TotalUnitNum = curScanTotalUnitNum;
            scanBdProp.SubFieldPart[0] = 16; //放在16个点处试，1.2kHz不闪动，静态帧有黑线，16点处放下
            #endregion
            return true;
        }

        /// <summary>
        /// The out value is simply param.TotalPointInTable; the module flag and the chip object
        /// created here do not affect it.
        /// </summary>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            //setAutoStepPointDistributeTablePoint 根据扫描方式，确定表格点数
            bool isNormalModule = param.IsNornalModule;

            ChipTBS3268Info chip = new ChipTBS3268Info();
            TotalPointInTable = param.TotalPointInTable;

            return true;
        }


        #region 私有方法
        /// <summary>
        /// Walks the values 2 to 60 and keeps only those defined in ScanType, so gaps in the enum
        /// never become list entries.
        /// </summary>
        private List<ScanType> GetSupportScanType()
        {
            List<int> lstScanType = new List<int>();
            for (int iScanType = 0x02; iScanType <= 0x3C; iScanType++)
            {
                lstScanType.Add(iScanType);
            }

            List<ScanType> lstEnumScanType = new List<ScanType>();

            foreach (int iScanType in lstScanType)
            {
                if (Enum.IsDefined(typeof(ScanType), iScanType))
                {
                    lstEnumScanType.Add((ScanType)Enum.Parse(typeof(ScanType), iScanType.ToString()));
                }
            }
            return lstEnumScanType;
        }

        /// <summary>
        /// Starts from the register defaults and forces bits 5 to 7 of register 1's low byte to
        /// 0xE0 while keeping the high byte, the same setting the point-distribute step uses for
        /// scan values above 40.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            //封装芯片扩展属性
            ChipTBS3268RGBVExtendProperty chipExtProp = new ChipTBS3268RGBVExtendProperty();
            chipExtProp.SetChipRegisterDefaultValue();

            byte originalLowBit = (byte)(chipExtProp.GreenProperty.RegisterArray[1] & 0x1F);
            byte originalHighBit = (byte)(chipExtProp.GreenProperty.RegisterArray[1] >> 8);
            chipExtProp.GreenProperty.RegisterArray[1] = (ushort)((originalLowBit & 0x1F) + 0xE0 + ((originalHighBit) << 8));     //11100000复位值（26-32共7）
            return chipExtProp;
        }
        #endregion
        #endregion
    }
}
