/*
 * Holds settings for the IT1505 chip type: per-colour current gains and short-circuit values, a
 * power-saving mode, a PWM choice, an advanced-mode flag, and four 16-bit register words for red,
 * green, blue and VRed. Every setter stores the value and raises NotifyPropertyChanged under the
 * property's own name. CopyTo copies all of these into another instance of this type through its
 * setters, and Clone makes a new instance and fills it that way.
 */
using System;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 此类描述IT1505类型的芯片的扩展属性。
    /// </summary>
    public class ChipIT1505ExtendProperty : ChipBaseExtendPropey
    {
        #region 属性变量
        /// <summary>
        /// Backs IsAdvancedMode, which is declared further down with the register words. It starts
        /// false.
        /// </summary>
        private bool _isAdvancedMode = false;



        /// <summary>
        /// The three gain values are 16-bit unsigned, so they hold 0 to 65535. The setters add no
        /// further range check.
        /// </summary>
        private ushort _cureentRedGain;

        /// <summary>
        /// 红色电流增益
        /// </summary>
        public ushort CureentRedGain
        {
            get { return _cureentRedGain; }
            set { _cureentRedGain = value;
            NotifyPropertyChanged("CureentRedGain");
            }
        }

        private ushort _cureentGreenGain;
        /// <summary>
        /// 绿色电流增益
        /// </summary>
        public ushort CureentGreenGain
        {
            get { return _cureentGreenGain; }
            set { _cureentGreenGain = value;
            NotifyPropertyChanged("CureentGreenGain");
            }
        }

        private ushort _cureentBlueGain;

        /// <summary>
        /// 蓝色电流增益
        /// </summary>
        public ushort CureentBlueGain
        {
            get { return _cureentBlueGain; }
            set { _cureentBlueGain = value;
            NotifyPropertyChanged("CureentBlueGain");
            }
        }

        /// <summary>
        /// The short-circuit, power-saving and PWM values are plain ints that start at 0. Their
        /// setters accept any int, negative values included.
        /// </summary>
        private int _redShortCirult;

        /// <summary>
        /// 红色短路保护
        /// </summary>
        public int RedShortCirult
        {
            get { return _redShortCirult; }
            set { _redShortCirult = value;
            NotifyPropertyChanged("RedShortCirult");
            }
        }


        private int _greenShortCirult;

        /// <summary>
        /// 绿色短路保护
        /// </summary>
        public int GreenShortCirult
        {
            get { return _greenShortCirult; }
            set { _greenShortCirult = value;
            NotifyPropertyChanged("GreenShortCirult");
            }
        }

        private int _blueShortCirult;

        /// <summary>
        /// 蓝色短路保护
        /// </summary>
        public int BlueShortCirult
        {
            get { return _blueShortCirult; }
            set { _blueShortCirult = value;
            NotifyPropertyChanged("BlueShortCirult");
            }
        }

        private int _powerSavingMode;

        /// <summary>
        /// 低功耗模式
        /// </summary>
        public int PowerSavingMode
        {
            get { return _powerSavingMode; }
            set { _powerSavingMode = value;
            NotifyPropertyChanged("PowerSavingMode");
            }
        }

        private int _pwmAlgorithm;

        /// <summary>
        /// PWM算法
        /// </summary>
        public int PWMAlgorithm
        {
            get { return _pwmAlgorithm; }
            set { _pwmAlgorithm = value;
            NotifyPropertyChanged("PWMAlgorithm");
            }
        }
        #endregion

        #region 属性

        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// All four register words start at 0xEC7F rather than 0, so a new instance already carries
        /// that value for red, green, blue and VRed until it is set.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0xEC7F;
        public ushort RedRegValueConfigFirst
        {
            get
            {
                return _redRegValueConfigFirst;
            }
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }
        private ushort _greenRegValueConfigFirst = 0xEC7F;
        public ushort GreenRegValueConfigFirst
        {
            get
            {
                return _greenRegValueConfigFirst;
            }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        private ushort _blueRegValueConfigFirst = 0xEC7F;
        public ushort BlueRegValueConfigFirst
        {
            get
            {
                return _blueRegValueConfigFirst;
            }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        private ushort _vRedRegValueConfigFirst = 0xEC7F;
        public ushort VRedRegValueConfigFirst
        {
            get
            {
                return _vRedRegValueConfigFirst;
            }
            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }
        #endregion


        /// <summary>
        /// Returns false without writing anything when obj is null or not a
        /// ChipIT1505ExtendProperty. Otherwise it copies every value declared in this class through
        /// the target's setters, each raising a change notice on the target, and returns true. The
        /// base CopyTo is not called here.
        /// </summary>
        public override bool CopyTo(object obj)
        {

            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipIT1505ExtendProperty))
            {
                return false;
            }

            ChipIT1505ExtendProperty chipExtendProperty = (ChipIT1505ExtendProperty)obj;

            chipExtendProperty.RedShortCirult = this.RedShortCirult;
            chipExtendProperty.GreenShortCirult = this.GreenShortCirult;
            chipExtendProperty.BlueShortCirult = this.BlueShortCirult;

            chipExtendProperty.CureentRedGain = this.CureentRedGain;
            chipExtendProperty.CureentGreenGain = this.CureentGreenGain;
            chipExtendProperty.CureentBlueGain = this.CureentBlueGain;

            chipExtendProperty.IsAdvancedMode = this.IsAdvancedMode;

            chipExtendProperty.PowerSavingMode = this.PowerSavingMode;
            chipExtendProperty.PWMAlgorithm = this.PWMAlgorithm;

            chipExtendProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            chipExtendProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            chipExtendProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            chipExtendProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            return true;
        }


        /// <summary>
        /// For the fresh instance made here, CopyTo passes both checks and returns true, so with
        /// this CopyTo the null branch is not reached. Callers still cast the object result.
        /// </summary>
        public override object Clone()
        {
            ChipIT1505ExtendProperty chipExtendProperty = new ChipIT1505ExtendProperty();
            if (this.CopyTo(chipExtendProperty))
            {
                return chipExtendProperty;
            }
            return null;
        }
    }
}
