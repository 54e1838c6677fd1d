/*
 * Pairs chip-wide settings for this chip family with four Chip5354ExtendProperty channel objects
 * for red, green, blue and VRed. Beyond the members inherited from Chip5152ExtendProperty, it has
 * two global current gain bytes, enable switches for several features and two low-gray improvement
 * bytes. It also has two groups of per-color 16-bit register values. Each setter saves the value
 * and then raises a change notification named after the property. CopyTo first copies the values
 * declared here, next each channel into the target's own channel object, and last calls the base
 * class's CopyTo, returning its result. Clone creates a new instance and runs CopyTo into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5354扩展属性
    /// </summary>
    public class Chip5354RGBVExtendPropey : Chip5152ExtendProperty
    {
        /// <summary>
        /// RGBV扩展属性
        /// </summary>
        public Chip5354ExtendProperty RedProperty = new Chip5354ExtendProperty();
        /// <summary>
        /// The four channel fields are public and initialized with the instance, so every new
        /// object starts with four distinct, non-null channel objects.
        /// </summary>
        public Chip5354ExtendProperty GreenProperty = new Chip5354ExtendProperty();
        public Chip5354ExtendProperty BlueProperty = new Chip5354ExtendProperty();
        public Chip5354ExtendProperty VRedProperty = new Chip5354ExtendProperty();

        /// <summary>
        /// Initial value 0. The byte type alone keeps it inside the 0 to 255 span its doc
        /// describes.
        /// </summary>
        private byte _globalCurrentGainConst = 0x0;
        /// <summary>
        /// 0-255 0~25.5mA 100% by 0.1mA steps
        /// </summary>
        public byte GlobalCurrentGainConst
        {
            get
            {
                return _globalCurrentGainConst;
            }
            set
            {
                _globalCurrentGainConst = value;
                NotifyPropertyChanged("GlobalCurrentGainConst");
            }

        }

        /// <summary>
        /// 单块屏低灰均匀性优化 调节Gain Register函数的值
        /// </summary>
        private byte _globalCurrentGainAdjust = 5;
        /// <summary>
        /// Begins at 5; every other field declared in this class starts at 0 or false.
        /// </summary>
        public byte GlobalCurrentGainAdjust
        {
            get
            {
                return _globalCurrentGainAdjust;
            }
            set
            {
                _globalCurrentGainAdjust = value;
                NotifyPropertyChanged("GlobalCurrentGainAdjust");
            }
        }

        private bool _failureLEDElimination = false;

        /// <summary>
        /// 失效LED消除
        /// </summary>
        public bool FailureLEDElimination
        {
            get
            {
                return _failureLEDElimination;
            }
            set
            {
                _failureLEDElimination = value;
                NotifyPropertyChanged("FailureLEDElimination");
            }
        }


        private bool _enableLowImprovement = false;

        /// <summary>
        /// 使能低灰优化
        /// </summary>
        public bool EnableLowImprovement
        {
            get
            {
                return _enableLowImprovement;
            }
            set
            {
                _enableLowImprovement = value;
                NotifyPropertyChanged("EnableLowImprovement");
            }

        }


        /// <summary>
        /// 低灰优化1
        /// </summary>
        private byte _lowImprovementFirst = 0x0;
        public byte LowImprovementFirst
        {
            get
            {
                return _lowImprovementFirst;
            }
            set
            {
                _lowImprovementFirst = value;
                NotifyPropertyChanged("LowImprovementFirst");
            }

        }

        /// <summary>
        /// 低灰优化2
        /// </summary>
        private byte _lowImprovementTwo = 0x0;
        public byte LowImprovementTwo
        {
            get
            {
                return _lowImprovementTwo;
            }
            set
            {
                _lowImprovementTwo = value;
                NotifyPropertyChanged("LowImprovementTwo");
            }

        }

        private bool _enableLowAshUniformity = false;
        /// <summary>
        /// 使能低灰均匀性
        /// </summary>
        public bool EnableLowAshUniformity
        {
            get
            {
                return _enableLowAshUniformity;
            }
            set
            {
                _enableLowAshUniformity = value;
                NotifyPropertyChanged("EnableLowAshUniformity");
            }

        }

        /// <summary>
        /// Without an initializer it takes the bool default of false.
        /// </summary>
        private bool _enableEnergyConserve;
        /// <summary>
        /// 使能节能模式
        /// </summary>
        public bool EnableEnergyConserve
        {
            get
            {
                return _enableEnergyConserve;
            }
            set
            {
                _enableEnergyConserve = value;
                NotifyPropertyChanged("EnableEnergyConserve");
            }

        }

        private bool _enableGCLKMutiplier = false;
        /// <summary>
        /// 使能GCLK倍频
        /// </summary>
        public bool EnableGCLKMutiplier
        {
            get { return _enableGCLKMutiplier; }
            set
            {
                _enableGCLKMutiplier = value;
                NotifyPropertyChanged("EnableGCLKMutiplier");
            }
        }

        //增加只针对3次刷新情况下寄存器配置值
        private ushort _redRegValueConfigThird = 0;
        /// <summary>
        /// The Third group here and the Special group below each hold one value per color. They are
        /// kept apart from the channel objects and copied individually in CopyTo.
        /// </summary>
        private ushort _greenRegValueConfigThird = 0;
        private ushort _blueRegValueConfigThird = 0;
        private ushort _vRedRegValueConfigThird = 0;
        public ushort RedRegValueConfigThird
        {
            get
            {
                return _redRegValueConfigThird;
            }
            set
            {
                _redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }

        public ushort GreenRegValueConfigThird
        {
            get
            {
                return _greenRegValueConfigThird;
            }
            set
            {
                _greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }
        public ushort BlueRegValueConfigThird
        {
            get
            {
                return _blueRegValueConfigThird;
            }
            set
            {
                _blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }
        public ushort VRedRegValueConfigThird
        {
            get
            {
                return _vRedRegValueConfigThird;
            }
            set
            {
                _vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }

        //增加只针对特殊情况下寄存器配置值
        private ushort _redRegValueConfigSpecial = 0;
        private ushort _greenRegValueConfigSpecial = 0;
        private ushort _blueRegValueConfigSpecial = 0;
        private ushort _vRedRegValueConfigSpecial = 0; 
        public ushort RedRegValueConfigSpecial
        {
            get
            {
                return _redRegValueConfigSpecial;
            }
            set
            {
                _redRegValueConfigSpecial = value;
                NotifyPropertyChanged("RedRegValueConfigSpecial");
            }
        }

        public ushort GreenRegValueConfigSpecial
        {
            get
            {
                return _greenRegValueConfigSpecial;
            }
            set
            {
                _greenRegValueConfigSpecial = value;
                NotifyPropertyChanged("GreenRegValueConfigSpecial");
            }
        }
        public ushort BlueRegValueConfigSpecial
        {
            get
            {
                return _blueRegValueConfigSpecial;
            }
            set
            {
                _blueRegValueConfigSpecial = value;
                NotifyPropertyChanged("BlueRegValueConfigSpecial");
            }
        }
        public ushort VRedRegValueConfigSpecial
        {
            get
            {
                return _vRedRegValueConfigSpecial;
            }
            set
            {
                _vRedRegValueConfigSpecial = value;
                NotifyPropertyChanged("VRedRegValueConfigSpecial");
            }
        }

        /// <summary>
        /// 拷贝自身至目标对象中
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Subclasses pass this is test as well, which makes the cast below valid for them.
            if (!(obj is Chip5354RGBVExtendPropey))
            {
                return false;
            }

            // The values declared here are copied first. If the base class's copy then returns
            // false, they stay changed in the target.
            Chip5354RGBVExtendPropey data = (Chip5354RGBVExtendPropey)obj;
            data.GlobalCurrentGainAdjust = this.GlobalCurrentGainAdjust;
            data.GlobalCurrentGainConst = this.GlobalCurrentGainConst;

            data.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            data.RedRegValueConfigThird = this.RedRegValueConfigThird;
            data.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            data.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            data.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            data.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            data.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            data.VRedRegValueConfigThird = this.VRedRegValueConfigThird;

            // The order within this block only decides the order of the target's change
            // notifications.
            data.EnableEnergyConserve = this.EnableEnergyConserve;
            data.EnableLowAshUniformity = this.EnableLowAshUniformity;
            data.EnableLowImprovement = this.EnableLowImprovement;
            data.FailureLEDElimination = this.FailureLEDElimination;
            data.LowImprovementFirst = this.LowImprovementFirst;
            data.LowImprovementTwo = this.LowImprovementTwo;
            data.EnableGCLKMutiplier = this.EnableGCLKMutiplier;
            bool isSuccess = true;
            // Values go into the channel object the target already owns, so source and target do
            // not share channels unless both fields refer to the same object. A null target
            // channel makes that channel's CopyTo return false without copying.
            if (!this.RedProperty.CopyTo(data.RedProperty))
            {
                isSuccess = false;
            }
            if (!this.GreenProperty.CopyTo(data.GreenProperty))
            {
                isSuccess = false;
            }
            if (!this.BlueProperty.CopyTo(data.BlueProperty))
            {
                isSuccess = false;
            }
            if (!this.VRedProperty.CopyTo(data.VRedProperty))
            {
                isSuccess = false;
            }

            // The inherited values are copied by Chip5152ExtendProperty's CopyTo on the same
            // target, and its return value is returned here.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            Chip5354RGBVExtendPropey data = new Chip5354RGBVExtendPropey();

            // The new instance already has its four channel objects from the field initializers.
            // It is returned only if CopyTo reports true; otherwise the result is null.
            if (this.CopyTo(data))
            {
                return data;
            }

            return null;
        }
    }
}
