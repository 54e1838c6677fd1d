/*
 * Static helpers that list, find, enable and disable network adapters through WMI queries on
 * Win32_NetworkAdapter, and that report connection state through two native Windows calls.
 * Adapters are matched by exact, case-sensitive comparison of their Name property. StartNetWork
 * and StopNetWork first check presence with NetWorkState, then query again with NetWork for the
 * object passed to EnableNetWork or DisableNetWork. The two Fun_ methods turn flag bits into a
 * single line of text, and no state is kept between calls.
 */
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;

namespace Nova.IO.Communication
{
    /// <summary>
    /// 网卡相关操作
    /// </summary>
   public  class NetWorkOper
    {
        #region  InternetGetConnectedState方法 wininet.dll
        //InternetGetConnectedState用于检测网络连接方式。
        //参数：
        //dwFlag：返回的连接方式标志。
        //dwReserved：保留参数。
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag,int dwReserved);
        #endregion

         #region  IsNetworkAlive方法 sensapi.dll
        //IsNetworkAlive用于检测网络是否连接。
        //返回值 description
        //TRUE 网络连接存在
        //FALSE 网络连接不存在
        //参数：
        //connectionDescription : 用什么方式连接（LAN或是Modem）

        [DllImport("sensapi.dll")]
        private static extern bool IsNetworkAlive(out int connectionDescription);
        #endregion

        //获取本机网卡名称
        public static List<string>  NetWorkList()
         {
             //需引用using System.Management;
             //请求字符串
             string strquery = "SELECT * From Win32_NetworkAdapter";
             //根据请求获取管理
             using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(strquery))
             //获取符合请求的集合
             using (ManagementObjectCollection moCollection = moSearcher.Get())
             {
           
             // Names are added in the order WMI returns them, and duplicate names are kept.
             List<string> net = new List<string>();
              //遍历集合
             foreach (ManagementObject mo in moCollection)
             {
                 net.Add(mo["Name"].ToString());
             }
             return net ;
             }
         }
        //禁用网卡
         public static bool DisableNetWork(ManagementObject network)
         {
             // Any exception from the call or the cast, including one from a null network, is
             // reported as false instead of being thrown.
             try
             {
                 // Calls the WMI Disable method; true only when it returns 0.
                 return (uint)network.InvokeMethod("Disable", null) == 0;
             }
             catch
             {
                 return false;
             }
         }
        //启用网卡
         public static bool EnableNetWork(ManagementObject network)
         {
             // Exceptions, including one from a null network, give false here too.
             try
             {
                 // Calls the WMI Enable method; as with disabling, true only when it returns 0.
                 return (uint)network.InvokeMethod("Enable", null) == 0;
             }
             catch
             {
                 return false;
             }
         }
        //查询是否有这个网卡
         public static bool NetWorkState(string netWorkName)
         {
             //请求字符串
             string strquery = "SELECT * From Win32_NetworkAdapter";
             //根据请求获取管理
             using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(strquery))
             //获取符合请求的集合
             using (ManagementObjectCollection moCollection = moSearcher.Get())
             {
             //遍历集合
             foreach (ManagementObject mo in moCollection)
             {
                 // Returns on the first adapter whose name matches exactly.
                 if (mo["Name"].ToString() == netWorkName)
                 {
                     return true;//这个网卡存在
                 }
             }
             return false;
             }
         }

        /// <summary>
        /// 查询制定网卡 返回网卡
        /// </summary>
        /// <param name="networkname">要查询的名称</param>
        /// <returns></returns>
         public static ManagementObject NetWork(string networkname)
         {
             //请求字符串
             string strquery = "SELECT * From Win32_NetworkAdapter";
             //根据请求获取管理
             using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(strquery))
             //获取符合请求的集合
             using (ManagementObjectCollection moCollection = moSearcher.Get())
             {
             //遍历集合
             foreach (ManagementObject mo in moCollection)
             {
                 // The first exact match is returned; null means no adapter has that name.
                 if (mo["Name"].ToString() ==networkname)
                 {
                     return mo;//这个网卡存在
                 }
             }
             return null;
             }
         }

        /// <summary>
        /// 启动指定网卡
        /// </summary>
        /// <param name="netWorkName">网卡名称</param>
        /// <returns></returns>
         public static bool  StartNetWork(string netWorkName)
         {
             // An adapter that is not found counts as success, so true means it was enabled or is
             // absent; a found adapter costs two full WMI queries.
             if (NetWorkState(netWorkName))//如果有这个网卡就启用
             {
                if(!EnableNetWork(NetWork(netWorkName)))//启动网卡
                 {
                    return false;//启动失败
                 }
                return true;
             }
            return true;
         }
        /// <summary>
        /// 禁用指定网卡
        /// </summary>
        /// <param name="netWorkName">网卡名称</param>
        /// <returns></returns>
         public static bool StopNetWork(string netWorkName)
         {
             // As in StartNetWork, an absent adapter returns true, and only a failed Disable call
             // returns false.
             if (NetWorkState(netWorkName))//如果有这个网卡就禁用
             {
                 if (!DisableNetWork(NetWork(netWorkName)))//禁用网卡
                 {
                     return false;//禁用网卡失败
                 }
                 return true;
             }
             return true;
         }
       /// <summary>
       /// Tests bits 1, 2, 4 and 8 in that order and each match overwrites str, so the text for the
       /// highest set bit is returned; e.g. flags 5 (1 and 4) give the text for bit 4.
       /// </summary>
       public static string  Fun_InternetGetConnectedState()
        {
            int LAN = 1;
            int WAN = 2;
            int MODEM = 4;
            int MODEMSleep = 8;
            // Stays null when the call succeeds but none of the four bits is set.
            string str= null;
            int sysdesc=0;
            bool result = true;
            // dwReserved is passed as 0, and sysdesc receives the flag bits.
            result = InternetGetConnectedState(ref sysdesc, 0);
            if(result==true)
            {
                if ((sysdesc & LAN) == LAN)
                {
                    str=("在线：拨号上网\n");
                }
                if ((sysdesc & WAN) == WAN)
                {
                    str=("在线：通过局域网\n");
                }
                if ((sysdesc & MODEM) == MODEM)
                {
                    str=("在线：代理\n");
                }
                if ((sysdesc & MODEMSleep) == MODEMSleep)
                {
                    str=("MODEM被其他非INTERNET连接占用\n");
                }
            }
            else
            {
                // A false return gives the offline text whatever the flags hold.
                str=("不在线\n");
            }
            return str;
        }
        /// <summary>
        /// Uses the same overwrite order as Fun_InternetGetConnectedState, so with several bits set
        /// the text for the highest known bit wins.
        /// </summary>
        public static string Fun_IsNetworkAlive()
        {
            // Bit 1 marks a LAN connection.
            int NETWORK_ALIVE_LAN = 1;
            int NETWORK_ALIVE_WAN = 2;
            int NETWORK_ALIVE_AOL = 4;
            // Returned as null when the call succeeds but none of bits 1, 2 or 4 is set.
            string str = null;
            int flag;
            bool result = true;
            // flag is written by the native call, and only its bits 1, 2 and 4 are examined.
            result = IsNetworkAlive(out flag);
            if (result == true)
            {
                if ((flag & NETWORK_ALIVE_LAN) == NETWORK_ALIVE_LAN)
                {
                    str=("在线：NETWORK_ALIVE_LAN\n");
                }
                if ((flag & NETWORK_ALIVE_WAN) == NETWORK_ALIVE_WAN)
                {
                    str=("在线：NETWORK_ALIVE_WAN\n");
                }
                if ((flag & NETWORK_ALIVE_AOL) == NETWORK_ALIVE_AOL)
                {
                    str=("在线：NETWORK_ALIVE_AOL\n");
                }
            }
            else
            {
                str=("不在线\n");
            }
            return str;
        }
    }
}
