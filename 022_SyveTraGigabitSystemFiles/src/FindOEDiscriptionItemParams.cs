using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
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
        private GrayRealizeType _grayRealizeType = GrayRealizeType.Traditional;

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
        private GrayModeType _grayMode = GrayModeType.Normallight;

        public FindOEDiscriptionItemParams(GrayRealizeType grayRealizeType, byte grayBit, GrayModeType grayMode)
        {
            _grayRealizeType = grayRealizeType;
            _grayMode = grayMode;
            _grayBit = grayBit;
        }
    }
}
