/*
 * Provides the auto-setup wizard steps for ChipType.Chip_MBI5850B. GetNextStep chains the steps.
 * FillScanBdPropDefaultContent seeds a ScanBoardProperty with fixed defaults and a new chip extend
 * property. The scan-type and point-distribution methods then refine that same ScanBoardProperty,
 * which is passed by ref. The extend property created during the default fill is the object the
 * later methods cast to ChipMBI5850BRGBVExtendProperty. When it is absent, those methods skip
 * syncing it, and FileAutoStepPointDistributeScanBoardPropContent returns false. Scan-type support
 * is checked against every ScanType value defined in the range 1 to 321.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.ProtocolEnum;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported under the base factory type, so a MEF import of ChipAutoSetFactoryBase can pick up
    /// this class, which identifies itself through ChipType.
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipMBI5850BAutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 构造函数
        #endregion

        #region 属性
        /// <summary>
        /// 是否使用新模组
        /// </summary>
        public override bool IsUseNewModule => true;
        /// <summary>
        /// 扫描卡属性访问的最小OE值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE => 22;
        /// <summary>
        /// 驱动芯片类型
        /// </summary>
        public override ChipType ChipType => ChipType.Chip_MBI5850B;


        #endregion

        #region 方法
        /// <summary>
        /// 获取下一步骤
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Any step not matched below ends in SetEnd, including ScanType itself, so
            // ModuleStructure to ScanType is the last real transition; the method returns true for
            // every input.
            nextStep = AutoSetStepType.SetEnd;
            switch (curStep)
            {

                case AutoSetStepType.Start:
                    nextStep = AutoSetStepType.ScanCode;
                    break;
                // The lowercase end step restarts the chain at ScanCode, the same as Start.
                case AutoSetStepType.end:
                    nextStep = AutoSetStepType.ScanCode;
                    break;
                case AutoSetStepType.ScanCode:
                    nextStep = AutoSetStepType.DriverChip;
                    break;
                case AutoSetStepType.DriverChip:
                    nextStep = AutoSetStepType.ScreenSize;
                    break;
                case AutoSetStepType.ScreenSize:
                    nextStep = AutoSetStepType.ModuleStructure;
                    break;
                case AutoSetStepType.ModuleStructure:
                    nextStep = AutoSetStepType.ScanType;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 设置智能设置模式
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Ignores isChecked and always reports Advanced mode.
            return SmartSetRunMode.Advanced;
        }

        /// <summary>
        /// 设置扫描板属性默认内容
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The base fill runs first, so every assignment below overrides it; ICNumber, used in
            // several formulas below, is whatever scanBdProp holds after this call.
            FillScanBdPropBase(param, ref scanBdProp);
            ScreenDriveType driveType = param.ScrDriveType;

            scanBdProp.StandardLedModuleProp.ScanType = Common.ScanType.ScanType32;
            scanBdProp.PhysicalDataGroupNum = 2;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            // Irregular5 drive gets 32 logical data groups and every other drive type gets 16;
            // RealPhysicalGroupNum then copies whichever was chosen.
            if (driveType == ScreenDriveType.Irregular5)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;

            scanBdProp.GrayDepth = 16;
            scanBdProp.GrayMode = GrayModeType.Shadow;
            scanBdProp.RefNumPerVs = 10;
            scanBdProp.BlankUnitNumPerScan = 25;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 1;
            // Computes (ICNumber + 1) * 12 * the numeric value of ScanType32; with ICNumber 7 that
            // is 96 times that value, and the ushort cast wraps any result above 65535.
            scanBdProp.GclkNumPerScan = (ushort)(((scanBdProp.ICNumber + 1) * 4 * 3) *
                                                 ((int)scanBdProp.StandardLedModuleProp.ScanType));
            scanBdProp.LightTimeRatio = 100;

            // Irregular5 sizes the shift chain from the chip count, for example ICNumber 3 gives
            // ShiftUnitNum 48 and TotalUnitNum 72, while the other drive types use a fixed 320 and
            // 324.
            if (driveType == ScreenDriveType.Irregular5)
            {
                scanBdProp.ShiftUnitNum = (scanBdProp.ICNumber + 1) * 4 * 3;
                scanBdProp.TotalUnitNum = (scanBdProp.ICNumber + 1) * 4 * 3 + 24;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 320;
                scanBdProp.TotalUnitNum = 324;
            }
            scanBdProp.LightTime = 2500;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkPhase = 3;
            scanBdProp.DclkHigh = 5;
            // GCLKRate follows DclkUnitCycle, and MBI515xDhT copies GCLKRate further down, so all
            // three end at 10.
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = 15;
            // Clears every sub-field part so that only part 0 carries a value, 16.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            scanBdProp.TotalGclkUnitNumPerScan = 41;
            scanBdProp.CtrlEndPoint = 3;
            scanBdProp.LowGrayCompensation = 0;
            // Is one third of the Irregular5 ShiftUnitNum above, because it omits the factor of 3.
            scanBdProp.LogicalShiftUnitNum = (scanBdProp.ICNumber + 1) * 4;
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            scanBdProp.BadPointEn = 4;
            // Replaces any previous extend property with a fresh one on each call, then copies the
            // gray depth of 16 and the scan type, as a byte, into it.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            ChipMBI5850BRGBVExtendProperty chipExtend = scanBdProp.ChipPropey as ChipMBI5850BRGBVExtendProperty;
            if (chipExtend != null)
            {
                chipExtend.GrayDepth = scanBdProp.GrayDepth;
                chipExtend.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            return true;
        }

        /// <summary>
        /// 获取自动设置步骤的数据组显示大小
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            var smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType driveType = param.ScrDriveType;
            // Returns a fixed height of 32 whatever the run mode or drive type; the three methods
            // that follow use the same pattern.
            showHigh = 32;
            return true;
        }
        /// <summary>
        /// 获取自动设置步骤的不规则数据组显示大小
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            var smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType driveType = param.ScrDriveType;
            showHigh = 32;
            return true;

        }
        /// <summary>
        /// 获取自动设置步骤的RGB显示大小
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            var smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType driveType = param.ScrDriveType;
            showHigh = 32;
            return true;
        }
        /// <summary>
        /// 获取自动设置步骤的扫描类型显示大小
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            var smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType driveType = param.ScrDriveType;
            // The scan-type step uses a height of 1, unlike the 32 used by the other steps.
            showHigh = 1;
            return true;
        }
        /// <summary>
        /// 判断参数是否支持
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Supported means the value is one of the defined ScanType members between 1 and 321;
            // undefined values or values outside that range return false.
            ScanType type = param.ScanType;
            var scantypes = GetSupportScanType();
            if (scantypes.Contains(type))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 扫描类型赋值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Derives board size, data-group and shift-unit counts from the module layout, in
            // order, since later assignments read earlier ones.
            bool IsNormal = param.IsNornalModule;
            // A new info object is built only to read ChannelNumPerChip.
            ChipMBI5850BInfo driverInfo = new ChipMBI5850BInfo();
            int scanType = Convert.ToInt32(param.ScanType);
            int chipLine = driverInfo.ChannelNumPerChip;                  //芯片线数
            int driverNumPerColor = param.DriverNumPerColor;               //每颗颜色数量
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            scanBdProp.ShiftUnitNum = Common.CustomTransform.ShiftUnitNumCalculate(scanBdProp);
            // Segment and horizontal cascades stack data groups per module row and others per
            // module column, for example DataGroup 2 with 3 rows gives 6.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.SegmentCascade ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            if (IsNormal)
            {
                int modulePoints = 0;
                // Normal modules divide the module's pixel count by DataGroup * scanType, which
                // must both be non-zero; for example, a 64x32 module with DataGroup 2 and scan 16
                // gives 2048 / 32 = 64.
                int subFieldPoints = scanBdProp.StandardLedModuleProp.DataGroup * scanType;
                modulePoints = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = modulePoints / subFieldPoints;
            }
            else
            {

                // Irregular modules start from chip channels times drivers per colour; for
                // Irregular5 this is divided by SerialColorNum, and the non-zero check guards that
                // division; for example, 16 * 3 / 3 = 16.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipLine * driverNumPerColor;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Irregular5 &&
                   scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = chipLine * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;

                    // 慧威510系列的特殊处理
                    int oneScanPointCount = 0; // 一扫组数点数
                    // This case needs 3 serial colours, 1 dot per colour and 0x50 in the high
                    // nibble of ChannelEnableData[1], so that array needs at least 2 entries;
                    // table points become the pixels along the data direction times
                    // OneScanLightNum, for example 64 columns * 2 = 128.
                    if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Irregular5 &&
                        scanBdProp.StandardLedModuleProp.SerialColorNum == 3 &&
                        scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1 &&
                        (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50)
                    {
                        if (scanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.Horzontal)
                        {
                            oneScanPointCount = scanBdProp.StandardLedModuleProp.ModulePixelCols;
                        }
                        else
                        {
                            oneScanPointCount = scanBdProp.StandardLedModuleProp.ModulePixelRows;
                        }
                        oneScanPointCount *= param.OneScanLightNum;

                        scanBdProp.StandardLedModuleProp.TotalPointInTable = oneScanPointCount;
                    }
                }
            }
            // Shift units are table points times the module count along the cascade, which is the
            // axis opposite the one used for data groups above.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.SegmentCascade ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Irregular5)
            {
                // For Irregular5, the logical and per-driver counts keep the value before
                // multiplying by the serial colour count, for example 64, while ShiftUnitNum
                // becomes 192 for 3 colours.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;

                // 慧威510系列的特殊处理
                if (scanBdProp.StandardLedModuleProp.SerialColorNum == 3 &&
                    scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor == 1 &&
                    (scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50)
                {
                    // In the special case, only ShiftUnitNum is reset to channels times drivers;
                    // the logical count stays at the earlier value.
                    scanBdProp.ShiftUnitNum = chipLine * driverNumPerColor;
                }
            }
            else if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Regual)
            {
                // A regular drive keeps all three counts equal.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            }
            else
            {
                // Every other non-regular type divides by 3 with integer division. Irregular5
                // keeps the assignments made above.
                scanBdProp.LogicalShiftUnitNum = scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum / 3;
            }

            // LogicalDataGroupNum is derived last, from scanBdProp as updated above.
            scanBdProp.LogicalDataGroupNum = Common.CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }
        /// <summary>
        /// 末尾步骤扫描类型扫描板属性内容赋值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartMode = param.SmartSetMode;

            byte addrExtend = param.AddrExtend;
            // Copies the address extension from the wizard parameters onto the board.
            scanBdProp.AddrExtend = addrExtend;
            //设置消影时间
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                // Only serial-decode boards get their blanking time recomputed, from the scan type
                // and the repeat count; other boards keep their current BlankUnitNumPerScan.
                ScanType type = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(type, scanBdProp.SerialDecodeRepeatTimes);
            }
            return true;
        }

        /// <summary>
        /// 点分布扫描板属性默认内容
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The gray settings are assigned before UpdateParameters, because that call takes
            // scanBdProp and fills ScanBdCap from it at the given field rate.
            float field_rate = param.FieldRate;
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.Shadow;
            scanBdProp.RefNumPerVs = 2;
            scanBdProp.GrayRealize = GrayRealizeType.reveres;
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, field_rate);

            int TotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int ShiftUnitNum = scanBdProp.ShiftUnitNum;
            // If one sub-field cannot hold the shift units, the method retries with 30 refreshes
            // at a fixed 60 field rate. TotalUnitNumPerSubField is reread after this retry, so
            // TotalUnitNum takes the recomputed result.
            if (TotalUnitNumPerSubField <= ShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                TotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            // Syncs the extend property with the gray depth of 12 set here, replacing the 16 set
            // during the default fill.
            ChipMBI5850BRGBVExtendProperty chipExtend = scanBdProp.ChipPropey as ChipMBI5850BRGBVExtendProperty;
            if (chipExtend != null)
            {
                chipExtend.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                chipExtend.GrayDepth = scanBdProp.GrayDepth;
            }

            // TotalUnitNum takes the per-sub-field count from the last UpdateParameters run,
            // whether the first run or the retry.
            scanBdProp.TotalUnitNum = TotalUnitNumPerSubField;
            // Only part 0 is reset here; the other sub-field parts keep their current values.
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }
        /// <summary>
        /// 点分布扫描板属性内容赋值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Returns false without changes when the parameters, the ABCD code, the board or its
            // extend property is null, or when the extend property is of another type; otherwise
            // it writes the code, together with ICNumber, into the custom extend property.
            if (param == null || param.ScanABCDCode == null || scanBdProp == null || scanBdProp.ChipPropey == null
                || !(scanBdProp.ChipPropey is ChipMBI5850BRGBVExtendProperty))
            {
                return false;
            }
            (scanBdProp.ChipPropey as ChipMBI5850BRGBVExtendProperty).ChipMBI5850BCustomExtendProperty.SetICVLEDValue(param.ScanABCDCode, scanBdProp.ICNumber);
            return true;
        }
        /// <summary>
        /// 点分布载入灯点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Passes the wizard's table point count through unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
        /// <summary>
        /// 点分布扫描值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanType(AutoSetParam param, ref int scanType)
        {
            // Scan value is four per driver per colour, for example 8 drivers gives 32.
            scanType = param.DriverNumPerColor * 4;
            return true;
        }

        /// <summary>
        /// 载入特殊包进入载入灯点阶段数据
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Builds exactly one register write, a single 0x00 byte to high address 0x200, low
            // address 0x104, with a DelayTimeMilllSecond of 1000.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            var address = new RegisterAddress { HightAddress = 0x200, LowAddress = 0x104 };

            scanParamList.Add(new ScanParamRegisterSendCmd
            {
                Address = address,
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 }
            });

            return true;
        }

        /// <summary>
        /// 芯片属性中获取芯片所支持的扫描类型
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Tries every integer from 1 to 321 and keeps the defined ScanType members, building a
            // new list on each call; parsing the number's string gives the same member as a cast.
            List<int> emums = new List<int>();
            for (int i = 1; i <= 321; i++)
            {
                emums.Add(i);
            }

            List<ScanType> scanTypes = new List<ScanType>();
            foreach (var emum in emums)
            {
                if (Enum.IsDefined(typeof(ScanType), emum))
                {
                    scanTypes.Add((ScanType)Enum.Parse(typeof(ScanType), emum.ToString()));
                }
            }

            return scanTypes;
        }

        /// <summary>
        /// 获取当前默认消隐时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Starts at 25; serial decoding uses the helper's value but never goes below 25, so a
            // helper result of 10 becomes 25.
            int blinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 25);
            }
            return blinkTime;
        }

        /// <summary>
        /// 芯片私有属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Each call creates a new instance, loaded with the register defaults and with
            // advanced mode switched on.
            ChipMBI5850BRGBVExtendProperty mBI5850RGBExtend = new ChipMBI5850BRGBVExtendProperty();
            mBI5850RGBExtend.SetChipRegisterDefaultValue();
            mBI5850RGBExtend.IsAdvancedMode = true;
            return mBI5850RGBExtend;
        }
        #endregion
    }
}
