/*
 * Supplies the auto-set wizard with the step order and ScanBoardProperty values for chip type 385.
 * GetNextStep walks the wizard from BEGIN through data group, refresh structure, decode chip,
 * odd/even shield and high/low input to CONFIRM. FillScanBdPropDefaultContent lays down fixed
 * defaults mixed with the answers in AutoSetParam. FileAutoStepScanTypeScanBoardPropContent then
 * recomputes size, data group and point counts from those fields.
 * SetAutoStepPointDistributeScanBoardDefaultParam sets gray depth, asks the chip's capability
 * object for timing and writes the temporary OE table. All steps share one ScanBoardProperty
 * passed by ref, so later steps read fields that earlier ones set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Description of ChipHG2248AutoSetProperty:自动设置配置文件属性类
    /// </summary>
    public class ChipHG2248AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 基类虚函数

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        /// <summary>
        /// 获取芯片类型Id
        /// </summary>
        public override ChipType ChipType
        {
            // Chip type id 385 is the same id that ChipHG2248Info and ChipHG2248ScannerConfigData
            // return, and it ties the three classes to one chip.
            get { return new ChipType(385, false); }
        }

        #endregion //基类虚函数
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipHG2248AutoSetProperty()
        {
        }

        #region 自动设置步骤 1

        /// <summary>
        /// 获取下步步骤
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // END is the default, so CONFIRM, LOADMODULE and any step not listed lead to END; the
            // method returns true in every case, so callers cannot use the result to detect the
            // last step.
            nextStep = AutoSetStepType.AUTOSTEP_END;
            switch (curStep)
            {
                case AutoSetStepType.AUTOSTEP_BEGIN:
                    nextStep = AutoSetStepType.AUTOSTEP_INPUTDATAGROUP;
                    break;
                case AutoSetStepType.AUTOSTEP_INPUTDATAGROUP:
                    nextStep = AutoSetStepType.AUTOSTEP_INPUTREFRESHSTRUCT; 
                    break;
                case AutoSetStepType.AUTOSTEP_INPUTREFRESHSTRUCT:
                    nextStep = AutoSetStepType.AUTOSTEP_DECODECHIP;
                    break;
                case AutoSetStepType.AUTOSTEP_DECODECHIP:
                    nextStep = AutoSetStepType.AUTOSTEP_ODDEVENSHIELD;
                    break;
                case AutoSetStepType.AUTOSTEP_ODDEVENSHIELD:
                    nextStep = AutoSetStepType.AUTOSTEP_INPUTHIGHORLOW;
                    break;
                case AutoSetStepType.AUTOSTEP_INPUTHIGHORLOW:
                    nextStep = AutoSetStepType.AUTOSTEP_CONFIRM;
                    break;
                case AutoSetStepType.AUTOSTEP_LOADMODULE:
                    break;
            }
            return true;
        }
        /// <summary>
        /// 填充扫描板默认内容
        /// </summary>
        /// <param name="scanBdProp"> </param>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            #region
            // The wizard answers are read first and mixed with fixed defaults below. This method
            // must run before the later steps, because they read Width, DataGroup, ModCascadeType,
            // SerialColorNum and ShiftUnitNum back from scanBdProp.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;
            byte pixColsInMod = param.PixColsInMod;
            byte pixRowsInMod = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            byte decodeRepeat = param.EnterRepeatTimes;
            bool isGhostSignalNegation = param.IsGhostSignalNegation;
            ScreenDriveType screenDriveType = param.ScrDriveType;
            DecodeType decodeType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode dataGroupOutType = param.DataGroupOutPutType;

            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType;
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;

            // Uses the dots-per-colour answer from param: 8 gives 10, anything else gives 28.
            scanBdProp.GammaValue = (byte)((serialDotsNumPerColor == 8) ? 10 : 28);
            // Full 0xFF brightness on the overall channel and on every colour channel, including
            // the virtual red channel.
            scanBdProp.Brightness = 0xFF;
            scanBdProp.RedBright = 0xFF;
            scanBdProp.GreenBright = 0xFF;
            scanBdProp.BlueBright = 0xFF;
            scanBdProp.VRedBright = 0xFF;
            scanBdProp.Enable18BitModel = false;

            scanBdProp.ScanSequenceAdjustEn = false;
            scanBdProp.DclkHighRatio = 50;

            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;

            scanBdProp.LowAshCompensationOne = 0x00;
            scanBdProp.LowAshCompensationTwo = 0x00;

            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DATA_LEFT; //输出数据方向 数据向左方向
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;     // [8,16,32]
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;     //Height
            scanBdProp.BrightPriorityMode = PriorityMode.defaultData;
            scanBdProp.IsStarSwipPoint = false;
            // SCAN_16 and DECODE_0 are fixed here whatever param.ScanType holds; the numeric
            // ScanType value also sets how many NewScanABCDCode entries are filled further down.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_LOW;
            scanBdProp.StandardLedModuleProp.DecType = DecodeType.DECODE_0;

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_9)
            {
                //总线译码方式动态译码方式
                scanBdProp.LineBlankVoltage = 0x02;
                scanBdProp.StartScan1 = 0x0F;
                scanBdProp.StartScan2 = 0x1F;
            }
            //串行译码模式下的解码次数
            scanBdProp.SerialDecodeRepeatTimes = decodeRepeat;        //0 ~ 4

            // DataGroup comes straight from the wizard; step 6 multiplies it by module rows or
            // columns to get PhysicalDataGroupNum.
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;     
            //扫描板的是否具有数据组反序的功能的标志位
            uint dataGroupSequenceVal = 0x76543210;
            CustomTransform.IntToDataGroupSequence(dataGroupSequenceVal, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);

            // Starts as one 128 by 256 module; step 6 rebuilds Width and Height from ModuleCols
            // and ModuleRows times the module pixel size.
            scanBdProp.ModuleCols = 1;
            scanBdProp.ModuleRows = 1;
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            //物理数据组总数 = 数据组个数 * 模组列数
            scanBdProp.PhysicalDataGroupNum = Byte.Parse("16");
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupOutType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            // 128 points per table and per driver are starting values; step 6 overwrites both from
            // the module size or the driver count.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false; //未启动
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Normal;


            //实际屏最高配置项中的数据组
            byte logicalHigh;
            if (screenDriveType == ScreenDriveType.Common)
            {
                logicalHigh = 16;
            }
            else
            {
                logicalHigh = 16;
            }
            // LogicalDataGroupNum is 16 here; step 6 recomputes it last through
            // CustomTransform.RealDataGroupToLogical.
            scanBdProp.LogicalDataGroupNum = logicalHigh;
            // Copies the 16 held in PhysicalDataGroupNum at this moment; the step 6 recomputation
            // of PhysicalDataGroupNum does not update this copy.
            scanBdProp.RealPhysicalGroupNum = scanBdProp.PhysicalDataGroupNum;
            
            scanBdProp.IsDExtendMode = false;
            scanBdProp.EnableDirectMode = false;
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            //灰度深度 = 锁存个数
            if (screenDriveType == ScreenDriveType.Common)
            {
                // Common drive uses the dots-per-colour count as the gray depth, and other drive
                // types fix it at 8; step 7 applies the same rule again.
                scanBdProp.GrayDepth = serialDotsNumPerColor;
            }
            else
            {
                scanBdProp.GrayDepth = 8;
            }
            // 按照灰度来编程 - 写OE文件
            scanBdProp.GrayMode = GrayModeType.Fix1CycleWith9Level;
            //按照场频来设置灰度   - 先参考点间间隔数量，然后计算参考点数量
            scanBdProp.RefNumPerVs = 1; //使用参考点间间隔数量作为目前做灰度因子!
            //非扫描消隐时间 = 译码数据传输时间 + 参考点间的间隔时间
            scanBdProp.BlankUnitNumPerScan = 25; //加上3行间距的时间 configSystemVer1.65
            scanBdProp.RowChangePoint = 0x03; //行切换点定为3  configSystemVer1.65
            scanBdProp.LineScanTime = 0x05;  //同上
            scanBdProp.ABCDRollOver = false;
            scanBdProp.ScanSequenceAdjustEn = false;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_9)
            {
                //总线译码方式动态译码方式
                scanBdProp.LineBlankVoltage = 0x02;
                scanBdProp.StartScan1 = 0x0F;
                scanBdProp.StartScan2 = 0x1F;
            }
            // Timing defaults. Step 6 rewrites ShiftUnitNum, and step 7 overwrites TotalUnitNum
            // and LightTime from the capability object. DclkUnitCycle 156 becomes the divisor key
            // in ChipHG2248ScannerCapability.UpdateParameters.
            scanBdProp.GclkNumPerScan = 4096;
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 1536;
            scanBdProp.TotalUnitNum = 2200;
            scanBdProp.LightTime = 31000;
            scanBdProp.DclkUnitCycle = 156;

            scanBdProp.DclkPhase = 2;        //DCLK偏转
            scanBdProp.DclkHigh = 5;
            // GCLKRate 10 keeps ChipHG2248ScannerCapability.UpdateParameters on its plain branch,
            // where the DCLK unit cycle alone is the divisor key; only a rate of 0x80 adds 0xFF to
            // it.
            scanBdProp.GCLKRate = 10;        //GCLK倍频
            scanBdProp.GCLKPhase = 5;        //GCLK相位
            scanBdProp.GCLKDuty = 5;        //4-7

            scanBdProp.SubFields = 1;       //cfg1.66: 读灰度处理方式 = 扫描子场数
            scanBdProp.DriverFucntion = 0x0F;
            // Every sub-field part is cleared to zero and then only the first gets 0x10, matching
            // SubFields of 1; step 7 writes the same two values again.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 0x10;

            // Every RowsCtrlByDataGroup entry ends at 0x10, whatever the array length.
            int nLength = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, nLength);
            for (int i = 0; i < nLength; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 0x10;
            }

            // 16 * 256 = 4096; ChipHG2248ScannerCapability.UpdateParameters later overwrites this
            // with its max loaded pixel count minus 3.
            scanBdProp.TotalGclkUnitNumPerScan = 16 * 256;
            scanBdProp.IsEnableCalibration = false;
            scanBdProp.CoefSourceType = 0;
            // CustomTransform.IntToABCDCode expands the 64-bit value into ScanABCDCode; a DECODE_2
            // decode type picks the other pattern.
            UInt64 scanABCDVal = 0xFEDCBA9876543210; //采用原始数据
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_2)
            {
                scanABCDVal = 0x7BDE7BDE7BDE7BDE; //16*64
            }
            CustomTransform.IntToABCDCode(scanABCDVal, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
            byte rGBCodeVal = 0xE4;
            CustomTransform.ByteToRGBCode(rGBCodeVal, ref scanBdProp.StandardLedModuleProp.RGBCode);
            // A fresh array of MaxValue.MAX_SCAN_NEW bytes. The loop fills the first (int)ScanType
            // entries with 0, 1, 2 and so on and leaves the rest at 0, so the ScanType value must
            // not exceed the array length.
            scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            for (int i = 0; i < ((int)scanBdProp.StandardLedModuleProp.ScanType); i++)
            {
                scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (Byte)i;
            }

            //增益ABC
            scanBdProp.RedGain = 0x3F;
            scanBdProp.GreenGain = 0x3F;
            scanBdProp.BlueGain = 0x3F;
            scanBdProp.VRedGain = 0x3F;
            scanBdProp.IsSymmetricalOutputMode = false;
            //put default value
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                if (i % 5 == 0)
                {
                    scanBdProp.ColorMatrix[i] = 0x7FF;
                }
                else
                {
                    scanBdProp.ColorMatrix[i] = 0x00;
                }
            }
            // The zero threshold, and the attenuation 0x075B below, apply alike to red, green,
            // blue and virtual red.
            ushort noCorrectionThreshold = 0;
            scanBdProp.RedNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.GreenNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.BlueNoCorrectionThreshold = noCorrectionThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = noCorrectionThreshold;

            //无校正衰减比

            ushort noCorrectionAttenuation = 0x075B;
            scanBdProp.RedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = noCorrectionAttenuation;
            scanBdProp.CtrlEndPoint = 0x03;
            scanBdProp.LowGrayCompensation = 0x00;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.OneTime;

            //驱动芯片扩展信号
            scanBdProp.AddrExtend = 0x00;
            scanBdProp.TwentyDataGroupEnable = false; //默认20组导通
            scanBdProp.GroupSwapEnable = false; //默认不通过MCU进行数据组映射。
            // GroupSwapInfo starts as the identity mapping, with entry i holding i; the byte cast
            // wraps for indexes past 255.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (Byte)i; //数据组映射信息
            }
            // Serial colour count and dots per colour go into the module. For Common drive, step 6
            // divides driver points by SerialColorNum and multiplies ShiftUnitNum by it.
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            //解决点亮问题,当是通用类型时，这个点数会被修改
            if (screenDriveType == ScreenDriveType.Common)
            {
                // Common drive uses 512 here, and other types copy the 1536 ShiftUnitNum. For
                // Common drive, step 6 resets this to the point count taken before the colour
                // multiplication.
                scanBdProp.LogicalShiftUnitNum = 512;
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }

            scanBdProp.CabinetRotateAngle = RotateAngle.Rotate270;//旋转角度
            scanBdProp.Mbi5166GrayEnhanced = false;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.AutoSet;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.TimeContain;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.AC;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Common;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Common;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Common; ;

            scanBdProp.EnableEnhanceFirstScan = false;
            //Ghost
            scanBdProp.FirstScanCompensation = 0x00;
            scanBdProp.OtherScanCompenscation = 0x00;
            //update for extended property
            scanBdProp.ChipPropey = this.GetChipExtendProperty();
            //RGBV扩展属性
            if (scanBdProp.ChipPropey is ChipHG2248RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipHG2248RGBVExtendProperty).UpdateParamer(scanBdProp);
            }
            #endregion //填充默认扫描板基本参数属性
            return true;
        }

        /// <summary>
        /// 自动设置步骤 - 数据组的高效选择项的高度调整
        /// </summary>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            //工厂模式按钮可点击，showHigh显示高度增加
            showHigh = 16;
            return true;
        }

        /// <summary>
        /// 非常规屏时，自动设置步骤设置数据组高效选择项的高度调整
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
           // Irregular screens reuse the regular data-group height of 16.
           return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 自动设置步骤 - RGB分步 - 设置数据组高效高度调整
        /// </summary>
        /// <param name="param"> </param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 16;
            return true;
        }
        #endregion  //End 自动设置步骤 1

        #region 自动设置步骤 6

        /// <summary>
        /// 自动设置步骤 - 译码芯片 - 设置译码芯片的高度、隐藏内容。
        /// </summary>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 0x01;
            return true;
        }

        /// <summary>
        /// 是否支持扫描类型
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Returns true only when param.ScanType is in the list from GetSupportScanType, which
            // holds at most the one ScanType whose value is 1.
            ScanType scanType = param.ScanType;

            List<ScanType> scanTypeList = GetSupportScanType();
            if (scanTypeList.Contains(scanType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 自动设置步骤 - 扫描类型 - 根据扫描类型来填充扫描板属性
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // chipNumInDriver is ChannelNumPerChip of a new ChipHG2248Info, so it is 3; scanInt is
            // the underlying numeric value of the ScanType.
            bool isNornalModule = param.IsNornalModule;
            ChipHG2248Info chipInfo = new ChipHG2248Info();
            int scanInt = Convert.ToInt32(param.ScanType);
            int chipNumInDriver = chipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;
            #region 自动设置点数分配前, 设置TotalPointInTable,PointNumberPerDriver,ShiftUnitNum 3个参数
            #region 修改模组宽高
            // Width and Height are the module count times the module pixel size; for example, 2
            // columns of 32-pixel modules give 64. The ushort cast keeps the low 16 bits.
            scanBdProp.Width = (ushort)(scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols);
            // Next, left-to-right or right-to-left cascade multiplies DataGroup by ModuleRows, and
            // any other cascade by ModuleCols. For example, 16 groups with 2 module rows give 32
            // physical groups; the Byte cast keeps only the low 8 bits.
            scanBdProp.Height = (ushort)(scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows);
            #endregion 修改模组宽高

            //设置物理数据组总数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRright
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft)
            {
                //X方向
                scanBdProp.PhysicalDataGroupNum = (Byte)(scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows);
            }
            else
            {
                //Y方向
                scanBdProp.PhysicalDataGroupNum = (Byte)(scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols);
            }
            //当不为标准模组时，需要重新设置TotalPointInTable参数
            if (isNornalModule)
            {
                // Normal modules spread the module's pixels over DataGroup times scanInt. A 32 by
                // 16 module with 16 groups and scanInt 1 gives 512 / 16 = 32 points. A zero
                // DataGroup or ScanType value throws DivideByZeroException, and the byte cast
                // keeps the low 8 bits.
                int pixAtAll = 0;
                int dataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanInt;
                //设置产品的总过孔数
                pixAtAll = scanBdProp.StandardLedModuleProp.ModulePixelCols
                        * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = (byte)(pixAtAll / dataGroup);
            }
            else
            {
                //根据驱动芯片数目所需过孔数
                scanBdProp.StandardLedModuleProp.TotalPointInTable =
                    (byte)(chipNumInDriver * driverNumPerColor);
                // Other modules take channels times drivers per colour, for example 3 * 16 = 48.
                // Common drive with a nonzero SerialColorNum divides that by the colour count, so
                // 3 colours give 16; the zero check avoids a division by zero.
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Common
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        (byte)(chipNumInDriver * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum);
                }
            }

            //设置一个数据组内的过孔数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRright
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft)
            {
                // Points in one data group are TotalPointInTable times ModuleCols for horizontal
                // cascade, or times ModuleRows otherwise; for example, 16 * 2 = 32.
                scanBdProp.ShiftUnitNum = (ushort)(scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols);
            }
            else
            {
                scanBdProp.ShiftUnitNum = (ushort)(scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows);
            }
            // PointNumberPerDriver follows ShiftUnitNum for every drive type. LogicalDataGroupNum
            // is recomputed at the end, after all these counts are final.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            //锁存个数与行时钟宽度是否要加上串行颜色出现的次数
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Common)
            {
                // Common drive keeps the per-colour count in PointNumberPerDriver and
                // LogicalShiftUnitNum, then scales ShiftUnitNum by the serial colours. For
                // example, 32 with 3 colours makes ShiftUnitNum 96, while the other two stay 32.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = (ushort)(scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum);
            }
            //RGBV扩展信号
            if (scanBdProp.ChipPropey is ChipHG2248RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipHG2248RGBVExtendProperty).UpdateParamer(scanBdProp);
            }
            #endregion
            //设置扫描板最大数据组数
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);


            return true;
        }

        /// <summary>
        /// 自动设置步骤 - 译码芯片 - 设置扫描板参数
        /// </summary>
        /// <returns></returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Copies the address-extension answer into the board, replacing the 0 set by
            // FillScanBdPropDefaultContent.
            byte addrExtendVal = param.AddrExtend;
            scanBdProp.AddrExtend = addrExtendVal;
            return true;
        }
        #endregion

        #region 自动设置步骤 7

        /// <summary>
        /// 自动设置步骤 -点数分配 - 默认点数分配参数设置
        /// </summary>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // fieldRate is the refresh rate handed to the capability object, which derives its
            // timing from it.
            float fieldRate = param.FieldRate;
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Common)
            {
                scanBdProp.GrayDepth = scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor;
            }
            else
            {
                scanBdProp.GrayDepth = 8;
            }
            //此处最关键
            scanBdProp.SubFields = 0x01;
            scanBdProp.GrayMode = GrayModeType.Fix1CycleWith9Level;
            //专家分配中使用的新灰度对应的灰度平整度
            scanBdProp.GrayRealize = GrayRealizeType.GrayRealize;
            // UpdateParameters works on scanBdProp itself; with ChipHG2248ScannerCapability it
            // also rewrites TotalGclkUnitNumPerScan.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
            //取得子场程度
            int TotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            // When a sub-field's unit count is not larger than ShiftUnitNum, RefNumPerVs becomes
            // 30. The capability is then recomputed at a fixed 60 instead of fieldRate, and the
            // count is read again.
            if (TotalUnitNumPerSubField <= scanBdProp.ShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                TotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            //RGBV扩展信号
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipHG2248RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipHG2248RGBVExtendProperty).UpdateParamer(scanBdProp);
            }
            List<byte> list;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery,
                       scanBdProp.GrayRealize,
                       scanBdProp.GrayDepth,
                       scanBdProp.GrayMode,
                       scanBdProp.SubFields,
                       out list);
            int LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            // Writes the OE table for these gray settings to the path in ConstValue.TEMP_OE_FILE.
            OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE,
                  scanBdProp.GrayRealize,
                  scanBdProp.LowGrayQuery,
                  scanBdProp.GrayDepth,
                  scanBdProp.GrayMode,
                  scanBdProp.SubFields);
            // TotalUnitNum and LightTime take the capability results read above, replacing the
            // defaults 2200 and 31000.
            scanBdProp.TotalUnitNum = TotalUnitNumPerSubField;
            scanBdProp.LightTime = LightTime;
            // After the OE work, the sub-field settings are written back as one part of 0x10.
            scanBdProp.SubFields = 0x01;
            scanBdProp.SubFieldPart[0] = 0x10;
            return true;
        }

        /// <summary>
        /// 自动设置步骤 -点数分配 - 设置TotalPointInTable
        /// </summary>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Takes the table point count as the wizard gives it, with no chip-side change.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 自动设置步骤 -点数分配 - 扫描板属性值设置
        /// </summary>
        /// <returns></returns>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Leaves the board as it is; step 6 has already set the point counts.
            return true;
        }

        #endregion

        #region "自动设置专用函数与变量定义区"

        /// <summary>
        /// 获取支持的扫描模式
        /// </summary>
        /// <returns></returns>
        List<ScanType> GetSupportScanType()
        {
            #region 给扫描类型列表赋值
            //可以同时扫多行，屏体扫描类型需要
            List<int> scanTypeList = new List<int>();
            // The range 1..1 yields only the value 1, which is kept if ScanType defines it, so the
            // returned list has zero or one entry.
            for (int i = 1; i <= 1; ++i)
            {
                scanTypeList.Add(i);
            }
            List<ScanType> list = new List<ScanType>();
            foreach (var ii in scanTypeList)
            {
                if (Enum.IsDefined(typeof(ScanType), ii))
                {
                    list.Add((ScanType)Enum.Parse(typeof(ScanType), ii.ToString()));
                }
            }
            #endregion
            return list;
        }

        /// <summary>
        /// Creates the RGBV extended property and loads its register defaults;
        /// FillScanBdPropDefaultContent then attaches it to the board.
        /// </summary>
        ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipHG2248RGBVExtendProperty p = new ChipHG2248RGBVExtendProperty();
            p.SetChipRegisterDefaultValue();
            return p;
        }

        #endregion "自动设置专用函数与变量定义区"
    }
}
