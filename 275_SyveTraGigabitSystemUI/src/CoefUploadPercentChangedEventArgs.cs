using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系数上传百分比改变的事件参数类。
    /// </summary>
    public class CoefUploadPercentChangedEventArgs : EventArgs
    {
        private int _curPercent = 0;

        /// <summary>
        /// 当前百分比属性
        /// </summary>
        public int CurPercent
        {
            get { return _curPercent; }
        }

        /// <summary>
        /// 初始化 <see cref="CoefUploadPercentChangedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="curPercent">当前百分比。</param>
        public CoefUploadPercentChangedEventArgs(int curPercent)
        {
            // Stored as passed with no clamping, so handlers must not assume the value lies within
            // 0 to 100.
            _curPercent = curPercent;
        }
    }
}
