/*
 * Holds an RGBV configuration whose per-channel settings live in four Chip9748ExtendProperty
 * objects, with two shared settings and eight ushort register values kept directly on this object.
 * The constructor seeds red, green and blue with preset values; RedGain, GreenGain and BlueGain
 * read and write the CurrentGain of the matching channel object. CopyTo copies the direct values,
 * then each channel in turn, stopping with false at the first channel that fails, and otherwise
 * returns the base class result. Clone runs CopyTo on a new instance.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common.Protocol;
using SyveTra.GigabitSystem.DataClass;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 9748RGBV专注参数类
    /// </summary>
    public class Chip9748RGBVExtendPropey : Chip5152ExtendProperty
    {
        #region 公共寄存器定义
        /// <summary>
        /// These two settings are stored once on this object, outside the channel objects, and
        /// start at 0 and false.
        /// </summary>
        private byte _grayscaleSelect;
        private bool _dummyGclkEn;
        /// <summary>
        /// 灰阶选择
        /// </summary>
        public byte GrayscaleSelect
        {
            get { return _grayscaleSelect; }
            set
            {
                _grayscaleSelect = value;
                this.NotifyPropertyChanged("GrayscaleSelect");
            }
        }

        /// <summary>
        /// DUMMY GCLK 使能
        /// </summary>
        public bool DummyGclkEn
        {
            get { return _dummyGclkEn; }
            set
            {
                _dummyGclkEn = value;
                this.NotifyPropertyChanged("DummyGclkEn");
            }
        }


        #endregion

        #region RGB独立配置
        /// <summary>
        /// 红色参数
        /// </summary>
        public Chip9748ExtendProperty RedProperty = new Chip9748ExtendProperty();

        /// <summary>
        /// 绿色参数
        /// </summary>
        public Chip9748ExtendProperty GreenProperty = new Chip9748ExtendProperty();

        /// <summary>
        /// 蓝色参数
        /// </summary>
        public Chip9748ExtendProperty BlueProperty = new Chip9748ExtendProperty();

        /// <summary>
        /// v红色参数
        /// </summary>
        public Chip9748ExtendProperty VRedProperty = new Chip9748ExtendProperty();

        /// <summary>
        /// Exposes the red channel's CurrentGain as an int without storing anything here. Right
        /// after construction it reads the 0x3F (63) that the constructor assigns.
        /// </summary>
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                // In the default unchecked context the cast keeps only the low eight bits, so 300
                // becomes 44 and -1 becomes 255. This setter raises no notification under the name
                // RedGain itself.
                RedProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// This is the same delegation as RedGain, for the blue channel; VRedProperty has no such
        /// wrapper here.
        /// </summary>
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }
            set
            {
                BlueProperty.CurrentGain = (byte)value;
            }
        }
        /// <summary>
        /// This is the same as RedGain for the green channel, including the truncating byte cast.
        /// </summary>
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }
            set
            {
                GreenProperty.CurrentGain = (byte)value;
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Chip9748RGBVExtendPropey()
        {
  #region RGB独立配置

            // Red presets: CurrentSet3 is 2, CompensationMode is 3, CurrentGain is 0x3F (63), and
            // LastGhostAbatement1 and LastGhostAbatement2 are 4 and 1; the other listed settings
            // are 0.
            RedProperty.CurrentSet1 = 0;
            RedProperty.CurrentSet2 = 0;
            RedProperty.CurrentSet3 = 2;
            
            RedProperty.FirstScanCompensation = 0;
            RedProperty.LowGrayscaleCompensation = 0;
            RedProperty.CompensationMode = 0x3;
            RedProperty.Adjustment = 0x0;
            RedProperty.NextGhostAbatement = 0;
            RedProperty.CurrentGain = 0x3F;
            RedProperty.LastGhostAbatement1 = 4;
            RedProperty.LastGhostAbatement2 = 1;
            RedProperty.FailureLEDElimination = 0;

            // Green differs from red in CurrentSet3 (1), FirstScanCompensation (1),
            // NextGhostAbatement (1) and both LastGhostAbatement values (0).
            GreenProperty.CurrentSet1 = 0;
            GreenProperty.CurrentSet2 = 0;
            GreenProperty.CurrentSet3 = 1;

            GreenProperty.FirstScanCompensation = 1;
            GreenProperty.LowGrayscaleCompensation = 0;
            GreenProperty.CompensationMode = 0x3;
            GreenProperty.Adjustment = 0x0;
            GreenProperty.NextGhostAbatement = 1;
            GreenProperty.CurrentGain = 0x3F;
            GreenProperty.LastGhostAbatement1 = 0;
            GreenProperty.LastGhostAbatement2 = 0;
            GreenProperty.FailureLEDElimination = 0;

            // Blue gives CurrentSet3 the sequence red 2, green 1, blue 0, and gives
            // FirstScanCompensation and NextGhostAbatement the sequence red 0, green 1, blue 2.
            // VRedProperty gets no presets in this constructor.
            BlueProperty.CurrentSet1 = 0;
            BlueProperty.CurrentSet2 = 0;
            BlueProperty.CurrentSet3 = 0;

            BlueProperty.FirstScanCompensation = 2;
            BlueProperty.LowGrayscaleCompensation = 0;
            BlueProperty.CompensationMode = 0x3;
            BlueProperty.Adjustment = 0x0;
            BlueProperty.NextGhostAbatement = 2;
            BlueProperty.CurrentGain = 0x3F;
            BlueProperty.LastGhostAbatement1 = 0;
            BlueProperty.LastGhostAbatement2 = 0;
            BlueProperty.FailureLEDElimination = 0;
            #endregion
        }
        #region 5125红绿蓝和V红寄存器
        /// <summary>
        /// Each of the four channels has a Third and a Special register value. As ushort each lies
        /// in 0–65535, and the setters store any of these without checking.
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
            // A null or foreign target is turned away before any write.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip9748RGBVExtendPropey))
            {
                return false;
            }

            var pro = (Chip9748RGBVExtendPropey)obj;

            // The ten direct values are written first. If a later channel copy fails, these are
            // already on the target while the remaining channels and the base members are not.
            pro.GrayscaleSelect = this.GrayscaleSelect;
            pro.DummyGclkEn = this.DummyGclkEn;
            pro.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            pro.RedRegValueConfigThird = this.RedRegValueConfigThird;
            pro.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            pro.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            pro.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            pro.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            pro.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            pro.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            // The channels are checked in order: red, green, blue, then V red. The first false
            // returns at once and skips the later channels and the base copy.
            if (!RedProperty.CopyTo(pro.RedProperty))
            {
                return false;
            }
            if (!GreenProperty.CopyTo(pro.GreenProperty))
            {
                return false;
            }
            if (!BlueProperty.CopyTo(pro.BlueProperty))
            {
                return false;
            }
            if (!VRedProperty.CopyTo(pro.VRedProperty))
            {
                return false;
            }
            
           

            // This is reached only when all four channel copies succeed, and its result becomes
            // this method's return value.
            return base.CopyTo(obj);
        }



        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆出的对象</returns>
        public override object Clone()
        {
            // The constructor first applies the red, green and blue presets, and CopyTo then
            // replaces them with this instance's channel values. A failed copy makes Clone return
            // null instead of the partly filled object.
            var dest = new Chip9748RGBVExtendPropey();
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
