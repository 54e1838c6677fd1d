/*
 * Resets ScanBoardProp to a full set of default values for the driver chip it already names,
 * taking module size, driver count, scan mode, decode type and wiring choices from the control's
 * numeric inputs and helper methods. FillScanBdPropDefaultContent runs top to bottom as one chain
 * of assignments. It sets shared defaults first, then works through per-chip tables for scan type,
 * point counts, gray depth, clock counts and timing, and finally copies a chip-specific extension
 * object into ScanBoardProp.ChipPropey. Many later steps read values fixed by earlier ones, such
 * as the remapped chip type, the final scan type, ShiftUnitNum and TotalUnitNum, so the order of
 * the blocks matters. State is shared through ModuleAutoSetting, ModuleAutoSetParam and
 * ScanBoardProp.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RSG;
using SyveTra.GigabitSystem.Common;
using Nova.CommonUI.UserManagement;
using SyveTra.GigabitSystem.CalGamma.InterfacePortChip;
using SyveTra.GigabitSystem.Communication;
using SyveTra.GigabitSystem.DataProcessing;
using Nova.Message.Common;
using Nova.Windows.Forms;
using ComBoBoxWithTooltip = Nova.Control.ComboBoxWithTooltip.ComboBoxWithTooltip;
using SyveTra.GigabitSystem.DAO;
using SyveTra.GigabitSystem.UI;                                                                               


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AutpSetStepHomeOld : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Overrides the base hook; it returns nothing and validates nothing. Any property it does
        /// not assign keeps the value ScanBoardProp held on entry, for example IsClearGhost for
        /// chips outside the two ghost lists, IsLowAshOptimization for most chips, and RegGroupCnt
        /// and BadPointEn for all but a few chips.
        /// </summary>
        protected override void FillScanBdPropDefaultContent()
        {
            // For a non-normal module the driver count per color comes from
            // numericUpDown_driverNumPerColor and is written to both ModuleAutoSetting and
            // ModuleAutoSetParam. The ModuleAutoSetting copy is read later, when the Chip_LD1512
            // shift count is built from driver count instead of pixel count. Casting the decimal
            // Value to byte throws OverflowException above 255.
            if (!ModuleAutoSetting.IsNornalModule)
            {
                ModuleAutoSetting.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;
                ModuleAutoSetParam.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;
            }

            // The flag, 18-bit mode and RealBrightnessOf2053 are reset on every call, so only the
            // Chip_LS9918 remap just below can leave the flag at 0x02.
            ScanBoardProp.LS9918orSC6618Flag = 0;
            ScanBoardProp.Enable18BitModel = false;
            ScanBoardProp.RealBrightnessOf2053 = 255;
            // Chip_Type is a local copy that almost every later test reads. The Chip_LS9918 remap
            // changes both the copy and ScanBoardProp, so from here on such a module is configured
            // exactly as Chip_CommonBase; for example, it falls into the final LogicalDataGroupNum
            // = 16 override.
            ChipType Chip_Type = ScanBoardProp.StandardLedModuleProp.DriverChipType;
            if (Chip_Type == ChipType.Chip_LS9918)
            {
                Chip_Type = ChipType.Chip_CommonBase;
                ScanBoardProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_CommonBase;
                ScanBoardProp.LS9918orSC6618Flag = 0X02;
            }

            // ChipInfo is fetched after the remap, so it describes the chip that is actually
            // configured. It is read again for ChannelNumPerChip in the Chip_LD1512 shift count
            // and for GetDefaultGain before the gain block.
            ModuleAutoSetting.ChipInfo = GetChipInfo(ScanBoardProp.StandardLedModuleProp.DriverChipType);

            ScreenDriveType ScreenDriveType;
            byte Max_ChipColorChain,Max_ChipNumPerChain;
            // GetModuleDriveType returns three values that are used throughout. ScreenDriveType
            // selects the scan type, point table, logical group count and PWM tables, and is
            // stored on the module. Max_ChipColorChain chooses between the 3- and 4-chain tables
            // on DivideScreen_ReD_1516 and becomes SerialColorNum. Max_ChipNumPerChain becomes
            // SerialDotsNumPerColor.
            GetModuleDriveType(out ScreenDriveType, out Max_ChipColorChain, out Max_ChipNumPerChain);
            
            //板级预设
            ScanBoardProp.IsOpenClearBlankLine = false;
            ScanBoardProp.EnableDirectMode = false;
            // A new IrRegularCabinetProperty replaces whatever irregular-cabinet layout
            // ScanBoardProp held, which fits with IsIrRegular and CommonIrCabinetMode being reset
            // further down.
            ScanBoardProp.IrCabinetProp = new IrRegularCabinetProperty();
            ScanBoardProp.ScanSequenceAdjustEn = false;
            ScanBoardProp.Mbi5042GrayEnhanced = false;
            ScanBoardProp.My9262GrayEnhanced = false;
            ScanBoardProp.IsStarSwipPoint = false;                                                                                         //驱动芯片的补点功能
            // Stores the raw value 0xFF cast to PriorityMode as the brightness priority.
            ScanBoardProp.BrightPriorityMode = (PriorityMode)0xFF;                                                                         //亮度优先模式
            // Only Chip_ICN2038S_Common clears IsEnableOtherRefreshNumParams; for every other chip
            // the flag keeps its earlier value.
            if (Chip_Type == ChipType.Chip_ICN2038S_Common)
            {
                ScanBoardProp.IsEnableOtherRefreshNumParams = false;
            }
            // This test and the next read DecType as ScanBoardProp held it on entry, because
            // DecType is replaced by GetDecodeType() only further down; the newly chosen decode
            // type does not re-run these tests.
            if ((ScanBoardProp.StandardLedModuleProp.DecType == DecodeType.Decode_9929)
                && (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017T))
            {
                ScanBoardProp.TinyLineFeedMoment = 0X02;
                ScanBoardProp.CtrlEndPoint = 0X14;
            }
            // Decode_9929_Extern_Group_BIT sets blank voltage 0x02 and the four scan start points
            // 15, 31, 47 and 63, which are evenly spaced 16 apart.
            if (ScanBoardProp.StandardLedModuleProp.DecType == DecodeType.Decode_9929_Extern_Group_BIT)
            {
                ScanBoardProp.LineBlankVoltage = 0X02;
                ScanBoardProp.StartScan1 = 15;
                ScanBoardProp.StartScan2 = 31;
                ScanBoardProp.StartScan3 = 47;
                ScanBoardProp.StartScan4 = 63;
            }
            // MBI515xDhT starts at 3, and the else-if chain below replaces it for four chip
            // groups; a chip in no group keeps 3. Example: Chip_MBI5153 gives 30, Chip_MY9748
            // gives 25 and Chip_ICN2050 gives 8.
            ScanBoardProp.MBI515xDeltaT = 0X00;
            ScanBoardProp.MBI515xDhT = 3;
            if (Chip_Type == ChipType.Chip_MBI5153
                || Chip_Type == ChipType.Chip_MBI5253
                || Chip_Type == ChipType.Chip_MBI5359
                || Chip_Type == ChipType.Chip_MBI5253B
                || Chip_Type == ChipType.Chip_MY9373
                || Chip_Type == ChipType.Chip_MBI5252
                || Chip_Type == ChipType.Chip_MBI5051B
                || Chip_Type == ChipType.Chip_MBI5353
                || Chip_Type == ChipType.Chip_MBI5354
                || Chip_Type == ChipType.Chip_MBI5155
                )
            {
                ScanBoardProp.MBI515xDhT = 30;
            }
            else if (Chip_Type == ChipType.Chip_MY9348
                || Chip_Type == ChipType.Chip_MY9748)
            {
                ScanBoardProp.MBI515xDhT = 25;
            }
            else if (Chip_Type == ChipType.Chip_ICN2053
                || Chip_Type == ChipType.Chip_ICND2055
                || Chip_Type == ChipType.Chip_ICN2065
                || Chip_Type == ChipType.Chip_ICN2050)
            {
                ScanBoardProp.MBI515xDhT = 8;
            }
            else if (Chip_Type == ChipType.Chip_SM16359)
            {
                // For Chip_SM16359 this copies GCLKRate as ScanBoardProp held it on entry.
                // GCLKRate itself is reset only further down, so after this method MBI515xDhT and
                // GCLKRate can differ.
                ScanBoardProp.MBI515xDhT = ScanBoardProp.GCLKRate;
            }

            // MBI515xDeltaT becomes nonzero only for the four chips that also got DhT 8 above; all
            // others keep the 0 set just before the DhT chain.
            if (Chip_Type == ChipType.Chip_ICN2053
                || Chip_Type == ChipType.Chip_ICND2055
                || Chip_Type == ChipType.Chip_ICN2065
                || Chip_Type == ChipType.Chip_ICN2050)
            {
                ScanBoardProp.MBI515xDeltaT = 12;
            }

            //视频亮度预设
            ScanBoardProp.GammaValue = 28;
            // Overall brightness and every per-color brightness, including virtual red, are set to
            // the byte maximum 255.
            ScanBoardProp.Brightness = 255;
            ScanBoardProp.RedBright = 0xFF;
            ScanBoardProp.GreenBright = 0xFF;
            ScanBoardProp.BlueBright = 0xFF;
            ScanBoardProp.VRedBright = 0xFF;
            // The ScreenDriveType from GetModuleDriveType is stored on the module here, and the
            // same local is tested below, so the stored and tested values stay equal within this
            // method.
            ScanBoardProp.StandardLedModuleProp.ScreenDriveType = ScreenDriveType;
            ScanBoardProp.DclkHighRatio = 50;
            ScanBoardProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DirectionA;

            //模组预设
            ScanBoardProp.StandardLedModuleProp.ModulePixelCols = (byte)numericUpDown_pixColsInMod.Value;
            // Rows and columns come from the numeric controls cast to byte, so a decimal above 255
            // throws OverflowException. These sizes feed ControlWidth and ControlHeight below and
            // the Chip_LD1512 shift count for normal modules.
            ScanBoardProp.StandardLedModuleProp.ModulePixelRows = (byte)numericUpDown_pixRowsInMod.Value;
            // GetScanMode() gives the control's scan type, but the drive-type chain below
            // overwrites it in almost every case. It survives only for Chip_ICND2055 or
            // Chip_ICN2065 on DivideScreen_ReD_139 when the value is not 0xFF.
            ScanBoardProp.StandardLedModuleProp.ScanType = GetScanMode();
            if (Chip_Type == ChipType.Chip_UCS9812)
            {
                ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_STANDARD;
            }
            // The scan type depends on drive type and chip, and in each chain the first list that
            // holds the chip wins. On DivideScreen_ReD_139, for example, Chip_MBI5050 gives
            // SCAN_8S, Chip_MBI5052 gives SCAN_16S and Chip_LS9960 gives SCAN_32S. Any drive type
            // other than the two named ones gives SCAN_16S for every chip.
            if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_139)
            {
                if (Chip_Type == ChipType.Chip_MBI5050
                || Chip_Type == ChipType.Chip_MBI5051
                || Chip_Type == ChipType.Chip_MY9268
                || Chip_Type == ChipType.Chip_SCL8060
                || Chip_Type == ChipType.Chip_MBI5151)
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_8S;
                }
                else if (Chip_Type == ChipType.Chip_MBI5052
                         || Chip_Type == ChipType.Chip_SM16158
                         || Chip_Type == ChipType.Chip_SUM2030
                         || Chip_Type == ChipType.Chip_SUM2130
                         || Chip_Type == ChipType.Chip_MY9266
                         || Chip_Type == ChipType.Chip_MY9366
                         || Chip_Type == ChipType.Chip_SM16169S
                         || Chip_Type == ChipType.Chip_MY9269
                         || Chip_Type == ChipType.Chip_MBI5152)
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16S;
                }
                else if (Chip_Type == ChipType.Chip_LS9960)
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_32S;
                }
                else if ((Chip_Type == ChipType.Chip_SUM2033 || Chip_Type == ChipType.Chip_SUM2035)
                        &&ScanBoardProp.StandardLedModuleProp.ScanType==(ScanType)0XFF)
                {
                    // Chip_SUM2033 and Chip_SUM2035 get SCAN_16S here only when GetScanMode
                    // returned 0xFF. With any other value they fall through to the final else,
                    // which also ends at SCAN_16S, so both paths give the same result.
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16S;
                }
                else if (Chip_Type == ChipType.Chip_MY9868A
                         || Chip_Type == ChipType.Chip_MY9862A
                         || Chip_Type == ChipType.Chip_ICN2038A
                         || Chip_Type == ChipType.Chip_ICN2038S
                         || Chip_Type == ChipType.Chip_ICND2046
                         || Chip_Type == ChipType.Chip_ICND2047
                         || Chip_Type == ChipType.Chip_FM6126
                         || Chip_Type == ChipType.Chip_SM16207S
                         || Chip_Type == ChipType.Chip_SM16227
                         || Chip_Type == ChipType.Chip_MBI5359
                         || Chip_Type == ChipType.Chip_SM16237)
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_32S;
                }
                else
                {
                    // The empty branch keeps the GetScanMode value for Chip_ICND2055 and
                    // Chip_ICN2065 when that value is not 0xFF. With 0xFF, or for any chip not
                    // listed above, SCAN_16S is used.
                    if ((Chip_Type == ChipType.Chip_ICND2055
                        || Chip_Type == ChipType.Chip_ICN2065)
                        && (ScanBoardProp.StandardLedModuleProp.ScanType != (ScanType)0XFF))
                    {
                        //若前端未赋值值，则根据芯片类型进行赋值
                    }
                    else
                    {
                        ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16S;
                    }
                }
            }
            else if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_1516)
            {
                // On DivideScreen_ReD_1516 the fallback differs: a chip in none of the lists gets
                // SCAN_8S rather than SCAN_16S. Chip_MBI6030 and Chip_MBI6023 reach SCAN_8S
                // explicitly.
                if (Chip_Type == ChipType.Chip_SUM2030
                    || Chip_Type == ChipType.Chip_SUM2130
                    || Chip_Type == ChipType.Chip_MBI5052
                    || Chip_Type == ChipType.Chip_SM16158
                    || Chip_Type == ChipType.Chip_SM16169S
                    || Chip_Type == ChipType.Chip_MBI5252
                    || Chip_Type == ChipType.Chip_MBI5152
                    )
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16S;
                }
                else if (Chip_Type == ChipType.Chip_MBI6030 || Chip_Type == ChipType.Chip_MBI6023)
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_8S;
                }
                else if (Chip_Type == ChipType.Chip_TLC5958
                         || Chip_Type == ChipType.Chip_TLC59581
                         || Chip_Type == ChipType.Chip_MBI5353
                         || Chip_Type == ChipType.Chip_MBI5354
                         || Chip_Type == ChipType.Chip_MY9348
                         || Chip_Type == ChipType.Chip_MY9748)
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_32S;
                }
                else if (Chip_Type == ChipType.Chip_LS9960)
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_32S;
                }
                else if (Chip_Type == ChipType.Chip_MY9868A
                         || Chip_Type == ChipType.Chip_MY9862A
                         || Chip_Type == ChipType.Chip_ICN2038A
                         || Chip_Type == ChipType.Chip_ICN2038S
                         || Chip_Type == ChipType.Chip_ICND2046
                         || Chip_Type == ChipType.Chip_ICND2047
                         || Chip_Type == ChipType.Chip_FM6126
                         || Chip_Type == ChipType.Chip_SM16207S
                         || Chip_Type == ChipType.Chip_SM16227
                         || Chip_Type == ChipType.Chip_MBI5359
                         || Chip_Type == ChipType.Chip_SM16237)
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_32S;
                }
                else
                {
                    ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_8S;
                }
            }
            else
            {
                ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16S;
            }
            // ScanType is captured only after the chains above, so GetDefaultBlinkTime,
            // init5253BAdvanceModelValue and the NewScanABCDCode loop all see the final scan type,
            // not the GetScanMode value.
            ScanType ScanType = ScanBoardProp.StandardLedModuleProp.ScanType;
            // OE polarity comes from a helper; nothing later in this method reads it.
            ScanBoardProp.StandardLedModuleProp.OEPolarity = GetOEpolarity();

            // The chained assignment stores GetDecodeType() on the module and in the local
            // DecodeType in one step. From here on the module's DecType and DecodeType agree,
            // unlike the two DecType tests near the top, which ran on the entry value.
            DecodeType DecodeType = ScanBoardProp.StandardLedModuleProp.DecType = GetDecodeType();
            // The repeat count depends on the decode type just chosen. It is stored as
            // SerialDecodeRepeatTimes and passed, together with DecodeType and ScanType, to
            // GetDefaultBlinkTime.
            byte RepeatTimes = ScanBoardProp.SerialDecodeRepeatTimes = GetSerialRepeatTimes(DecodeType);
            ScanBoardProp.StandardLedModuleProp.DataGroup = GetDataGroupType();
            // CustomTransform.IntToDataGroupSequence expands this fixed value into the module's
            // DataGroupSequence array, which it fills by ref.
            UInt32 DataGroupSequenceValue = 0x76543210;
            // ChipNumber reads the same driver-count control used at the top, for normal and
            // non-normal modules alike, with the same byte cast.
            ScanBoardProp.StandardLedModuleProp.ChipNumber = (byte)numericUpDown_driverNumPerColor.Value;       //单颜色串级芯片数
            
            CustomTransform.IntToDataGroupSequence(DataGroupSequenceValue, ref ScanBoardProp.StandardLedModuleProp.DataGroupSequence);
            // Because ModuleCols and ModuleRows are fixed at 1, ControlWidth and ControlHeight
            // below equal one module's pixel size; a 64 by 32 module gives 64 and 32.
            ScanBoardProp.ModuleCols = 1;
            ScanBoardProp.ModuleRows = 1;

            //片选开启点数计算--此处需要重新计算，利用临时的数据来填充
            ModuleAutoSetting.TempParaData.ControlWidth = (UInt16)(ScanBoardProp.StandardLedModuleProp.ModulePixelCols * ScanBoardProp.ModuleCols);
            ModuleAutoSetting.TempParaData.ControlHeight = (UInt16)(ScanBoardProp.StandardLedModuleProp.ModulePixelRows * ScanBoardProp.ModuleRows);

            // Width defaults to 128 and Height to 256. Chip_MBI5354, Chip_MY9348, Chip_MBI5253B
            // and Chip_MY9748 use width 64, and Chip_MBI5253B alone also uses height 64.
            if (Chip_Type == ChipType.Chip_MBI5354
                || Chip_Type == ChipType.Chip_MY9348
                || Chip_Type == ChipType.Chip_MBI5253B
                || Chip_Type == ChipType.Chip_MY9748)
            {
                ScanBoardProp.Width = 64;
            }
            else
            {
                ScanBoardProp.Width = 128;
            }
            ScanBoardProp.Height = 256;
            if (Chip_Type == ChipType.Chip_MBI5253B)
            {
                ScanBoardProp.Height = 64;
            }
            // PhysicalDataGroupNum is 16 unless a chip override applies. The Chip_MBI5253B test
            // comes last, so it ends at 2; the seven chips in the first list get 8.
            ScanBoardProp.PhysicalDataGroupNum = 16;
            if (Chip_Type == ChipType.Chip_MY9862A
                || Chip_Type == ChipType.Chip_MY9868A
                || Chip_Type == ChipType.Chip_ICN2038A
                || Chip_Type == ChipType.Chip_FM6126
                || Chip_Type == ChipType.Chip_ICN2038S
                || Chip_Type == ChipType.Chip_ICND2046
                || Chip_Type == ChipType.Chip_ICND2047)
            {
                ScanBoardProp.PhysicalDataGroupNum = 8;
            }
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
            {
                ScanBoardProp.PhysicalDataGroupNum = 2;
            }
            // Cascade type, data-group output mode and ghost-signal negation come from helper
            // methods. IsCloseGhostSignal is reset to false on every call.
            ScanBoardProp.ModCascadeType = GetModConnectType();
            ScanBoardProp.DataGroupOutPutType = GetDataGroupOutputMode();
            ScanBoardProp.IsGhostSignalNegation = IsHCtrlNegation();
            ScanBoardProp.IsCloseGhostSignal = false;
            
            /*需要特别注意CustomColorLedDisplay中的Apply()方法，
             * 并且在ColorPoint的GetBmp中，注意使用了LogicalDataGrpNum
             * 在实际输出时，需要考虑某些芯片输出为8组形式，则需要进行转化
             */
            if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_139)
            {
                if (Chip_Type == ChipType.Chip_MBI5050
                || Chip_Type == ChipType.Chip_MBI5051
                || Chip_Type == ChipType.Chip_MY9268
                || Chip_Type == ChipType.Chip_SCL8060
                || Chip_Type == ChipType.Chip_MBI5151)
                {
                    ScanBoardProp.StandardLedModuleProp.TotalPointInTable = 256;
                    ScanBoardProp.PointNumberPerDriver = 256;
                }
                else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
                {
                    ScanBoardProp.StandardLedModuleProp.TotalPointInTable = 64;
                    ScanBoardProp.PointNumberPerDriver = 64;
                }
                else
                {
                    ScanBoardProp.StandardLedModuleProp.TotalPointInTable = 128;
                    ScanBoardProp.PointNumberPerDriver = 128;
                }
            }
            else
            {
                ScanBoardProp.StandardLedModuleProp.TotalPointInTable = 128;
                ScanBoardProp.PointNumberPerDriver = 128;

                // Outside DivideScreen_ReD_139 the pair starts at 128, and three separate ifs may
                // replace it. Each names a different chip, so at most one of them fires.
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
                {
                    ScanBoardProp.StandardLedModuleProp.TotalPointInTable = 256;
                    ScanBoardProp.PointNumberPerDriver = 256;
                }
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
                {
                    ScanBoardProp.StandardLedModuleProp.TotalPointInTable = 64;
                    ScanBoardProp.PointNumberPerDriver = 64;
                }
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                {
                    ScanBoardProp.StandardLedModuleProp.TotalPointInTable = 192;
                    ScanBoardProp.PointNumberPerDriver = 128;
                }
            }

            
            //2012-08-1：1st+1下的特殊异形
            ScanBoardProp.IsIrRegular = false;
            // Both irregular-cabinet settings are cleared on every call, whatever chip is chosen.
            ScanBoardProp.CommonIrCabinetMode = CommonIrCabinetType.Type_Nothing;

            //2013-11-04:若时1R的485,驱动芯片为停产的芯片，则下列芯片需要跟随控制器类型(芯片的输出接口类型)的变化而变化，而不仅仅是跟随芯片类型
            if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_1516)
            {
                if (Chip_Type == ChipType.Chip_MBI5052 
                    || Chip_Type == ChipType.Chip_SUM2030
                    || Chip_Type == ChipType.Chip_SUM2130
                    || Chip_Type == ChipType.Chip_SM16158)
                {
                    ScanBoardProp.LogicalDataGroupNum = 16;
                }
                else if (Chip_Type == ChipType.Chip_MBI5152)
                {
                    ScanBoardProp.LogicalDataGroupNum = 16;
                }
                else if (Chip_Type == ChipType.Chip_TLC5958)
                {
                    ScanBoardProp.LogicalDataGroupNum = 16;
                }
                else if (Chip_Type == ChipType.Chip_MBI5353)
                {
                    ScanBoardProp.LogicalDataGroupNum = 16;
                }
                else
                {
                    ScanBoardProp.LogicalDataGroupNum = 32;
                }
            }
            else
            {
                if (Chip_Type == ChipType.Chip_MY9868A || Chip_Type == ChipType.Chip_GW6808)
                {
                    ScanBoardProp.LogicalDataGroupNum =8;
                }
                else
                {
                    ScanBoardProp.LogicalDataGroupNum = 16;
                }
            }

            // This test runs after the drive-type choice and forces 16 for the listed chips on any
            // drive type. On DivideScreen_ReD_1516, for example, Chip_SM16227 ends at 16 instead
            // of 32. Chip_CommonBase here also covers a module that came in as Chip_LS9918.
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_CommonBase
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16027
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5034
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5036
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P
                || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common)
            {
                ScanBoardProp.LogicalDataGroupNum = 16;
            }

            // DriverFucntion is derived from the local Chip_Type, so a remapped Chip_LS9918 gets
            // the Chip_CommonBase value.
            ScanBoardProp.DriverFucntion = CommonCaculator.GetHWDriverFunction(Chip_Type);
            ScanBoardProp.IsDExtendMode = (false);
            // All extended data-group modes are turned off, and none of the later blocks turns
            // them back on.
            ScanBoardProp.Is64DataGroup = false;
            ScanBoardProp.Is24DataGroup = false;
            ScanBoardProp.Is28DataGroup = false;
            // GrayDepth is taken from the first list that holds the chip, with 10 for any chip in
            // none of them. Example: Chip_MBI6030 gives 16, Chip_MY9868 gives 12, Chip_MBI5166
            // gives 14, Chip_ICN2053 gives 13, Chip_GW6202B gives 8 and Chip_MBI5050 gives 10.
            if (Chip_Type == ChipType.Chip_MBI6030
                || Chip_Type == ChipType.Chip_MBI6023
                || Chip_Type == ChipType.Chip_MY9231
                || Chip_Type == ChipType.Chip_UCS9812
                || Chip_Type == ChipType.Chip_SM16359)
            {
                ScanBoardProp.GrayDepth = 16;
            }
            else if (Chip_Type == ChipType.Chip_MY9868
                     || Chip_Type == ChipType.Chip_MY9862
                     || Chip_Type == ChipType.Chip_SM16207S
                     || Chip_Type == ChipType.Chip_ICN2038
                     || Chip_Type == ChipType.Chip_TLS3001
                     || Chip_Type == ChipType.Chip_GW6205
                     || Chip_Type == ChipType.Chip_LD1512
                     || Chip_Type == ChipType.Chip_MY9868A
                     || Chip_Type == ChipType.Chip_SUM2117
                     || Chip_Type == ChipType.Chip_SUM2017TD
                     || Chip_Type == ChipType.Chip_MY9862A
                     || Chip_Type == ChipType.Chip_SM16237
                     || Chip_Type == ChipType.Chip_SM16227
                     || Chip_Type == ChipType.Chip_ICN2038A
                     || Chip_Type == ChipType.Chip_MY9866
                     || Chip_Type == ChipType.Chip_FM6182
                     || Chip_Type == ChipType.Chip_FM6126
                     || Chip_Type == ChipType.Chip_ICN2038S
                     || Chip_Type == ChipType.Chip_ICND2046
                     || Chip_Type == ChipType.Chip_ICND2047)
            {
                ScanBoardProp.GrayDepth = 12;
            }
            else if (Chip_Type == ChipType.Chip_MBI5166
                     || Chip_Type == ChipType.Chip_MBI5266
                     || Chip_Type == ChipType.Chip_SM16017S
                     || Chip_Type == ChipType.Chip_MBI5353
                     || Chip_Type == ChipType.Chip_MBI5354
                     || Chip_Type == ChipType.Chip_MY9348
                     || Chip_Type == ChipType.Chip_MY9748
                     || Chip_Type == ChipType.Chip_SM16169S
                     || Chip_Type == ChipType.Chip_MBI5125A
                     || Chip_Type == ChipType.Chip_MBI5124A)
            {
                ScanBoardProp.GrayDepth = 14;
            }
			else if (Chip_Type == ChipType.Chip_ICN2053 
                     || Chip_Type == ChipType.Chip_ICND2055 
                     || Chip_Type == ChipType.Chip_ICN2065 
                     || Chip_Type == ChipType.Chip_ICN2050)
            {
                ScanBoardProp.GrayDepth = 13;
            }
            else if (Chip_Type == ChipType.Chip_GW6202B || Chip_Type == ChipType.Chip_UCS1912)
            {
                ScanBoardProp.GrayDepth = 8;
            }
            else if (Chip_Type == ChipType.Chip_MY9231
                     || Chip_Type == ChipType.Chip_UCS9812 || Chip_Type == ChipType.Chip_MBI6020)
            {
                ScanBoardProp.GrayDepth = 16;
            }
            else
            {
                ScanBoardProp.GrayDepth = 10;
            }
            // GrayMode is reset to Linear on every call.
            ScanBoardProp.GrayMode = GrayModeType.Linear;
            // BrightRefNumPerVs starts at 1, so a chip in none of the lists below, such as
            // Chip_MBI5124, is stored as 1. Example: Chip_MBI5050 gives 23, Chip_MY9268 gives 42,
            // Chip_MBI5052 gives 11 and Chip_MBI5353 gives 15.
            byte BrightRefNumPerVs = 1;
            if (Chip_Type == ChipType.Chip_MBI5050
                || Chip_Type == ChipType.Chip_MBI5051
                || Chip_Type == ChipType.Chip_MBI5151)
            {
                BrightRefNumPerVs = 23;
            }
            else if (Chip_Type == ChipType.Chip_MY9268)
            {
                BrightRefNumPerVs = 42;
            }
            else if (Chip_Type == ChipType.Chip_MY9266
                     || Chip_Type == ChipType.Chip_MY9366
                     || Chip_Type == ChipType.Chip_MY9269)
            {
                BrightRefNumPerVs = 21;
            }
            else if (Chip_Type == ChipType.Chip_SUM2030
                     || Chip_Type == ChipType.Chip_MBI5052
                     || Chip_Type == ChipType.Chip_SUM2130
                     || Chip_Type == ChipType.Chip_SM16158
                     || Chip_Type == ChipType.Chip_MBI5152)
            {
                BrightRefNumPerVs = 11;
            }
            else if (Chip_Type == ChipType.Chip_MBI5053
                     || Chip_Type == ChipType.Chip_TLC5958
                     || Chip_Type == ChipType.Chip_MBI5354
                     || Chip_Type == ChipType.Chip_SUM2033
                     || Chip_Type == ChipType.Chip_SUM2131
                     || Chip_Type == ChipType.Chip_SUM2035
                     || Chip_Type == ChipType.Chip_SUM2135
                     || Chip_Type == ChipType.Chip_SUM2032
                     || Chip_Type == ChipType.Chip_MY9748
                     || Chip_Type == ChipType.Chip_MY9348)
            {
                BrightRefNumPerVs = 5;
            }
            else if (Chip_Type == ChipType.Chip_MBI5353)
            {
                BrightRefNumPerVs = 15;
            }
            else if (Chip_Type == ChipType.Chip_MBI5153
                     || Chip_Type == ChipType.Chip_MY9373
                     || Chip_Type == ChipType.Chip_MBI5252
                     || Chip_Type == ChipType.Chip_MBI5253
                     || Chip_Type == ChipType.Chip_MBI5359
                     || Chip_Type == ChipType.Chip_SM16159
                     || Chip_Type == ChipType.Chip_SM16169S
                     || Chip_Type == ChipType.Chip_MBI5253B
                     || Chip_Type == ChipType.Chip_MBI5155
                     || Chip_Type == ChipType.Chip_MBI5051B)
            {
                BrightRefNumPerVs = 10;
            }
            else if (Chip_Type == ChipType.Chip_ICN2053
                     || Chip_Type == ChipType.Chip_ICN2050
                     || Chip_Type == ChipType.Chip_ICND2055
                     || Chip_Type == ChipType.Chip_ICN2065)
            {
                BrightRefNumPerVs = 6;
            }
            else if (Chip_Type == ChipType.Chip_MBI5041Q)
            {
                BrightRefNumPerVs = 2;
            }
            else if (Chip_Type == ChipType.Chip_MY9868
                     || Chip_Type == ChipType.Chip_MY9862
                     || Chip_Type == ChipType.Chip_SM16207S
                     || Chip_Type == ChipType.Chip_ICN2038
                     || Chip_Type == ChipType.Chip_GW6208
                     || Chip_Type == ChipType.Chip_MY9868A
                     || Chip_Type == ChipType.Chip_SUM2117
                     || Chip_Type == ChipType.Chip_SUM2017TD
                     || Chip_Type == ChipType.Chip_MY9862A
                     || Chip_Type == ChipType.Chip_SM16237
                     || Chip_Type == ChipType.Chip_SM16227
                     || Chip_Type == ChipType.Chip_ICN2038A
                     || Chip_Type == ChipType.Chip_FM6182
                     || Chip_Type == ChipType.Chip_MY9866
                     || Chip_Type == ChipType.Chip_MY9866_Common
                     || Chip_Type == ChipType.Chip_FM6126
                     || Chip_Type == ChipType.Chip_ICN2038S
                     || Chip_Type == ChipType.Chip_ICND2046
                     || Chip_Type == ChipType.Chip_ICND2047)
            {
                BrightRefNumPerVs = 1;
            }
            else if (Chip_Type == ChipType.Chip_LS9960)
            {
                BrightRefNumPerVs = 1;
            }
            else if (Chip_Type == ChipType.Chip_UCS9812)
            {
                BrightRefNumPerVs = 1;
            }


            // This test sits outside the else-if chain, so Chip_LS9929 always takes its value from
            // _ls9929Sepcial, cast to byte, even after the chain has set something else.
            if (Chip_Type == ChipType.Chip_LS9929)
            {
                BrightRefNumPerVs = (byte)_ls9929Sepcial.ls9929Data.Factor;      //使用9929特有独立配置值
            }
            ScanBoardProp.RefNumPerVs = BrightRefNumPerVs;   

            // The blank unit count is first derived from decode type, final scan type and repeat
            // count. Three chip tests then replace it with fixed numbers: 60 for Chip_MBI5359, 21
            // for Chip_MY9866 and Chip_MY9866_Common, and 137 for Chip_LD1512.
            ScanBoardProp.BlankUnitNumPerScan = GetDefaultBlinkTime( DecodeType, ScanType, RepeatTimes );
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
            {
                ScanBoardProp.BlankUnitNumPerScan = 60;
            }
            else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866||Chip_Type == ChipType.Chip_MY9866_Common)
            {
                ScanBoardProp.BlankUnitNumPerScan = 21;   //与5049芯片一样进行处理
            }
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LD1512)
            {
                ScanBoardProp.BlankUnitNumPerScan = 137;      //根据LD1512文档的定义
            }

            //针对扫描，9829从点1开始，源巨芯片从0开始，所以配置是9829的配置需要减少一个GCLK的时间
            ScanBoardProp.RowChangePoint = 3;
            // The first matching test wins: Chip_MY9348 or Chip_MY9748 give 12, Chip_FM6126 gives
            // 15, a Decode_520 module gives 9, Chip_SM16359 gives 0 and anything else stays at 3.
            // A Chip_SM16359 module with Decode_520 therefore ends at 9, because the decode test
            // comes first.
            if (Chip_Type == ChipType.Chip_MY9348 || Chip_Type == ChipType.Chip_MY9748)
            {
                ScanBoardProp.RowChangePoint = 12;
            }
            else if (Chip_Type == ChipType.Chip_FM6126)
            {
                ScanBoardProp.RowChangePoint = 15;
            }
            else if (DecodeType == DecodeType.Decode_520)
            {
                ScanBoardProp.RowChangePoint = 9;
            }
            else if (Chip_Type == ChipType.Chip_SM16359)
            {   //必须配置为0，否则输出会有问题
                ScanBoardProp.RowChangePoint = 0;
            }
            //针对9829芯片需要特殊处理
            if (DecodeType == DecodeType.Decode_2060 || DecodeType == DecodeType.Decode_9929)
            {
                // This uses the decode type from GetDecodeType, so it can set TinyLineFeedMoment
                // for modules that the entry-value test near the top did not catch.
                ScanBoardProp.TinyLineFeedMoment = 2;
            }

            ScanBoardProp.ABCDRollOver = false; //扫描码循环截取
            UInt16 TotalTable = 4096;  //驱动芯片一行总的数据点个数（对外提供为11表格，导致最大点为2048）

            // TotalTable becomes GclkNumPerScan, and the first list that holds the chip decides.
            // Several entries are a base plus a small extra: Chip_MBI5050 gives 1024 + 1 = 1025,
            // Chip_SUM2030 gives 512 * 2 + 16 + 1 = 1041, Chip_SCL8060 gives 1024 * 2 + 1 = 2049,
            // Chip_ICN2053 gives 128 + 10 = 138 and Chip_TLC5958 gives 128 * 2 + 1 = 257.
            if (Chip_Type == ChipType.Chip_MBI5050
                || Chip_Type == ChipType.Chip_MBI5051
                || Chip_Type == ChipType.Chip_MBI5052
                || Chip_Type == ChipType.Chip_SM16158
                || Chip_Type == ChipType.Chip_MBI5053
                || Chip_Type == ChipType.Chip_MBI5152
                || Chip_Type == ChipType.Chip_MBI5151
                || Chip_Type == ChipType.Chip_MBI5051B
                || Chip_Type == ChipType.Chip_MBI5353
                || Chip_Type == ChipType.Chip_MBI5354
                || Chip_Type == ChipType.Chip_MY9748
                || Chip_Type == ChipType.Chip_MY9348
                )
            {
                TotalTable = 1024 + 1;
            }
            else if (Chip_Type == ChipType.Chip_MY9268
                     || Chip_Type == ChipType.Chip_MY9266
                     || Chip_Type == ChipType.Chip_MY9366
                     || Chip_Type == ChipType.Chip_MY9269
                     || Chip_Type == ChipType.Chip_MBI5153
                     || Chip_Type == ChipType.Chip_MY9373
                     || Chip_Type == ChipType.Chip_MBI5252
                     || Chip_Type == ChipType.Chip_MBI5155
                )
            {
                TotalTable = 512 + 1;
            }
            else if (Chip_Type == ChipType.Chip_MBI5253B
                     || Chip_Type == ChipType.Chip_SM16169S)
            {
                TotalTable = 128 + 1;
            }
            else if (Chip_Type == ChipType.Chip_SUM2030
                     || Chip_Type == ChipType.Chip_SUM2130
                     || Chip_Type == ChipType.Chip_SUM2033
                     || Chip_Type == ChipType.Chip_SUM2131
                     || Chip_Type == ChipType.Chip_SUM2035
                     || Chip_Type == ChipType.Chip_SUM2135
                     || Chip_Type == ChipType.Chip_SUM2032)
            {
                TotalTable = 512 * 2 + 16 + 1;
            }
            else if (Chip_Type == ChipType.Chip_SCL8060)
            {
                TotalTable = 1024 * 2 + 1;
            }
            else if (Chip_Type == ChipType.Chip_MBI5153
                     || Chip_Type == ChipType.Chip_MBI5253
                     || Chip_Type == ChipType.Chip_MBI5359
                     || Chip_Type == ChipType.Chip_MBI5252
                     || Chip_Type == ChipType.Chip_SM16159)
            {
                TotalTable = 512 + 1;
            }
            else if (Chip_Type == ChipType.Chip_ICN2053
                     || Chip_Type == ChipType.Chip_ICN2050
                     || Chip_Type == ChipType.Chip_ICND2055
                     || Chip_Type == ChipType.Chip_ICN2065)
            {
                TotalTable = 128 + 10;
            }
            else if (Chip_Type == ChipType.Chip_MBI5030
                     || Chip_Type == ChipType.Chip_MY9262
                     || Chip_Type == ChipType.Chip_SM16136
                     || Chip_Type == ChipType.Chip_MBI5042
                     || Chip_Type == ChipType.Chip_MBI5042B
                     || Chip_Type == ChipType.Chip_MBI5043
                     || Chip_Type == ChipType.Chip_MBIA043
                     || Chip_Type == ChipType.Chip_MBI5041B
                     || Chip_Type == ChipType.Chip_MBI5041Q
                     || Chip_Type == ChipType.Chip_SUM2028
                     || Chip_Type == ChipType.Chip_LS9960
                     || Chip_Type == ChipType.Chip_MBI5045)
            {
                TotalTable = 1024;
            }
            else if (Chip_Type == ChipType.Chip_MY9263)
            {
                TotalTable = 512;
            }
            else if (Chip_Type == ChipType.Chip_MY9868
                     || Chip_Type == ChipType.Chip_MY9862
                     || Chip_Type == ChipType.Chip_SM16207S
                     || Chip_Type == ChipType.Chip_ICN2038
                     || Chip_Type == ChipType.Chip_MY9868A
                     || Chip_Type == ChipType.Chip_SUM2117
                     || Chip_Type == ChipType.Chip_SUM2017TD
                     || Chip_Type == ChipType.Chip_MY9862A
                     || Chip_Type == ChipType.Chip_SM16237
                     || Chip_Type == ChipType.Chip_SM16227
                     || Chip_Type == ChipType.Chip_ICN2038A
                     || Chip_Type == ChipType.Chip_FM6182
                     || Chip_Type == ChipType.Chip_MY9866
                     || Chip_Type == ChipType.Chip_MY9866_Common
                     || Chip_Type == ChipType.Chip_FM6126
                     || Chip_Type == ChipType.Chip_ICN2038S
                     || Chip_Type == ChipType.Chip_ICND2046
                     || Chip_Type == ChipType.Chip_ICND2047)
            {
                // This group gets 3196 - 1 = 3195; the same figure reappears later as
                // TotalGclkUnitNumPerScan for several of these chips.
                TotalTable = 3196 - 1;
            }
            else if (Chip_Type == ChipType.Chip_TLC5958)
            {
                TotalTable = 128 * 2 + 1;
            }
            else
            {
                TotalTable = 4096;
            }
            // An unlisted chip keeps 4096, the largest value in this table.
            ScanBoardProp.GclkNumPerScan = TotalTable;
            ScanBoardProp.LightTimeRatio= 100;

            int PWMGclkFreq = 4096;   //该参数代表每个通道(点)灰度值的最大值
            // PWMGclkFreq ends up as ShiftUnitNum. On DivideScreen_ReD_139 it depends on whether
            // ChipInherentProperty.IsPWMChip returns true; on DivideScreen_ReD_1516 it also
            // depends on Max_ChipColorChain being 3 or 4. On any other drive type or chain count
            // it stays 4096, unless one of the chip overrides after this block applies.
            if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_139)
            {
                // For chips that IsPWMChip rejects, 4096 stays unless the chip is in one of the
                // three lists; 0xC0, 0xA0 and 0x60 are 192, 160 and 96.
                if (!ChipInherentProperty.IsPWMChip(Chip_Type))
                {//225Hz PWM
                    PWMGclkFreq = 4096;
                    if (Chip_Type == ChipType.Chip_MY9868 ||
                    Chip_Type == ChipType.Chip_MY9862 ||
                    Chip_Type == ChipType.Chip_MBI5124 ||
                    Chip_Type == ChipType.Chip_ICN2038)
                    {
                        PWMGclkFreq = 0xC0;
                    }
                    else if (Chip_Type == ChipType.Chip_MY9862A
                            || Chip_Type == ChipType.Chip_SM16237
                            || Chip_Type == ChipType.Chip_SM16227
                            || Chip_Type == ChipType.Chip_SUM2117
                            || Chip_Type == ChipType.Chip_SUM2017TD
                            || Chip_Type == ChipType.Chip_ICN2038A
                            || Chip_Type == ChipType.Chip_SM16207S
                            || Chip_Type == ChipType.Chip_MY9866
                            || Chip_Type == ChipType.Chip_MY9866_Common
                            || Chip_Type == ChipType.Chip_FM6182
                            || Chip_Type == ChipType.Chip_FM6126
                            || Chip_Type == ChipType.Chip_ICN2038S
                            || Chip_Type == ChipType.Chip_ICND2046
                            || Chip_Type == ChipType.Chip_ICND2047)
                    {
                        PWMGclkFreq = 0xA0;
                    }
                    else if (Chip_Type == ChipType.Chip_MY9868A
                             || Chip_Type == ChipType.Chip_MY9866)
                    {
                        PWMGclkFreq = 0x60;
                    }
                }
                else
                {//507Hz PWM M7
                    // Among chips that IsPWMChip accepts, the first list holding the chip decides,
                    // and a chip in none keeps 4096. Example: Chip_MBI5050 gives 0x500 = 1280,
                    // Chip_MBI5052 gives 0x2C0 = 704, Chip_MBI5153 gives 0x140 = 320 and
                    // Chip_MBI5253B gives 0x40 = 64.
                    if (Chip_Type == ChipType.Chip_MBI5042
                        || Chip_Type == ChipType.Chip_MY9263
                        || Chip_Type == ChipType.Chip_SM16136
                        || Chip_Type == ChipType.Chip_MY9262
                        || Chip_Type == ChipType.Chip_MBI5030
                        || Chip_Type == ChipType.Chip_RFT3630
                        || Chip_Type == ChipType.Chip_MBI5040
                        || Chip_Type == ChipType.Chip_IT1505
                        || Chip_Type == ChipType.Chip_UCS9812
                        || Chip_Type == ChipType.Chip_MBI5042B
                        || Chip_Type == ChipType.Chip_MBI5043
                        || Chip_Type == ChipType.Chip_MBIA043
                        || Chip_Type == ChipType.Chip_SUM2028
                        || Chip_Type == ChipType.Chip_MBI5041B
                        || Chip_Type == ChipType.Chip_MBI5045
                        || Chip_Type == ChipType.Chip_MY9221
                        || Chip_Type == ChipType.Chip_TLS3001
                        || Chip_Type == ChipType.Chip_GW6205
                        || Chip_Type == ChipType.Chip_UCS1912
                        || Chip_Type == ChipType.Chip_GW6202B
                        || Chip_Type == ChipType.Chip_MY9231)
                    {
                        PWMGclkFreq = 0x800;
                    }
                    else if (Chip_Type == ChipType.Chip_TLC5948A)
                    {
                        PWMGclkFreq = 48;
                    }
                    else if (Chip_Type == ChipType.Chip_MBI5041Q || Chip_Type == ChipType.Chip_LS9960)
                    {
                        PWMGclkFreq = 1024;
                    }
                    else if (Chip_Type == ChipType.Chip_MBI5050
                               || Chip_Type == ChipType.Chip_MBI5051
                               || Chip_Type == ChipType.Chip_MY9268
                               || Chip_Type == ChipType.Chip_MBI5151)
                    {
                        PWMGclkFreq = 0x500;
                    }
                    else if (Chip_Type == ChipType.Chip_SUM2030
                             || Chip_Type == ChipType.Chip_MBI5052
                             || Chip_Type == ChipType.Chip_SM16158
                             || Chip_Type == ChipType.Chip_MY9266
                             || Chip_Type == ChipType.Chip_MY9366
                             || Chip_Type == ChipType.Chip_MY9269
                             || Chip_Type == ChipType.Chip_MBI5152)
                    {
                        PWMGclkFreq = 0x2C0;
                    }
                    else if (Chip_Type == ChipType.Chip_MBI5051B)
                    {
                        PWMGclkFreq = 0x80;
                    }
                    else if (Chip_Type == ChipType.Chip_MBI5053
                             || Chip_Type == ChipType.Chip_TLC5958
                             || Chip_Type == ChipType.Chip_SUM2032
                             || Chip_Type == ChipType.Chip_MBI5252
                             || Chip_Type == ChipType.Chip_MBI5155
                             || Chip_Type == ChipType.Chip_MBI5353
                             || Chip_Type == ChipType.Chip_MBI5354
                             || Chip_Type == ChipType.Chip_MBI5153
                             || Chip_Type == ChipType.Chip_MBI5253
                             || Chip_Type == ChipType.Chip_MY9348
                             || Chip_Type == ChipType.Chip_MY9748
                             || Chip_Type == ChipType.Chip_MY9373
                             || Chip_Type == ChipType.Chip_SM16169S
                             || Chip_Type == ChipType.Chip_SM16159)
                    {
                        PWMGclkFreq = 0x140;
                    }
                    else if (Chip_Type == ChipType.Chip_MBI5253B)
                    {
                        PWMGclkFreq = 0x40;
                    }
                    else if (Chip_Type == ChipType.Chip_SUM2030
                             || Chip_Type == ChipType.Chip_SUM2130
                             || Chip_Type == ChipType.Chip_SUM2032
                             || Chip_Type == ChipType.Chip_SUM2033
                             || Chip_Type == ChipType.Chip_SUM2131
                             || Chip_Type == ChipType.Chip_SUM2035
                             || Chip_Type == ChipType.Chip_SUM2135)
                    {
                        PWMGclkFreq = 0x130;  //SUM2017
                    }
                    else if (Chip_Type == ChipType.Chip_SCL8060)
                    {
                        PWMGclkFreq = 512;
                    }
                    else if (Chip_Type == ChipType.Chip_ICN2053
                             || Chip_Type == ChipType.Chip_ICN2050
                             || Chip_Type == ChipType.Chip_ICND2055
                             || Chip_Type == ChipType.Chip_ICN2065)
                    {
                        PWMGclkFreq = 128;
                    }
                }
            }
            else if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_1516)
            {
                // With three chips per color chain, chips that IsPWMChip rejects get 3072 / 2 =
                // 1536. Accepted chips use the table below, for example Chip_MBI5050 960,
                // Chip_MBI5052 480 and Chip_TLC5958 192; an accepted chip not listed keeps 4096.
                if (Max_ChipColorChain == 0x03)
                {
                    //非逐点刷新2K PWM/225 M7
                    if (!ChipInherentProperty.IsPWMChip(Chip_Type))
                    {
                        PWMGclkFreq = 3072 / 2;
                    }
                    else
                    {
                        if (Chip_Type == ChipType.Chip_MBI5042
                                   || Chip_Type == ChipType.Chip_MY9263
                                   || Chip_Type == ChipType.Chip_SM16136
                                   || Chip_Type == ChipType.Chip_MY9262
                                   || Chip_Type == ChipType.Chip_MBI5030
                                   || Chip_Type == ChipType.Chip_RFT3630
                                   || Chip_Type == ChipType.Chip_MBI5040
                                   || Chip_Type == ChipType.Chip_IT1505
                                   || Chip_Type == ChipType.Chip_TLC5948A
                                   || Chip_Type == ChipType.Chip_UCS9812
                                   || Chip_Type == ChipType.Chip_MBI5042B
                                   || Chip_Type == ChipType.Chip_MBI5043
                                   || Chip_Type == ChipType.Chip_MBIA043
                                   || Chip_Type == ChipType.Chip_SUM2028
                                   || Chip_Type == ChipType.Chip_MBI5041B
                                   || Chip_Type == ChipType.Chip_MBI5041Q
                                   || Chip_Type == ChipType.Chip_MBI5045
                                   || Chip_Type == ChipType.Chip_MBI6030
                                   || Chip_Type == ChipType.Chip_MBI6023
                                   || Chip_Type == ChipType.Chip_MY9221
                                   || Chip_Type == ChipType.Chip_TLS3001
                                   || Chip_Type == ChipType.Chip_GW6205
                                   || Chip_Type == ChipType.Chip_UCS1912
                                   || Chip_Type == ChipType.Chip_GW6202B
                                   || Chip_Type == ChipType.Chip_LS9960
                                   || Chip_Type == ChipType.Chip_MY9231)
                        {
                            PWMGclkFreq = 768;
                        }
                        else if (Chip_Type == ChipType.Chip_MBI5051B)
                        {
                            PWMGclkFreq = 672;
                        }
                        else if (Chip_Type == ChipType.Chip_MBI5050
                                 || Chip_Type == ChipType.Chip_MBI5051
                                 || Chip_Type == ChipType.Chip_MBI5151)
                        {
                            PWMGclkFreq = 960;
                        }
                        else if (Chip_Type == ChipType.Chip_MBI5052
                                 || Chip_Type == ChipType.Chip_SM16158
                                 || Chip_Type == ChipType.Chip_SUM2030
                                 || Chip_Type == ChipType.Chip_SUM2130
                                 || Chip_Type == ChipType.Chip_MBI5152)
                        {
                            PWMGclkFreq = 480;
                        }
                        else if (Chip_Type == ChipType.Chip_MBI5354
                                 || Chip_Type == ChipType.Chip_MY9348
                                 || Chip_Type == ChipType.Chip_MY9748)
                        {
                            PWMGclkFreq = 384;
                        }
                        else if (Chip_Type == ChipType.Chip_MBI5353)
                        {
                            PWMGclkFreq = 576;
                        }
                        else if (Chip_Type == ChipType.Chip_TLC5958)
                        {
                            PWMGclkFreq = 192;
                        }
                    }
                }
                else if (Max_ChipColorChain == 0x04)
                {
                    //非逐点刷新4k PWM/225 M7
                    if (!ChipInherentProperty.IsPWMChip(Chip_Type))
                    {
                        // With four per chain, rejected chips get 2048. Accepted chips use 0x400 =
                        // 1024, 0x500 = 1280 or 0x280 = 640 by group, and accepted chips in no
                        // group keep 4096.
                        PWMGclkFreq = 2048;
                    }
                    else
                    {
                        if (Chip_Type == ChipType.Chip_MBI5042
                            || Chip_Type == ChipType.Chip_MY9263
                            || Chip_Type == ChipType.Chip_SM16136
                            || Chip_Type == ChipType.Chip_MY9262
                            || Chip_Type == ChipType.Chip_MBI5030
                            || Chip_Type == ChipType.Chip_RFT3630
                            || Chip_Type == ChipType.Chip_MBI5040
                            || Chip_Type == ChipType.Chip_IT1505
                            || Chip_Type == ChipType.Chip_TLC5948A
                            || Chip_Type == ChipType.Chip_UCS9812
                            || Chip_Type == ChipType.Chip_MBI5042B
                             || Chip_Type == ChipType.Chip_MBI5043
                            || Chip_Type == ChipType.Chip_MBIA043
                            || Chip_Type == ChipType.Chip_SUM2028
                             || Chip_Type == ChipType.Chip_MBI5041B
                              || Chip_Type == ChipType.Chip_MBI5041Q
                             || Chip_Type == ChipType.Chip_MBI5045
                             || Chip_Type == ChipType.Chip_MBI6030
                             || Chip_Type == ChipType.Chip_MBI6023
                             || Chip_Type == ChipType.Chip_MY9221
                             || Chip_Type == ChipType.Chip_TLS3001
                             || Chip_Type == ChipType.Chip_GW6202B
                             || Chip_Type == ChipType.Chip_GW6205
                             || Chip_Type == ChipType.Chip_UCS1912
                             || Chip_Type == ChipType.Chip_LS9960
                             || Chip_Type == ChipType.Chip_MY9231)
                        {
                            PWMGclkFreq = 0x400;
                        }
                        else if (Chip_Type == ChipType.Chip_MBI5050
                                 || Chip_Type == ChipType.Chip_MBI5051
                                 || Chip_Type == ChipType.Chip_MBI5151)
                        {
                            PWMGclkFreq = 0x500;
                        }
                        else if (Chip_Type == ChipType.Chip_MBI5052
                                 || Chip_Type == ChipType.Chip_SM16158
                                 || Chip_Type == ChipType.Chip_SUM2030
                                 || Chip_Type == ChipType.Chip_SUM2130
                                 || Chip_Type == ChipType.Chip_MBI5152)
                        {
                            PWMGclkFreq = 0x280;
                        }
                    }
                }
            }
            // These overrides run after the drive-type tables and apply on every drive type: the
            // listed chips end at 128, Chip_MBI5359 at 1152, and Chip_MY9866 and
            // Chip_MY9866_Common at 32, whatever was chosen above.
            if (Chip_Type == ChipType.Chip_MY9868A
                || Chip_Type == ChipType.Chip_MY9862A
                || Chip_Type == ChipType.Chip_ICN2038A
                || Chip_Type == ChipType.Chip_ICN2038S
                || Chip_Type == ChipType.Chip_ICND2046
                || Chip_Type == ChipType.Chip_ICND2047
                || Chip_Type == ChipType.Chip_FM6126
                || Chip_Type == ChipType.Chip_SM16207S
                || Chip_Type == ChipType.Chip_SM16227
                || Chip_Type == ChipType.Chip_SM16237)
            {
                PWMGclkFreq = 128;
            }
            if (Chip_Type == ChipType.Chip_MBI5359)
            {
                PWMGclkFreq = 1152;
            }
            else if (Chip_Type == ChipType.Chip_MY9866
                     || Chip_Type == ChipType.Chip_MY9866_Common)
            {
                PWMGclkFreq = 32;
            }
            // ShiftUnitNum takes the final PWMGclkFreq; TotalUnit for Chip_MBI6030 and
            // Chip_MBI6023 below is scaled from the same variable.
            ScanBoardProp.ShiftUnitNum = PWMGclkFreq;
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LD1512)
            {
                // For Chip_LD1512, ShiftUnitNum is replaced by a count times 3 * 3. For a normal
                // module the count is pixel rows times columns, so a 16 by 32 module gives 16 * 32
                // * 9 = 4608.
                if (ModuleAutoSetting.IsNornalModule)
                {
                    ScanBoardProp.ShiftUnitNum = ScanBoardProp.StandardLedModuleProp.ModulePixelRows *
                                                 ScanBoardProp.StandardLedModuleProp.ModulePixelCols * 3 * 3;
                }
                else
                {
                    // For a non-normal module the count is the driver number from the control
                    // times ChipInfo.ChannelNumPerChip; 4 drivers of 16 channels give 4 * 16 * 9 =
                    // 576.
                    ScanBoardProp.ShiftUnitNum = ModuleAutoSetting.DriverNumPerColor * ModuleAutoSetting.ChipInfo.ChannelNumPerChip * 3 * 3;
                }
            }

            //这里一定留了2为余量，因为有时候在芯片配置时候要写入配置数据
            int TotalUnit = 5120;
            // TotalUnit starts at 5120 and becomes TotalUnitNum. Among chips that IsPWMChip
            // rejects, Chip_RT5924 gets 4096 + 32 = 4128, the Chip_MY9868 group gets 100 + 100 + 2
            // = 202, the Chip_MY9868A group gets 95 + 93 + 1 = 189, and the rest keep 5120.
            if (!ChipInherentProperty.IsPWMChip(Chip_Type))
            {//非逐点刷新
                TotalUnit = 5120;
                if (Chip_Type == ChipType.Chip_RT5924)
                {
                    TotalUnit = 4096 + 32;   //rt芯片的补偿配置在Ram字节地址0-11中
                }
                else if (Chip_Type == ChipType.Chip_MY9868 || Chip_Type == ChipType.Chip_MY9862 || Chip_Type == ChipType.Chip_ICN2038)
                {
                    TotalUnit = 100 + 100 + 2;
                }
                else if (Chip_Type == ChipType.Chip_MY9868A
                         || Chip_Type == ChipType.Chip_SUM2117
                         || Chip_Type == ChipType.Chip_SUM2017TD
                         || Chip_Type == ChipType.Chip_MY9862A
                         || Chip_Type == ChipType.Chip_SM16237
                         || Chip_Type == ChipType.Chip_SM16227
                         || Chip_Type == ChipType.Chip_SM16207S
                         || Chip_Type == ChipType.Chip_FM6182
                         || Chip_Type == ChipType.Chip_ICN2038A
                         || Chip_Type == ChipType.Chip_MY9866
                         || Chip_Type == ChipType.Chip_MY9866_Common
                         || Chip_Type == ChipType.Chip_FM6126
                         || Chip_Type == ChipType.Chip_ICN2038S
                         || Chip_Type == ChipType.Chip_ICND2046
                         || Chip_Type == ChipType.Chip_ICND2047)
                {
                    TotalUnit = 95 + 93 + 1;
                }
            }
            else
            {
                // Among accepted chips the first matching test decides, and an unlisted chip keeps
                // 5120. Examples: Chip_MBI5050 gives 1302 + 96 + 2 = 1400, Chip_MBI5052 gives 356
                // * 2 + 2 + 2 = 716, Chip_MBI5153 gives 320 + 2 + 2 = 324 and Chip_ICN2053 gives
                // 186 * 2 + 2 + 2 = 376.
                if (Chip_Type == ChipType.Chip_MBI5042
                    || Chip_Type == ChipType.Chip_MY9263
                    || Chip_Type == ChipType.Chip_SM16136
                    || Chip_Type == ChipType.Chip_MY9262
                    || Chip_Type == ChipType.Chip_MBI5030
                    || Chip_Type == ChipType.Chip_RFT3630
                    || Chip_Type == ChipType.Chip_MBI5040
                    || Chip_Type == ChipType.Chip_IT1505
                    || Chip_Type == ChipType.Chip_UCS9812
                    || Chip_Type == ChipType.Chip_MBI5042B
                    || Chip_Type == ChipType.Chip_MBI5043
                    || Chip_Type == ChipType.Chip_MBIA043
                    || Chip_Type == ChipType.Chip_SUM2028
                    || Chip_Type == ChipType.Chip_MBI5041B
                    || Chip_Type == ChipType.Chip_MBI5045
                    || Chip_Type == ChipType.Chip_MY9221
                    || Chip_Type == ChipType.Chip_TLS3001
                    || Chip_Type == ChipType.Chip_GW6205
                    || Chip_Type == ChipType.Chip_UCS1912
                    || Chip_Type == ChipType.Chip_GW6202B
                    || Chip_Type == ChipType.Chip_LS9960
                    || Chip_Type == ChipType.Chip_MY9231)
                {
                    TotalUnit = 2200;
                }
                else if (Chip_Type == ChipType.Chip_TLC5948A)
                {
                    TotalUnit = 200 * 2 + 2;   //无意义
                }
                else if (Chip_Type == ChipType.Chip_MBI5041Q)
                {
                    TotalUnit = 50 * 22;
                }
                else if (Chip_Type == ChipType.Chip_MBI5051B)
                {
                    TotalUnit = 1512 + 20 + 2;
                }
                else if (Chip_Type == ChipType.Chip_MBI5050
                        || Chip_Type == ChipType.Chip_MBI5051
                        || Chip_Type == ChipType.Chip_MY9268
                        || Chip_Type == ChipType.Chip_MBI5151)
                {
                    TotalUnit = 1302 + 96 + 2;
                }
                else if (Chip_Type == ChipType.Chip_SUM2030
                         || Chip_Type == ChipType.Chip_MBI5052
                         || Chip_Type == ChipType.Chip_SUM2130
                         || Chip_Type == ChipType.Chip_SM16158
                         || Chip_Type == ChipType.Chip_MY9266
                         || Chip_Type == ChipType.Chip_MY9366
                         || Chip_Type == ChipType.Chip_MY9269
                         || Chip_Type == ChipType.Chip_MBI5152
                )
                {
                    TotalUnit = 356 * 2 + 2 + 2;
                }
                else if (Chip_Type == ChipType.Chip_MBI5053
                        || Chip_Type == ChipType.Chip_TLC5958
                        || Chip_Type == ChipType.Chip_SUM2032
                        || Chip_Type == ChipType.Chip_MBI5252
                        || Chip_Type == ChipType.Chip_MBI5155
                        || Chip_Type == ChipType.Chip_MBI5153
                        || Chip_Type == ChipType.Chip_MBI5253
                        || Chip_Type == ChipType.Chip_MY9373
                        || Chip_Type == ChipType.Chip_SM16169S
                        || Chip_Type == ChipType.Chip_SM16159)
                {
                    TotalUnit = 320 + 2 + 2;
                }
                else if (Chip_Type == ChipType.Chip_MBI5253B)
                {
                    TotalUnit = 200 * 2 + 2;
                }
                else if (Chip_Type == ChipType.Chip_SCL8060)
                {
                    TotalUnit = 550;
                }
                else if (Chip_Type == ChipType.Chip_ICN2053
                         || Chip_Type == ChipType.Chip_ICN2050
                         || Chip_Type == ChipType.Chip_ICND2055
                         || Chip_Type == ChipType.Chip_ICN2065)
                {
                    TotalUnit = 186 * 2 + 2 + 2;
                }
                else if ((Chip_Type == ChipType.Chip_MBI5353 && ScreenDriveType != ScreenDriveType.DivideScreen_ReD_1516)
                         || Chip_Type == ChipType.Chip_MBI5354
                         || Chip_Type == ChipType.Chip_MY9348
                         || Chip_Type == ChipType.Chip_MY9748)
                {
                    // Chip_MBI5353 lands here only off DivideScreen_ReD_1516. On that drive type
                    // it skips this test and reaches the last branch of the chain, which gives
                    // 592.
                    TotalUnit = 200 * 2;
                }
                else if (Chip_Type == ChipType.Chip_SUM2032
                        || Chip_Type == ChipType.Chip_SUM2033
                        || Chip_Type == ChipType.Chip_SUM2131
                        || Chip_Type == ChipType.Chip_SUM2035
                        || Chip_Type == ChipType.Chip_SUM2135)
                {
                    // SUM-family chips not caught by an earlier list get 152 * 2 + 4 = 308.
                    TotalUnit = 152 * 2 + 4;
                }
                else if (Chip_Type == ChipType.Chip_MBI6030)
                {
                    // Chip_MBI6030 on DivideScreen_ReD_1516 is scaled from PWMGclkFreq: with three
                    // per chain 768 * 3 = 2304, with four 0x400 * 4 = 4096. On other drive types
                    // it keeps 5120.
                    if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_1516)
                    {
                        if (Max_ChipColorChain == 3)
                        {
                            TotalUnit = PWMGclkFreq * 3;
                        }
                        else if (Max_ChipColorChain == 4)
                        {
                            TotalUnit = PWMGclkFreq * 4;
                        }
                    }
                }
                else if (Chip_Type == ChipType.Chip_MBI6023)
                {
                    // Chip_MBI6023 on DivideScreen_ReD_1516 gets PWMGclkFreq + 7, for example 768
                    // + 7 = 775 with three per chain or 1024 + 7 = 1031 with four; elsewhere it
                    // keeps 5120.
                    if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_1516)
                    {
                        TotalUnit = PWMGclkFreq+7;
                    }
                }
                else if (Chip_Type == ChipType.Chip_MY9868A
                     || Chip_Type == ChipType.Chip_MY9862A
                     || Chip_Type == ChipType.Chip_SM16237
                     || Chip_Type == ChipType.Chip_SM16227
                     || Chip_Type == ChipType.Chip_SM16207S
                     || Chip_Type == ChipType.Chip_ICN2038A
                     || Chip_Type == ChipType.Chip_FM6126
                     || Chip_Type == ChipType.Chip_ICN2038S
                     || Chip_Type == ChipType.Chip_ICND2046
                     || Chip_Type == ChipType.Chip_ICND2047)
                {
                    TotalUnit = 93 + 93 + 2;  // 188 一级配置结束
                }
                else if (Chip_Type == ChipType.Chip_MBI5359)
                {
                    TotalUnit = 1168;   //一级配置时间
                }
                else if (Chip_Type == ChipType.Chip_MBI5353 
                    && ScreenDriveType == ScreenDriveType.DivideScreen_ReD_1516)
                {
                    TotalUnit = 592;   //一级配置时间
                }
            }
            // TotalUnitNum is stored before the TotalGclkUnitNumPerScan block, which derives two
            // of its cases from it.
            ScanBoardProp.TotalUnitNum = TotalUnit;
            // For Chip_LD1512, TotalUnitNum follows the shift count chosen above; a 16 by 32
            // normal module gives 4608 + 8 = 4616. This step must stay after the Chip_LD1512
            // ShiftUnitNum step.
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LD1512)
            {
                ScanBoardProp.TotalUnitNum = ScanBoardProp.ShiftUnitNum + 8;   //根据LD1512文档的定义
            }

            //LightTime与行刷新时间
            ScanBoardProp.LightTime = 31000;
            // LightTime defaults to 31000; the listed chips get 3525 and Chip_MBI5359 gets 1168,
            // the same figure as its TotalUnit.
            if (Chip_Type == ChipType.Chip_MY9868A
                 || Chip_Type == ChipType.Chip_MY9862A
                 || Chip_Type == ChipType.Chip_SM16237
                 || Chip_Type == ChipType.Chip_SM16227
                 || Chip_Type == ChipType.Chip_SM16207S
                 || Chip_Type == ChipType.Chip_ICN2038A
                 || Chip_Type == ChipType.Chip_FM6126
                 || Chip_Type == ChipType.Chip_ICN2038S
                 || Chip_Type == ChipType.Chip_ICND2046
                 || Chip_Type == ChipType.Chip_ICND2047)
            {
                ScanBoardProp.LightTime = 3525;
            }
            if (Chip_Type == ChipType.Chip_MBI5359)
            {
                ScanBoardProp.LightTime = 1168;
            }
            byte[] LightTimeBuffer = ConvertToBytes(ScanBoardProp.LightTime, 2);

            // DclkUnitCycle defaults to 10, and Chip_SCL8060 gets 25 in its own test. The else-if
            // chain then sets fixed cycles, for example Chip_UCS9812 60 * 2 = 120, Chip_TLS3001 50
            // * 2 = 100, Chip_MBI6023 20 * 2 = 40 and Chip_GW6202B 128.
            ScanBoardProp.DclkUnitCycle = 10;  //独立模块时钟周期
            if (Chip_Type == ChipType.Chip_SCL8060)
            {
                ScanBoardProp.DclkUnitCycle = 25;
            }
            if (Chip_Type == ChipType.Chip_UCS9812)
            {
                ScanBoardProp.DclkUnitCycle = 60 * 2;
            }
            else if (Chip_Type == ChipType.Chip_MY9221 || Chip_Type == ChipType.Chip_MY9231)
            {
                ScanBoardProp.DclkUnitCycle = 20;
            }
            else if (Chip_Type == ChipType.Chip_MBI6030)
            {
                ScanBoardProp.DclkUnitCycle = 20;
            }
            else if (Chip_Type == ChipType.Chip_TLS3001)
            {
                ScanBoardProp.DclkUnitCycle = 50 * 2;
            }
            else if (Chip_Type == ChipType.Chip_MBI6023)
            {
                ScanBoardProp.DclkUnitCycle = 20 * 2;
            }
            else if (Chip_Type == ChipType.Chip_GW6202B
                     || Chip_Type == ChipType.Chip_UCS1912
                     || Chip_Type == ChipType.Chip_GW6205)
            {
                ScanBoardProp.DclkUnitCycle = 128;
            }

            // DclkPhase defaults to 2 and DclkHigh to 5. Chip_SCL8060 uses 10 and 12, and
            // Chip_MBI6023 uses DclkHigh 20.
            ScanBoardProp.DclkPhase = 2;  //DCLK相位
            if (Chip_Type == ChipType.Chip_SCL8060)
            {
                ScanBoardProp.DclkPhase = 10;
            }

            ScanBoardProp.DclkHigh=5;   //DCLK高电平持续时间
            if (Chip_Type == ChipType.Chip_SCL8060)
            {
                ScanBoardProp.DclkHigh = 12;
            }
            else if (Chip_Type == ChipType.Chip_MBI6023)
            {
                ScanBoardProp.DclkHigh = 20;
            }

            ScanBoardProp.GCLKRate = 10;    //GCLK 频率,去掉工业屏的判断不然GCLK最低只9M了。
            // GCLKRate is 10 by default, 32 for Chip_SCL8060, 5 for the listed chips and 0 for
            // Chip_MBI6030 and Chip_MBI6023. The Chip_SM16359 DhT copy near the top ran before
            // this reset.
            if (Chip_Type == ChipType.Chip_SCL8060)
            {
                ScanBoardProp.GCLKRate = 32;  //32M
            }
            else if (Chip_Type == ChipType.Chip_MY9221 || Chip_Type == ChipType.Chip_MY9231
                    || Chip_Type == ChipType.Chip_GW6202B
                    || Chip_Type == ChipType.Chip_GW6205
                    || Chip_Type == ChipType.Chip_UCS1912
                    || Chip_Type == ChipType.Chip_LD1512 || Chip_Type == ChipType.Chip_TLS3001)
            {
                ScanBoardProp.GCLKRate = 5;
            }
            else if (Chip_Type == ChipType.Chip_MBI6030 || Chip_Type == ChipType.Chip_MBI6023)
            {
                ScanBoardProp.GCLKRate = 0;
            }

            ScanBoardProp.GCLKPhase = 5;  //GCLK和DCLK的时间间隔，单位为20ns
            // Phase and duty follow the same pattern: 5 by default, 16 for Chip_SCL8060, and for
            // Chip_LS9929 the PositiveScan and NegetiveScan values of _ls9929Sepcial, each cast to
            // byte.
            if (Chip_Type == ChipType.Chip_SCL8060)
            {
                ScanBoardProp.GCLKPhase = 16; 
            }
            else if (Chip_Type == ChipType.Chip_LS9929)
            {
                ScanBoardProp.GCLKPhase = (byte)_ls9929Sepcial.ls9929Data.PositiveScan;    //使用9929特有独立配置值
            }
            ScanBoardProp.GCLKDuty = 5;   //GCLK高电平持续时间
            if (Chip_Type == ChipType.Chip_SCL8060)
            {
                ScanBoardProp.GCLKDuty = 16;
            }
            else if (Chip_Type == ChipType.Chip_LS9929)
            {
                ScanBoardProp.GCLKDuty = (byte)_ls9929Sepcial.ls9929Data.NegetiveScan;    //使用9929特有独立配置值
            }
            ScanBoardProp.SubFields = 1;    //设置子场的个数
            // SubFields is set in two passes, and where both match the second pass wins.
            // Chip_MY9862A gets 32 in the first pass and 16 in the second; Chip_ICN2053 gets 8,
            // Chip_MY9348 2, Chip_MBI5253B 2 and Chip_MBI5354 8, and a chip in no list keeps 1.
            if (Chip_Type == ChipType.Chip_MY9868
                 || Chip_Type == ChipType.Chip_MY9862
                 || Chip_Type == ChipType.Chip_SM16207S
                 || Chip_Type == ChipType.Chip_ICN2038
                 || Chip_Type == ChipType.Chip_MY9868A
                 || Chip_Type == ChipType.Chip_SUM2117
                 || Chip_Type == ChipType.Chip_SUM2017TD
                 || Chip_Type == ChipType.Chip_MY9862A
                 || Chip_Type == ChipType.Chip_SM16237
                 || Chip_Type == ChipType.Chip_SM16227
                 || Chip_Type == ChipType.Chip_MY9866
                 || Chip_Type == ChipType.Chip_MY9866_Common
                 || Chip_Type == ChipType.Chip_ICN2038A
                 || Chip_Type == ChipType.Chip_FM6182
                 || Chip_Type == ChipType.Chip_FM6126
                 || Chip_Type == ChipType.Chip_ICN2038S
                 || Chip_Type == ChipType.Chip_ICND2046
                 || Chip_Type == ChipType.Chip_ICND2047)
            {
                ScanBoardProp.SubFields = 32;
            }
            else if (Chip_Type == ChipType.Chip_ICN2053
                     || Chip_Type == ChipType.Chip_SM16169S
                     || Chip_Type == ChipType.Chip_ICND2055
                     || Chip_Type == ChipType.Chip_ICN2065
                     || Chip_Type == ChipType.Chip_ICN2050
                     || Chip_Type == ChipType.Chip_SM16359)
            {
                ScanBoardProp.SubFields = 8;
            }
            else if (Chip_Type == ChipType.Chip_MY9348
                     || Chip_Type == ChipType.Chip_SM16159
                     || Chip_Type == ChipType.Chip_MY9748)
            {
                ScanBoardProp.SubFields = 2;
            }

            if (Chip_Type == ChipType.Chip_MY9862A
                || Chip_Type == ChipType.Chip_MY9868A
                || Chip_Type == ChipType.Chip_ICN2038A
                 || Chip_Type == ChipType.Chip_ICN2038S
                 || Chip_Type == ChipType.Chip_ICND2046
                 || Chip_Type == ChipType.Chip_ICND2047
                 || Chip_Type == ChipType.Chip_FM6126
                 || Chip_Type == ChipType.Chip_SM16207S
                 || Chip_Type == ChipType.Chip_SM16227
                 || Chip_Type == ChipType.Chip_SM16237)
            {
                ScanBoardProp.SubFields = 16;
            }
            else if (Chip_Type == ChipType.Chip_MBI5253B)
            {
                ScanBoardProp.SubFields = 2;
            }
            else if (Chip_Type == ChipType.Chip_LS9929)
            {
                ScanBoardProp.SubFields = _ls9929Sepcial.ls9929Data.SubFrameNum ;       //使用9929特有独立配置值
            }
            //2014-10-28增加5354芯片的子场配置（由单色可配）
            else if (Chip_Type == ChipType.Chip_MBI5354)
            {
                ScanBoardProp.SubFields = 8;
            }

            //SubFieldPart
            Array.Clear(ScanBoardProp.SubFieldPart, 0, ScanBoardProp.SubFieldPart.Length);
            // SubFieldPart has just been cleared, so any entry not written stays 0. Listed chips
            // that IsPWMChip rejects get 0x02 in every entry, other rejected chips only in entry
            // 0, and accepted chips get 0x10 in entry 0 only.
            if (!ChipInherentProperty.IsPWMChip(Chip_Type))
            {//非逐点刷新
                if (Chip_Type == ChipType.Chip_ICN2038A
                    || Chip_Type == ChipType.Chip_ICN2038S
                    || Chip_Type == ChipType.Chip_ICND2046
                    || Chip_Type == ChipType.Chip_ICND2047
                    || Chip_Type == ChipType.Chip_FM6126
                    || Chip_Type == ChipType.Chip_MY9866
                    || Chip_Type == ChipType.Chip_MY9866_Common
                    || Chip_Type == ChipType.Chip_MY9862A
                    || Chip_Type == ChipType.Chip_SM16237
                    || Chip_Type == ChipType.Chip_SM16227
                    || Chip_Type == ChipType.Chip_SUM2117
                    || Chip_Type == ChipType.Chip_FM6182
                    || Chip_Type == ChipType.Chip_SUM2017TD
                    || Chip_Type==ChipType.Chip_MY9868A
                    )
                {
                    for (int IndexValue = 0; IndexValue < ScanBoardProp.SubFieldPart.Length; ++IndexValue)
                    {
                        ScanBoardProp.SubFieldPart[IndexValue] = 0x02;
                    }
                }
                else
                {
                    ScanBoardProp.SubFieldPart[0] = 0x02;
                }
            }
            else
            {//逐点刷新
                ScanBoardProp.SubFieldPart[0] = 0x10;
            }

            // This runs after the branches above and overwrites every SubFieldPart entry for
            // Chip_LS9929 with BitsNum from _ls9929Sepcial.
            if (Chip_Type == ChipType.Chip_LS9929)
            {
                for (int i = 0; i < ScanBoardProp.SubFieldPart.Length; ++i)
                {
                    ScanBoardProp.SubFieldPart[i] = (byte)_ls9929Sepcial.ls9929Data.BitsNum;    //使用9929特有独立配置值
                }
            }

            //一次屏体所有驱动芯片行片选信号设置(0 -- 可选) 1(默认)--不可选
            int RowsCtrlByDataGroupLength = ScanBoardProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            //初始化
            Array.Clear(ScanBoardProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, RowsCtrlByDataGroupLength);
            // Every entry of RowsCtrlByDataGroup, whatever the array's length, becomes 0x10, or
            // 0x20 for Chip_MBI5253B.
            for (int IndexValue = 0; IndexValue < RowsCtrlByDataGroupLength; ++IndexValue)
            {
                ScanBoardProp.StandardLedModuleProp.RowsCtrlByDataGroup[IndexValue] = 0X10;
                if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
                {
                    ScanBoardProp.StandardLedModuleProp.RowsCtrlByDataGroup[IndexValue] = 0X20;
                }
            }

            //一次屏体所有驱动芯片全局灰度刷新时钟个数，其中MBI5353需要其他设计
            UInt16 TotalGclkUnitNumPerScan=4096; //物理数据组一次屏体内行扫周期的最大GCLK时钟数量
            // For TotalGclkUnitNumPerScan the first matching list decides, with 4096 for an
            // unlisted chip. Example: Chip_MBI5050 gives 1028, Chip_MY9268 gives 516,
            // Chip_MBI5051B gives 1032, Chip_SUM2030 gives 1080, Chip_SCL8060 gives 2052 and
            // Chip_ICN2053 gives 147.
            if(Chip_Type==ChipType.Chip_MBI5050
                || Chip_Type ==ChipType.Chip_MBI5051
                || Chip_Type == ChipType.Chip_MBI5052
                || Chip_Type == ChipType.Chip_SM16158
                || Chip_Type == ChipType.Chip_MBI5053
                || Chip_Type == ChipType.Chip_MBI5152
                || Chip_Type == ChipType.Chip_MBI5151
                )
            {
                TotalGclkUnitNumPerScan = 1028;
            }
            else if (Chip_Type == ChipType.Chip_MY9268
                     || Chip_Type == ChipType.Chip_MY9266
                     || Chip_Type == ChipType.Chip_MY9366
                     || Chip_Type == ChipType.Chip_MY9269
                     || Chip_Type == ChipType.Chip_SM16169S
                     || Chip_Type == ChipType.Chip_MBI5153
                     || Chip_Type == ChipType.Chip_MY9373
                     || Chip_Type == ChipType.Chip_MBI5252
                     || Chip_Type == ChipType.Chip_MBI5155)
            {
                TotalGclkUnitNumPerScan = 516;     //有特殊配置bit
            }
            else if (Chip_Type == ChipType.Chip_MBI5051B)
            {
                TotalGclkUnitNumPerScan = 1032;
            }
            else if (Chip_Type == ChipType.Chip_SUM2030
                     || Chip_Type == ChipType.Chip_SUM2130
                     || Chip_Type == ChipType.Chip_SUM2033
                     || Chip_Type == ChipType.Chip_SUM2131
                     || Chip_Type == ChipType.Chip_SUM2035
                     || Chip_Type == ChipType.Chip_SUM2135
                     || Chip_Type == ChipType.Chip_SUM2032)
            {
                TotalGclkUnitNumPerScan = 1080;
            }
            else if (Chip_Type == ChipType.Chip_SCL8060)
            {
                TotalGclkUnitNumPerScan = 2052;
            }
            else if (Chip_Type == ChipType.Chip_MBI5153
                     || Chip_Type == ChipType.Chip_MBI5252
                     || Chip_Type == ChipType.Chip_SM16159
                     || Chip_Type == ChipType.Chip_MBI5359
                     || Chip_Type == ChipType.Chip_MBI5253)
            {
                TotalGclkUnitNumPerScan = 516;     //有特殊配置bit
            }
            else if (Chip_Type == ChipType.Chip_MBI5253B)
            {
                TotalGclkUnitNumPerScan = 149;
            }
            else if (Chip_Type == ChipType.Chip_ICN2053
                     || Chip_Type == ChipType.Chip_ICND2055
                     || Chip_Type == ChipType.Chip_ICN2065
                     || Chip_Type == ChipType.Chip_ICN2050)
            {
                TotalGclkUnitNumPerScan = 147;
            }
            else if (Chip_Type == ChipType.Chip_MBI5155)
            {
                TotalGclkUnitNumPerScan = 516;
            }
            else if (Chip_Type == ChipType.Chip_MBI5353
                     || Chip_Type == ChipType.Chip_MBI5354
                     || Chip_Type == ChipType.Chip_MY9348
                     || Chip_Type == ChipType.Chip_MY9748)
            {
                TotalGclkUnitNumPerScan = 1264;
            }
            else if (Chip_Type == ChipType.Chip_MY9868 ||
                Chip_Type == ChipType.Chip_MY9862 ||
                Chip_Type == ChipType.Chip_SM16207S ||
                Chip_Type == ChipType.Chip_ICN2038 ||
                Chip_Type == ChipType.Chip_SUM2117
                || Chip_Type == ChipType.Chip_FM6182
                || Chip_Type == ChipType.Chip_SUM2017TD
                || Chip_Type == ChipType.Chip_SM16227
                || Chip_Type == ChipType.Chip_MY9866
                || Chip_Type == ChipType.Chip_MY9866_Common
                || Chip_Type == ChipType.Chip_SM16237)
            {
                TotalGclkUnitNumPerScan = 3196 -1;   //3196没BadPoint  3195一级配置
            }
            else if (Chip_Type == ChipType.Chip_TLC5958)
            {
                TotalGclkUnitNumPerScan = 256 + 1;     //有特殊配置bit
            }
            else if (Chip_Type == ChipType.Chip_MY9862A
                     || Chip_Type == ChipType.Chip_MY9868A
                     || Chip_Type == ChipType.Chip_ICN2038A)
            {
                // For these chips the value comes from TotalUnitNum set above, so this block must
                // stay after it; with TotalUnitNum at 188 the result is 186.
                TotalGclkUnitNumPerScan = (UInt16)(ScanBoardProp.TotalUnitNum - 2);
            }
            else if (Chip_Type == ChipType.Chip_ICN2038S
                     || Chip_Type == ChipType.Chip_ICND2046
                     || Chip_Type == ChipType.Chip_FM6126
                     || Chip_Type == ChipType.Chip_ICND2047)
            {
                // These four chips subtract 5 instead of 2, so a TotalUnitNum of 188 gives 183.
                TotalGclkUnitNumPerScan = (UInt16)(ScanBoardProp.TotalUnitNum - 5);
            }
            else
            {
                TotalGclkUnitNumPerScan = 4096;
            }
            // Stored only once every case, including the two derived from TotalUnitNum, has been
            // resolved.
            ScanBoardProp.TotalGclkUnitNumPerScan = TotalGclkUnitNumPerScan;

            //数据一级配置锁存值(给驱动芯片发数据提前锁存值) 注意：PRC2602  DM134芯片没有锁存（内部无级联）
            if (Chip_Type == ChipType.Chip_FM6126)
            {
                ScanBoardProp.LatDelay = 8;
            }
            else
            {
                ScanBoardProp.LatDelay = 0;
            }
            // Calibration is disabled and the coefficient source reset on every call, whatever
            // chip is chosen.
            ScanBoardProp.IsEnableCalibration = (false);  //补偿系数使能
            ScanBoardProp.CoefSourceType = CoefficientSourceType.CST_DeviceCode;  //亮度补偿源
            UInt64 ABCDCode = 0xFEDCBA9876543210;   //定义每一行对应的扫描码(DExtendMode = false)
            // Decode_138_LessIO uses its own fixed ABCD code; either value is expanded into
            // ScanABCDCode by CustomTransform.IntToABCDCode, which fills it by ref.
            if (ScanBoardProp.StandardLedModuleProp.DecType == DecodeType.Decode_138_LessIO)
            {
                ABCDCode = 0x7BDE7BDE7BDE7BDE;     //定义每一行对应的扫描码(DExtendMode = false)
            }
            CustomTransform.IntToABCDCode(ABCDCode, ref ScanBoardProp.StandardLedModuleProp.ScanABCDCode);
            // NewScanABCDCode is replaced by a new zeroed array of MaxValue.MAX_SCAN_NEW bytes.
            // The loop writes entry i = i for every i below the numeric value of the final
            // ScanType, and later entries stay 0. That numeric value must not exceed MAX_SCAN_NEW,
            // or the write throws IndexOutOfRangeException.
            ScanBoardProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int IndexProp = 0; IndexProp < (int)(ScanBoardProp.StandardLedModuleProp.ScanType); ++IndexProp)
            {
                ScanBoardProp.StandardLedModuleProp.NewScanABCDCode[IndexProp] = (byte)(IndexProp);     //此方式在兼容旧方式
            }

            byte Codevalue = 0XE4;  //RGB   54-代表顺序必须按照R->G->B
            // RGBCode, and SerialRGBCode further down, are filled by CustomTransform.ByteToRGBCode
            // from fixed bytes passed by value.
            CustomTransform.ByteToRGBCode(Codevalue, ref ScanBoardProp.StandardLedModuleProp.RGBCode);

            //简易配置参数(Gain值预设)
            ModuleAutoSetting.ChipInfo.GetDefaultGain(out int DefaultRGBGain, out int DefaultVRedGain,out float DefaultGamma);
            // GetDefaultGain gives the default step, then that step's register value; the four gains take the register value.
            ScanBoardProp.RedGain = DefaultVRedGain;
            // All four channel gains start from the same DefaultVRedGain. Several chip blocks near
            // the end replace the red, green and blue gains, for example Chip_MBI5359 with 0x7F
            // and Chip_GW6808 with 120, while VRedGain always keeps this default.
            ScanBoardProp.GreenGain = DefaultVRedGain;
            ScanBoardProp.BlueGain = DefaultVRedGain;
            ScanBoardProp.VRedGain = DefaultVRedGain;

            // Symmetrical output is turned off on every call.
            ScanBoardProp.IsSymmetricalOutputMode = (false);
            // Entries whose index is a multiple of 5 get 0x7FF (2047) and all others get 0. In a
            // 16-entry array that is entries 0, 5, 10 and 15, the diagonal of a 4 by 4 row-major
            // matrix.
            for (int IndexProp = 0; IndexProp < ScanBoardProp.ColorMatrix.Length; ++IndexProp)
            {  //增益度色域的算法文档修改过来的 
                if (IndexProp % 5 == 0) //中间矩阵的对角线上的值默认为1 
                {
                    ScanBoardProp.ColorMatrix[IndexProp] = 0X7ff;   //2047---2012-07-18芯片数据手册确定（11bit）
                }
                else
                {  //其他为零 
                    ScanBoardProp.ColorMatrix[IndexProp] = 0;
                }
            }

            // The no-correction thresholds are 0 and the attenuations 0x75B (1883) for all four
            // color channels, reusing one local for both steps.
            UInt16 PropValue = 0;
            ScanBoardProp.RedNoCorrectionThreshold = PropValue;
            ScanBoardProp.GreenNoCorrectionThreshold = PropValue;
            ScanBoardProp.BlueNoCorrectionThreshold = PropValue;
            ScanBoardProp.VirRedNoCorrectionThreshold = PropValue;

            PropValue = 0X75B;
            ScanBoardProp.RedNoCorrectionAttenuation = PropValue;
            ScanBoardProp.GreenNoCorrectionAttenuation = PropValue;
            ScanBoardProp.BlueNoCorrectionAttenuation = PropValue;
            ScanBoardProp.VirRedNoCorrectionAttenuation = PropValue;

            //Remark:与9806之前的结构理论上存在差异，等于9806+1之间至2847不需要加1处理
            ScanBoardProp.CtrlEndPoint = 0X18;
            // CtrlEndPoint is set to 0x18 here on every call. Chip_MY9866, Chip_MY9866_Common and
            // Chip_SM16359 get 0x14, and Chip_ICND2055 and Chip_ICN2065 get 10 in their blocks
            // below.
            if (Chip_Type == ChipType.Chip_MY9348
                || Chip_Type == ChipType.Chip_MY9748)
            {
                ScanBoardProp.CtrlEndPoint = 0X18;
            }
            else if (Chip_Type == ChipType.Chip_MY9866
                     || Chip_Type == ChipType.Chip_MY9866_Common
                     || Chip_Type == ChipType.Chip_SM16359)
            {
                ScanBoardProp.CtrlEndPoint = 0X14;
            }

            ScanBoardProp.LowGrayCompensation = 0x00;
            ScanBoardProp.LowGrayQuery = LowGrayQueryMode.LowGrayQuery_Disable;  //低灰查询机制
            // GrayRealize is read as ScanBoardProp holds it on entry. When it is
            // GRT_PhotographingGray and the chip supports photograph mode, it switches to
            // GRT_BrightNessWay and IsEnableTranCntNum is turned off; otherwise both keep their
            // earlier values.
            if ((ChipInherentProperty.IsSupportPhotographMode(ScanBoardProp.StandardLedModuleProp.DriverChipType))
                 && (ScanBoardProp.GrayRealize == GrayRealizeType.GRT_PhotographingGray))
            {
                ScanBoardProp.IsEnableTranCntNum = false;
                ScanBoardProp.GrayRealize = GrayRealizeType.GRT_BrightNessWay;

            }
            

            // Address extension, twenty-group mode and group swapping are turned off.
            ScanBoardProp.AddrExtend = 0X00;
            ScanBoardProp.TwentyDataGroupEnable = false;
            ScanBoardProp.GroupSwapEnable = false;
            // GroupSwapInfo becomes the identity map, with entry i holding i cast to byte.
            for (int IndexValue = 0; IndexValue < ScanBoardProp.GroupSwapInfo.Length; ++IndexValue)
            {
                ScanBoardProp.GroupSwapInfo[IndexValue] = (byte)(IndexValue);
            }

            ScanBoardProp.StandardLedModuleProp.SerialColorNum = Max_ChipColorChain;     //单根数据线串行RGB芯片数
            ScanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor = Max_ChipNumPerChain;   //单根数据线单颜色串行点数
            // Chip_GW6205 and Chip_LD1512 replace the per-chain count from GetModuleDriveType with
            // 12, and Chip_GW6202B replaces it with 8.
            if (Chip_Type == ChipType.Chip_GW6205 || Chip_Type == ChipType.Chip_LD1512)
            {
                ScanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor = 12;
            }
            else if (Chip_Type == ChipType.Chip_GW6202B)
            {
                ScanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor = 8;
            }
            CustomTransform.ByteToRGBCode(0X06, ref ScanBoardProp.StandardLedModuleProp.SerialRGBCode);
           
            // On DivideScreen_ReD_1516, LogicalShiftUnitNum comes from a chip table: 512 for chips
            // that IsPWMChip rejects and for accepted chips in no list, and for example 256 for
            // Chip_MBI5042, 320 for Chip_MBI5050 and 160 for Chip_MBI5052.
            if (ScreenDriveType == ScreenDriveType.DivideScreen_ReD_1516)
            {
                int ShoftValue = 512;
                if (!ChipInherentProperty.IsPWMChip(Chip_Type))
                {
                    ShoftValue = 512;
                }
                else if (Chip_Type == ChipType.Chip_MBI5042
                        || Chip_Type == ChipType.Chip_MY9263
                        || Chip_Type == ChipType.Chip_SM16136
                        || Chip_Type == ChipType.Chip_MY9262
                        || Chip_Type == ChipType.Chip_MBI5030
                        || Chip_Type == ChipType.Chip_RFT3630
                        || Chip_Type == ChipType.Chip_MBI5040
                        || Chip_Type == ChipType.Chip_IT1505
                        || Chip_Type == ChipType.Chip_TLC5948A
                        || Chip_Type == ChipType.Chip_UCS9812
                        || Chip_Type == ChipType.Chip_MBI5042B
                         || Chip_Type == ChipType.Chip_MBI5043
                        || Chip_Type == ChipType.Chip_MBIA043
                        || Chip_Type == ChipType.Chip_SUM2028
                         || Chip_Type == ChipType.Chip_MBI5041B
                          || Chip_Type == ChipType.Chip_MBI5041Q
                            || Chip_Type == ChipType.Chip_MBI5045
                             || Chip_Type == ChipType.Chip_MY9221
                             || Chip_Type == ChipType.Chip_TLS3001
                             || Chip_Type == ChipType.Chip_GW6205
                             || Chip_Type == ChipType.Chip_UCS1912
                             || Chip_Type == ChipType.Chip_LD1512
                             || Chip_Type == ChipType.Chip_GW6202B
                             || Chip_Type == ChipType.Chip_LS9960
                             || Chip_Type == ChipType.Chip_MY9231)
                {
                    ShoftValue = 256;
                }
                else if (Chip_Type == ChipType.Chip_MBI5050
                                      || Chip_Type == ChipType.Chip_MBI5051
                                      || Chip_Type == ChipType.Chip_MBI5151)
                {
                    ShoftValue = 320;
                }
                else if (Chip_Type == ChipType.Chip_MBI5052
                                      || Chip_Type == ChipType.Chip_SM16158
                                      || Chip_Type == ChipType.Chip_SUM2030
                                      || Chip_Type == ChipType.Chip_SUM2130
                                      || Chip_Type == ChipType.Chip_MBI5152)
                {
                    ShoftValue = 160;
                }
                else if (Chip_Type == ChipType.Chip_MBI5354
                              || Chip_Type == ChipType.Chip_MY9348
                                || Chip_Type == ChipType.Chip_MY9748)
                {
                    ShoftValue = 128;
                }
                else if (Chip_Type == ChipType.Chip_MBI5353)
                {
                    ShoftValue = 192;
                }else if (Chip_Type == ChipType.Chip_MY9866
                                                    || Chip_Type == ChipType.Chip_MY9866_Common)
                {
                    ShoftValue = 96;   
                }

                ScanBoardProp.LogicalShiftUnitNum = ShoftValue;
                // Chip_LS9929 on DivideScreen_ReD_1516 replaces the table value with ShiftUnitNum
                // / 3 in integer division, so 4096 / 3 = 1365.
                if (Chip_Type == ChipType.Chip_LS9929)
                {
                    ScanBoardProp.LogicalShiftUnitNum = ScanBoardProp.ShiftUnitNum / 3; //使用PC掉，所以只需除以3
                }
            }
            else
            {
                // On any other drive type the logical count copies ShiftUnitNum, which is why this
                // block must follow both the ShiftUnitNum step and the Chip_LD1512 override.
                ScanBoardProp.LogicalShiftUnitNum = ScanBoardProp.ShiftUnitNum;
            }

            //旋转角度
            ScanBoardProp.CabinetRotateAngle = RotateAngle.Rotate_no;

            // IsClearGhost is set true for the first list and false for the second; any other chip
            // keeps the value ScanBoardProp already held.
            if (Chip_Type == ChipType.Chip_SUM2028
                || Chip_Type == ChipType.Chip_MBI5125
                || Chip_Type == ChipType.Chip_MBI5124
                || Chip_Type == ChipType.Chip_MBI5155
                || Chip_Type == ChipType.Chip_SM16158
                || Chip_Type == ChipType.Chip_MBI5266
                || Chip_Type == ChipType.Chip_SM16027
                || Chip_Type == ChipType.Chip_MBI5166
                || Chip_Type == ChipType.Chip_MBI5125A
                || Chip_Type == ChipType.Chip_MBI5124A
                || Chip_Type == ChipType.Chip_SM16017S
                )
            {
                ScanBoardProp.IsClearGhost = true;
            }
            else if (Chip_Type == ChipType.Chip_SUM2030
                    || Chip_Type == ChipType.Chip_SUM2130
                    || Chip_Type == ChipType.Chip_SUM2033
                    || Chip_Type == ChipType.Chip_SUM2035
                    )
            {
                ScanBoardProp.IsClearGhost = false;
            }
            // Only these three chips reset IsLowAshOptimization, and it is never set true here.
            if (Chip_Type == ChipType.Chip_MBI5042B
                || Chip_Type == ChipType.Chip_MBI5045
                || Chip_Type == ChipType.Chip_LS9960
                )
            {
                ScanBoardProp.IsLowAshOptimization = false;
            }
            // Mbi5166GrayEnhanced is set on every call: true for the listed chips and false
            // otherwise.
            if (Chip_Type == ChipType.Chip_MBI5166
                || Chip_Type == ChipType.Chip_MBI5124A
                || Chip_Type == ChipType.Chip_MBI5125A
                || Chip_Type == ChipType.Chip_SM16017S
                || Chip_Type == ChipType.Chip_MBI5266
                )
            {
                ScanBoardProp.Mbi5166GrayEnhanced = true;   //增强模式
            }
            else
            {
                ScanBoardProp.Mbi5166GrayEnhanced = false;
            }
            ScanBoardProp.IsOpen5958Exchange = false;

            // LowGrayCompensation was reset to 0 above. Chip_MBI5124 and Chip_MBI5125 set 0x01
            // here, and the Chip_ICN2038S and Chip_MY9866 blocks below set 0x03.
            if (Chip_Type == ChipType.Chip_MBI5124 || Chip_Type == ChipType.Chip_MBI5125)
            {
                ScanBoardProp.LowGrayCompensation = 0x01;   //新光源减少低灰边缘
            }

            ScanBoardProp.OperatingMode = ChipOperatingMode.Reset;    //芯片工作模式，只针对5046有用
            ScanBoardProp.EliminateMode = 0X00;       //切灰或者漏灰处理，可针对5046,5958以及后续芯片都有用
            // The default line scan time of 5 is raised to 15 by the Chip_SM16237 and Chip_SM16227
            // blocks.
            ScanBoardProp.LineScanTime = 5;     // ms

            ScanBoardProp.EliminatePotential = 0x00;    //防白边色域
            // DecType now holds the GetDecodeType value, so these tests see the same decode type
            // as the local DecodeType. Decode_1512 alone sets EliminatePotential to 12.
            if (ScanBoardProp.StandardLedModuleProp.DecType == DecodeType.Decode_1929)
            {
                ScanBoardProp.EliminateMode = 0x01;
            }
            else if (ScanBoardProp.StandardLedModuleProp.DecType == DecodeType.Decode_1512)
            {
                ScanBoardProp.EliminatePotential = 12;
                ScanBoardProp.EliminateMode = 0x01;
            }

            //对于新的芯片，多的数据先存在相应芯片类型的GIR信息中
            ScanBoardProp.ShadowEliminationEnhancedEnable = false;     //露亮增强使能
            // These shadow, current and compensation settings are reset for every chip before the
            // per-chip blocks; the Chip_MBI5253B block turns low-ash compensation back on with
            // 0x40 values.
            ScanBoardProp.ShadowEliminationPotentialLevel = 0X05;      //消除电位等级(0~63)
            ScanBoardProp.CurrentRisingTime = ChipCfgCurrentRisingTime.OpenUpTime_35dclk;
            ScanBoardProp.CurrentRange = ChipCfgCurrentRange.Slow;
            ScanBoardProp.RedSpeedType = DriverCurrentSpeedType.Slow;
            ScanBoardProp.GreenSpeedType = DriverCurrentSpeedType.Slow;
            ScanBoardProp.BlueSpeedType = DriverCurrentSpeedType.Slow;
            ScanBoardProp.EnableEnhanceFirstScan = false;
            ScanBoardProp.FirstScanCompensation = 0x00;
            ScanBoardProp.OtherScanCompenscation = 0x00;
            ScanBoardProp.IsOpenLowAshCompensation = false;
            ScanBoardProp.LowAshCompensationOne = 0X00;
            ScanBoardProp.LowAshCompensationTwo = 0X00;
            // From here one else-if chain picks one block per chip. Most blocks build a fresh
            // extension object, set a few fields over its defaults, and pass it to CopyTo with
            // ScanBoardProp.ChipPropey cast by 'as'. That cast yields null when ChipPropey has
            // another type. Some blocks test the type first and skip the copy; blocks that reach a
            // sub-property such as RedProperty through the cast need ChipPropey to be that type,
            // or the access throws NullReferenceException.
            if (Chip_Type == ChipType.Chip_MBI5152 || Chip_Type == ChipType.Chip_MBI5151)
            {
                // Four per-channel objects are built, and only green and blue get
                // LowGrayCompensate1En true. The copy into the four channels runs only when
                // ChipPropey is a Chip5152RGBVExtendPropey.
                Chip5152ExtendProperty TempRedInfo = new Chip5152ExtendProperty();
                Chip5152ExtendProperty TempGreenInfo = new Chip5152ExtendProperty();
                Chip5152ExtendProperty TempBlueInfo = new Chip5152ExtendProperty();
                Chip5152ExtendProperty TempVRedInfo = new Chip5152ExtendProperty();
                //消低灰补偿配置1  针对RGB通道
                TempRedInfo.LowGrayCompensate1En = false;
                TempGreenInfo.LowGrayCompensate1En = true;
                TempBlueInfo.LowGrayCompensate1En = true;
                TempVRedInfo.LowGrayCompensate1En = false;

                if (ScanBoardProp.ChipPropey is Chip5152RGBVExtendPropey)
                {
                    TempRedInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5152RGBVExtendPropey).RedProperty);
                    TempGreenInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5152RGBVExtendPropey).GreenProperty);
                    TempBlueInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5152RGBVExtendPropey).BlueProperty);
                    TempVRedInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5152RGBVExtendPropey).VRedProperty);
                }
            }
            else if (Chip_Type == ChipType.Chip_SM16158)
            {
                // One object holds every color field for Chip_SM16158. Its green and blue low-ash
                // improvements differ (0x02 and 0x03), while the dim intervals are 0x01 for all
                // three colors.
                ChipSM16158ExtendProperty TempInfo = new ChipSM16158ExtendProperty();
                //在相应的颜色公共信息中
                TempInfo.GLowAshImprovement = 0x02;
                TempInfo.BLowAshImprovement = 0x03;
                TempInfo.GDimCompensation = 0x03;
                TempInfo.BDimCompensation = 0x03;
                TempInfo.RDimInterval = 0x01;
                TempInfo.GDimInterval = 0x01;
                TempInfo.BDimInterval = 0x01;
                TempInfo.GLowAshPitsImprove = 0x03;
                TempInfo.BLowAshPitsImprove = 0x03;
                //在相应的颜色公共信息中
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipSM16158ExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_MY9366)
            {
                // Chip_MY9366 copies the extension object's own defaults, with no field changed
                // before CopyTo.
                ChipMY9366ExtendProperty TempInfo = new ChipMY9366ExtendProperty();
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipMY9366ExtendProperty);
            }
            else if (Chip_Type==ChipType.Chip_SUM2033
                || Chip_Type==ChipType.Chip_SUM2131
                || Chip_Type == ChipType.Chip_SUM2035
                || Chip_Type == ChipType.Chip_SUM2135)
            {
                // This block is shared by Chip_SUM2033, Chip_SUM2131, Chip_SUM2035 and
                // Chip_SUM2135. The per-color settings match, the vanishing ratings differ by
                // color (15, 13, 5), and only the first register differs by chip: 0x6000 for
                // Chip_SUM2033 and Chip_SUM2035, 0x4000 for the other two.
                ChipSUM2033ExtendProperty TempInfo = new ChipSUM2033ExtendProperty();
                TempInfo.RedProperty.VanishingMode = 0X03;
                TempInfo.GreenProperty.VanishingMode = 0X03;
                TempInfo.BlueProperty.VanishingMode = 0X03;
                TempInfo.RedProperty.CurrentWork = true;
                TempInfo.GreenProperty.CurrentWork = true;
                TempInfo.BlueProperty.CurrentWork = true;
                TempInfo.RedProperty.CompensationMode = 0X03;
                TempInfo.GreenProperty.CompensationMode = 0X03;
                TempInfo.BlueProperty.CompensationMode = 0X03;
                TempInfo.RedProperty.CompensationLevel =0X01;
                TempInfo.GreenProperty.CompensationLevel =0X01;
                TempInfo.BlueProperty.CompensationLevel =0X01;
                TempInfo.RedVanishingRating =15;
                TempInfo.GreenVanishingRating =13;
                TempInfo.BlueVanishingRating =5;
                TempInfo.RedProperty.SystemRetainsSecond = 0X1001;
                TempInfo.GreenProperty.SystemRetainsSecond = 0X1001;
                TempInfo.BlueProperty.SystemRetainsSecond = 0X1001;
                TempInfo.RedProperty.SystemRetainsThird = 0X10;
                TempInfo.GreenProperty.SystemRetainsThird = 0X10;
                TempInfo.BlueProperty.SystemRetainsThird = 0X10;
                if (Chip_Type == ChipType.Chip_SUM2033
                    || Chip_Type == ChipType.Chip_SUM2035)
                {
                    TempInfo.RedRegValueConfigFirst = 0X6000;
                    TempInfo.GreenRegValueConfigFirst = 0X6000;
                    TempInfo.BlueRegValueConfigFirst = 0X6000;
                }
                else
                {
                    TempInfo.RedRegValueConfigFirst = 0X4000;
                    TempInfo.GreenRegValueConfigFirst = 0X4000;
                    TempInfo.BlueRegValueConfigFirst = 0X4000;
                }
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipSUM2033ExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_MBI5038)
            {
                // Thermal shutdown is enabled on all four channels. The four casts need ChipPropey
                // to be a ChipMBI5038RGBExtendProperty.
                ChipMBI5038ExtendProperty TempRedInfo = new ChipMBI5038ExtendProperty();
                ChipMBI5038ExtendProperty TempGreenInfo = new ChipMBI5038ExtendProperty();
                ChipMBI5038ExtendProperty TempBlueInfo = new ChipMBI5038ExtendProperty();
                ChipMBI5038ExtendProperty TempVirRedInfo = new ChipMBI5038ExtendProperty();
                TempRedInfo.ThermalShutdown = true;
                TempGreenInfo.ThermalShutdown = true;
                TempBlueInfo.ThermalShutdown = true;
                TempVirRedInfo.ThermalShutdown = true;
                TempRedInfo.CopyTo((ScanBoardProp.ChipPropey as ChipMBI5038RGBExtendProperty).RedProperty);
                TempGreenInfo.CopyTo((ScanBoardProp.ChipPropey as ChipMBI5038RGBExtendProperty).GreenProperty);
                TempBlueInfo.CopyTo((ScanBoardProp.ChipPropey as ChipMBI5038RGBExtendProperty).BlueProperty);
                TempVirRedInfo.CopyTo((ScanBoardProp.ChipPropey as ChipMBI5038RGBExtendProperty).VRedProperty);
            }
            else if (Chip_Type == ChipType.Chip_MY9231)
            {
                // Chip_MY9231 edits the existing ChipPropey in place instead of copying a fresh
                // object, so its other fields keep their earlier values. ChipPropey must be a
                // ChipMY9221ExtendProperty, or the field write throws NullReferenceException.
                ChipMY9221ExtendProperty TempExtendProp = ScanBoardProp.ChipPropey as ChipMY9221ExtendProperty;
                TempExtendProp.DriverSpeed =  DriverCurrentSpeedType.Normal;
                TempExtendProp.IsCurrentBreakUp = true;
            }
            else if (Chip_Type==ChipType.Chip_MBI5043)
            {
                // Chip_MBI5043 copies the extension object's defaults unchanged.
                Chip5043RGBVExtendPropey TempExtendProp=new Chip5043RGBVExtendPropey();
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as Chip5043RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_SUM2017T)
            {
                // Vanishing compensation is 4 for all three colors before the copy.
                ChipSUM2017TExtendProperty TempExtendProp = new ChipSUM2017TExtendProperty();
                TempExtendProp.RSetVanishingCompensation=4;
                TempExtendProp.GSetVanishingCompensation=4;
                TempExtendProp.BSetVanishingCompensation=4;
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipSUM2017TExtendProperty);
            }
            else if (Chip_Type==ChipType.Chip_ICN2038S
                    || Chip_Type==ChipType.Chip_ICND2046
                    || Chip_Type == ChipType.Chip_ICN2038S_Common
                    || Chip_Type==ChipType.Chip_ICND2047)
            {
                // This block is shared by the Chip_ICN2038S family and Chip_ICN2038S_Common.
                // Besides its own white-balance, gain-point and signal-select fields, it sets the
                // red, green and blue gains to 224 and LowGrayCompensation to 0x03, replacing the
                // earlier defaults; VRedGain is left unchanged.
                ChipICN2038SExtendProperty TempExtendProp = new ChipICN2038SExtendProperty();
                TempExtendProp.RWhiteBalance = 0X1F;
                TempExtendProp.GWhiteBalance = 0X1F;
                TempExtendProp.BWhiteBalance = 0X1F;

                ScanBoardProp.RedGain = 224;
                ScanBoardProp.GreenGain = 224;
                ScanBoardProp.BlueGain = 224;

                TempExtendProp.RGainPoint = 4;
                TempExtendProp.GGainPoint = 4;
                TempExtendProp.BGainPoint = 4;

                TempExtendProp.RBlankingSignalSelect = 0X00;
                TempExtendProp.GBlankingSignalSelect = 0X00;
                TempExtendProp.BBlankingSignalSelect = 0X00;
                TempExtendProp.REnableSignalSelect = false;
                TempExtendProp.GEnableSignalSelect = false;
                TempExtendProp.BEnableSignalSelect = false;
                TempExtendProp.ROESignalSelect = 0X00;
                TempExtendProp.GOESignalSelect = 0X00;
                TempExtendProp.SYVOTIXSignalSelect = 0X00;
                TempExtendProp.RAMSelect =1;
                TempExtendProp.GAMSelect = 1;
                TempExtendProp.BAMSelect = 1;
                TempExtendProp.RLATCHSelect = 1;
                TempExtendProp.GLATCHSelect = 1;
                TempExtendProp.BLATCHSelect = 1;

                ScanBoardProp.LowGrayCompensation = 0x03;

                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipICN2038SExtendProperty) ;
            }
            else if (Chip_Type == ChipType.Chip_FM6126)
            {
                ChipFM6126ExtendProperty TempInfo = new ChipFM6126ExtendProperty();
                // The copy runs only if ChipPropey already is a ChipFM6126ExtendProperty;
                // otherwise nothing is written and ChipPropey keeps its previous content.
                if (ScanBoardProp.ChipPropey is ChipFM6126ExtendProperty)
                {
                    TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipFM6126ExtendProperty);
                }
            }
            else if (Chip_Type == ChipType.Chip_MY9866 || Chip_Type == ChipType.Chip_MY9866_Common)
            {
                // Action speed, blanking and quick-open are 0 for every color. Gains become 0x3F
                // and LowGrayCompensation 0x03 before the copy.
                ChipMY9866ExtendProperty TempInfo = new ChipMY9866ExtendProperty();
                TempInfo.RActionSpeed = 0x00;
                TempInfo.GActionSpeed = 0x00;
                TempInfo.BActionSpeed = 0x00;
                TempInfo.RBlankingFunction = 0x00;
                TempInfo.GBlankingFunction = 0x00;
                TempInfo.BBlankingFunction = 0x00;
                TempInfo.RQuicklyOpenFunction = 0x00;
                TempInfo.GQuicklyOpenFunction = 0x00;
                TempInfo.BQuicklyOpenFunction = 0x00;

                ScanBoardProp.RedGain = 0X3F;
                ScanBoardProp.GreenGain = 0X3F;
                ScanBoardProp.BlueGain = 0X3F;

                ScanBoardProp.LowGrayCompensation = 0x03;

                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipMY9866ExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_FM6182)
            {
                // Each color gets the same three values, 0x0F, 0x01 and 0x01, before the copy.
                ChipFM6182RGBVExtendPropey TempInfo = new ChipFM6182RGBVExtendPropey();
                TempInfo.RedProperty.FirstCompsentionTwo = 0X0F;
                TempInfo.RedProperty.CurrentPoint = 0X01;
                TempInfo.RedProperty.OpenUpTime = 0X01;
                TempInfo.GreenProperty.FirstCompsentionTwo = 0X0F;
                TempInfo.GreenProperty.CurrentPoint = 0X01;
                TempInfo.GreenProperty.OpenUpTime = 0X01;
                TempInfo.BlueProperty.FirstCompsentionTwo = 0X0F;
                TempInfo.BlueProperty.CurrentPoint = 0X01;
                TempInfo.BlueProperty.OpenUpTime = 0X01;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipFM6182RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_SUM2117)
            {
                // Red differs from green and blue: compensation 0 against 5, and vanishing 4
                // against 7. The shared fields are set once.
                ChipSUM2117ExtendProperty TempExtendProp = new ChipSUM2117ExtendProperty();
                TempExtendProp.RSetVanishingCompensation = 0x00;
                TempExtendProp.GSetVanishingCompensation = 0x05;
                TempExtendProp.BSetVanishingCompensation = 0x05;
                TempExtendProp.RSetVanishing = 0x04;
                TempExtendProp.GSetVanishing = 0x07;
                TempExtendProp.BSetVanishing = 0x07;
                TempExtendProp.SetCurrentPosition = 0x01;
                TempExtendProp.InflectionCurrent = 0X00;
                TempExtendProp.SetDataInput = 0x01;
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipSUM2117ExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_SUM2017TD)
            {
                ChipSUM2017TDExtendProperty TempExtendProp = new ChipSUM2017TDExtendProperty();
                // Chip_SUM2017TD copies defaults unchanged.
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipSUM2017TDExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_TLC5929)
            {
                // IDMWorkTime 3 is the only field changed before the copy.
                ChipTLC5929ExtendProperty TempExtendProp=new ChipTLC5929ExtendProperty();
                TempExtendProp.IDMWorkTime=3;
               
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipTLC5929ExtendProperty);
            }
            else if (Chip_Type ==ChipType.Chip_MY9862
                     || Chip_Type == ChipType.Chip_MY9862A)
            {
                // Chip_MY9862 and Chip_MY9862A share a copy of the defaults, with no field
                // changed.
                ChipMY9862RGBExtendProperty TempExtendProp = new ChipMY9862RGBExtendProperty();
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipMY9862RGBExtendProperty);   
            }
            //电流, 常规25% ===>  按照 18%调节 ，如果查看输出异常，请改回25%
            // 硬件说调小是可以输出，调大了会冻屏。
            else if (Chip_Type == ChipType.Chip_SM16207S)
            {
                // The four first-register values depend on DriverTypePro. A value of 0x00 selects
                // 0xA041 for red and virtual red and 0xA5C3 for green and blue; any other
                // DriverTypePro writes 0x0000 to all four. Advanced mode is turned on in both
                // cases.
                ChipSM16207SExtendProperty TempExtendProp = new ChipSM16207SExtendProperty();
                TempExtendProp.RedRegValueConfigFirst =(UInt16) (ScanBoardProp.StandardLedModuleProp.DriverTypePro == 0x00 ? 0xA041 : 0x0000);
                TempExtendProp.GreenRegValueConfigFirst = (UInt16)(ScanBoardProp.StandardLedModuleProp.DriverTypePro == 0x00 ? 0xA5C3 : 0x0000);
                TempExtendProp.BlueRegValueConfigFirst = (UInt16)(ScanBoardProp.StandardLedModuleProp.DriverTypePro == 0x00 ? 0xA5C3 : 0x0000);
                TempExtendProp.VRedRegValueConfigFirst = (UInt16)(ScanBoardProp.StandardLedModuleProp.DriverTypePro == 0x00 ? 0xA041 : 0x0000);
                TempExtendProp.IsAdvancedMode = true;
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipSM16207SExtendProperty);
            }
            else if(Chip_Type == ChipType.Chip_SM16237 || Chip_Type == ChipType.Chip_SM16237P)
            {
                // Chip_SM16237 and Chip_SM16237P share this block. Red, green and blue gains are
                // 0x07, raised to 0x1F only for Chip_SM16237 with DriverTypePro 0x01, and
                // LineScanTime becomes 15.
                ChipSM16237ExtendProperty TempExtendProp = new ChipSM16237ExtendProperty();
                TempExtendProp.RedRegValueConfigFirst = 0xA041;
                //如果出现行偏移现象，考虑下面的配置
                TempExtendProp.GreenRegValueConfigFirst = 0xA6C5;
                TempExtendProp.BlueRegValueConfigFirst = 0xA6C5;
                TempExtendProp.RedRegValueConfigSecond = 0X2007;
                TempExtendProp.GreenRegValueConfigSecond = 0X2007;
                TempExtendProp.BlueRegValueConfigSecond = 0X2007;

                ScanBoardProp.LineScanTime = 15;    //配置只能大于3ms
                ScanBoardProp.RedGain = 0X07;   //无效配置，使用芯片内部自带简易设置
                ScanBoardProp.GreenGain = 0X07;
                ScanBoardProp.BlueGain = 0X07;
                if (Chip_Type == ChipType.Chip_SM16237 && ScanBoardProp.StandardLedModuleProp.DriverTypePro == 0x01)
                {
                    ScanBoardProp.RedGain = 0X1F;   //无效配置，使用芯片内部自带简易设置
                    ScanBoardProp.GreenGain = 0X1F;
                    ScanBoardProp.BlueGain = 0X1F;
                }
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipSM16237ExtendProperty);

            }
            else if (Chip_Type == ChipType.Chip_SM16227 || Chip_Type == ChipType.Chip_SM16227P)
            {
                // Chip_SM16227 and Chip_SM16227P take their own first-register values, advanced
                // mode on, LineScanTime 15 and gains 0x00.
                ChipSM16227ExtendProperty TempExtendProp = new ChipSM16227ExtendProperty();
                TempExtendProp.RedRegValueConfigFirst = 0x8000;
                //如果出现行偏移现象，考虑下面的配置
                TempExtendProp.GreenRegValueConfigFirst = 0x9500;
                TempExtendProp.BlueRegValueConfigFirst = 0x9500;

                TempExtendProp.IsAdvancedMode = true;

                ScanBoardProp.LineScanTime = 15;    //配置只能大于3ms
                ScanBoardProp.RedGain = 0X00;   //无效配置，使用芯片内部自带简易设置
                ScanBoardProp.GreenGain = 0X00;
                ScanBoardProp.BlueGain = 0X00;
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipSM16227ExtendProperty);

            }

            //2015-02-28--9373的初始化入口
            else if (Chip_Type == ChipType.Chip_MY9373)
            {
                // Chip_MY9373 copies the extension object's defaults unchanged.
                Chip9373ExtendPropety TempExtendProp = new Chip9373ExtendPropety();
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as Chip9373ExtendPropety);
            }
            else if (Chip_Type == ChipType.Chip_ICN2053 || Chip_Type == ChipType.Chip_ICN2050)
            {
                // For Chip_ICN2053 and Chip_ICN2050, IsCustomMode is turned on before the copy and
                // Max2053Gamma is set to 100.
                Chip2053ExtendPropety TempExtendProp = new Chip2053ExtendPropety();
                TempExtendProp.IsCustomMode = true;
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as Chip2053ExtendPropety);
                ScanBoardProp.Max2053Gamma = 100;
            }
            else if (Chip_Type == ChipType.Chip_IT1505)
            {
                ChipIT1505ExtendProperty TempExtendProp = new ChipIT1505ExtendProperty();
                // As with Chip_FM6126, the copy is skipped when ChipPropey has another type.
                if (ScanBoardProp.ChipPropey is ChipIT1505ExtendProperty)
                {
                    TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipIT1505ExtendProperty);
                }
            }
            else if (Chip_Type==ChipType.Chip_ICND2055)
            {
                // Advanced mode is set on the red channel of the fresh object before the guarded
                // copy.
                ChipICND2055RGBVExtendProperty TempExtendProp=new ChipICND2055RGBVExtendProperty();
                TempExtendProp.RedProperty.IsAdvancedMode = true;
                if (ScanBoardProp.ChipPropey is ChipICND2055RGBVExtendProperty)
                {
                    TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipICND2055RGBVExtendProperty);
                }
                // Automatic scanning needs the real-time display mode (0x05). The GCLK P/M/N
                // values are read back from ChipPropey after the copy; if the "is" check skipped
                // the copy, they are read from the new defaults instead.
                ScanBoardProp.DisplayMode = 0X05;   //自动扫描必须设置为实时显示模式
                #region 扫描周期与KEEP低电平配置(需要参考2015-08-07会议纪要)

                // A CtrlEndPoint of 10 replaces the 0x18 set earlier for every chip.
                ScanBoardProp.CtrlEndPoint = 10;

                // The ?? operator falls back to TempExtendProp when the cast yields null. All
                // three GCLK values are read from the red channel and cast to byte.
                ScanBoardProp.GclkFreqP = (byte)((ScanBoardProp.ChipPropey as ChipICND2055RGBVExtendProperty) ?? TempExtendProp).RedProperty.GclkFreqP;
                ScanBoardProp.GclkFreqM = (byte)((ScanBoardProp.ChipPropey as ChipICND2055RGBVExtendProperty) ?? TempExtendProp).RedProperty.GclkFreqM;
                ScanBoardProp.GclkFreqN = (byte)((ScanBoardProp.ChipPropey as ChipICND2055RGBVExtendProperty) ?? TempExtendProp).RedProperty.GclkFreqN;
                #endregion
                
            }
            else if (Chip_Type == ChipType.Chip_ICN2065)
            {
                // Follows the same sequence as the Chip_ICND2055 block, using
                // ChipICN2065RGBVExtendProperty: a guarded copy, display mode 0x05, CtrlEndPoint
                // 10, and GCLK values read with the same fallback.
                ChipICN2065RGBVExtendProperty TempExtendProp = new ChipICN2065RGBVExtendProperty();
                TempExtendProp.RedProperty.IsAdvancedMode = true;
                if (ScanBoardProp.ChipPropey is ChipICN2065RGBVExtendProperty)
                {
                    TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipICN2065RGBVExtendProperty);
                }
                ScanBoardProp.DisplayMode = 0X05;   //自动扫描必须设置为实时显示模式
                #region 扫描周期与KEEP低电平配置(需要参考2015-08-07会议纪要)

                ScanBoardProp.CtrlEndPoint = 10;

                ScanBoardProp.GclkFreqP = (byte)((ScanBoardProp.ChipPropey as ChipICN2065RGBVExtendProperty) ?? TempExtendProp).RedProperty.GclkFreqP;
                ScanBoardProp.GclkFreqM = (byte)((ScanBoardProp.ChipPropey as ChipICN2065RGBVExtendProperty) ?? TempExtendProp).RedProperty.GclkFreqM;
                ScanBoardProp.GclkFreqN = (byte)((ScanBoardProp.ChipPropey as ChipICN2065RGBVExtendProperty) ?? TempExtendProp).RedProperty.GclkFreqN;
                #endregion
            }
            else if (Chip_Type==ChipType.Chip_MBI5253)
            {
                // Chip_MBI5253 copies the extension object's defaults unchanged.
                Chip5253RGBExtendPropety TempExtendProp=new Chip5253RGBExtendPropety();
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as Chip5253RGBExtendPropety);
            }
            else if (Chip_Type == ChipType.Chip_MBI5253B)
            {
                // init5253BAdvanceModelValue takes the final scan type chosen above and runs
                // before init5253BNormalModelValue; both fill TempExtendProp by ref before it is
                // copied. The four low-ash values of 0x40 and IsOpenLowAshCompensation true
                // replace the resets made before the per-chip chain.
                Chip5253BRGBExtendPropety TempExtendProp = new Chip5253BRGBExtendPropety();
                init5253BAdvanceModelValue(ScanBoardProp.StandardLedModuleProp.ScanType,ref TempExtendProp);
                init5253BNormalModelValue(ref TempExtendProp);
                ScanBoardProp.LowAshCompensationOne5253 = 0X40;
                ScanBoardProp.LowAshCompensationTwo5253 = 0X40;
                ScanBoardProp.LowAshCompensationOne = 0X40;
                ScanBoardProp.LowAshCompensationTwo = 0X40;
                ScanBoardProp.IsOpenLowAshCompensation = true;
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as Chip5253BRGBExtendPropety);
            }
            else if (Chip_Type == ChipType.Chip_MBI5359)
            {
                // Advanced mode is turned on and the gains become 0x7F. IsStarSwipPoint is set
                // false again, as it already was at the start.
                Chip5359RGBExtendProperty TempExtendProp=new Chip5359RGBExtendProperty();
                TempExtendProp.IsAdvancedMode = true;
                ScanBoardProp.RedGain = 0X7F;
                ScanBoardProp.GreenGain = 0X7F;
                ScanBoardProp.BlueGain = 0X7F;
                ScanBoardProp.IsStarSwipPoint = false;
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as Chip5359RGBExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_MBI5153
                     || Chip_Type == ChipType.Chip_MBI5252)
            {
                // Chip_MBI5153 and Chip_MBI5252 share four per-channel objects. Most settings
                // match across channels, but SwapErrorPoint (2 for red and virtual red, 0 for
                // green and blue) and FirstSweepEliminationMaster (12, 5, 4, 12) differ.
                ScanBoardProp.IsStarSwipPoint = false;
                Chip5153ExtendProperty TempRedInfo = new Chip5153ExtendProperty();
                Chip5153ExtendProperty TempGreenInfo = new Chip5153ExtendProperty();
                Chip5153ExtendProperty TempBlueInfo = new Chip5153ExtendProperty();
                Chip5153ExtendProperty TempVirRedInfo = new Chip5153ExtendProperty();

                TempRedInfo.EliminateAfterLow = 0X05;
                TempGreenInfo.EliminateAfterLow = 0X05;
                TempBlueInfo.EliminateAfterLow = 0X05;
                TempVirRedInfo.EliminateAfterLow = 0X05;
                TempRedInfo.EnhancedModeTwo = true;
                TempGreenInfo.EnhancedModeTwo = true;
                TempBlueInfo.EnhancedModeTwo = true;
                TempVirRedInfo.EnhancedModeTwo = true;
                TempRedInfo.LowAshEnhanceUniformity = true;
                TempGreenInfo.LowAshEnhanceUniformity = true;
                TempBlueInfo.LowAshEnhanceUniformity = true;
                TempVirRedInfo.LowAshEnhanceUniformity = true;

                TempRedInfo.SlowOpen = true;
                TempGreenInfo.SlowOpen = true;
                TempBlueInfo.SlowOpen = true;
                TempVirRedInfo.SlowOpen = true;

                TempRedInfo.SwapErrorPoint = 0x02;
                TempGreenInfo.SwapErrorPoint = 0x00;
                TempBlueInfo.SwapErrorPoint = 0x00;
                TempVirRedInfo.SwapErrorPoint = 0x02;
                TempRedInfo.FirstSweepEliminationMaster = 12;
                TempGreenInfo.FirstSweepEliminationMaster = 5;
                TempBlueInfo.FirstSweepEliminationMaster = 4;
                TempVirRedInfo.FirstSweepEliminationMaster = 12;


                // The four casts need ChipPropey to be a Chip5153RGBVExtendPropey.
                TempRedInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5153RGBVExtendPropey).RedProperty);
                TempGreenInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5153RGBVExtendPropey).GreenProperty);
                TempBlueInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5153RGBVExtendPropey).BlueProperty);
                TempVirRedInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5153RGBVExtendPropey).VRedProperty);
            }
            else if (Chip_Type == ChipType.Chip_MBI5051B)
            {
                // One object with four channel sub-properties gets EliminateAfterLow 0x0F and
                // FirstSweepElimination 0 on all four, with advanced mode off.
                Chip5051BRGBVExtendPropey TempInfo = new Chip5051BRGBVExtendPropey();
                TempInfo.RedProperty.EliminateAfterLow = 0X0F;
                TempInfo.GreenProperty.EliminateAfterLow = 0X0F;
                TempInfo.BlueProperty.EliminateAfterLow = 0X0F;
                TempInfo.VRedProperty.EliminateAfterLow = 0X0F;
                TempInfo.FailureLEDElimination = false;
                TempInfo.RedProperty.FirstSweepElimination = 0X00;
                TempInfo.GreenProperty.FirstSweepElimination = 0X00;
                TempInfo.BlueProperty.FirstSweepElimination = 0X00;
                TempInfo.VRedProperty.FirstSweepElimination = 0X00;
                TempInfo.IsAdvancedMode = false;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip5051BRGBVExtendPropey);
            }

            else if (Chip_Type == ChipType.Chip_MBI5166
                     || Chip_Type == ChipType.Chip_MBI5266)
            {
                // Red and virtual red color compensation are zeroed, and blanking is set per color
                // (7, 4, 3, 7).
                Chip5166RGBVExtendPropey TempInfo=new Chip5166RGBVExtendPropey();
                TempInfo.RedProperty.ColorCompensate = 0X00;
                TempInfo.VRedProperty.ColorCompensate = 0X00;

                TempInfo.RedProperty.SetBlanking = 7;   //配色
                TempInfo.GreenProperty.SetBlanking = 4;
                TempInfo.BlueProperty.SetBlanking = 3;
                TempInfo.VRedProperty.SetBlanking = 7;

                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip5166RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_MBI5155)
            {
                // Follows the Chip_MBI5153 pattern with EliminateAfterLow 0x06 and sweep masters
                // 12, 6, 3, 12. The low-ash and stripe settings go to green and blue only.
                Chip5155ExtendProperty TempRedInfo = new Chip5155ExtendProperty();
                Chip5155ExtendProperty TempGreenInfo = new Chip5155ExtendProperty();
                Chip5155ExtendProperty TempBlueInfo = new Chip5155ExtendProperty();
                Chip5155ExtendProperty TempVirRedInfo = new Chip5155ExtendProperty();

                TempRedInfo.EliminateAfterLow = 0X06;
                TempGreenInfo.EliminateAfterLow = 0X06;
                TempBlueInfo.EliminateAfterLow = 0X06;
                TempVirRedInfo.EliminateAfterLow = 0X06;

                TempRedInfo.FirstSweepEliminationMaster = 12;
                TempGreenInfo.FirstSweepEliminationMaster = 6;
                TempBlueInfo.FirstSweepEliminationMaster = 3;
                TempVirRedInfo.FirstSweepEliminationMaster = 12;

                TempGreenInfo.LowAshColorCompensationTwo = 0X01;
                TempBlueInfo.LowAshColorCompensationTwo = 0X03;

                TempGreenInfo.GrayHorizontalStripesEliminate = true;
                TempBlueInfo.GrayHorizontalStripesEliminate = true;

                TempGreenInfo.EnhancedModeTwo = true;
                TempBlueInfo.EnhancedModeTwo = true;
                TempRedInfo.EnhancedModeTwo = true;
                TempVirRedInfo.EnhancedModeTwo = true;

                TempRedInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5155RGBVExtendPropey).RedProperty);
                TempGreenInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5155RGBVExtendPropey).GreenProperty);
                TempBlueInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5155RGBVExtendPropey).BlueProperty);
                TempVirRedInfo.CopyTo((ScanBoardProp.ChipPropey as Chip5155RGBVExtendPropey).VRedProperty);
            }
            //  2014-10-18：HDMI板卡进行屏亮度测试时，屏发亮，IC存在缺陷，沟通后，IC需要配置      2014-10-29：各自的值，与官方讨论后确定
            else if (Chip_Type == ChipType.Chip_MBI5353)
            {
                // Each color gets three register values: first, second and special. The first and
                // second sets equal those in the Chip_MBI5354 block below; only the special values
                // differ.
                Chip5353RGBVExtendPropey TempInfo = new Chip5353RGBVExtendPropey();
                TempInfo.IsAdvancedMode = true;
                TempInfo.RedRegValueConfigFirst = 0X4BFC;
                TempInfo.GreenRegValueConfigFirst = 0X8BFC;
                TempInfo.BlueRegValueConfigFirst = 0XCBFC;
                TempInfo.RedRegValueConfigSecond = 0X0F38;
                TempInfo.GreenRegValueConfigSecond = 0X0D2C;
                TempInfo.BlueRegValueConfigSecond = 0X0C2C;

                TempInfo.RedRegValueConfigSpecial = 0X23A0;
                TempInfo.GreenRegValueConfigSpecial = 0X0340;
                TempInfo.BlueRegValueConfigSpecial = 0X0000;

                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip5353RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_MBI5354)
            {
                Chip5354RGBVExtendPropey TempInfo = new Chip5354RGBVExtendPropey();
                TempInfo.IsAdvancedMode = true;
                TempInfo.RedRegValueConfigFirst = 0x4BFC;
                TempInfo.GreenRegValueConfigFirst = 0x8BFC;
                TempInfo.BlueRegValueConfigFirst = 0xCBFC;
                TempInfo.RedRegValueConfigSecond = 0x0F38;
                TempInfo.GreenRegValueConfigSecond = 0x0D2C;
                TempInfo.BlueRegValueConfigSecond = 0x0C2C;

                TempInfo.RedRegValueConfigSpecial = 0X3FE6;
                TempInfo.GreenRegValueConfigSpecial = 0x0200;
                TempInfo.BlueRegValueConfigSpecial = 0x0000;
                /* 2014-10-18：HDMI板卡进行屏亮度测试时，屏发亮，IC存在缺陷，沟通后，IC需要配置
                 * 2014-10-29：各自的值，与官方讨论后确定                        */
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip5354RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_MY9348)
            {
                // Chip_MY9348 and Chip_MY9748 both disable DummyGclkEn and set GrayscaleSelect to
                // 2; only Chip_MY9348 also sets the ghost-abatement and failure-LED fields.
                Chip9348RGBVExtendPropey TempInfo = new Chip9348RGBVExtendPropey();
                TempInfo.DummyGclkEn = false;
                TempInfo.GrayscaleSelect = 2;
                TempInfo.LastGhostAbatement1 = 0;
                TempInfo.LastGhostAbatement2 = 2;
                TempInfo.FailureLEDElimination = false;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip9348RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_MY9748)
            {
                Chip9748RGBVExtendPropey TempInfo = new Chip9748RGBVExtendPropey();
                TempInfo.DummyGclkEn = false;
                TempInfo.GrayscaleSelect = 2;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip9748RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_SM16136)
            {
                // Blanking is enabled at 0x03 on all four channels, while low-improve is enabled
                // at 0x03 only for green and blue.
                ChipSM16136ExtendProperty TempRedProp = new ChipSM16136ExtendProperty();
                ChipSM16136ExtendProperty TempGreenProp = new ChipSM16136ExtendProperty();
                ChipSM16136ExtendProperty TempBlueProp = new ChipSM16136ExtendProperty();
                ChipSM16136ExtendProperty TempVRedProp = new ChipSM16136ExtendProperty();

                TempGreenProp.LowImproveValue = 0x03;
                TempBlueProp.LowImproveValue = 0x03;
                TempRedProp.BlankingEnable = true;
                TempVRedProp.BlankingEnable = true;
                TempGreenProp.BlankingEnable = true;
                TempBlueProp.BlankingEnable = true;
                TempRedProp.BlankingVoltage = 0X03;
                TempVRedProp.BlankingVoltage = 0X03;
                TempGreenProp.BlankingVoltage = 0x03;
                TempBlueProp.BlankingVoltage = 0X03;
                TempGreenProp.LowImproveEnable = true;
                TempBlueProp.LowImproveEnable = true;

                TempRedProp.CopyTo((ScanBoardProp.ChipPropey as ChipSM16136RGBExtendProperty).RedProperty);
                TempGreenProp.CopyTo((ScanBoardProp.ChipPropey as ChipSM16136RGBExtendProperty).GreenProperty);
                TempBlueProp.CopyTo((ScanBoardProp.ChipPropey as ChipSM16136RGBExtendProperty).BlueProperty);
                TempVRedProp.CopyTo((ScanBoardProp.ChipPropey as ChipSM16136RGBExtendProperty).VRedProperty);
            }
            else if (Chip_Type == ChipType.Chip_MBI5124 || Chip_Type == ChipType.Chip_MBI5124A)
            {
                // Follows the same pattern as the Chip_MBI5166 block, with blanking 5, 4, 2, 5.
                Chip5124RGBVExtendPropey TempInfo = new Chip5124RGBVExtendPropey();
                TempInfo.RedProperty.ColorCompensate = 0X00;
                TempInfo.VRedProperty.ColorCompensate = 0X00;

                TempInfo.RedProperty.SetBlanking = 5;   //配色
                TempInfo.GreenProperty.SetBlanking = 4;
                TempInfo.BlueProperty.SetBlanking = 2;
                TempInfo.VRedProperty.SetBlanking = 5;

                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip5124RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_MBI5125 || Chip_Type == ChipType.Chip_MBI5125A)   // 2015-05-08 增加5125
            {
                // Only the gains change, to 0x3F; the extension object is copied with its
                // defaults.
                Chip5125RGBVExtendPropey TempInfo = new Chip5125RGBVExtendPropey();
                ScanBoardProp.RedGain = 0X3F;
                ScanBoardProp.GreenGain = 0X3F;
                ScanBoardProp.BlueGain = 0X3F;

                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip5125RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_SM16017S)
            {
                ChipSM16017SExtendProperty TempInfo = new ChipSM16017SExtendProperty();
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipSM16017SExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_TLC5958)
            {
                // TimingControl is turned on before the copy.
                ChipTLC5958ExtendProperty TempInfo = new ChipTLC5958ExtendProperty();
                TempInfo.TimingControl = true;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipTLC5958ExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_SUM2028)
            {
                Chip2028RGBVExtendPropey TempInfo = new Chip2028RGBVExtendPropey();
                // Chip_SUM2028 copies the defaults unchanged.
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip2028RGBVExtendPropey);
            }
            else if (Chip_Type == ChipType.Chip_RT5924)
            {
                ChipRT5924ExtendProperty TempInfo = new ChipRT5924ExtendProperty();
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipRT5924ExtendProperty);    //此句没作用
            }
            else if (Chip_Type == ChipType.Chip_SUM2017T)
            {
                ChipSUM2017TExtendProperty TempInfo = new ChipSUM2017TExtendProperty();
                TempInfo.RSetVanishingCompensation = 0x04;
                TempInfo.GSetVanishingCompensation = 0x04;
                TempInfo.BSetVanishingCompensation = 0x04;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipSUM2017TExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_TLC5948A)
            {
                // All open and short check voltages are 0 and global brightness is 64 per color;
                // RepeatDisplayMode is on with PWMDisplayMode 1.
                ChipTLC5948AExtendProperty TempInfo = new ChipTLC5948AExtendProperty();
                TempInfo.RepeatDisplayMode = true;
                TempInfo.PWMDisplayMode = 1 ;   //16BIT重复方式显示不支持多冲模式
                TempInfo.OpenCheckVoltageRed = 0;
                TempInfo.OpenCheckVoltageGreen = 0;
                TempInfo.OpenCheckVoltageBlue = 0;
                TempInfo.ShortCheckVoltageRed = 0;
                TempInfo.ShortCheckVoltageGreen = 0;
                TempInfo.ShortCheckVoltageBlue = 0;
                TempInfo.HiddenCheck = 0x00;
                TempInfo.CheckLostGain = 0X00;
                TempInfo.GlobalBrightRed =64;
                TempInfo.GlobalBrightGreen = 64;
                TempInfo.GlobalBrightBlue = 64;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipTLC5948AExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_SM16027)
            {
                // Sets low-ash and vanishing values for Chip_SM16027, with no red low-ash value
                // set here.
                ChipSM16027ExtendProperty TempInfo = new ChipSM16027ExtendProperty();
                TempInfo.GLowAshPitsImprove = 0x01;
                TempInfo.BLowAshPitsImprove = 0x01;
                TempInfo.RVanishingStrength = 0X01;
                TempInfo.GVanishingStrength = 0X01;
                TempInfo.BVanishingStrength = 0X01;
                TempInfo.GLowAshImprovement = 0x06;
                TempInfo.BLowAshImprovement = 0x06;
                 //在相应的颜色公共信息中
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipSM16027ExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_MY9221)
            {
                // Like the Chip_MY9231 block, Chip_MY9221 edits ChipPropey in place and needs it
                // to be a ChipMY9221ExtendProperty. Six fields are set, and the rest keep their
                // earlier values.
                ChipMY9221ExtendProperty TempInfo = ScanBoardProp.ChipPropey as ChipMY9221ExtendProperty;
                TempInfo.DriverSpeed = DriverCurrentSpeedType.Normal;
                TempInfo.IsAutoRefreshPicture = true;
                TempInfo.IsCurrentBreakUp = true;
                TempInfo.IsDriverLED = true;
                TempInfo.IsInternalOscillator = true;
                TempInfo.IsPictrueRepeat = true;
            }
            else if (Chip_Type==ChipType.Chip_SUM2030
                    || Chip_Type==ChipType.Chip_SUM2130)
            {
                // Open-circuit protection is turned off for Chip_SUM2030 and Chip_SUM2130;
                // Chip_SUM2032 below does the same with its own type.
                ChipSUM2030ExtendProperty TempInfo=new ChipSUM2030ExtendProperty();
                TempInfo.IsOpenCircuitProtection = false;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipSUM2030ExtendProperty);
            }
            else if (Chip_Type==ChipType.Chip_SUM2032)
            {
                ChipSUM2032ExtendProperty TempInfo=new ChipSUM2032ExtendProperty();
                TempInfo.IsOpenCircuitProtection=false;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as ChipSUM2032ExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_SM16159)
            {
                // Each color gets three register sets; red's second register differs from green's
                // and blue's (0xF401 against 0xE401). Advanced mode is turned on.
                Chip16159RGBExtendProperty TempInfo = new Chip16159RGBExtendProperty();

                TempInfo.RedRegValueConfigFirst = 0x7F39;
                TempInfo.GreenRegValueConfigFirst = 0x7F39;
                TempInfo.BlueRegValueConfigFirst =0x7F39;
                TempInfo.RedRegValueConfigSecond =0xF401;
                TempInfo.GreenRegValueConfigSecond =0xE401;
                TempInfo.BlueRegValueConfigSecond =0xE401;
                TempInfo.RedRegValueConfigThird =0x7900;
                TempInfo.GreenRegValueConfigThird =0x7900;
                TempInfo.BlueRegValueConfigThird =0x7900;
                TempInfo.IsAdvancedMode = true;
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip16159RGBExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_SM16169S)
            {
                // Chip_SM16169S copies the defaults unchanged.
                Chip16169sRGBExtendProperty TempInfo = new Chip16169sRGBExtendProperty();
                TempInfo.CopyTo(ScanBoardProp.ChipPropey as Chip16169sRGBExtendProperty);
            }
            else if (Chip_Type == ChipType.Chip_GW6808)
            {
                // GetGW6808Ram supplies the config array, and the gains become 120 before the
                // copy.
                ChipGW6808ExtendProperty TempExtendProp = new ChipGW6808ExtendProperty();
                TempExtendProp.ConfigArray = GetGW6808Ram();
                ScanBoardProp.RedGain = 120;
                ScanBoardProp.GreenGain = 120;
                ScanBoardProp.BlueGain = 120;
                TempExtendProp.CopyTo(ScanBoardProp.ChipPropey as ChipGW6808ExtendProperty);
            }

            // RegGroupCnt is assigned only for Chip_MY9366 (2) and Chip_SUM2135 (4), and
            // BadPointEn only for Chip_MBI5252 and Chip_MBI5051B; every other chip keeps the
            // values ScanBoardProp held.
            if (Chip_Type == ChipType.Chip_MY9366)
            {
                ScanBoardProp.RegGroupCnt = 2;
            }
            if (Chip_Type == ChipType.Chip_SUM2135)
            {
                ScanBoardProp.RegGroupCnt =4;
            }
            if (Chip_Type == ChipType.Chip_MBI5252 || Chip_Type == ChipType.Chip_MBI5051B)
            {
                ScanBoardProp.BadPointEn = 0X04;
            }
        }
    }
}
