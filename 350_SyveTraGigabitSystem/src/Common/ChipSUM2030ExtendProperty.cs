
/*
 * Holds per-colour register bytes for the SUM2030 driver chip, a low and a high byte for each of
 * red, green, blue and VRed, along with a custom second-chip register flag and an open-circuit
 * protection flag. Each property stores its value and calls NotifyPropertyChanged with its own
 * name. CopyTo writes all ten values into another instance of this class or a subclass. Clone gets
 * its blank target from the virtual GetRealTypeObj, so a subclass that overrides that factory gets
 * clones of its own type, and then fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2030 驱动IC扩展属性。
    /// </summary>
    public class ChipSUM2030ExtendProperty : ChipBaseExtendPropey
    {
        #region Properties

        /// <summary>
        /// 是否启用自定义第二芯片配置寄存器。
        /// </summary>
        public bool IsCustomSecondChipReg
        {
            get { return _isCustomSecondChipReg; }
            set
            {
                // Defaults to false; this class only stores the flag and does not read it when
                // register bytes are set or copied.
                _isCustomSecondChipReg = value;
                this.NotifyPropertyChanged("IsCustomSecondChipReg");
            }
        }

        /// <summary>
        /// 红色寄存器配置低字节。
        /// </summary>
        public byte RedRegLowValue
        {
            get { return _redRegLowValue; }
            set
            {
                _redRegLowValue = value;
                this.NotifyPropertyChanged("RedRegLowValue");
            }
        }

        /// <summary>
        /// 红色寄存器配置高字节。
        /// </summary>
        public byte RedRegHighValue
        {
            // Reads and writes _redHighLowValue, a field separate from _redRegLowValue, so the
            // high and low bytes never overwrite each other.
            get { return _redHighLowValue; }
            set
            {
                // The notified name is the property name RedRegHighValue, not the backing field's
                // name.
                _redHighLowValue = value;
                this.NotifyPropertyChanged("RedRegHighValue");
            }
        }

        /// <summary>
        /// 绿色驱动IC寄存器配置低字节。
        /// </summary>
        public byte GreenRegLowValue
        {
            get { return _greenRegLowValue; }
            set
            {
                _greenRegLowValue = value;
                this.NotifyPropertyChanged("GreenRegLowValue");
            }
        }

        /// <summary>
        /// 绿色驱动IC寄存器配置高字节。
        /// </summary>
        public byte GreenRegHighValue
        {
            get { return _greenHighLowValue; }
            set
            {
                _greenHighLowValue = value;
                this.NotifyPropertyChanged("GreenRegHighValue");
            }
        }

        /// <summary>
        /// 蓝色驱动IC寄存器配置低字节。
        /// </summary>
        public byte BlueRegLowValue
        {
            get { return _blueRegLowValue; }
            set
            {
                _blueRegLowValue = value;
                this.NotifyPropertyChanged("BlueRegLowValue");
            }
        }

        /// <summary>
        /// 蓝色驱动IC寄存器配置高字节。
        /// </summary>
        public byte BlueRegHighValue
        {
            get { return _blueHighLowValue; }
            set
            {
                _blueHighLowValue = value;
                this.NotifyPropertyChanged("BlueRegHighValue");
            }
        }

        /// <summary>
        /// 黄色驱动IC寄存器配置低字节。
        /// </summary>
        public byte VRedRegLowValue
        {
            get { return _vRedRegLowValue; }
            set
            {
                _vRedRegLowValue = value;
                this.NotifyPropertyChanged("VRedRegLowValue");
            }
        }

        /// <summary>
        /// 黄色寄存器配置高字节。
        /// </summary>
        public byte VRedRegHighValue
        {
            get { return _vRedHighLowValue; }
            set
            {
                _vRedHighLowValue = value;
                this.NotifyPropertyChanged("VRedRegHighValue");
            }
        }
        /// <summary>
        /// 开路保护
        /// </summary>
        public bool IsOpenCircuitProtection
        {
            get { return _isOpenCircuitProtection; }
            set
            {
                // Defaults to true, unlike the other settings here, which start at false or 0x00.
                _isOpenCircuitProtection = value;
                this.NotifyPropertyChanged("IsOpenCircuitProtection");
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// 是否启用自定义第二芯片配置寄存器
        /// </summary>
        private bool _isCustomSecondChipReg = false;
        /// <summary>
        /// 红色寄存器配置低字节
        /// </summary>
        private byte _redRegLowValue = 0x00;
        /// <summary>
        /// 红色寄存器配置高字节
        /// </summary>
        private byte _redHighLowValue = 0x00;
        /// <summary>
        /// 绿色驱动IC寄存器配置低字节。
        /// </summary>
        private byte _greenRegLowValue = 0x00;
        /// <summary>
        /// 绿色驱动IC寄存器配置高字节
        /// </summary>
        private byte _greenHighLowValue = 0x00;
        /// <summary>
        /// 蓝色驱动IC寄存器配置低字节
        /// </summary>
        private byte _blueRegLowValue = 0x00;
        /// <summary>
        /// 蓝色驱动IC寄存器配置高字节
        /// </summary>
        private byte _blueHighLowValue = 0x00;
        /// <summary>
        /// 黄色驱动IC寄存器配置低字节
        /// </summary>
        private byte _vRedRegLowValue = 0x00;
        /// <summary>
        /// 黄色寄存器配置高字节
        /// </summary>
        private byte _vRedHighLowValue = 0x00;
        /// <summary>
        /// 开路保护
        /// </summary>
        private bool _isOpenCircuitProtection = true;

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
            // A null target gives false before anything is written.
            if (obj == null)
            {
                return false;
            }

            // The is test admits subclasses, but only this class's ten values are written to them.
            if (!(obj is ChipSUM2030ExtendProperty))
            {
                return false;
            }

            ChipSUM2030ExtendProperty tarProperty = (ChipSUM2030ExtendProperty)obj;
            
            // Writing through the setters means each of the ten values calls the target's
            // NotifyPropertyChanged; for each colour, the high byte is set before the low byte.
            tarProperty.IsCustomSecondChipReg = this.IsCustomSecondChipReg;
            tarProperty.RedRegHighValue = this.RedRegHighValue;
            tarProperty.RedRegLowValue = this.RedRegLowValue;
            tarProperty.GreenRegHighValue = this.GreenRegHighValue;
            tarProperty.GreenRegLowValue = this.GreenRegLowValue;
            tarProperty.BlueRegHighValue = this.BlueRegHighValue;
            tarProperty.BlueRegLowValue = this.BlueRegLowValue;
            tarProperty.VRedRegHighValue = this.VRedRegHighValue;
            tarProperty.VRedRegLowValue = this.VRedRegLowValue;
            tarProperty.IsOpenCircuitProtection = this.IsOpenCircuitProtection;

            return true;
        }

        /// <summary>
        /// 克隆扩展属性，返回克隆失败时返回null。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The cast needs GetRealTypeObj to return this class or a subclass, or
            // InvalidCastException is thrown here before CopyTo runs; an override returning null
            // makes CopyTo fail and Clone return null.
            ChipSUM2030ExtendProperty tarProperty = (ChipSUM2030ExtendProperty)GetRealTypeObj();
            if (CopyTo(tarProperty))
            {
                return tarProperty;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 返回克隆的对象类型。
        /// </summary>
        /// <returns></returns>
        protected virtual object GetRealTypeObj()
        {
            // The base factory gives a plain instance at the default values; because the method is
            // virtual, Clone calls the most derived override, which lets a subclass clone into its
            // own type.
            return new ChipSUM2030ExtendProperty();
        }
        #endregion
    }
}
