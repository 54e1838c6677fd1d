/*
 * Supplies the LS9917 chip's defaults and per-step calculations for the auto-setup flow, and is
 * exported through MEF as a ChipAutoSetFactoryBase. FillScanBdPropDefaultContent fills a
 * ScanBoardProperty with defaults and attaches a ChipLS9917ExtendProperty built by
 * GetChipExtendProperty to ChipPropey. The later step methods work on that same ScanBoardProperty.
 * They recompute geometry and shift lengths, then push scan type, shift length and gamma settings
 * into the extended property. Each then copies the derived GCLK phase and duty, sub-field count,
 * refreshes per Vs and bits per sub field back onto the board. Steps that need the extended
 * property skip that work or return false when ChipPropey is not a ChipLS9917ExtendProperty, so
 * FillScanBdPropDefaultContent has to run first.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9917自动设置属性
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipLS9917AutoSetProperty : ChipLSAutoSetProperty
    {
        /// <summary>
        /// 是否需要使用新模组驱动 
        /// </summary>
        public override bool IsUseNewModule => true;

        /// <summary>
        /// 设置扫描板属性所需要发包的OE下限
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE => 22;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType { get => ChipType.Chip_LS9917; }

        /// <summary>
        /// 芯片驱动库版本
        /// </summary>
        public override byte ChipLibVersion { get => 0; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipLS9917AutoSetProperty()
        {
           
        }

        /// <summary>
        /// 9917需要操作的智能配置文件是Linear9917_..._...类型的文件
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // Returns BIN_FILE whatever the value of isChecked.
            return SmartSetRunMode.BIN_FILE;
        }

        /// <summary>
        /// 填充扫描板属性的默认值(除扫描类型及逻辑数据组和参数包数量)
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //获取参数
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte modePixelCols = param.PixColsInMod;
            byte modePixelRows = param.PixRowsInMod;
            byte dataGroupNum = param.DataGroup;
            byte enterRepeatTimes = param.EnterRepeatTimes;
            int scanLdDefaultCol = param.ScannerLoadColumn;
            int scanLdDefaultRow = param.ScannerLoadRow;
            bool isNegation = param.IsGhostSignalNegation;
            ScreenDriveType drvType = param.ScrDriveType;
            // The requested scan type is used only to size the blank time further down; the
            // board's own ScanType is chosen from the decode type instead.
            ScanType scanType = param.ScanType;
            OEPolarityType oEPolarity = param.OEPolarityType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPut = param.DataGroupOutPutType;
            int chipIP = param.ChipIP;

            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false; //不支持M5042灰阶增强
            scanBdProp.My9262GrayEnhanced = false; //不支持M9262灰阶增强
            scanBdProp.MBI515xDeltaT = 12;//不支持MBI515X Delta_T参数
            scanBdProp.IsStarSwipPoint = false; //不做起扫点偏移
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            //LED模组属性
            scanBdProp.StandardLedModuleProp.ScreenDriveType = drvType;
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.LowAshCompensationOne5253 = 0x40;
            scanBdProp.LowAshCompensationTwo5253 = 0x40;
            scanBdProp.LowAshCompensationOne = 0x0;
            scanBdProp.LowAshCompensationTwo = 0x0;
            // The data direction is fixed to right-to-left and does not depend on any field of
            // param.
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.MODULETYPE_DATA_RIGHT_TO_LEFT;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = modePixelCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = modePixelRows;

            //读写器设置
            scanBdProp.BrightPriorityMode = PriorityMode.NONE_PRI;
            scanBdProp.IsStarSwipPoint = false;
            // SCAN_32 is the default, and only DECODE_9 and SHIFTxMBI5151_TYPE switch it to
            // SCAN_64.
            scanBdProp.StandardLedModuleProp.ScanType =  ScanType.SCAN_32;

            if (decodeType == DecodeType.DECODE_9 || decodeType == DecodeType.SHIFTxMBI5151_TYPE)
            {
                scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_64;
            }

            //PUBLIC
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.NORMALOE_POLARITY;
            // From here on the decode type is read back from StandardLedModuleProp.DecType, both
            // later in this method and in FileEndAutoStepScanTypeScanBoardPropContent, rather than
            // from param.
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            //灰阶范围
            scanBdProp.MaxGammaValue = 65535;
            // The repeat count stored here is the value
            // FileEndAutoStepScanTypeScanBoardPropContent later passes when it recomputes the
            // serial-decode blank time.
            scanBdProp.SerialDecodeRepeatTimes = enterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroupNum;

            //默认数据组顺序
            uint dataGroupSequence = 0x76543210;
            // IntToDataGroupSequence writes the packed sequence into the existing
            // DataGroupSequence array through the ref argument.
            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            // A single module of 128 by 256 is only the starting geometry;
            // FileAutoStepScanTypeScanBoardPropContent recomputes Width and Height from module
            // counts and pixel sizes.
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPut;

            //设置参数
            scanBdProp.IsGhostSignalNegation = isNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;

            #region  芯片特殊参数
            // PhysicalDataGroupNum is set to 8 before the chip property is built, so
            // UpdateNovaPortPhase inside it sees the default data group count.
            scanBdProp.PhysicalDataGroupNum = 8;
            scanBdProp.ChipPropey = GetChipExtendProperty(scanBdProp, param);

            //芯片特殊参数
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9917ExtendProperty)
            {
                // The extended property is the source of the timing values copied here: row
                // reverse, GCLK phase and duty, sub-field count, refreshes per Vs and shift
                // length. If it is not a ChipLS9917ExtendProperty, all of these keep their earlier
                // values.
                scanBdProp.IsReverseScanOutput = (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).GetRowReverseFlagSelf();
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLS9917ExtendProperty).PositiveScan;
                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLS9917ExtendProperty).NegetiveScan;
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).Factor; 
                scanBdProp.ShiftUnitNum = (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).ShiftLenth;

                // Every sub field gets the same bit count, BitsNum, whatever the length of
                // SubFieldPart.
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)(scanBdProp.ChipPropey as ChipLS9917ExtendProperty).BitsNum;
                }
            }
            #endregion

            //驱动

            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            // Both 128-point values are replaced in the scan-type step by values derived from
            // module size, data groups and scan count.
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false; //不使用不规则红外
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.C_LITTLE_ENDIAN_MODE;//不使用大小端红外接收模式

            //逻辑数据组
            scanBdProp.LogicalDataGroupNum = 16;
            // Triode drive doubles the logical data groups to 32.
            // FileEndAutoStepScanTypeScanBoardPropContent resets the value to 16, and the
            // point-distribution steps recompute it with RealDataGroupToLogical.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.TRIODE_DRIVE)//三极管
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }

            scanBdProp.EnableDirectMode = false; //不使用direct mode
            scanBdProp.IsDExtendMode = false; //不使用D扩展模式
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;

            scanBdProp.GrayDepth = 13;  //默认灰度深度
            scanBdProp.GrayMode = GrayModeType.FOURTEEN_FIVE; //默认灰度模式

            //Blank时间
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType,enterRepeatTimes );

            //SD换行点 
            scanBdProp.RowChangePoint = 3;

            scanBdProp.LineScanTime = 5; //行时间
            scanBdProp.ABCDRollOver = false; //ABCD不使用换转
            scanBdProp.ScanSequenceAdjustEn = false; //不使用扫描自动调整

            // Only SHIFT_TYPE decoding sets line blank voltage and the two start-scan values;
            // other decode types leave those fields as they were.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SHIFT_TYPE)
            {
                scanBdProp.LineBlankVoltage = 0x2;
                scanBdProp.StartScan1 = 0xf;
                scanBdProp.StartScan2 = 0x1f;
            }

            scanBdProp.GclkNumPerScan = 138;

            scanBdProp.LightTimeRatio = 100;
            scanBdProp.TotalUnitNum = 376;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.DriverFucntion = 0;

            // The array is cleared and then every entry is set to 16, so its previous contents
            // never survive.
            int len = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            System.Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, len);
            for (int i = 0; i < len; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;//数据组和行关系不作辨识用
            }

            scanBdProp.TotalGclkUnitNumPerScan = 147;

            #region 系列2-MINI屏
            scanBdProp.IsEnableCalibration = false; //不使用LED供电校正
            scanBdProp.CoefSourceType = CoefficientSourceType.USER_CFIG_FILE;//系数来源于配置文件

            // DECODE_2 is the only decode type that gets a different ABCD code; both values are
            // unpacked by IntToABCDCode into the ScanABCDCode array.
            ulong scanABCDCode = 0xFEDCBA9876543210UL;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_2)
            {
                scanABCDCode = 8925707706986036190UL;
            }
            CustomTransform.IntToABCDCode(scanABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // The packed colour order byte is unpacked into RGBCode by reference.
            byte rgbCode = 0xE4;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            #endregion

            #region 用于参数下传
            //新的ABCX顺序
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            // The new ABCD order is an identity mapping, so entry i holds i for i from 0 to
            // MAX_SCAN_NEW minus 1; the array is reallocated on each call.
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            //增益
            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;

            //不对称输出模式设置
            scanBdProp.IsSymmetricalOutputMode = false;

            //颜色显示屏矩阵小屏校正
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Indices that are multiples of 5 get 2047 and all others 0. If the array holds 16
                // entries as a row-major 4 by 4 matrix, indices 0, 5, 10 and 15 are its diagonal.
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            //亮色度失调
            ushort noCorThreshold = 0;
            // All four colour channels share the same no-correction threshold of 0 and attenuation
            // of 1883.
            scanBdProp.RedNoCorrectionThreshold = noCorThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCorThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCorThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCorThreshold;
            ushort noCorAttenuation = 1883;
            int[] degreeAttenuation = new int[4];
            scanBdProp.RedNoCorrectionAttenuation = noCorAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = noCorAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = noCorAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorAttenuation;

            //参数1
            scanBdProp.CtrlEndPoint = 24;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.NO_QUERY;

            //地址转换
            scanBdProp.AddrExtend = 0;

            //20组下移
            scanBdProp.TwentyDataGroupEnable = false;

            //改版数据组顺序
            scanBdProp.GroupSwapEnable = false;
            // With GroupSwapEnable false, the swap table is still filled as an identity mapping,
            // so entry i holds i.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            #endregion

            #region 不规则模组参数

            //不规则模组参数
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            byte serialRGBCode = 6;
            CustomTransform.ByteToRGBCode(serialRGBCode, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            // ShiftUnitNum was set from the extended property's ShiftLenth above only when
            // ChipPropey is a ChipLS9917ExtendProperty; otherwise this copies the board's earlier
            // value.
            scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;

            #endregion

            #region 9806处理
            //	存储 9806用参数 
            scanBdProp.MBI515xDhT = 8;//不支持MBI515X Dh_T参数

            scanBdProp.CabinetRotateAngle = RotateAngle.ROTATE_ANGLE_270;
            #endregion

            #region 颜致科技UP6258   5958 的双扇区 M7502的数据下移
            //	存储Up6258特有
            scanBdProp.Mbi5166GrayEnhanced = false;		// 调整灰阶过渡时有的上拉下拉电阻的灰对应的输出TOP行、底行电阻值 - 仅对5958有效
            scanBdProp.IsOpen5958Exchange = false;	// 5958 down是否双扇区数据交换
            #endregion

            #region LS9737
            //工作模式
            scanBdProp.OperatingMode = ChipOperatingMode.OPER_9800_F1;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.RISING_TIME_20;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CURRENT_RANGE_40;

            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DCSF_1;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DCSF_1;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DCSF_1;

            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            #endregion

            // Always returns true, even when no LS9917 extended property was attached.
            return true;
        }

        /// <summary>
        /// 设置AutoStep的阶段的DataGroupShowHigh
        /// </summary>
        /// <param name="param">自动设置控制参数<see cref="AutoSetParam"/></param>
        /// <param name="showHigh">DataGroupShowhigh值</param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType drvType = param.ScrDriveType;
            // The show height is 64 unless the decode type is SHIFTxMBI5151_TYPE or DECODE_9,
            // which give 21. The method always returns true.
            showHigh = 64;
            if (param.DecodeType == DecodeType.SHIFTxMBI5151_TYPE ||
                param.DecodeType == DecodeType.DECODE_9)
            { showHigh = 21; }
            return true;
        }

        /// <summary>
        /// 设置AutoStep的阶段的DataGroupShowhigh-异型砖数据组的个数
        /// </summary>
        /// <param name="param">自动设置控制参数<see cref="AutoSetParam"/></param>
        /// <param name="showHigh">DataGroupShowhigh值</param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType drvType = param.ScrDriveType;
            // Same rule as SetAutoStepDataGroupShowHigh: 21 for SHIFTxMBI5151_TYPE or DECODE_9,
            // otherwise 64.
            showHigh = 64;
            if (param.DecodeType == DecodeType.SHIFTxMBI5151_TYPE ||
                param.DecodeType == DecodeType.DECODE_9)
            { showHigh = 21; }
            return true;
        }

        /// <summary>
        /// 设置AutoStep的阶段的DataGroupShowHigh - RGB值
        /// </summary>
        /// <param name="param">自动设置控制参数<see cref="AutoSetParam"/></param>
        /// <param name="showHigh">DataGroupShowhigh值</param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType drvType = param.ScrDriveType;

            // Same 64 or 21 rule as the other show-height methods, applied to the RGB step.
            showHigh = 64;
            if (param.DecodeType == DecodeType.SHIFTxMBI5151_TYPE ||
                param.DecodeType == DecodeType.DECODE_9)
            { showHigh = 21; }

            return true;
        }

        /// <summary>
        /// 设置AutoStep的阶段的ScanType
        /// </summary>
        /// <param name="param">自动设置控制参数<see cref="AutoSetParam"/></param>
        /// <param name="showHigh">ScanType</param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            SmartSetRunMode runMode = param.SmartSetRunMode;
            ScreenDriveType drvType = param.ScrDriveType;
            // The scan-type step always gets a show height of 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 根据参数,获取扫描类型时的扫描板参数
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="scanBdProp">生成的扫描板属性</param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool isNormalPanel = param.IsNornalModule;
            ChipLS9917Info chipInfo = new ChipLS9917Info();
            // scanNum is the numeric value of the ScanType enum, used as a divisor below.
            int scanNum = Convert.ToInt32(param.ScanType);
            // fixNum and chipNumPerColor only matter for irregular modules.
            int fixNum = chipInfo.ChannelNumPerChip;//单芯片的通道数量
            int chipNumPerColor = param.DriverNumPerColor; //多芯片拼接情况下单颜色驱动数量
            // Width and Height are rebuilt from module counts and per-module pixels, replacing the
            // 128 by 256 defaults.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // Vertical cascades, downward or upward, multiply data groups by module rows; any
            // other direction uses module columns. For example, DataGroup 8 with 2 rows cascaded
            // downward gives 16 physical groups.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DOWNWARD_TYPE
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.UPWARD_TYPE)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // For normal modules, points per table are the module's pixels divided by data groups
            // times scan count, using integer division. For example, 64 by 64 pixels with
            // DataGroup 16 and a scan value of 32 gives 4096 / 512 = 8. DataGroup and the scan
            // value must be nonzero.
            if (isNormalPanel)//非异型屏
            {
                int ShowHeight = 0;
                int totalChannel = scanBdProp.StandardLedModuleProp.DataGroup * scanNum;
                ShowHeight = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ShowHeight / totalChannel;
            }
            else
            {
                // Irregular modules start from channels per chip times drivers per colour. Triode
                // drive divides that by SerialColorNum, and the nonzero check keeps the division
                // defined. For example, 16 channels and 2 drivers give 32, and with 3 serial
                // colours 32 / 3 = 10.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = fixNum * chipNumPerColor;//默认值
                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.TRIODE_DRIVE)
                    && (scanBdProp.StandardLedModuleProp.SerialColorNum != 0))//三极管驱动异型模组
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = fixNum * chipNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // The cascade mapping is the opposite of the data-group step above. Vertical cascades
            // multiply points by ModuleCols, others by ModuleRows; for example, 8 points with 4
            // columns cascaded downward give 32 shift units.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.DOWNWARD_TYPE || scanBdProp.ModCascadeType == ModuleCascadeDiretion.UPWARD_TYPE)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
            // The chained assignment gives PointNumberPerDriver, LogicalShiftUnitNum and
            // ShiftUnitNum the same value.
            scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;

            return true;
        }

        /// <summary>
        /// 扫描类型结束后获取的扫描板参数
        /// </summary>
        /// <param name="param">自动设置控制参数</param>
        /// <param name="scanBdProp">生成的扫描板属性</param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            // The address extension is copied from param onto the board unchanged.
            byte gammashift = param.AddrExtend;
            scanBdProp.AddrExtend = gammashift;
            //解码
            DecodeType deCodeType = scanBdProp.StandardLedModuleProp.DecType;
            ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;

            // For serial decoding the blank time is recomputed from the board's current scan type
            // and repeat count; unlike GetDefaultBlinkTime, no minimum of 25 is applied here.
            if (CustomTransform.IsSerialDecode(deCodeType))
            {
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            //驱动
            scanBdProp.LogicalDataGroupNum = 16;//9917都是16组

            // Gamma defaults are reloaded first, so the start and length pushed next come from
            // those fresh defaults. The scan number is then pushed from the board's scan type as
            // its enum value.
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9917ExtendProperty)
            {
                var extend = scanBdProp.ChipPropey as ChipLS9917ExtendProperty;
                extend.GetDefaultGammaParaSelf();
                extend.UpdateGammaStartValue(extend.GammaStartValue);
                extend.UpdateGammaLengthValue(extend.GammaShift);
                extend.UpdateScanNum((int)scanType);
            }
            return true;
        }

        /// <summary>
        /// 设置驱动IC打点分布除扫描板参数
        /// </summary>
        /// <param name="param">自动设置控制参数</param>
        /// <param name="scanBdProp">生成的扫描板属性</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // OE polarity and logical data groups are updated even when the method later returns
            // false for a missing extended property.
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.NORMALOE_POLARITY;
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);//逻辑数据组

            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9917ExtendProperty)
            {
                // The order matters. Scan type and shift length go in first, so the default
                // compensation and phase are computed from them. Refresh limits, shift clock and
                // gamma defaults are then set before Initailize(false) and UpdateParamaters(true).
                // After that, the derived timing fields are read back onto the board.
                var extendProperty = scanBdProp.ChipPropey as ChipLS9917ExtendProperty;
                extendProperty.ScanType =(int) scanBdProp.StandardLedModuleProp.ScanType;
                extendProperty.ShiftLenth = scanBdProp.ShiftUnitNum;
                extendProperty.UpdateShiftLength(scanBdProp.ShiftUnitNum);
                extendProperty.UpdateScanNum((int)scanBdProp.StandardLedModuleProp.ScanType);
                double defaultCa = extendProperty.GetDefaultDeltaK9929Self();
                extendProperty.CompensateValue = defaultCa;
                extendProperty.UpdateConpensate(defaultCa);
                extendProperty.MaxRefreshRate = 420;
                extendProperty.HighNumber = 4;
                extendProperty.StarRefreshRate = 60;
                extendProperty.UpdateShiftClock(extendProperty.ShiftClock);
                int defaultPhase = extendProperty.GetDefaultPhase9929Self();
                extendProperty.ClockPhase = defaultPhase;
                extendProperty.GetDefaultGammaParaSelf();
                extendProperty.Initailize(false);
                extendProperty.UpdateParamaters(true);

                // The extended property's results are copied back as in
                // FillScanBdPropDefaultContent, except that shift length is not copied here.
                scanBdProp.GCLKPhase = (byte)extendProperty.PositiveScan;
                scanBdProp.GCLKDuty = (byte)extendProperty.NegetiveScan;
                scanBdProp.SubFields = extendProperty.SubFrameNum;
                scanBdProp.RefNumPerVs = extendProperty.Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)extendProperty.BitsNum;
                }
                return true;
            }
            else
            {
                // False means ChipPropey is missing or is another chip's type, so only OE polarity
                // and logical data groups were changed.
                return false;
            }
        }

        /// <summary>
        /// 设置打点分布的TotalPointInTable
        /// </summary>
        /// <param name="param">自动设置控制参数</param>
        /// <param name="TotalPointInTable">返回的TotalPointInTable</param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool isNormalPanel = param.IsNornalModule;
            ChipLS9917Info chipInfo = new ChipLS9917Info();
            // The table point count is passed through from param as is; the chip info created
            // above plays no part in the result.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 根据参数,获取扫描类型打点分布时的扫描板参数
        /// </summary>
        /// <param name="param">自动设置控制参数</param>
        /// <param name="scanBdProp">自动设置控制参数</param>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.NORMALOE_POLARITY;

            //逻辑数据组
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            // Unlike SetAutoStepPointDistributeScanBoardDefaultParam, this step sets no refresh
            // limits, compensation, shift clock or phase. It runs UpdateParamaters(true) before
            // Initailize(true) and then copies the same timing fields back.
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipLS9917ExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).ScanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).ShiftLenth = scanBdProp.ShiftUnitNum;
                (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).GetDefaultGammaParaSelf();
                (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).GetDefaultDeltaK9929Self();
                (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).UpdateParamaters(true);
                (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).Initailize(true);
                scanBdProp.GCLKPhase = (byte)(scanBdProp.ChipPropey as ChipLS9917ExtendProperty).PositiveScan;
                scanBdProp.GCLKDuty = (byte)(scanBdProp.ChipPropey as ChipLS9917ExtendProperty).NegetiveScan;
                scanBdProp.SubFields = (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).SubFrameNum;
                scanBdProp.RefNumPerVs = (scanBdProp.ChipPropey as ChipLS9917ExtendProperty).Factor;
                for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
                {
                    scanBdProp.SubFieldPart[i] = (byte)(scanBdProp.ChipPropey as ChipLS9917ExtendProperty).BitsNum;
                }
                return true;
            }
            else
            {
                // False means no LS9917 extended property is attached; the board keeps only the OE
                // polarity and logical data group changes.
                return false;
            }
        }

        /// <summary>
        /// 获取进v模式,需要读取的参数包
        /// </summary>
        /// <param name="scanParamList">需要读取的参数包</param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            scanParamList = null;//9917不需要发送特殊的包
            // Callers get false together with a null list, meaning no extra packages are read when
            // entering point distribution.
            return false;
        }

        /// <summary>
        /// 获取默认的Blink时间
        /// </summary>
        /// <param name="decodeType">解码类型</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">重复进数次数</param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // The 25 default applies to non-serial decoding.
            int blankTime = 25;//9917默认blank时间为25,不包含默认延时值5us

            #region 串行解码
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                // Serial decoding takes the library default but never less than 25. For example,
                // 18 becomes 25, while 40 stays 40.
                blankTime = Math.Max(blankTime, 25);
            }
            #endregion

            return blankTime;
        }

        #region 设置参数包
        /// <summary>
        /// 得到芯片特有参数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public override ChipBaseExtendPropey GetChipExtendProperty(ScanBoardProperty scanBdProp, AutoSetParam param)
        {
            // A new extended property is created on each call. It is loaded for the decode type
            // and chip IP and initialised before the Nova port phase is set from
            // PhysicalDataGroupNum. Mode, gamma, default phase and PCB version are then applied,
            // and UpdateParamaters(false) runs last, so the returned object reflects all of them.
            ChipLS9917ExtendProperty extendProperty = new ChipLS9917ExtendProperty();
            var decode = scanBdProp.StandardLedModuleProp.DecType;
            int chipIP = param.ChipIP;
            extendProperty.ReadParamaters(true, decode, chipIP);
            extendProperty.Initailize(true);
            extendProperty.UpdateNovaPortPhase(scanBdProp.PhysicalDataGroupNum);
            extendProperty.Update9739Mode(decode);
            extendProperty.GammaValue = 2.8f;
            extendProperty.GetDefaultPhase9929Self();
            extendProperty.SetNewPcbVersion(param.IsNewPcbVersion);
            extendProperty.UpdateParamaters(false);

            return extendProperty;
        }
        #endregion

    }
}
