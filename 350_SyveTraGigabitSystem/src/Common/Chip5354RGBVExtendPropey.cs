/*
 * Holds an RGBV chip configuration made of shared gain bytes and enable flags, four
 * Chip5354ExtendProperty channel objects, and a Third and a Special ushort register value per
 * channel. Each setter stores its value and raises a change notification under the property name.
 * CopyTo first writes the scalar values onto the target, then copies each channel into the
 * target's existing channel object, and finally returns whatever base.CopyTo gives. Clone applies
 * CopyTo to a newly built instance.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common.Protocol;
using SyveTra.GigabitSystem.DataClass;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5354RGBV专注参数类
    /// </summary>
    public class Chip5354RGBVExtendPropey : Chip5152ExtendProperty
    {
        #region 公共寄存器定义
        

        /// <summary>
        /// This gain is kept once on this object; the channel objects have no gain member of their
        /// own.
        /// </summary>
        private byte _globalCurrentGainConst;
        /// <summary>
        /// 全局电流增益常量
        /// </summary>
        public byte GlobalCurrentGainConst
        {
            get { return _globalCurrentGainConst; }
            set
            {
                _globalCurrentGainConst = value;
                this.NotifyPropertyChanged("GlobalCurrentGainConst");
            }
        }

        /// <summary>
        /// The field starts at 5, not 0, so a freshly constructed object reports 5 here until
        /// CopyTo or a setter changes it.
        /// </summary>
        private byte _globalCurrentGainAdjust = 5;
        /// <summary>
        /// 全局电流增益调整--5354不需要设置-不需要展示
        /// </summary>
        public byte GlobalCurrentGainAdjust
        {
            get { return _globalCurrentGainAdjust; }
            set
            {
                _globalCurrentGainAdjust = value;
                this.NotifyPropertyChanged("GlobalCurrentGainAdjust");
            }
        }
        
        /// <summary>
        /// This flag has no counterpart among the Chip5354ExtendProperty members and is stored only
        /// at this level.
        /// </summary>
        private bool _failureLEDElimination;
        /// <summary>
        /// 失效 LED 消除
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return _failureLEDElimination; }
            set
            {
                _failureLEDElimination = value;
                this.NotifyPropertyChanged("FailureLEDElimination");
            }
        }

        /// <summary>
        /// The enable flag and the two step bytes are independent: setting a step leaves the flag
        /// as it is, and each property notifies on its own.
        /// </summary>
        private bool _enableLowImprovement;
        /// <summary>
        /// 使能低灰改善
        /// </summary>
        public bool EnableLowImprovement
        {
            get { return _enableLowImprovement; }
            set
            {
                _enableLowImprovement = value;
                this.NotifyPropertyChanged("EnableLowImprovement");
            }
        }

        /// <summary>
        /// These two steps are stored apart from the LowAshImprovementFirst and
        /// LowAshImprovementTwo bytes inside each channel object, and nothing here links them.
        /// </summary>
        private byte _lowImprovementFirst;
        /// <summary>
        /// 低灰改善第一档
        /// </summary>
        public byte LowImprovementFirst
        {
            get { return _lowImprovementFirst; }
            set
            {
                _lowImprovementFirst = value;
                this.NotifyPropertyChanged("LowImprovementFirst");
            }
        }

        private byte _lowImprovementTwo;
        /// <summary>
        /// 低灰改善第二档
        /// </summary>
        public byte LowImprovementTwo
        {
            get { return _lowImprovementTwo; }
            set
            {
                _lowImprovementTwo = value;
                this.NotifyPropertyChanged("LowImprovementTwo");
            }
        }

        private bool _enableLowAshUniformity;
        /// <summary>
        /// 使能低灰均匀度改善
        /// </summary>
        public bool EnableLowAshUniformity
        {
            get { return _enableLowAshUniformity; }
            set
            {
                _enableLowAshUniformity = value;
                this.NotifyPropertyChanged("EnableLowAshUniformity");
            }
        }

        private bool _enableEnergyConserve;
        /// <summary>
        /// 使能节能功能
        /// </summary>
        public bool EnableEnergyConserve
        {
            get { return _enableEnergyConserve; }
            set
            {
                _enableEnergyConserve = value;
                this.NotifyPropertyChanged("EnableEnergyConserve");
            }
        }

        /// <summary>
        /// No setter in this class compares old and new values, so even an unchanged assignment
        /// raises a notification.
        /// </summary>
        private bool _enableGCLKMutiplier;
        /// <summary>
        /// 使能行时钟倍频
        /// </summary>
        public bool EnableGCLKMutiplier
        {
            get { return _enableGCLKMutiplier; }
            set
            {
                _enableGCLKMutiplier = value;
                this.NotifyPropertyChanged("EnableGCLKMutiplier");
            }
        }
       
        #endregion

        #region RGB独立配置
        /// <summary>
        /// 红色参数
        /// </summary>
        public Chip5354ExtendProperty RedProperty = new Chip5354ExtendProperty();

        /// <summary>
        /// 绿色参数
        /// </summary>
        public Chip5354ExtendProperty GreenProperty = new Chip5354ExtendProperty();

        /// <summary>
        /// 蓝色参数
        /// </summary>
        public Chip5354ExtendProperty BlueProperty = new Chip5354ExtendProperty();

        /// <summary>
        /// v红色参数
        /// </summary>
        public Chip5354ExtendProperty VRedProperty = new Chip5354ExtendProperty();
        #endregion

        #region 5354红绿蓝和V红寄存器
        /// <summary>
        /// Each of the four channels has a Third and a Special register value. As ushort they range
        /// over 0–65535, and the setters accept any of these.
        /// </summary>
        private ushort _redRegValueConfigThird;

        /// <summary>
        /// 红第三代算法
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get { return _redRegValueConfigThird; }
            set
            {
                _redRegValueConfigThird = value;
                this.NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }

        private ushort _greenRegValueConfigThird;

        /// <summary>
        /// 绿第三代算法
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return _greenRegValueConfigThird; }
            set
            {
                _greenRegValueConfigThird = value;
                this.NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }

        private ushort _blueRegValueConfigThird;

        /// <summary>
        /// 蓝色第三代算法
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return _blueRegValueConfigThird; }
            set
            {
                _blueRegValueConfigThird = value;
                this.NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }

        private ushort _vRedRegValueConfigThird;

        /// <summary>
        /// V红第三代算法
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get { return _vRedRegValueConfigThird; }
            set
            {
                _vRedRegValueConfigThird = value;
                this.NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }

        /// <summary>
        /// The Special values are the second half of each channel's register pair. CopyTo carries
        /// over all eight Third and Special values.
        /// </summary>
        private ushort _redRegValueConfigSpecial;

        /// <summary>
        /// 红专享算法
        /// </summary>
        public ushort RedRegValueConfigSpecial
        {
            get { return _redRegValueConfigSpecial; }
            set
            {
                _redRegValueConfigSpecial = value;
                this.NotifyPropertyChanged("RedRegValueConfigSpecial");
            }
        }

        private ushort _greenRegValueConfigSpecial;

        /// <summary>
        /// 绿专享算法
        /// </summary>
        public ushort GreenRegValueConfigSpecial
        {
            get { return _greenRegValueConfigSpecial; }
            set
            {
                _greenRegValueConfigSpecial = value;
                this.NotifyPropertyChanged("GreenRegValueConfigSpecial");
            }
        }

        private ushort _blueRegValueConfigSpecial;

        /// <summary>
        /// 蓝色专享算法
        /// </summary>
        public ushort BlueRegValueConfigSpecial
        {
            get { return _blueRegValueConfigSpecial; }
            set
            {
                _blueRegValueConfigSpecial = value;
                this.NotifyPropertyChanged("BlueRegValueConfigSpecial");
            }
        }

        private ushort _vRedRegValueConfigSpecial;

        /// <summary>
        /// V红专享算法
        /// </summary>
        public ushort VRedRegValueConfigSpecial
        {
            get { return _vRedRegValueConfigSpecial; }
            set
            {
                _vRedRegValueConfigSpecial = value;
                this.NotifyPropertyChanged("VRedRegValueConfigSpecial");
            }
        }
        #endregion
        /// <summary>
        /// 克隆
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>true成功；false失败</returns>
        public override bool CopyTo(object obj)
        {
            // A null or foreign target returns false before anything is written, so a failed call
            // changes nothing on the target.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip5354RGBVExtendPropey))
            {
                return false;
            }

            var pro = (Chip5354RGBVExtendPropey)obj;

            // The seventeen scalar values are assigned through the target's setters, producing one
            // notification each, whether or not the value differs.
            pro.GlobalCurrentGainAdjust = this.GlobalCurrentGainAdjust;
            pro.GlobalCurrentGainConst = this.GlobalCurrentGainConst;
            pro.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            pro.RedRegValueConfigThird = this.RedRegValueConfigThird;
            pro.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            pro.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            pro.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            pro.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            pro.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            pro.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            pro.EnableEnergyConserve = this.EnableEnergyConserve;
            pro.EnableLowAshUniformity = this.EnableLowAshUniformity;
            pro.EnableLowImprovement = this.EnableLowImprovement;
            pro.FailureLEDElimination = this.FailureLEDElimination;
            pro.LowImprovementFirst = this.LowImprovementFirst;
            pro.LowImprovementTwo = this.LowImprovementTwo;
            pro.EnableGCLKMutiplier = this.EnableGCLKMutiplier;
            // The channel state is copied into the objects the target already owns instead of
            // swapping references, so this call leaves source and target with separate channel
            // objects. A null channel object on this side would throw here. The bool results are
            // discarded, so a failed channel copy does not change the return value.
            this.RedProperty.CopyTo(pro.RedProperty);
            this.GreenProperty.CopyTo(pro.GreenProperty);
            this.BlueProperty.CopyTo(pro.BlueProperty);
            this.VRedProperty.CopyTo(pro.VRedProperty);

            // The base class part is copied last, and its result is what this method returns.
            return base.CopyTo(obj);
        }



        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆出的对象</returns>
        public override object Clone()
        {
            // The fresh object brings its own channel objects and a GlobalCurrentGainAdjust of 5,
            // which CopyTo then overwrites. Clone returns null only when CopyTo reports false.
            var dest = new Chip5354RGBVExtendPropey();
            if (this.CopyTo(dest))
            {
                return dest;
            }
            else
            {
                return null;
            }
        }
    }

}
