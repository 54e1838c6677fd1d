using NetFwTypeLib;
using System;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 防火墙配置工具类
    /// </summary>
    public class FirewallUtils
    {
        /// <summary>
        /// 通过对象模型方式设置防火墙
        /// </summary>
        /// <param name="isOpenDomain">Domain防火墙是否开启</param>
        /// <param name="isOpenPublicState">Public防火墙是否开启</param>
        /// <param name="isOpenStandard">Standard防火墙是否开启</param>
        /// <returns>操作结果，true表示操作成功，false表示操作失败</returns>
        public static bool FirewallOperateByObject(bool isOpenDomain = true, bool isOpenPublicState = true, bool isOpenStandard = true)
        {
            try
            {
                // FwPolicy2 switches the firewall on or off per profile, and the private profile
                // takes isOpenStandard. Any failure, including missing rights, is rethrown with
                // the message only.
                Type type = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
                INetFwPolicy2 fw = (INetFwPolicy2)(Activator.CreateInstance(type));
                fw[NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PRIVATE] = isOpenStandard;
                fw[NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PUBLIC] = isOpenPublicState;
                fw[NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_DOMAIN] = isOpenDomain;
            }
            catch (Exception ex)
            {
                throw new Exception("防火墙修改出错：" + (ex.Message));
            }
            // The method only ever returns true; failure is reported by the exception above.
            return true;
        }

        /// <summary>
        /// 打开端口
        /// 防火墙入站规则添加端口  
        /// </summary>
        /// <param name="name">规则名称</param>
        /// <param name="port">端口</param>
        /// <param name="protocol">协议，传入值必须是TCP或UDP，传入大小写不限</param>
        public static void NetFwAddPorts(string name, int port, string protocol)
        {
            //取类型  
            Type tNetFwMgr = Type.GetTypeFromProgID("HNetCfg.FwMgr");
            //创建防火墙管理类  
            INetFwMgr mgr = (INetFwMgr)Activator.CreateInstance(tNetFwMgr);
            //创建开放端口类  
            Type tNetFwOpenPort = Type.GetTypeFromProgID("HNetCfg.FwOpenPort");
            //初始化一条开放端口  
            INetFwOpenPort openPort = (INetFwOpenPort)Activator.CreateInstance(tNetFwOpenPort);
            openPort.Name = name;
            openPort.Port = port;
            // Any protocol string other than TCP, in any case, is treated as UDP.
            if (protocol.ToUpper().Equals("TCP"))
            {
                openPort.Protocol = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
            }
            else
            {
                openPort.Protocol = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP;
            }
            // NET_FW_SCOPE_ALL lets the port accept connections from any remote address.
            openPort.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
            openPort.Enabled = true;
            bool flag = false;
            foreach (INetFwOpenPort nfop in mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts)
            {
                if (openPort.ToString() == nfop.ToString())
                {
                    flag = true;
                    break;
                }
            }
            // The port is added only when no existing entry in the current profile matched.
            if (flag == false)
                mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(openPort);
        }

        /// <summary>
        /// 打开指定应用程序端口
        /// </summary>
        /// <param name="name">应用程序名称</param>
        /// <param name="executablePath">应用程序可执行文件路径</param>
        public static void NetFwAddApps(string name, string executablePath)
        {
            // The FwMgr interface changes the current profile only, unlike
            // FirewallOperateByObject, which sets each profile.
            Type tNetFwMgr = Type.GetTypeFromProgID("HNetCfg.FwMgr");
            //创建防火墙管理类  
            INetFwMgr mgr = (INetFwMgr)Activator.CreateInstance(tNetFwMgr);
            //创建应用程序类  
            Type tNetFwApp = Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication");
            //tNetFwApp就是该应用程序  
            INetFwAuthorizedApplication objApp = (INetFwAuthorizedApplication)Activator.CreateInstance(tNetFwApp);
            objApp.Name = name;//应用名称  
            //应用程序的完整路径  
            objApp.ProcessImageFileName = executablePath;
            objApp.Enabled = true;
            objApp.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;//允许访问的范围  
            objApp.IpVersion = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;//支持ipv4和ipv6  
            //追加objApp到已经授权的应用集合中去  
            mgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(objApp);
            bool flag = false;
            foreach (INetFwAuthorizedApplication app in mgr.LocalPolicy.CurrentProfile.AuthorizedApplications)
            {
                if (objApp.ToString() == app.ToString())
                {
                    flag = true;
                    break;
                }
            }
            if (flag == false)
            {
                mgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(objApp);
            }
        }
        /// <summary>
        /// 移除指定防火墙例外端口
        /// </summary>
        /// <param name="port">端口</param>
        /// <param name="protocol">协议，传入值必须是TCP或UDP，传入大小写不限</param>
        public static void NetFwDelApps(int port, string protocol)
        {
            //取类型  
            Type tNetFwMgr = Type.GetTypeFromProgID("HNetCfg.FwMgr");
            //创建防火墙管理类  
            INetFwMgr mgr = (INetFwMgr)Activator.CreateInstance(tNetFwMgr);
            // Applies the same TCP/UDP rule as NetFwAddPorts, so a removal targets what was added.
            if (string.Equals(protocol, "TCP", StringComparison.OrdinalIgnoreCase))
            {
                mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Remove(port, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP);
            }
            else
            {
                mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Remove(port, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP);
            }
        }

        /// <summary>
        /// 移除指定应用程序端口
        /// </summary>
        /// <param name="executablePath">应用程序可执行文件路径</param>
        public static void NetFwDelApps(string executablePath)
        {
            Type tNetFwMgr = Type.GetTypeFromProgID("HNetCfg.FwMgr");
            //创建防火墙管理类  
            INetFwMgr mgr = (INetFwMgr)Activator.CreateInstance(tNetFwMgr);
            // Removal is keyed by executable path, which must match the path given to
            // NetFwAddApps.
            mgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Remove(executablePath);
        }
    }
}
