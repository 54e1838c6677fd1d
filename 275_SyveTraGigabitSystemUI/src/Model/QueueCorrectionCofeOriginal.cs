/*
 * Describes one queued correction-coefficient write for a unit board: the target serial port,
 * controller card, port and group addresses, a byte offset counted from 0, the raw coefficient
 * bytes with their grid width and height, an optional selected rectangle inside the board, the
 * bytes per point, two last-package flags and a free-text note. Properties pass straight to their
 * fields with no validation. Width and Height start at 32 and Notes starts empty; the full
 * constructor sets every field except Notes.
 */
using System.Drawing;

namespace SyveTra.GigabitSystem.UI.Model
{
    /// <summary>
    /// 单元板灯点信息
    /// </summary>
    public partial class QueueCorrectionCofeOriginal
    {
        /// <summary>
        /// 串口
        /// </summary>
        private string _commPort = string.Empty;
        /// <summary>
        /// 控制器卡地址
        /// </summary>
        private byte _senderIndex;
        /// <summary>
        /// 端口地址号
        /// </summary>
        private byte _portIndex;
        /// <summary>
        /// 组地址号
        /// </summary>
        private ushort _connectIndex;
        /// <summary>
        /// 字节操作数，从0开始
        /// </summary>
        private int _scanBoardAddr;
        /// <summary>
        /// 系数数组
        /// </summary>
        private byte[] _coef;
        /// <summary>
        /// 系数宽度
        /// </summary>
        private ushort _width = 32;
        /// <summary>
        /// 系数高度
        /// </summary>
        private ushort _height = 32;
        /// <summary>
        /// 单元板内选区,如果整个单元板则为0，否则如【x:0,y:0,width:2,height:3】
        /// </summary>
        private Rectangle _selectedRectInScanBd;

        /// <summary>
        /// 单点的字节数
        /// </summary>
        private int _singlePointByteLength;
        /// <summary>
        /// 整个请求包队列是否为最后一个组包
        /// </summary>
        private bool _isLastPackage = false;
        /// <summary>
        /// 是否为最后一个组包
        /// </summary>
        private bool _isGroupLastPackage = false;
        /// <summary>
        /// 备注
        /// </summary>
        private string _notes = string.Empty;

        /// <summary>
        /// 串口
        /// </summary>
        public string CommPort
        {
            get { return _commPort; }
            set { _commPort = value; }
        }
        /// <summary>
        /// 控制器卡地址
        /// </summary>
        public byte SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }
        /// <summary>
        /// 端口地址号
        /// </summary>
        public byte PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }
        /// <summary>
        /// 组地址号
        /// </summary>
        public ushort ConnectIndex
        {
            get { return _connectIndex; }
            set { _connectIndex = value; }
        }
        /// <summary>
        /// 字节操作数，从0开始
        /// </summary>
        public int ScanBoardAddr
        {
            // Counted from 0; it is an int while the three address fields are byte or ushort, and
            // no range is checked.
            get { return _scanBoardAddr; }
            set { _scanBoardAddr = value; }
        }
        /// <summary>
        /// 系数数组
        /// </summary>
        public byte[] Coef
        {
            // Null after the parameterless constructor; nothing ties its Length to Width, Height
            // or SinglePointByteLength.
            get { return _coef; }
            set { _coef = value; }
        }

        /// <summary>
        /// 系数宽度
        /// </summary>
        public ushort Width
        {
            // Stays at 32 unless the full constructor or this setter changes it; Height behaves
            // the same way.
            get { return _width; }
            set { _width = value; }
        }
        /// <summary>
        /// 系数高度
        /// </summary>
        public ushort Height
        {
            get { return _height; }
            set { _height = value; }
        }
        /// <summary>
        /// 单元板内选区,如果整个单元板则为0，否则如【x:0,y:0,width:2,height:3】
        /// </summary>
        public Rectangle SelectedRectInScanBd
        {
            // An unset Rectangle has X, Y, Width and Height of 0, which the field comment treats
            // as the whole board; a value such as X 0, Y 0, Width 2, Height 3 selects a block
            // inside it.
            get { return _selectedRectInScanBd; }
            set { _selectedRectInScanBd = value; }
        }

        /// <summary>
        /// 每个点的字节长度
        /// </summary>
        public int SinglePointByteLength
        {
            // Defaults to 0 and is set only by the full constructor or this setter.
            get { return _singlePointByteLength; }
            set { _singlePointByteLength = value; }
        }


        /// <summary>
        /// 整个请求包队列是否为最后一个组包（所有组包发送完成）
        /// </summary>
        public bool IsLastPackage
        {
            get { return _isLastPackage; }
            set { _isLastPackage = value; }
        }

        /// <summary>
        /// 组包队列是否为该组请求包的最后一个组包（该组请求包发送完成）
        /// </summary>
        public bool IsGroupLastPackage
        {
            get { return _isGroupLastPackage; }
            set { _isGroupLastPackage = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Notes { get => _notes; set => _notes = value; }

        /// <summary>
        /// Leaves Coef null, the addresses and offset at 0, the rectangle empty, both flags false
        /// and the size at 32 by 32.
        /// </summary>
        public QueueCorrectionCofeOriginal()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public QueueCorrectionCofeOriginal(string commPort, byte senderIndex, byte portIndex, ushort connectIndex, int scanBoardAddr, byte[] coef, ushort width, ushort height, Rectangle selectedRectInScanBd, int singlePointByteLength, bool isGroupLastPackage, bool isLastPackage)
        {
            _commPort = commPort;
            _senderIndex = senderIndex;
            _portIndex = portIndex;
            _connectIndex = connectIndex;
            _scanBoardAddr = scanBoardAddr;
            _coef = coef;
            _width = width;
            _height = height;
            _selectedRectInScanBd = selectedRectInScanBd;
            _singlePointByteLength = singlePointByteLength;
            // isGroupLastPackage comes before isLastPackage in the parameter list; both are bool,
            // so swapped positional arguments still compile. Notes is not a parameter and keeps
            // its empty default.
            _isLastPackage = isLastPackage;
            _isGroupLastPackage = isGroupLastPackage;
        }
    }
}
