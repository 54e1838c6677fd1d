/*
 * Supplies the SM16289 chip's answers to the smart-setup wizard base class: the step order,
 * control heights, supported scan types and the default contents of a ScanBoardProperty.
 * FillScanBdPropDefaultContent builds the whole default property set. It attaches a new RGBV
 * extension property and fills the timing values through the shared calculator.
 * FileAutoStepScanTypeScanBoardPropContent then recomputes size, physical data groups and shift
 * units from the module layout and cascade direction. FileEndAutoStepScanTypeScanBoardPropContent
 * applies the address extension and decode settings.
 * SetAutoStepPointDistributeScanBoardDefaultParam recomputes total units through the chip info's
 * capacity object and copies scan type and refresh count into the extension property.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipSM16289.智能设置
{
    /// <summary>
    /// ChipSM16289的智能设置属性类
    /// </summary>
    public class ChipSM16289AutoSetProperty : ChipAutoSetFactoryBase
    {
        /// <summary>
        /// One calculator per instance. UpdateCalParameters stores the board and rates in it, and
        /// the Get calls in FillScanBdPropDefaultContent read from that stored state, so its
        /// results always reflect the most recent update.
        /// </summary>
        private readonly ChipSM16289Caculator _calculator = new ChipSM16289Caculator();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16289AutoSetProperty()
        {
        }

        /// <summary>
        /// 是否使用四代模组
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Always reports true; no parameter or state changes it.
                return true;
            }
        }

        /// <summary>
        /// 小于功能接收卡VOE的扫描芯片小于VOE
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                // A fixed value of 22 handed to the base class; it does not depend on any setup
                // parameter.
                return 22;
            }
        }

        /// <summary>
        /// 对应的芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return new ChipType(320, false);
            }
        }

        /// <summary>
        /// 获得下一步类型
        /// </summary>       
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一步</param>
        public override bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep)
        {         
            // Any step not matched below, including PixelMapping and PointDistribute itself, falls
            // through to PointDistribute. The method always returns true, so the return value
            // never signals the end of the chain.
            nextStep = AutoSetStepType.PointDistribute;
            // The resulting order is ScanType, StandardDataGroup, DataGroupRemap,
            // ModuleTypeAndMapping, RGBRemap, ScanMapping, PixelMapping, then PointDistribute.
            switch (curStep)
            {
                case AutoSetStepType.ScanType:
                    nextStep = AutoSetStepType.StandardDataGroup;
                    break;
                case AutoSetStepType.StandardDataGroup:
                    nextStep = AutoSetStepType.DataGroupRemap;
                    break;
                case AutoSetStepType.DataGroupRemap:
                    nextStep = AutoSetStepType.ModuleTypeAndMapping;
                    break;
                case AutoSetStepType.ModuleTypeAndMapping:
                    nextStep = AutoSetStepType.RGBRemap;
                    break;
                case AutoSetStepType.RGBRemap:
                    nextStep = AutoSetStepType.ScanMapping;
                    break;
                case AutoSetStepType.ScanMapping:
                    nextStep = AutoSetStepType.PixelMapping;
                    break;
            }            
            return true;
        }

		/// <summary>
		/// 进扫描板智能设置参数
		/// </summary>
		/// <param name="param">智能设置参数</param>
		/// <param name="scanBdProp">扫描板属性</param>
		public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            //1.扩展属性
            scanBdProp.ChipPropey = GetChipExtendProperty();
            // Only the gain value is applied; the gain type and summed current returned alongside
            // it are discarded.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                int defaultGainType;
                int defaultGain;
                float defaultSumCurrent;
                (scanBdProp.ChipPropey as ICurrentGainChip).GetDefaultGain(out defaultGainType, out defaultGain, out defaultSumCurrent); //需求要改成默认为最大电流
                // The chained assignment gives the red, green, blue and VRed gains the same
                // default value.
                scanBdProp.RedGain = scanBdProp.GreenGain = scanBdProp.BlueGain = scanBdProp.VRedGain = defaultGain;
            }
            // A fresh default instance is the fallback for the calculator calls.
            // GetChipExtendProperty returns this same type, so normally the cast below is taken
            // and the calculator reads the exact object stored on the board.
            var rgbVProperty = new ChipSM16289RGBVExtendProperty();
            if (scanBdProp.ChipPropey is ChipSM16289RGBVExtendProperty)
            {
                rgbVProperty = (ChipSM16289RGBVExtendProperty)scanBdProp.ChipPropey;
            }

            //2.扫描板异型屏属性
            FillScanBdPropBase(param, ref scanBdProp);

            //3.智能设置参数
            byte serialColorNum = param.SerialColorNum;//串行一个点传送的颜色数
            byte serialDotNumPerColor = param.SerialDotsNumPerColor;//串行每颜色点数
            byte pixColsInMod = param.PixColsInMod;//每模组列点数
            byte pixRowsInMod = param.PixRowsInMod;//每模组行点数
            byte dataGroup = param.DataGroup;//数据组数
            byte repeatTimes = param.EnterRepeatTimes;//串行解码连续刷新数
            int columns = param.ScannerLoadColumn;//载入列数
            int rows = param.ScannerLoadRow;//载入行数
            bool isGhostNegate = param.IsGhostSignalNegation;//是否消隐信号取反
            ScreenDriveType driveType = param.ScrDriveType;//驱动器类型
            var scanType = param.ScanType;//扫描方式
            DecodeType decodeType = param.DecodeType;//解码类型
            ModuleCascadeDiretion iCascadeDirect = param.ModCascadeType;//模组级联方向
            var dataGroupOutPutType = param.DataGroupOutPutType;//数据组输出类型
			// This writes the field rate back into the caller's param object. The point-distribute
			// step later reads param.FieldRate and gets 20 unless something changes it in between.
			param.FieldRate = 20;

            scanBdProp.DclkUnitCycle = 10;
            scanBdProp.GCLKRate = 10;
            // The scan type is fixed at SCAN_64S whatever param.ScanType holds. The param value
            // only feeds the blank-time calculation on the next lines.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.SCAN_64S;
            scanBdProp.ShiftUnitNum = 192;
            // Blank time must be set before UpdateCalParameters, because the calculator is handed
            // the whole board property.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repeatTimes);            
            // Must run before the Get calls below; it loads field rate 20 and 192 shift units into
            // the calculator.
            _calculator.UpdateCalParameters(scanBdProp, param.FieldRate, scanBdProp.ShiftUnitNum);
			scanBdProp.TotalUnitNum = _calculator.GetTotalUnitNumPerSubfield();
			scanBdProp.GclkNumPerScan = (ushort)_calculator.GetGclkNumPerScan(rgbVProperty);
			scanBdProp.RefNumPerVs = _calculator.GetRefNumPerVs(rgbVProperty);
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_calculator.GetTotalGclkUnitNumPerScan(rgbVProperty);
            scanBdProp.SubFields = 1;
            // Gray depth is derived from both the extension property and the board, after the
            // timing fields above have been filled.
            scanBdProp.GrayDepth = _calculator.GetGrayDepth(rgbVProperty, scanBdProp);

            //4.gamma等
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 4;
            scanBdProp.GCLKPhase = 2;
            scanBdProp.GCLKDuty = 4;
            scanBdProp.DrivedDclkModeContinuation = 1;
            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 6;
            scanBdProp.RegGroupCnt = 33;         
            scanBdProp.DriverFucntion = 3;
            scanBdProp.LogicalShiftUnitNum = 64;
            scanBdProp.MBI515xDeltaT = 12;        
            scanBdProp.MBI515xDhT = 8;         
            scanBdProp.GammaValue = 28;
            scanBdProp.Brightness = 255;
            scanBdProp.RedBright = 255;
            scanBdProp.GreenBright = 255;
            scanBdProp.BlueBright = 255;
            scanBdProp.VRedBright = 255;
    
            scanBdProp.ModuleCols = columns;
            scanBdProp.ModuleRows = rows;
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;
            scanBdProp.IsGhostSignalNegation = isGhostNegate;
            scanBdProp.StandardLedModuleProp.ScreenDriveType = driveType;
            scanBdProp.DclkHighRatio = 50;
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.OnlyForward;            
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;
            var dataSeq = (UInt32)0x76543210;
            Common.CustomTransform.IntToDataGroupSequence(dataSeq, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;
            // Width, Height and PhysicalDataGroupNum are placeholders here. The scan-type step
            // recomputes them from module counts and pixel sizes.
            scanBdProp.Width = 128;
            scanBdProp.Height = 256;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OEPolarityNegative;//OE极性            
            scanBdProp.StandardLedModuleProp.DecType = decodeType;
            scanBdProp.SerialDecodeRepeatTimes = 1;
            scanBdProp.ModCascadeType = iCascadeDirect;
            scanBdProp.GrayMode = GrayModeType.GAMMA;
            scanBdProp.IsLightFrom1stGray = true;            
            scanBdProp.LatDelay = 0;
            scanBdProp.ABCDRollOver = false;
            scanBdProp.LightTimeRatio = 100;
            Common.CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.RGBCode);//RGB顺序 
            scanBdProp.RowChangePoint = 3;
            scanBdProp.CtrlEndPoint = 24;
            scanBdProp.LowGrayCompensation = 0;
            scanBdProp.LowGrayQuery = LowGrayQueryMode.QueryOff;
            scanBdProp.AddrExtend = 0;
            scanBdProp.TwentyDataGroupEnable = false;
            //S2PMapping     
            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotNumPerColor;
            Common.CustomTransform.ByteToRGBCode(0xE4, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);//RGB顺序      
            //特殊配置参数
            scanBdProp.IsSymmetricalOutputMode = false;//对称输出模式
            scanBdProp.IsCloseGhostSignal = false;//关消隐
            scanBdProp.IsReverseScanOutput = false;//倒换输出 
            scanBdProp.CommonIrCabinetMode = CommonIrCabinetType.Null;//通红特殊柜体类型
            //智能设置添加
            scanBdProp.BrightPriorityMode = PriorityMode.Default;
            // TotalPointInTable, PointNumberPerDriver and LogicalDataGroupNum are also overwritten
            // by the scan-type step.
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;//每表点数
            scanBdProp.PointNumberPerDriver = 128;//每驱动器点数
            scanBdProp.LogicalDataGroupNum = 16;//每安逻辑数据组数
            /*************************16CTL各时间参数初始值*************************/
            scanBdProp.LightTime = 25000;//亮灭点时间        
            scanBdProp.LowAshCompensationOne5253 = 64;//16-" 低灰补偿1, 5253
            scanBdProp.LowAshCompensationTwo5253 = 64;//16-低灰补偿2 5253
            scanBdProp.LowAshCompensationOne = 64;//16-  低灰补偿Ex
            /*************************16CTL 分段点初始值*************************/
            System.Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            // After the clear, only the first split point is non-zero. The point-distribute step
            // writes the same 16 again.
            scanBdProp.SubFieldPart[0] = 16;//分段点未用到的赋值0进去          

            /*************************16CTL分组遮盖*************************/
            var len = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // The array's existing length is kept; it is never resized. The loop then sets every
            // entry to 0x10.
            System.Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, len);
            for (int i = 0; i < len; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 0x10;
            }
            /*************************16CTL 分端口优先级*************************/
            scanBdProp.OperatingMode = ChipOperatingMode.DecodeAndControl;
            // Always returns true; no input is validated here.
            return true;
        }

        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            var chipExtendProperty = new ChipSM16289RGBVExtendProperty();
            // Register defaults are loaded first, and advanced mode is switched on after them.
            chipExtendProperty.SetChipRegisterDefaultValue();
            chipExtendProperty.IsAdvancedMode = true;
            return chipExtendProperty;
        }
      
        /// <summary>
        /// 级联级联顺序级方向步骤控件显示高
        /// </summary>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The data-group, irregular data-group and RGB steps all use a fixed height of 64,
            // whatever param holds.
            showHigh = 64; 
            return true;
        }

        /// <summary>
        /// 设置数据组异型屏步骤控件显示高
        /// </summary>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置RGB步骤控件显示高
        /// </summary>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 所有扫描方式步骤控件显示高
        /// </summary>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type step uses a height of 1.
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// IsSupportScanType
        /// </summary>
        /// <param name="param">参数</param>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            var scanType = param.ScanType;
            // The candidate list is rebuilt on every call.
            var list = GetSupportScanType();
            // A scan type counts as supported only if its numeric value lies between 1 and 64 and
            // is defined in ScanType.
            if (list.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        private List<ScanType> GetSupportScanType()
        {
            List<int> list = new List<int>();
            // Candidate values 1 to 64 are kept only when ScanType defines them. For example, if
            // 32 is a defined value, Enum.Parse("32") yields that member and it is added;
            // undefined numbers are skipped.
            for (int i = 1; i <= 64; i++)
            {
                list.Add(i);
            }
            var scanTypeList = new List<ScanType>();
            foreach (var item in list)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    scanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }

            return scanTypeList;
        }

		/// <summary>
		/// 设置扫描方式步骤的扫描板属性
		/// </summary>
		/// <param name="param">智能设置参数</param>
		/// <param name="scanBdProp">扫描板属性</param>
		/// <returns>结果</returns>
		public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            var isNormalModule = param.IsNornalModule;
            ChipSM16289Info chipInfo = new ChipSM16289Info();
            // The enum's numeric value is used as a count, for example 32 for a 32-scan type, and
            // becomes part of the divisor below.
            int scanTypeValue = Convert.ToInt32(param.ScanType);
            int chipChlNum = chipInfo.ChannelNumPerChip;//芯片引脚通道数
            int driverNumPerColor = param.DriverNumPerColor;// 芯片级联个数;

            //兼容通用设置扫描方式 
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows; //计算宽带，高度

            // With horizontal cascade, physical data groups are DataGroup times ModuleRows; any
            // other direction uses ModuleCols. Example: DataGroup 16 with 2 rows gives 32.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeLeftToRight
                || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeRightToLeft)
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            //兼容异型屏智能设置扫描方式步骤
            if (isNormalModule)
            {
                int panelPoint = 0;
                // Example for a normal module: 64 by 64 pixels, DataGroup 2 and scan 32 give 4096
                // / 64 = 64 points per table. Integer division truncates any remainder.
                int totalPortNum = scanBdProp.StandardLedModuleProp.DataGroup * scanTypeValue;
                panelPoint = scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows;
                scanBdProp.StandardLedModuleProp.TotalPointInTable = panelPoint / totalPortNum;
            }
            else
            {
                // For irregular modules, one table holds one chip cascade: channels per chip times
                // chips per color.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = chipChlNum * driverNumPerColor;//1个Row对应一块芯片点数               
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.OnlyChipNonMbi5042)
                {
                    // When SerialColorNum is 0, the undivided value from the line above is kept.
                    if (scanBdProp.StandardLedModuleProp.SerialColorNum != 0)//分母不能未零 decode类型是串行的时候颜色点数可以是零，这里需要过滤一下
                    {
                        scanBdProp.StandardLedModuleProp.TotalPointInTable = (chipChlNum * driverNumPerColor) / scanBdProp.StandardLedModuleProp.SerialColorNum;
                    }
                }
            }

            // Shift units are table points times the module count along the cascade: columns for
            // horizontal cascade, rows otherwise. Example: 64 points and 2 columns give 128.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeLeftToRight || scanBdProp.ModCascadeType == ModuleCascadeDiretion.CascadeRightToLeft)
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            //表点数配置调整 按照前面的赋值规则  这里只有是使用外串的驱动IC  
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.OnlyChipNonMbi5042)
            {
                // LogicalShiftUnitNum keeps the pre-multiplied value. PointNumberPerDriver is
                // overwritten two lines below, so only LogicalShiftUnitNum retains this value.
                // Example: 128 shift units with 3 serial colors become 384.
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;
            }

            // For every drive type, points per driver end up equal to the final shift unit count.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // Computed last, so the conversion sees the finished data-group and shift values.
            scanBdProp.LogicalDataGroupNum = Common.CustomTransform.RealDataGroupToLogical(scanBdProp);

            return true;
        }

        /// <summary>
        /// 数据组重映射步骤的扫描板属性
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="scanBdProp">扫描板属性</param>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            byte addrExtend = param.AddrExtend;//地址扩展位
            // The address extension is stored on the board before the decode parameters are set.
            scanBdProp.AddrExtend = addrExtend;            
            //配置解码控制器 
            SetDecodeParams(ref scanBdProp);
            return true;
        }

		/// <summary>
		/// 扫描方式步骤对应逻辑排点步骤的默认扫描板属性
		/// </summary>
		/// <param name="param">智能设置参数</param>
		/// <param name="scanBdProp">扫描板属性</param>
		public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
		{
			// This is 20 if FillScanBdPropDefaultContent ran and nothing changed param.FieldRate
			// since.
			float fieldRate = param.FieldRate;

			scanBdProp.GrayMode = GrayModeType.GAMMA; 
			scanBdProp.GrayRealize = GrayRealizeType.PWM;
			// The capacity object must be updated before TotalUnitNumPerSubField is read.
			param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);
			int totalUnitNum = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
			int shiftUintNum = scanBdProp.ShiftUnitNum;
			// When the units per subfield do not exceed the shift units, one refresh per VS is
			// forced and the capacity is recomputed at 60. The local totalUnitNum still holds the
			// first result, and that is what TotalUnitNum receives.
			if (totalUnitNum <= shiftUintNum)
			{
				scanBdProp.RefNumPerVs = 1;
				param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);//调整场频从16行开始显示灰度

			}
			//需要通知到芯片扩展属性
			if (scanBdProp.ChipPropey is ChipSM16289RGBVExtendProperty)
			{
				var chipExtendProperty = scanBdProp.ChipPropey as ChipSM16289RGBVExtendProperty;
				// Both values are cast to byte, so only their low 8 bits reach the extension
				// property.
				chipExtendProperty.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
				chipExtendProperty.RefNumPerVs = (byte)scanBdProp.RefNumPerVs;
			}

			scanBdProp.TotalUnitNum = totalUnitNum;
            //分段点未用到的赋值0进去
            scanBdProp.SubFieldPart[0] = 16;//分段
			return true;
		}

        /// <summary>
        /// 排点步骤的扫描板属性
        /// </summary>
        /// <param name="param">智能设置参数</param>
        /// <param name="TotalPointInTable">每表点数</param>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // Copies the caller's table point count unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>
        /// 设置默认消影时间
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types always get 25. Serial decode uses the helper's value with a
            // floor of 25; for example, a helper result of 10 becomes 25 and 40 stays 40.
            int defaultBlankUnitNum = 25;
            if (Common.CustomTransform.IsSerialDecode(decodeType))
            {
				defaultBlankUnitNum = Common.CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlankUnitNum = Math.Max(defaultBlankUnitNum, 25);
            }

            return defaultBlankUnitNum;

        }

        /// <summary>
        /// 获取进排点前扫描参数配置命令
        /// </summary>
        /// <param name="scanParamList">扫描参数列表</param>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The list always holds exactly one command.
            scanParamList = new List<ScanParamRegisterSendCmd>();

            var reigisterAddress = new RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x0104 };
            // A single zero byte is written to the given address, with a 1000 ms delay attached to
            // the command.
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = reigisterAddress, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] { 0x00 } });
            return true;
        }
    }
}
