/*
 * Describes the common RT5938SS driver chip to the rest of the system through the ChipInfoBase
 * contract. It is exported through MEF, so a composition container can find it among other chip
 * descriptions. Most members return fixed answers: a common, non-PWM chip with driver function 0
 * that needs register configuration and has no grayscale enhancement. After construction, only the
 * channel count, the description and the deghost flag can be changed.
 */
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Language;
using System.Xml.Serialization;
using SyveTra.GigabitSystem;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exporting under the base type lets a catalog import it as one ChipInfoBase implementation
    /// among many, with no direct reference to this class.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipRT5938SS_ComInfo : ChipInfoBase
    {
        #region 构造函数
        private IScanBoardNewCapability _scanBdCap = null;
        /// <summary>
        /// No code in this class assigns this field, so CommonCaculator returns null for this chip.
        /// </summary>
        private ICommonCaculator _commonCaculator;
        /// <summary>
        /// The scanner capability object is created once here, and every read of ScanBdCap returns
        /// that same instance.
        /// </summary>
        public ChipRT5938SS_ComInfo()
        {
            _scanBdCap = new ChipRT5938SS_ComScannerCapability();
        }
        #endregion 构造函数

        public override string Discription { get; set; }

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get 
            {
                return _commonCaculator;
            }
        }
        
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            // Matches the ChipType assigned in the constructors of both RT5938SS extend-property
            // classes, since all three describe the same chip.
            get
            {
                return SyveTra.GigabitSystem.Common.ChipType.Chip_RT5938SS_Common;
            }
        }

        /// <summary>
        /// 是否是通用驱动芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// PWM驱动芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Defaults to 16 channels per chip. The setter lets callers override it per instance, and
        /// nothing here checks the value.
        /// </summary>
        private byte _channelNumPerChip = 16;
        /// <summary>
        /// 每只芯片的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                _channelNumPerChip = value;
            }
        }
        
        /// <summary>
        /// An auto-property with no initializer, so it reads false until a caller sets it.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 芯片的驱动方式
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// PWM驱动芯片,带厂商测试料号(出厂编咯)
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 芯片是否支持灰度增强功能
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否不支持芯片电流增益修改，但下位机处理仍需要芯片配置时
        ///是:为true   为标准的true false的配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 芯片是否需要配置模组
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get
            {
                // Agrees with the RGBV extend property, whose constructor also sets
                // IsNeedConfigureReg and the point-detect IsNeedConfigRegister to true.
                return true;
            }
        }
    }
}
