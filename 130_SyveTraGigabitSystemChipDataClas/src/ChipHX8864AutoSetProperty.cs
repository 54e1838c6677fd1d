/*
 * Supplies HX8864-specific behaviour to a step-by-step scan-board auto-setup, exported through MEF
 * under the ChipAutoSetFactoryBase contract. GetNextStep fixes the step order: global properties
 * or data group, then scan type, decode, RGB, parameter completion and end.
 * FillScanBdPropDefaultContent seeds a ScanBoardProperty with a complete default set. The later
 * step handlers receive that same object by ref and recompute sizes, point counts, shift units and
 * timing from it. Those handlers therefore depend on values written earlier, such as module
 * counts, pixel sizes, DataGroup, cascade direction, ShiftUnitNum and ChipPropey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// HX8864芯片的自动设置属性类
    /// </summary>
    [Export(typeof(ChipCommonData.ChipAutoSetFactoryBase))]
    public class ChipHX8864AutoSetProperty : ChipCommonData.ChipAutoSetFactoryBase
    {
        /// <summary>
        /// 是否使用模块4.0驱动框架
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 获取在配置扫描板属性时对屏宽和屏高要进行对齐的访问器的最小值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override Common.ChipType ChipType
        {
            get
            {
                return Common.ChipType.eGigabit_China_HX8864;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipHX8864AutoSetProperty()
        {
        }

        /// <summary>
        /// 获取下一步
        /// </summary>
        /// <param name="curStep">当前所处步骤</param>
        /// <param name="nextStep">下一步骤</param>
        /// <returns>下一步的引用是否获取成功</returns>
        public override bool GetNextStep(Common.AutoSetStepType curStep,
            out Common.AutoSetStepType nextStep)
        {
            // This default covers every step the switch does not list, so PointDistribute and End
            // both yield PointDistribute. The method returns true in every case, so callers cannot
            // spot an unexpected step from the return value.
            nextStep = AutoSetStepType.PointDistribute;
            switch (curStep)
            {
                //从全局属性开始
                case AutoSetStepType.GloblePro: 
                    // GloblePro and DataGroup both lead to ScanType, so the data-group step
                    // rejoins the same chain. ScanType then leads to Decode, Decode to RGB and RGB
                    // to ResumePro.
                    nextStep = AutoSetStepType.ScanType;	// 点数分布、扫描类型、译码方式先后顺序调整
                    break;
                case AutoSetStepType.DataGroup:
                    nextStep = AutoSetStepType.ScanType;	// 点数分布、扫描类型、译码方式先后顺序调整
                    break;
                case AutoSetStepType.ScanType:          // 点数分布、扫描类型、译码方式先后顺序调整
                    //不管何种方式下都能进行2D译码
                    nextStep = AutoSetStepType.Decode;
                    break;
                case AutoSetStepType.Decode:
                    nextStep = AutoSetStepType.RGB;
                    break;
                case AutoSetStepType.RGB:
                    nextStep = AutoSetStepType.ResumePro;
                    break;
                case AutoSetStepType.ResumePro:      //倒数第二步，参数补全属性
                    nextStep = AutoSetStepType.End;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 设置扫描板某些属性的默认值
        /// </summary>
        /// <param name="param">自动设置需要的参数</param>
        /// <param name="scanBdProp">返回的屏体属性</param>
        /// <returns>返回成功、失败</returns>
        public override bool FillScanBdPropDefaultContent
            (ChipCommonData.AutoSetParam param, ref Common.ScanBoardProperty scanBdProp)
        {
            // The requested parameters are read once into locals. Only some are copied onto the
            // board. For example, the requested scanType and repeatTimes only feed the blanking
            // calculation, while the module's own ScanType is fixed to S64 further down.
            byte serialColorNum = param.SerialColorNum;               //串行颜色位数
            byte serialDotsNumPerColor = param.SerialDotsNumPerColor; //一串中每种颜色对应的LED数量
            byte pixColsInMod = param.PixColsInMod;                   //模组像素列数
            byte pixRowsInMod = param.PixRowsInMod;                   //模组像素行数
            byte dataGroup = param.DataGroup;                         //数据组数
            byte repeatTimes = param.EnterRepeatTimes;                //循环次数
            int scanCols = param.ScannerLoadColumn;                   //屏宽
            int scanRows = param.ScannerLoadRow;                      //屏高
            bool isGhostSignalNegation = param.IsGhostSignalNegation; //是否消隐信号取反
            byte driverNumPerColor = (byte)param.DriverNumPerColor;   //每个颜色串联的驱动芯片数
            Common.ScreenDriveType screenDriveType = param.ScrDriveType; //屏的驱动类型
            Common.ScanType scanType = param.ScanType;                //扫描类型
            Common.OEPolarityType oePolarity = param.OEPolarityType;  //消隐方式
            Common.DecodeType decodeType = param.DecodeType;          //译码方式
            Common.ModuleCascadeDiretion modCascadeType = param.ModCascadeType;                               //模组级联方式
            Common.DataGroupOutPutMode dataGroupOutPutType = param.DataGroupOutPutType;                       //数据组输出方式

            scanBdProp.IsOpenClearBlankLine = false;                  //奇数行清空灭行开关
            scanBdProp.Mbi5042GrayEnhanced = false;                   //MBI5042灰度增强 
            scanBdProp.My9262GrayEnhanced = false;                    //MY9262灰度增强
            scanBdProp.MBI515xDeltaT = 0;                             //MBI515x的反射对管延时微调 0~3对应0、5、10、15clk
            scanBdProp.MBI515xDhT = 30;                               //MBI515x的并转串延时微调 0~255对应0~127.5个gclk
            scanBdProp.GammaValue = 28;                               //伽玛值
            scanBdProp.Brightness = 255;                              //亮度
            scanBdProp.RedBright = 255;                               //红色亮度
            scanBdProp.GreenBright = 255;                             //绿色亮度
            scanBdProp.BlueBright = 255;                              //蓝色亮度
            scanBdProp.VRedBright = 255;                              //虚拟红色亮度
            // Screen load columns and rows are stored as module counts.
            // FileAutoStepScanTypeScanBoardPropContent later multiplies them by the module pixel
            // size to produce Width and Height, which replaces the 128 x 256 placeholder set
            // below.
            scanBdProp.ModuleCols = scanCols;                         //模组列数
            scanBdProp.ModuleRows = scanRows;                         //模组行数
            scanBdProp.DataGroupOutPutType = dataGroupOutPutType;     //数据组输出方式

            scanBdProp.IsGhostSignalNegation = isGhostSignalNegation; //消隐信号取反

            scanBdProp.StandardLedModuleProp.ScreenDriveType = screenDriveType; //屏驱动方式
            scanBdProp.DclkHighRatio = 50;                            //Dclk行占空比
            scanBdProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal; //数据组排列方向
            scanBdProp.StandardLedModuleProp.DataGroup = dataGroup;   //数据组数量

            //默认数据组顺序为0-7,可查阅驱动板原理图的数据组和逻辑图关系
            uint dataGroupSequence = 1985229328u;
            // The packed constant is expanded by CustomTransform into the DataGroupSequence array,
            // which is filled in place through the ref argument.
            CustomTransform.IntToDataGroupSequence(dataGroupSequence, ref scanBdProp.StandardLedModuleProp.DataGroupSequence);      //数据组编号输出顺序
            scanBdProp.StandardLedModuleProp.ModulePixelCols = pixColsInMod;  //模组物理像素宽度
            scanBdProp.StandardLedModuleProp.ModulePixelRows = pixRowsInMod;  //模组物理像素高度
            // Width, Height and PhysicalDataGroupNum are placeholders. The scan-type step
            // recomputes all three from module counts and pixel sizes.
            scanBdProp.Width = 128;                                   //屏宽
            scanBdProp.Height = 256;                                  //屏高
            scanBdProp.PhysicalDataGroupNum = 16;                     //物理数据组数量
            // The loops that fill NewScanABCDCode take their bounds from the integer value of this
            // enum member, so changing it changes how many entries are written.
            scanBdProp.StandardLedModuleProp.ScanType = Common.ScanType.S64;    //扫描类型

            scanBdProp.StandardLedModuleProp.OEPolarity = Common.OEPolarityType.OE_POSITIVE;    //消隐方式 增亮和消隐极性信号一致
            scanBdProp.StandardLedModuleProp.DecType = decodeType;    //译码方式
            scanBdProp.SerialDecodeRepeatTimes = 1;                   //逻辑行重复次数
            scanBdProp.ModCascadeType = modCascadeType;               //模块级联方式
            scanBdProp.IsIrRegular = false;               //HX8864 设置为半打折扫描变长模式下会有问题
            scanBdProp.IsDExtendMode = false;                         //是否开启增强型共阳
            scanBdProp.GrayMode = GrayModeType.LinearRG;            //线性灰度模式 
            scanBdProp.IsLightFrom1stGray = true;                     //是否从第一级灰度开始增加灯光
            scanBdProp.LatDelay = 0;                                  //片选延时
            scanBdProp.ABCDRollOver = false;                      //ABCD是否翻转
            scanBdProp.LightTimeRatio = 100;                      //消隐沿与数据沿之间的gclk比例
            scanBdProp.IsEnableCalibration = false;                   //是否开启逐点
            scanBdProp.CoefSourceType = CoefficientSourceType.YuGuang;//校正系数来源
            ulong abcdCode = 18364758544493064720u;               //ABCD扫描译码
            // Encode138 decoding selects a different packed ABCD code. Both codes go through the
            // same CustomTransform expansion into ScanABCDCode.
            if (scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.Encode138)
            {
                abcdCode = 8925707706986036190u;
            }
            CustomTransform.IntToABCDCode(abcdCode, ref scanBdProp.StandardLedModuleProp.ScanABCDCode);

            if (scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.Encode138)
            {
                // For 138 decoding, the four-value pattern is written ScanType/4 times, which
                // covers ScanType entries when the count divides by four. Integer division drops
                // any remainder. For example, a scan value of 8 writes indices 0..7 as
                // 14,13,11,7,14,13,11,7.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType / 4; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4] = 14;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 1] = 13;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 2] = 11;
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i * 4 + 3] = 7;
                }
            }
            else
            {
                // Every other decode type gets an identity table in which entry i holds i, for
                // ScanType entries.
                for (int i = 0; i < (int)scanBdProp.StandardLedModuleProp.ScanType; i++)
                {
                    scanBdProp.StandardLedModuleProp.NewScanABCDCode[i] = (byte)i;
                }
            }
            byte rgbCode = 228;
            CustomTransform.ByteToRGBCode(rgbCode, ref scanBdProp.StandardLedModuleProp.RGBCode);  //RGB输出译码

            // Every fifth element gets 2047 and the rest get 0. For a 16-entry row-major 4x4
            // array, indices 0, 5, 10 and 15 are the diagonal, so the result is a diagonal matrix
            // with 2047 on it.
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
            // The one threshold and the one attenuation value are shared by red, green, blue and
            // virtual red, so all four channels start identical.
            ushort noCorThresold = 0;
            ushort noCorAttenuation = 1883;
            scanBdProp.RedNoCorrectionThreshold = noCorThresold;                      //默认不进行亮度校正阈值
            scanBdProp.GreenNoCorrectionThreshold = noCorThresold;                    //默认不进行亮度校正阈值
            scanBdProp.BlueNoCorrectionThreshold = noCorThresold;                     //默认不进行亮度校正阈值
            scanBdProp.VirRedNoCorrectionThreshold = noCorThresold;                   //虚拟红默认不进行亮度校正阈值

            scanBdProp.RedNoCorrectionAttenuation = noCorAttenuation;                 //默认不进行亮度校正衰减
            scanBdProp.GreenNoCorrectionAttenuation = noCorAttenuation;               //默认不进行亮度校正衰减 
            scanBdProp.BlueNoCorrectionAttenuation = noCorAttenuation;                //默认不进行亮度校正衰减
            scanBdProp.VirRedNoCorrectionAttenuation = noCorAttenuation;              //虚拟红默认不进行亮度校正衰减

            scanBdProp.CtrlEndPoint = 20;                             //控制结束点
            // The blanking count uses the requested scan type and repeat count, not the S64 value
            // stored on the module above.
            scanBdProp.BlankUnitNumPerScan = GetDefaultBlinkTime(decodeType, scanType, repeatTimes);      //消隐点数量
            scanBdProp.RowChangePoint = 3;                            //行切换点
            scanBdProp.LowGrayCompensation = 0x0;   //低灰补偿
            scanBdProp.LowGrayQuery = Common.LowGrayQueryMode.LowGrayQueryMode2;    //低灰查询方式
            scanBdProp.AddrExtend = 0;                                  //01下拉框，地址扩展   扫描类型
            scanBdProp.TwentyDataGroupEnable = false;                  //24数据组模式
            scanBdProp.GroupSwapEnable = false;                        //开启数据组互换
            // Each GroupSwapInfo entry maps to its own index, so the swap table is a no-op even if
            // GroupSwapEnable is later turned on.
            for (int i = 0; i < scanBdProp.GroupSwapInfo.Length; i++)  //数据组互换信息
            {
                scanBdProp.GroupSwapInfo[i] = (byte)i;
            }

            scanBdProp.StandardLedModuleProp.SerialColorNum = serialColorNum;  //串行颜色数
            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = serialDotsNumPerColor;//串行每个颜色点数
            byte rgbCodes = 6;
            CustomTransform.ByteToRGBCode(rgbCodes, ref scanBdProp.StandardLedModuleProp.SerialRGBCode);  //串行串行RGB输出译码

            scanBdProp.IsSymmetricalOutputMode = false;                        //是否对称方式输出
            scanBdProp.IsCloseGhostSignal = false;                        //是否去除鬼影信号
            scanBdProp.IsReverseScanOutput = false;                          //是否反向输出
            scanBdProp.Is24DataGroup = false;                          //24数据组模式
            scanBdProp.Is28DataGroup = false;                          //28数据组模式
            scanBdProp.DriverFucntion = 0x3;                      //驱动器功能
            scanBdProp.EnableDirectMode = false;                      //直接模式使能
            scanBdProp.CommonIrCabinetMode = Common.CommonIrCabinetType.Off;      //普通红尾柜开启模式
            scanBdProp.BrightPriorityMode = (Common.PriorityMode)0xFF;        //优先模式
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 0x80;                               //总点数
            scanBdProp.PointNumberPerDriver = 0x80;                    //扫描板输出不是按照驱动芯片串联个数输出，是由扫描类型扩展成的模组ABCD扫描通道个数
            scanBdProp.LogicalDataGroupNum = 16;                      //逻辑数据组数量
            scanBdProp.GrayDepth = 16;                                //灰度深度
            scanBdProp.RefNumPerVs = 3;                               //每场刷新次数
            scanBdProp.GclkNumPerScan = 513;                          //每次扫描GCLK数量

            //屏驱使驱动方式
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == Common.ScreenDriveType.Decoder3ToEnb8)
            {
                // Decoder3ToEnb8 drive uses 128 physical and 512 logical shift units, while other
                // drive types use 1536 for both. The scan-type step always recomputes
                // ShiftUnitNum, but it only overwrites LogicalShiftUnitNum in SPI mode, so in
                // other modes these logical values persist.
                scanBdProp.ShiftUnitNum = 128;                        //移位移位点数量
                scanBdProp.LogicalShiftUnitNum = 512; //逻辑移位点数量
            }
            else
            {
                scanBdProp.ShiftUnitNum = 1536;                       //移位点数量
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;//逻辑移位点数量
            }
            scanBdProp.TotalUnitNum = 324;                            //总单元数量
            scanBdProp.LightTime = 25000;                             //闸门点数
            scanBdProp.DclkUnitCycle = 10;                            //Dclk周期
            scanBdProp.DclkPhase = 2;                                 //Dclk移相
            scanBdProp.DclkHigh = 5;                                  //Dclk高电平时间
            scanBdProp.GCLKRate = 10;                                 //Gclk周期
            scanBdProp.GCLKPhase = 5;                                 //Gclk移相
            scanBdProp.GCLKDuty = 5;                                  //Gclk占空比
            scanBdProp.SubFields = 1;                                 //场数量
            // Clearing first removes leftovers from earlier settings, so only the first partition
            // is non-zero, which matches SubFields = 1.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);//场分割
            scanBdProp.SubFieldPart[0] = 16;  //场分割
            scanBdProp.TotalGclkUnitNumPerScan = 1052; //每次扫描实际的GCLK数量,和上部分扫描速度（模块4.0扫描时序会用到）
            //行OE的设置，有几个数据组就设置几次，译码方式是行区分，扫多少行，行OE需设置扫描行倍数
            int rowsCtrlByDataGroupLen = scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length;
            // Every entry is set to 16, whatever DataGroup is, so the table length rather than the
            // group count decides how many entries are filled.
            Array.Clear(scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup, 0, rowsCtrlByDataGroupLen);
            for (int i = 0; i < rowsCtrlByDataGroupLen; i++)
            {
                scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 16;
            }

            scanBdProp.CabinetRotateAngle = RotateAngle.Did90;  //箱体显示方向
            scanBdProp.IsOpen5958Exchange = false;                                   //5958模式下奇偶组交换
            scanBdProp.OperatingMode = ChipOperatingMode.ModeMatrix;              //芯片工作模式
            scanBdProp.CurrentRisingTime = ChipCfgCurrentRisingTime.First;           //电流上升时间
            scanBdProp.CurrentRange = ChipCfgCurrentRange.Normal;                    //电流范围
            scanBdProp.RedSpeedType = DriverCurrentSpeedType.Middle;   //驱动器电流速度类型
            scanBdProp.GreenSpeedType = DriverCurrentSpeedType.Middle; //驱动器电流速度类型
            scanBdProp.BlueSpeedType = DriverCurrentSpeedType.Middle;  //驱动器电流速度类型
            
            scanBdProp.EnableEnhanceFirstScan = false;                               //强制反应灰度
            scanBdProp.FirstScanCompensation = 0;                                    //第一场补偿
            scanBdProp.OtherScanCompenscation = 0;                                   //其余场补偿
            scanBdProp.IsOpenLowAshCompensation = false;                             //开启低灰度扫描补偿
            scanBdProp.LowAshCompensationOne = 0;                                    //第一行补偿
            scanBdProp.LowAshCompensationTwo = 0;                                    //第二行补偿

            // A fresh extended-property object replaces any previous ChipPropey, so register
            // values held by an older object are discarded on each default fill.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            // If the new object implements ICurrentGainChip, its default gains are fetched. All
            // four colour gains are then set from the green value.
            if (scanBdProp.ChipPropey is ICurrentGainChip)
            {
                ICurrentGainChip tmpObj = scanBdProp.ChipPropey as ICurrentGainChip;

                int red, green; float virRed;
                tmpObj.GetDefaultGain(out red, out green, out virRed);
                scanBdProp.RedGain = green;
                scanBdProp.GreenGain = green;
                scanBdProp.BlueGain = green;
                scanBdProp.VRedGain = green;
            }
            return true;
        }

        /// <summary>
        /// 获取芯片扩展属性
        /// </summary>
        /// <returns>芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // IsAdvancedMode is assigned after the register defaults are applied, so it is true on
            // return whatever SetChipRegisterDefaultValue does to it.
            ChipHX8864RGBVExtendProperty tmp = new ChipHX8864RGBVExtendProperty();
            tmp.SetChipRegisterDefaultValue();
            tmp.IsAdvancedMode = true;

            return tmp;
        }

        /// <summary>
        /// 自动设置显示数据组用到的高值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">显示高值</param>
        /// <returns>获取成功、失败</returns>
        public override bool SetAutoStepDataGroupShowHigh
            (ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            // The data-group, irregular data-group and RGB steps all report a display height of
            // 64, and none of them reads param. Only the scan-type step differs, at 1.
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 自动设置显示非均等数据组用到的高值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">显示高值</param>
        /// <returns>设置成功、失败</returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh
            (ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 自动设置显示RGB用到的高值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">RGB显示高值</param>
        /// <returns>设置全好</returns>
        public override bool SetAutoStepRGBShowHigh
            (ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 设置扫描类型的显示高值
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="showHigh">显示高值</param>
        /// <returns>返回设置成功、失败</returns>
        public override bool SetAutoStepScanTypeShowHigh
            (ChipCommonData.AutoSetParam param, ref int showHigh)
        {
            showHigh = 1;
            return true;
        }

        /// <summary>
        /// 当前传入的扫描类型是否可用,该函数用于自动设置，可以做数量大限制
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <returns>可用、不可用</returns>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Support is decided by membership in the list built on each call. A scan type whose
            // integer value is outside 1..64, or is not a defined ScanType member, returns false.
            ScanType scanType = param.ScanType;

            List<ScanType> tempScanType = GetSupportScanType();
            if (tempScanType.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取芯片支持的扫描类型
        /// </summary>
        /// <returns>所有可能的扫描类型</returns>
        private List<ScanType> GetSupportScanType()
        {
            // The candidates are the integers 1 through 64, and only values defined in ScanType
            // are kept. Enum.Parse of the numeric string produces the same member as a direct
            // cast.
            List<int> tempScanReal = new List<int>();
            for (int i = 1; i <= 64; i++)
            {
                tempScanReal.Add(i);
            }

            List<ScanType> tempScanType = new List<ScanType>();           //扫描类型存放
            foreach (var item in tempScanReal)
            {
                if (Enum.IsDefined(typeof(ScanType), item))
                {
                    tempScanType.Add((ScanType)Enum.Parse(typeof(ScanType), item.ToString()));
                }
            }
            return tempScanType;
        }

        /// <summary>
        /// 处理扫描类型属性内容
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">变更的屏体属性</param>
        /// <returns>处理成功、失败</returns>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // This must run after FillScanBdPropDefaultContent, because it reads ModuleCols/Rows,
            // module pixel sizes, DataGroup, cascade type and drive type from scanBdProp.
            // Convert.ToInt32 turns the scan type into its underlying integer.
            bool isNormalModule = param.IsNornalModule;

            ChipHX8864Info info = new ChipHX8864Info();
            int scanType_Num = Convert.ToInt32(param.ScanType);           //扫描速度
            int oneChipChannelNum = info.ChannelNumPerChip;                           //一颗芯片的通道数
            int driverNumPerColor = param.DriverNumPerColor;                          //每种颜色需要的芯片个数

            #region 处理屏宽高并计算物理数据组数量

            // For example, 4 modules of 32 pixel columns give a Width of 128.
            scanBdProp.Width = scanBdProp.ModuleCols * scanBdProp.StandardLedModuleProp.ModulePixelCols;
            scanBdProp.Height = scanBdProp.ModuleRows * scanBdProp.StandardLedModuleProp.ModulePixelRows;

            if (scanBdProp.ModCascadeType == Common.ModuleCascadeDiretion.Horizotal
                || scanBdProp.ModCascadeType == Common.ModuleCascadeDiretion.InverseHorizotal)
            {
                // For horizontal cascading, the physical group count scales with module rows. For
                // example, DataGroup 2 and ModuleRows 3 give 6. Any other direction uses module
                // columns instead.
                scanBdProp.PhysicalDataGroupNum =
                    scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleRows;
            }
            else
            {
                scanBdProp.PhysicalDataGroupNum = 
                    scanBdProp.StandardLedModuleProp.DataGroup * scanBdProp.ModuleCols;
            }

            #endregion

            if (isNormalModule)
            {
                //普通模式     //模组像素宽度 * 高度 / (扫描类型 * 数据组数量)

                int modPixels = 0;
                // TotalPointInTable = module pixels / (DataGroup x scan). For example, a 64x32
                // module with DataGroup 2 and a scan value of 16 gives 2048 / 32 = 64. Integer
                // division truncates, and a zero DataGroup or scan value throws
                // DivideByZeroException.
                int onePointDrv = scanBdProp.StandardLedModuleProp.DataGroup * scanType_Num;

                modPixels = scanBdProp.StandardLedModuleProp.ModulePixelCols *
                    scanBdProp.StandardLedModuleProp.ModulePixelRows;

                scanBdProp.StandardLedModuleProp.TotalPointInTable = modPixels / onePointDrv;
            }
            else            //级联模式，总点数=芯片通道数*驱动芯片个数  
            {
                // In cascade mode the count is chip channels times drivers per colour. In SPI mode
                // it is further divided by SerialColorNum, and the non-zero check guards that
                // division. For example, with 16 channels, 6 drivers and 3 serial colours, the
                // result is 96 / 3 = 32.
                scanBdProp.StandardLedModuleProp.TotalPointInTable = oneChipChannelNum * driverNumPerColor;            
                
                if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SPIMode
                    && scanBdProp.StandardLedModuleProp.SerialColorNum != 0)
                {
                    scanBdProp.StandardLedModuleProp.TotalPointInTable =
                        oneChipChannelNum * driverNumPerColor / scanBdProp.StandardLedModuleProp.SerialColorNum;
                }
            }
            //判断使用的模组级联方式，装入ShiftUnitNum的数量不一样      
            if (scanBdProp.ModCascadeType == Common.ModuleCascadeDiretion.Horizotal
                || scanBdProp.ModCascadeType == Common.ModuleCascadeDiretion.InverseHorizotal)
            {      //模组列数*总点数数量   
                // Shift units use the opposite module dimension from the physical data-group
                // count: columns for horizontal cascading and rows otherwise.
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleCols;
            }
            else
            {   //模组行数*总点数数量
                scanBdProp.ShiftUnitNum = scanBdProp.StandardLedModuleProp.TotalPointInTable * scanBdProp.ModuleRows;
            }

            //串行模式，一个驱动芯片可以用来显示多个颜色
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SPIMode)
            {
                //共阴的场合，ShiftUnitNum充当着和PointNumberPerDriver一样的作用（暂时理解）
                scanBdProp.PointNumberPerDriver = scanBdProp.LogicalShiftUnitNum =
                    scanBdProp.ShiftUnitNum;

                // Before this multiply, PointNumberPerDriver and LogicalShiftUnitNum take the
                // per-colour count. ShiftUnitNum is then scaled by the serial colour count, so 128
                // units with 3 colours become 384 while the logical count stays 128.
                scanBdProp.ShiftUnitNum = scanBdProp.ShiftUnitNum * scanBdProp.StandardLedModuleProp.SerialColorNum;//驱动芯片个数
            }
            // This assignment runs in every mode. In SPI mode it therefore replaces the per-colour
            // value set just above with the multiplied ShiftUnitNum.
            scanBdProp.PointNumberPerDriver = scanBdProp.ShiftUnitNum;
            // The logical data-group count is derived from the whole property, so it has to be
            // computed after every field above is final.
            scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            return true;
        }

        /// <summary>
        /// 处理译码相关屏体属性
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">变更的屏体属性</param>
        /// <returns>处理成功、失败</returns>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent
            (AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;            //智能设置方式
            byte addrExtend = param.AddrExtend;                  //01下拉框，地址扩展 扫描类型

            // AddrExtend is stored on the board before SetDecodeParams runs on the same property.
            // smartSetMode is read but has no effect here.
            scanBdProp.AddrExtend = addrExtend;

            SetDecodeParams(ref scanBdProp);  //设置译码参数
            return true;
        }

        /// <summary>
        /// 设置分点显示模式的扫描板默认参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="scanBdProp">返回的屏体属性</param>
        /// <returns>返回成功、失败</returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam
            (ChipCommonData.AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Both casts to ChipHX8864ScannerCapability throw InvalidCastException if ScanBdCap is
            // another type. UpdateParameters is first run with the requested field rate.
            float newVsFrq = param.FieldRate;

            scanBdProp.GrayMode = GrayModeType.LinearRG;                    //线性灰度模式
            scanBdProp.GrayRealize = GrayRealizeType.PulseWidth;            //脉宽实现
            scanBdProp.RefNumPerVs = ((ChipHX8864ScannerCapability)param.ChipInfo.ScanBdCap).DefaultRefNumPerVs;   //刷新次数
            scanBdProp.GrayDepth = ((ChipHX8864ScannerCapability)param.ChipInfo.ScanBdCap).DefaultGrayDepth;       //灰度等级
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, newVsFrq);       //更新扫描参数

            //每场刷新次数1需要更新
            int tempTotalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int tempShiftUnitNum = scanBdProp.ShiftUnitNum;
            // If the units per subfield do not exceed the shift units, refresh drops to once per
            // frame and the parameters are recomputed at 60 rather than the requested field rate.
            // The unit count used for TotalUnitNum below is the one captured before this second
            // update.
            if (tempTotalUnitNumPerSubField <= tempShiftUnitNum)
            {
                scanBdProp.RefNumPerVs = 1;
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);       //更新扫描参数
            }
            // The extended chip property receives the final scan type, subfield count and gray
            // depth, but only when it is the HX8864 RGBV type. The byte casts keep only the low
            // eight bits.
            if (scanBdProp.ChipPropey is ChipHX8864RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipHX8864RGBVExtendProperty).ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipHX8864RGBVExtendProperty).SubField = (byte)scanBdProp.SubFields;
                (scanBdProp.ChipPropey as ChipHX8864RGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
            }
            scanBdProp.TotalUnitNum = tempTotalUnitNumPerSubField;
            // The first subfield partition is reset to 16, the same value the default fill uses.
            scanBdProp.SubFieldPart[0] = 16; 
            
            return true;
        }

        /// <summary>
        /// 设置分点显示模式的点数默认参数
        /// </summary>
        /// <param name="param">自动设置参数</param>
        /// <param name="TotalPointInTable">返回的点数</param>
        /// <returns>返回成功、失败</returns>
        public override bool SetAutoStepPointDistributeTablePoint(ChipCommonData.AutoSetParam param, ref int TotalPointInTable)
        {
            // Normal modules take the point count already in param. Cascaded modules use channels
            // per chip times drivers per colour, which is the same product as the scan-type step
            // but without the SPI serial-colour division.
            bool isNormalModule = param.IsNornalModule;

            ChipHX8864Info info = new ChipHX8864Info();
            if (isNormalModule)
            {
                TotalPointInTable = param.TotalPointInTable;
            }
            else
            {
                TotalPointInTable = info.ChannelNumPerChip * param.DriverNumPerColor;
            }

            return true;
        }

       
        /// <summary>
        /// 根据芯片，扫描类型信息来获取默认的消隐时间
        /// </summary>
        /// <param name="decodeType">译码方式类型</param>
        /// <param name="scanType">扫描类型</param>
        /// <param name="repeatTimes">逻辑行重复次数</param>
        /// <returns>返回默认的消隐时间</returns>
        private int GetDefaultBlinkTime(Common.DecodeType decodeType, Common.ScanType scanType, byte repeatTimes)
        {
            // The default is 25 units. Serial decode types take CustomTransform's value for the
            // scan type and repeat count, but never less than 25, so a result of 18 becomes 25
            // while 40 stays 40.
            int blankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankTime = Math.Max(blankTime, 25);
            }
            return blankTime;
        }
    }

}
