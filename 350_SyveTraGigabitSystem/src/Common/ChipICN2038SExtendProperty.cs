/*
 * Holds one set of chip settings: mostly red, green and blue triples of integer selections and
 * flags, a few single values, and two groups of 16-bit register values. Every setting is a
 * property whose setter stores the value and then passes the property's own name to the inherited
 * NotifyPropertyChanged. Only the white-balance setters change what they are given; they raise
 * anything below 16 to 16. CopyTo pushes each property declared here onto another instance through
 * that instance's setters, and Clone builds a new instance and fills it with CopyTo. A property
 * that is added here survives a copy or clone only if CopyTo also assigns it.
 */
using System;
using System.Xml.Serialization;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Derives from ChipBaseExtendPropey, overrides its CopyTo and Clone, and relies on it for
    /// NotifyPropertyChanged; no state of the base is touched here.
    /// </summary>
    public class ChipICN2038SExtendProperty : ChipBaseExtendPropey
    {
        #region ---构造---
        /// <summary>
        /// Nothing runs here, so a new instance has only the field initializers below: white
        /// balances at 16, HandUpdata true, and every other value zero or false.
        /// </summary>
        public ChipICN2038SExtendProperty()
        {
        }
        #endregion
        #region  ---私有属性---

        /// <summary>
        /// Plain flags that are exposed unchanged through IsAdvancedMode and IsDeadPix; nothing in
        /// this class reads them except the getters and CopyTo.
        /// </summary>
        private bool _isAdvancedMode = false;
        private bool _isDeadPix = false;
        /// <summary>
        /// The white balances start at 16, the same floor their setters enforce, so a fresh
        /// instance already satisfies that rule without going through a setter.
        /// </summary>
        private Int32 _RWhiteBalance = 16;
        private Int32 _GWhiteBalance = 16;
        private Int32 _BWhiteBalance = 16;
        /// <summary>
        /// Gain point and constant current values have no range checks anywhere in this class; any
        /// Int32, including negatives, is stored as given.
        /// </summary>
        private Int32 _RGainPoint = 0;
        private Int32 _GGainPoint = 0;
        private Int32 _BGainPoint = 0;
        private Int32 _RConstantCurrent = 0;
        private Int32 _GConstantCurrent = 0;
        private Int32 _BConstantCurrent = 0;
        /// <summary>
        /// For OE signal selection only red and green have R and G fields; the third value lives in
        /// _SYVOTIXSignalSelect, and the property and CopyTo use that same name.
        /// </summary>
        private Int32 _ROESignalSelect = 0;//OE信号选择
        private Int32 _GOESignalSelect = 0;
        private Int32 _SYVOTIXSignalSelect = 0;
        /// <summary>
        /// The enable selections are booleans, unlike the neighbouring selections, which are
        /// integers whose meaning is set elsewhere.
        /// </summary>
        private bool _REnableSignalSelect = false;
        private bool _GEnableSignalSelect = false;
        private bool _BEnableSignalSelect = false;
        private Int32 _RDelayTime = 0;
        private Int32 _GDelayTime = 0;
        private Int32 _BDelayTime = 0;

        /// <summary>
        /// Blanking, falling time, latch and AM selections are per-colour integers that are stored
        /// without validation, so the range of legal codes is not enforced here.
        /// </summary>
        private Int32 _RBlankingSignalSelect = 0;
        private Int32 _GBlankingSignalSelect = 0;
        private Int32 _BBlankingSignalSelect = 0;

        private Int32 _RFallingTimeSelect = 0;
        private Int32 _GFallingTimeSelect = 0;
        private Int32 _BFallingTimeSelect = 0;
        private Int32 _RLATCHSelect = 0;
        private Int32 _GLATCHSelect = 0;
        private Int32 _BLATCHSelect = 0;
        private Int32 _RAMSelect = 0;
        private Int32 _GAMSelect = 0;
        private Int32 _BAMSelect = 0;
        /// <summary>
        /// These AM signal flags are separate from the integer AM selections above; CopyTo copies
        /// both groups independently.
        /// </summary>
        private bool _RAMSignalSelect = false;
        private bool _GAMSignalSelect = false;
        private bool _BAMSignalSelect = false;
        private Int32 _RCurrentRangSelect = 0;
        private Int32 _GCurrentRangSelect = 0;
        private Int32 _BCurrentRangSelect = 0;
        private Int32 _RCLKtoSDOSelect = 0;
        private Int32 _GCLKtoSDOSelect = 0;
        private Int32 _BCLKtoSDOSelect = 0;
        /// <summary>
        /// The OE width selection follows the same pattern as the OE signal selection: R and G
        /// fields plus a third value under the SYVOTIX name.
        /// </summary>
        private Int32 _ROEWidthSelect = 0;
        private Int32 _GOEWidthSelect = 0;
        private Int32 _SYVOTIXWidthSelect = 0;

        /// <summary>
        /// The "First" register values are ushort, so each one holds 0 to 65535; the class stores
        /// them as given and does no packing or conversion.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0;
        private ushort _greenRegValueConfigFirst = 0;
        private ushort _blueRegValueConfigFirst = 0;
        private ushort _vRedRegValueConfigFirst = 0;


        /// <summary>
        /// The "Second" group mirrors the "First" group field for field, and both groups start at
        /// 0.
        /// </summary>
        private ushort _redRegValueConfigSecond = 0;
        private ushort _greenRegValueConfigSecond = 0;
        private ushort _blueRegValueConfigSecond = 0;
        private ushort _vRedRegValueConfigSecond = 0;
        /// <summary>
        /// The blanking mode is a single value for all colours, not a per-colour triple.
        /// </summary>
        private int _blankingMode = 0;
        /// <summary>
        /// _handUpdata starts true, unlike every other flag in this class, which starts false.
        /// </summary>
        private bool _handUpdata = true;
        #endregion

        #region  ---公共属性---
        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }

            set
            {
                // The field is assigned before NotifyPropertyChanged is called, so anything that
                // reads the property during that call gets the new value; every setter here keeps
                // this order.
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }
        public bool IsDeadPix
        {
            get { return _isDeadPix; }

            set
            {
                _isDeadPix = value;
                NotifyPropertyChanged("IsDeadPix");
            }
        }

        /// <summary>
        /// 红16灰度上白平衡
        /// </summary>
        public Int32 RWhiteBalance
        {
            get { return _RWhiteBalance; }

            set
            {
                // The value is raised to a floor of 16 with no upper limit: setting 10 stores 16,
                // 16 stores 16, and 40 stores 40, so the getter never returns less than 16.
                if (value < 16)
                {
                    _RWhiteBalance = 16;
                }
                else
                {
                    _RWhiteBalance = value;
                }
                // The notification is sent on every assignment, including when the input was
                // raised to 16 and when the stored value did not change.
                NotifyPropertyChanged("RWhiteBalance");
            }
        }
        public Int32 GWhiteBalance
        {
            get { return _GWhiteBalance; }
            set
            {
                // Same floor as red: for example, setting 0 stores 16.
                if (value < 16)
                {
                    _GWhiteBalance = 16;
                }
                else
                {
                    _GWhiteBalance = value;
                }
                NotifyPropertyChanged("GWhiteBalance");
            }
        }
        public Int32 BWhiteBalance
        {
            get { return _BWhiteBalance; }

            set
            {
                // Same floor as red and green, so all three white balances are always at least 16.
                if (value < 16)
                {
                    _BWhiteBalance = 16;
                }
                else
                {
                    _BWhiteBalance = value;
                }
                NotifyPropertyChanged("BWhiteBalance");
            }
        }
        /// <summary>
        /// R恒流电流调节
        /// </summary>
        public Int32 RGainPoint
        {
            get { return _RGainPoint; }
            // Like the other plain setters in this class, this one stores without any check and
            // notifies on every assignment, even when the value is unchanged.
            set { _RGainPoint = value; NotifyPropertyChanged("RGainPoint"); }
        }
        public Int32 GGainPoint
        {
            get { return _GGainPoint; }
            set { _GGainPoint = value; NotifyPropertyChanged("GGainPoint"); }
        }
        public Int32 BGainPoint
        {
            get { return _BGainPoint; }
            set { _BGainPoint = value; NotifyPropertyChanged("BGainPoint"); }
        }
        /// <summary>
        /// R恒流电流调节
        /// </summary>
        public Int32 RConstantCurrent
        {
            get { return _RConstantCurrent; }
            set { _RConstantCurrent = value; NotifyPropertyChanged("RConstantCurrent"); }
        }
        public Int32 GConstantCurrent
        {
            get { return _GConstantCurrent; }
            set { _GConstantCurrent = value; NotifyPropertyChanged("GConstantCurrent"); }
        }
        public Int32 BConstantCurrent
        {
            get { return _BConstantCurrent; }
            set { _BConstantCurrent = value; NotifyPropertyChanged("BConstantCurrent"); }
        }
        /// <summary>
        /// OE信号选择
        /// </summary>
        public Int32 ROESignalSelect
        {
            get { return _ROESignalSelect; }
            set { _ROESignalSelect = value; NotifyPropertyChanged("ROESignalSelect"); }
        }
        public Int32 GOESignalSelect
        {
            get { return _GOESignalSelect; }
            set { _GOESignalSelect = value; NotifyPropertyChanged("GOESignalSelect"); }
        }
        /// <summary>
        /// This holds the third OE signal selection alongside ROESignalSelect and GOESignalSelect;
        /// its name is used as it stands in the notification and in CopyTo.
        /// </summary>
        public Int32 SYVOTIXSignalSelect
        {
            get { return _SYVOTIXSignalSelect; }
            set { _SYVOTIXSignalSelect = value; NotifyPropertyChanged("SYVOTIXSignalSelect"); }
        }
        /// <summary>
        /// Enable信号选择
        /// </summary>
        public bool REnableSignalSelect
        {
            get { return _REnableSignalSelect; }
            set { _REnableSignalSelect = value; NotifyPropertyChanged("REnableSignalSelect"); }
        }
        public bool GEnableSignalSelect
        {
            get { return _GEnableSignalSelect; }
            set { _GEnableSignalSelect = value; NotifyPropertyChanged("GEnableSignalSelect"); }
        }
        public bool BEnableSignalSelect
        {
            get { return _BEnableSignalSelect; }
            set { _BEnableSignalSelect = value; NotifyPropertyChanged("BEnableSignalSelect"); }
        }

        /// <summary>
        /// 延时调节
        /// </summary>
        public Int32 RDelayTime
        {
            get { return _RDelayTime; }
            set { _RDelayTime = value; NotifyPropertyChanged("RDelayTime"); }
        }
        public Int32 GDelayTime
        {
            get { return _GDelayTime; }
            set { _GDelayTime = value; NotifyPropertyChanged("GDelayTime"); }
        }
        public Int32 BDelayTime
        {
            get { return _BDelayTime; }
            set { _BDelayTime = value; NotifyPropertyChanged("BDelayTime"); }
        }
        /// <summary>
        /// A single blanking mode shared by all colours, which sits beside the per-colour blanking
        /// signal selections below.
        /// </summary>
        public Int32 BlankingMode
        {
            get { return _blankingMode; }
            set { _blankingMode = value; NotifyPropertyChanged("BlankingMode"); }
        }
        /// <summary>
        /// Blanking信号选择
        /// </summary>
        public Int32 RBlankingSignalSelect
        {
            get { return _RBlankingSignalSelect; }
            // Any integer is accepted; the codes a caller may use are not defined in this class.
            set { _RBlankingSignalSelect = value; NotifyPropertyChanged("RBlankingSignalSelect"); }
        }
        public Int32 GBlankingSignalSelect
        {
            get { return _GBlankingSignalSelect; }
            set { _GBlankingSignalSelect = value; NotifyPropertyChanged("GBlankingSignalSelect"); }
        }
        public Int32 BBlankingSignalSelect
        {
            get { return _BBlankingSignalSelect; }
            set { _BBlankingSignalSelect = value; NotifyPropertyChanged("BBlankingSignalSelect"); }
        }
        /// <summary>
        /// 关断时间选择
        /// </summary>
        public Int32 RFallingTimeSelect
        {
            get { return _RFallingTimeSelect; }
            set { _RFallingTimeSelect = value; NotifyPropertyChanged("RFallingTimeSelect"); }
        }
        public Int32 GFallingTimeSelect
        {
            get { return _GFallingTimeSelect; }
            set { _GFallingTimeSelect = value; NotifyPropertyChanged("GFallingTimeSelect"); }
        }
        public Int32 BFallingTimeSelect
        {
            get { return _BFallingTimeSelect; }
            set { _BFallingTimeSelect = value; NotifyPropertyChanged("BFallingTimeSelect"); }
        }
        /// <summary>
        /// Latch选择
        /// </summary>
        public Int32 RLATCHSelect
        {
            get { return _RLATCHSelect; }
            set { _RLATCHSelect = value; NotifyPropertyChanged("RLATCHSelect"); }
        }
        public Int32 GLATCHSelect
        {
            get { return _GLATCHSelect; }
            set { _GLATCHSelect = value; NotifyPropertyChanged("GLATCHSelect"); }
        }
        public Int32 BLATCHSelect
        {
            get { return _BLATCHSelect; }
            set { _BLATCHSelect = value; NotifyPropertyChanged("BLATCHSelect"); }
        }
        /// <summary>
        /// AM，广播方式设置
        /// </summary>
        //AM方式设置
        public Int32 RAMSelect
        {
            get { return _RAMSelect; }
            set { _RAMSelect = value; NotifyPropertyChanged("RAMSelect"); }
        }
        public Int32 GAMSelect
        {
            get { return _GAMSelect; }
            set { _GAMSelect = value; NotifyPropertyChanged("GAMSelect"); }
        }
        public Int32 BAMSelect
        {
            get { return _BAMSelect; }
            set { _BAMSelect = value; NotifyPropertyChanged("BAMSelect"); }
        }
        //AM信号选择
        public bool RAMSignalSelect
        {
            get { return _RAMSignalSelect; }
            // A boolean that is independent of RAMSelect; setting one does not change the other.
            set { _RAMSignalSelect = value; NotifyPropertyChanged("RAMSignalSelect"); }
        }
        public bool GAMSignalSelect
        {
            get { return _GAMSignalSelect; }
            set { _GAMSignalSelect = value; NotifyPropertyChanged("GAMSignalSelect"); }
        }
        public bool BAMSignalSelect
        {
            get { return _BAMSignalSelect; }
            set { _BAMSignalSelect = value; NotifyPropertyChanged("BAMSignalSelect"); }
        }
        /// <summary>
        /// 电流放大倍数选择
        /// </summary>
        //恒流放大模式
        public Int32 RCurrentRangSelect
        {
            get { return _RCurrentRangSelect; }
            set { _RCurrentRangSelect = value; NotifyPropertyChanged("RCurrentRangSelect"); }
        }
        public Int32 GCurrentRangSelect
        {
            get { return _GCurrentRangSelect; }
            set { _GCurrentRangSelect = value; NotifyPropertyChanged("GCurrentRangSelect"); }
        }
        public Int32 BCurrentRangSelect
        {
            get { return _BCurrentRangSelect; }
            set { _BCurrentRangSelect = value; NotifyPropertyChanged("BCurrentRangSelect"); }
        }

        /// <summary>
        /// ，CLKtoSDO
        /// </summary>
        public Int32 RCLKtoSDOSelect
        {
            get { return _RCLKtoSDOSelect; }
            set { _RCLKtoSDOSelect = value; NotifyPropertyChanged("RCLKtoSDOSelect"); }
        }
        public Int32 GCLKtoSDOSelect
        {
            get { return _GCLKtoSDOSelect; }
            set { _GCLKtoSDOSelect = value; NotifyPropertyChanged("GCLKtoSDOSelect"); }
        }
        public Int32 BCLKtoSDOSelect
        {
            get { return _BCLKtoSDOSelect; }
            set { _BCLKtoSDOSelect = value; NotifyPropertyChanged("BCLKtoSDOSelect"); }
        }
        /// <summary>
        /// OE初始输出宽度选择
        /// </summary>
        public Int32 ROEWidthSelect
        {
            get { return _ROEWidthSelect; }
            set { _ROEWidthSelect = value; NotifyPropertyChanged("ROEWidthSelect"); }
        }
        public Int32 GOEWidthSelect
        {
            get { return _GOEWidthSelect; }
            set { _GOEWidthSelect = value; NotifyPropertyChanged("GOEWidthSelect"); }
        }
        public Int32 SYVOTIXWidthSelect
        {
            get { return _SYVOTIXWidthSelect; }
            // The third OE width selection, which pairs with ROEWidthSelect and GOEWidthSelect.
            set { _SYVOTIXWidthSelect = value; NotifyPropertyChanged("SYVOTIXWidthSelect"); }
        }

        /// <summary>
        /// HUB75寄存器
        /// </summary>
        /// <summary>
        /// R{0x8828,0x8829,0x882a,0x882b}
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            // Because the property is ushort, an int value can only be assigned with an explicit
            // cast; the compiler rejects an implicit conversion unless the value is a constant
            // between 0 and 65535.
            set { _redRegValueConfigFirst = value; NotifyPropertyChanged("RedRegValueConfigFirst"); }
        }
        /// <summary>
        /// G{0x8828,0x8829,0x882a,0x882b}
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set { _greenRegValueConfigFirst = value; NotifyPropertyChanged("GreenRegValueConfigFirst"); }
        }
        /// <summary>
        /// B{0x8828,0x8829,0x882a,0x882b}
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set { _blueRegValueConfigFirst = value; NotifyPropertyChanged("BlueRegValueConfigFirst"); }
        }
        /// <summary>
        /// V0{0x8828,0x8829,0x882a,0x882b},第2种模式还需要发送V0的值
        /// </summary>
        public ushort VRedRegValueConfigFirst
        {
            get { return _vRedRegValueConfigFirst; }
            // Stored and copied like the red, green and blue registers; nothing in this class
            // decides when it is used.
            set { _vRedRegValueConfigFirst = value; NotifyPropertyChanged("VRedRegValueConfigFirst"); }
        }

        /// <summary>
        /// R{0x8828,0x8829,0x882a,0x882b}
        /// </summary>
        public ushort RedRegValueConfigSecond
        {
            get { return _redRegValueConfigSecond; }
            // The Second register properties behave exactly like the First ones, but each group is
            // kept in its own fields.
            set { _redRegValueConfigSecond = value; NotifyPropertyChanged("RedRegValueConfigSecond"); }
        }
        /// <summary>
        /// G{0x8828,0x8829,0x882a,0x882b}
        /// </summary>
        public ushort GreenRegValueConfigSecond
        {
            get { return _greenRegValueConfigSecond; }
            set { _greenRegValueConfigSecond = value; NotifyPropertyChanged("GreenRegValueConfigSecond"); }
        }
        /// <summary>
        /// B{0x8828,0x8829,0x882a,0x882b}
        /// </summary>
        public ushort BlueRegValueConfigSecond
        {
            get { return _blueRegValueConfigSecond; }
            set { _blueRegValueConfigSecond = value; NotifyPropertyChanged("BlueRegValueConfigSecond"); }
        }
        /// <summary>
        /// V0{0x8828,0x8829,0x882a,0x882b},第2种模式还需要发送V0的值
        /// </summary>
        public ushort VRedRegValueConfigSecond
        {
            get { return _vRedRegValueConfigSecond; }
            set { _vRedRegValueConfigSecond = value; NotifyPropertyChanged("VRedRegValueConfigSecond"); }
        }
        public bool HandUpdata
        {
            // Defaults to true; like every other property it is copied by CopyTo and therefore
            // carried into Clone.
            get { return _handUpdata; }
            set
            {
                _handUpdata = value;
                NotifyPropertyChanged("HandUpdata");
            }
        }
        #endregion

        #region  ---公共函数---
        /// <summary>
        /// Copies every property declared in this class onto obj and returns whether it did so; on
        /// false, obj is left untouched.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // A null target is rejected by returning false rather than by throwing.
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipICN2038SExtendProperty))
            {
                return false;
            }
            else
            {
                // Each assignment goes through the target's setter, so the target sends one
                // notification per property. White balances pass the floor again, but the source
                // values are already at least 16, so they arrive unchanged.
                ChipICN2038SExtendProperty _cip = (ChipICN2038SExtendProperty)obj;
                _cip.RWhiteBalance = RWhiteBalance;
                _cip.GWhiteBalance = GWhiteBalance;
                _cip.BWhiteBalance = BWhiteBalance;
                _cip.RGainPoint = RGainPoint;
                _cip.GGainPoint = GGainPoint;
                _cip.BGainPoint = BGainPoint;
                _cip.RConstantCurrent = RConstantCurrent;
                _cip.GConstantCurrent = GConstantCurrent;
                _cip.BConstantCurrent = BConstantCurrent;
                _cip.ROESignalSelect = ROESignalSelect;
                _cip.GOESignalSelect = GOESignalSelect;
                _cip.SYVOTIXSignalSelect = SYVOTIXSignalSelect;
                _cip.REnableSignalSelect = REnableSignalSelect;
                _cip.GEnableSignalSelect = GEnableSignalSelect;
                _cip.BEnableSignalSelect = BEnableSignalSelect;
                _cip.RDelayTime = RDelayTime;
                _cip.GDelayTime = GDelayTime;
                _cip.BDelayTime = BDelayTime;
                _cip.RBlankingSignalSelect = RBlankingSignalSelect;
                _cip.GBlankingSignalSelect = GBlankingSignalSelect;
                _cip.BBlankingSignalSelect = BBlankingSignalSelect;
                _cip.RFallingTimeSelect = RFallingTimeSelect;
                _cip.GFallingTimeSelect = GFallingTimeSelect;
                _cip.BFallingTimeSelect = BFallingTimeSelect;
                _cip.RLATCHSelect = RLATCHSelect;
                _cip.GLATCHSelect = GLATCHSelect;
                _cip.BLATCHSelect = BLATCHSelect;
                _cip.RAMSelect = RAMSelect;
                _cip.GAMSelect = GAMSelect;
                _cip.BAMSelect = BAMSelect;
                _cip.RAMSignalSelect = RAMSignalSelect;
                _cip.GAMSignalSelect = GAMSignalSelect;
                _cip.BAMSignalSelect = BAMSignalSelect;
                _cip.RCurrentRangSelect = RCurrentRangSelect;
                _cip.GCurrentRangSelect = GCurrentRangSelect;
                _cip.BCurrentRangSelect = BCurrentRangSelect;
                _cip.RCLKtoSDOSelect = RCLKtoSDOSelect;
                _cip.GCLKtoSDOSelect = GCLKtoSDOSelect;
                _cip.BCLKtoSDOSelect = BCLKtoSDOSelect;
                _cip.ROEWidthSelect = ROEWidthSelect;
                _cip.GOEWidthSelect = GOEWidthSelect;
                _cip.SYVOTIXWidthSelect = SYVOTIXWidthSelect;
                _cip.BlankingMode = BlankingMode;
                _cip.HandUpdata = HandUpdata;
                // Within each register pair the Second value is written before the First; because
                // the two use separate fields, both end equal to the source whatever the order.
                _cip.RedRegValueConfigSecond = RedRegValueConfigSecond;
                _cip.RedRegValueConfigFirst = RedRegValueConfigFirst;
                _cip.GreenRegValueConfigSecond = GreenRegValueConfigSecond;
                _cip.GreenRegValueConfigFirst = GreenRegValueConfigFirst;
                _cip.BlueRegValueConfigSecond= BlueRegValueConfigSecond;
                _cip.BlueRegValueConfigFirst = BlueRegValueConfigFirst;
                _cip.VRedRegValueConfigSecond = VRedRegValueConfigSecond;
                _cip.VRedRegValueConfigFirst = VRedRegValueConfigFirst; 
                // These two flags are copied last, so during the earlier notifications the target
                // still has its old IsAdvancedMode and IsDeadPix values.
                _cip.IsAdvancedMode = IsAdvancedMode;
                _cip.IsDeadPix = IsDeadPix;
                // True is returned only after every assignment above has run.
                return true;
            }

        }
        /// <summary>
        /// Returns a new object filled from this one, or null if CopyTo refuses it; callers get
        /// object and must cast.
        /// </summary>
        public override object Clone()
        {
            // The copy is always created as a plain ChipICN2038SExtendProperty, even when Clone is
            // called on an instance of a derived class.
            ChipICN2038SExtendProperty _cip = new ChipICN2038SExtendProperty();
            // A fresh, non-null instance of this type passes both checks in this class's CopyTo,
            // so with that CopyTo the filled copy is returned.
            if (CopyTo(_cip))
            {
                return _cip;
            }
            else
            {
                // Reached only if CopyTo returns false for the new instance; with this class's
                // CopyTo, whose checks the fresh instance always passes, that does not happen.
                return null;
            }
        }
        #endregion
    }

}
