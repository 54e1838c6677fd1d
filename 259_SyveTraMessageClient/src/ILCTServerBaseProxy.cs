using System;
using System.Collections.Generic;
using Nova.Message.Common;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 服务器代理接口
    /// </summary>
    public interface ILCTServerBaseProxy
    {
        /// <summary>
        /// 是否注册成功
        /// </summary>
        bool IsRegisted { get;}
        /// <summary>
        /// 设置服务器广播通知当前物理通信网络下的设备信息变化的时间间隔,时间单位是s（S）
        /// </summary>
        int HandshakeServerProviderInterval { get;set;}

        /// <summary>
        /// 获取当前运行库设备对象
        /// </summary>
        object EquimentObject { get;}

        /// <summary>
        /// 设备表
        /// </summary>
        Dictionary<string, EquipmentInfo> EquipmentTable { get; }

        /// <summary>
        /// 初始化服务器代理
        /// </summary>
        void Initalize();
        /// <summary>
        /// 终止服务器代理
        /// </summary>
        void Terminate();
        /// <summary>
        /// 连接控制器
        /// </summary>
        bool ConnectController();
        /// <summary>
        /// 连接控制器
        /// </summary>
        /// <param name="port">串行口</param>
        bool ConnectController(string port);

        /// <summary>
        /// 发送读数据请求命令
        /// </summary>
        bool SendRequestReadData(PackageRequestReadData pack);

        /// <summary>
        /// 发送读文件命令
        /// </summary>
        bool SendRequestReadFile(PackageRequestReadFile pack);

        /// <summary>
        /// 发送读取内存数据命令
        /// </summary>
        bool SendRequestReadMemData(PackageRequestReadMemData pack);

        /// <summary>
        /// 发送写数据请求命令
        /// </summary>
        bool SendRequestWriteData(PackageRequestWriteData pack);

        /// <summary>
        /// 发送写文件命令
        /// </summary>
        bool SendRequestWriteFile(PackageRequestWriteFile pack);

        /// <summary>
        /// 发送写数据到内存请求命令
        /// </summary>
        bool SendRequestWriteMemData(PackageRequestWriteMemData pack);

        /// <summary>
        /// 发送组合命令
        /// </summary>
        bool SendCombinationRequest(PackageRequestCombination pack);
        /// <summary>
        /// 服务器取消所有请求
        /// </summary>
        bool CancelServerAllSend();
        /// <summary>
        /// 服务器取消某个请求
        /// </summary>
        bool CancelServerSend(string portName);

        /// <summary>
        /// 发送特别消息,只能在同一个城网发送特别消息包
        /// </summary>
        bool SendStartRequestSpecialPacke(SpecialPackageRequest pack,out int result);

        /// <summary>
        /// end请求
        /// </summary>
        bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result);

        /// <summary>
        ///  设置自动重新连接的开关状态
        /// </summary>
        bool SetAutoConnectSwitch(bool isOpen);

        /// <summary>
        /// 自动广播型的发包
        /// </summary>
        event BeginPackageRequestEventHandler BroadcastBeginRequestEvent;

        ///<summary>
        /// 自动广播型的包反馈
        /// </summary>
        event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;


        /// <summary>
        /// 设备注册失败
        /// </summary>
        event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;

        /// <summary>
        /// 开始连接端口
        /// </summary>
        event ConnectEquipmentEventHandler BeginConnectEquipment;

        /// <summary>
        /// 连接端口事件完成
        /// </summary>
        event ConnectEquipmentEventHandler CompleteConnectEquipment;

        /// <summary>
        /// 开始连接所有控制器
        /// </summary>
        event EventHandler BeginConnectAllController;

        /// <summary>
        /// 连接所有端口事件完成
        /// </summary>
        event EventHandler CompleteConnectAllController;

        /// <summary>
        /// 设备信息改变的事件
        /// </summary>
        event EventHandler EquipmentChangeEvent;
    }
    /// <summary>
    /// 注册失败事件代理
    /// </summary>
    public delegate void NotifyRegisterErrEventHandler(object sender, NotifyRegisterErrorEventArgs e);


    /// <summary>
    /// 连接设备事件参数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ConnectEquipmentEventHandler(object sender, ConnectEquipmentEventArgs e);
}
