/*
 * Fills a ScanBoardProperty with ICND2165 defaults and recalculates parts of it as the auto-set
 * steps advance. FillScanBdPropDefaultContent sets nearly every scan-board field, creates the
 * ICND2165 extension property and records the driver index and the strategy's scan type in
 * instance fields. FileAutoStepScanTypeScanBoardPropContent,
 * FileEndAutoStepScanTypeScanBoardPropContent and SetAutoStepPointDistributeScanBoardDefaultParam
 * then rework sizes, shift counts, blank time and refresh values from AutoSetParam, and copy
 * ScanType and RefNumPerVs into the extension property. The show-high methods and
 * IsSupportScanType read globalScanType, so FillScanBdPropDefaultContent must run on the same
 * instance before them. GetNextStep sets the order of the steps that follow colour grouping.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2165AutoSetProperty : ChipAutoSetFactoryBase, IChipGroupMember
    {
        public ChipICND2165AutoSetProperty()
        {
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override int GetScannerPropertyAccessorMinOE
        {
            get { return Convert.ToInt32(0x16); }
        }

        /// <summary>
        /// Returns a new ChipType with id 274 on each read, the same id that
        /// FillScanBdPropDefaultContent passes to ChipCoreICND2165.GetChipGroupStrategy.
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType(274); }
        }

        //驱动芯片类型
        int m_ChipMemberIndex = 0;
        /// <summary>
        /// Read-only and excluded from XML serialization. It stays 0 until
        /// FillScanBdPropDefaultContent copies StandardLedModuleProp.DriverTypePro into it.
        /// </summary>
        [XmlIgnore]
        public int ChipMemberIndex
        {
            get { return m_ChipMemberIndex; }
        }

        /// <summary>
        /// 全局扫描类型
        /// </summary>
        ScanType globalScanType;

        [XmlIgnore]
        public DecodeType CurrentDecode
        {
            get { return (DecodeType)0xff; }
        }

        /// <summary>
        /// Maps each of the six listed steps to its successor, ending at CORCASCADE_LINK. Any other
        /// step gives END.
        /// </summary>
        public override bool GetNextStep(AutoSetStepType curStep,
            out AutoSetStepType nextStep)
        {
            // The default is set before the switch, so every unlisted step falls through to END.
            nextStep = AutoSetStepType.END;

            switch (curStep)
            {
                // 5. RGB数据分组方式
                case AutoSetStepType.RWAP_DOLOR:
                    nextStep = AutoSetStepType.GHOSTSIGNAL_NEGATION;
                    break;

                // "6. 鬼影信号取反"
                case AutoSetStepType.GHOSTSIGNAL_NEGATION:
                    nextStep = AutoSetStepType.SCAN_MODE;
                    break;

                // "7. 扫描方式"
                case AutoSetStepType.SCAN_MODE:
                    nextStep = AutoSetStepType.SCAN_CONNECT_DIRECTION;
                    break;

                // "8. 扫描板连线方向"  先选连线方向，才可以选择数据分组输出方式
                case AutoSetStepType.SCAN_CONNECT_DIRECTION:
                    nextStep = AutoSetStepType.DATAGROUP_OUTPUT_MODE;
                    break;

                // "9. 数据分组输出方式"
                case AutoSetStepType.DATAGROUP_OUTPUT_MODE:
                    nextStep = AutoSetStepType.DATAGROUP_SEQUENCE;
                    break;

                // "10.数据组序号"
                case AutoSetStepType.DATAGROUP_SEQUENCE:
                    nextStep = AutoSetStepType.CORCASCADE_LINK;
                    break;
            }

            // Returns true for every input, including steps that only map to END.
            return true;
        }

        /// <summary>
        /// Sets defaults on scanBdProp, mostly as constants and some copied from param, and
        /// attaches a new ICND2165 extension property. Later step methods overwrite several of
        /// these fields, such as Width, Height, ShiftUnitNum, TotalUnitNum and ScanType, so these
        /// values hold only until those methods run. It always returns true.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(
            ChipCommonData.AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // 1. "输出设备大类型"
            //标准，DE
            ScreenDriveType scrDriveType = param.ScrDriveType;

            // 箱体的默认类别型为标准
            m_ChipMemberIndex = scanBdProp.StandardLedModuleProp.DriverTypePro;

            // 芯片分组策略中的扫描类型
            ChipGroupStrategy strategy = ChipCoreICND2165.GetChipGroupStrategy(274);
            // The strategy's ordered scan types are read and the first entry's Value is stored in
            // globalScanType. Every later show-high result and the list in GetSupportScanType come
            // from this field.
            globalScanType = strategy.Order<ChipICND2165AutoSetProperty, ScanType>(this, EnumBehaviourType.ScanType).FirstOrDefault().Value;

            // 9. 数据分组输出方式
            DataGroupOutPutMode dgOutputMode = param.DataGroupOutPutType;

            // 10.数据组序号
            uint sequence = 0x76543210;

            // 11. 选择ICND2165芯片
            ChipCoreICND2165.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;

            // 12. 消隐行使能开启
            scanBdProp.IsOpenClearBlankLine = false;

            //Mbi5042灰度提升使能标志
            scanBdProp.Mbi5042GrayEnhanced = false;

            //Mbi5026灰度提升使能标志
            scanBdProp.My9262GrayEnhanced = false;

            //5152,541 死区时间调节显示，默认值为0
            scanBdProp.MBI515xDeltaT = 0;

            //开启跳扫消隐功能模式标志
            scanBdProp.IsStarSwipPoint = false;

            //Gamma值
            scanBdProp.GammaValue = 28;

            //亮度系数
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            //扫描板大类型
            scanBdProp.StandardLedModuleProp.ScreenDriveType = scrDriveType;

            scanBdProp.DclkHighRatio = 50;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.HIGH_PRIOR;

            //像素列数
            scanBdProp.StandardLedModuleProp.ModulePixelCols = param.PixColsInMod;
            //像素行数
            scanBdProp.StandardLedModuleProp.ModulePixelRows = param.PixRowsInMod;

            // 13. 扫描方式
            scanBdProp.StandardLedModuleProp.ScanType = globalScanType;

            // 20.扫描类型
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ST_1_64;

            // Only the DT_ChipSerial decode type gets its own blank voltage and scan start values
            // here. Other decode types keep whatever scanBdProp already held for these fields.
            scanBdProp.StandardLedModuleProp.DecType = param.DecodeType;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DT_ChipSerial)
            {
                //ICND2165的消隐时间值
                scanBdProp.LineBlankVoltage = 0x02;
                scanBdProp.StartScan1 = 0x0F;
                scanBdProp.StartScan2 = 0x1F;
            }

            // 16. 扫描板重复解码次数
            scanBdProp.SerialDecodeRepeatTimes = param.EnterRepeatTimes;

            // 25.物理数据组数
            scanBdProp.StandardLedModuleProp.DataGroup = param.DataGroup;

            // 23.抽组序号
            CustomTransform.IntToDataGroupSequence(sequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            // Module counts come from param, but Width and Height are fixed here at 128 x 256.
            // FileAutoStepScanTypeScanBoardPropContent later recomputes them from the module
            // counts.
            scanBdProp.ModuleCols = param.ScannerLoadColumn;
            scanBdProp.ModuleRows = param.ScannerLoadRow;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;

            // 物理数据组数
            scanBdProp.PhysicalDataGroupNum = 16;

            // The cascade direction is stored before the scan-type step because that step uses it
            // to choose between rows and columns.
            scanBdProp.ModCascadeType = param.ModCascadeType;

            //  添加从界面直接获取的数据
            scanBdProp.DataGroupOutPutType = param.DataGroupOutPutType;
            // 24. 鬼影信号取反
            scanBdProp.IsGhostSignalNegation = param.IsGhostSignalNegation;

            // 3. 消鬼影开启
            scanBdProp.IsCloseGhostSignal = false;

            // 19. 反向扫描输出
            scanBdProp.IsReverseScanOutput = false;

            // 21.A,B,C,D准动态寻址使能
            scanBdProp.EnableDirectMode = false;

            // 6. NewModule
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;

            // 7.每个芯片的点数
            scanBdProp.PointNumberPerDriver = 128;

            // 8. 均匀轮巡
            scanBdProp.IsIrRegular = false;

            // 9. A/B/C/D静态共阳极使能
            scanBdProp.EnableDirectMode = false;

            // 10. 普通箱体 /间隔箱体/混插箱体
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.NORMAL;

            // 12. 逻辑数据组数
            if (scrDriveType == ScreenDriveType.DT_DRIVERCHIP_NEW)
            {
                // DT_DRIVERCHIP_NEW gets 32 logical data groups and every other drive type gets
                // 16. FileAutoStepScanTypeScanBoardPropContent later recomputes this through
                // RealDataGroupToLogical.
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }

            // 13.D扩展模式
            scanBdProp.IsDExtendMode = false;

            // 14. 扩展20组
            scanBdProp.Is24DataGroup = false;


            // 24.24DataGrou
            scanBdProp.Is28DataGroup = false;

            // 3. 灰度值
            scanBdProp.GrayDepth = 13;

            // 4. 灰度模式 
            scanBdProp.GrayMode = GrayModeType.GRAY_14BIT_MULTIPLE_FIELD;

            // 11.刷新率
            scanBdProp.RefNumPerVs = 32;

            // 13.消隐时间Blink Time
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(param.DecodeType, globalScanType, param.EnterRepeatTimes);

            // 12. 译码开始时间 Row Change Point 
            scanBdProp.RowChangePoint = 3;

            // 11. 低电平时间HMODE
            scanBdProp.LineScanTime = 0x0F;

            // 14. ABCD位反转使能
            scanBdProp.ABCDRollOver = false;

            // 4. 一场Gclk数
            scanBdProp.GclkNumPerScan = 138;

            // 5. 亮度比
            scanBdProp.LightTimeRatio = 100;

            //移位时钟数
            scanBdProp.ShiftUnitNum = 128;

            //总点数
            scanBdProp.TotalUnitNum = 376;

            //全局亮度时间
            scanBdProp.LightTime = 25000;

            // 2. 扫描清零周期
            scanBdProp.DclkUnitCycle = 10;

            // 3. DCLK初始状态
            scanBdProp.DclkPhase = 0x02;

            // 4. DCLK高电平个数
            scanBdProp.DclkHigh = 0x05;

            // 10. GCLK周期值Cycle
            scanBdProp.GCLKRate = 0x0A;

            //11. GCLK初始相位Phase
            scanBdProp.GCLKPhase = 0x05;

            //12. GCLK脉冲占空比Duty
            scanBdProp.GCLKDuty = 0x05;

            // With 8 subfields and GclkNumberEn left false in GetChipExtendProperty,
            // ChipICND2165Caculator.GetGclkInfoByPartNumPerRef picks its 138/128/128 row. That
            // agrees with GclkNumPerScan = 138 set above.
            scanBdProp.SubFields = 8;

            scanBdProp.DriverFucntion = 0x23;

            //0: 2片动画驱动实验 
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            // All SubFieldPart entries are cleared first, so only index 0 is non-zero afterwards.
            scanBdProp.SubFieldPart[0] = 0x10;

            // 8Scan + 5165, B带负载测试
            var ln = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // Every entry of RowsCtrlByDataGroup ends as 0x10. The loop covers the same length
            // that Array.Clear covers.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, ln);
            for (int i = 0; i < ln; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 0x10;
            }

            // 3. 场消隐
            scanBdProp.TotalGclkUnitNumPerScan = 147;

            // 4. 开启 2165的校正
            scanBdProp.IsEnableCalibration = false;

            // 5. 系数来源
            scanBdProp.CoefSourceType = CoefficientSourceType.CST_2165_INNER;

            // The ABCD code pattern depends on the decode type. DT_Serial uses the second constant
            // and every other decode type uses the first.
            ulong dgs = 0xfedcba9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DT_Serial)
            {
                dgs = 0x7bde7bde7bde7bde;
            }
            CustomTransform.IntToABCDCode(dgs, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // RGB输入通道接法
            CustomTransform.ByteToRGBCode(0xe4, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // 扫描通道交换
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            // NewScanABCDCode is replaced with a new array of MAX_SCAN_NEW bytes in which each
            // entry holds its own index, so no scan channel is swapped.
            for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
            }

            scanBdProp.ScanSequenceAdjustEn = false;

            //像素点色度亮度调节系数
            scanBdProp.RedGain = 0xff;
            scanBdProp.GreenGain = 0xff;
            scanBdProp.BlueGain = 0xff;
            scanBdProp.VRedGain = 0xff;

            scanBdProp.IsSymmetricalOutputMode = false;

            // 41
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Entries whose index is a multiple of 5 get 0x7FF and all others get 0. For a
                // 16-entry 4 x 4 row-major matrix these are indices 0, 5, 10 and 15, the diagonal.
                if ((i % 5) == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0;
                }
            }

            //扫描场消隐功能默认值
            ushort threshold = 0x00;
            scanBdProp.RedNoCorrectionThreshold = threshold;
            scanBdProp.GreenNoCorrectionThreshold = threshold;
            scanBdProp.BlueNoCorrectionThreshold = threshold;
            scanBdProp.VirRedNoCorrectionThreshold = threshold;
            ushort decay = 0x75B;
            scanBdProp.RedNoCorrectionAttenuation = decay;
            scanBdProp.GreenNoCorrectionAttenuation = decay;
            scanBdProp.BlueNoCorrectionAttenuation = decay;
            scanBdProp.VirRedNoCorrectionAttenuation = decay;

            // 47  
            scanBdProp.CtrlEndPoint = 20;

            // 48
            scanBdProp.LowGrayCompensation = 0x00;

            // 49
            scanBdProp.LowGrayQuery = LowGrayQueryMode.DIRECT;

            // 50 
            scanBdProp.AddrExtend = 0x00;

            // 51   20 or 24 group
            scanBdProp.TwentyDataGroupEnable = false;

            // 52  enable the group swap info
            scanBdProp.GroupSwapEnable = false;

            // GroupSwapInfo is filled with its own indices, so group i maps to group i.
            // GroupSwapEnable is also false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            // 53   SERIAL COlor NUm
            scanBdProp.StandardLedModuleProp.SerialColorNum = param.SerialColorNum;

            // 54  SERIAL Dot Num
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = param.SerialDotsNumPerColor;

            //56
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            // 串行级联
            if (scrDriveType == ScreenDriveType.DT_DRIVERCHIP_NEW)
            {
                // DT_DRIVERCHIP_NEW uses a fixed 512. Other drive types copy ShiftUnitNum, which
                // is 128 at this point.
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            // Brite Parameter
            scanBdProp.MBI515xDhT = 8;
            scanBdProp.MBI515xDeltaT = 12;

            // Rotate Angle
            scanBdProp.CabinetRotateAngle = RotateAngle.ROTATE_0;

            // MBI5166 enhanced flag, for grayth >13 
            scanBdProp.Mbi5166GrayEnhanced = false;

            // do not seletMBI 5958 
            scanBdProp.IsOpen5958Exchange = false;

            // ICND2165 not support this
            scanBdProp.OperatingMode = ChipOperatingMode.INVALID;

            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CCRT_SMOOTH;

            scanBdProp.CurrentRange = 0;

            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DCAT_NORMAL_SPEED;

            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DCAT_NORMAL_SPEED;

            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DCAT_NORMAL_SPEED;

            scanBdProp.EnableEnhanceFirstScan = false;

            scanBdProp.FirstScanCompensation = 0x00;

            scanBdProp.OtherScanCompenscation = 0x00;

            scanBdProp.IsOpenLowAshCompensation = false;

            scanBdProp.LowAshCompensationOne = 0x00;

            scanBdProp.LowAshCompensationTwo = 0x00;

            scanBdProp.GclkFreqP = 7;

            scanBdProp.GclkFreqM = 2;

            scanBdProp.GclkFreqN = 4;

            // A fresh extension property replaces any previous one. The block below then copies
            // the scan type and the GCLK P/M/N values into it so the register copy matches the
            // board fields.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            ChipICND2165RGBVExtendProperty prop = scanBdProp.ChipPropey as ChipICND2165RGBVExtendProperty;
            if (prop != null)
            {
                prop.ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                prop.GclkFreqP = scanBdProp.GclkFreqP;
                prop.GclkFreqM = scanBdProp.GclkFreqM;
                prop.GclkFreqN = scanBdProp.GclkFreqN;
            }

            // Always returns true, and no input is checked before use.
            return true;
        }

        /// <summary>
        /// 设置数据分组高低电平及分组个数
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Reports the numeric value of globalScanType. It is 0 if FillScanBdPropDefaultContent
            // has not run on this instance.
            showHigh = (int)globalScanType;
            return true;
        }

        /// <summary>
        /// 设置数据分组高低电平及分组个数
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(
            ChipCommonData.AutoSetParam param,
            ref int showHigh)
        {
            showHigh = (int)globalScanType;
            return true;
        }

        /// <summary>
        /// 设置RGB高低电平
        /// </summary>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(
            ChipCommonData.AutoSetParam param,
            ref int showHigh)
        {
            showHigh = (int)globalScanType;
            return true;
        }


        /// <summary>
        /// 获取扫描类型界面上分组数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // Always 1, independent of param and of globalScanType.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 扫描方式是否支持
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ChipCommonData.AutoSetParam param)
        {
            bool bRet = false;
            ScanType param_scanType = param.ScanType;

            // True only if param.ScanType is among the defined ScanType values from 1 up to
            // globalScanType. Before FillScanBdPropDefaultContent has run, that list is empty and
            // every scan type is rejected.
            if (GetSupportScanType().Contains(param_scanType))
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 当前分组下扫描类型发生变化时相关的参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(
            ChipCommonData.AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // Recomputes board size, data group count, points per table and shift counts for the
            // scan type chosen in param. The steps are ordered because each one reads fields
            // written just before it.
            bool isNormalModule = param.IsNornalModule;
            ChipICND2165Info chipInfo = new ChipICND2165Info();

            // 195 扫描方式
            int scanTypeNumber = Convert.ToInt32(param.ScanType);

            // 对应现在每个芯片的默认通道数量
            int ChannelNumPerChip = chipInfo.ChannelNumPerChip;

            // 196   从通道的数量
            int drvNumPerColor = param.DriverNumPerColor;

            // 197   设置TX的长度和宽度
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            // Width and Height become the board's pixel size: module count times module pixel
            // size. For example, 2 columns of 64-pixel modules give Width 128.
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // 198 获得扫描板的数据分组数          
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CASCADE_DOWN ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.CASCADE_UP)
            {
                // Vertical cascades multiply the per-module data groups by ModuleRows and other
                // directions multiply by ModuleCols. For example, 2 groups across 4 rows give 8.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (isNormalModule == true)
            {
                int moduleSize = 0;
                // For a normal module the points per table are the module's pixels divided by
                // (data groups x scan number), using integer division. For example, 128 x 64 =
                // 8192 pixels with 2 groups and scan number 32 gives 8192 / 64 = 128. A data group
                // count or scan number of 0 throws DivideByZeroException.
                int temp = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeNumber;
                moduleSize = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = moduleSize / temp;
            }
            else
            {
                //S1*S2
                scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNumPerChip * drvNumPerColor;

                // 串行译码需要除以串行颜色数
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.DT_DRIVERCHIP_NEW &&
                    scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    // The serial colour count divides the channel total here, and only when it is
                    // non-zero. For example, 48 channels x 2 drivers = 96, divided by 3 colours
                    // gives 32, with integer division dropping any remainder.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = ChannelNumPerChip * drvNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            // 196  每级芯片总移位时钟数(模块数*模块内驱动芯片数量)
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CASCADE_UP ||
                scanBdProp.ModCascadeType == ModuleCascadeDiretion.CASCADE_DOWN)
            {
                // This uses the axis opposite to the data group count above. Vertical cascades
                // multiply by ModuleCols and others by ModuleRows. For example, 128 points x 2
                // columns gives 256.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // 199  DT_DRIVERCHIP_NEW特殊处理
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.DT_DRIVERCHIP_NEW)
            {
                // For DT_DRIVERCHIP_NEW, LogicalShiftUnitNum keeps the per-colour count before
                // ShiftUnitNum is multiplied by SerialColorNum. For example, 256 stays logical and
                // ShiftUnitNum becomes 768 for 3 colours. Other drive types leave
                // LogicalShiftUnitNum unchanged.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            // PointNumberPerDriver ends as the final ShiftUnitNum, which includes the colour
            // multiplication, even though the DT_DRIVERCHIP_NEW branch first set it to the smaller
            // value.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            // 200
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            // 201
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;

            // The extension property's ScanType is kept equal to the board's new scan type. If
            // ChipPropey is not an ICND2165 extension, only the board field changes.
            ChipICND2165RGBVExtendProperty prop = scanBdProp.ChipPropey as ChipICND2165RGBVExtendProperty;
            if (prop != null)
            {
                prop.ScanType = param.ScanType;
            }
            return true;
        }

        /// <summary>
        /// 当前分组下扫描类型发生变化时相关的参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(
            ChipCommonData.AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            bool IsAutoSetMode = param.SmartSetMode == SmartSetMode.SmartMode;
            // AddrExtend is copied from param for every decode type.
            byte addrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtend;

            // For serial decode types the blank time is recomputed from the final ScanType and
            // repeat count. No 0x19 floor is applied here, unlike GetDefaultBlinkTime.
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                ScanType scanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }

        /// <summary>
        /// 在切换刷新率的时候进行灰度参数的赋值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(
            ChipCommonData.AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // Sets gray and GCLK fields and then has the capability object derive the per-subfield
            // unit count from scanBdProp at the field rate given by param.FieldRate.
            float indexLargePointNumber = param.FieldRate;

            ChipCoreICND2165.CurrentChipIdPro = scanBdProp.StandardLedModuleProp.DriverTypePro;

            // These fields are assigned before UpdateParameters, which receives scanBdProp and
            // runs on these values.
            scanBdProp.GrayDepth = (byte)GrayDepthType.GDT_12;
            scanBdProp.GrayMode = GrayModeType.GRAY_14BIT_MULTIPLE_FIELD;

            scanBdProp.GrayRealize = GrayRealizeType.GRT_DCLCK;
            scanBdProp.GclkNumPerScan = 138;//GCLK_NUM_PERSCAN;

            scanBdProp.SubFields = 8;

            // UpdateParameters runs first at param.FieldRate, and its TotalUnitNumPerSubField is
            // compared with ShiftUnitNum below.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, indexLargePointNumber);
            int totalUnitNumPerSubFieldNew = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;

            // whether the small point number 
            if (totalUnitNumPerSubFieldNew <= scanBdProp.ShiftUnitNum) //small point number--->large point number
            {
                // If the derived unit count does not exceed ShiftUnitNum, the refresh count drops
                // to 30 and the calculation is rerun at a fixed 60.0. The second result is the one
                // stored in TotalUnitNum.
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60.0f);
                totalUnitNumPerSubFieldNew = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }

            ChipICND2165RGBVExtendProperty prop = scanBdProp.ChipPropey as ChipICND2165RGBVExtendProperty;
            if (prop != null)
            {
                prop.ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                prop.RefNumPerVs = (ushort)scanBdProp.RefNumPerVs;
            }

            // 水平点数
            scanBdProp.TotalUnitNum = totalUnitNumPerSubFieldNew;

            //ICND2165只支持1片VS
            scanBdProp.SubFieldPart[0] = 0x10;

            return true;
        }

        /// <summary>
        /// 设置水平点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param,
            ref int TotalPointInTable)
        {
            // Passes param.TotalPointInTable through unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        //得到界面选中的扫描方式以下的扫描方式
        List<ScanType> GetSupportScanType()
        {
            // Returns, in ascending order, each integer from 1 up to globalScanType's numeric
            // value that is a defined ScanType member. For a value of 8 it holds the defined
            // members among 1 through 8, and for 0 it is empty.
            List<int> allIcVal = new List<int>();

            for (int i = 1; i <= Convert.ToInt32(globalScanType); i++)
            {
                allIcVal.Add(i);
            }

            List<ScanType> val = new List<ScanType>();
            foreach (int item in allIcVal)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    // Parsing the decimal string of a defined value gives the same member as a
                    // direct cast.
                    val.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }

            return val;
        }

        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // The default blank time is 0x19 (25). For serial decode it is the serial default with
            // 25 as a floor: a serial default of 16 yields 25, and 40 yields 40.
            int iValue = 0x19;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                iValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                iValue = Math.Max(iValue, 0x19);
            }
            return iValue;
        }

        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Register defaults are loaded first, and then advanced mode is turned on.
            // GclkNumberEn is left false so the calculator derives GCLK counts from SubFields
            // rather than from the red GclkNumber register.
            ChipICND2165RGBVExtendProperty prop = new ChipICND2165RGBVExtendProperty();
            prop.SetChipRegisterDefaultValue();

            prop.IsAdvancedMode = true;

            prop.GclkNumberEn = false;

            return prop;
        }

        public void InjectChipType(ChipType chipType)
        {
        }
    }
}
