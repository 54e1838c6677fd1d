using System.Collections.Generic;
using System.Drawing;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// The area each sender port loads over all the screens: the rectangle around every
        /// cabinet that port drives, one entry per sender/port in first-seen order.
        /// </summary>
        public static bool SenderPortLoadArea(List<ILEDDisplayInfo> displayList, out List<SenderPortLoadedAreaInfo> rectResult)
        {
            rectResult = new List<SenderPortLoadedAreaInfo>();
            if (displayList == null)
            {
                return true;
            }
            foreach (ILEDDisplayInfo display in displayList)
            {
                if (display == null)
                {
                    continue;
                }
                List<ScreenPortAddrInfo> portList;
                display.GetScreenPortAddrInfo(out portList);
                if (portList == null)
                {
                    continue;
                }
                foreach (ScreenPortAddrInfo port in portList)
                {
                    Rectangle area = Rectangle.Empty;
                    foreach (ScanBoardRegionInfo region in display.GetScannerOfSpecifyPort(port.SenderIndex, port.PortIndex))
                    {
                        Rectangle rect = new Rectangle(region.X, region.Y, region.Width, region.Height);
                        area = area.IsEmpty ? rect : Rectangle.Union(area, rect);
                    }
                    SenderPortLoadedAreaInfo info = rectResult.Find(c => c.SenderIndex == port.SenderIndex && c.PortIndex == port.PortIndex);
                    if (info == null)
                    {
                        rectResult.Add(new SenderPortLoadedAreaInfo() { SenderIndex = port.SenderIndex, PortIndex = port.PortIndex, LoadedArea = area });
                    }
                    else if (!area.IsEmpty)
                    {
                        info.LoadedArea = info.LoadedArea.IsEmpty ? area : Rectangle.Union(info.LoadedArea, area);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The pixels one sender port loads with free routing: the sum of the areas of the
        /// cabinets it drives over all the screens (no rectangle around them).
        /// </summary>
        public static bool SenderPortFreeRoutLoadArea(List<ILEDDisplayInfo> displayList, byte senderIndex, byte portIndex, out int loadArea)
        {
            loadArea = 0;
            if (displayList == null)
            {
                return true;
            }
            foreach (ILEDDisplayInfo display in displayList)
            {
                if (display == null)
                {
                    continue;
                }
                foreach (ScanBoardRegionInfo region in display.GetScannerOfSpecifyPort(senderIndex, portIndex))
                {
                    loadArea += region.Width * region.Height;
                }
            }
            return true;
        }

        /// <summary>
        /// Output ports per sender on the serial port, keyed by the zero-based sender index: each
        /// sender's own module ID, the port's where the sender has none; empty when the port has
        /// no devices.
        /// </summary>
        public static Dictionary<int, int> GetSelectPortCount(ILCTServerBaseProxy serverProxy, string portName)
        {
            Dictionary<int, int> portDic = new Dictionary<int, int>();
            if (serverProxy == null || serverProxy.EquipmentTable == null || !serverProxy.EquipmentTable.ContainsKey(portName))
            {
                return portDic;
            }
            EquipmentInfo port = serverProxy.EquipmentTable[portName];
            for (int i = 0; i < port.EquipmentInfoList.Count; i++)
            {
                ushort moduleID = port.EquipmentInfoList[i].ModuleID;
                if (moduleID == EquipmentInfo.INVALID_EQUIPTYPE)
                {
                    moduleID = port.ModuleID;
                }
                portDic[i] = GetPortNumber(moduleID);
            }
            return portDic;
        }
    }
}
