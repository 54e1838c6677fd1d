/*
 * Describes the fixed capabilities of the C8325 chip to the rest of the system. Most properties
 * return a constant. ScanBdCap and CommonCaculator return the capability and calculator objects
 * created once in the constructor, and ChipType and HighOrLowEffective build a new object on every
 * read. IsSupportScanType answers false for every scan type, while CanManualAdjustRefreshRate
 * answers true for every one.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipC8325Info:ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap ;
        private ICommonCaculator _commonCaculator;

        /// <summary>
        /// Both helpers are created once per instance and then returned unchanged by ScanBdCap and
        /// CommonCaculator, so all callers of one ChipC8325Info share the same helper objects.
        /// </summary>
        public ChipC8325Info()
		{
			_scanBdCap = new ChipC8325ScannerCapability();
			_commonCaculator = new ChipC8325Caculator();
		}

        // 芯片类型，对应显示框的芯片类型
        public override ChipType ChipType
		{
			get { return new ChipType((int)Common.ChipType.C8325, false); }
		}

        // 芯片的型号，对应显示框的芯片分类
        public override string ChipName
		{
			get { return "C8325"; }
		}

        // 获取芯片操作接口类，主要获取Cap相关参数
        public override IScanBoardNewCapability ScanBdCap
		{
			get { return _scanBdCap; }
		}

        // 参数计算接口
        public override ICommonCaculator CommonCaculator
		{
			get { return _commonCaculator; }
		}

        // 芯片高低有效枚举接口
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is returned on each read, so a caller that changes its fields does
                // not affect later reads.
                return new ChipHighOrLowEffectiveInfo() 
                { 
                    EffectiveType = ChipEffectiveType.NormalHigh, 
                    IsGrayBitEnable = true, 
                    GrayBit = 0 
                };
            }
        }

        // 芯片功能参数，该芯片用于驱动灯板
        public override byte DriverFunction
		{
			get { return (Byte)(ChipDriverFunction.Common_IC | ChipDriverFunction.BoardMapping); }  // 19 
		}

        // 单颗芯片上通道个数
        public override byte ChannelNumPerChip
		{
			get { return 16; }
		}

        // 是否为PWM芯片
        public override bool IsPWMChip
		{
			get { return true; }
		}

		// 寄存器配置模式，该芯片为断码模式，如果是重传数据区模式为数据区
		public override RegConfigMode RegConfigMode
		{
			get { return RegConfigMode.SDCmdMode; }    // 0
		}

		// 寄存器组数，范围为[1,6]
		public override int RegNum
        {
			// Four register groups. This matches the four words in each
			// ChipC8325ExtendProperty.RegisterArray and the four group serializers of
			// ChipC8325RGBVExtendProperty.
			get { return 4; }
		}

        // 数据区的寄存器是否是在0x02地址,断码的寄存器都是在0x02地址
        public override bool RegDataIsIn02Addr
		{
			get { return true; }
		}

		// 该芯片数据串行移位输出时DCLK的类型，True:Gclk单端输出，
		//                                    False:Gclk正负差分输出
		public override bool DclkIsSeriesOutput
		{
			get { return false; }
		}

        // 该芯片Sclk是否为DDR模式输出
        public override bool IsDDRMode
		{
			get { return false; }
		}

        // 该芯片Gclk是否为正负沿计数
        public override bool IsDoubleEdgeCount
		{
			get { return false; }
		}

        // 该芯片Sclk输出是否为完整模式
        public override bool IsEndRiseEdge
		{
			get { return false; }
		}

        // 该芯片是否为TBS芯片
        public override bool IsForTBS
        {
            get { return true; }
        }

        // 判断该模式是否支持，该接口必须要芯片开发的是查一下去的扫描类型列表
        public override bool IsSupportScanType(ScanType scanType)
		{
			// Returns false for every scan type, so any check made through this method rejects all
			// of them for this chip.
			return false;
		}

        // 判断模块的刷新率是否可以手动调整，如果返回false则不让改
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
		{
			return true;
		}
    }
}
