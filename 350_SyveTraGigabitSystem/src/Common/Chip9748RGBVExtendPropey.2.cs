/*
 * Holds chip-wide settings for this chip family plus four Chip9748ExtendProperty channel objects
 * for red, green, blue and VRed. The constructor gives the red, green and blue channels their
 * starting values; VRed keeps whatever the channel type's own constructor sets. RedGain, GreenGain
 * and BlueGain are int views onto each channel's CurrentGain, and XmlSerializer skips them, so
 * serialized data holds no separate copy of these gains. CopyTo copies the values declared here,
 * then each channel, stopping at the first channel that fails, and finally defers to the base
 * class's CopyTo. Clone relies on CopyTo after the constructor has set its defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 9748扩展属性
    /// </summary>
    public class Chip9748RGBVExtendPropey : Chip5152ExtendProperty
    {
        /// <summary>
        /// RGBV扩展属性
        /// </summary>
        public Chip9748ExtendProperty RedProperty = new Chip9748ExtendProperty();
        public Chip9748ExtendProperty GreenProperty = new Chip9748ExtendProperty();
        public Chip9748ExtendProperty BlueProperty = new Chip9748ExtendProperty();
        public Chip9748ExtendProperty VRedProperty = new Chip9748ExtendProperty();

        /// <summary>
        /// Field initializers run before this body, so all four channel objects exist when it
        /// assigns to them. The three channels differ in CurrentSet3 (2, 1, 0) and in
        /// FirstScanCompensation and NextGhostAbatement (0, 1, 2). Only red gets non-zero
        /// LastGhostAbatement values. All three share CompensationMode 3 and CurrentGain 0x3F.
        /// </summary>
        public Chip9748RGBVExtendPropey()
        {
            //R通道默认初始值
            RedProperty.CurrentSet1 = 0;
            RedProperty.CurrentSet2 = 0;
            RedProperty.CurrentSet3 = 2;
            RedProperty.FirstScanCompensation = 0;
            RedProperty.LowGrayscaleCompensation = 0;
            RedProperty.CompensationMode = 3;
            RedProperty.Adjustment = 0;
            RedProperty.NextGhostAbatement = 0;
            RedProperty.CurrentGain = 0x3F;
            RedProperty.LastGhostAbatement1 = 0x4;
            RedProperty.LastGhostAbatement2 = 0x1;
            RedProperty.FailureLEDElimination = 0;
            //G通道默认初始值
            GreenProperty.CurrentSet1 = 0;
            GreenProperty.CurrentSet2 = 0;
            GreenProperty.CurrentSet3 = 1;
            GreenProperty.FirstScanCompensation = 1;
            GreenProperty.LowGrayscaleCompensation = 0;
            GreenProperty.CompensationMode = 3;
            GreenProperty.Adjustment = 0;
            GreenProperty.NextGhostAbatement = 1;
            GreenProperty.CurrentGain = 0x3F;
            GreenProperty.LastGhostAbatement1 = 0;
            GreenProperty.LastGhostAbatement2 = 0;
            GreenProperty.FailureLEDElimination = 0;
            //B通道默认初始值
            BlueProperty.CurrentSet1 = 0;
            BlueProperty.CurrentSet2 = 0;
            BlueProperty.CurrentSet3 = 0;
            BlueProperty.FirstScanCompensation = 2;
            BlueProperty.LowGrayscaleCompensation = 0;
            BlueProperty.CompensationMode = 3;
            BlueProperty.Adjustment = 0;
            BlueProperty.NextGhostAbatement = 2;
            BlueProperty.CurrentGain = 0x3F;
            BlueProperty.LastGhostAbatement1 = 0;
            BlueProperty.LastGhostAbatement2 = 0;
            BlueProperty.FailureLEDElimination = 0;
        }

        /// <summary>
        /// Starts at 0. The byte type limits it to 0 to 255, and the setter adds no further check.
        /// </summary>
        private byte _grayscaleSelect = 0;
        /// <summary>
        /// 灰度选择
        /// </summary>
        public byte GrayscaleSelect
        {
            get
            {
                return _grayscaleSelect;
            }
            set
            {
                _grayscaleSelect = value;
                NotifyPropertyChanged("GrayscaleSelect");
            }

        }
        /// <summary>
        /// No initializer, so it starts false.
        /// </summary>
        private bool _dummyGclkEn;
        /// <summary>
        /// GCLK倍频
        /// </summary>
        public bool DummyGclkEn
        {
            get
            {
                return _dummyGclkEn;
            }
            set
            {
                _dummyGclkEn = value;
                NotifyPropertyChanged("DummyGclkEn");
            }
        }


        /// <summary>
        /// Reads and writes go straight to the red channel, so this property and
        /// RedProperty.CurrentGain are one value. The setter narrows the int with a byte cast. In
        /// the default unchecked context only the low 8 bits remain, so 300 is stored as 44 and -1
        /// as 255.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }
        /// <summary>
        /// Same pass-through and byte narrowing as RedGain, applied to the blue channel.
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }
        /// <summary>
        /// Same pass-through and byte narrowing as RedGain, applied to the green channel.
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }
        //增加只针对3次刷新情况下寄存器配置值
        private ushort _redRegValueConfigThird = 0;
        /// <summary>
        /// These Third values and the Special values below are stored per color in this object.
        /// They are independent of the channel objects' own settings.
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

        //增加只针对特殊情况下情况下寄存器配置值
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

            // The is test admits subclasses as targets.
            if (!(obj is Chip9748RGBVExtendPropey))
            {
                return false;
            }

            // These values are written before the channels. If a channel copy below returns false,
            // the target keeps these changes.
            Chip9748RGBVExtendPropey data = (Chip9748RGBVExtendPropey)obj;
            data.GrayscaleSelect = this.GrayscaleSelect;
            data.DummyGclkEn = this.DummyGclkEn;
            data.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            data.RedRegValueConfigThird = this.RedRegValueConfigThird;
            data.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            data.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            data.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            data.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            data.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            data.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            // Channels are copied into the target's existing channel objects in the order red,
            // green, blue, VRed. The first one that reports false ends the copy early, and the
            // inherited part is then not copied.
            if (!RedProperty.CopyTo(data.RedProperty))
            {
                return false;
            }
            if (!GreenProperty.CopyTo(data.GreenProperty))
            {
                return false;
            }
            if (!BlueProperty.CopyTo(data.BlueProperty))
            {
                return false;
            }
            if (!VRedProperty.CopyTo(data.VRedProperty))
            {
                return false;
            }

            // The inherited values are copied only after all four channels have succeeded. The
            // base class's result is returned as this method's result.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The constructor sets red, green and blue defaults first. CopyTo then replaces every
            // value it copies with this instance's, so the defaults remain only where CopyTo
            // writes nothing.
            Chip9748RGBVExtendPropey data = new Chip9748RGBVExtendPropey();

            if (this.CopyTo(data))
            {
                return data;
            }

            return null;
        }
    }
}
