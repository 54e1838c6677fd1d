using System.Collections.Generic;
using Nova.FuncCard.Files;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 类描述：多功能卡数据挂载类
    /// </summary>
    public class FCInfoOfOnePort
    {
        /// <summary>
        /// 一个串口下挂的多功能卡配置文件链表        
        /// </summary>
        public List<FuncCardConfigInfo> FuncCardList = new List<FuncCardConfigInfo>();
    }

    /// <summary>
    /// 类描述：一个发送卡下的所有多功能卡配置信息
    /// </summary>
    public class PortInfoOfOneSender
    {
        /// <summary>
        /// 一个发送卡下配置文件链表        
        /// </summary>
        public List<FCInfoOfOnePort> PorInfoList = new List<FCInfoOfOnePort>();
        /// <summary>
        /// 用于一个端口下插在多功能卡信息        
        /// </summary>
        public List<int> PortAddrList = new List<int>();
    }

    /// <summary>
    /// 类描述：多功能卡数据挂载类
    /// </summary>
    public class CommPortHWInfo
    {
        /// <summary>
        /// 是否直接插在通讯盒后面
        /// </summary>
        public bool IsDirectConnect = false;

        /// <summary>
        /// 一个串口下直插的多功能卡信息
        /// </summary>
        public List<FuncCardConfigInfo> FuncCardOfCommPortList = new List<FuncCardConfigInfo>();
        /// <summary>
        /// 一个串口下挂的多功能卡信息
        /// </summary>
        public List<PortInfoOfOneSender> SenderInfoList = new List<PortInfoOfOneSender>();
        /// <summary>
        /// 用于一个串口下插在多功能卡信息
        /// </summary>
        public List<int> SenderAddrList = new List<int>();
    }
}
