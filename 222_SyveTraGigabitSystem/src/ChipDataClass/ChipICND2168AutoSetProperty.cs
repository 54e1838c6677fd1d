/*
 * Supplies the chip-specific answers that the smart-setup flow asks for, for the chip type built
 * from value 285. These answers are the order of setup steps, a fully seeded ScanBoardProperty,
 * fixed preview heights, the supported scan types, and the register packet sent before point
 * distribution. FillScanBdPropDefaultContent runs first. It copies user choices from AutoSetParam,
 * writes fixed defaults and attaches a new ICND2168 RGBV extended property. The later step methods
 * then overwrite parts of that property. FileAutoStepScanTypeScanBoardPropContent recomputes
 * sizes, data groups and point counts from the fields the fill wrote, and
 * SetAutoStepPointDistributeScanBoardDefaultParam retunes gray and refresh values through
 * param.ChipInfo.ScanBdCap. Each step copies the values it changes (scan type, GCLK P/M/N,
 * RefNumPerVs) into the extended property so both stay in step.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Joins the auto-set factory overrides with the chip-group member contract, so one object both
    /// fills scan-board data and reports its group index and decode.
    /// </summary>
    public class ChipICND2168AutoSetProperty : ChipAutoSetFactoryBase, IChipGroupMember
    {
        /// <summary>
        /// Written only inside FillScanBdPropDefaultContent, from the incoming property's
        /// DriverTypePro, so ChipMemberIndex reads 0 until that method has run once.
        /// </summary>
        private int m_ChipMemberIndex;
        public ChipICND2168AutoSetProperty()
            : base()
        {
           
        }

        /// <summary>
        /// Always true for this chip, so callers take the new-module path.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// A fixed minimum OE of 22 is reported, whatever the setup parameters are.
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get { return 22; }
        }

        /// <summary>
        /// 返回芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType instance is built from 285 on every read, so callers should
                // compare values rather than references.
                return new ChipType(285);
            }
        }

        #region IChipGroup 成员

        /// <summary>
        /// ChipGroup组内成员索引号
        /// </summary>
        public int ChipMemberIndex
        {
            get { return m_ChipMemberIndex; }
        }

        /// <summary>
        /// 当前解码：智能设置不区分解码（同ICND2165，0xff）
        /// </summary>
        public DecodeType CurrentDecode
        {
            // The cast of 0xff is not checked against DecodeType's named members, so callers see
            // the raw value 0xff.
            get { return (DecodeType)0xff; }
        }

        /// <summary>
        /// The passed chip type is ignored and nothing is stored, so ChipType keeps returning the
        /// value built from 285.
        /// </summary>
        public void InjectChipType(ChipType chipType)
        {
        }

        #endregion
        /// <summary>
        /// 智能设置下一个步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一个步骤</param>
        /// <returns>true成功，false失败</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            //默认是分点
            nextStep = AutoSetStepType.AUTOSETSTEP_POINTDISTRIBUTE;
            // Chain traced: CABINETPROP → MODULEPROP → DRIVEMODE → DATAGROUP → SCANTYPE →
            // IRREGULARPOINT → IRREGULARPOINTMODIFY. Any step not listed, IRREGULARPOINTMODIFY
            // included, keeps the POINTDISTRIBUTE default set above.
            switch (curStep)
            {
                case AutoSetStepType.AUTOSETSTEP_CABINETPROP://机箱设置完后，下一步设置行列配置
                    nextStep = AutoSetStepType.AUTOSETSTEP_MODULEPROP;
                    break;
                case AutoSetStepType.AUTOSETSTEP_MODULEPROP://设置单元板属性完后，下一步设置驱动方式
                    nextStep = AutoSetStepType.AUTOSETSTEP_DRIVEMODE;
                    break;
                case AutoSetStepType.AUTOSETSTEP_DRIVEMODE://设置驱动方式后，下一步设置数据组
                    nextStep = AutoSetStepType.AUTOSETSTEP_DATAGROUP;
                    break;
                case AutoSetStepType.AUTOSETSTEP_DATAGROUP://设置数据组后，下一步设置扫描类型
                    nextStep = AutoSetStepType.AUTOSETSTEP_SCANTYPE;
                    break;
                case AutoSetStepType.AUTOSETSTEP_SCANTYPE://设置扫描类型后，下一步设置另类行
                    nextStep = AutoSetStepType.AUTOSETSTEP_IRREGULARPOINT;
                    break;
                case AutoSetStepType.AUTOSETSTEP_IRREGULARPOINT://设置另类行后，下一步不规则分点
                    nextStep = AutoSetStepType.AUTOSETSTEP_IRREGULARPOINTMODIFY;
                    break;
            }

            // Returns true for every input, unknown steps included, so callers cannot use the
            // result to detect the end of the chain.
            return true;
        }

        /// <summary>
        /// Fills a ScanBoardProperty with this chip's starting values and always returns true.
        /// Module size, data group, cascade, drive and decode come from param. Most timing, gray,
        /// gain and register fields get fixed constants that later step methods partly recompute.
        /// </summary>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte serialColorNum = param.SerialColorNum; //并行速度
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor;//每种扫描数据行数
            byte pixColsInMod = param.PixColsInMod;  //箱体模组X
            byte pixRowsInMod = param.PixRowsInMod;  //箱体模组Y
            byte dataGroup = param.DataGroup;  //数据组
            byte EnterRepeatTimes = param.EnterRepeatTimes; //重复记录
            int cols = param.ScannerLoadColumn;        //单元板列数
            int rows = param.ScannerLoadRow;           //单元板行数
            bool isGhostSignalNegation = param.IsGhostSignalNegation;//电流+消隐模式下，消隐信号是否反向,根据OE极性控制
            ScreenDriveType _drvMode = param.ScrDriveType;  //驱动类型
            ScanType type = param.ScanType;             //扫描类型
            // Read from the incoming scanBdProp rather than from param, and before any field is
            // overwritten, so the group index reflects what the caller passed in.
            m_ChipMemberIndex = scanBdProp.StandardLedModuleProp.DriverTypePro;
            DecodeType decType = param.DecodeType;    //解码类型
            OEPolarityType polType = param.OEPolarityType;//OE极性类型
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType; //级联方式
            DataGroupOutPutMode dataGroupType = param.DataGroupOutPutType;  //数据组输出模式  
            
            #region 设置默认值
            /********************屏基本属性设置*******************/
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;
            scanBdProp.MBI515xDeltaT = 0;
            scanBdProp.IsStarSwipPoint = false;
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = _drvMode;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.DATADIRECT_LEFTTORIGHT;//数据方向为从左向右
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // Scan type is forced to sixteen here whatever param.ScanType holds. The param value
            // is used only for the blanking time below, until the scan-type step writes it in.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCANTYPE_SIXTEEN;
            scanBdProp.StandardLedModuleProp.DecType = decType;
            // Only the dual-serial-driver decode sets LineBlankVoltage and the two start-scan
            // rows. For other decode types these fields keep whatever the incoming property held.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECTYPE_DUAL_SERIAL_DRIVER)
            {
                scanBdProp.LineBlankVoltage = 2;
                scanBdProp.StartScan1 = 15;
                scanBdProp.StartScan2 = 31;
            }
            scanBdProp.SerialDecodeRepeatTimes = EnterRepeatTimes;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            // The constant is unpacked by CustomTransform into the data-group sequence array in
            // place.
            CustomTransform.IntToDataGroupSequence(1985229328u, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.ModuleCols = cols;
            scanBdProp.ModuleRows = rows;
            // Fixed size written at this stage. The scan-type step later replaces Width and Height
            // with module count times module pixels.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.ModCascadeType = modCascadeType;
            scanBdProp.DataGroupOutPutType = dataGroupType;
            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation;
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.EnableDirectMode = false;
             scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular = false;
            //新模组
            scanBdProp.EnableDirectMode = false;//是否使能直通模式
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.COMMONIRCABINET_OFF;
            //物理数据组点数设置与单元板点数相同
            if (_drvMode == ScreenDriveType.CURRENT_CABINET_ENABLE_DATA)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.IsDExtendMode = false;//D扩模式写0
            scanBdProp.Is24DataGroup = false;
            scanBdProp.Is28DataGroup = false;
            //灰度参数
            {
                scanBdProp.GrayDepth = 14;
                scanBdProp.GrayMode = GrayModeType.GRAYMODE_PREPROCESS_LUT;

            }
            scanBdProp.RefNumPerVs = 32;
            // Uses the decode, scan type and repeat count from param. A serial decode therefore
            // gets its computed blank time raised to at least 25, and any other decode gets
            // exactly 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, type, EnterRepeatTimes);
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 15;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.GclkNumPerScan = 166;

            scanBdProp.LightTimeRatio = 100; //y

            scanBdProp.ShiftUnitNum = 128;
            scanBdProp.TotalUnitNum = 433;
            scanBdProp.LightTime = 25000;
            scanBdProp.DclkUnitCycle = 7;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 7;
            scanBdProp.GCLKPhase = 2;
            scanBdProp.GCLKDuty = 4;
            scanBdProp.SubFields = 8;
            scanBdProp.DriverFucntion = 35;
            // The array is cleared first so that entries after index 0 do not carry values over
            // from the incoming property.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16; //还有设置空白和刷新时间
            
            // After the clear, the loop writes 16 into every entry, so the result does not depend
            // on the array's length.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length);
            for (int i = 0; i < scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16; //每个数据组都设置16
            }
                        
            scanBdProp.TotalGclkUnitNumPerScan = 169;
            scanBdProp.IsEnableCalibration = false;//是否允许校正 y
            scanBdProp.CoefSourceType = CoefficientSourceType.COEFSOURCETYPE_INSIDE;//校正系数内置
            {
                // The default ABCD code is swapped for a second constant only under the
                // double-chip decode. Either value is unpacked into ScanABCDCode in place.
                ulong SABCDCode = 18364758544493064720UL;
                if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECTYPE_DOUBLECHIP)
                {
                    SABCDCode = 8925707706986036190UL;
                }
                CustomTransform.IntToABCDCode(SABCDCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);
                CustomTransform.ByteToRGBCode(0xe4, ref scanBdProp.StandardLedModuleProp.RGBCode);
                // A fresh array replaces any existing one and holds an identity row order, for
                // example entry 3 holds 3.
                scanBdProp.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
                for (int i = 0; i < MaxValue.MAX_SCAN_NEW; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }
            scanBdProp.ScanSequenceAdjustEn = false; //扫描顺序调整寄存器有效 y
            scanBdProp.RedGain = 255;//255
            scanBdProp.GreenGain = 255;//255
            scanBdProp.BlueGain = 255;//255
            scanBdProp.VRedGain = 255;//255

            scanBdProp.IsSymmetricalOutputMode = false;
            // Entries whose index is a multiple of 5 (0, 5, 10, 15, …) get 2047 and all others get
            // 0. In a row-major 4×4 matrix these positions are the diagonal.
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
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
            // The same threshold 0 and attenuation 1883 go to all four channels (red, green, blue,
            // virtual red).
            ushort AsynRedThreshold = 0;
            ushort AsynRedAttenuationmode = 1883;
            scanBdProp.RedNoCorrectionThreshold = AsynRedThreshold;
            scanBdProp.GreenNoCorrectionThreshold = AsynRedThreshold;
            scanBdProp.BlueNoCorrectionThreshold = AsynRedThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = AsynRedThreshold;
            scanBdProp.RedNoCorrectionAttenuation = AsynRedAttenuationmode;
            scanBdProp.GreenNoCorrectionAttenuation = AsynRedAttenuationmode;
            scanBdProp.BlueNoCorrectionAttenuation = AsynRedAttenuationmode;
            scanBdProp.VirRedNoCorrectionAttenuation = AsynRedAttenuationmode;
            scanBdProp.CtrlEndPoint = 20;
            scanBdProp.LowGrayCompensation = 0;//设置成1 灰度512以下上移动1行
            scanBdProp.LowGrayQuery = LowGrayQueryMode.LOWGRAYQUERYMODE_OFF;//低灰补偿关闭
            scanBdProp.AddrExtend = 0;//新增一个寄存器 y
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity swap table, entry i holds i, written while group swap is disabled.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum; //并行彩屏驱动速度为2行
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;
            CustomTransform.ByteToRGBCode(6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);//并行彩屏RGB位置
            // In current-cabinet-enable-data mode the logical shift count is fixed at 512.
            // Otherwise it copies ShiftUnitNum, which is 128 at this point because that field is
            // written earlier in this method.
            if (_drvMode == ScreenDriveType.CURRENT_CABINET_ENABLE_DATA)
            {
                scanBdProp.LogicalShiftUnitNum = 512; //128*4
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            scanBdProp.MBI515xDhT = 30;
            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.CabinetRotateAngle = RotateAngle.ROTATEANGLE_180;
            scanBdProp.Mbi5166GrayEnhanced = false;    //y
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = ChipOperatingMode.CONTOL_SLEEP_MODE;
            scanBdProp.DrivedDclkModeContinuation = 0x01;
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.CFG_CURRENT_RISING_125ns;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.CFG_FIFTEENMILLIAMPERE;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.DRIVER_CURRENT_SPEED_FOUR;
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.DRIVER_CURRENT_SPEED_FOUR;
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.DRIVER_CURRENT_SPEED_FOUR;
            // ICND2168ENC 独有
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationOne = 0;
            scanBdProp.LowAshCompensationTwo = 0;
            scanBdProp.GclkFreqP = 7;
            scanBdProp.GclkFreqM = 2;
            scanBdProp.GclkFreqN = 2;
            // Each call attaches a newly built extended property. The type check passes for that
            // object, and it receives the sixteen-scan type and the GCLK P/M/N just written (7, 2,
            // 2) so its registers match the board fields.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            if (scanBdProp.ChipPropey is ChipICND2168RGBVExtendProperty)
            {
                ChipICND2168RGBVExtendProperty _chipPropey = scanBdProp.ChipPropey as ChipICND2168RGBVExtendProperty;
                _chipPropey.ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                _chipPropey.GclkFreqP = scanBdProp.GclkFreqP;
                _chipPropey.GclkFreqM = scanBdProp.GclkFreqM;
                _chipPropey.GclkFreqN = scanBdProp.GclkFreqN;
            }            
            #endregion
            return true;
        }

        /// <summary>
        /// Fixed preview height of 128 for the data-group step, whatever param holds.
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 128;
            return true;
        }

        /// <summary>
        /// Fixed preview height of 128 for the irregular data-group step.
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 128;
            return true;
        }

        /// <summary>
        /// Fixed preview height of 128 for the RGB step.
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 128;
            return true;
        }

        /// <summary>
        /// The scan-type step's preview height is the numeric value of SCANTYPE_ONE.
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = (int)ScanType.SCANTYPE_ONE;
            return true;
        }

        /// <summary>
        /// The supported list is rebuilt on each call, and only param.ScanType is checked against
        /// it.
        /// </summary>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType autoSet = param.ScanType;
            if (GetSupportScanType().Contains(autoSet))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recomputes geometry after the scan type is chosen and always returns true. It reads
        /// ModuleCols, ModuleRows, module pixels, DataGroup, cascade and drive mode from scanBdProp
        /// as the fill step left them. For example, 4 module columns × 64 pixel columns gives Width
        /// 256.
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool IsNornalModule = param.IsNornalModule;
            ChipICND2168Info _intChipInfo = new ChipICND2168Info();
            int nScanNum = Convert.ToInt32(param.ScanType);
            int nChannelNumPerChip = _intChipInfo.ChannelNumPerChip;
            int nDriverNumPerColor = param.DriverNumPerColor;
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;
            //这一步非常重要,6500  同一个数据组控制同一行，但是一行有多个数据组； 
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CASCADETYPE_HORIZONTAL || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CASCADETYPE_VERTICAL)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }
            //非常规模组均衡点的计算只和用户扫描类型有关
            if (IsNornalModule)
            {
                int nTotalPoint = 0; //模组分配点数(扫描类型设置为recordScanType)
                int nTotalDriver = scanBdProp.StandardLedModuleProp.DataGroup * nScanNum;//总驱动数
                nTotalPoint = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = nTotalPoint / nTotalDriver;
            }
            else
            {
                // Irregular module: channels per chip × drivers per colour. In
                // current-cabinet-enable-data mode with a nonzero SerialColorNum the result is
                // divided by it, for example 16 × 4 = 64 ÷ 2 = 32. The zero check keeps that
                // division from throwing.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = nChannelNumPerChip * nDriverNumPerColor; //模组分配点数(扫描类型设置为recordScanType)
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.CURRENT_CABINET_ENABLE_DATA
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = nChannelNumPerChip * nDriverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }

            //校正总点数
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CASCADETYPE_HORIZONTAL || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CASCADETYPE_VERTICAL)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            // In current-cabinet-enable-data mode the logical count keeps the single-colour value
            // and the physical shift count is multiplied by SerialColorNum, for example 256 stays
            // logical and becomes 512. After this block PointNumberPerDriver is set to the final
            // ShiftUnitNum in every mode.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.CURRENT_CABINET_ENABLE_DATA)
            {
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // Runs after the physical data groups and shift counts above are written, so the
            // conversion works on the updated property.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);

            //几扫类型
            scanBdProp.StandardLedModuleProp.ScanType = param.ScanType;
            if (scanBdProp.ChipPropey is ChipICND2168RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipICND2168RGBVExtendProperty).ScanType = param.ScanType;
            }
            return true;
        }

        /// <summary>
        /// Copies the address extension from param and always returns true. For serial decode it
        /// recomputes blank time from the final scan type and stored repeat count. Unlike
        /// GetDefaultBlinkTime, no minimum of 25 is applied here.
        /// </summary>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetModeType = param.SmartSetMode;
            byte nAddrExtend = param.AddrExtend;
            scanBdProp.AddrExtend = nAddrExtend;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                ScanType ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                scanBdProp.BlankUnitNumPerScan = CustomTransform.GetSerialDecodeDefalutBlankTime(ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            return true;
        }
      
        //设置分点参数
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float nRefreshRate = param.FieldRate;
            scanBdProp.GrayDepth = 12;
            scanBdProp.GrayMode = GrayModeType.GRAYMODE_PREPROCESS_LUT;
            scanBdProp.GrayRealize = GrayRealizeType.GRAYREALIZE_REFRESHRATELOW;//刷新率降低尽量控制消隐

            scanBdProp.GclkNumPerScan = 138;
            scanBdProp.SubFields = 8;//8 扫描8个子场尽量低点

            // Called after the gray and subfield writes, passing the updated property.
            // TotalUnitNumPerSubField is read right after this call.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, nRefreshRate);
            int nTotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;//一个子场扫描需要多少点
            int nShiftPoint = scanBdProp.ShiftUnitNum;

            // When one subfield needs no more units than the shift count, RefNumPerVs becomes 30
            // and the helper is rerun at 60. TotalUnitNum below still takes the value read before
            // this rerun.
            if (nTotalUnitNumPerSubField <= nShiftPoint)
            {
                scanBdProp.RefNumPerVs = 30;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60.0f);
            }


            // Copies scan type and RefNumPerVs into the extended property. RefNumPerVs is narrowed
            // to ushort.
            if (scanBdProp.ChipPropey is ChipICND2168RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipICND2168RGBVExtendProperty).ScanType = scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipICND2168RGBVExtendProperty).RefNumPerVs = (ushort)scanBdProp.RefNumPerVs;
            }

            scanBdProp.TotalUnitNum = nTotalUnitNumPerSubField;
            // Subfield part 0 is reset to 16 and the other entries are left unchanged.
            scanBdProp.SubFieldPart[0] = 16;

            return true;

        }

        //根据界面设置的模组点
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            TotalPointInTable = param.TotalPointInTable;

            return true;
        }

        /// <summary>
        /// 获取当前主控具体支持哪些扫描类型
        /// </summary>
        /// <returns></returns>
        private List<ScanType> GetSupportScanType()
        {
            // Walks every integer from SCANTYPE_ONE's value to SCANTYPE_SIXTEEN's value inclusive.
            // Values with no named ScanType member are skipped, so gaps in the enum never enter
            // the list.
            List<int> list = new List<int>();
            for (int i = (int)ScanType.SCANTYPE_ONE; i <= (int)ScanType.SCANTYPE_SIXTEEN; i++)
            {
                list.Add(i);
            }

            List<ScanType> listToRet = new List<ScanType>();
            foreach (int nTypeValue in list)
            {
                if (Enum.IsDefined(typeof(ScanType), nTypeValue))
                {
                    listToRet.Add((ScanType)Enum.Parse(typeof(ScanType), nTypeValue.ToString()));
                }
            }
            return listToRet;
        }

        /// <summary>
        /// 获取配分点参数的特殊包
        /// </summary>
        /// <returns>配分点参数</returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Exactly one command is returned: register high 0x200, low 0x104, a one-byte payload
            // left at 0, and a 1000 ms delay.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress addr = new RegisterAddress() { HightAddress = 0x200, LowAddress = 0x104 } ;
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = addr, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });
            return true;

        }

        /// <summary>
        /// 获取扫描空点数
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decodes get 25. Serial decodes use the computed value but never less than
            // 25, so a computed 18 becomes 25 and 40 stays 40.
            int defaultTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultTime = Math.Max(defaultTime, 25);
            }
            return defaultTime;

        }


        /// <summary>
        /// 获取芯片的扩展属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // SetChipRegisterDefaultValue runs before the two flags are set, so the register
            // defaults do not overwrite the advanced-mode and GCLK-count choices. A new instance
            // is returned on every call.
            ChipICND2168RGBVExtendProperty _propery = new ChipICND2168RGBVExtendProperty();
            _propery.SetChipRegisterDefaultValue();
            _propery.IsAdvancedMode = true;//若未开启高级模式，保存参数时候，底层会根据扫描类型和灰度等级计算GCLKNUM
            _propery.GclkNumberEn = false; //若开启高级模式,同时开启GCLK点位调整使能，保存参数时候，使用该寄存器的值作为GCLK总数
            return _propery;
        }
    }
}
