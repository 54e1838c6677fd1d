/*
 * Holds the FM6126 driver chip settings on top of ChipBaseExtendPropey. It has an advanced-mode
 * flag, per-channel white balance, gain and constant-current values, and three groups of
 * per-channel timing and signal selections. It also has two 16-bit register command words per
 * colour plus matching red 2.5V words, and two mode settings. Each setter stores its value and
 * raises NotifyPropertyChanged with the property name; the white balance setters also clamp to a
 * floor of 16. CopyTo fills another ChipFM6126ExtendProperty member by member through these
 * setters, and Clone builds a new instance and delegates to CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// FM6126芯片专用配置信息
    /// </summary>
    public class ChipFM6126ExtendProperty : ChipBaseExtendPropey
    {
        #region 基本设置参数
        /// <summary>
        /// 是否开启高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // The flag is only stored and copied. Nothing in this class reads it to change how any
            // other member behaves.
            get
            {
                return _isAdvancedMode;
            }
            // Like every setter in this class, it raises the notification even when the assigned
            // value equals the stored one. The string must match the property name exactly for
            // bindings to refresh.
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// R白平衡强度
        /// </summary>
        public int RWhiteBalance
        {
            get
            {
                return _RWhiteBalance;
            }
            set
            {
                // Values below 16 are raised to 16, so 16 is the lowest value this property can
                // hold. For example, assigning 5 stores 16, while assigning 40 stores 40. There is
                // no upper bound, so any larger int is kept as given.
                if (value < 16)
                {
                    _RWhiteBalance = 16;
                }
                else
                {
                    _RWhiteBalance = value;
                }
                // The notification is raised after clamping. A listener that reads the property
                // after a too-small assignment sees 16, not the value that was assigned.
                NotifyPropertyChanged("RWhiteBalance");
            }
        }

        /// <summary>
        /// G白平衡强度
        /// </summary>
        public int GWhiteBalance
        {
            get
            {
                return _GWhiteBalance;
            }
            set
            {
                // Green uses the same floor of 16 as red: assigning 0 or any negative number
                // stores 16, and 16 or more is stored unchanged.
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

        /// <summary>
        /// B白平衡强度
        /// </summary>
        public int BWhiteBalance
        {
            get
            {
                return _BWhiteBalance;
            }
            set
            {
                // Blue clamps the same way. If the floor is changed, keep the three setters and
                // the three field defaults in step, so that a new instance still satisfies the
                // floor.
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
        /// R增益
        /// </summary>
        public int RGainPoint
        {
            get
            {
                return _RGainPoint;
            }
            // Gain values are stored without any range check, unlike the white balance values
            // above. Negative or very large ints pass straight through to whatever reads them.
            set
            {
                _RGainPoint = value;
                NotifyPropertyChanged("RGainPoint");
            }
        }
        /// <summary>
        /// G增益
        /// </summary>
        public int GGainPoint
        {
            get
            {
                return _GGainPoint;
            }
            set
            {
                _GGainPoint = value;
                NotifyPropertyChanged("GGainPoint");
            }
        }
        /// <summary>
        /// B增益
        /// </summary>
        public int BGainPoint
        {
            get
            {
                return _BGainPoint;
            }
            set
            {
                _BGainPoint = value;
                NotifyPropertyChanged("BGainPoint");
            }
        }
        /// <summary>
        /// R恒流值
        /// </summary>
        public int RConstantCurrent
        {
            get
            {
                return _RConstantCurrent;
            }
            // Constant-current values default to 0 and, like the gains, accept any int. Nothing
            // here ties them to the current range selections further down.
            set
            {
                _RConstantCurrent = value;
                NotifyPropertyChanged("RConstantCurrent");
            }
        }
        /// <summary>
        /// G恒流值
        /// </summary>
        public int GConstantCurrent
        {
            get
            {
                return _GConstantCurrent;
            }
            set
            {
                _GConstantCurrent = value;
                NotifyPropertyChanged("GConstantCurrent");
            }
        }
        /// <summary>
        /// B恒流值
        /// </summary>
        public int BConstantCurrent
        {
            get
            {
                return _BConstantCurrent;
            }
            set
            {
                _BConstantCurrent = value;
                NotifyPropertyChanged("BConstantCurrent");
            }
        }
        #endregion

        #region 特殊设置参数
        #region 选项卡一
        /// <summary>
        /// R开关偏置通道
        /// </summary>
        public int ROESignalSelect
        {
            
            // The three selection ints in this tab are stored as given. Nothing restricts them to
            // a set of valid indices, so any number a view writes here is kept and later copied.
            get
            {
                return _ROESignalSelect;
            }
            set
            {
                _ROESignalSelect = value;
                NotifyPropertyChanged("ROESignalSelect");
            }
        }
        /// <summary>
        /// G开关偏置通道
        /// </summary>
        public int GOESignalSelect
        {
            get
            {
                return _GOESignalSelect;
            }
            set
            {
                _GOESignalSelect = value;
                NotifyPropertyChanged("GOESignalSelect");
            }
        }

        /// <summary>
        /// B开关偏置通道
        /// </summary>
        public int SYVOTIXSignalSelect
        {
            get
            {
                return _SYVOTIXSignalSelect;
            }
            // Third member of the per-channel signal selection trio. CopyTo copies it right after
            // ROESignalSelect and GOESignalSelect, so it must stay in that list if renamed.
            set
            {
                _SYVOTIXSignalSelect = value;
                NotifyPropertyChanged("SYVOTIXSignalSelect");
            }
        }
        /// <summary>
        /// R开关偏置信号
        /// </summary>
        public bool REnableSignalSelect
        {
            get
            {
                return _REnableSignalSelect;
            }
            // The enable flags start as false. Each assignment raises the notification, and the
            // flags are independent of the signal selection ints above them.
            set
            {
                _REnableSignalSelect = value;
                NotifyPropertyChanged("REnableSignalSelect");
            }
        }
        /// <summary>
        /// G开关偏置信号
        /// </summary>
        public bool GEnableSignalSelect
        {
            get
            {
                return _GEnableSignalSelect;
            }
            set
            {
                _GEnableSignalSelect = value;
                NotifyPropertyChanged("GEnableSignalSelect");
            }
        }
        /// <summary>
        /// B开关偏置信号
        /// </summary>
        public bool BEnableSignalSelect
        {
            get
            {
                return _BEnableSignalSelect;
            }
            set
            {
                _BEnableSignalSelect = value;
                NotifyPropertyChanged("BEnableSignalSelect");
            }
        }
        /// <summary>
        /// R级联延时
        /// </summary>
        public int RDelayTime
        {
            get
            {
                return _RDelayTime;
            }
            // Delay values are plain ints with no clamping, so a negative delay is stored as it
            // is. Each channel's delay is kept separately.
            set
            {
                _RDelayTime = value;
                NotifyPropertyChanged("RDelayTime");
            }
        }
        /// <summary>
        /// G级联延时
        /// </summary>
        public int GDelayTime
        {
            get
            {
                return _GDelayTime;
            }
            set
            {
                _GDelayTime = value;
                NotifyPropertyChanged("GDelayTime");
            }
        }
        /// <summary>
        /// B级联延时
        /// </summary>
        public int BDelayTime
        {
            get
            {
                return _BDelayTime;
            }
            set
            {
                _BDelayTime = value;
                NotifyPropertyChanged("BDelayTime");
            }
        }
        #endregion
        #region 选项卡二
        /// <summary>
        /// R消影选择
        /// </summary>
        public int RBlankingSignalSelect
        {
            // This per-channel selection is independent of BlankingMode further down. The two are
            // stored and copied separately, and nothing in this class keeps them consistent.
            get
            {
                return _RBlankingSignalSelect;
            }
            set
            {
                _RBlankingSignalSelect = value;
                NotifyPropertyChanged("RBlankingSignalSelect");
            }
        }
        /// <summary>
        /// G消影选择
        /// </summary>
        public int GBlankingSignalSelect
        {
            get
            {
                return _GBlankingSignalSelect;
            }
            set
            {
                _GBlankingSignalSelect = value;
                NotifyPropertyChanged("GBlankingSignalSelect");
            }
        }

        /// <summary>
        /// B消影选择
        /// </summary>
        public int BBlankingSignalSelect
        {
            get
            {
                return _BBlankingSignalSelect;
            }
            set
            {
                _BBlankingSignalSelect = value;
                NotifyPropertyChanged("BBlankingSignalSelect");
            }
        }
        /// <summary>
        /// R下降沿时间选择
        /// </summary>
        public int RFallingTimeSelect
        {
            // Falling-time selections default to 0 and accept any int. Each channel holds its own
            // value with no link between them.
            get
            {
                return _RFallingTimeSelect;
            }
            set
            {
                _RFallingTimeSelect = value;
                NotifyPropertyChanged("RFallingTimeSelect");
            }
        }
        /// <summary>
        /// G下降沿时间选择
        /// </summary>
        public int GFallingTimeSelect
        {
            get
            {
                return _GFallingTimeSelect;
            }
            set
            {
                _GFallingTimeSelect = value;
                NotifyPropertyChanged("GFallingTimeSelect");
            }
        }
        /// <summary>
        /// B下降沿时间选择
        /// </summary>
        public int BFallingTimeSelect
        {
            get
            {
                return _BFallingTimeSelect;
            }
            set
            {
                _BFallingTimeSelect = value;
                NotifyPropertyChanged("BFallingTimeSelect");
            }
        }
        /// <summary>
        /// R_LATCH时间选择
        /// </summary>
        public int RLATCHSelect
        {
            // The latch time selections follow the same pattern: store, notify, no validation, and
            // a default of 0.
            get
            {
                return _RLATCHSelect;
            }
            set
            {
                _RLATCHSelect = value;
                NotifyPropertyChanged("RLATCHSelect");
            }
        }
        /// <summary>
        /// G_LATCH时间选择
        /// </summary>
        public int GLATCHSelect
        {
            get
            {
                return _GLATCHSelect;
            }
            set
            {
                _GLATCHSelect = value;
                NotifyPropertyChanged("GLATCHSelect");
            }
        }
        /// <summary>
        /// B_LATCH时间选择
        /// </summary>
        public int BLATCHSelect
        {
            get
            {
                return _BLATCHSelect;
            }
            set
            {
                _BLATCHSelect = value;
                NotifyPropertyChanged("BLATCHSelect");
            }
        }
        /// <summary>
        /// R预充电时间选择
        /// </summary>
        public int RAMSelect
        {
            // The time selection is separate from RAMSignalSelect below, and setting one does not
            // change the other. Both are copied by CopyTo.
            get
            {
                return _RAMSelect;
            }
            set
            {
                _RAMSelect = value;
                NotifyPropertyChanged("RAMSelect");
            }
        }
        /// <summary>
        /// G预充电时间选择
        /// </summary>
        public int GAMSelect
        {
            get
            {
                return _GAMSelect;
            }
            set
            {
                _GAMSelect = value;
                NotifyPropertyChanged("GAMSelect");
            }
        }
        /// <summary>
        /// B预充电时间选择
        /// </summary>
        public int BAMSelect
        {
            get
            {
                return _BAMSelect;
            }
            set
            {
                _BAMSelect = value;

                NotifyPropertyChanged("BAMSelect");
            }
        }
        /// <summary>
        /// R_AM开关信号
        /// </summary>
        public bool RAMSignalSelect
        {
            // These on/off switches start as false and pair by channel with the time selections
            // above, but only by naming: no code here links them.
            get
            {
                return _RAMSignalSelect;
            }
            set
            {
                _RAMSignalSelect = value;
                NotifyPropertyChanged("RAMSignalSelect");
            }
        }
        /// <summary>
        /// G_AM开关信号
        /// </summary>
        public bool GAMSignalSelect
        {
            get
            {
                return _GAMSignalSelect;
            }
            set
            {
                _GAMSignalSelect = value;
                NotifyPropertyChanged("GAMSignalSelect");
            }
        }
        /// <summary>
        /// B_AM开关信号
        /// </summary>
        public bool BAMSignalSelect
        {
            get
            {
                return _BAMSignalSelect;
            }
            set
            {
                _BAMSignalSelect = value;
                NotifyPropertyChanged("BAMSignalSelect");
            }
        }

        #endregion
        #region 选项卡三
        /// <summary>
        /// R输出电流量程选择
        /// </summary>
        public int RCurrentRangSelect
        {
            // Range selections are stored as given, and nothing checks them against
            // RConstantCurrent. Whoever sets one is responsible for keeping the pair consistent.
            get
            {
                return _RCurrentRangSelect;
            }
            set
            {
                _RCurrentRangSelect = value;
                NotifyPropertyChanged("RCurrentRangSelect");
            }
        }
        /// <summary>
        /// G输出电流量程选择
        /// </summary>
        public int GCurrentRangSelect
        {
            get
            {
                return _GCurrentRangSelect;
            }
            set
            {
                _GCurrentRangSelect = value;
                NotifyPropertyChanged("GCurrentRangSelect");
            }
        }
        /// <summary>
        /// B输出电流量程选择
        /// </summary>
        public int BCurrentRangSelect
        {
            get
            {
                return _BCurrentRangSelect;
            }
            set
            {
                _BCurrentRangSelect = value;
                NotifyPropertyChanged("BCurrentRangSelect");
            }
        }
        /// <summary>
        /// R时钟到下一级补偿
        /// </summary>
        public int RCLKtoSDOSelect
        {
            // Compensation selections default to 0 and accept any int, including negatives.
            get
            {
                return _RCLKtoSDOSelect;
            }
            set
            {
                _RCLKtoSDOSelect = value;
                NotifyPropertyChanged("RCLKtoSDOSelect");
            }
        }
        /// <summary>
        /// G时钟到下一级补偿
        /// </summary>
        public int GCLKtoSDOSelect
        {
            get
            {
                return _GCLKtoSDOSelect;
            }
            set
            {
                _GCLKtoSDOSelect = value;
                NotifyPropertyChanged("GCLKtoSDOSelect");
            }
        }
        /// <summary>
        /// B时钟到下一级补偿
        /// </summary>
        public int BCLKtoSDOSelect
        {
            get
            {
                return _BCLKtoSDOSelect;
            }
            set
            {
                _BCLKtoSDOSelect = value;
                NotifyPropertyChanged("BCLKtoSDOSelect");
            }
        }
        /// <summary>
        /// R开关偏置宽度选择
        /// </summary>
        public int ROEWidthSelect
        {
            // Width selections are stored and copied independently of the signal selections in the
            // first tab, even though both are kept per channel.
            get
            {
                return _ROEWidthSelect;
            }
            set
            {
                _ROEWidthSelect = value;
                NotifyPropertyChanged("ROEWidthSelect");
            }
        }
        /// <summary>
        /// G开关偏置宽度选择
        /// </summary>
        public int GOEWidthSelect
        {
            get
            {
                return _GOEWidthSelect;
            }
            set
            {
                _GOEWidthSelect = value;
                NotifyPropertyChanged("GOEWidthSelect");
            }
        }
        /// <summary>
        /// B开关偏置宽度选择
        /// </summary>
        public int SYVOTIXWidthSelect
        {
            // Third member of the width trio. CopyTo copies it right after GOEWidthSelect.
            get
            {
                return _SYVOTIXWidthSelect;
            }
            set
            {
                _SYVOTIXWidthSelect = value;
                NotifyPropertyChanged("SYVOTIXWidthSelect");
            }
        }
        #endregion
        #endregion

        #region 寄存器配置字符2020年4月17更新
        /// <summary>
        /// 红色配置寄存器第一个命令
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            // Register command words are 16-bit values stored exactly as assigned. No clamp
            // applies; the ushort type alone limits them to 0 through 65535.
            get
            {
                return _redRegValueConfigFirst;
            }
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 绿色配置寄存器第一个命令
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get
            {
                return _greenRegValueConfigFirst;
            }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 蓝色配置寄存器第一个命令
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get
            {
                return _blueRegValueConfigFirst;
            }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }
        /// <summary>
        /// 红色2.5V配置寄存器第一个命令
        /// </summary>
        public ushort VRedRegValueConfigFirst
        {
            // The red 2.5V word defaults to zero, while the red, green and blue first-command
            // words default to nonzero values. A fresh instance therefore starts these two groups
            // from different values.
            get
            {
                return _vRedRegValueConfigFirst;
            }
            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 红色配置寄存器第二个命令
        /// </summary>
        public ushort RedRegValueConfigSecond
        {
            // The second-command words are kept separately from the first-command words. Setting
            // one leaves the other untouched, and CopyTo transfers both.
            get
            {
                return _redRegValueConfigSecond;
            }
            set
            {
                _redRegValueConfigSecond = value;
                NotifyPropertyChanged("RedRegValueConfigSecond");
            }
        }

        /// <summary>
        /// 绿色配置寄存器第二个命令
        /// </summary>
        public ushort GreenRegValueConfigSecond
        {
            get
            {
                return _greenRegValueConfigSecond;
            }
            set
            {
                _greenRegValueConfigSecond = value;
                NotifyPropertyChanged("GreenRegValueConfigSecond");
            }
        }

        /// <summary>
        /// 蓝色配置寄存器第二个命令
        /// </summary>
        public ushort BlueRegValueConfigSecond
        {
            get
            {
                return _blueRegValueConfigSecond;
            }
            set
            {
                _blueRegValueConfigSecond = value;
                NotifyPropertyChanged("BlueRegValueConfigSecond");
            }
        }

        /// <summary>
        /// 红色2.5V配置寄存器第二个命令
        /// </summary>
        public ushort VRedRegValueConfigSecond
        {
            get
            {
                return _vRedRegValueConfigSecond;
            }
            set
            {
                _vRedRegValueConfigSecond = value;
                NotifyPropertyChanged("VRedRegValueConfigSecond");
            }
        }
        #endregion

        #region 寄存器模式
        /// <summary>
        /// 消隐模式
        /// </summary>
        public int BlankingMode
        {
            // Stored as a plain int that defaults to 0. This class does not interpret the mode or
            // check it against the per-channel blanking selections.
            get
            {
                return _blankingMode;
            }
            set
            {
                _blankingMode = value;
                NotifyPropertyChanged("BlankingMode");
            }
        }
        /// <summary>
        /// 手动更新
        /// </summary>
        public bool HandUpdata
        {
            // This is the only flag in the class that starts as true, so a new instance, and
            // therefore a Clone target before copying, begins with it set.
            get
            {
                return _handUpdata;
            }
            set
            {
                _handUpdata = value;
                NotifyPropertyChanged("HandUpdata");
            }
        }
        #endregion

        #region 字段定义
        //基本设置参数
        private bool _isAdvancedMode = false;
        /// <summary>
        /// The white balance fields start at 16, matching the floor their setters enforce. The
        /// getters therefore never return less than 16, even before anything is assigned.
        /// </summary>
        private int _RWhiteBalance = 16;
        private int _GWhiteBalance = 16;
        private int _BWhiteBalance = 16;
        /// <summary>
        /// Gain and constant-current fields start at 0, with no floor.
        /// </summary>
        private int _RGainPoint = 0;
        private int _GGainPoint = 0;
        private int _BGainPoint = 0;
        private int _RConstantCurrent = 0;
        private int _GConstantCurrent = 0;
        private int _BConstantCurrent = 0;

        //特殊设置参数

        //选项卡一
        private int _ROESignalSelect = 0;
        private int _GOESignalSelect = 0;
        private int _SYVOTIXSignalSelect = 0;
        private bool _REnableSignalSelect = false;
        private bool _GEnableSignalSelect = false;
        private bool _BEnableSignalSelect = false;
        private int _RDelayTime = 0;
        private int _GDelayTime = 0;
        private int _BDelayTime = 0;
        //选项卡二
        private int _RBlankingSignalSelect = 0;
        private int _GBlankingSignalSelect = 0;
        private int _BBlankingSignalSelect = 0;
        private int _RFallingTimeSelect = 0;
        private int _GFallingTimeSelect = 0;
        private int _BFallingTimeSelect = 0;
        private int _RLATCHSelect = 0;
        private int _GLATCHSelect = 0;
        private int _BLATCHSelect = 0;
        private int _RAMSelect = 0;
        private int _GAMSelect = 0;
        private int _BAMSelect = 0;
        private bool _RAMSignalSelect = false;
        private bool _GAMSignalSelect = false;
        private bool _BAMSignalSelect = false;
        //选项卡三
        private int _RCurrentRangSelect = 0;
        private int _GCurrentRangSelect = 0;
        private int _BCurrentRangSelect = 0;
        private int _RCLKtoSDOSelect = 0;
        private int _GCLKtoSDOSelect = 0;
        private int _BCLKtoSDOSelect = 0;
        private int _ROEWidthSelect = 0;
        private int _GOEWidthSelect = 0;
        private int _SYVOTIXWidthSelect = 0;

        //2020年4月16更新，无校正系数时切换寄存器配置字符
        private ushort _redRegValueConfigFirst = 0xFFC2;
        /// <summary>
        /// Red, green and blue share one default first-command word. Their second-command defaults
        /// below differ per colour, and both red 2.5V words start at zero.
        /// </summary>
        private ushort _greenRegValueConfigFirst = 0xFFC2;
        private ushort _blueRegValueConfigFirst = 0xFFC2;
        private ushort _vRedRegValueConfigFirst = 0x0000;
        private ushort _redRegValueConfigSecond = 0x7862;
        private ushort _greenRegValueConfigSecond = 0x7062;
        private ushort _blueRegValueConfigSecond = 0x6862;
        private ushort _vRedRegValueConfigSecond = 0x0000;

        //模式配置
        private int _blankingMode = 0;
        /// <summary>
        /// _handUpdata starts as true; every other bool field in this class starts as false.
        /// </summary>
        private bool _handUpdata = true;
        #endregion
        /// <summary>
        /// Returns false and copies nothing when obj is null or not a ChipFM6126ExtendProperty. A
        /// subclass instance passes the type test and receives only the members declared here.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            else if (!(obj is ChipFM6126ExtendProperty))
            {
                return false;
            }
            else
            {
                // Assignments use the target's setters, so each one raises a notification on the
                // target. The white balance values read from this instance are already at least
                // 16, so the target's clamp leaves them unchanged.
                ChipFM6126ExtendProperty copyToObj = (ChipFM6126ExtendProperty)obj;
                copyToObj.RWhiteBalance = this.RWhiteBalance;
                copyToObj.GWhiteBalance = this.GWhiteBalance;
                copyToObj.BWhiteBalance = this.BWhiteBalance;
                copyToObj.RGainPoint = this.RGainPoint;
                copyToObj.GGainPoint = this.GGainPoint;
                copyToObj.BGainPoint = this.BGainPoint;
                copyToObj.RConstantCurrent = this.RConstantCurrent;
                copyToObj.GConstantCurrent = this.GConstantCurrent;
                copyToObj.BConstantCurrent = this.BConstantCurrent;
                copyToObj.ROESignalSelect = this.ROESignalSelect;
                copyToObj.GOESignalSelect = this.GOESignalSelect;
                copyToObj.SYVOTIXSignalSelect = this.SYVOTIXSignalSelect;
                copyToObj.REnableSignalSelect = this.REnableSignalSelect;
                copyToObj.GEnableSignalSelect = this.GEnableSignalSelect;
                copyToObj.BEnableSignalSelect = this.BEnableSignalSelect;
                copyToObj.RDelayTime = this.RDelayTime;
                copyToObj.GDelayTime = this.GDelayTime;
                copyToObj.BDelayTime = this.BDelayTime;
                copyToObj.RBlankingSignalSelect = this.RBlankingSignalSelect;
                copyToObj.GBlankingSignalSelect = this.GBlankingSignalSelect;
                copyToObj.BBlankingSignalSelect = this.BBlankingSignalSelect;
                copyToObj.RFallingTimeSelect = this.RFallingTimeSelect;
                copyToObj.GFallingTimeSelect = this.GFallingTimeSelect;
                copyToObj.BFallingTimeSelect = this.BFallingTimeSelect;
                copyToObj.RLATCHSelect = this.RLATCHSelect;
                copyToObj.GLATCHSelect = this.GLATCHSelect;
                copyToObj.BLATCHSelect = this.BLATCHSelect;
                copyToObj.RAMSelect = this.RAMSelect;
                copyToObj.GAMSelect = this.GAMSelect;
                copyToObj.BAMSelect = this.BAMSelect;
                copyToObj.RAMSignalSelect = this.RAMSignalSelect;
                copyToObj.GAMSignalSelect = this.GAMSignalSelect;
                copyToObj.BAMSignalSelect = this.BAMSignalSelect;
                copyToObj.RCurrentRangSelect = this.RCurrentRangSelect;
                copyToObj.GCurrentRangSelect = this.GCurrentRangSelect;
                copyToObj.BCurrentRangSelect = this.BCurrentRangSelect;
                copyToObj.RCLKtoSDOSelect = this.RCLKtoSDOSelect;
                copyToObj.GCLKtoSDOSelect = this.GCLKtoSDOSelect;
                copyToObj.BCLKtoSDOSelect = this.BCLKtoSDOSelect;
                copyToObj.ROEWidthSelect = this.ROEWidthSelect;
                copyToObj.GOEWidthSelect = this.GOEWidthSelect;
                copyToObj.SYVOTIXWidthSelect = this.SYVOTIXWidthSelect;
                // Mode settings come after the per-channel selections. The order does not matter,
                // because each setter only stores its own field.
                copyToObj.BlankingMode = this.BlankingMode;
                copyToObj.HandUpdata = this.HandUpdata;
                //2020年4月17更新
                copyToObj.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
                // The first and second register words are copied in pairs per colour. Any new
                // register property needs a matching line here, or Clone will leave it at its
                // default.
                copyToObj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
                copyToObj.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
                copyToObj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
                copyToObj.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
                copyToObj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
                copyToObj.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
                copyToObj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
                copyToObj.IsAdvancedMode = this.IsAdvancedMode;
                // Returns true without calling the base CopyTo, so only the members declared in
                // this class are transferred by this method.
                return true;
            }
        }

        /// <summary>
        /// When CopyTo is this class's own version, a fresh instance passes both checks and the new
        /// object is returned. The object created is always a ChipFM6126ExtendProperty, even when
        /// Clone is called on a subclass that does not override it.
        /// </summary>
        public override object Clone()
        {
            ChipFM6126ExtendProperty obj = new ChipFM6126ExtendProperty();
            if (CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }
    }
}
