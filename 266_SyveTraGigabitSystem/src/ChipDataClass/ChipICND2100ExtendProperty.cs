/*
 * Holds the per-colour extended settings for the ICND2100 chip: a shadow-elimination switch, a
 * turning-point voltage, four first-frame register values and an advanced-mode flag. Most setters
 * call the base class's NotifyPropertyChanged, so bound views can follow changes. CopyTo moves
 * every value, including the base ChipType, into another instance through its setters. Clone
 * builds a fresh instance and fills it with CopyTo. The register configuration class keeps one
 * instance per colour, writes the shadow switch and voltage into its frame bytes and reads them
 * back.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 针对ICND2100芯片的扩展属性
    /// </summary>
    public class ChipICND2100ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Copied by CopyTo, so a copy or clone keeps the same value here.
        /// </summary>
        private bool _isAdvanceModel = false;       //采用高级模式，指第一桢的数据
        private bool _isEliminateShadow = false;     //消除残影
        /// <summary>
        /// Range 0 to 7 per the note. The register config packs it into bits 0 to 2 of each colour
        /// word. FromBytes restores it with a mask of 7, so a value read back from a frame is
        /// always within that range.
        /// </summary>
        private int _turningPointVoltage = 7;      //拐点电压阈值,150mv的倍数，范围为0~7

        /// <summary>
        /// Each colour's first-frame value starts at 23, and CopyTo and Clone carry all four across
        /// to the target.
        /// </summary>
        private ushort _redRegValueConfigFirst = 23;//第一桢的第一个寄存器的值
        private ushort _greenRegValueConfigFirst = 23;
        private ushort _blueRegValueConfigFirst = 23;
        private ushort _vRedRegValueConfigFirst = 23;

        /// <summary>
        /// 是否为高级模式
        /// </summary>
        public bool IsAdvanceModel
        {
            get { return _isAdvanceModel; }
            // Unlike the other setters, this one raises no property-change notification.
            set { _isAdvanceModel = value; }
        }

        /// <summary>
        /// 是否消除残影
        /// </summary>
        public bool IsEliminateShadow
        {
            get { return _isEliminateShadow; }
            set 
            { 
                _isEliminateShadow = value;
                this.NotifyPropertyChanged("IsEliminateShadow");
            }
        }
        /// <summary>
        /// 拐点电压阈值
        /// </summary>
        public int TurningPointVoltage
        {
            get { return _turningPointVoltage; }
            set 
            { 
                _turningPointVoltage = value;
                this.NotifyPropertyChanged("TurningPointVoltage");
            }
        }

        /// <summary>
        /// 第一桢的第一个寄存器的值
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            set 
            { 
                _redRegValueConfigFirst = value;
                this.NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set 
            { 
                _greenRegValueConfigFirst = value;
                this.NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set 
            { 
                _blueRegValueConfigFirst = value;
                this.NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }
        public ushort VRedRegValueConfigFirst
        {
            get { return _vRedRegValueConfigFirst; }
            set 
            { 
                _vRedRegValueConfigFirst = value;
                this.NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }

        ///  <summary>
        /// 复制对象
        ///  </summary>
        ///  <param name="obj">目标对象</param>
        /// <returns>true成功复制</returns>
        public bool CopyTo(object obj)
        {
            // Returns false and changes nothing when the target is null or is not an ICND2100
            // extended-property object. Neither case throws.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND2100ExtendProperty))
            {
                return false;
            }
            ChipICND2100ExtendProperty thisobj = (ChipICND2100ExtendProperty)obj;
            // ChipType comes from the base class. The rest are assigned through the target's
            // setters, so each notifying property raises its change on the target as it is copied.
            thisobj.ChipType = this.ChipType;
            thisobj.IsAdvanceModel = this.IsAdvanceModel;
            thisobj.IsEliminateShadow = this.IsEliminateShadow;
            thisobj.TurningPointVoltage = this.TurningPointVoltage;
            thisobj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            thisobj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            thisobj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            thisobj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            return true;
        }
        /// <summary>
        /// 克隆对象
        /// </summary>
        public object Clone()
        {
            // A fresh instance of this type is non-null and passes the type check, so CopyTo
            // returns true for it and the filled copy is returned.
            ChipICND2100ExtendProperty thisobj = new ChipICND2100ExtendProperty();
            if (this.CopyTo(thisobj))
            {
                return thisobj;
            }
            else
                return null;
        }
    }
}
