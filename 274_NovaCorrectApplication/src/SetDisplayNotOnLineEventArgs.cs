using System;

namespace Nova.Correct.Application
{
    /// <summary>
    ///  设置不上线接口
    /// </summary>
    public class SetDisplayNotOnLineEventArgs : EventArgs
    {
        /// <summary>
        /// 判断设置不上线是否成功
        /// </summary>
        private bool _isSetDisplayOk = false;

        /// <summary>
        /// 判断设置不上线是否成功
        /// </summary>
        public bool IsSetDisplayOk
        {
            set
            {
                _isSetDisplayOk = value;
            }
            get
            {
                return _isSetDisplayOk;
            }
        }

        /// <summary>
        /// 当前intest颜色
        /// </summary>
        Nova.Correct.Base.LEDColorType _currectLedColorType;

        /// <summary>
        /// 当前intest颜色
        /// </summary>
        public Nova.Correct.Base.LEDColorType CurrectLedColorType
        {
            get { return _currectLedColorType; }
            set { _currectLedColorType = value; }
        }

        /// <summary>
        /// 亮度
        /// </summary>
        private int _bright;

        /// <summary>
        /// 亮度
        /// </summary>
        public int Bright
        {
            get { return _bright; }
            set { _bright = value; }
        }


        /// <summary>
        /// 不在线设置信息
        /// </summary>
        private LedZoneInfo _currentCorrectInfo;

        /// <summary>
        /// 不在线设置信息
        /// </summary>
        public LedZoneInfo CurrentCorrectInfo
        {
            get { return _currentCorrectInfo; }
            set { _currentCorrectInfo = value; }
        }
    }
}
