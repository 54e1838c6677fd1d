using SyveTra.GigabitSystem.Common;

using System;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Gamma类型
    /// </summary>
    public class GammaType
    {
        /// <summary>
        /// 亮度Gamma类型
        /// </summary>
        public Byte GammaValue
        {
            get { return _gammaValue; }
            set { _gammaValue = value; }
        }

        /// <summary>
        /// 是否支持同时设置8/10/12bit亮度Gamma
        /// 1）HD2 8bit硬件版本、Sharp2 8bit
        /// 说明：该值用于在发送亮度Gamma时，HD2 8bit硬件如果riominiCfgIs16bits=1，则不能统一发送12bit，需要发送10bit，
        /// 并且不能修改配置寄存器（LedConfigReg_LedOut_Width和LedConfigReg_Dot10_Mode置1）；
        /// </summary>
        public bool IsSuppMultiGamma
        {
            get { return _isSuppMultiGamma; }
            set { _isSuppMultiGamma = value; }
        }

        /// <summary>
        /// HD模式信息
        /// </summary>
        public HDEnableMode HDEnableMode
        {
            get { return _hDEnableMode; }
            set { _hDEnableMode = value; }
        }

        private byte _gammaValue;//亮度Gamma值
        private bool _isSuppMultiGamma = false;
        /// <summary>
        /// Defaults to RGB mode. No property here is set on construction, so GammaValue starts at
        /// 0.
        /// </summary>
        private HDEnableMode _hDEnableMode = HDEnableMode.RGB;//HD模式信息        
    }

    /// <summary>
    /// 灰度和亮度比例对象，用于方便处理亮度Gamma的比较相等
    /// </summary>
    internal class GrayLightScale : NotificationObject
    {
        /// <summary>
        /// 灰度模式
        /// </summary>
        public GrayModeType GrayMode
        {
            get { return _grayMode; }
            // Each setter raises a change notification even when the value is the same.
            set { _grayMode = value; NotifyPropertyChanged("GrayMode"); }
        }

        /// <summary>
        /// 灰度位数
        /// </summary>
        public byte GrayBit
        {
            get { return _grayBit; }
            set { _grayBit = value; NotifyPropertyChanged("GrayBit"); }
        }

        private GrayModeType _grayMode = GrayModeType.Normal;

        private byte _grayBit = 8;

        public GrayLightScale(GrayModeType grayMode, byte grayBit)
        {
            _grayMode = grayMode;
            _grayBit = grayBit;
        }

        /// <summary>
        /// Any object that is not a GrayLightScale, including null, compares unequal.
        /// </summary>
        public override bool Equals(System.Object obj)

        {
            if (!(obj is GrayLightScale))
            {
                return false;
            }
            else
            {
                GrayLightScale a = (GrayLightScale)obj;
                if (a.GrayMode == this.GrayMode && a.GrayBit == this.GrayBit)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public override int GetHashCode()
        {
            // Hashing uses GrayMode and GrayBit, the same fields that Equals compares.
            return unchecked(GrayMode.GetHashCode() * 397) ^ GrayBit;
        }
    }

    /// <summary>
    /// Gamma调节结构
    /// </summary>
    public struct GammaAdjustInfo
    {
        /// <summary>
        /// 卡输出接口类型
        /// </summary>
        public NSCardType CardType { get; set; }

        /// <summary>
        /// 模式0（R,G,B独立调节）；模式1（RGB统一调节）
        /// </summary>
        public HDEnableMode HDMode { get; set; }

        /// <summary>
        /// 亮度Gamma值
        /// </summary>
        public byte GammaValue { get; set; }

        /// <summary>
        /// 模式1（RGB统一调节）时，需要填入真正的亮度Gamma值，模式0（R,G,B独立调节）时，该参数无用，直接使用GammaValue作为亮度Gamma值
        /// </summary>
        public byte RealGammaValue { get; set; }

        #region 亮度Gamma表

        /// <summary>
        /// 8Bit亮度Gamma表
        /// </summary>
        public Byte[] Gamma8BitTable { get; set; }

        /// <summary>
        /// 绿色8Bit亮度Gamma表
        /// </summary>
        public Byte[] GreenGamma8BitTable { get; set; }

        /// <summary>
        /// 蓝色8Bit亮度Gamma表
        /// </summary>
        public Byte[] BlueGamma8BitTable { get; set; }

        /// <summary>
        /// 10Bit亮度Gamma表
        /// </summary>
        public Byte[] Gamma10BitTable { get; set; }

        /// <summary>
        /// 绿色10Bit亮度Gamma表
        /// </summary>
        public Byte[] GreenGamma10BitTable { get; set; }

        /// <summary>
        /// 蓝色10Bit亮度Gamma表
        /// </summary>
        public Byte[] BlueGamma10BitTable { get; set; }

        /// <summary>
        /// 12Bit亮度Gamma表
        /// </summary>
        public Byte[] Gamma12BitTable { get; set; }

        /// <summary>
        /// 绿色12Bit亮度Gamma表
        /// </summary>
        public Byte[] GreenGamma12BitTable { get; set; }

        /// <summary>
        /// 蓝色12Bit亮度Gamma表
        /// </summary>
        public Byte[] BlueGamma12BitTable { get; set; }

        /// <summary>
        /// 1022红色256点扩展亮度Gamma表
        /// </summary>
        public Byte[] ExtendGamma8BitTable { get; set; }

        /// <summary>
        /// 1022绿色256点扩展亮度Gamma表
        /// </summary>
        public Byte[] ExtendGreenGamma8BitTable { get; set; }

        /// <summary>
        /// 1022蓝色256点扩展亮度Gamma表
        /// </summary>
        public Byte[] ExtendBlueGamma8BitTable { get; set; }

        /// <summary>
        /// 表格类型
        /// </summary>
        public GammaTableType GammaTableType { get; set; }

        /// <summary>
        /// 灰度位数
        /// </summary>
        public int GrayBit { get; set; }

        #endregion
    }
}
