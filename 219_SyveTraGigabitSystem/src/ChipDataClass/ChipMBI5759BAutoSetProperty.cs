/*
 * Supplies the one-key auto-setup behaviour for one chip model by overriding
 * ChipAutoSetFactoryBase. It provides fixed identity values, the order of the setup steps, and the
 * scan board values each step writes. FillScanBdPropDefaultContent seeds a ScanBoardProperty with
 * a full default set, including a chip extension object that later steps cast back to
 * ChipMBI5759BExtendProperty, so it must run before
 * SetAutoStepPointDistributeScanBoardDefaultParam. FileAutoStepScanTypeScanBoardPropContent
 * derives board size, data groups, point counts and shift units from the module layout, and the
 * point-distribution step asks the chip's scan board capability object for unit counts at the
 * field rate and regenerates the temporary OE table file.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5759B设备属性实一键设置现类
    /// </summary>
    public class ChipMBI5759BAutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 获取 是否使用新模组
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Constant for this chip; no instance state or parameter affects it.
                return true;
            }
        }

        /// <summary>
        /// 修改为22  记录其他CLK  20170406
       /// 获取 驱动原理图OE最小值
       /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // Fixed minimum OE value reported to the scanner property accessor; it does not
                // depend on any board setting.
                return 22;
            }
        }
        /// <summary>
        /// 芯片型号
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built on every read, so callers get a fresh instance each
                // time.
                return new ChipType(269);
            }
        }
        /// <summary>
        /// 初始化ChipMBI5759BAutoSetProperty类的新实例
        /// </summary>
        public ChipMBI5759BAutoSetProperty()
        {

        }

        /// <summary>
        /// 根据当前项获取一键设置的下一设置项
        /// </summary>
        /// <param name="curStep">当前项</param>
        /// <param name="nextStep">下一设置项</param>
        /// <returns>操作成功返回true, 失败返回false</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Defaulting to AUTO_END means that every step not listed below, including RGB_HIGH
            // itself, ends the sequence.
            nextStep = AutoSetStepType.AUTO_END;

            // The chain is AUTO_START → DATA_GROUP → DATA_GROUP_HIGH → SCAN_TYPE → RGB →
            // IRREGULAR_DATAGROUP → RGB_HIGH → AUTO_END.
            switch (curStep)
            {
                case AutoSetStepType.AUTO_START:
                    nextStep = AutoSetStepType.DATA_GROUP;
                    break;
                case AutoSetStepType.DATA_GROUP:
                    nextStep = AutoSetStepType.DATA_GROUP_HIGH;
                    break;
                case AutoSetStepType.DATA_GROUP_HIGH:
                    nextStep = AutoSetStepType.SCAN_TYPE;
                    break;
                case AutoSetStepType.SCAN_TYPE:
                    nextStep = AutoSetStepType.RGB;
                    break;
                case AutoSetStepType.RGB:
                    nextStep = AutoSetStepType.IRREGULAR_DATAGROUP;
                    break;
                case AutoSetStepType.IRREGULAR_DATAGROUP:
                    nextStep = AutoSetStepType.RGB_HIGH;
                    break;
            }

            // Always succeeds, even for an unknown step, which simply maps to AUTO_END.
            return true;
        }

        /// <summary>
        /// 设置智能设置模式
        /// </summary>
        /// <param name="isChecked">是否选中</param>
        /// <returns>智能设置的模式</returns>
        [Obsolete]
        public override SmartSetRunMode SetSmartSettingMode(bool isChecked)
        {
            // The result is the same whether isChecked is true or false.
            return SmartSetRunMode.SMARTSET_DRIVER;
        }

        /// <summary>
        /// 刷新扫描单元默认参数
        /// </summary>
        /// <param name="param">一键设置业务参数 需使用其中的原点定制/模组灰度等级/菊花链级联类型/扫描方式</param>
        /// <param name="scanBdProp">目标扫描单元实例</param>
        /// <returns>刷新是否成功</returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Snapshot of every AutoSetParam value this method uses; only these inputs vary the
            // defaults, and everything else written below is a constant.
            byte colorNum = param.SerialColorNum;
            byte dotsNum = param.SerialDotsNumPerColor;

            byte colInMod = param.PixColsInMod;
            byte rowInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte repeatTimes = param.EnterRepeatTimes;
            int loadColumn = param.ScannerLoadColumn;
            int loadRow = param.ScannerLoadRow;
            bool NegativeFlag = param.IsGhostSignalNegation; // 是否启动鬼影信号取反
            ScreenDriveType screenType = param.ScrDriveType;
            ScanType scanType = param.ScanType;
            OEPolarityType oePolarity = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion cascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;

            // 
            // Scan型号信息
            // 
            // 当前未使用到
            scanBdProp.IsOpenClearBlankLine = false;
            // Gray-enhancement and delta settings that belong to other chip families are switched
            // off so that no values left over from an earlier chip carry into this board.
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;

            //
            // 二次校正/系数
            //
            scanBdProp.GammaValue = 28;
            // All brightness channels start at the maximum constant, so no dimming is applied
            // until the user changes it.
            scanBdProp.Brightness = SyveTra.GigabitSystem.Common.ConstValue.BRIGHTNESS_MAX;
            scanBdProp.RedBright = SyveTra.GigabitSystem.Common.ConstValue.BRIGHTNESS_MAX;
            scanBdProp.GreenBright = SyveTra.GigabitSystem.Common.ConstValue.BRIGHTNESS_MAX;
            scanBdProp.BlueBright = SyveTra.GigabitSystem.Common.ConstValue.BRIGHTNESS_MAX;
            scanBdProp.VRedBright = SyveTra.GigabitSystem.Common.ConstValue.BRIGHTNESS_MAX;

            //
            // 配置（点表和模组）信息
            //
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenType;
            // Fixed module defaults; only the pixel columns and rows come from the module layout
            // in param.
            scanBdProp.Enable18BitModel = false;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.LowAshCompensationOne5253 = 64;      ///< 低灰补偿
            scanBdProp.LowAshCompensationTwo5253 = 64;      ///< 低灰补偿
            scanBdProp.LowAshCompensationOne = 64;          ///< 低灰补偿
            scanBdProp.LowAshCompensationTwo = 1;           ///< 低灰补偿
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Normal;
            scanBdProp.StandardLedModuleProp.ModulePixelCols = colInMod;//Scan的宽度
            scanBdProp.StandardLedModuleProp.ModulePixelRows = rowInMod;//Scan的高度
            scanBdProp.BrightPriorityMode = PriorityMode.NoAssistControl;//提高亮度模式，默认没有勾选的，0xFF 无,客户要求默认状态为无
            scanBdProp.IsStarSwipPoint = false;

            // The module scan type is fixed to Scan_32 here, whatever param.ScanType says; the
            // requested scan type is used only for the blank time computed further down.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            scanBdProp.StandardLedModuleProp.OEPolarity = oePolarity;
            scanBdProp.StandardLedModuleProp.DecType = decType;

            // This decode type gets its own line-blank voltage and start-scan defaults; other
            // decode types keep whatever values the board already holds.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SDW5958H_CABINET_5ROW)
            {
                scanBdProp.LineBlankVoltage = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_C_LINEBLANKVOLTAGE;
                scanBdProp.StartScan1 = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_C_STARTSCAN1;
                scanBdProp.StartScan2 = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_C_STARTSCAN2;
                scanBdProp.StartScan3 = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_C_STARTSCAN3;
                scanBdProp.StartScan4 = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_C_STARTSCAN4;
            }
            // Repeat count from param, reused by the serial-decode blank-time lookup in
            // FileEndAutoStepScanTypeScanBoardPropContent.
            scanBdProp.SerialDecodeRepeatTimes = repeatTimes;

            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;///< 模组绑定参数(修改数值需判断)
            UInt32 dataGroupSequenceValue = 0x76543210;
            // The packed sequence value is unpacked by CustomTransform straight into the module's
            // DataGroupSequence array.
            CustomTransform.IntToDataGroupSequence(dataGroupSequenceValue, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            scanBdProp.ModuleCols = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_MODULE_COLS;              ///< 模组横向扫描数（修改数值需判断）
            scanBdProp.ModuleRows = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_MODULE_ROWS;              ///< 模组纵向扫描数（修改数值需判断）

            // Width, Height and PhysicalDataGroupNum are placeholders that
            // FileAutoStepScanTypeScanBoardPropContent recomputes from module counts and pixel
            // sizes.
            scanBdProp.Width = 64;                      ///< 单元板宽点数（修改数值需判断）
            scanBdProp.Height = 256;                  ///< 单元板高点数（修改数值需判断）
            scanBdProp.PhysicalDataGroupNum = 1 * 2;  ///< 单元板数据组数（PhysicalDataGroupNum >= DataGroup（模组的数据组数））（修改数值需判断）

            // Cascade direction and output mode are copied from param; the cascade direction later
            // decides whether module rows or columns multiply data groups and shift units.
            scanBdProp.ModCascadeType = cascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = NegativeFlag;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;

            // Point count per table and per driver both start at 64; the scan-type step replaces
            // TotalPointInTable, and for Coupled138 also PointNumberPerDriver.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 64;//总点数对应修改为满足条件的单元板点数,不能超过点数下拉列表显示点数，否则逻辑屏显会有问题
            scanBdProp.PointNumberPerDriver = 64;                  //每片驱动IC对应单元板的点数,2018-01-09

            // Irregular cabinet handling is off by default, with the normal common cabinet mode.
            scanBdProp.IsIrRegular = false;                          ///< 默认关闭
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal;

            ///< 扫描单元板通用属性
            if (screenType == ScreenDriveType.Coupled138)
            {
                // Coupled138 boards use 32 logical data groups; every other drive type uses the
                // default constant.
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_NEW_PHYSICALGROUBNUM;
            }

            // The real physical group count mirrors the logical one chosen just above, so the two
            // start equal.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;   //2018-1-1 维护 一般情况 和逻辑组数保持一致
            scanBdProp.IsDExtendMode = false;                           ///< 暂时无使用
            scanBdProp.Is24DataGroup = false;                               ///< 暂时无使用
            scanBdProp.Is28DataGroup = false;                               ///< 暂时无使用

            //
            // OE文件
            //
            scanBdProp.GrayDepth = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_DATADEPTH;
            scanBdProp.GrayMode = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_GRAY_MODE;
            scanBdProp.RefNumPerVs = 5;
            // Blank time uses the requested param.ScanType and repeat count, with a floor of 25
            // applied inside GetDefaultBlinkTime.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanType, repeatTimes);
            scanBdProp.RowChangePoint = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_CUTLINE;
            scanBdProp.LineScanTime = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_LINETIME;
            scanBdProp.ABCDRollOver = false;///< 默认为关闭
            // Repeats the voltage and first two start-scan defaults for the same decode type after
            // the OE-file defaults.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SDW5958H_CABINET_5ROW)
            {
                scanBdProp.LineBlankVoltage = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_C_LINEBLANKVOLTAGE;
                scanBdProp.StartScan1 = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_C_STARTSCAN1;
                scanBdProp.StartScan2 = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_C_STARTSCAN2;
            }
            scanBdProp.GclkNumPerScan = 1025;
            scanBdProp.LightTimeRatio = 100;
            // Line16 boards get 384 shift units and all other drive types 192; LogicalShiftUnitNum
            // below copies this value unless the drive type is Coupled138.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Line16)
            {
                scanBdProp.ShiftUnitNum = 384; //应该是  门单元的个数
            }
            else
            {
                scanBdProp.ShiftUnitNum = 192;
            }
            scanBdProp.TotalUnitNum = 400;
            scanBdProp.LightTime = 25000;

            //
            // DCLK信息(根据C5G特点 一个DCLK周期分为单高 和双高为5和10 写死到SDK库)
            //
            scanBdProp.DclkUnitCycle = 10;      ///< DCLK时长单位数周期数
            scanBdProp.DclkPhase = 2;           ///< DCLK起始位置
            scanBdProp.DclkHigh = 5;            ///< DCLK高电平止住位置

            //
            // GCLK信息
            //
            scanBdProp.GCLKRate = 10;           ///< GCLK时长单位数周期数
            // GCLK uses the same 10-unit period with phase and duty at 5; MBI515xDhT later copies
            // GCLKRate.
            scanBdProp.GCLKPhase = 5;           ///< GCLK相位
            scanBdProp.GCLKDuty = 5;            ///< GCLK精灰

            //
            // 子场信息表
            //
            scanBdProp.SubFields = 2;
            scanBdProp.DriverFucntion = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_BLINK_MODE;

            //显示分行 2个子场时 SubFieldpart设置为0xf0 四个子场时 SubFieldpart设置为 0x00
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length); //初始化
            // The array is cleared first so that only entry 0 carries the full-row default and
            // every other sub-field part is zero.
            scanBdProp.SubFieldPart[0] = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_FULLROW;

            //按数据组显示行数
            int dataCtrlByDataGroupNum = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, dataCtrlByDataGroupNum);
            for (int i = 0; i < dataCtrlByDataGroupNum; ++i)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = SyveTra.GigabitSystem.Common.ConstValue.DEFAULT_SCAN_DIVD;
            }

            // Evaluates to 1264 GCLK units per scan.
            scanBdProp.TotalGclkUnitNumPerScan = 800 + 400 + 64;

            //
            // V5系数校正
            //
            scanBdProp.IsEnableCalibration = false;                                     // 不启用系数校正
            scanBdProp.CoefSourceType = CoefficientSourceType.MANUAL;    // 来源（手工设置）

            // 
            // 模组和点表属性
            // 
            UInt64 scanABCDCode = 0xFEDCBA9876543210;  // 扫描ABCD码(默认1/32扫 模式)
            // SDW5958H replaces the default ABCD code; every other decode type keeps the first
            // value.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.SDW5958H)
            {
                scanABCDCode = 0x7BDE7BDE7BDE7BDE;
            }
            // The 64-bit code is unpacked by CustomTransform into the module's ScanABCDCode array.
            CustomTransform.IntToABCDCode(scanABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // RGB编码
            byte rgbCode = 0xE4;              ///< RGB码（11100100：3色独占组16扫）
            // RGB code unpacked into the module RGBCode array; its bit meaning is given in the
            // note on rgbCode.
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // DCLK架构码(1/32扫 时的值)
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; ++i)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }
            // All four colour gains start at 63.
            scanBdProp.RedGain = 63;
            scanBdProp.GreenGain = 63;
            scanBdProp.BlueGain = 63;
            scanBdProp.VRedGain = 63;
            scanBdProp.IsSymmetricalOutputMode = false;///< 对称模式否，默认否
            // Indices 0, 5, 10, 15 and so on get 2047 and every other element gets 0.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; ++i)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }
            // The same zero threshold and the same attenuation of 1883 are applied to all four
            // colour channels.
            UInt16 noCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.RedNoCorrectionAttenuation = 1883;
            scanBdProp.GreenNoCorrectionAttenuation = 1883;
            scanBdProp.BlueNoCorrectionAttenuation = 1883;
            scanBdProp.VirRedNoCorrectionAttenuation = 1883;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LowGrayQueryHide;///< 取消标志默认显示
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity swap table, so each group maps to itself; GroupSwapEnable is also off.
            for (int index = 0; index < scanBdProp.GroupSwapInfo.Length; index++)
            {
                scanBdProp.GroupSwapInfo[index] = (byte)index;
            }    

            //MBI5758单色屏 颜色数量和点数每色
            scanBdProp.StandardLedModuleProp.SerialColorNum = colorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = dotsNum;

            //MBI5758P第一颜色和第二颜色
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // For Coupled138 the logical shift count is the per-driver point count (64 at this
            // point); otherwise it follows ShiftUnitNum (192 or 384).
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Coupled138)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.PointNumberPerDriver;//2018-01-09
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // Must come after GCLKRate is assigned, since it copies that value (10).
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;
            scanBdProp.CabinetRotateAngle = RotateAngle.NOROTATE;    //显示旋转角度，默认不旋转
            scanBdProp.Mbi5166GrayEnhanced = false;              //5166灰度增强模式，默认值关闭
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = SyveTra.GigabitSystem.Common.ChipOperatingMode.Normal;    //芯片扫描模式


            //
            // MBI5759A新增属性
            //
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.Current_Rising_Time_50ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Current_Range_30mA;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Fast;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Fast;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Fast;

            //
            // MBI5759A新增属性
            //
            scanBdProp.EnableEnhanceFirstScan = false;                  //首行补偿功能指示
            scanBdProp.FirstScanCompensation = 0;                       //第一行补偿值
            scanBdProp.OtherScanCompenscation = 0;                      //非第一行补偿值
            scanBdProp.RegGroupCnt = 13;                                //预充电预管电路工作数
            scanBdProp.DrivedDclkMode = 1;                              //DCLK模式
            scanBdProp.DrivedDclkModeContinuation = 1;                  //DCLK模式，与scanBdProp.DrivedDclkMode同
            scanBdProp.FirstGclkScanAdjust = 0;                         //第一行时序调整

            //MBI5759B新增属性
            scanBdProp.RegCgfMode = 1;
            scanBdProp.DataHighLow = true;

            scanBdProp.BadPointEn = 4;

            // ChipPropey must be assigned before the casts below; GetChipExtendProperty always
            // returns a ChipMBI5759BExtendProperty, so the casts hold. The extension gets the
            // sub-field count, gray depth and the fixed Scan_32 scan type as a byte.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            ((ChipMBI5759BExtendProperty)scanBdProp.ChipPropey).subField = (byte)scanBdProp.SubFields;
            ((ChipMBI5759BExtendProperty)scanBdProp.ChipPropey).GrayDepth = scanBdProp.GrayDepth;
            ((ChipMBI5759BExtendProperty)scanBdProp.ChipPropey).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            // Always reports success; nothing above checks param for range or null members.
            return true;
        }

        /// <summary>
        /// 修改一键设置步骤数据组界面中显示列高度的实现方法
        /// </summary>
        /// <param name="param">保存界面数据的实例</param>
        /// <param name="showHigh">修改后的界面参数</param>
        /// <returns>修改是否成功</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 其他使用到的参数
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            // The run mode and drive type are read, but the result does not depend on them.
            ScreenDriveType screenTye = param.ScrDriveType;

            // The data group step always shows a column height of 32.
            showHigh = 32;

            return true;
        }

        /// <summary>
        /// 修改一键设置步骤数据组界面中显示列高度的实现方法
        /// </summary>
        /// <param name="param">保存界面数据的实例</param>
        /// <param name="showHigh">修改后的界面参数</param>
        /// <returns>修改是否成功</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 其他使用到的参数
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenTye = param.ScrDriveType;

            // Same fixed height of 32 as the regular data group step.
            showHigh = 32;

            return true;
        }

        /// <summary>
        /// 修改一键设置步骤RGB界面中显示列高度的实现方法
        /// </summary>
        /// <param name="param">保存界面数据的实例</param>
        /// <param name="showHigh">修改后的界面参数</param>
        /// <returns>修改是否成功</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 其他使用到的参数
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenTye = param.ScrDriveType;

            // The RGB step also uses a fixed height of 32.
            showHigh = 32;

            return true;
        }

        /// <summary>
        /// 修改一键设置步骤扫描类型界面中显示列高度的实现方法
        /// </summary>
        /// <param name="param">保存界面数据的实例</param>
        /// <param name="showHigh">修改后的界面参数</param>
        /// <returns>修改是否成功</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // 其他使用到的参数
            SmartSetRunMode smartSetRunMode = param.SmartSetRunMode;
            ScreenDriveType screenTye = param.ScrDriveType;

            // The scan type step shows a height of 1, unlike the other steps.
            showHigh = 1;

            return true;
        }

        /// <summary>
        /// 是否支持扫描方式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            ScanType scanType = param.ScanType;

            // The supported list is rebuilt on each call, so a scan type is accepted only if it is
            // a defined ScanType from 1 up to Scan_32.
            List<ScanType> scanTypeSupport = GetSupportScanType();
            if (scanTypeSupport.Contains(scanType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 修改指定扫描方式对扫描单元参数的影响
        /// </summary>
        /// <param name="param">一键设置业务参数 需使用其中的扫描方式</param>
        /// <param name="scanBdProp">目标扫描单元实例</param>
        /// <returns>修改是否成功</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool nornalModule = param.IsNornalModule;//是否为常见模组
            ChipMBI5759BInfo chipInfo = new ChipMBI5759BInfo();//芯片基本属性实例
            // The enum's numeric value is used directly as a divisor in the normal-module point
            // count below.
            int scanTypeValue = Convert.ToInt32(param.ScanType);
            int channelNum = chipInfo.ChannelNumPerChip;  //芯片通道数（写死）
            int driverNum = param.DriverNumPerColor; //每种色彩所需驱动数

            // Board size is module count times module pixel size, e.g. 2 module columns × 32 pixel
            // columns gives Width 64.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // For Column or Row cascade the module's data groups are multiplied by module rows;
            // for any other direction by module columns.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Column
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Row)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            //刷新总点数
            if (nornalModule)//基本模组总点数是像素最小公倍数除以数据组换行数
            {
                // Example: a 64 × 32 module with DataGroup 2 and a scan type whose value is 16
                // gives 2048 / 32 = 64 points; a DataGroup or scan value of 0 throws
                // DivideByZeroException.
                int dotsTotalInMax = 0;
                int dataGroupCntIn = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeValue;
                dotsTotalInMax = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;//像素最小公倍数
                scanBdProp.StandardLedModuleProp.TotalPointInTable = dotsTotalInMax / dataGroupCntIn; //刷新总点数
            }
            else
            {//非基本模组的总点数就是一个驱动IC对应的点数
                // Non-normal modules use channels per chip times drivers per colour, e.g. 16 × 4 =
                // 64.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNum * driverNum;
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Coupled138)
                {
                    // Coupled138 splits that count across serial colours, e.g. 64 / 2 = 32; a
                    // colour count of 0 keeps the undivided value.
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNum * driverNum / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            // Shift units use the opposite module dimension from the data groups: for Column or
            // Row cascade the points are multiplied by module columns, otherwise by module rows.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Column
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Row)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // For Coupled138 the per-colour count is stored first in PointNumberPerDriver and
            // LogicalShiftUnitNum, then ShiftUnitNum is scaled by the colour count, e.g. 64 → 128
            // with 2 colours.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Coupled138)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // Runs last because the conversion reads the board after its data groups and shift
            // units have been updated.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp); //应用层实现

            return true;
        }

        /// <summary>
        /// 修改指定扫描方式对扫描单元参数的影响
        /// </summary>
        /// <param name="param">一键设置业务参数 需使用其中的扫描方式</param>
        /// <param name="scanBdProp">目标扫描单元实例</param>
        /// <returns>修改是否成功</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartMode = param.SmartSetMode;
            byte addrExtend = param.AddrExtend;

            // The address extension is copied from param for every decode type.
            scanBdProp.AddrExtend = addrExtend;

            DecodeType decType = scanBdProp.StandardLedModuleProp.DecType;
            // Only serial decode types have their blank time recomputed, this time from the
            // module's own scan type and repeat count and without the floor of 25 used in
            // GetDefaultBlinkTime.
            if(CustomTransform.IsSerialDecode(decType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }

        /// <summary>
        /// 刷新各子场与参考电压始终脉宽分配的默认参数
        /// </summary>
        /// <param name="param">一键设置业务参数 需使用其中的场频</param>
        /// <param name="scanBdProp">参考插入方式关联的选中项TST_BlindAreaShare</param>
        /// <returns>刷新是否成功</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            // Gray depth, sub-field count, gray mode and gray realization are reset to defaults
            // before the capability object is asked for unit counts.
            scanBdProp.GrayDepth = ConstValue.DEFAULT_DATADEPTH;
            scanBdProp.SubFields = ConstValue.DEFAULT_SFPNUMBER;
            scanBdProp.GrayMode = ConstValue.DEFAULT_GRAY_MODE;
            scanBdProp.GrayRealize = ConstValue.DEFAULT_GRAY_REALIZE;

            //根据场频判断有效周期数是否足够(刷新权限为空时默认300Hz)
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            // This is read again after any fallback update below, so TotalUnitNum and LightTime
            // come from the same result.
            int feasibleTotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;

            // When the feasible unit count cannot exceed the shift units, the refresh rate is set
            // to the auto-set constant and the counts are recomputed at the fixed 60 Hz control
            // refresh constant.
            if (feasibleTotalUnitNumPerSubField <= scanBdProp.ShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = ConstValue.DEFAULT_CONTROLREFRESH_RATE_FOR_AUTOSET;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, ConstValue.DEFAULT_C_CONTROLREFRESH_60HZ);
                feasibleTotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            ((ChipMBI5759BExtendProperty)scanBdProp.ChipPropey).subField = (byte)scanBdProp.SubFields;
            ((ChipMBI5759BExtendProperty)scanBdProp.ChipPropey).GrayDepth = scanBdProp.GrayDepth;
            ((ChipMBI5759BExtendProperty)scanBdProp.ChipPropey).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            List<byte> SubFieldRefFrom0 = new List<byte>();  //子场刷新来源
            // The sub-field split is computed from the same low-gray, gray realization, depth,
            // mode and sub-field values used for the OE file.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode,
                                                            scanBdProp.SubFields, out SubFieldRefFrom0);
           
            // Read after the possible 60 Hz recomputation, so it matches
            // feasibleTotalUnitNumPerSubField.
            int lightTimePerSubField = param.ChipInfo.ScanBdCap.LightTimePerSubField;    //修改子场有效周期
            // Overwrites the temporary OE table file using the default sub-field count.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields); //重生成OE文件

            scanBdProp.TotalUnitNum = feasibleTotalUnitNumPerSubField;
            scanBdProp.LightTime = lightTimePerSubField;

            // After the OE file and extension are built, the board itself is set to one sub-field
            // with the full-row part in entry 0.
            scanBdProp.SubFields = 1;
            scanBdProp.SubFieldPart[0] = ConstValue.DEFAULT_FULLROW;

            return true;
        }

        /// <summary>
        /// 修改表格总点数的默认值
        /// </summary>
        /// <param name="param">保存界面数据的实例</param>
        /// <param name="TotalPointInTable">刷新表格总点数参数</param>
        /// <returns>刷新是否成功</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool nornalModule = param.IsNornalModule;
            ChipMBI5759BInfo chipInfo = new ChipMBI5759BInfo();//芯片基本属性实例
            // The table point total is passed through unchanged from param; the module flag and
            // chip info are not used.
            TotalPointInTable = param.TotalPointInTable;

            return true;
        }

        /// <summary> 
        /// 单元板运算5用到不获取任何东西保存变更信息
        /// </summary>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Nothing is changed in this step; it always reports success.
            return true;
        }

        /// <summary>
        /// 获取支持的扫描方式
        /// </summary>
        /// <returns>支持的扫描方式</returns>
        private List<ScanType> GetSupportScanType()
        {
            List<int> scanTypeList = new List<int>();
            // Candidates run from 1 up to Scan_32's numeric value; values with no ScanType member
            // are skipped.
            for (int i = 1; i <= (int)ScanType.Scan_32; i++)
            {
                scanTypeList.Add(i);
            }

            List<ScanType> scanTypeSupport = new List<ScanType>();
            foreach (int scanType in scanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), scanType))
                {
                    // Parsing the number's string gives the same enum value as a direct cast.
                    scanTypeSupport.Add((ScanType)Enum.Parse(typeof(ScanType), scanType.ToString()));
                }
            }
            return scanTypeSupport;
        }

        /// <summary>
        /// 获取空白时间的默认值
        /// </summary>
        /// <param name="decodeType">解码方式</param>
        /// <param name="scanType">扫描方式</param>
        /// <param name="repeatTimes">进入次数</param>
        /// <returns>空白时间的默认值</returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types always get 25.
            int blinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                // The serial-decode lookup is raised to at least 25, e.g. 12 becomes 25 while 40
                // stays 40.
                blinkTime = Math.Max(blinkTime, 25);
            }
            return blinkTime;
        }

        /// <summary>
        /// 获取芯片扩展属性
        /// </summary>
        /// <returns>芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // A new instance on every call, so FillScanBdPropDefaultContent replaces any previous
            // extension state on the board.
            ChipMBI5759BExtendProperty chipEx = new ChipMBI5759BExtendProperty();

            // Register defaults are loaded before the caller copies sub-field, gray depth and scan
            // type onto the object.
            chipEx.SetChipRegisterDefaultValue();

            return chipEx;
        }
    }
}
