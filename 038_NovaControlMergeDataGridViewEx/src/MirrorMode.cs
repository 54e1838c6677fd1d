namespace Nova.Control.MergeDataGridViewEx
{
    /// <summary>
    /// One grid row: network port name, receiving card number, card port, mirror mode and the two
    /// check states shown in columns 1 and 2.
    /// </summary>
    public class MirrorMode
    {
        /// <summary>
        /// 网口名
        /// </summary>
        private string _comName = string.Empty;

        /// <summary>
        /// 接收卡号
        /// </summary>
        private int _send = 0;

        /// <summary>
        /// 接收卡的端口
        /// </summary>
        private int _port = 0;

        /// <summary>
        /// 显示状态
        /// </summary>
        private SourceSelectMirrorMode _mirrorMod;

        /// <summary>
        /// Gets or sets the com name.
        /// </summary>
        /// <value>
        /// The name of the com.
        /// </value>
        public string ComName { get => _comName; set => _comName = value; }

        /// <summary>
        /// Gets or sets the send.
        /// </summary>
        /// <value>
        /// The send.
        /// </value>
        public int Send { get => _send; set => _send = value; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        public int Port { get => _port; set => _port = value; }

        /// <summary>
        /// Gets or sets the mirror information.
        /// </summary>
        /// <value>
        /// The mirror information.
        /// </value>
        public SourceSelectMirrorMode MirrorInfo { get => _mirrorMod; set => _mirrorMod = value; }

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool _sendIsCheck = false;

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool _portIsCheck = false;

        #region 是否选中
        /// <summary>
        /// Gets or sets a value indicating whether [send is check].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [send is check]; otherwise, <c>false</c>.
        /// </value>
        public bool SendIsCheck { get => _sendIsCheck; set => _sendIsCheck = value; }

        /// <summary>
        /// Gets or sets a value indicating whether [port is check].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [port is check]; otherwise, <c>false</c>.
        /// </value>
        public bool PortIsCheck { get => _portIsCheck; set => _portIsCheck = value; }
        #endregion
    }
}
