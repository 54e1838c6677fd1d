/*
 * Groups four per-colour setting objects, for red, green, blue and V red, with shared chip
 * settings on top of the inherited Chip5152ExtendProperty settings. It also holds a gain view onto
 * the red, green and blue objects and its own red, green, blue and V red register values. The
 * constructor seeds red, green and blue with defaults that differ per colour, while the V red
 * object keeps all zeros. CopyTo copies the shared settings first, then each nested object into
 * the target's own nested object, then the inherited part. Clone fills a freshly constructed
 * instance the same way.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ProtocolEnum;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 9348芯片扩展属性
    /// </summary>
    public class Chip9348RGBVExtendPropey : Chip5152ExtendProperty
    {
        /// <summary>
        /// These public fields are created at declaration, before the constructor body runs, so the
        /// constructor can set their properties directly. Because they are public fields they can
        /// also be replaced from outside, and CopyTo copies into whatever objects the target holds
        /// at that moment.
        /// </summary>
        public Chip9348ExtendProperty RedProperty = new Chip9348ExtendProperty();
        public Chip9348ExtendProperty GreenProperty = new Chip9348ExtendProperty();
        public Chip9348ExtendProperty BlueProperty = new Chip9348ExtendProperty();
        public Chip9348ExtendProperty VRedProperty = new Chip9348ExtendProperty();
        /// <summary>
        /// Red, green and blue all get CompensationMode 3, Adjustment 3 and CurrentGain 63, with
        /// CurrentSet1, CurrentSet2 and LowGrayscaleCompensation at 0. They differ in CurrentSet3
        /// (3, 1, 0), FirstScanCompensation (0, 1, 2) and NextGhostAbatement (0, 1, 2).
        /// VRedProperty is left untouched, so all nine of its values stay 0.
        /// </summary>
        public Chip9348RGBVExtendPropey()
        {
            RedProperty.CurrentSet1 = 0;
            RedProperty.CurrentSet2 = 0;
            RedProperty.CurrentSet3 = 3;
            RedProperty.FirstScanCompensation = 0;
            RedProperty.LowGrayscaleCompensation = 0;
            RedProperty.CompensationMode = 3;
            RedProperty.Adjustment = 3;
            RedProperty.NextGhostAbatement = 0;
            RedProperty.CurrentGain = 63;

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
        /// Starts at 2. LastGhostAbatement2 below also starts at 2, while LastGhostAbatement1
        /// starts at 0 and DummyGclkEn starts false.
        /// </summary>
        private byte _grayscaleSelect = 2;
        /// <summary>
        ///灰阶起始选择
        /// </summary>
        public byte GrayscaleSelect
        {
            get { return _grayscaleSelect; }
            set { _grayscaleSelect = value; NotifyPropertyChanged("GrayscaleSelect"); }
        }


        private bool _dummyGclkEn;
        public bool DummyGclkEn
        {
            get { return _dummyGclkEn; }
            set { _dummyGclkEn = value; NotifyPropertyChanged("DummyGclkEn"); }
        }
        private byte _lastGhostAbatement1;
        public byte LastGhostAbatement1
        {
            get { return _lastGhostAbatement1; }
            set { _lastGhostAbatement1 = value; NotifyPropertyChanged("LastGhostAbatement1"); }
        }
        private byte _lastGhostAbatement2 = 2;
        public byte LastGhostAbatement2
        {
            get { return _lastGhostAbatement2; }
            set { _lastGhostAbatement2 = value; NotifyPropertyChanged("LastGhostAbatement2"); }
        }
        private bool _failureLEDElimination;
        /// <summary>
        /// 失效LED消除
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return _failureLEDElimination; }
            set { _failureLEDElimination = value; NotifyPropertyChanged("FailureLEDElimination"); }
        }


        /// <summary>
        /// The gain properties read and write CurrentGain of the matching nested object, widening
        /// to int on read and casting to byte on write. In the default unchecked context a value
        /// such as 300 is therefore stored as 44, and -1 as 255. There is no separate field, so a
        /// value written here shows up in the nested object at once.
        /// </summary>
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; } 
        }

        public int BlueGain
        {
            get { return BlueProperty.CurrentGain;}
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }


        /// <summary>
        /// These register values are ushort fields starting at 0, and they live on this object, not
        /// on the nested per-colour objects.
        /// </summary>
        private ushort _redRegValueConfigThird;
        /// <summary>
        ///红色line3front寄存器值
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get { return _redRegValueConfigThird; }
            set { _redRegValueConfigThird = value; NotifyPropertyChanged("RedRegValueConfigThird"); }
        }
        private ushort _greenRegValueConfigThird;
        /// <summary>
        ///绿色line3front寄存器值
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return _greenRegValueConfigThird; }
            set { _greenRegValueConfigThird = value; NotifyPropertyChanged("GreenRegValueConfigThird"); }
        }
        private ushort _blueRegValueConfigThird;
        /// <summary>
        ///蓝色line3front寄存器值
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return _blueRegValueConfigThird; }
            set { _blueRegValueConfigThird = value; NotifyPropertyChanged("BlueRegValueConfigThird"); }
        }
        private ushort _vRedRegValueConfigThird;
        /// <summary>
        ///V红front寄存器值
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get { return _vRedRegValueConfigThird; }
            set { _vRedRegValueConfigThird = value; NotifyPropertyChanged("VRedRegValueConfigThird"); }
        }

        private ushort _redRegValueConfigSpecial;
        /// <summary>
        ///红色line4back寄存器值
        /// </summary>
        public ushort RedRegValueConfigSpecial
        {
            get { return _redRegValueConfigSpecial; }
            set { _redRegValueConfigSpecial = value; NotifyPropertyChanged("RedRegValueConfigSpecial"); }
        }
        private ushort _greenRegValueConfigSpecial;
        /// <summary>
        ///绿色line4back寄存器值
        /// </summary>
        public ushort GreenRegValueConfigSpecial
        {
            get { return _greenRegValueConfigSpecial; }
            set { _greenRegValueConfigSpecial = value; NotifyPropertyChanged("GreenRegValueConfigSpecial"); }
        }
        private ushort _blueRegValueConfigSpecial;
        /// <summary>
        ///蓝色line4back寄存器值
        /// </summary>
        public ushort BlueRegValueConfigSpecial
        {
            get { return _blueRegValueConfigSpecial; }
            set { _blueRegValueConfigSpecial = value; NotifyPropertyChanged("BlueRegValueConfigSpecial"); }
        }
        private ushort _vRedRegValueConfigSpecial;
        /// <summary>
        ///  V红寄存器值
        /// </summary>
        public ushort VRedRegValueConfigSpecial
        {
            get { return _vRedRegValueConfigSpecial; }
            set { _vRedRegValueConfigSpecial = value; NotifyPropertyChanged("VRedRegValueConfigSpecial"); }
        }
   

        #region
        /// <summary>
        /// Returns false when obj is null or is not a Chip9348RGBVExtendPropey. Otherwise it copies
        /// the shared settings and register values through the target's setters, then the nested
        /// objects, then the inherited part.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is Chip9348RGBVExtendPropey))
                return false;

            Chip9348RGBVExtendPropey Chip9348ExtPropety = (Chip9348RGBVExtendPropey)obj; //得到要被复制的对象
            Chip9348ExtPropety.GrayscaleSelect = this.GrayscaleSelect;
            Chip9348ExtPropety.DummyGclkEn = this.DummyGclkEn;
            Chip9348ExtPropety.LastGhostAbatement1 = this.LastGhostAbatement1;
            Chip9348ExtPropety.LastGhostAbatement2 = this.LastGhostAbatement2;
            Chip9348ExtPropety.FailureLEDElimination = this.FailureLEDElimination;
            Chip9348ExtPropety.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            Chip9348ExtPropety.RedRegValueConfigThird = this.RedRegValueConfigThird;
            Chip9348ExtPropety.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            Chip9348ExtPropety.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            Chip9348ExtPropety.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            Chip9348ExtPropety.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            Chip9348ExtPropety.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            Chip9348ExtPropety.VRedRegValueConfigThird = this.VRedRegValueConfigThird;

            // Each nested object is copied into the target's existing nested object rather than
            // sharing a reference, so the copy and this object can later change independently. A
            // nested copy fails only when the target's field holds null. In that case the method
            // returns false with the earlier values already written and the base part not copied.
            if (!this.RedProperty.CopyTo(Chip9348ExtPropety.RedProperty)) return false; ;
            if (!this.GreenProperty.CopyTo(Chip9348ExtPropety.GreenProperty)) return false; ;
            if (!this.BlueProperty.CopyTo(Chip9348ExtPropety.BlueProperty)) return false; ;
            if (!this.VRedProperty.CopyTo(Chip9348ExtPropety.VRedProperty)) return false; ;


            // Reached only after all four nested copies succeed, and the base result decides the
            // overall result.
            return base.CopyTo(obj);
        }
        /// <summary>
        /// The new instance first gets the constructor's per-colour defaults, which CopyTo then
        /// overwrites. Its nested objects are never null, so null comes back only when the base
        /// CopyTo returns false.
        /// </summary>
        public override object Clone() //克隆
        {
            Chip9348RGBVExtendPropey chip9348RGBVExtendPropey = new Chip9348RGBVExtendPropey();

            if (CopyTo(chip9348RGBVExtendPropey))
                return chip9348RGBVExtendPropey;
            else
                return null;
        }
        #endregion

    }
}
