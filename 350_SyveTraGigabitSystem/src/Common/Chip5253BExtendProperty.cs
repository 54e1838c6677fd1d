/*
 * Holds one set of byte values and on/off switches, each in a backing field, and announces every
 * change through the base class's NotifyPropertyChanged. CopyTo pushes all sixteen values into
 * another instance of the same type through that instance's setters. Clone builds a fresh instance
 * carrying the field initialisers' defaults and then overwrites every value with CopyTo.
 * Chip5253BRGBExtendPropety keeps four of these in its RedProperty, GreenProperty, BlueProperty
 * and VRedProperty fields and calls each one's CopyTo from its own.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class Chip5253BExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 消首剔除
        /// </summary>
        private byte _firstSweepElimination = 31;
        /// <summary>
        /// 消首剔除
        /// </summary>
        public byte FirstSweepElimination
        {
            // Every setter in this class stores first and then notifies, so a listener that reads
            // the property in its handler already sees the new value. There is no comparison with
            // the old value, so assigning the same value again still raises a notification.
            set
            {
                _firstSweepElimination = value;
                // The property name is passed as a plain string literal. The compiler does not
                // check it against the property, so any rename has to be carried into this string
                // by hand.
                this.NotifyPropertyChanged("FirstSweepElimination");
            }
            get
            {
                return _firstSweepElimination;
            }
        }

        /// <summary>
        /// 下杆ghost剔除
        /// </summary>
        private byte _underEliminateGhost =31;
        /// <summary>
        /// 下杆ghost剔除
        /// </summary>
        public byte UnderEliminateGhost
        {
            set
            {
                // Any byte from 0 to 255 is stored as given, because nothing here clamps or
                // validates the value before notifying.
                _underEliminateGhost = value;
                this.NotifyPropertyChanged("UnderEliminateGhost");
            }
            get
            {
                return _underEliminateGhost;
            }
        }

        /// <summary>
        /// 下拉Ghosting加强模式
        /// </summary>
        private bool _underEliminateGhostingEnhancedMode = true;
        /// <summary>
        /// 下拉Ghosting加强模式
        /// </summary>
        public bool UnderEliminateGhostingEnhancedMode
        {
            // The backing field starts true, so a fresh instance, including the one Clone starts
            // from, has this switched on until a caller or CopyTo writes false.
            set
            {
                _underEliminateGhostingEnhancedMode = value;
                this.NotifyPropertyChanged("UnderEliminateGhostingEnhancedMode");
            }
            get
            {
                return _underEliminateGhostingEnhancedMode;
            }
        }

        /// <summary>
        /// 低灰加强均匀
        /// </summary>
        private bool _lowAshEnhanceUniformity = true;
        /// <summary>
        /// 低灰加强均匀
        /// </summary>
        public bool LowAshEnhanceUniformity
        {
            set
            {
                _lowAshEnhanceUniformity = value;
                this.NotifyPropertyChanged("LowAshEnhanceUniformity");
            }
            get
            {
                return _lowAshEnhanceUniformity;
            }
        }

        /// <summary>
        /// 灰度横纹消除加强
        /// </summary>
        private bool _grayHorizontalStripesEliminateLow;
        /// <summary>
        /// 灰度横纹消除加强
        /// </summary>
        public bool GrayHorizontalStripesEliminateLow
        {
            // This backing field has no initialiser, so it starts false, unlike the two switches
            // above.
            set
            {
                _grayHorizontalStripesEliminateLow = value;
                this.NotifyPropertyChanged("GrayHorizontalStripesEliminateLow");
            }
            get
            {
                return _grayHorizontalStripesEliminateLow;
            }
        }

        /// <summary>
        /// 低灰偏色补偿1
        /// </summary>
        private byte _lowAshColorCastCompensation;
        /// <summary>
        /// 低灰偏色补偿1
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            set
            {
                _lowAshColorCastCompensation = value;
                this.NotifyPropertyChanged("LowAshColorCastCompensation");
            }
            get
            {
                return _lowAshColorCastCompensation;
            }
        }

        /// <summary>
        /// 高级版-灰度偏色补偿1
        /// </summary>
        private byte _advancedRLowAshColorCastCompensation1 = 31;
        /// <summary>
        /// 高级版-灰度偏色补偿1
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation1
        {
            // The three Advanced values do not share a default: 1 and 3 start at 31 while 2 starts
            // at 0. A fresh instance therefore begins with that mixed pattern, not with one common
            // value.
            set
            {
                _advancedRLowAshColorCastCompensation1 = value;
                this.NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation1");
            }
            get
            {
                return _advancedRLowAshColorCastCompensation1;
            }
        }

        /// <summary>
        /// 高级版-灰度偏色补偿2
        /// </summary>
        private byte _advancedRLowAshColorCastCompensation2;
        /// <summary>
        /// 高级版-灰度偏色补偿2
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation2
        {
            set
            {
                _advancedRLowAshColorCastCompensation2 = value;
                this.NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation2");
            }
            get
            {
                return _advancedRLowAshColorCastCompensation2;
            }
        }

        /// <summary>
        /// 高级版-灰度偏色补偿3
        /// </summary>
        private byte _advancedRLowAshColorCastCompensation3 = 31;
        /// <summary>
        /// 高级版-灰度偏色补偿3
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation3
        {
            set
            {
                _advancedRLowAshColorCastCompensation3 = value;
                this.NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation3");
            }
            get
            {
                return _advancedRLowAshColorCastCompensation3;
            }
        }

        /// <summary>
        /// 剔除坏点等级
        /// </summary>
        private byte _dislodgeBadPointsGrade = 1;
        /// <summary>
        /// 剔除坏点等级
        /// </summary>
        public byte DislodgeBadPointsGrade
        {
            // This value starts at 1, while every other byte value in the class starts at 31 or 0.
            set
            {
                _dislodgeBadPointsGrade = value;
                this.NotifyPropertyChanged("DislodgeBadPointsGrade");
            }
            get
            {
                return _dislodgeBadPointsGrade;
            }
        }

        /// <summary>
        /// 闷字Ghost消除
        /// </summary>
        private byte _textGhostElimination = 31;
        /// <summary>
        /// 闷字Ghost消除
        /// </summary>
        public byte TextGhostElimination
        {
            set
            {
                _textGhostElimination = value;
                this.NotifyPropertyChanged("TextGhostElimination");
            }
            get
            {
                return _textGhostElimination;
            }
        }


        /// <summary>
        /// 闪烁亮线优化
        /// </summary>
        private byte _crossCouplingOptimization = 31;
        /// <summary>
        /// 闪烁亮线优化
        /// </summary>
        public byte CrossCouplingOptimization
        {
            set
            {
                _crossCouplingOptimization = value;
                this.NotifyPropertyChanged("CrossCouplingOptimization");
            }
            get
            {
                return _crossCouplingOptimization;
            }
        }
        /// <summary>
        /// 闪烁亮线优化
        /// </summary>
        private byte _brightBlockCouplingOptimization = 31;
        /// <summary>
        /// 闪烁亮线优化
        /// </summary>
        public byte BrightBlockCouplingOptimization
        {
            set
            {
                _brightBlockCouplingOptimization = value;
                this.NotifyPropertyChanged("BrightBlockCouplingOptimization");
            }
            get
            {
                return _brightBlockCouplingOptimization;
            }
        }

        /// <summary>
        /// 消首剔偏
        /// </summary>
        private byte _firstSweepBiasElimination = 31;
        /// <summary>
        /// 消首剔偏
        /// </summary>
        public byte FirstSweepBiasElimination
        {
            set
            {
                _firstSweepBiasElimination = value;
                this.NotifyPropertyChanged("FirstSweepBiasElimination");
            }
            get
            {
                return _firstSweepBiasElimination;
            }
        }
        /// <summary>
        /// 灰阶补偿1
        /// </summary>
        private byte _gradientCompensation;
        /// <summary>
        /// 灰阶补偿1
        /// </summary>
        public byte GradientCompensation
        {
            set
            {
                _gradientCompensation = value;
                this.NotifyPropertyChanged("GradientCompensation");
            }
            get
            {
                return _gradientCompensation;
            }
        }
        /// <summary>
        /// 灰阶补偿5
        /// </summary>
        private byte _gradientCompensationOne;
        /// <summary>
        /// 灰阶补偿5
        /// </summary>
        public byte GradientCompensationOne
        {
            set
            {
                _gradientCompensationOne = value;
                this.NotifyPropertyChanged("GradientCompensationOne");
            }
            get
            {
                return _gradientCompensationOne;
            }
        }

        /// <summary>
        /// 复制参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // A null target returns false before any cast, and so does a target of any other type,
            // so nothing is written in either case. An instance of a subclass passes the type test
            // and receives only the values declared here.
            if (obj == null)
                return false;

            if (!(obj is Chip5253BExtendProperty))
                return false;
            Chip5253BExtendProperty tmpPropery = (Chip5253BExtendProperty)obj;
            // Values are written through the target's setters rather than its fields. The target
            // therefore raises one notification per property, sixteen in all, even for values that
            // already match.
            tmpPropery.FirstSweepElimination = this.FirstSweepElimination;
            tmpPropery.UnderEliminateGhost = this.UnderEliminateGhost;
            tmpPropery.UnderEliminateGhostingEnhancedMode = this.UnderEliminateGhostingEnhancedMode;
            tmpPropery.LowAshEnhanceUniformity = this.LowAshEnhanceUniformity;
            tmpPropery.GrayHorizontalStripesEliminateLow = this.GrayHorizontalStripesEliminateLow;
            tmpPropery.LowAshColorCastCompensation = this.LowAshColorCastCompensation;
            tmpPropery.AdvancedRLowAshColorCastCompensation1 = this.AdvancedRLowAshColorCastCompensation1;
            tmpPropery.AdvancedRLowAshColorCastCompensation2 = this.AdvancedRLowAshColorCastCompensation2;
            tmpPropery.AdvancedRLowAshColorCastCompensation3 = this.AdvancedRLowAshColorCastCompensation3;
            tmpPropery.DislodgeBadPointsGrade = this.DislodgeBadPointsGrade;
            tmpPropery.TextGhostElimination = this.TextGhostElimination;
            tmpPropery.CrossCouplingOptimization = this.CrossCouplingOptimization;
            tmpPropery.BrightBlockCouplingOptimization = this.BrightBlockCouplingOptimization;
            tmpPropery.FirstSweepBiasElimination = this.FirstSweepBiasElimination;
            tmpPropery.GradientCompensation = this.GradientCompensation;
            tmpPropery.GradientCompensationOne = this.GradientCompensationOne;

            // Only the sixteen properties declared in this class are copied.
            // ChipBaseExtendPropey's copy is never called, so whatever the base class holds on the
            // target stays as it was.
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new instance starts with the field initialisers' defaults, and CopyTo then
            // overwrites all sixteen of them. Every value is a byte or bool, so the clone ends up
            // equal to this object and shares no state with it.
            Chip5253BExtendProperty cb = new Chip5253BExtendProperty();
            if (this.CopyTo(cb))
            {
                // The clone comes back typed as object, so callers cast it back to
                // Chip5253BExtendProperty.
                return cb;
            }
            return null;
        }
    }
}
