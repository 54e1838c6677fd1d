
/*
 * Holds six settings for the SUM2028 driver chip, each behind a property that stores the value and
 * calls the base class's NotifyPropertyChanged with its own name. CopyTo writes all six into
 * another instance of this class or a subclass through those setters, and Clone fills a fresh
 * instance the same way. The Chip2028RGBVExtendPropey holder keeps one of these per colour
 * channel.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2028 驱动IC扩展属性。
    /// </summary>
    public class ChipSUM2028ExtendProperty : ChipBaseExtendPropey
    {
        #region Properties

        /// <summary>
        /// 颜色补时值，范围：4～19（配置指定值）。
        /// </summary>
        public int ColorCompensate
        {
            get { return _colorCompensate; }
            set
            {
                // Held as an int rather than a byte, with no check of the documented 4 to 19
                // range; the default of 4 is the low end of that range.
                _colorCompensate = value;
                this.NotifyPropertyChanged("ColorCompensate");
            }
        }

        /// <summary>
        /// 设置频率（十六进制）
        /// </summary>
        public byte SetFrequency
        {
            get { return _setFrequency; }
            set
            {
                _setFrequency = value;
                this.NotifyPropertyChanged("SetFrequency");
            }
        }

        /// <summary>
        /// 更新方式
        /// </summary>
        public bool UpdataType
        {
            get { return _updataType; }
            set
            {
                // UpdataType and OEType both default to true.
                _updataType = value;
                this.NotifyPropertyChanged("UpdataType");
            }
        }

        /// <summary>
        /// 设置类型 
        /// </summary>
        public bool OEType
        {
            get { return _oEType; }
            set
            {
                _oEType = value;
                this.NotifyPropertyChanged("OEType");
            }
        }

        /// <summary>
        /// 设置恒流精度
        /// </summary>
        public byte SetConstantCurrent
        {
            get { return _setConstantCurrent; }
            set
            {
                _setConstantCurrent = value;
                this.NotifyPropertyChanged("SetConstantCurrent");
            }
        }

        /// <summary>
        /// 设置消影时间
        /// </summary>
        public byte SetDisapparate
        {
            get { return _setDisapparate; }
            set
            {
                // Defaults to 0x01, the only byte setting here that does not start at 0x00.
                _setDisapparate = value;
                this.NotifyPropertyChanged("SetDisapparate");
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// 颜色补时值，范围：4～19（配置指定值）。
        /// </summary>
        private int _colorCompensate = 4;
        /// <summary>
        /// 设置频率（十六进制）
        /// </summary>
        private byte _setFrequency = 0x00;
        /// <summary>
        /// 更新方式
        /// </summary>
        private bool _updataType = true;
        /// <summary>
        /// 设置类型 
        /// </summary>
        private bool _oEType = true;
        /// <summary>
        /// 设置恒流精度
        /// </summary>
        private byte _setConstantCurrent = 0x00;
        /// <summary>
        /// 设置消影时间
        /// </summary>
        private byte _setDisapparate = 0x01;

        #endregion

        #region 复制克隆扩展属性
        /// <summary>
        /// 将自身属性值复制给传入对象obj。
        /// obj中类型错误导致的复制失败由调用者处理。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target gives false without an exception.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipSUM2028ExtendProperty))
            {
                return false;
            }

            ChipSUM2028ExtendProperty tarProperty = (ChipSUM2028ExtendProperty)obj;

            // The copy order differs from the property order, but all six settings are written.
            tarProperty.ColorCompensate = this.ColorCompensate;
            tarProperty.SetConstantCurrent = this.SetConstantCurrent;
            tarProperty.SetDisapparate = this.SetDisapparate;
            tarProperty.SetFrequency = this.SetFrequency;
            tarProperty.OEType = this.OEType;
            tarProperty.UpdataType = this.UpdataType;

            return true;
        }

        /// <summary>
        /// 克隆扩展属性，返回克隆失败时返回null。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipSUM2028ExtendProperty tarProperty = new ChipSUM2028ExtendProperty();
            // A fresh instance passes both checks of this CopyTo, so the copy is returned.
            if (CopyTo(tarProperty))
            {
                return tarProperty;
            }
            else
            {
                return null;
            }
        }
        #endregion


    }
}
