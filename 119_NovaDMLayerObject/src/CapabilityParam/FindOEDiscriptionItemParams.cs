namespace Nova.DMLayer.Object.CapabilityParam
{ 
    /// <summary>
    /// 用于查找 OEDiscriptionItem 的参数
    /// </summary>
    public class FindOEDiscriptionItemParams
    {
        /// <summary>
        /// 灰度实现方式
        /// </summary>
        public GrayRealizeType GrayRealize
        {
            get { return _grayRealizeType; }
        }
        private GrayRealizeType _grayRealizeType = GrayRealizeType.BalanceMode;
        /// <summary>
        /// ShowCtrl1 灰度位宽
        /// </summary>
        public byte GrayBit
        {
            get { return _grayBit; }
        }
        private byte _grayBit = 0;

        /// <summary>
        /// ShowCtrl0 灰度优化
        /// </summary>
        public GrayModeType GrayMode
        {
            get { return _grayMode; }
        }
        private GrayModeType _grayMode = GrayModeType.NormalLight;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="grayRealizeType"></param>
        /// <param name="grayBit"></param>
        /// <param name="grayMode"></param>
        public FindOEDiscriptionItemParams(GrayRealizeType grayRealizeType, byte grayBit, GrayModeType grayMode)
        {
            // The three values are fixed here with no range check. The properties have no setters,
            // so they cannot change afterwards.
            _grayRealizeType = grayRealizeType;
            _grayMode = grayMode;
            _grayBit = grayBit;            
        }
    }
}
