/*
 * Supplies the chip-specific answers that the automatic setup wizard asks of a
 * ChipAutoSetFactoryBase, working on one ScanBoardProperty that each hook receives by ref.
 * GetNextStep walks a fixed chain of wizard steps. FillScanBdPropDefaultContent seeds the board
 * with constants and with a new chip extension property. The scan-type hook then recomputes size,
 * data groups, bins and shift units from the module counts and pixel sizes that were filled in.
 * The point-distribution hook recomputes unit totals and copies scan type and gray depth into the
 * extension property. It does that copy only if the property set by the defaults step is still the
 * chip's RGBV type.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using RegisterAddress = SyveTra.GigabitSystem.Common.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;

#endregion
namespace SyveTra.GigabitSystem.ChipDataClass.ChipMBI5762A.智能设置
{
    /// <summary>
    /// MBI5756的智能设置辅助类
    /// </summary>
    public class ChipMBI5756AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 计算分场个数的计算器
        /// </summary>
        private ChipMBI5756PerformanceParamCalc _calculator { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5756AutoSetProperty()
        {
            // Created once per instance; FillScanBdPropDefaultContent feeds it the field rate and
            // shift unit count on every call.
            this._calculator = new ChipMBI5756PerformanceParamCalc();
        }

        public override bool IsUseNewModule
        {
            get{
                
                return true; //mbi5756是新模组
            }
        }

        /// <summary>
        /// 扫描板支持最小OE宽度
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            // Fixed value, independent of any setup parameter.
            get { return 22; }
        }

        public override ChipType ChipType
        {
            get
            {
                // A new ChipType with fixed arguments is built on every read.
                return new ChipType(392, false);
            }
        }

        /// <summary>
        /// 获取下一个步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一个步骤</param>
        /// <returns></returns>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {
            //nextStep默认值为完成步骤
            nextStep = AutoSetStepType.AUTOSET_STEP_End;
            // Any step not listed, including AUTOSET_STEP_REF_NUM_VS itself, keeps the End
            // default. The chain is therefore Start, CUR_SCAN_TYPE, IC_JUDGE, LV_DEFAULT_FILE,
            // GCLK_RATE, UNIT_SHIFT_BLANK, REF_NUM_VS, then End.
            switch (curStep)
            {
                case AutoSetStepType.AUTOSET_STEP_Start:
                    nextStep = AutoSetStepType.AUTOSET_STEP_CUR_SCAN_TYPE;  //根据所选的扫描类型去设置
                    break;
                case AutoSetStepType.AUTOSET_STEP_CUR_SCAN_TYPE:
                    nextStep = AutoSetStepType.AUTOSET_STEP_IC_JUDGE;      //载入6个C文件
                    break;

                case AutoSetStepType.AUTOSET_STEP_IC_JUDGE:  //不用IC判断这一步，直接读取6个c文件
                    nextStep = AutoSetStepType.AUTOSET_STEP_LV_DEFAULT_FILE;     //载入5个ICS文件
                    break;                

                case AutoSetStepType.AUTOSET_STEP_LV_DEFAULT_FILE:
                    nextStep = AutoSetStepType.AUTOSET_STEP_GCLK_RATE;    //GCLK，24dclk
                    break;

                case AutoSetStepType.AUTOSET_STEP_GCLK_RATE:
                    nextStep = AutoSetStepType.AUTOSET_STEP_UNIT_SHIFT_BLANK; //shift 和 blank
                    break;

                case AutoSetStepType.AUTOSET_STEP_UNIT_SHIFT_BLANK:
                    nextStep = AutoSetStepType.AUTOSET_STEP_REF_NUM_VS;
                    break;
            }

            // True even for unknown steps, so the caller can only detect the end of the chain
            // through nextStep being End.
            return true;
        }

        /// <summary>
        /// 把STD 中的缺省值在扫描板结构中充填
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // 获取界面所选设置
            byte byteSerailNumber = param.SerialColorNum;
            byte byteSerialCols = param.SerialDotsNumPerColor;
            byte byteModuleCols = param.PixColsInMod;
            byte byteModuleRows = param.PixRowsInMod;
            byte dataGroup = param.DataGroup;
            int sLoadColumn = param.ScannerLoadColumn;
            int sLoadRow = param.ScannerLoadRow;
            bool ghostSignalNegation = param.IsGhostSignalNegation;
            int driverNumPerColor = param.DriverNumPerColor;
            ScreenDriveType screenDriver = param.ScrDriveType;
            ScanType stdscantype = param.ScanType;
            OEPolarityType oepolarityType = param.OEPolarityType;
            DecodeType decType = param.DecodeType;
            ModuleCascadeDiretion modCascadeType = param.ModCascadeType;
            DataGroupOutPutMode datatype = param.DataGroupOutPutType;

            //MBI5756 独有的属性
            scanBdProp.ChipPropey = GetChipExtendProperty();

            #region std 初始化参数
            // The extension property was just replaced by a fresh object, so the gain comes from
            // its defaults. Only deltaGain is applied, to all four colour gains; gain and coeffK
            // are not used.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int gain, deltaGain;
                float coeffK;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out gain, out deltaGain, out coeffK);
                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = deltaGain;
            }
            #endregion

            // field_rate
            param.FieldRate = 20f;                    // f_rate
            // dclk
            scanBdProp.DclkUnitCycle = 20;           // dclk_unit_cycle dclk时钟周期
            scanBdProp.DclkPhase = 2;               //dclk_phase dclk时钟相位[0~20]
            scanBdProp.DclkHigh = 10;               //dclk_high dclk有效信号时宽[1~24]
            //gclk
            scanBdProp.GCLKRate = 3;               //gclk_rate   GCLK分频系数
            scanBdProp.GCLKPhase = 5;              //gclk_phase  gclk时钟相位
            scanBdProp.GCLKDuty = 5;               //gclk_duty     gclk有效时间

            // Scan type is forced here regardless of param.ScanType, and the two NewScanABCDCode
            // loops below take their iteration counts from this value.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.ScanType64;
            scanBdProp.ShiftUnitNum = 320;
            scanBdProp.BlankUnitNumPerScan = 10; //   blank_unit_num_per_scan, 

            // Must follow the ShiftUnitNum and FieldRate assignments, since it receives both (20
            // and 320). The unit and GCLK counts set after it are fixed constants, not read back
            // from the calculator.
            _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum); //根据输入来调用newcals，提供参数

            //页面显示总单元数
            scanBdProp.TotalUnitNum = 376;

            // gclk_num_per_scan
            scanBdProp.GclkNumPerScan = 51;

            scanBdProp.RefNumPerVs = 32;                        //Ref/Vs设置为32，避免画面在上电后有亮线
            scanBdProp.TotalGclkUnitNumPerScan = 141; //total_gclk_unit_num_per_scan 每个扫描周期内，包含GCLK周期

            scanBdProp.SubFields = 3;                         //SubFields 分场数量
            scanBdProp.GrayDepth = 13;
            scanBdProp.MaxGammaValue = 65532;

            // CLK倍频
            scanBdProp.DrivedDclkMode = 1;
            scanBdProp.DrivedDclkModeContinuation = 1;

            // 首行亮调整
            scanBdProp.FirstGclkScanAdjust = 0;

            // 坏点消隐
            scanBdProp.BadPointEn = 4;                       // bad_point_en使能坏点矫正[0~ 4]

            // 开消隐使能
            scanBdProp.RegCgfMode = 0x12;
            scanBdProp.IsOpenClearBlankLine = false;
            scanBdProp.Mbi5042GrayEnhanced = false;
            scanBdProp.My9262GrayEnhanced = false;

            scanBdProp.MBI515xDeltaT = 12;
            scanBdProp.MBI515xDhT = 8;


            // 高级属性的部分
            scanBdProp.GammaValue = 28;                       // gamma_val

            scanBdProp.Brightness = 255;

            // 色彩
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;

            scanBdProp.ModuleCols = sLoadColumn;
            scanBdProp.ModuleRows = sLoadRow;
            scanBdProp.DataGroupOutPutType = datatype;

            // 鬼影相关
            scanBdProp.IsGhostSignalNegation = ghostSignalNegation;

            // 智能设置,  解码类型
            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriver;

            scanBdProp.DclkHighRatio = 50;

            // 数据方向和数据组
            scanBdProp.StandardLedModuleProp.DataDirectType =
                DataDirectionType.DataDirectionFromLeftToRight;
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            CustomTransform.IntToDataGroupSequence(0x76543210, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = byteModuleCols;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = byteModuleRows;

            // Width, height and data group count are placeholders here; the scan-type hook
            // recomputes Width, Height and PhysicalDataGroupNum from module counts, pixel sizes
            // and cascade direction.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 1;

            // OE
            scanBdProp.StandardLedModuleProp.OEPolarity = default(OEPolarityType);
            // DecType comes from param and decides both the packed ABCD code and the
            // NewScanABCDCode fill below.
            scanBdProp.StandardLedModuleProp.DecType = decType;

            // 串行需要设置的参数
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.ModCascadeType = modCascadeType;
            // 功能
            scanBdProp.IsIrRegular = false;   // 非规则模组标志位       
            scanBdProp.IsDExtendMode = false;           // 屏显视频扩展       
            scanBdProp.GrayMode = GrayModeType.ExpandMode; // 灰度支持

            scanBdProp.IsLightFrom1stGray = true;     // 灰度级两侧压缩区域控制
            scanBdProp.LatDelay = 0;                   // 延迟发送行使能
            scanBdProp.ABCDRollOver = false;             // 扫描控制清消隐点，供清消隐模式下的ABCD移位

            // 亮度保持时间比例100
            scanBdProp.LightTimeRatio = 100;           // 亮度保持比例
            scanBdProp.IsEnableCalibration = false;      // 使用补正系数功能

            // 补偿值来源
            scanBdProp.CoefSourceType = CoefficientSourceType.FirmwareCoef; // 补正值来源

            // Default packed code; a 595 decoder replaces it with a different constant before the
            // same conversion call.
            ulong value = 0xFEDCBA9876543210;
            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecoderScanVia595Decoder)
            {                
                 value = 0x7BDE7BDE7BDE7BDE;
            }
            CustomTransform.IntToABCDCode(value,
                       ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecoderScanVia595Decoder)
            {
                //595译码方式
                for (int batch = 0; batch < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; batch++)
                {
                    // With scan type value N, N/4 batches fill indices 0 to 4*(N/4)-1 with the
                    // same four-entry pattern. Because of integer division, any remainder entries
                    // keep their previous content.
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[0 + batch * 4] = 0xe;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[1 + batch * 4] = 0xd;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[2 + batch * 4] = 0xb;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[3 + batch * 4] = 0x7;
                }
            }
            else
            {
                // Without the 595 decoder, each entry simply holds its own index, so entry i
                // selects row line i.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }

            CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);

            // 矩阵系数
            for (int i = 0; i < scanBdProp.ColorMatrix.Length; i++)
            {
                 // Indices 0, 5, 10 and 15 get 2047 and all others 0, which is the diagonal of a
                 // row-major 4×4 matrix. If the array is longer, every further multiple of 5 also
                 // gets 2047.
                 scanBdProp.ColorMatrix[i] = (ushort)((i % (3 + 2) == 0) ? 2047 : 0);
            } 

            // 无补正阈值
            ushort temp = 0;
            // All four no-correction thresholds are zero.
            scanBdProp.RedNoCorrectionThreshold = temp;
            scanBdProp.GreenNoCorrectionThreshold = temp;
            scanBdProp.BlueNoCorrectionThreshold = temp;
            scanBdProp.VirRedNoCorrectionThreshold = temp;

            //无补正衰减
            temp = 1883;

            // The same attenuation value is shared by red, green, blue and virtual red.
            scanBdProp.RedNoCorrectionAttenuation = temp;
            scanBdProp.GreenNoCorrectionAttenuation = temp;
            scanBdProp.BlueNoCorrectionAttenuation = temp;
            scanBdProp.VirRedNoCorrectionAttenuation = temp;

            // 控制点在8单元显示，更能有效发现前8个单元的数据组顺序问题
            scanBdProp.CtrlEndPoint =  8;

            // 换行点控制
            scanBdProp.RowChangePoint = 3;

            // 低灰补偿
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.UseHost;

            // 高位地址扩展
            scanBdProp.AddrExtend = 0;

            // 针对24组端口驱动，24组使能
            scanBdProp.TwentyDataGroupEnable = false;
            scanBdProp.GroupSwapEnable = false;
            // Identity mapping: each group swaps with itself, matching GroupSwapEnable being
            // false.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)
                scanBdProp.GroupSwapInfo[i] = (byte)i;

            // 串口驱动芯片需要的内容
            scanBdProp.StandardLedModuleProp.SerialColorNum = byteSerailNumber;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = byteSerialCols;
            CustomTransform.ByteToRGBCode(0x6, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);

            scanBdProp.IsSymmetricalOutputMode = false;// 对称性功能
            scanBdProp.IsCloseGhostSignal = false;
            scanBdProp.IsReverseScanOutput = false;
            scanBdProp.Is24DataGroup = false;           // 24组端口，启用/关闭
            scanBdProp.Is28DataGroup = false;           // 28组端口，启用/关闭
            scanBdProp.DriverFucntion = 3;
            scanBdProp.EnableDirectMode = false;              //关闭直显数据格式模式
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.CommonIrCabinetOpen;
            scanBdProp.BrightPriorityMode = (PriorityMode)0xff;

            //128分箱
            scanBdProp.StandardLedModuleProp.TotalPointInTable =
                scanBdProp.PointNumberPerDriver = 128;

            // These logical values match the 320 shift units set earlier. In serial drive the
            // scan-type hook overwrites LogicalShiftUnitNum, and it always recomputes
            // LogicalDataGroupNum.
            scanBdProp.LogicalDataGroupNum = 16;
            scanBdProp.LogicalShiftUnitNum = 320;

            scanBdProp.LightTime = 2500;
            scanBdProp.LowAshCompensationOne5253 = 64;
            scanBdProp.LowAshCompensationTwo5253 = 64;

            scanBdProp.LowAshCompensationOne = 64;

            //清空帧段
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            //每段点数赋值
            for (int i = 0; i < 8; i++)
            {
                // Only the first 8 entries are set to 16 and the rest stay zero from the clear. An
                // array shorter than 8 would throw IndexOutOfRangeException.
                scanBdProp.SubFieldPart[i] = 16;
            }

            int val = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, val);
            for (int i = 0; i < val; i++)
            {
                // Every entry of RowsCtrlByDataGroup ends as 16, whatever its length.
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.CabinetRotateAngle = RotateAngle.Angle270; // 0..3代表0/90/180/270

            scanBdProp.IsOpen5958Exchange = false;
            scanBdProp.OperatingMode = (ChipOperatingMode)5;

            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.hour003;
            scanBdProp.CurrentRange = ChipCfgCurrentRange.max12Percent;
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.LineSping;             //redSpeedType,驱动芯片电流上升时间设置
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.LineSping;           //greenSpeedType,驱动芯片电流上升时间设置
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.LineSping;            //blueSpeedType,驱动芯片电流上升时间设置

            //首帧加强、首帧补偿值、其他帧补偿值
            scanBdProp.EnableEnhanceFirstScan = false;
            scanBdProp.FirstScanCompensation = 0;             
            scanBdProp.OtherScanCompenscation = 0;
            scanBdProp.IsOpenLowAshCompensation = false;
            scanBdProp.LowAshCompensationTwo = 0;
            
            // Always true; nothing here rejects parameters.
            return true;
        }

        /// <summary>
        /// 获取芯片扩展属性
        /// MBI5756控制器属性
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // A new object is created on each call, so every defaults pass discards any chip
            // register values held by the previous extension property.
            ChipMBI5756RGBVExtendProperty mBI5756RGBVExtendProperty = new ChipMBI5756RGBVExtendProperty();

            mBI5756RGBVExtendProperty.SetChipRegisterDefaultValue();

            // Set after SetChipRegisterDefaultValue, so the default reset cannot leave this flag
            // off.
            mBI5756RGBVExtendProperty.IsAdvancedMode = true;

            return mBI5756RGBVExtendProperty;           
        }

        /// <summary>
        /// 自动设置 动态步骤下一刻得时候设置频率
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Constant 64 regardless of param; the irregular and RGB variants delegate here, so
            // all three stay equal.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 动态步骤下一刻得时候设置频率
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Delegates so irregular data group steps use the same value as the regular data group
            // step.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 动态步骤下一刻得时候设置频率
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            // Same delegation for the RGB step.
            return SetAutoStepDataGroupShowHigh(param, ref showHigh);
        }

        /// <summary>
        /// 动态步骤下一刻得时候设置频率
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step uses 1, unlike the data group and RGB steps.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 是否支持当前扫描类型
        /// </summary>        
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType curScanType = param.ScanType;

            // The supported list is rebuilt on every call, and membership is a plain value
            // comparison.
            return GetSupportScanType().Contains(curScanType);
        }

         private List<ScanType> GetSupportScanType()
        {
                // Candidates are the integers from 1 up to the numeric value of ScanType64. Any
                // ScanType member defined outside that range, such as zero, negatives or larger
                // values, is unsupported.
                List<int> ints = new List<int>();  
                for (int i = 1; i <= (int)ScanType.ScanType64 ; i++)  
                 { 
                  ints.Add(i); 
                  } 
                List<ScanType> scanTypes = new List<ScanType>(); foreach (int n in ints) 
                 { 
                  // Only integers that name a defined ScanType member are kept. Enum.Parse on the
                  // number's string gives the same member as a direct cast.
                  if (Enum.IsDefined(typeof(ScanType), n)) 
                  { 
                  scanTypes.Add((ScanType)Enum.Parse(typeof(ScanType), n.ToString())); 
                  } 
                  } 
                return scanTypes;
        }

        /// <summary>
        /// 把扫描类型的缺省值在扫描板结构中充填
        /// </summary>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // 屏显区
            bool normalModule = param.IsNornalModule;

            // Instantiated only to read ChannelNumPerChip for the irregular-module formula.
            ChipMBI5756InherentProperties _this = new ChipMBI5756InherentProperties();

            // 据界面参数，初始化需要信息
            int stdScanType = Convert.ToInt32(param.ScanType);
            int totalChanlPerChip = _this.ChannelNumPerChip;
            int driverNumPerColor = param.DriverNumPerColor;

            // 计算属性值
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            // Example: ModuleCols 4 × ModulePixelCols 64 gives Width 256.
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            // 计算物理数据组           
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeDiretionH ||
                 scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeDiretionL)
            {
                // For H or L cascade, groups multiply by module rows; otherwise by module columns.
                // Example: DataGroup 2 and ModuleRows 3 give 6.
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            // 分箱的计算
            if (normalModule)
            {
                // 普通模组
                int scanLineProLinePoints = 0;
                // Example: a 64×32 module has 2048 points, and DataGroup 2 with scan value 16
                // gives 32, so each bin holds 64 points. Integer division truncates, and a zero
                // DataGroup or scan type throws DivideByZeroException.
                int pannelDGPoints = scanBdProp.StandardLedModuleProp.DataGroup * stdScanType;
                scanLineProLinePoints = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                // 一箱代表的点数量 
                scanBdProp.StandardLedModuleProp.TotalPointInTable = scanLineProLinePoints / pannelDGPoints;
                
            }
            else
            {
                // 异型模组公式
                scanBdProp.StandardLedModuleProp.TotalPointInTable = totalChanlPerChip * driverNumPerColor;

                //串行驱动芯片，分箱数=驱动芯片通道数/串色屏的颜色数量
                if ((scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ScreenTypeSerialDrive)
                    && (scanBdProp.StandardLedModuleProp.SerialColorNum !=0))
                {
                    // Example: 16 channels × 4 drivers gives 64; with 3 serial colours this gives
                    // 21, truncated. With zero colours the unsplit 64 is kept.
                    scanBdProp.StandardLedModuleProp.TotalPointInTable = (totalChanlPerChip * driverNumPerColor) / scanBdProp.StandardLedModuleProp.SerialColorNum;

                }
            }

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeDiretionH ||
                 scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeDiretionL)
            {
                // Uses the opposite dimension from the data group calculation: columns for H or L
                // cascade, rows otherwise.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }
          
            // Holds the physical count at first; the serial branch keeps this pre-multiplication
            // value.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;

            //串行中，逻辑信息和物理信息不一致,那么ShiftUnitNum是物理信息，单独给逻辑信息赋值

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ScreenTypeSerialDrive)
            {
                //串行时，逻辑和物理信息不一样
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                // Example: 64 logical units with 3 serial colours give 192 physical shift units,
                // while LogicalShiftUnitNum and PointNumberPerDriver stay 64.
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            //单元数换算成逻辑数据组
            scanBdProp.LogicalDataGroupNum =
                       CustomTransform.RealDataGroupToLogical(scanBdProp);


            // Always true; invalid module values surface only as exceptions or odd results above.
            return true;
        }

        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            

            bool scanReSet = param.SmartSetMode == SmartSetMode.SmartMode;

            // 特殊功能
            byte byteAddrExtend = param.AddrExtend;
            // Replaces the 0 written by FillScanBdPropDefaultContent with the user's choice.
            scanBdProp.AddrExtend = byteAddrExtend;          
            return true;
        }
        /// <summary>
        /// 进入分箱时发送的特殊包
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(
            out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // Two commands in a fixed order. The first writes 0 with a 1000 ms delay, the second
            // writes 1 with a 2000 ms delay, each to its own fixed register address.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            #region 发送特殊包
            RegisterAddress regAddr0 = new RegisterAddress { HightAddress = 512, LowAddress = 260 };

            RegisterAddress regAddr1 = new RegisterAddress { HightAddress = 256, LowAddress = 144 };
            scanParamList.Add(new ScanParamRegisterSendCmd() {
                Address = regAddr0, DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0},
            });
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = regAddr1, DelayTimeMilllSecond = 2000,
                ScanParamDataBytes = new byte[] { 0x1 },
            });

            #endregion

            return true;

        }
        /// <summary>
        /// 分箱
        /// 让界面显示的点数归一化
        /// </summary>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param,
            ref ScanBoardProperty scanBdProp)
        {
            // The field rate is 20 unless the caller changed it after FillScanBdPropDefaultContent
            // set it.
            float frefInHz = param.FieldRate;
            scanBdProp.GrayMode = GrayModeType.ExpandMode;
            scanBdProp.GrayRealize = GrayRealizeType.SeventhShutOff;

            // TotalUnitNumPerSubField is only valid after UpdateParameters, so it must be read
            // after this call.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, frefInHz);
            int tmp = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;

            int shiftUnitNum = scanBdProp.ShiftUnitNum;

            //总单元数太少，必须按60Hz显示
            if (tmp <= shiftUnitNum)
            {
                // RefNumPerVs drops from 32 to 1 and the capacity is recomputed at 60 Hz. The 60
                // Hz result is used as is, with no second check against shiftUnitNum.
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
                tmp = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            }
            // Skipped if ChipPropey was replaced by another type after the defaults step; the
            // register copy then keeps its old scan type and gray depth.
            if (scanBdProp.ChipPropey is ChipMBI5756RGBVExtendProperty)
            {
                ChipMBI5756RGBVExtendProperty bdPro5756 = scanBdProp.ChipPropey as ChipMBI5756RGBVExtendProperty;
                bdPro5756.Scantype =(byte)scanBdProp.StandardLedModuleProp.ScanType ;
                bdPro5756.GrayDepthReg = scanBdProp.GrayDepth;
            }
            // Replaces the fixed 376 from the defaults with the computed per-subfield total.
            scanBdProp.TotalUnitNum = tmp;

            // Only the first segment is reset to 16; the others keep their earlier values.
            scanBdProp.SubFieldPart[0] = 16;

            return true;
        }
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Copied straight from param with no check or recalculation.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }
    }
}
