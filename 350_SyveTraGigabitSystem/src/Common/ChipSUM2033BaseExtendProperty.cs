/*
 * Holds eleven current, open-circuit and timing settings for one colour channel;
 * ChipSUM2033ExtendProperty uses it as its per-channel component. Every setter stores the value
 * and raises a change notification. CopyTo writes all eleven values into any instance of this type
 * or a subclass and returns true without calling the base copy. Clone builds a new instance
 * through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM2033芯片扩展属性基类
    /// </summary>
    public class ChipSUM2033BaseExtendProperty : ChipBaseExtendPropey
    {
        #region 属性字段

        /// <summary>
        /// No field has an initializer, so a new object starts with every byte and int at 0 and
        /// both flags false. The four channel objects of ChipSUM2033ExtendProperty therefore start
        /// from these zero values.
        /// </summary>
        private byte _compensationLevel;
        private byte _compensationMode;
        private bool _openCircuitProtection;
        private bool _currentWork;
        /// <summary>
        /// This value and SystemRetainsThird are typed int, while the other numeric settings are
        /// bytes, so they can hold values wider than one byte. Nothing in this class limits the
        /// range of any setting.
        /// </summary>
        private int _systemRetainsSecond;
        private byte _constantSettings;
        private byte _currentSynchronou;
        private byte _openCircuitCheck;
        private byte _vanishingMode;
        private byte _gclkFrequency;
        private int _systemRetainsThird;
        #endregion

        #region 属性访问器

        /// <summary>
        /// 电流补偿等级
        /// </summary>
        public byte CompensationLevel
        {
            get { return _compensationLevel; }
            set { _compensationLevel = value; NotifyPropertyChanged("CompensationLevel"); }
        }

        /// <summary>
        /// 电流补偿模式
        /// </summary>
        public byte CompensationMode
        {
            get { return _compensationMode; }
            set { _compensationMode = value; NotifyPropertyChanged("CompensationMode"); }
        }

        /// <summary>
        /// 开路有无电保护
        /// </summary>
        public bool OpenCircuitProtection
        {
            get { return _openCircuitProtection; }
            set { _openCircuitProtection = value; NotifyPropertyChanged("OpenCircuitProtection"); }
        }

        /// <summary>
        /// 电流模式
        /// </summary>
        public bool CurrentWork
        {
            get { return _currentWork; }
            set { _currentWork = value; NotifyPropertyChanged("CurrentWork"); }
        }

        /// <summary>
        /// 系数保留值2
        /// </summary>
        public int SystemRetainsSecond
        {
            get { return _systemRetainsSecond; }
            set { _systemRetainsSecond = value; NotifyPropertyChanged("SystemRetainsSecond"); }
        }

        /// <summary>
        /// 常工作设置
        /// </summary>
        public byte ConstantSettings
        {
            get { return _constantSettings; }
            set { _constantSettings = value; NotifyPropertyChanged("ConstantSettings"); }
        }

        /// <summary>
        /// 电流切换时间
        /// </summary>
        public byte CurrentSynchronou
        {
            get { return _currentSynchronou; }
            set { _currentSynchronou = value; NotifyPropertyChanged("CurrentSynchronou"); }
        }

        /// <summary>
        /// 开路检测模式
        /// </summary>
        public byte OpenCircuitCheck
        {
            get { return _openCircuitCheck; }
            set { _openCircuitCheck = value; NotifyPropertyChanged("OpenCircuitCheck"); }
        }

        /// <summary>
        /// 消影模式
        /// </summary>
        public byte VanishingMode
        {
            get { return _vanishingMode; }
            set { _vanishingMode = value; NotifyPropertyChanged("VanishingMode"); }
        }

        /// <summary>
        /// GCLK频率
        /// </summary>
        public byte GCLKFrequency
        {
            get { return _gclkFrequency; }
            set { _gclkFrequency = value; NotifyPropertyChanged("GCLKFrequency"); }
        }

        /// <summary>
        /// 系数保留值3
        /// </summary>
        public int SystemRetainsThird
        {
            get { return _systemRetainsThird; }
            set { _systemRetainsThird = value; NotifyPropertyChanged("SystemRetainsThird"); }
        }
        #endregion

        #region 接口实现

        /// <summary>
        /// 对象复制
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>true表示成功,false表示失败</returns>
        public override bool CopyTo(object obj)
        {
            // A null target gives false before any cast, so callers can test the result instead of
            // catching an exception.
            if (obj == null)
            {
                return false;
            }

            // Any subclass instance is accepted as a target and receives only these eleven values.
            // Any other type yields false with nothing changed.
            if (!(obj is ChipSUM2033BaseExtendProperty))
            {
                return false;
            }

            ChipSUM2033BaseExtendProperty extendProperty = (ChipSUM2033BaseExtendProperty)obj;

            // Assignments go through the setters, so the target raises one change notification for
            // each of the eleven values, even when a value is unchanged.
            extendProperty.CompensationLevel = CompensationLevel;
            extendProperty.CompensationMode = CompensationMode;
            extendProperty.OpenCircuitProtection = OpenCircuitProtection;
            extendProperty.CurrentWork = CurrentWork;
            extendProperty.SystemRetainsSecond = SystemRetainsSecond;
            extendProperty.ConstantSettings = ConstantSettings;
            extendProperty.CurrentSynchronou = CurrentSynchronou;
            extendProperty.OpenCircuitCheck = OpenCircuitCheck;
            extendProperty.VanishingMode = VanishingMode;
            extendProperty.GCLKFrequency = GCLKFrequency;
            extendProperty.SystemRetainsThird = SystemRetainsThird;

            // Always true once the checks pass, because none of the assignments can fail and the
            // base class copy is not called.
            return true;
        }

        /// <summary>
        /// 克隆实现
        /// </summary>
        /// <returns>克隆对象,失败返回null</returns>
        public override object Clone()
        {
            // CopyTo succeeds for any non-null object of this type, so Clone always returns the
            // filled copy and never null.
            ChipSUM2033BaseExtendProperty copy = new ChipSUM2033BaseExtendProperty();

            if (CopyTo(copy))
            {
                return copy;
            }
            return null;
        }
        #endregion
    }
}
