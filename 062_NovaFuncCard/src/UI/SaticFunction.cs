/*
 * Static helpers that check a server message proxy before use and build the text address shown for
 * a function card. Both checks lock the proxy's EquimentObject. They return true only for a
 * registered proxy with a non-null equipment table, and the port check also needs that port listed
 * with at least one equipment type. The address builders join the port name, '-' separators,
 * labels from StaticValueInfo.TreeViewNodeStr and one-based numbers, or use the card's name when
 * one is given.
 */
using Nova.FuncCard.Files;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 类描述：客户端共通静态函数        
    /// </summary>    
    public class SaticFunction
    {
        /// <summary>
        /// 分隔符        
        /// </summary>
        private static char OutDeviceAddrSeperate = '-';

        /// <summary>
        /// 检测是否已连接服务器        
        /// </summary>
        /// <param name="serverProxy">服务器描述</param>
        /// <returns>true：服务器已连接；否则：未连接</returns>
        public static bool DetectServerIsInvalid(LCTServerMessageProxy serverProxy)
        {
            // Returns true only for a non-null, registered proxy whose EquipmentTable is not null;
            // every other case gives false.
            bool bInvalid = false;
            //若为空指针则返回        
            if (serverProxy == null)
            {
                return bInvalid;
            }
            lock (serverProxy.EquimentObject)
            {
                if (serverProxy.EquipmentTable == null || !serverProxy.IsRegisted)
                {
                    return bInvalid;
                }
                return true;
            }            
        }

        /// <summary>
        /// 检测服务器串口是否有效        
        /// </summary>
        /// <param name="serverProxy">服务器描述</param>
        /// <param name="portName">串口</param>
        /// <returns>true：串口有效；否则：串口无效</returns>
        public static bool DetectCommPortIsInValid(LCTServerMessageProxy serverProxy, string portName)
        {
            bool bInvalid = false;
            //非法串口名则返回            
            if (serverProxy == null || portName == null || portName == "")
            {
                return bInvalid;
            }
            // DetectServerIsInvalid locks the same object again; Monitor is reentrant, so the
            // nested call does not block.
            lock (serverProxy.EquimentObject)
            {
                //不存在设备则返回                
                if (!DetectServerIsInvalid(serverProxy))
                {
                    return bInvalid;
                }
                else if (!serverProxy.EquipmentTable.ContainsKey(portName))
                {
                    // A port name missing from the equipment table gives false.
                    return bInvalid;
                }
                //当前串口未挂设备则返回                
                else if (!(serverProxy.EquipmentTable[portName].EquipTypeCount > 0))
                {
                    // A port that is listed but has an EquipTypeCount of zero or less also gives
                    // false.
                    return bInvalid;
                }
                return true;
            }
        }

        /// <summary>
        /// 获取多功能卡地址        
        /// </summary>
        /// <param name="commPort">串口名</param>
        /// <param name="senderAddr">发送卡地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="funcCardAddr">功能卡地址</param>
        /// <param name="funcCardName">功能卡名称</param>
        /// <param name="cardType">发送卡型号/功能卡型号</param>
        /// <returns>多功能卡地址</returns>
        public static string GetOutDeviceAddr(string commPort, byte senderAddr, byte portAddr, ushort funcCardAddr, string funcCardName, NSCardType cardType)
        {
            //需要先判断卡型号:发送卡，功能卡
            if (funcCardName == "" || funcCardName == null)
            {
                //直插则忽略发送卡和扫描口
                if (cardType == NSCardType.GTFCCTRLCARD1)
                {
                    // Card type GTFCCTRLCARD1 leaves out the sender and port parts: port COM3 with
                    // card address 0 gives "COM3-多功能卡 1".
                    return string.Format("{0}{1}{2}{3}{4}", commPort, OutDeviceAddrSeperate,
                        StaticValueInfo.TreeViewNodeStr[2], " ", funcCardAddr + 1);
                }
                else
                {
                    // Addresses are zero-based and shown plus one: sender 0, port 1 and card 2 on
                    // COM3 give "COM3-发送卡 1-网口 2-多功能卡 3". The byte and ushort values widen to int
                    // before adding, so 255 shows as 256.
                    return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}", commPort, OutDeviceAddrSeperate, StaticValueInfo.TreeViewNodeStr[0],
                    " ", senderAddr + 1, OutDeviceAddrSeperate, StaticValueInfo.TreeViewNodeStr[1], " ",
                    portAddr + 1, OutDeviceAddrSeperate, StaticValueInfo.TreeViewNodeStr[2], " ", funcCardAddr + 1);
                }
            }
            else
            {
                //直插则忽略发送卡和扫描口
                if (cardType == NSCardType.GTFCCTRLCARD1)
                {
                    // A non-empty name replaces the card label and number, so a card named A on
                    // COM3 gives "COM3-A".
                    return string.Format("{0}{1}{2}", commPort, OutDeviceAddrSeperate, funcCardName);
                }
                else
                {
                    // Uses the same sender and port parts as the unnamed case but ends in the name
                    // instead of the card label.
                    return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}", commPort, OutDeviceAddrSeperate, StaticValueInfo.TreeViewNodeStr[0],
                    " ", senderAddr + 1, OutDeviceAddrSeperate, StaticValueInfo.TreeViewNodeStr[1], " ",
                    portAddr + 1, OutDeviceAddrSeperate, funcCardName);
                }
            }
        }

        /// <summary>
        /// 获取设备地址
        /// </summary>
        public static string GetOutDeviceAddr(string commPort, ushort funcCardAddr, string funcCardName)
        {
            // Gives the same results as the GTFCCTRLCARD1 branches of the overload above, with no
            // card type to check.
            if (funcCardName == "" || funcCardName == null)
            {
                return string.Format("{0}{1}{2}{3}{4}", commPort, OutDeviceAddrSeperate,
                    StaticValueInfo.TreeViewNodeStr[2], " ", funcCardAddr + 1);
            }
            else
            {
                return string.Format("{0}{1}{2}", commPort, OutDeviceAddrSeperate, funcCardName);
            }
        }
    }
}
