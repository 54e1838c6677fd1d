/*
 * Holds a device's network settings as public fields with default values: its name and IP setup,
 * the command and file ports for the monitoring-program link, and the management platform
 * connection. The boolean flags mark which groups of settings are to be configured.
 */
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Formattor
{
    public class AsySysNetWorkParameter
    {
        public bool IsConfigSysIP = false;   //是否配置网络参数
        public bool IsConfigName = false;   //是否配置服务器名称

        public string Name = "Pluto2012";
        public string SysIP = "";
        public string SubnetMask = "255.255.255.0";
        public string DefaultGateway = "";
        public string DNSAddr = "192.168.0.1";
        public bool EnableDHCP = false;

        public bool IsConfigServerIP = false;   //是否配置监控程序通信参数
        public bool IsDNS = false;  //是否用DNS
        public bool IsStaticIP = false; //是否使用静态IP
        public string DNSName = "";
        public string StaticIP = "";
        /// <summary>
        /// CmdPort and FilePort default to two adjacent port numbers.
        /// </summary>
        public int CmdPort = 31298;
        public int FilePort = 31299;


        /// <summary>
        /// Chooses between the two ManagerPlat values and starts as PlutoManager.
        /// </summary>
        public ManagerPlat ManagerPlatFrm = ManagerPlat.PlutoManager;

        public string NBServerIp = "192.168.0.189";
        public string NBUserName = "NEBULA";
        public string NBPassword = "000000";
        public bool EnableVPN = false;          //是否连接平台
    }
}
