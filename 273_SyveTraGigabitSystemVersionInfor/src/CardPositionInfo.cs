namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// Identifies where a version is read from; which index fields matter depends on ReadType.
    /// </summary>
    public class CardPositionInfo
    {
        #region 变量

        /// <summary>
        /// 发送卡所在的端口号，VersionType为PN_3DMcu,RN_3DFpga时用。
        /// </summary>
        public int SenderCardIndex
        {
            get { return _senderCardIndex; }
            set { _senderCardIndex = value; }
        }

        /// <summary>
        /// 发送卡所在的端口号，VersionType为PN_3DMcu,RN_3DFpga时用。
        /// </summary>
        private int _senderCardIndex = -1;

        /// <summary>
        /// 网口号，VersionType为SenderMCU,SenderFpga,ModuleMcu,3DFpga时用
        /// </summary>
        public int PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }

        /// <summary>
        /// 网口号，VersionType为SenderMCU,SenderFpga,ModuleMcu,3DFpga时用
        /// </summary>
        private int _portIndex = -1;

        /// <summary>
        /// 通过端口索引，接收卡号或发送卡索引 VersionType为SenderMCU,SenderFpga没有用，ModuleMcu传接收卡索引，3DFpga传的是发送卡索引
        /// </summary>
        public int ConnectIndex
        {
            get { return _connectIndex; }
            set { _connectIndex = value; }
        }

        /// <summary>
        /// 通过端口索引，接收卡号或发送卡索引 VersionType为SenderMCU,SenderFpga没有用，ModuleMcu传接收卡索引，3DFpga传的是发送卡索引
        /// </summary>
        private int _connectIndex = -1;

        /// <summary>
        /// 版本类型
        /// </summary>
        public ReadProgramType ReadType
        {
            get { return _readType; }
            set { _readType = value; }
        }

        /// <summary>
        /// 版本类型
        /// </summary>
        private ReadProgramType _readType = ReadProgramType.SenderMcu;

        /// <summary>
        /// 是否读取成功
        /// </summary>
        public bool IsReadSuccess
        {
            get { return _isReadSuccess; }
            set { _isReadSuccess = value; }
        }

        /// <summary>
        /// Starts false so a position counts as unread until a result is recorded.
        /// </summary>
        private bool _isReadSuccess = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="readType"> </param>
        /// <param name="senderCardIndex"> </param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="isReadSuccess"></param>
        public CardPositionInfo(ReadProgramType readType, int senderCardIndex, int portIndex, int connectIndex,
                                bool isReadSuccess)
        {
            _senderCardIndex = senderCardIndex;
            _connectIndex = connectIndex;
            _portIndex = portIndex;
            _readType = readType;
            this._isReadSuccess = isReadSuccess;
        }

        #endregion

        /// <summary>
        /// 版本类型集合
        /// </summary>
        public enum ReadProgramType
        {
            /// <summary>
            /// 发送卡MCU版本信息
            /// </summary>
            SenderMcu = 0,

            /// <summary>
            /// 发送卡FPGA版本信息
            /// </summary>
            SenderFpga = 1,

            /// <summary>
            /// 智能模组MCU版本信息
            /// </summary>
            ScannerMcu = 2,

            /// <summary>
            /// 智能模组FPGA版本信息
            /// </summary>
            ScannerFpga = 3,

            /// <summary>
            /// 智能模组MCU版本信息
            /// </summary>
            ModuleMcu = 4,

            /// <summary>
            /// 3D发送卡FPGA版本信息
            /// </summary>
            Sender3DFpga = 5,

            /// <summary>
            /// 3D发送卡MCU版本信息
            /// </summary>
            Sender3DMcu = 6,
        }
    }
}
