/*
 * Defines two read-only event-argument classes for reading one smart module's parameters. The
 * first carries what is needed to start a read: the communication port, the sender card index, the
 * port index and the module index, plus the handler to call when the request package completes.
 * The second carries the outcome back: a success flag, the request package, optional module
 * properties and up to six Gamma tables. Each table is exposed only as a fresh copy. All values
 * are fixed by the constructors, and neither class has setters.
 */
using System;
using System.Timers;
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using Nova.IO.Port;


namespace SyveTra.GigabitSystem.Common
{
    #region LCTExtension
    /// <summary>
    /// 开始读取单个智能模组设置参数
    /// </summary>
    public class BeginReadScanBoardParametersArgs : EventArgs
    {
        private string _commPort = "";
        /// <summary>
        /// 通讯端口
        /// </summary>
        public string CommPort
        {
            get
            {
                return _commPort;
            }
        }

        private byte _senderIndex = 0;
        /// <summary>
        /// 智能模组所在发送卡序号
        /// </summary>
        public byte SenderIndex
        {
            get
            {
                return _senderIndex;
            }
        }

        private byte _portIndex = 0;
        /// <summary>
        /// 智能模组所在端口号
        /// </summary>
        public byte PortIndex
        {
            get
            {
                return _portIndex;
            }
        }

        private ushort _scanBoardIndex = 0;
        /// <summary>
        /// 智能模组序号
        /// </summary>
        public ushort ScanBoardIndex
        {
            get
            {
                return _scanBoardIndex;
            }
        }

        /// <summary>
        /// Held for whoever handles the begin-read request to call when that module's request
        /// package completes; this class never invokes it.
        /// </summary>
        private CompletePackageRequestEventHandler _readOneScanBoardCompleteEvent = null;
        /// <summary>
        /// 读取一个智能模组参数请求完成事件
        /// </summary>
        public CompletePackageRequestEventHandler ReadOneScanBoardCompleteEvent
        {
            get
            {
                return _readOneScanBoardCompleteEvent;
            }
        }

        public BeginReadScanBoardParametersArgs(string commPort, byte senderIndex, byte portIndex, ushort scanBoardIndex, CompletePackageRequestEventHandler readOneScanBoardCompleteEvent)
        {
            // Values are stored exactly as passed, with no checks, so a null port string or
            // handler reaches the consumer unchanged.
            _commPort = commPort;
            _senderIndex = senderIndex;
            _portIndex = portIndex;
            _scanBoardIndex = scanBoardIndex;
            _readOneScanBoardCompleteEvent = readOneScanBoardCompleteEvent;
        }
    }

    /// <summary>
    /// 读取单个智能模组参数请求完成事件参数
    /// </summary>
    public class ReadScanBoardParametersCompleteArgs : EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReadScanBoardParametersCompleteArgs(bool bReadSuccess, PackageBase request, byte[] gammaTable)
        {
            // Only the first table is replaced here. The green, blue and extended tables keep
            // their zero-filled 512-byte defaults, and the module properties stay unset.
            _isReadSuccess = bReadSuccess;
            _request = request;
            _gammaTable = gammaTable;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReadScanBoardParametersCompleteArgs(bool bReadSuccess, PackageBase request, byte[] gammaTable, byte[] greenGammaTable, byte[] blueGammaTable)
        {
            // Sets the three main colour tables. The extended tables keep their zero-filled
            // defaults, and the module properties stay unset.
            _isReadSuccess = bReadSuccess;
            _request = request;
            _gammaTable = gammaTable;
            _greenGammaTable = greenGammaTable;
            _blueGammaTable = blueGammaTable;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReadScanBoardParametersCompleteArgs(bool bReadSuccess, PackageBase request, ScanBoardProperty scanBdProp, byte[] gammaTable, byte[] greenGammaTable, byte[] blueGammaTable, byte[] extendGammaTable, byte[] extendGreenGammaTable, byte[] extendBlueGammaTable)
        {
            // This is the only overload that supplies the module properties and the three extended
            // tables.
            _isReadSuccess = bReadSuccess;
            _request = request;
            _gammaTable = gammaTable;
            _greenGammaTable = greenGammaTable;
            _blueGammaTable = blueGammaTable;
            _scanBoardProp = scanBdProp;
            _extendGammaTable = extendGammaTable;
            _extendGreenGammaTable = extendGreenGammaTable;
            _extendBlueGammaTable = extendBlueGammaTable;
        }

        private PackageBase _request = null;
        /// <summary>
        /// 请求包
        /// </summary>
        public PackageBase Request
        {
            get
            {
                return _request;
            }
        }

        private ScanBoardProperty _scanBoardProp;
        /// <summary>
        /// 模组参数
        /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            get
            {
                return _scanBoardProp;
            }
        }

        /// <summary>
        /// 512 bytes hold 256 entries of 16 bits, each split into a high and a low byte. A
        /// constructor argument replaces this default array outright, so the stored length is
        /// whatever the caller passed.
        /// </summary>
        private byte[] _gammaTable = new byte[512];   //红:16bit, 分高低8bit
        /// <summary>
        /// 读取到的Gamma表
        /// </summary>
        public byte[] GammaTable
        {
            get
            {
                // Returns a clone, so callers cannot change the stored table through the result.
                // Each access allocates a new array, and a null table given to a constructor makes
                // this getter throw NullReferenceException.
                return (byte[])_gammaTable.Clone();
            }
        }

        private byte[] _greenGammaTable = new byte[512];
        public byte[] GreenGammaTable
        {
            get
            {
                return (byte[])_greenGammaTable.Clone();
            }
        }

        private byte[] _blueGammaTable = new byte[512];
        public byte[] BlueGammaTable
        {
            get
            {
                return (byte[])_blueGammaTable.Clone();
            }
        }

        private byte[] _extendGammaTable = new byte[512];
        public byte[] ExtendGammaTable
        {
            get
            {
                // Like every table getter here, this copies on each read. Cache the result when it
                // is indexed repeatedly.
                return (byte[])_extendGammaTable.Clone();
            }
        }

        private byte[] _extendGreenGammaTable = new byte[512]; 
        public byte[] ExtendGreenGammaTable
        {
            get
            {
                return (byte[])_extendGreenGammaTable.Clone();
            }
        }

        private byte[] _extendBlueGammaTable = new byte[512];
        public byte[] ExtendBlueGammaTable
        {
            get
            {
                return (byte[])_extendBlueGammaTable.Clone();
            }
        }

        /// <summary>
        /// The false default never survives, because each constructor overwrites it with the
        /// caller's flag.
        /// </summary>
        private bool _isReadSuccess = false;
        /// <summary>
        /// 是否读取成功
        /// </summary>
        public bool IsReadSuccess
        {
            get
            {
                return _isReadSuccess;
            }
        }
    }

    #endregion
}
