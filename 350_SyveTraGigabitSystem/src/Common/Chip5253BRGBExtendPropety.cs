/*
 * Bundles on/off switches, twenty-four 16-bit register values and four nested
 * Chip5253BExtendProperty objects on top of what Chip5152ExtendProperty already carries. The
 * register values come in groups Third, Four, Five, Six, Seven and Special, one of each for the
 * Red, Green, Blue and VRed prefixes, and there is one nested object per prefix. CopyTo walks the
 * whole tree into another instance: its own values first, then each nested object through that
 * object's CopyTo, and finally the base class's CopyTo, whose result becomes the overall result.
 * Clone builds a fresh instance and fills it the same way.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class Chip5253BRGBExtendPropety : Chip5152ExtendProperty
    {
        /// <summary>
        /// This switch starts true, as do EnShadeTransitOptimize and EnGCLKMutiRate, while
        /// EnDoubleRefresh and FailureLEDElimination start false. In Chip5253RGBExtendPropety every
        /// switch starts false.
        /// </summary>
        private bool _enableLowImprovement = true;//低灰改善
        /// <summary>
        /// 低灰改善
        /// </summary>
        public bool EnableLowImprovement
        {
            // Like every setter in this class, this one stores the value and then notifies without
            // comparing against the old value. Repeated assignments of the same value therefore
            // each raise a notification.
            set
            {
                _enableLowImprovement = value;
                // The name is a plain string literal that the compiler does not check against the
                // property, so a rename must be mirrored here by hand.
                this.NotifyPropertyChanged("EnableLowImprovement");
            }
            get
            {
                return _enableLowImprovement;
            }
        }

        /// <summary>
        /// The value is still copied by CopyTo and still notifies on change, exactly like the
        /// switches that are in use.
        /// </summary>
        private bool _enShadeTransitOptimize = true;//阴影过度优化 暂时没用
        /// <summary>
        /// 阴影过度优化 暂时没用
        /// </summary>
        public bool EnShadeTransitOptimize
        {
            set
            {
                _enShadeTransitOptimize = value;
                this.NotifyPropertyChanged("EnShadeTransitOptimize");
            }
            get
            {
                return _enShadeTransitOptimize;
            }
        }
        private bool _enDoubleRefresh;//二倍刷新
        /// <summary>
        /// 二倍刷新
        /// </summary>
        public bool EnDoubleRefresh
        {
            set
            {
                _enDoubleRefresh = value;
                this.NotifyPropertyChanged("EnDoubleRefresh");
            }
            get
            {
                return _enDoubleRefresh;
            }
        }

        private bool _enGCLKMutiRate = true;//多倍GCLK
        /// <summary>
        /// 多倍GCLK
        /// </summary>
        public bool EnGCLKMutiRate
        {
            set
            {
                _enGCLKMutiRate = value;
                this.NotifyPropertyChanged("EnGCLKMutiRate");
            }
            get
            {
                return _enGCLKMutiRate;
            }
        }
        /// <summary>
        /// LED灯故障剔除开关
        /// </summary>
        private bool _failureLEDElimination;
        /// <summary>
        /// LED灯故障剔除开关
        /// </summary>
        public bool FailureLEDElimination
        {
            set
            {
                _failureLEDElimination = value;
                this.NotifyPropertyChanged("FailureLEDElimination");
            }
            get
            {
                return _failureLEDElimination;
            }
        }
        /// <summary>
        /// 红色通道第三组寄存器值设置
        /// </summary>
        private ushort _redRegValueConfigThird=49251;
        /// <summary>
        /// 红色通道第三组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            set
            {
                // The field is an unsigned 16-bit value, so anything from 0 to 65535 is kept as
                // given, with no masking or range check before the notification.
                _redRegValueConfigThird = value;
                this.NotifyPropertyChanged("RedRegValueConfigThird");
            }
            get
            {
                return _redRegValueConfigThird;
            }
        }

        /// <summary>
        /// 绿色通道第三组寄存器值设置
        /// </summary>
        private ushort _greenRegValueConfigThird=28771;
        /// <summary>
        /// 绿色通道第三组寄存器值设置
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            set
            {
                _greenRegValueConfigThird = value;
                this.NotifyPropertyChanged("GreenRegValueConfigThird");
            }
            get
            {
                return _greenRegValueConfigThird;
            }
        }

        /// <summary>
        /// 蓝色通道第三组寄存器值设置
        /// </summary>
        private ushort _blueRegValueConfigThird=24675;
        /// <summary>
        /// 蓝色通道第三组寄存器值设置
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            set
            {
                _blueRegValueConfigThird = value;
                this.NotifyPropertyChanged("BlueRegValueConfigThird");
            }
            get
            {
                return _blueRegValueConfigThird;
            }
        }

        /// <summary>
        /// 第十二通道第三组寄存器值设置
        /// </summary>
        private ushort _vRedRegValueConfigThird;
        /// <summary>
        /// 第十二通道第三组寄存器值设置
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            // Unlike the Red, Green and Blue values of the Third group, this one has no
            // initialiser and starts at 0.
            set
            {
                _vRedRegValueConfigThird = value;
                this.NotifyPropertyChanged("VRedRegValueConfigThird");
            }
            get
            {
                return _vRedRegValueConfigThird;
            }
        }

        /// <summary>
        /// 红色通道第四组寄存器值设置
        /// </summary>
        private ushort _redRegValueConfigFour=61440;
        /// <summary>
        /// 红色通道第四组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigFour
        {
            // Groups Four, Five and Six each start at one value shared by all four prefixes. A
            // fresh instance therefore has identical settings across the prefixes in those groups.
            set
            {
                _redRegValueConfigFour = value;
                this.NotifyPropertyChanged("RedRegValueConfigFour");
            }
            get
            {
                return _redRegValueConfigFour;
            }
        }

        /// <summary>
        /// 绿色通道第四组寄存器值设置
        /// </summary>
        private ushort _greenRegValueConfigFour=61440;
        /// <summary>
        /// 绿色通道第四组寄存器值设置
        /// </summary>
        public ushort GreenRegValueConfigFour
        {
            set
            {
                _greenRegValueConfigFour = value;
                this.NotifyPropertyChanged("GreenRegValueConfigFour");
            }
            get
            {
                return _greenRegValueConfigFour;
            }
        }

        /// <summary>
        /// 蓝色通道第四组寄存器值设置
        /// </summary>
        private ushort _blueRegValueConfigFour=61440;
        /// <summary>
        /// 蓝色通道第四组寄存器值设置
        /// </summary>
        public ushort BlueRegValueConfigFour
        {
            set
            {
                _blueRegValueConfigFour = value;
                this.NotifyPropertyChanged("BlueRegValueConfigFour");
            }
            get
            {
                return _blueRegValueConfigFour;
            }
        }
        /// <summary>
        /// 第十二通道第四组寄存器值设置
        /// </summary>
        private ushort _vRedRegValueConfigFour=61440;
        /// <summary>
        /// 第十二通道第四组寄存器值设置
        /// </summary>
        public ushort VRedRegValueConfigFour
        {
            set
            {
                _vRedRegValueConfigFour = value;
                this.NotifyPropertyChanged("VRedRegValueConfigFour");
            }
            get
            {
                return _vRedRegValueConfigFour;
            }
        }

        /// <summary>
        /// 红色通道第五组寄存器值设置
        /// </summary>
        private ushort _redRegValueConfigFive=8673;
        /// <summary>
        /// 红色通道第五组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigFive
        {
            set
            {
                _redRegValueConfigFive = value;
                this.NotifyPropertyChanged("RedRegValueConfigFive");
            }
            get
            {
                return _redRegValueConfigFive;
            }
        }

        /// <summary>
        /// 绿色通道第五组寄存器值设置
        /// </summary>
        private ushort _greenRegValueConfigFive=8673;
        /// <summary>
        /// 绿色通道第五组寄存器值设置
        /// </summary>
        public ushort GreenRegValueConfigFive
        {
            set
            {
                _greenRegValueConfigFive = value;
                this.NotifyPropertyChanged("GreenRegValueConfigFive");
            }
            get
            {
                return _greenRegValueConfigFive;
            }
        }

        /// <summary>
        /// 蓝色通道第五组寄存器值设置
        /// </summary>
        private ushort _blueRegValueConfigFive=8673;
        /// <summary>
        /// 蓝色通道第五组寄存器值设置
        /// </summary>
        public ushort BlueRegValueConfigFive
        {
            set
            {
                _blueRegValueConfigFive = value;
                this.NotifyPropertyChanged("BlueRegValueConfigFive");
            }
            get
            {
                return _blueRegValueConfigFive;
            }
        }

        /// <summary>
        /// 第十二通道第五组寄存器值设置
        /// </summary>
        private ushort _vRedRegValueConfigFive=8673;
        /// <summary>
        /// 第十二通道第五组寄存器值设置
        /// </summary>
        public ushort VRedRegValueConfigFive
        {
            set
            {
                _vRedRegValueConfigFive = value;
                this.NotifyPropertyChanged("VRedRegValueConfigFive");
            }
            get
            {
                return _vRedRegValueConfigFive;
            }
        }

        /// <summary>
        /// 红色通道第六组寄存器值设置
        /// </summary>
        private ushort _redRegValueConfigSix=3822;
        /// <summary>
        /// 红色通道第六组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigSix
        {
            set
            {
                _redRegValueConfigSix = value;
                this.NotifyPropertyChanged("RedRegValueConfigSix");
            }
            get
            {
                return _redRegValueConfigSix;
            }
        }

        /// <summary>
        /// 绿色通道第六组寄存器值设置
        /// </summary>
        private ushort _greenRegValueConfigSix=3822;
        /// <summary>
        /// 绿色通道第六组寄存器值设置
        /// </summary>
        public ushort GreenRegValueConfigSix
        {
            set
            {
                _greenRegValueConfigSix = value;
                this.NotifyPropertyChanged("GreenRegValueConfigSix");
            }
            get
            {
                return _greenRegValueConfigSix;
            }
        }

        /// <summary>
        /// 蓝色通道第六组寄存器值设置
        /// </summary>
        private ushort _blueRegValueConfigSix=3822;
        /// <summary>
        /// 蓝色通道第六组寄存器值设置
        /// </summary>
        public ushort BlueRegValueConfigSix
        {
            set
            {
                _blueRegValueConfigSix = value;
                this.NotifyPropertyChanged("BlueRegValueConfigSix");
            }
            get
            {
                return _blueRegValueConfigSix;
            }
        }

        /// <summary>
        /// 第十二通道第六组寄存器值设置
        /// </summary>
        private ushort _vRedRegValueConfigSix=3822;
        /// <summary>
        /// 第十二通道第六组寄存器值设置
        /// </summary>
        public ushort VRedRegValueConfigSix
        {
            set
            {
                _vRedRegValueConfigSix = value;
                this.NotifyPropertyChanged("VRedRegValueConfigSix");
            }
            get
            {
                return _vRedRegValueConfigSix;
            }
        }
        /// <summary>
        /// 红色通道第七组寄存器值设置
        /// </summary>
        private ushort _redRegValueConfigSeven;
        /// <summary>
        /// 红色通道第七组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigSeven
        {
            // The Seven and Special groups have no initialisers, so all eight of those values
            // start at 0 on a fresh instance.
            set
            {
                _redRegValueConfigSeven = value;
                this.NotifyPropertyChanged("RedRegValueConfigSeven");
            }
            get
            {
                return _redRegValueConfigSeven;
            }
        }

        /// <summary>
        /// 绿色通道第七组寄存器值设置
        /// </summary>
        private ushort _greenRegValueConfigSeven;
        /// <summary>
        /// 绿色通道第七组寄存器值设置
        /// </summary>
        public ushort GreenRegValueConfigSeven
        {
            set
            {
                _greenRegValueConfigSeven = value;
                this.NotifyPropertyChanged("GreenRegValueConfigSeven");
            }
            get
            {
                return _greenRegValueConfigSeven;
            }
        }

        /// <summary>
        /// 蓝色通道第七组寄存器值设置
        /// </summary>
        private ushort _blueRegValueConfigSeven;
        /// <summary>
        /// 蓝色通道第七组寄存器值设置
        /// </summary>
        public ushort BlueRegValueConfigSeven
        {
            set
            {
                _blueRegValueConfigSeven = value;
                this.NotifyPropertyChanged("BlueRegValueConfigSeven");
            }
            get
            {
                return _blueRegValueConfigSeven;
            }
        }

        /// <summary>
        /// 第十二通道第七组寄存器值设置
        /// </summary>
        private ushort _vRedRegValueConfigSeven;
        /// <summary>
        /// 第十二通道第七组寄存器值设置
        /// </summary>
        public ushort VRedRegValueConfigSeven
        {
            set
            {
                _vRedRegValueConfigSeven = value;
                this.NotifyPropertyChanged("VRedRegValueConfigSeven");
            }
            get
            {
                return _vRedRegValueConfigSeven;
            }
        }

        /// <summary>
        /// 红色通道特殊组寄存器值设置
        /// </summary>
        private ushort _redRegValueConfigSpecial;
        /// <summary>
        /// 红色通道特殊组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigSpecial
        {
            set
            {
                _redRegValueConfigSpecial = value;
                this.NotifyPropertyChanged("RedRegValueConfigSpecial");
            }
            get
            {
                return _redRegValueConfigSpecial;
            }
        }

        /// <summary>
        /// 绿色通道特殊组寄存器值设置
        /// </summary>
        private ushort _greenRegValueConfigSpecial;
        /// <summary>
        /// 绿色通道特殊组寄存器值设置
        /// </summary>
        public ushort GreenRegValueConfigSpecial
        {
            set
            {
                _greenRegValueConfigSpecial = value;
                this.NotifyPropertyChanged("GreenRegValueConfigSpecial");
            }
            get
            {
                return _greenRegValueConfigSpecial;
            }
        }

        /// <summary>
        /// 蓝色通道特殊组寄存器值设置
        /// </summary>
        private ushort _blueRegValueConfigSpecial;
        /// <summary>
        /// 蓝色通道特殊组寄存器值设置
        /// </summary>
        public ushort BlueRegValueConfigSpecial
        {
            set
            {
                _blueRegValueConfigSpecial = value;
                this.NotifyPropertyChanged("BlueRegValueConfigSpecial");
            }
            get
            {
                return _blueRegValueConfigSpecial;
            }
        }

        /// <summary>
        /// 第十二通道特殊组寄存器值设置
        /// </summary>
        private ushort _vRedRegValueConfigSpecial;
        /// <summary>
        /// 第十二通道特殊组寄存器值设置
        /// </summary>
        public ushort VRedRegValueConfigSpecial
        {
            set
            {
                _vRedRegValueConfigSpecial = value;
                this.NotifyPropertyChanged("VRedRegValueConfigSpecial");
            }
            get
            {
                return _vRedRegValueConfigSpecial;
            }
        }


        /// <summary>
        /// The nested object is created once with each instance and exposed as a public field, so
        /// replacing it raises no notification. CopyTo writes into the target's existing nested
        /// object instead of handing over this one.
        /// </summary>
        public Chip5253BExtendProperty RedProperty = new Chip5253BExtendProperty();

        /// <summary>
        /// Like RedProperty, this nested object starts with Chip5253BExtendProperty's own defaults.
        /// Nothing ties its values to its prefix.
        /// </summary>
        public Chip5253BExtendProperty GreenProperty = new Chip5253BExtendProperty();

        public Chip5253BExtendProperty BlueProperty = new Chip5253BExtendProperty();

        public Chip5253BExtendProperty VRedProperty = new Chip5253BExtendProperty();

        /// <summary>
        /// 复制参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target, or one that is not a Chip5253BRGBExtendPropety, returns false with
            // nothing written. Chip5253RGBExtendPropety derives from the same base but not from
            // this class, so copying into one of those always fails here.
            if (obj == null)
                return false;

            if (!(obj is Chip5253BRGBExtendPropety))
                return false;

            Chip5253BRGBExtendPropety tmpPropery = (Chip5253BRGBExtendPropety)obj;
            // Each assignment goes through the target's setter. The target therefore raises one
            // notification per value, twenty-nine in this block, whether or not the value differs.
            tmpPropery.EnGCLKMutiRate = this.EnGCLKMutiRate;
            tmpPropery.EnDoubleRefresh = this.EnDoubleRefresh;
            tmpPropery.EnShadeTransitOptimize = this.EnShadeTransitOptimize;
            // No setter here reads another property, so reordering these lines changes only the
            // order of the target's notifications, not the stored result.
            tmpPropery.RedRegValueConfigThird = this.RedRegValueConfigThird;
            tmpPropery.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            tmpPropery.RedRegValueConfigFour = this.RedRegValueConfigFour;
            tmpPropery.RedRegValueConfigFive = this.RedRegValueConfigFive;
            tmpPropery.RedRegValueConfigSix = this.RedRegValueConfigSix;
            tmpPropery.RedRegValueConfigSeven = this.RedRegValueConfigSeven;
            tmpPropery.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            tmpPropery.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            tmpPropery.VRedRegValueConfigFour = this.VRedRegValueConfigFour;
            tmpPropery.VRedRegValueConfigFive = this.VRedRegValueConfigFive;
            tmpPropery.VRedRegValueConfigSix = this.VRedRegValueConfigSix;
            tmpPropery.VRedRegValueConfigSeven = this.VRedRegValueConfigSeven;
            tmpPropery.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            tmpPropery.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            tmpPropery.BlueRegValueConfigFour = this.BlueRegValueConfigFour;
            tmpPropery.BlueRegValueConfigFive = this.BlueRegValueConfigFive;
            tmpPropery.BlueRegValueConfigSix = this.BlueRegValueConfigSix;
            tmpPropery.BlueRegValueConfigSeven = this.BlueRegValueConfigSeven;
            tmpPropery.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            tmpPropery.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            tmpPropery.GreenRegValueConfigFour = this.GreenRegValueConfigFour;
            tmpPropery.GreenRegValueConfigFive = this.GreenRegValueConfigFive;
            tmpPropery.GreenRegValueConfigSix = this.GreenRegValueConfigSix;
            tmpPropery.GreenRegValueConfigSeven = this.GreenRegValueConfigSeven;
            tmpPropery.FailureLEDElimination = this.FailureLEDElimination;
            tmpPropery.EnableLowImprovement = this.EnableLowImprovement;
            // Each nested object copies its sixteen values into the target's matching nested
            // object, which stays the same instance. The bool these calls return is not checked,
            // so a target whose nested field is null is passed over while the rest of the copy
            // continues. A null nested field on this object throws instead.
            this.RedProperty.CopyTo(tmpPropery.RedProperty);
            this.GreenProperty.CopyTo(tmpPropery.GreenProperty);
            this.BlueProperty.CopyTo(tmpPropery.BlueProperty);
            this.VRedProperty.CopyTo(tmpPropery.VRedProperty);

            // The base class's copy runs last and its result is returned. By then every value
            // above has already been written to the target, so a false from the base still leaves
            // those changes in place.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new instance is built with the defaults above and four fresh nested objects,
            // then CopyTo overwrites them, so the clone shares no nested object with this one.
            // Clone returns null only when CopyTo reports false, which here rests on the base
            // copy.
            Chip5253BRGBExtendPropety cb = new Chip5253BRGBExtendPropety();
            if (this.CopyTo(cb))
            {
                // The clone comes back typed as object, so callers cast it back to
                // Chip5253BRGBExtendPropety.
                return cb;
            }
            return null;
        }
    }
}
