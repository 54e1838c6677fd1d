/*
 * Holds FM6126 driver settings, mostly as per-channel triples for R, G and B. It also keeps
 * frequency register values, a blanking mode, an advanced-mode flag and a manual-update flag.
 * Every property keeps its value in a private field and reports each assignment through the
 * inherited NotifyPropertyChanged under its own name. The three white-balance setters are the only
 * ones that change incoming values, raising anything below 16 to 16. CopyTo transfers each
 * property declared in this class to another ChipFM6126ExtendProperty through that object's
 * setters, and Clone creates a fresh instance and fills it that way.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// FM6126扩展属性
    /// </summary>
    public class ChipFM6126ExtendProperty : ChipBaseExtendPropey
    {

        /// <summary>
        /// Defaults to false. CopyTo carries it over as its last assignment, so a listener on this
        /// name is notified only after the rest of the target has been updated.
        /// </summary>
        private bool _isAdvancedMode = false;
        /// <summary>
        /// 获取或设置是否是高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set
            {
                // The field is stored first and the notification follows, so a handler that reads
                // IsAdvancedMode gets the new value.
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// The white-balance fields start at 16, which matches the lower bound their setters
        /// enforce. As a result, a value below 16 can never be read back from RWhiteBalance,
        /// GWhiteBalance or BWhiteBalance.
        /// </summary>
        private int _RWhiteBalance = 16;
        /// <summary>
        /// 获取或设置R白平衡
        /// </summary>
        public int RWhiteBalance
        {
            get { return _RWhiteBalance; }
            set
            {
                // Values under 16 are raised to 16 rather than rejected. For example, setting 5 or
                // -3 stores 16, while setting 16 or 40 stores that value unchanged. There is no
                // upper limit, so any int at or above 16 is kept.
                if (value < 16)
                {
                    _RWhiteBalance = 16;
                }
                else
                {
                    _RWhiteBalance = value;
                }
                // The notification is raised on both branches, including when a clamped input
                // leaves the stored value at the 16 it already held.
                NotifyPropertyChanged("RWhiteBalance");
            }
        }

        private int _GWhiteBalance = 16;
        /// <summary>
        /// 获取或设置G白平衡
        /// </summary>
        public int GWhiteBalance
        {
            get { return _GWhiteBalance; }
            set
            {
                // Same clamp as RWhiteBalance. Each channel is bounded on its own, so setting G to
                // 10 stores 16 without affecting R or B.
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

        private int _BWhiteBalance = 16;
        /// <summary>
        /// 获取或设置B白平衡
        /// </summary>
        public int BWhiteBalance
        {
            get { return _BWhiteBalance; }
            set
            {
                // Same lower bound for the blue channel, so all three white-balance values share
                // the floor of 16 and default to it.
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
        /// The gain-point, constant-current and later per-channel int settings have no initializer
        /// and no range check. They start at 0 and store any int as given, negative values
        /// included.
        /// </summary>
        private int _RGainPoint;
        /// <summary>
        /// 获取或设置R通道盲点检测电压
        /// </summary>
        public int RGainPoint
        {
            get { return _RGainPoint; }
            set
            {
                _RGainPoint = value;
                NotifyPropertyChanged("RGainPoint");
            }
        }
        /// <summary>
        /// GGainPoint is independent of GWhiteBalance: setting one does not touch the other, and
        /// the gain point has no floor of 16.
        /// </summary>
        private int _GGainPoint;
        /// <summary>
        /// 获取或设置G通道盲点检测电压
        /// </summary>
        public int GGainPoint
        {
            get { return _GGainPoint; }
            set
            {
                _GGainPoint = value;
                NotifyPropertyChanged("GGainPoint");
            }
        }
        private int _BGainPoint;
        /// <summary>
        /// 获取或设置B通道盲点检测电压
        /// </summary>
        public int BGainPoint
        {
            get { return _BGainPoint; }
            set
            {
                _BGainPoint = value;
                NotifyPropertyChanged("BGainPoint");
            }
        }
        /// <summary>
        /// RConstantCurrent, GConstantCurrent and BConstantCurrent are independent fields. A change
        /// to one channel neither reads nor updates the other two.
        /// </summary>
        private int _RConstantCurrent;
        /// <summary>
        /// 获取或设置R通道恒流
        /// </summary>
        public int RConstantCurrent
        {
            get { return _RConstantCurrent; }
            set
            {
                _RConstantCurrent = value;
                NotifyPropertyChanged("RConstantCurrent");
            }
        }

        private int _GConstantCurrent;
        /// <summary>
        /// 获取或设置G通道恒流
        /// </summary>
        public int GConstantCurrent
        {
            get { return _GConstantCurrent; }
            set
            {
                _GConstantCurrent = value;
                NotifyPropertyChanged("GConstantCurrent");
            }
        }

        private int _BConstantCurrent;
        /// <summary>
        /// 获取或设置B通道恒流
        /// </summary>
        public int BConstantCurrent
        {
            get { return _BConstantCurrent; }
            set
            {
                _BConstantCurrent = value;
                NotifyPropertyChanged("BConstantCurrent");
            }
        }

        /// <summary>
        /// The OE signal selection group has R and G members, and its third member is
        /// SYVOTIXSignalSelect. CopyTo copies all three together.
        /// </summary>
        private int _ROESignalSelect;
        /// <summary>
        /// 获取或设置R通道OE信号选择
        /// </summary>
        public int ROESignalSelect
        {
            get { return _ROESignalSelect; }
            set
            {
                _ROESignalSelect = value;
                NotifyPropertyChanged("ROESignalSelect");
            }
        }

        private int _GOESignalSelect;
        /// <summary>
        /// 获取或设置G通道OE信号选择
        /// </summary>
        public int GOESignalSelect
        {
            get { return _GOESignalSelect; }
            set
            {
                _GOESignalSelect = value;
                NotifyPropertyChanged("GOESignalSelect");
            }
        }

        private int _SYVOTIXSignalSelect;
        /// <summary>
        /// 获取或设置B通道OE信号选择
        /// </summary>
        public int SYVOTIXSignalSelect
        {
            get { return _SYVOTIXSignalSelect; }
            set
            {
                _SYVOTIXSignalSelect = value;
                NotifyPropertyChanged("SYVOTIXSignalSelect");
            }
        }
        /// <summary>
        /// The Enable signal selections are bools, unlike the int OE selections above, so each
        /// channel holds only an on/off state and defaults to false.
        /// </summary>
        private bool _REnableSignalSelect;
        /// <summary>
        /// 获取或设置R通道Enable信号选择
        /// </summary>
        public bool REnableSignalSelect
        {
            get { return _REnableSignalSelect; }
            set
            {
                _REnableSignalSelect = value;
                NotifyPropertyChanged("REnableSignalSelect");
            }
        }

        private bool _GEnableSignalSelect;
        /// <summary>
        /// 获取或设置G通道Enable信号选择
        /// </summary>
        public bool GEnableSignalSelect
        {
            get { return _GEnableSignalSelect; }
            set
            {
                _GEnableSignalSelect = value;
                NotifyPropertyChanged("GEnableSignalSelect");
            }
        }

        private bool _BEnableSignalSelect;
        /// <summary>
        /// 获取或设置B通道Enable信号选择
        /// </summary>
        public bool BEnableSignalSelect
        {
            get { return _BEnableSignalSelect; }
            set
            {
                _BEnableSignalSelect = value;
                NotifyPropertyChanged("BEnableSignalSelect");
            }
        }
        /// <summary>
        /// The delay, blanking-signal, falling-time, LATCH, AM, current-range, CLK-to-SDO and
        /// OE-width selections follow one pattern: one int per channel, default 0, stored
        /// unchecked.
        /// </summary>
        private int _RDelayTime;
        /// <summary>
        /// 获取或设置R通道延时时间选择
        /// </summary>
        public int RDelayTime
        {
            get { return _RDelayTime; }
            set
            {
                _RDelayTime = value;
                NotifyPropertyChanged("RDelayTime");
            }
        }

        private int _GDelayTime;
        /// <summary>
        /// 获取或设置G通道延时时间选择
        /// </summary>
        public int GDelayTime
        {
            get { return _GDelayTime; }
            set
            {
                _GDelayTime = value;
                NotifyPropertyChanged("GDelayTime");
            }
        }

        private int _BDelayTime;
        /// <summary>
        /// 获取或设置B通道延时时间选择
        /// </summary>
        public int BDelayTime
        {
            get { return _BDelayTime; }
            set
            {
                _BDelayTime = value;
                NotifyPropertyChanged("BDelayTime");
            }
        }
        /// <summary>
        /// These per-channel blanking-signal selections are separate from the single BlankingMode
        /// value further down, and CopyTo copies both.
        /// </summary>
        private int _RBlankingSignalSelect;
        /// <summary>
        /// 获取或设置R通道销隐信号选择
        /// </summary>
        public int RBlankingSignalSelect
        {
            get { return _RBlankingSignalSelect; }
            set
            {
                _RBlankingSignalSelect = value;
                NotifyPropertyChanged("RBlankingSignalSelect");
            }
        }

        private int _GBlankingSignalSelect;
        /// <summary>
        /// 获取或设置G通道销隐信号选择
        /// </summary>
        public int GBlankingSignalSelect
        {
            get { return _GBlankingSignalSelect; }
            set
            {
                _GBlankingSignalSelect = value;
                NotifyPropertyChanged("GBlankingSignalSelect");
            }
        }

        private int _BBlankingSignalSelect;
        /// <summary>
        /// 获取或设置B通道销隐信号选择
        /// </summary>
        public int BBlankingSignalSelect
        {
            get { return _BBlankingSignalSelect; }
            set
            {
                _BBlankingSignalSelect = value;
                NotifyPropertyChanged("BBlankingSignalSelect");
            }
        }
        /// <summary>
        /// Falling-time selections are copied in R, G, B order like the other channel groups, so
        /// their notifications on the target arrive in that order too.
        /// </summary>
        private int _RFallingTimeSelect;
        /// <summary>
        /// 获取或设置R通道下降时间选择
        /// </summary>
        public int RFallingTimeSelect
        {
            get { return _RFallingTimeSelect; }
            set
            {
                _RFallingTimeSelect = value;
                NotifyPropertyChanged("RFallingTimeSelect");
            }
        }

        private int _GFallingTimeSelect;
        /// <summary>
        /// 获取或设置G通道下降时间选择
        /// </summary>
        public int GFallingTimeSelect
        {
            get { return _GFallingTimeSelect; }
            set
            {
                _GFallingTimeSelect = value;
                NotifyPropertyChanged("GFallingTimeSelect");
            }
        }

        private int _BFallingTimeSelect;
        /// <summary>
        /// 获取或设置B通道下降时间选择
        /// </summary>
        public int BFallingTimeSelect
        {
            get { return _BFallingTimeSelect; }
            set
            {
                _BFallingTimeSelect = value;
                NotifyPropertyChanged("BFallingTimeSelect");
            }
        }
        /// <summary>
        /// LATCH selections store any int; nothing here limits them to a fixed set of choices.
        /// </summary>
        private int _RLATCHSelect;
        /// <summary>
        /// 获取或设置R通道LATCH选择
        /// </summary>
        public int RLATCHSelect
        {
            get { return _RLATCHSelect; }
            set
            {
                _RLATCHSelect = value;
                NotifyPropertyChanged("RLATCHSelect");
            }
        }

        private int _GLATCHSelect;
        /// <summary>
        /// 获取或设置G通道LATCH选择
        /// </summary>
        public int GLATCHSelect
        {
            get { return _GLATCHSelect; }
            set
            {
                _GLATCHSelect = value;
                NotifyPropertyChanged("GLATCHSelect");
            }
        }

        private int _BLATCHSelect;
        /// <summary>
        /// 获取或设置B通道LATCH选择
        /// </summary>
        public int BLATCHSelect
        {
            get { return _BLATCHSelect; }
            set
            {
                _BLATCHSelect = value;
                NotifyPropertyChanged("BLATCHSelect");
            }
        }
        private int _RAMSelect;
        /// <summary>
        /// 获取或设置R通道AM选择
        /// </summary>
        public int RAMSelect
        {
            get { return _RAMSelect; }
            set
            {
                _RAMSelect = value;
                NotifyPropertyChanged("RAMSelect");
            }
        }

        private int _GAMSelect;
        /// <summary>
        /// 获取或设置G通道AM选择
        /// </summary>
        public int GAMSelect
        {
            get { return _GAMSelect; }
            set
            {
                _GAMSelect = value;
                NotifyPropertyChanged("GAMSelect");
            }
        }

        private int _BAMSelect;
        /// <summary>
        /// 获取或设置B通道AM选择
        /// </summary>
        public int BAMSelect
        {
            get { return _BAMSelect; }
            set
            {
                _BAMSelect = value;
                NotifyPropertyChanged("BAMSelect");
            }
        }
        /// <summary>
        /// RAMSignalSelect and its G and B siblings are bools, separate from the int RAMSelect
        /// group above. CopyTo copies both groups, so the flag and the selection value travel
        /// together.
        /// </summary>
        private bool _RAMSignalSelect;
        /// <summary>
        /// 获取或设置R通道AM信号选择
        /// </summary>
        public bool RAMSignalSelect
        {
            get { return _RAMSignalSelect; }
            set
            {
                _RAMSignalSelect = value;
                NotifyPropertyChanged("RAMSignalSelect");
            }
        }

        private bool _GAMSignalSelect;
        /// <summary>
        /// 获取或设置G通道AM信号选择
        /// </summary>
        public bool GAMSignalSelect
        {
            get { return _GAMSignalSelect; }
            set
            {
                _GAMSignalSelect = value;
                NotifyPropertyChanged("GAMSignalSelect");
            }
        }

        private bool _BAMSignalSelect;
        /// <summary>
        /// 获取或设置B通道AM信号选择
        /// </summary>
        public bool BAMSignalSelect
        {
            get { return _BAMSignalSelect; }
            set
            {
                _BAMSignalSelect = value;
                NotifyPropertyChanged("BAMSignalSelect");
            }
        }
        /// <summary>
        /// No check relates the current-range selection to the constant-current values above; each
        /// is stored as given.
        /// </summary>
        private int _RCurrentRangSelect;
        /// <summary>
        /// 获取或设置R通道输出电流范围选择
        /// </summary>
        public int RCurrentRangSelect
        {
            get { return _RCurrentRangSelect; }
            set
            {
                _RCurrentRangSelect = value;
                NotifyPropertyChanged("RCurrentRangSelect");
            }
        }

        private int _GCurrentRangSelect;
        /// <summary>
        /// 获取或设置G通道输出电流范围选择
        /// </summary>
        public int GCurrentRangSelect
        {
            get { return _GCurrentRangSelect; }
            set
            {
                _GCurrentRangSelect = value;
                NotifyPropertyChanged("GCurrentRangSelect");
            }
        }

        private int _BCurrentRangSelect;
        /// <summary>
        /// 获取或设置B通道输出电流范围选择
        /// </summary>
        public int BCurrentRangSelect
        {
            get { return _BCurrentRangSelect; }
            set
            {
                _BCurrentRangSelect = value;
                NotifyPropertyChanged("BCurrentRangSelect");
            }
        }
        /// <summary>
        /// CLK-to-SDO selections are kept per channel, so the three channels can hold different
        /// values.
        /// </summary>
        private int _RCLKtoSDOSelect;
        /// <summary>
        /// 获取或设置R通道CLK到SDO选择
        /// </summary>
        public int RCLKtoSDOSelect
        {
            get { return _RCLKtoSDOSelect; }
            set
            {
                _RCLKtoSDOSelect = value;
                NotifyPropertyChanged("RCLKtoSDOSelect");
            }
        }

        private int _GCLKtoSDOSelect;
        /// <summary>
        /// 获取或设置G通道CLK到SDO选择
        /// </summary>
        public int GCLKtoSDOSelect
        {
            get { return _GCLKtoSDOSelect; }
            set
            {
                _GCLKtoSDOSelect = value;
                NotifyPropertyChanged("GCLKtoSDOSelect");
            }
        }

        private int _BCLKtoSDOSelect;
        /// <summary>
        /// 获取或设置B通道CLK到SDO选择
        /// </summary>
        public int BCLKtoSDOSelect
        {
            get { return _BCLKtoSDOSelect; }
            set
            {
                _BCLKtoSDOSelect = value;
                NotifyPropertyChanged("BCLKtoSDOSelect");
            }
        }
        private int _ROEWidthSelect;
        /// <summary>
        /// 获取或设置R通道OE宽度选择
        /// </summary>
        public int ROEWidthSelect
        {
            get { return _ROEWidthSelect; }
            set
            {
                _ROEWidthSelect = value;
                NotifyPropertyChanged("ROEWidthSelect");
            }
        }

        private int _GOEWidthSelect;
        /// <summary>
        /// 获取或设置G通道OE宽度选择
        /// </summary>
        public int GOEWidthSelect
        {
            get { return _GOEWidthSelect; }
            set
            {
                _GOEWidthSelect = value;
                NotifyPropertyChanged("GOEWidthSelect");
            }
        }

        /// <summary>
        /// SYVOTIXWidthSelect sits in the OE-width group with ROEWidthSelect and GOEWidthSelect and
        /// is copied with them.
        /// </summary>
        private int _SYVOTIXWidthSelect;
        /// <summary>
        /// 获取或设置B通道OE宽度选择
        /// </summary>
        public int SYVOTIXWidthSelect
        {
            get { return _SYVOTIXWidthSelect; }
            set
            {
                _SYVOTIXWidthSelect = value;
                NotifyPropertyChanged("SYVOTIXWidthSelect");
            }
        }
        /// <summary>
        /// The red, green and blue register-1 values default to 0xFFC2, while the V red register-1
        /// value has no initializer and starts at 0. A newly constructed object starts with these
        /// values, and Clone then overwrites them with the source's.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0xFFC2;
        /// <summary>
        /// 获取或设置红色变频配置寄存器1值
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }
        private ushort _greenRegValueConfigFirst = 0xFFC2;
        /// <summary>
        /// 获取或设置绿色变频配置寄存器1值
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        private ushort _blueRegValueConfigFirst = 0xFFC2;
        /// <summary>
        /// 获取或设置蓝色变频配置寄存器1值
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }
        private ushort _vRedRegValueConfigFirst;
        /// <summary>
        /// 获取或设置V红色变频配置寄存器1值
        /// </summary>
        public ushort VRedRegValueConfigFirst
        {
            get { return _vRedRegValueConfigFirst; }
            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }
        /// <summary>
        /// The register-2 defaults differ per colour: 0x7862 for red, 0x7062 for green and 0x6862
        /// for blue. The V red register-2 value starts at 0, and the setters accept any ushort from
        /// 0 to 65535 without validation.
        /// </summary>
        private ushort _redRegValueConfigSecond = 0x7862;
        /// <summary>
        /// 获取或设置红色变频配置寄存器2值
        /// </summary>
        public ushort RedRegValueConfigSecond
        {
            get { return _redRegValueConfigSecond; }
            set
            {
                _redRegValueConfigSecond = value;
                NotifyPropertyChanged("RedRegValueConfigSecond");
            }
        }
        private ushort _greenRegValueConfigSecond = 0x7062;
        /// <summary>
        /// 获取或设置绿色变频配置寄存器2值
        /// </summary>
        public ushort GreenRegValueConfigSecond
        {
            get { return _greenRegValueConfigSecond; }
            set
            {
                _greenRegValueConfigSecond = value;
                NotifyPropertyChanged("GreenRegValueConfigSecond");
            }
        }
        private ushort _blueRegValueConfigSecond = 0x6862;
        /// <summary>
        /// 获取或设置蓝色变频配置寄存器2值
        /// </summary>
        public ushort BlueRegValueConfigSecond
        {
            get { return _blueRegValueConfigSecond; }
            set
            {
                _blueRegValueConfigSecond = value;
                NotifyPropertyChanged("BlueRegValueConfigSecond");
            }
        }
        private ushort _vRedRegValueConfigSecond;
        /// <summary>
        /// 获取或设置V红色变频配置寄存器2值
        /// </summary>
        public ushort VRedRegValueConfigSecond
        {
            get { return _vRedRegValueConfigSecond; }
            set
            {
                _vRedRegValueConfigSecond = value;
                NotifyPropertyChanged("VRedRegValueConfigSecond");
            }
        }
        /// <summary>
        /// BlankingMode is a plain int with default 0 and no range check. CopyTo copies it after
        /// the per-channel groups.
        /// </summary>
        private int _blankingMode;
        /// <summary>
        /// 获取或设置坏点检测模式
        /// </summary>
        public int BlankingMode
        {
            get { return _blankingMode; }
            set
            {
                _blankingMode = value;
                NotifyPropertyChanged("BlankingMode");
            }
        }
        /// <summary>
        /// HandUpdata starts as true, unlike the other flags in this class, so a new instance
        /// begins in the manual-update state its summary describes unless a caller clears it.
        /// </summary>
        private bool _handUpdata = true;
        /// <summary>
        /// 是否手动更新(true表示手动更新)
        /// </summary>
        public bool HandUpdata
        {
            get { return _handUpdata; }
            set
            {
                // Setting HandUpdata only stores the flag and raises a notification; this class
                // takes no other action based on it.
                _handUpdata = value;
                NotifyPropertyChanged("HandUpdata");
            }
        }

        /// <summary>
        /// Returns false for null or for an object that is not a ChipFM6126ExtendProperty, and true
        /// otherwise. The is test accepts subclasses too. Only members declared in this class are
        /// written, because no base CopyTo call is made.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Checking the type before the cast means CopyTo never writes into an object of
            // another type. Such a call returns false and changes nothing.
            if (!(obj is ChipFM6126ExtendProperty))
            {
                return false;
            }

            // The as cast follows a passed is test, so _newObj is non-null. Each of the 53
            // assignments below runs the target's setter, so the target raises one notification
            // per property.
            ChipFM6126ExtendProperty _newObj = obj as ChipFM6126ExtendProperty;
            // White balance is copied through the clamping setter. Because the source getter never
            // returns less than 16, the copied value lands unchanged.
            _newObj.RWhiteBalance = this.RWhiteBalance;
            _newObj.GWhiteBalance = this.GWhiteBalance;
            _newObj.BWhiteBalance = this.BWhiteBalance;
            _newObj.RGainPoint = this.RGainPoint;
            _newObj.GGainPoint = this.GGainPoint;
            _newObj.BGainPoint = this.BGainPoint;
            _newObj.RConstantCurrent = this.RConstantCurrent;
            _newObj.GConstantCurrent = this.GConstantCurrent;
            _newObj.BConstantCurrent = this.BConstantCurrent;
            _newObj.ROESignalSelect = this.ROESignalSelect;
            _newObj.GOESignalSelect = this.GOESignalSelect;
            _newObj.SYVOTIXSignalSelect = this.SYVOTIXSignalSelect;
            _newObj.REnableSignalSelect = this.REnableSignalSelect;
            _newObj.GEnableSignalSelect = this.GEnableSignalSelect;
            _newObj.BEnableSignalSelect = this.BEnableSignalSelect;
            _newObj.RDelayTime = this.RDelayTime;
            _newObj.GDelayTime = this.GDelayTime;
            _newObj.BDelayTime = this.BDelayTime;
            _newObj.RBlankingSignalSelect = this.RBlankingSignalSelect;
            _newObj.GBlankingSignalSelect = this.GBlankingSignalSelect;
            _newObj.BBlankingSignalSelect = this.BBlankingSignalSelect;
            _newObj.RFallingTimeSelect = this.RFallingTimeSelect;
            _newObj.GFallingTimeSelect = this.GFallingTimeSelect;
            _newObj.BFallingTimeSelect = this.BFallingTimeSelect;
            _newObj.RLATCHSelect = this.RLATCHSelect;
            _newObj.GLATCHSelect = this.GLATCHSelect;
            _newObj.BLATCHSelect = this.BLATCHSelect;
            _newObj.RAMSelect = this.RAMSelect;
            _newObj.GAMSelect = this.GAMSelect;
            _newObj.BAMSelect = this.BAMSelect;
            _newObj.RAMSignalSelect = this.RAMSignalSelect;
            _newObj.GAMSignalSelect = this.GAMSignalSelect;
            _newObj.BAMSignalSelect = this.BAMSignalSelect;
            _newObj.RCurrentRangSelect = this.RCurrentRangSelect;
            _newObj.GCurrentRangSelect = this.GCurrentRangSelect;
            _newObj.BCurrentRangSelect = this.BCurrentRangSelect;
            _newObj.RCLKtoSDOSelect = this.RCLKtoSDOSelect;
            _newObj.GCLKtoSDOSelect = this.GCLKtoSDOSelect;
            _newObj.BCLKtoSDOSelect = this.BCLKtoSDOSelect;
            _newObj.ROEWidthSelect = this.ROEWidthSelect;
            _newObj.GOEWidthSelect = this.GOEWidthSelect;
            _newObj.SYVOTIXWidthSelect = this.SYVOTIXWidthSelect;
            // BlankingMode and HandUpdata are copied between the channel groups and the register
            // values, and IsAdvancedMode comes last.
            _newObj.BlankingMode = this.BlankingMode;
            _newObj.HandUpdata = this.HandUpdata;
            // For each colour, register 2 is copied before register 1. They are separate fields,
            // so this order does not change the values the target ends up with, only the order its
            // notifications are raised in.
            _newObj.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            _newObj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            _newObj.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            _newObj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            _newObj.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            _newObj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            _newObj.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            _newObj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            _newObj.IsAdvancedMode = this.IsAdvancedMode;
            // True is returned only after every assignment above has run; nothing in this method
            // reports a partial copy.
            return true;
        }

        /// <summary>
        /// Builds a fresh instance with its field defaults, then lets CopyTo overwrite every member
        /// declared in this class with this object's values before returning it.
        /// </summary>
        public override object Clone()
        {
            ChipFM6126ExtendProperty _newObj = new ChipFM6126ExtendProperty();
            if (CopyTo(_newObj))
            {
                return _newObj;
            }
            return null;
        }
    }
}
