/*
 * Describes the FM6555 chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase so it can be discovered by that type. The constructor creates one scanner
 * capability and one calculator, which ScanBdCap and CommonCaculator then hand out for the life of
 * the object. The remaining members report fixed capability flags and limits. IsSupportScanType
 * accepts scan type values from 1 to 32.
 */
using System.ComponentModel.Composition;//MEF特性调用

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipFM6555Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public ChipFM6555Info()
        {
            // Each instance owns one capability object, and that object caches the results of its
            // UpdateParameters calls. Every caller reading ScanBdCap from the same info therefore
            // sees the same cached results.
            this._scanBdCap = new ChipFM6555ScannerCapability();
            this._commonCaculator = new ChipFM6555Caculator();
        }

        public override string Discription
        {
            // Settable text that starts as null until assigned.
            get;
            set;
        }
        /// <summary>
        /// 其中FM5022、FM155、FM155、FM5064为公共芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }
        /// <summary>
        /// 该类芯片只实现了PWM控制方式
        /// </summary>

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 每个芯片接入LED的最大数量
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }
        /// <summary>
        /// 是否支持驱动内部消抖算法，FM6155、FM5022不使用该方法解决拖尾现象
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            // Settable flag with no fixed value; it is false until assigned.
            get;
            set;
        }

        public override byte DriverFunction
        {
            get
            {
                // Bitwise OR of 32 and 3, giving 35 (0x23).
                return (32 | 3); //03 20
            }
        }
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return this._scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return this._commonCaculator;
            }
        }

        /// <summary>
        /// FM6157芯片
        /// 同时，新的算法有些这个也不需要了
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        public override ChipType ChipType
        {
            get
            {
                //一定要根据MajorType分类增加、减少，ChipType的增加和减少一定要跟ProtocolEnum保持一致，.
                return ChipType.FM6555;
            }
        }

        /// <summary>
        /// 芯片未实现板卡电流调整，只实现了模组电流调整
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 是否支持扫描方式
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>支持返回true；不支持返回false</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Casts the enum to its integer value. A scan type of 16 is accepted, while 0 and 33
            // are rejected.
            int i = (int)scanType;
            if ((1 <= i && i <= 32))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 手动调整的内容：刷新率支持手动设置
        /// </summary>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh rate is never manually adjustable, whatever scan type is passed.
            return false;
        }
    }
}
