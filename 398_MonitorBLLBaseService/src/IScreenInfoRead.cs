using Monitor.BLL.Common;
using System;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 读取屏信息
    /// </summary>
    public interface IScreenInfoRead
    {
        /// <summary>
        /// 读取当前
        /// </summary>
        void ReadALLScreen();

        /// <summary>
        /// 完成
        /// </summary>
        event EventHandler<ScreenReadStateEventArgs> OnScreenReadComplate;
        /// <summary>
        /// 启动
        /// </summary>
        event EventHandler<ScreenReadStateEventArgs> OnScreenReadStart;
    }
}
