using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 获取发送卡信息接口
    /// </summary>
    public interface ISenderInfoGet
    {
        /// <summary>
        /// 获取监控数据集合
        /// </summary>
        /// <returns></returns>
        List<SenderMonitor> GetSenderMonitors();

        /// <summary>
        /// 获取单个发送卡
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        SenderMonitor GetSenderMonitor(SenderAddress address);

        /// <summary>
        /// 获取发送卡物理信息
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        SenderBaseInfo GetSenderBaseInfo(SenderAddress address);

        /// <summary>
        /// 获取读到发送卡数量
        /// </summary>
        /// <returns></returns>
        int GetSenderCount();

        /// <summary>
        /// 设置获取转接盒信息的方法
        /// </summary>
        /// <param name="GetRudes"></param>
        void SetSystemRudeGet(Func<string, SystemRudeInfo> GetRudes);


        /// <summary>
        /// Raised when a sending card changes between online and offline.
        /// </summary>
        event EventHandler<SenderOnLineEventArgs> OnSenderOnLine;
        /// <summary>
        /// Uses the same argument type as the online event, so handlers are told the direction only
        /// by which event fired.
        /// </summary>
        event EventHandler<SenderOnLineEventArgs> OnSenderOffLine;

        /// <summary>
        /// 几个发送卡状态读取完成
        /// </summary>
        event EventHandler OnSenderReadComplate;
    }
}
