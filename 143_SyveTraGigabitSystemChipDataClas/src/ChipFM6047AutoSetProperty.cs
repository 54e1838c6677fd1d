/*
 * Supplies the FM6047 chip's settings to an auto-setup wizard, exported through MEF as a
 * ChipAutoSetFactoryBase, with GetNextStep fixing the step order DataGroup, RGB, ScanType,
 * EndScanType, PointDistribute, EndPointDistribute and then the end. FillScanBdPropDefaultContent
 * first loads a full set of defaults into the ScanBoardProperty passed by ref, copying module
 * geometry and decode options from AutoSetParam and fixing everything else to constants. The
 * scan-type step then recomputes width, height, data groups, table points and shift units from
 * that stored geometry, and the end step applies address extension and decode parameters. The
 * point-distribute step runs the scanner capability calculator to size sub-fields, light time and
 * unit counts, and writes a temporary OE lookup file. Every bool-returning step method returns
 * true unconditionally; state passes between steps only through the shared ScanBoardProperty and
 * AutoSetParam objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// b曲ㄧ诺耀D
    /// </summary>
    [Export(typeof(ChipAutoSetFactoryBase))]
    public class ChipFM6047AutoSetProperty : ChipAutoSetFactoryBase
    {
        public override bool IsUseNewModule 
        {
            get { return true; }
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
            get { return ChipType.FM6047; }

        }

        /// <summary>
        /// q
        /// </summary>
        public ChipFM6047AutoSetProperty()
	    {
	    }

        /// <summary>
        /// パU@布J吏B赣J遄兵
        /// </summary>
        /// <param name="curStep">zゑ@布J</param>
        /// <param name="nextStep">パU@布J吏B赣J遄兵</param>
        /// <returns>true ら\Cfalse ア毖</returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            // Preset to the terminal step, so any step not listed below, including
            // Content_EndPointDistribute and FillScannerProperty_End itself, leads to the end of
            // the sequence.
            nextStep = AutoSetStepType.FillScannerProperty_End;

            // The chain is strictly linear: Start, DataGroup, RGB, ScanType, EndScanType,
            // PointDistribute, EndPointDistribute, End, with no branching on input.
            switch (curStep)
            {
                case AutoSetStepType.FillScannerProperty_Start:

                    nextStep = AutoSetStepType.Content_DataGroup;
                    break;

                case AutoSetStepType.Content_DataGroup:

                    nextStep = AutoSetStepType.Content_RGB;
                    break;

                case AutoSetStepType.Content_RGB:

                    nextStep = AutoSetStepType.Content_ScanType;
                    break;

                case AutoSetStepType.Content_ScanType:

                    nextStep = AutoSetStepType.Content_EndScanType;
                    break;

                case AutoSetStepType.Content_EndScanType:

                    nextStep = AutoSetStepType.Content_PointDistribute;
                    break;

                case AutoSetStepType.Content_PointDistribute:

                    nextStep = AutoSetStepType.Content_EndPointDistribute;
                    break;

                default:

                    break;
            }
            // Success is reported even for an unknown step; the caller can tell the sequence has
            // ended only from nextStep.
            return true;
        }

        /// <summary>
        /// w][匡ぇ篇e赣己蟆A郄]]wき悍郎虫}l肌T
        /// </summary>
        /// <param name="scanBdProp">]侂戳</param>
        /// <param name="param">]w把计</param>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)  
        {
      
            // Every input is copied from AutoSetParam before anything is written; the local
            // scanType is the requested scan type and is used only for the blank-time calculation,
            // while the module's own ScanType is forced to Scan64 below.
            byte serialColorNum = param.SerialColorNum;
            byte serialDotsNum = param.SerialDotsNumPerColor;
            byte pix_cols_in_mod = param.PixColsInMod;
            byte pix_rows_in_mod = param.PixRowsInMod;
            byte data_group      = param.DataGroup;
            byte reentry_count   = param.EnterRepeatTimes;
            int module_cols      = param.ScannerLoadColumn;
            int module_rows      = param.ScannerLoadRow;
            bool invertFlickLine = param.IsGhostSignalNegation;
            byte driver_num_per_color = (byte)param.DriverNumPerColor;
            ScreenDriveType    scrDriveType        = param.ScrDriveType;
            ScanType           scanType            = param.ScanType;
            OEPolarityType     oePolarity          = param.OEPolarityType;
            DecodeType         decType             = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode   dataGroupOutType = param.DataGroupOutPutType;

            scanBdProp.IsOpenClearBlankLine    = false;
            //兼容B6/B7时，降刷新率对齐奇点异常问题，将是否开启清空消隐行标识重新设置为否
            scanBdProp.EnableDirectMode        = false;
            scanBdProp.IrCabinetProp           = new IrRegularCabinetProperty();  // 创建实例，防止使用出错
            scanBdProp.Mbi5042GrayEnhanced     = false;
            scanBdProp.My9262GrayEnhanced      = false;
            scanBdProp.BrightPriorityMode      = PriorityMode.Brightness;
            scanBdProp.MBI515xDeltaT           = 0;             // 1516/5152 float_time 杜慧p婿计
            scanBdProp.MBI515xDhT              = 3;             // 1516/5152 dhT 嗅洹A
            scanBdProp.GammaValue              = 28;            // gamma 的瞟救题Ω
            scanBdProp.Brightness              = 255;           // 篙G璜放ゑゑ计
            scanBdProp.RedBright               = 255;           // 璜放刘似A
            scanBdProp.GreenBright             = 255;           // 璜放缝似A
            scanBdProp.BlueBright              = 255;           // 璜放矫似A
            scanBdProp.VRedBright              = 255;           // 璜放诀似A
            scanBdProp.ModuleCols              = module_cols;   // 发槽嘲　计
            scanBdProp.ModuleRows              = module_rows;   // 发安嘲　计
            scanBdProp.DataGroupOutPutType     = dataGroupOutType;
            scanBdProp.IsGhostSignalNegation   = invertFlickLine;
            scanBdProp.IsCloseGhostSignal      = false;
            scanBdProp.StandardLedModuleProp.ScreenDriveType   = scrDriveType;    // e计勖失Oぃ罿筁X喝
            scanBdProp.DclkHighRatio           = 50;              // gin rate DclkHLの巨
            scanBdProp.StandardLedModuleProp.DataDirectType    = DataDirectionType.ToRight; //iamge 个w    
            scanBdProp.StandardLedModuleProp.DataGroup         = data_group;       //c高诞
            // The data group order is packed into one uint and expanded by the helper into the
            // DataGroupSequence array; the ABCD and RGB codes below are built the same way.
            uint dataGroupSeq = 0x76543210;
            CustomTransform.IntToDataGroupSequence(dataGroupSeq, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols   = pix_cols_in_mod;  //ずteCols
            scanBdProp.StandardLedModuleProp.ModulePixelRows   = pix_rows_in_mod;  //ずteRows
            // These fixed sizes hold only until the scan-type step recomputes them as ModuleCols ×
            // ModulePixelCols and ModuleRows × ModulePixelRows.
            scanBdProp.Width                    = 128;        // 发厨咦Ве诱场
            scanBdProp.Height                   = 256;        // 发安咦Ве诱场        
            // Also recomputed in the scan-type step, as DataGroup times the module count across
            // the cascade.
            scanBdProp.PhysicalDataGroupNum     = 8;          //h凡c高诞计
            scanBdProp.RealPhysicalGroupNum     = 8;          // 块k计
            // Forced to Scan64 whatever param.ScanType is; the NewScanABCDCode loops below size
            // themselves from this value, so they always fill the Scan64 layout.
            scanBdProp.StandardLedModuleProp.ScanType          = ScanType.Scan64;
            scanBdProp.StandardLedModuleProp.OEPolarity        = oePolarity;  // Output Enalbe item         
            scanBdProp.StandardLedModuleProp.DecType           = decType;
            scanBdProp.IsReverseScanOutput          = false;
            scanBdProp.SerialDecodeRepeatTimes      = reentry_count;
            scanBdProp.ModCascadeType       = modCascadeType;     // 发北ち婿Oっ猹
            // TotalPointInTable, PointNumberPerDriver and LogicalDataGroupNum are all recomputed
            // by the scan-type step.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;  // 妮读I计  
            scanBdProp.PointNumberPerDriver = 128;
            scanBdProp.IsIrRegular                  = false;              // ずΘ弧乍L难叫   
            scanBdProp.CommonIrCabinetMode          = CommonIrCabinetType.NullComm;          //ΘЧ
            scanBdProp.LogicalDataGroupNum          = 16;    // 骗c高诞计  
            // r炉虐yΑ()    
            scanBdProp.DriverFucntion               = 0x00;              // h笆JHWdsid,M9hcg方よΑ   
            scanBdProp.IsDExtendMode         = false;        
            scanBdProp.Is24DataGroup         = false;
            scanBdProp.Is28DataGroup         = false;
            scanBdProp.GrayMode              = GrayModeType.Quadratic;
            scanBdProp.ABCDRollOver          = false;
            scanBdProp.LightTimeRatio        = 100;              // LED Light time Α 
            scanBdProp.LatDelay              = 8;              // launch code LAT more than Clock n
            scanBdProp.IsEnableCalibration           = false;    // り计qsㄧ計 
            scanBdProp.CoefSourceType                = CoefficientSourceType.FromChip;   // 计qΑㄧ计家娩 
            scanBdProp.IsLightFrom1stGray            = false;

            ulong abcdCode = 0xfedcba9876543210;
            // The decode type read back here is the one just copied from param; DoubleDrvSerial
            // selects the alternate packed code and every other type keeps the default.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DoubleDrvSerial)
            {
                abcdCode = 0x7bde7bde7bde7bde;
            }
            CustomTransform.IntToABCDCode(abcdCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            // Both branches write (int)ScanType entries of NewScanABCDCode, so the array must hold
            // at least that many.
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DoubleDrvSerial)
            {
                // DoubleDrvSerial runs (int)ScanType / 4 passes, each writing the four-byte group
                // 0x0e, 0x0d, 0x0b, 0x07; with a scan-type value of 64 that is 16 passes filling
                // indices 0 to 63.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4]     = 0x0e;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 0x0d;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 0x0b;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 0x07;
                } 
            }
            else
            {
                // Other decode types get an identity table in which entry i holds i, so entry 5
                // holds 5.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i; 
                }
            }

            byte RGBsequence = 0xe4;
            CustomTransform.ByteToRGBCode(RGBsequence, ref scanBdProp.StandardLedModuleProp.RGBCode);

            //ㄧ矗讠将旄J案よΑ   
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                // Entries whose index is a multiple of 5 (0, 5, 10, 15, …) get 2047 and all others
                // 0; in a row-major 4×4 array those indices are exactly the diagonal.
                if (i % 5 == 0)
                    scanBdProp.ColorMatrix[i] = 2047;
                else
                    scanBdProp.ColorMatrix[i] = 0;
            }

            // ぃ牡
            ushort defaultThreshold = 0;
            // Threshold 0 is written to all four colour channels, virtual red included.
            scanBdProp.RedNoCorrectionThreshold = defaultThreshold;
            scanBdProp.GreenNoCorrectionThreshold = defaultThreshold;
            scanBdProp.BlueNoCorrectionThreshold = defaultThreshold;
            scanBdProp.VirRedNoCorrectionThreshold = defaultThreshold;
            // ぃI寞谭一
            ushort defaultAttenuation = 1883;
            int[] defaultColorMatrix = new int[4];

            // Attenuation 1883 goes to all four channels alike.
            scanBdProp.RedNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.GreenNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.BlueNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.VirRedNoCorrectionAttenuation = defaultAttenuation;
            scanBdProp.CtrlEndPoint              = 24;           // 沧n        
            // Uses the requested scan type from param rather than the Scan64 set above, and the
            // result is never below 25.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decType, scanType, reentry_count); //ㄌ计    
            scanBdProp.RowChangePoint            = 0x0f;             // 传Xt衡I计   
            scanBdProp.LowGrayCompensation       = 0;         // ゑ常蛋
            scanBdProp.LowGrayQuery              = LowGrayQueryMode.NormalQuery;      // ゑ常秸髅Α   
            scanBdProp.AddrExtend                = 0;          // 沟i block H唳  
            scanBdProp.TwentyDataGroupEnable     = false;            
            scanBdProp.GroupSwapEnable           = false;
            // GroupSwapInfo becomes the identity mapping, so entry 3 holds 3.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;                  
            }
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;    // ┸CG亥Α计
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNum;                    // ┸CG@布宜娩典递C计
            CustomTransform.ByteToRGBCode(0x06, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);
            scanBdProp.IsSymmetricalOutputMode   = false;
            scanBdProp.GrayDepth                 = 12;               //ゑ豚j壹
            scanBdProp.RefNumPerVs               = 1;                // VH数leΑ计
            scanBdProp.GclkNumPerScan            = 3195;  //GCLK非匹dΑ计
            // Shift units depend on drive type: Common gives 512 both physical and logical, any
            // other type 1536 physical with 512 logical; the scan-type step recomputes both.
            if(scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Common)
            {
                scanBdProp.ShiftUnitNum          = 512;             // 妮读I计│
                scanBdProp.LogicalShiftUnitNum   = scanBdProp.ShiftUnitNum;
            }
            else
            {
                scanBdProp.ShiftUnitNum          = 1536;             // 妮读I计│
                scanBdProp.LogicalShiftUnitNum   = 512;
            }
            scanBdProp.TotalUnitNum              = 520;             // 妮读I颊＆计  
            scanBdProp.LightTime                 = 3525;//GCLK非匹dΑ计
            scanBdProp.DclkUnitCycle             = 8;               // CLK计常Α计
            scanBdProp.DclkPhase                 = 2;               // DCLKA位Α计
            scanBdProp.DclkHigh                  = 4;               // DCLK蛹すAz计
            scanBdProp.GCLKRate                  = 10;              // GCLK非圈W傻
            scanBdProp.GCLKPhase                 = 5;               // GCLK墨篇A
            scanBdProp.GCLKDuty                  = 5;               // GCLK墨凤KΑ计
            scanBdProp.SubFields                 = 16;              //wH唳    ID 
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            // Every sub-field part is set to 2; the point-distribute step writes the same value
            // again after the sub-field count changes.
            for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
            {
                scanBdProp.SubFieldPart[i] = 2;
            }
            scanBdProp.TotalGclkUnitNumPerScan   = 656;
            // Every entry of RowsCtrlByDataGroup, whatever the array's length, is set to 0x10.
            int rowsCrtlCount = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsCrtlCount);
            for (int i = 0; i < rowsCrtlCount; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 0x10;
            }

            scanBdProp.CabinetRotateAngle = RotateAngle.Angle_0;
            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode               = ChipOperatingMode.FM6047;
            scanBdProp.TotalLightCdfResault        = 3760;
            scanBdProp.CurrentRisingTime           = ChipCfgCurrentRisingTime.EarlyRise;
            scanBdProp.CurrentRange                = ChipCfgCurrentRange.CurrentRising;
            scanBdProp.RedSpeedType                = DriverCurrentSpeedType.Yellow;
            scanBdProp.GreenSpeedType              = DriverCurrentSpeedType.Yellow;
            scanBdProp.BlueSpeedType               = DriverCurrentSpeedType.Yellow;
            scanBdProp.EnableEnhanceFirstScan      = false;
            scanBdProp.FirstScanCompensation       = 0;
            scanBdProp.OtherScanCompenscation      = 0;
            scanBdProp.IsOpenLowAshCompensation    = false;
            scanBdProp.LowAshCompensationOne       = 0;
            scanBdProp.LowAshCompensationTwo       = 0;
            // A new FM6047 extension property is created on each call, so register defaults are
            // not shared between ScanBoardProperty instances.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // Gains are copied only when the extension property implements ICurrentGainChip; the
            // one default gain goes to red, green, blue and virtual red, and the returned gain
            // type and current are not stored.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int outGainType;
                int outGain;
                float outCurrent;
                ICurrentGainChip chip = scanBdProp.ChipPropey as ICurrentGainChip;
                chip.GetDefaultGain(out outGainType, out outGain, out outCurrent);
                scanBdProp.RedGain = outGain;
                scanBdProp.GreenGain = outGain;
                scanBdProp.BlueGain = outGain;
                scanBdProp.VRedGain = outGain;
            }

            return true;
        }

        
        /// <summary>
        /// Register defaults are loaded first and IsAdvancedMode is set afterwards, so the last
        /// write this method makes leaves advanced mode on.
        /// </summary>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipFM6047RGBVExtendProperty property = new ChipFM6047RGBVExtendProperty();
            property.SetChipRegisterDefaultValue();
            property.IsAdvancedMode = true;
            return property;

        }


        /// <summary>
        /// 搬ずㄧ诩家Lさ
        /// </summary>
        /// <param name="param">]侂</param>
        /// <returns>true ず</returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Fixed height of 64 whatever param holds; the irregular data-group and RGB steps
            // return the same value.
            showHigh = 64;

            return true;
        }

        /// <summary>
        /// r]侂计狠秸O秽嘲┙
        /// </summary>
        /// <param name="param">]侂</param>
        /// <returns>true ず</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// ]m珘瞵范璜放矗
        /// </summary>
        /// <param name="param">]w把计</param>
        /// <returns>true ら\Cfalse ア毖</returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// ]mAq剀OΑ逼i
        /// </summary>
        /// <param name="param">]w把计</param>
        /// <returns>true 戳C唉false ア毖</returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step shows a height of 1, unlike the 64 returned by the other
            // show-height steps.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// AqA豹Θㄏノ
        /// </summary>
        /// <param name="param">AqA豹ㄧ计</param>
        /// <returns>true ち穨ず右せ,false ち穨侔ず右せ</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // A scan type is accepted only if it is a defined ScanType value from 1 up to the
            // numeric value of Scan64; anything larger or undefined is rejected.
            ScanType curScanType = param.ScanType;

            List<ScanType> supportList = GetSupportScanType();
            if (supportList.Contains(curScanType))
            {
                return true;
            }
            return false;
        }

        private List<ScanType> GetSupportScanType()
        {
            List<int> scanTypeInt = new List<int>();

            // Walks every integer from 1 to (int)ScanType.Scan64 and keeps those naming a defined
            // enum member, so gaps in the enum's numbering are skipped.
            for (int i = 1; i <= (int)ScanType.Scan64; i++)
            {
                scanTypeInt.Add(i);
            }

            List<ScanType> scanTypeList = new List<ScanType>();

            foreach (int i in scanTypeInt)
            {
                if (Enum.IsDefined(typeof(ScanType), i))
                {
                    // Enum.Parse on the number's string yields the same member a direct cast
                    // would, since IsDefined has already confirmed it.
                    scanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), i.ToString()));
                }
            }

            return scanTypeList;
        }

        /// <summary>
        /// 郎y匡衡IG玱しA]侂xssㄧ计e肌T
        /// </summary>
        /// <param name="param">]w把计</param>
        /// <param name="scanBdProp">]侂戳e肌T</param>
        /// <returns>true ち\Cfalse ア毖</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            bool normalModule = param.IsNornalModule;

            int scanType = Convert.ToInt32(param.ScanType);
            // A new info object is created only to read ChannelNumPerChip, which is 16 for FM6047.
            ChipFM6047Info fmChipInfo = new ChipFM6047Info();
            int channelNumPerChip = fmChipInfo.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            // Derived from values FillScanBdPropDefaultContent stored, so that step must run
            // first; for example 4 modules of 64 pixel columns give a width of 256.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // Horizontal cascades count data groups per module row, all others per module column:
            // DataGroup 2 with 4 module rows gives 8 physical groups.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            if (normalModule)
            {
                int pixelCount = 0;
                // Points per table = module pixels / (DataGroup × scan value), truncated; a 64×32
                // module with DataGroup 2 and scan value 16 gives 2048 / 32 = 64. A DataGroup or
                // scan value of zero makes this integer division throw DivideByZeroException.
                int dataGroup = scanBdProp.StandardLedModuleProp.DataGroup * scanType;//5152芛⒂оH计p,スQェ谊皌DataGroupNumOld
                pixelCount = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = pixelCount / dataGroup;
            }
            else
            {
                
                // Non-standard modules size the table from the chip instead: 16 channels ×
                // DriverNumPerColor, so 4 drivers per colour give 64.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor;
                //如果是串行译码需要除以串行颜色数
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.DoubleSerialMode)   // 6047偿20
                {
                    // In DoubleSerialMode the count is divided by SerialColorNum (64 / 2 = 32 in
                    // the example above); when SerialColorNum is zero the undivided value is kept.
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum != 0)//(池放)
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = channelNumPerChip * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            // Shift units span the modules along the cascade: horizontal cascades multiply by
            // ModuleCols and vertical ones by ModuleRows, so 32 points × 4 columns gives 128.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightToLeft
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRight)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;  //「Wㄤ,ㄌec计
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;  //「Wㄤ,ㄌec计
            }
            // DoubleSerialMode keeps the per-colour count as the logical value and multiplies the
            // physical one by SerialColorNum (128 becomes 256 with two serial colours); Common
            // uses one value for both; any other drive type leaves LogicalShiftUnitNum as it was.
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.DoubleSerialMode)  //fㄧΑ计
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            else if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Common)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
            }
            // PointNumberPerDriver follows the final physical shift count, and LogicalDataGroupNum
            // is derived last, so the helper receives scanBdProp with all the values above already
            // set.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 郎y匡衡IG玱しA]侂xssㄧ计动e肌T
        /// </summary>
        /// <param name="param">]w把计</param>
        /// <param name="scanBdProp">]侂戳</param>
        /// <returns>true ち\Cfalse ア毖</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode mode = param.SmartSetMode;           //agcCk家Α


            //1.参数设置
            byte addrExtend = param.AddrExtend;   // OnA菜
            
            // AddrExtend is written before SetDecodeParams runs on the same property object, so
            // the new value is already in place for that call.
            scanBdProp.AddrExtend = addrExtend;

            SetDecodeParams(ref scanBdProp);

            return true;

        }

        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //dㄧ菲家ち郎篶穨
            float refreshRate = param.FieldRate;

            // GrayMode and GrayRealize are set before UpdateParameters, which receives scanBdProp
            // with these values.
            scanBdProp.GrayMode = GrayModeType.Quadratic;
            scanBdProp.GrayRealize = GrayRealizeType.DeepGray;

            // The first pass uses the requested field rate; results are read back from ScanBdCap
            // properties, so each read reflects the most recent UpdateParameters call.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, refreshRate);

            int isurpply = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int pointCount = scanBdProp.ShiftUnitNum;
            
            // When one sub-field cannot supply more units than the shift chain needs, the code
            // falls back to 16 sub-fields and one refresh per VS and recomputes at 60; a supply of
            // 500 against 512 shift units takes this path.
            if (isurpply <= pointCount)
            {
                scanBdProp.SubFields = 16; //前30681L将子场数统一设置为16场.
                scanBdProp.RefNumPerVs = 1;

                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
                isurpply = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }


            // The extension property's ScanType byte is kept in step with the module's scan type.
            if (scanBdProp.ChipPropey is ChipFM6047RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipFM6047RGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            List<byte> temoSubField;
            // The split and the OE lookup file both use SubFields as it stands here; it is
            // replaced by the split's entry count only at the end of the method.
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth, scanBdProp.GrayMode, scanBdProp.SubFields, out temoSubField);
            OEFileCreator.SaveLookFileOE(ConstValue.TEMP_OE_FILE, scanBdProp.StandardLedModuleProp.DriverChipType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.GrayRealize);

            // Light time, total light result and unit count all come from whichever
            // UpdateParameters call ran last.
            scanBdProp.LightTime = param.ChipInfo.ScanBdCap.LightTimePerSubField;
            scanBdProp.TotalLightCdfResault = param.ChipInfo.ScanBdCap.TotalLightCdfResault;
            scanBdProp.TotalUnitNum = isurpply;
            // 在重新设置子场数之后需要对应设置子场分割属性
            int count = Math.Min(temoSubField.Count, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < count; i ++)
            {
                scanBdProp.SubFieldPart[i] = 2;
            }
            // SubFields now equals the number of entries the split produced, so 16 entries give
            // 16.
            scanBdProp.SubFields = (byte)temoSubField.Count;
           
            return true;

        }

        /// <summary>
        /// 廿I计
        /// </summary>
        /// <param name="param">]w把计</param>
        /// <returns>I计薄true ず</returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            bool normalModule = param.IsNornalModule;
            ChipFM6047Info fmChipInfo = new ChipFM6047Info();

            // Standard modules take the table size straight from param; others use 16 channels ×
            // DriverNumPerColor, without the serial-colour division applied in the scan-type step.
            if (normalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = fmChipInfo.ChannelNumPerChip * param.DriverNumPerColor;
            }
            
            return true;
        }



        /// <summary>
        /// 获取默认的起始点位置
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // 起始点30645 与 20710都需要至少25
            int defaltBlinkTime = 25;

            // 串口译码的比较特别要重新计算起始点
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                // Serial decode types get a helper-computed start point clamped up to 25, so a
                // result of 18 becomes 25 and a result of 40 stays 40; all other decode types use
                // 25.
                defaltBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);

                defaltBlinkTime = Math.Max(defaltBlinkTime, 25);
            }
            return defaltBlinkTime;
        }

    }
    
}
