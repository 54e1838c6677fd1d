using System;
using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 发送卡读取接口，监控
    /// </summary>
    public interface ISenderRead
    {
        /// <summary>
        /// 初始化硬件服务
        /// </summary>
        /// <param name="senders">需要读取的发送卡地址集合</param>
        /// <param name="mtypes"></param>
        void InitReader(List<SenderAddress> senders, List<SystemMonitorType> mtypes);

        /// <summary>
        /// 异步读取所有的发送卡监控数据
        /// </summary>
        void ReadSenderInfos();

        /// <summary>
        /// 将要启动读取
        /// </summary>
        event EventHandler OnReadALLStart;

        /// <summary>
        /// 完成一组发送卡的监控（全部完成）
        /// </summary>
        event EventHandler<ReadALLComplateEventArgs> OnReadALLComplate;

        /// <summary>
        /// 将要读取一个发送卡
        /// </summary>
        event EventHandler<ReadSenderStartEventArgs> OnOneReadStart;

        /// <summary>
        /// 完成一个发送卡的监控读取
        /// </summary>
        event EventHandler<ReadSenderComplateEventArgs> OnOneReadComplate;
    }
}
