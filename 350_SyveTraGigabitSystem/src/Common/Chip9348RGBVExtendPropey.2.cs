/*
 * Combines shared settings on top of Chip5152ExtendProperty with four Chip9348ExtendProperty
 * objects, one each for red, green, blue and VRed, that hold the per-channel current, compensation
 * and ghost values. The constructor gives the red, green and blue objects their starting values,
 * while VRed keeps the all-zero values of a new Chip9348ExtendProperty. RedGain, GreenGain and
 * BlueGain forward to the matching child's CurrentGain, so the change report for them comes from
 * the child. CopyTo copies the scalar values first, then each child into the target's own child,
 * then the base state. Clone runs that copy into a freshly constructed instance.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///     Chip9348RGBV扩展属性
    /// </summary>
    public class Chip9348RGBVExtendPropey : Chip5152ExtendProperty
    {
        /// <summary>
        /// GrayscaleSelect and LastGhostAbatement2 start at 2; every other scalar setting here
        /// starts at 0 or false.
        /// </summary>
        private byte _grayscaleSelect = 2;
        private bool _dummyGclkEn;
        private byte _lastGhostAbatement1;
        private byte _lastGhostAbatement2 = 2;
        private ushort _redRegValueConfigThird;
        private ushort _greenRegValueConfigThird;
        private ushort _blueRegValueConfigThird;
        private ushort _vRedRegValueConfigThird;
        private ushort _redRegValueConfigSpecial;
        private ushort _greenRegValueConfigSpecial;
        private ushort _blueRegValueConfigSpecial;
        private ushort _vRedRegValueConfigSpecial;
        private bool _failureLEDElimination;

        /// <summary>
        /// These are public, assignable fields. CopyTo copies into the target's existing child
        /// objects rather than sharing them, so a clone's channels are separate objects. If a child
        /// is replaced by null, CopyTo returns false when the null is on the target and throws when
        /// it is on the source.
        /// </summary>
        public Chip9348ExtendProperty RedProperty = new Chip9348ExtendProperty();
        public Chip9348ExtendProperty GreenProperty = new Chip9348ExtendProperty();
        public Chip9348ExtendProperty BlueProperty = new Chip9348ExtendProperty();
        /// <summary>
        /// VRedProperty gets no constructor values, so all nine of its settings, CurrentGain
        /// included, stay 0. There is no VRedGain wrapper for it.
        /// </summary>
        public Chip9348ExtendProperty VRedProperty = new Chip9348ExtendProperty();

        public Chip9348RGBVExtendPropey()
        {
            // Red starts with CurrentSet3, CompensationMode and Adjustment at 3 and CurrentGain at
            // 63, with the rest at 0. Green and blue differ from red only in CurrentSet3,
            // FirstScanCompensation and NextGhostAbatement: green is 1, 1, 1 and blue is 0, 2, 2.
            RedProperty.CurrentSet1 = 0;
            RedProperty.CurrentSet2 = 0;
            RedProperty.CurrentSet3 = 3;
            RedProperty.FirstScanCompensation = 0;
            RedProperty.LowGrayscaleCompensation = 0;
            RedProperty.CompensationMode = 3;
            RedProperty.Adjustment = 3;
            RedProperty.NextGhostAbatement = 0;
            RedProperty.CurrentGain =
                63;

            GreenProperty.CurrentSet1 = 0;
            GreenProperty.CurrentSet2 = 0;
            GreenProperty.CurrentSet3 = 1;
            GreenProperty.FirstScanCompensation = 1;
            GreenProperty.LowGrayscaleCompensation = 0;
            GreenProperty.CompensationMode = 3;
            GreenProperty.Adjustment = 3;
            GreenProperty.NextGhostAbatement = 1;
            GreenProperty.CurrentGain = 63;

            BlueProperty.CurrentSet1 = 0;
            BlueProperty.CurrentSet2 = 0;
            BlueProperty.CurrentSet3 = 0;
            BlueProperty.FirstScanCompensation = 2;
            BlueProperty.LowGrayscaleCompensation = 0;
            BlueProperty.CompensationMode = 3;
            BlueProperty.Adjustment = 3;
            BlueProperty.NextGhostAbatement = 2;
            BlueProperty.CurrentGain = 63;
        }

        /// <summary>
        ///     灰度模式
        /// </summary>
        public byte GrayscaleSelect
        {
            // Any byte is stored; the starting value is 2.
            get { return _grayscaleSelect; }
            set
            {
                _grayscaleSelect = value;
                NotifyPropertyChanged("GrayscaleSelect");
            }
        }

        /// <summary>
        ///     dummyGclk使能
        /// </summary>
        public bool DummyGclkEn
        {
            get { return _dummyGclkEn; }
            set
            {
                _dummyGclkEn = value;
                NotifyPropertyChanged("DummyGclkEn");
            }
        }

        /// <summary>
        ///     上一场消影1
        /// </summary>
        public byte LastGhostAbatement1
        {
            get { return _lastGhostAbatement1; }
            set
            {
                _lastGhostAbatement1 = value;
                NotifyPropertyChanged("LastGhostAbatement1");
            }
        }

        /// <summary>
        ///     上一场消影2
        /// </summary>
        public byte LastGhostAbatement2
        {
            get { return _lastGhostAbatement2; }
            set
            {
                _lastGhostAbatement2 = value;
                NotifyPropertyChanged("LastGhostAbatement2");
            }
        }

        /// <summary>
        ///     Failure LED Elimination
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return _failureLEDElimination; }
            set
            {
                _failureLEDElimination = value;
                NotifyPropertyChanged("FailureLEDElimination");
            }
        }

        /// <summary>
        ///     红色增益
        /// </summary>
        public int RedGain
        {
            // Reading widens the child's byte to int. Writing casts the int to byte, which in the
            // default unchecked context keeps the low eight bits: 300 becomes 44 and -1 becomes
            // 255. The change report carries the name CurrentGain from RedProperty, not RedGain
            // from this object.
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte) value; }
        }

        /// <summary>
        ///     蓝色增益
        /// </summary>
        public int BlueGain
        {
            // This uses the same forwarding and byte truncation as RedGain, against BlueProperty.
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte) value; }
        }

        /// <summary>
        ///     绿色增益
        /// </summary>
        public int GreenGain
        {
            // This uses the same forwarding and byte truncation as RedGain, against GreenProperty.
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte) value; }
        }

        /// <summary>
        ///     Red数值配置
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            // The Third and Special ushort configs for all four channels are plain values stored
            // on this object, separate from the child objects. All of them start at 0.
            get { return _redRegValueConfigThird; }
            set
            {
                _redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }

        /// <summary>
        ///     Green数值配置
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return _greenRegValueConfigThird; }
            set
            {
                _greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }

        /// <summary>
        ///     Blue数值配置
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return _blueRegValueConfigThird; }
            set
            {
                _blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }

        /// <summary>
        ///     VRed数值配置
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get { return _vRedRegValueConfigThird; }
            set
            {
                _vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }

        /// <summary>
        ///     Red数值配置
        /// </summary>
        public ushort RedRegValueConfigSpecial
        {
            get { return _redRegValueConfigSpecial; }
            set
            {
                _redRegValueConfigSpecial = value;
                NotifyPropertyChanged("RedRegValueConfigSpecial");
            }
        }

        /// <summary>
        ///     Green数值配置
        /// </summary>
        public ushort GreenRegValueConfigSpecial
        {
            get { return _greenRegValueConfigSpecial; }
            set
            {
                _greenRegValueConfigSpecial = value;
                NotifyPropertyChanged("GreenRegValueConfigSpecial");
            }
        }

        /// <summary>
        ///     Blue数值配置
        /// </summary>
        public ushort BlueRegValueConfigSpecial
        {
            get { return _blueRegValueConfigSpecial; }
            set
            {
                _blueRegValueConfigSpecial = value;
                NotifyPropertyChanged("BlueRegValueConfigSpecial");
            }
        }

        /// <summary>
        ///     VRed数值配置
        /// </summary>
        public ushort VRedRegValueConfigSpecial
        {
            get { return _vRedRegValueConfigSpecial; }
            set
            {
                _vRedRegValueConfigSpecial = value;
                NotifyPropertyChanged("VRedRegValueConfigSpecial");
            }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only this type or a subclass is accepted. Null or any other object returns false
            // before anything is written.
            if (!(obj is Chip9348RGBVExtendPropey))
            {
                return false;
            }
            var temp = (Chip9348RGBVExtendPropey)obj;
            // Scalar values go through the setters, so the target calls NotifyPropertyChanged for
            // each one.
            temp.GrayscaleSelect = GrayscaleSelect;
            temp.DummyGclkEn = DummyGclkEn;
            temp.LastGhostAbatement1 = LastGhostAbatement1;
            temp.LastGhostAbatement2 = LastGhostAbatement2;
            temp.FailureLEDElimination = FailureLEDElimination;
            temp.RedRegValueConfigSpecial = RedRegValueConfigSpecial;
            temp.RedRegValueConfigThird = RedRegValueConfigThird;
            temp.GreenRegValueConfigSpecial = GreenRegValueConfigSpecial;
            temp.GreenRegValueConfigThird = GreenRegValueConfigThird;
            temp.BlueRegValueConfigSpecial = BlueRegValueConfigSpecial;
            temp.BlueRegValueConfigThird = BlueRegValueConfigThird;
            temp.VRedRegValueConfigSpecial = VRedRegValueConfigSpecial;
            temp.VRedRegValueConfigThird = VRedRegValueConfigThird;
            // Each child copies into the target's own child, which must be non-null for the copy
            // to succeed. Since the field type already fixes the type,
            // Chip9348ExtendProperty.CopyTo fails here only on a null target child. A false
            // returns at once, leaving the scalars and any earlier channels already copied.
            if (!RedProperty.CopyTo(temp.RedProperty))
            {
                return false;
            }
            if (!GreenProperty.CopyTo(temp.GreenProperty))
            {
                return false;
            }
            if (!BlueProperty.CopyTo(temp.BlueProperty))
            {
                return false;
            }
            if (!VRedProperty.CopyTo(temp.VRedProperty))
            {
                return false;
            }
            // The base state is copied last. The whole copy reports false if base.CopyTo does,
            // even though every value above is already on the target.
            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            // CopyTo overwrites the constructor's channel values, including VRed, with the
            // source's values.
            var temp = new Chip9348RGBVExtendPropey();

            // The new instance has the right type and four non-null children. Clone therefore
            // returns null only when base.CopyTo reports false.
            return CopyTo(temp) ? temp : null;
        }
    }
}
