using System;

namespace Nova.Control.ScreenViewLib
{
    /// <summary>
    /// 区域被选中变化事件参数类
    /// </summary>
    public class RegionInfo : System.EventArgs
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="startCI">起始列</param>
        /// <param name="stopCI">截止列</param>
        /// <param name="startRI">起始行</param>
        /// <param name="stopRI">截止行</param>
        public RegionInfo(int startCI, int stopCI, int startRI, int stopRI)
        {
            this._startCI = startCI;
            this._stopCI = stopCI;
            this._startRI = startRI;
            this._stopRI = stopRI;
        }

        private int _startCI = -1;

        /// <summary>
        /// 起始列
        /// </summary>
        public int StartColumnIndex
        {
            get { return _startCI; }
        }

        private int _stopCI = -1;

        /// <summary>
        /// 截止列
        /// </summary>
        public int StopColumnIndex
        {
            get { return _stopCI; }
        }

        private int _startRI = -1;

        /// <summary>
        /// 起始行
        /// </summary>
        public int StartRowIndex
        {
            get { return _startRI; }
        }

        private int _stopRI = -1;

        /// <summary>
        /// 截止行
        /// </summary>
        public int StopRowIndex
        {
            get { return _stopRI; }
        }
    }
}
