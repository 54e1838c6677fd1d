/*
 * Holds one queued protocol send item: the serial port name, the controller card, port and group
 * addresses, the already split protocol packets, the largest split count for one request, and two
 * flags for the last group packet and the last request. Every property reads and writes its
 * backing field directly with no checks, so the values are only as consistent as the code that
 * builds the item.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.Model
{
    /// <summary>
    /// 协议包队列项
    /// </summary>
    public class QueueAgreement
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
        /// 分包好的协议包
        /// </summary>
        private List<byte[]> _agreementPackage;

        /// <summary>
        /// 一个请求包中的最大分包数量
        /// </summary>
        private int _subcontractNumberMax = 0;

        /// <summary>
        /// 是否为最后一个组包
        /// </summary>
        private bool _isGroupLastPackage = false;

        /// <summary>
        /// 是否为最后一个请求
        /// </summary>
        private bool _isLastPackage = false;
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
        /// 分包好的协议包
        /// </summary>
        public List<byte[]> AgreementPackage
        {
            // Null after the parameterless constructor, so assign it before reading or iterating
            // it.
            get { return _agreementPackage; }
            set { _agreementPackage = value; }
        }
        /// <summary>
        /// 一个请求包中的最大分包数量
        /// </summary>
        public int SubcontractNumberMax
        {
            // Defaults to 0 and is stored apart from AgreementPackage; nothing here compares it
            // with the list's Count.
            get { return _subcontractNumberMax; }
            set { _subcontractNumberMax = value; }
        }
        /// <summary>
        /// 是否为最后一个组包
        /// </summary>
        public bool IsGroupLastPackage
        {
            // The two flags are separate fields; setting one never changes the other.
            get { return _isGroupLastPackage; }
            set { _isGroupLastPackage = value; }
        }

        /// <summary>
        /// 是否为最后一个请求
        /// </summary>
        public bool IsLastPackage
        {
            get { return _isLastPackage; }
            set { _isLastPackage = value; }
        }
        /// <summary>
        /// Leaves CommPort empty, the three addresses at 0, AgreementPackage null and both flags
        /// false, to be filled through the property setters.
        /// </summary>
        public QueueAgreement()
        {
        }

        /// <summary>
        /// 构造函数【协议下发，带包体，带标识数量】
        /// </summary>
        public QueueAgreement(string commPort, byte senderIndex, byte portIndex, ushort connectIndex, List<byte[]> agreementPackage, int subcontractNumberMax, bool isGroupLastPackage, bool isLastPackage)
        {
            _commPort = commPort;
            _senderIndex = senderIndex;
            _portIndex = portIndex;
            _connectIndex = connectIndex;
            _isLastPackage = isLastPackage;
            // Stores the caller's list reference itself, so later changes to that list are seen
            // through AgreementPackage.
            _agreementPackage = agreementPackage;
            // isGroupLastPackage and isLastPackage are adjacent bool parameters, so passing them
            // in swapped order still compiles.
            _isGroupLastPackage = isGroupLastPackage;
            _subcontractNumberMax = subcontractNumberMax;
        }
    }
}
