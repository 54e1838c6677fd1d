/*
 * Carries the same kind of switches and per-prefix 16-bit register values as
 * Chip5253BRGBExtendPropety, on top of Chip5152ExtendProperty's own state. Here the groups run
 * from Third to Six plus Special, and every field starts at false or 0. It nests four
 * Chip5253ExtendProperty objects, each with a single byte value. CopyTo copies its own twenty-five
 * values, then each nested object, then defers to the base copy for its result, and Clone fills a
 * fresh instance through CopyTo. The two classes are siblings, so neither can copy into the other.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class Chip5253RGBExtendPropety : Chip5152ExtendProperty
    {
        /// <summary>
        /// This field has no initialiser, so it starts false, as do the other four switches in this
        /// class. The B variant starts three of its switches true.
        /// </summary>
        private bool _enableLowImprovement;//低灰改善
        /// <summary>
        /// 低灰改善
        /// </summary>
        public bool EnableLowImprovement
        {
            // The value is stored and then announced, with no comparison against the old value, so
            // writing the current value again still raises a notification.
            set
            {
                _enableLowImprovement = value;
                // The name is a string literal that the compiler does not check, so a rename of
                // the property has to be carried into it by hand.
                this.NotifyPropertyChanged("EnableLowImprovement");
            }
            get
            {
                return _enableLowImprovement;
            }
        }


        private bool _enShadeTransitOptimize;//阴影过度优化 暂时没用
        /// <summary>
        /// 阴影过度优化 暂时没用
        /// </summary>
        public bool EnShadeTransitOptimize
        {
            set
            {
                _enShadeTransitOptimize = value;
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


        private bool _enGCLKMutiRate;//多倍GCLK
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
            // Every field in this class starts at false or 0, so a freshly constructed instance
            // has all its switches off until a caller or CopyTo sets them.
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
        private ushort _redRegValueConfigThird;
        /// <summary>
        /// 红色通道第三组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            set
            {
                // Any ushort from 0 to 65535 is kept as given, because nothing masks or limits it
                // before the notification.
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
        private ushort _greenRegValueConfigThird;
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
        private ushort _blueRegValueConfigThird;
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
            set
            {
                // VRed values are stored and copied exactly like the three colour groups, and
                // nothing in this class treats them differently.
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
        private ushort _redRegValueConfigFour;
        /// <summary>
        /// 红色通道第四组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigFour
        {
            // All values in the Four group start at 0 here, while in the B variant they share a
            // non-zero default. Code that moves between the two classes cannot rely on matching
            // defaults.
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
        private ushort _greenRegValueConfigFour;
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
        private ushort _blueRegValueConfigFour;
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
        private ushort _vRedRegValueConfigFour;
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
        private ushort _redRegValueConfigFive;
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
        private ushort _greenRegValueConfigFive;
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
        private ushort _blueRegValueConfigFive;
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
        private ushort _vRedRegValueConfigFive;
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
        private ushort _redRegValueConfigSix;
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
        private ushort _greenRegValueConfigSix;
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
        private ushort _blueRegValueConfigSix;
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
        private ushort _vRedRegValueConfigSix;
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
        /// 红色通道特殊组寄存器值设置
        /// </summary>
        private ushort _redRegValueConfigSpecial;
        /// <summary>
        /// 红色通道特殊组寄存器值设置
        /// </summary>
        public ushort RedRegValueConfigSpecial
        {
            // The Special group sits alongside Third to Six and there is no Seven group in this
            // class, so CopyTo handles twenty register values across the four prefixes.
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
        /// The nested object is created with each instance and exposed as a public field. CopyTo
        /// writes into the target's own nested object rather than sharing this one, and replacing
        /// the field raises no notification.
        /// </summary>
        public Chip5253ExtendProperty RedProperty = new Chip5253ExtendProperty();

        /// <summary>
        /// This nested object starts with the same defaults as RedProperty, and nothing ties its
        /// value to its prefix.
        /// </summary>
        public Chip5253ExtendProperty GreenProperty = new Chip5253ExtendProperty();

        public Chip5253ExtendProperty BlueProperty = new Chip5253ExtendProperty();

        public Chip5253ExtendProperty VRedProperty = new Chip5253ExtendProperty();

        /// <summary>
        /// 复制参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target, or any object that is not a Chip5253RGBExtendPropety, returns false
            // before anything is written. That includes a Chip5253BRGBExtendPropety.
            if (obj == null)
                return false;

            if (!(obj is Chip5253RGBExtendPropety))
                return false;

            Chip5253RGBExtendPropety tmpPropery = (Chip5253RGBExtendPropety)obj;
            // Each value goes through the target's setter, so the target reacts exactly as if a
            // caller had assigned each property in this order.
            tmpPropery.EnGCLKMutiRate = this.EnGCLKMutiRate;
            tmpPropery.EnDoubleRefresh = this.EnDoubleRefresh;
            tmpPropery.EnShadeTransitOptimize = this.EnShadeTransitOptimize;
            // Twenty register values follow, five groups for each of four prefixes. Reordering
            // them changes only the order in which the target's setters run, not the stored
            // result.
            tmpPropery.RedRegValueConfigThird = this.RedRegValueConfigThird;
            tmpPropery.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            tmpPropery.RedRegValueConfigFour = this.RedRegValueConfigFour;
            tmpPropery.RedRegValueConfigFive = this.RedRegValueConfigFive;
            tmpPropery.RedRegValueConfigSix = this.RedRegValueConfigSix;
            tmpPropery.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            tmpPropery.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            tmpPropery.VRedRegValueConfigFour = this.VRedRegValueConfigFour;
            tmpPropery.VRedRegValueConfigFive = this.VRedRegValueConfigFive;
            // VRed values take the same path as the colour prefixes, and the nested VRedProperty
            // is copied separately below.
            tmpPropery.VRedRegValueConfigSix = this.VRedRegValueConfigSix;
            tmpPropery.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            tmpPropery.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            tmpPropery.BlueRegValueConfigFour = this.BlueRegValueConfigFour;
            tmpPropery.BlueRegValueConfigFive = this.BlueRegValueConfigFive;
            tmpPropery.BlueRegValueConfigSix = this.BlueRegValueConfigSix;
            tmpPropery.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            tmpPropery.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            tmpPropery.GreenRegValueConfigFour = this.GreenRegValueConfigFour;
            tmpPropery.GreenRegValueConfigFive = this.GreenRegValueConfigFive;
            tmpPropery.GreenRegValueConfigSix = this.GreenRegValueConfigSix;
            // The two switches set last are independent of the register values, so their place in
            // the sequence has no effect on what the target ends up holding.
            tmpPropery.FailureLEDElimination = this.FailureLEDElimination;
            tmpPropery.EnableLowImprovement = this.EnableLowImprovement;
            // Each nested copy transfers only FirstSweepElimination into the target's existing
            // nested object. The returned bool is not checked, so a null nested field on the
            // target is passed over, while a null one on this object throws.
            this.RedProperty.CopyTo(tmpPropery.RedProperty);
            this.GreenProperty.CopyTo(tmpPropery.GreenProperty);
            this.BlueProperty.CopyTo(tmpPropery.BlueProperty);
            this.VRedProperty.CopyTo(tmpPropery.VRedProperty);

            // The base copy runs last and decides the result. A false from it leaves every value
            // above already written to the target.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The fresh instance starts with all zeros, false switches and four new nested
            // objects, and CopyTo then overwrites them, so the clone shares no nested object with
            // this one. Null comes back only if CopyTo reports false, which here rests on the base
            // copy.
            Chip5253RGBExtendPropety cb = new Chip5253RGBExtendPropety();
            if (this.CopyTo(cb))
            {
                // The clone comes back typed as object, so callers cast it back to
                // Chip5253RGBExtendPropety.
                return cb;
            }
            return null;
        }
    }
}
