/*
 * Fills in the scan-board settings that the automatic setup uses for chip type 0x0108, and answers
 * that setup's per-step hooks. FillScanBdPropDefaultContent runs the base fill, then overwrites
 * timing, gray and register fields with fixed values. It branches only on whether the drive type
 * is SenondULine, and attaches a new extend property whose ScanCount mirrors the scan type. The
 * point-distribution step resets the gray settings, has the chip info's capability object
 * recompute timing from the same property object, and syncs ScanCount again. The show-height hooks
 * return constants, and entering point distribution asks for one register write.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCX5721AutoSetProperty :ChipAutoSetFactoryBase 
    {
       
        override public bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 得到 表格点筛选时需要的OE最小值
        /// </summary>
        public override int GetScannerPropertyAccessorMinOE { get { return 22; } }
        public override ChipType ChipType
        {
            get 
            {
                return new ChipType(0x0108, false); 
            }
        }

        public ChipCX5721AutoSetProperty()
        {
        }

        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Scan type 64 is set first, and its numeric value is what later ends up in the extend
            // property's ScanCount.
            scanBdProp.StandardLedModuleProp.ScanType = (ScanType)64;
            // The base fill runs before the assignments below, so any field it also sets is
            // overwritten by the values given here.
            base.FillScanBdPropBase(param, ref scanBdProp);

            ScreenDriveType screenDriveType = param.ScrDriveType;
            scanBdProp.PhysicalDataGroupNum = 16;  //2161版本中，需要根据点表格式填写响应的物理通道，一般填16就可以了
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;   //默认配128，使用昂宝方案
            scanBdProp.PointNumberPerDriver = 128;

            // SenondULine drive doubles the logical data groups to 32, and every other drive type
            // gets 16. RealPhysicalGroupNum then copies whichever count was chosen.
            if (screenDriveType == ScreenDriveType.SenondULine)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            scanBdProp.GrayDepth = 12;         //根据扩展节点里面别的参数进行变更
            scanBdProp.GrayMode = GrayModeType.FieldTime;   //场时间
            scanBdProp.RefNumPerVs = 64;       //一场刷新Ref个数，根据不同系列进行变更
            scanBdProp.BlankUnitNumPerScan = 10;   //消影和行变换值怎么变 ？以前是50， 
            scanBdProp.RowChangePoint = 7;

            scanBdProp.LineScanTime = 1;
            scanBdProp.GclkNumPerScan = 20;   //32灰度下20，64灰度下12，对应的公式:2^（灰度-12）*20 ，根据不同系列进行变更，在此方案中，一场的Ref数为64，目前主要实现32位灰度，库本人写的13,点阵屏走的
            scanBdProp.LightTimeRatio = 100;
            scanBdProp.ShiftUnitNum = 128; //每一个子场扫描点的个数
            scanBdProp.TotalUnitNum = 197;

            scanBdProp.LightTime = 25000;   //理论显示时间,发到屏内部的数值
            scanBdProp.DclkUnitCycle = 10;     //16-OE最小百分比（根据不同系列进行变更）， 发送点频率， 最大值25
            scanBdProp.DclkPhase = 2;            //偏移就保持2，与中恒微一致      延迟dclk（ 延迟运算型芯片前端的ＰＡ－ＯＥ的时间）
            scanBdProp.DclkHigh = 5;              //有效时间
            scanBdProp.GCLKRate = 16;          //时钟 （控制整个芯片的最小单元）
            scanBdProp.GCLKPhase = 1;             //灰度时钟延时 ，目前使用模式为 1-1/16
            scanBdProp.GCLKDuty = 1;
            scanBdProp.SubFields = 1;
            scanBdProp.DriverFucntion = ConstGlobal.ComputingFunctionChipType;   //2-1/2 charge，跟之前不兼容，更改为运算型
            // Every SubFieldPart entry is zeroed first, so only index 0 carries a value and
            // nothing left by the base fill survives in the other slots.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16; //第一个位置是 1-1/16 扫的时候的PART,16和32换算而来
            scanBdProp.TotalGclkUnitNumPerScan = 23;   //每行的gclk数 ,根据公式进行计算(不使用优化过的公式)，需要根据芯片的灰度进行设定， 等于gclk数/（1-1/n）与10是不兼容的，现在可以取值26
            scanBdProp.CtrlEndPoint = 9;      //注意有效时间 关系到DCLK的上升时间 得准确计算 量可能大 ，产品定义，主动输出低（因为后续灌入新数据）
            scanBdProp.LowGrayCompensation = 0; //在手册中没有相应的功能
            // For SenondULine the logical shift count follows ShiftUnitNum, which is 128 here;
            // other drive types use a fixed 512.
            if (screenDriveType == ScreenDriveType.SenondULine)
            {
                scanBdProp.LogicalShiftUnitNum = scanBdProp.ShiftUnitNum;   //双驱是特殊，需要用Ws来选择
            }
            else
            {
                scanBdProp.LogicalShiftUnitNum = 512;  //寄存器TRANSlIMIT
            }

            // This reads GCLKRate, so it must stay after that assignment; with the values above it
            // becomes 16.
            scanBdProp.MBI515xDhT = scanBdProp.GCLKRate;   //中恒微特殊的猜数据模式下，需要特殊的寄存器值在做相关的事
            scanBdProp.RegGroupCnt = 5;        //需要几个寄存器
            scanBdProp.DrivedDclkModeContinuation = 0;  //跟DclkModeDrived区分，0是不连续，也就是之前单通道toogle的方式，1是连续，衍生性高亮
            scanBdProp.DrivedDclkMode = 0;      
            scanBdProp.FirstGclkScanAdjust = 0;
            scanBdProp.RegCgfMode = 5;
            scanBdProp.BadPointEn = 4;
            scanBdProp.BadPointNum = 6;

            // The value is copied straight from the caller, and
            // FileEndAutoStepScanTypeScanBoardPropContent copies the same value again at the end
            // of the scan-type step.
            scanBdProp.AddrExtend = param.AddrExtend;    //2,采用自定义模式
            // Each call builds a fresh extend property with default register values, replacing
            // whatever ChipPropey held before.
            scanBdProp.ChipPropey = GetChipExtendProperty();
            ChipCX5721RGBExtendProperty extend = scanBdProp.ChipPropey as ChipCX5721RGBExtendProperty;
            if (extend != null)
            {
                // ScanCount is the scan type narrowed to a byte, so with scan type 64 it is 64.
                extend.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }

            return true;
        }

        /// <summary>
        /// 获取一个数据组里应该驱动多少点
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh">数据组将要显示的高度</param>
        /// <returns></returns>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The height is fixed at 64 whatever the parameters hold, and the call always reports
            // success.
            showHigh = 64;
            return true;
        }
        /// <summary>
        /// 获取不规则扫描的数据组将要显示的高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>
        /// 获取发送RGB模式下，需要驱动多少点
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }
        /// <summary>
        /// 获取不同扫描方式下，需要显示的高度
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // The scan-type hook reports a height of 1, while the other show-height hooks report
            // 64.
            showHigh = 1;   //CX5721是发公扫屏使用的芯片,所以点阵数直接就定死了，写出一致就好，实际已取到扫描数进行计算
            return true;
        }

        public override bool IsSupportScanType(AutoSetParam param)
        {
            // Support depends only on whether the requested scan type appears in the list produced
            // by GetSupportScanType(64, 1).
            List<ScanType> list = GetSupportScanType(64, 1);
            if (list.Contains(param.ScanType))
            {
                return true;
            }
            else
                return false;
        }
        
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // A temporary chip info is built only to read ChannelNumPerChip, which is 16, and pass
            // it to CalculateAfterScanCount.
            ChipCX5721Info info = new ChipCX5721Info();
            CalculateAfterScanCount(param, scanBdProp, info.ChannelNumPerChip);
            return true;
        }
       
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            SmartSetMode smartSetMode = param.SmartSetMode;
            // The caller's AddrExtend is applied again, so any other value set during the
            // scan-type step is replaced by the parameter value.
            scanBdProp.AddrExtend = param.AddrExtend;
            return true;
        }

        /// <summary>
        /// 在设置智能设置变更时点分布之后，需要设置的默认参数,放因为改的不多
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // The field rate is read here because the first recompute below uses it, while the
            // second uses a fixed 60.
            float fieldFreq = param.FieldRate;
            scanBdProp.GrayDepth = 12;
            scanBdProp.SubFields = 1;

            scanBdProp.GrayMode = GrayModeType.FieldTime;
            scanBdProp.GrayRealize = GrayRealizeType.LightCount;

            // The capability object is handed this property object and the field rate, and the
            // sub-field total read next is the value it holds after that call.
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldFreq);
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNumPerSubField = scanBdProp.ShiftUnitNum;
            // When the total units per sub-field do not exceed the shift count, RefNumPerVs is put
            // back to 64. The parameters are then recomputed at a fixed 60 instead of the caller's
            // field rate.
            if (totalUnitNumPerSubField<=shiftUnitNumPerSubField)
            {
                //跟新参数
                scanBdProp.RefNumPerVs = 64;  //1/8扫时取64，1/24扫时取32
                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60);
            }

            // ScanCount is taken again from the current scan type, which keeps the extend property
            // in step with the board after this step.
            ChipCX5721RGBExtendProperty extend = scanBdProp.ChipPropey as ChipCX5721RGBExtendProperty;
            if (extend != null)
            {
                extend.ScanCount = (byte)scanBdProp.StandardLedModuleProp.ScanType;
            }
            
            return true;
        }

        /// <summary>
        /// 获取用于计算需要的点表中的表格数据
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The caller's table size is passed through unchanged, with no per-chip calculation.
            TotalPointInTable = param.TotalPointInTable; //在CX5721中， 发送屏的扫描直接显示的部分为一个点，发送屏的点阵数等于扫描类型，并且也不走通用算法
            return true;
        }
       
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Nothing is filled in for this step; the method only reports success.
            return true;
        }

        /// <summary>
        /// 进入点分布前需要发送特殊数据包
        /// </summary>
        /// <param name="scanParamList"></param>
        /// <returns></returns>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // The list always holds exactly one command: a write of the single byte 0x00 to high
            // address 0x0200, low address 0x0104, with a 1000 ms delay attached.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            Common.RegisterAddress RA = new Common.RegisterAddress();
            RA.HightAddress = 0x0200;
            RA.LowAddress = 0x0104;
            scanParamList.Add(new ScanParamRegisterSendCmd()
            {
                Address = (RA),
                DelayTimeMilllSecond = 1000,
                ScanParamDataBytes = new byte[] { 0x00 },
            });
            return true;
        }

        /// <summary>
        /// 每个芯片不一样，你以什么使用 PWM型芯片，需要再本类使用Set（）方式进行赋值
        /// </summary>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            // Default register values are loaded before IsAdvancedMode is set, so the flag ends up
            // true whatever those defaults contain.
            ChipCX5721RGBExtendProperty extendProperty = new ChipCX5721RGBExtendProperty();
            extendProperty.SetChipRegisterDefaultValue();
            extendProperty.IsAdvancedMode = true;
            return extendProperty;
        }
    }
}
