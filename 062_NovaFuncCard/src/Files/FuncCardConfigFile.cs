using System;
using System.Collections.Generic;
using System.Xml;
using Nova.Xml;
using SyveTra.GigabitSystem.Common;

namespace Nova.FuncCard.Files
{
    /// <summary>
    /// 多功能卡配置文件（ConstValue.MUL_FUNC_CARD_CONFIG_EXTERNFFILE）：根节点 FuncCardConfig 下每个串口一个
    /// CommPort 节点（Name、ConnectType）；直连串口的卡直接挂在串口下，经发送卡的卡挂在 Sender（Addr）/Port（Addr）下。
    /// 每张卡一个 FuncCard 节点：Addr、Name，Devices 为各外设口的外设类型（逗号分隔的数值）。
    /// </summary>
    public class FuncCardConfigFile : XmlFile
    {
        private const string RootName = "FuncCardConfig";
        private const string CommPortNode = "CommPort";
        private const string SenderNode = "Sender";
        private const string PortNode = "Port";
        private const string FuncCardNode = "FuncCard";

        public FuncCardConfigFile(string szXmlPathName, XmlFileFlag XmlFlag, out bool bSuccess)
            : base(szXmlPathName, XmlFlag, RootName, out bSuccess)
        {
        }

        /// <summary>
        /// 文件中的串口个数和串口名
        /// </summary>
        public void GetCommPortCnt(out int portCnt, out List<string> portList)
        {
            portList = new List<string>();
            foreach (XmlElement port in Children(Root as XmlElement, CommPortNode))
            {
                portList.Add(port.GetAttribute("Name"));
            }
            portCnt = portList.Count;
        }

        /// <summary>
        /// 串口下多功能卡的连接方式；串口不存在时返回 false
        /// </summary>
        public bool GetFuncCardConnectType(string portName, out FuncCardConnectType connectType)
        {
            connectType = FuncCardConnectType.ConnectToSender;
            XmlElement port = FindChild(Root as XmlElement, CommPortNode, "Name", portName);
            if (port == null)
            {
                return false;
            }
            connectType = port.GetAttribute("ConnectType") == FuncCardConnectType.DirectConnectToCommPort.ToString()
                ? FuncCardConnectType.DirectConnectToCommPort : FuncCardConnectType.ConnectToSender;
            return true;
        }

        /// <summary>
        /// 串口下的发送卡个数和地址
        /// </summary>
        public bool GetSenderCntOneCommPort(string portName, out int senderCnt, out List<int> senderAddrList)
        {
            senderAddrList = new List<int>();
            senderCnt = 0;
            XmlElement port = FindChild(Root as XmlElement, CommPortNode, "Name", portName);
            if (port == null)
            {
                return false;
            }
            foreach (XmlElement sender in Children(port, SenderNode))
            {
                senderAddrList.Add(int.Parse(sender.GetAttribute("Addr")));
            }
            senderCnt = senderAddrList.Count;
            return true;
        }

        /// <summary>
        /// 发送卡下接了多功能卡的网口个数和地址
        /// </summary>
        public bool GetPortCntOfSender(string portName, int senderAddr, out int portCnt, out List<int> portAddrList)
        {
            portAddrList = new List<int>();
            portCnt = 0;
            XmlElement sender = FindSender(portName, senderAddr, false);
            if (sender == null)
            {
                return false;
            }
            foreach (XmlElement port in Children(sender, PortNode))
            {
                portAddrList.Add(int.Parse(port.GetAttribute("Addr")));
            }
            portCnt = portAddrList.Count;
            return true;
        }

        /// <summary>
        /// 发送卡某网口下的多功能卡；网口不存在时为 null
        /// </summary>
        public List<FuncCardConfigInfo> GetFuncCardList(string portName, int senderAddr, int portAddr)
        {
            XmlElement sender = FindSender(portName, senderAddr, false);
            XmlElement port = sender == null ? null : FindChild(sender, PortNode, "Addr", portAddr.ToString());
            if (port == null)
            {
                return null;
            }
            List<FuncCardConfigInfo> cardList = new List<FuncCardConfigInfo>();
            foreach (XmlElement card in Children(port, FuncCardNode))
            {
                cardList.Add(ReadCard(card, portName, false, (byte)senderAddr, (byte)portAddr));
            }
            return cardList;
        }

        /// <summary>
        /// 直接接在串口上的多功能卡
        /// </summary>
        public bool GetCommPortFuncCardInfo(string portName, out List<FuncCardConfigInfo> cardList)
        {
            cardList = new List<FuncCardConfigInfo>();
            XmlElement port = FindChild(Root as XmlElement, CommPortNode, "Name", portName);
            if (port == null)
            {
                return false;
            }
            foreach (XmlElement card in Children(port, FuncCardNode))
            {
                cardList.Add(ReadCard(card, portName, true, 0, 0));
            }
            return true;
        }

        /// <summary>
        /// 写入一张多功能卡（同一地址的卡被替换），缺少的串口/发送卡/网口节点随之新建，并写回文件
        /// </summary>
        public bool AddFuncCard(FuncCardConfigInfo info)
        {
            FuncCardAddrInfo addr = info.AddrInfo;
            XmlElement parent;
            if (addr.IsDirectConnectPort)
            {
                parent = FindPort(addr.PortName, FuncCardConnectType.DirectConnectToCommPort);
            }
            else
            {
                XmlElement sender = FindSender(addr.PortName, addr.SenderAddr, true);
                parent = FindChild(sender, PortNode, "Addr", addr.PortAddr.ToString());
                if (parent == null)
                {
                    parent = AppendNode(sender, PortNode, "Addr", addr.PortAddr.ToString());
                }
            }
            XmlElement card = FindChild(parent, FuncCardNode, "Addr", addr.FuncCardAddr.ToString());
            if (card == null)
            {
                card = AppendNode(parent, FuncCardNode, "Addr", addr.FuncCardAddr.ToString());
            }
            card.SetAttribute("Name", info.FuncCardName ?? "");
            card.SetAttribute("Devices", string.Join(",", info.DeviceTypeList.ConvertAll(d => ((int)d).ToString()).ToArray()));
            return Save();
        }

        /// <summary>
        /// 清空全部串口（写回文件），用于按当前列表整体重写
        /// </summary>
        public bool ClearAll()
        {
            Root.RemoveAll();
            return Save();
        }

        private FuncCardConfigInfo ReadCard(XmlElement card, string portName, bool isDirect, byte senderAddr, byte portAddr)
        {
            FuncCardConfigInfo info = new FuncCardConfigInfo();
            info.AddrInfo.PortName = portName;
            info.AddrInfo.IsDirectConnectPort = isDirect;
            info.AddrInfo.SenderAddr = senderAddr;
            info.AddrInfo.PortAddr = portAddr;
            info.AddrInfo.FuncCardAddr = UInt16.Parse(card.GetAttribute("Addr"));
            info.FuncCardName = card.GetAttribute("Name");
            foreach (string device in card.GetAttribute("Devices").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                info.DeviceTypeList.Add((OutDeviceType)int.Parse(device));
            }
            return info;
        }

        private XmlElement FindPort(string portName, FuncCardConnectType connectType)
        {
            XmlElement port = FindChild(Root as XmlElement, CommPortNode, "Name", portName);
            if (port == null)
            {
                port = AppendNode(Root as XmlElement, CommPortNode, "Name", portName);
            }
            port.SetAttribute("ConnectType", connectType.ToString());
            return port;
        }

        private XmlElement FindSender(string portName, int senderAddr, bool create)
        {
            XmlElement port = create ? FindPort(portName, FuncCardConnectType.ConnectToSender) : FindChild(Root as XmlElement, CommPortNode, "Name", portName);
            if (port == null)
            {
                return null;
            }
            XmlElement sender = FindChild(port, SenderNode, "Addr", senderAddr.ToString());
            if (sender == null && create)
            {
                sender = AppendNode(port, SenderNode, "Addr", senderAddr.ToString());
            }
            return sender;
        }

        private static List<XmlElement> Children(XmlElement parent, string name)
        {
            List<XmlElement> list = new List<XmlElement>();
            if (parent != null)
            {
                foreach (XmlNode node in parent.ChildNodes)
                {
                    if (node is XmlElement && node.Name == name)
                    {
                        list.Add((XmlElement)node);
                    }
                }
            }
            return list;
        }

        private static XmlElement FindChild(XmlElement parent, string name, string attribute, string value)
        {
            return Children(parent, name).Find(e => e.GetAttribute(attribute) == value);
        }

        private static XmlElement AppendNode(XmlElement parent, string name, string attribute, string value)
        {
            XmlElement node = parent.OwnerDocument.CreateElement(name);
            node.SetAttribute(attribute, value);
            parent.AppendChild(node);
            return node;
        }
    }
}
