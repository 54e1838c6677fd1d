using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 获取校正系数时的进度改变参数
    /// </summary>
    public class CoefGetPercentChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 当前进度
        /// </summary>
        public int CurPercent
        {
            get { return _curPercent; }
        }

        /// <summary>
        /// Stores whatever value is passed in. Nothing clamps it to 0..100.
        /// </summary>
        private int _curPercent = 0;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="curPercent"></param>
        public CoefGetPercentChangedEventArgs(int curPercent)
        {
            // The value is taken as given. Negative or over-100 values reach subscribers
            // unchanged.
            _curPercent = curPercent;
        }
    }

    /// <summary>
    /// 获取校正系数时的进度信息参数
    /// </summary>
    public class CoefGetProcessingInfoEventArgs : EventArgs
    {
        /// <summary>
        /// readonly, so the message is fixed for the lifetime of the event args. A null message is
        /// passed through.
        /// </summary>
        private readonly string _infoMsg;

        /// <summary>
        /// 进度信息
        /// </summary>
        public string InfoMsg
        {
            get { return _infoMsg; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="infoMsg"></param>
        public CoefGetProcessingInfoEventArgs(string infoMsg)
        {
            _infoMsg = infoMsg;
        }
    }

    /// <summary>
    /// 校正系数类型上传时的进度信息参数
    /// </summary>
    public class CoefTypeProcessingInfoEventArgs : EventArgs
    {
        /// <summary>
        /// Same shape as CoefGetProcessingInfoEventArgs, but raised for coefficient type uploads.
        /// </summary>
        private readonly string _infoMsg;

        /// <summary>
        /// 进度信息
        /// </summary>
        public string InfoMsg
        {
            get { return _infoMsg; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="infoMsg"></param>
        public CoefTypeProcessingInfoEventArgs(string infoMsg)
        {
            _infoMsg = infoMsg;
        }
    }
}
