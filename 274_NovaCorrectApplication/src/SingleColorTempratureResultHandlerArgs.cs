using System;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 单色校正色温点击完成EventArgs
    /// </summary>
    public class SingleColorTempratureResultHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// Defaults to false until a handler sets it.
        /// </summary>
        private bool _isProper;
        private DisplayColorType _colorType;

        /// <summary>
        /// 色温点击完成OnCaptueImageFinish方法用到的EventArgs
        /// </summary>
        /// <param name="colotype">显示颜色类型</param>
        public SingleColorTempratureResultHandlerArgs(DisplayColorType colotype)
        {
            _colorType = colotype;
        }
        /// <summary>
        /// Starts at 0 and can be changed after construction.
        /// </summary>
        private int _result = 0;
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// 此“色温校正”按钮的控制属性，“true”表示完全显示，“false表示不显示
        /// </summary>
        public bool IsProper
        {
            get { return _isProper; }
            set { _isProper = value; }
        }
        /// <summary>
        /// 显示颜色类型
        /// </summary>
        public DisplayColorType ColorType
        {
            get { return _colorType; }
            set { _colorType = value; }
        }
    }
}
