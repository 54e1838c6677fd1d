using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Nova.Windows.Forms;
using Novc.Platform.DAL.Player.Access.SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正页面的屏体公共方法：当前屏（单屏为一个逻辑屏，组合屏为一个物理屏的各逻辑屏）的端口、发送卡与区域。
    /// Screen coordinates are those of the screen layout: each logic screen sits at GetScreenPosition with
    /// GetScreenSize. ScreenPortProcess follows the hardware-config accessors' own (CommonMethod of 025).
    /// </summary>
    internal static class CommonMethod
    {
        /// <summary>
        /// 当前屏各串口下的端口地址；单屏时以所选串口为键。index 越界或模式既非单屏也非组合屏时为 IndexOut。
        /// </summary>
        internal static ScreenGetPortEnum ScreenPortProcess(ScreenOperationMode screenOperationMode, int screenIndex, string commPort,
            List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList, out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos,
            bool isSort = false)
        {
            screenPortInfos = new Dictionary<string, List<ScreenPortAddrInfo>>();
            Dictionary<string, List<ILEDDisplayInfo>> screens;
            if (!GetCurruntScreen(screenOperationMode, screenIndex, commPort, ledList, phyList, out screens))
            {
                return ScreenGetPortEnum.IndexOut;
            }
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kvp in screens)
            {
                List<ScreenPortAddrInfo> portList = new List<ScreenPortAddrInfo>();
                foreach (ILEDDisplayInfo led in kvp.Value)
                {
                    List<ScreenPortAddrInfo> ledPorts;
                    led.GetScreenPortAddrInfo(out ledPorts);
                    if (ledPorts == null)
                    {
                        continue;
                    }
                    if (isSort)
                    {
                        // Sender first, then port, both ascending.
                        ledPorts = ledPorts.OrderBy(p => p.SenderIndex).ThenBy(p => p.PortIndex).ToList();
                    }
                    portList.AddRange(ledPorts);
                }
                screenPortInfos.Add(kvp.Key, screenOperationMode == ScreenOperationMode.Comb ? portList.Distinct().ToList() : portList);
            }
            return ScreenGetPortEnum.OK;
        }

        /// <summary>
        /// 同上，但每个串口下按逻辑屏分开列出端口地址（不排序、不去重）。
        /// </summary>
        internal static ScreenGetPortEnum ScreenPortProcess(ScreenOperationMode screenOperationMode, int screenIndex, string commPort,
            List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList,
            out Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            screenPortInfos = new Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>>();
            Dictionary<string, List<ILEDDisplayInfo>> screens;
            if (!GetCurruntScreen(screenOperationMode, screenIndex, commPort, ledList, phyList, out screens))
            {
                return ScreenGetPortEnum.IndexOut;
            }
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kvp in screens)
            {
                Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> ledPortInfos = new Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>();
                foreach (ILEDDisplayInfo led in kvp.Value)
                {
                    List<ScreenPortAddrInfo> ledPorts;
                    led.GetScreenPortAddrInfo(out ledPorts);
                    // A logic screen listed twice under one port keeps its later list.
                    ledPortInfos[led] = ledPorts;
                }
                screenPortInfos.Add(kvp.Key, ledPortInfos);
            }
            return ScreenGetPortEnum.OK;
        }

        /// <summary>
        /// 当前屏的逻辑屏，按串口分组：单屏为所选串口下的该逻辑屏，组合屏为物理屏的 LedInfoDic。无此屏时为false。
        /// </summary>
        internal static bool GetCurruntScreen(ScreenOperationMode screenOperationMode, int screenIndex, string commPort,
            List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList, out Dictionary<string, List<ILEDDisplayInfo>> screens)
        {
            screens = new Dictionary<string, List<ILEDDisplayInfo>>();
            if (screenOperationMode == ScreenOperationMode.Single)
            {
                if (ledList == null || screenIndex < 0 || screenIndex >= ledList.Count)
                {
                    return false;
                }
                screens.Add(commPort, new List<ILEDDisplayInfo> { ledList[screenIndex] });
                return true;
            }
            if (screenOperationMode == ScreenOperationMode.Comb)
            {
                if (phyList == null || screenIndex < 0 || screenIndex >= phyList.Count || phyList[screenIndex].LedInfoDic == null)
                {
                    return false;
                }
                foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kvp in phyList[screenIndex].LedInfoDic)
                {
                    screens.Add(kvp.Key, new List<ILEDDisplayInfo>(kvp.Value));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 当前屏各串口下的发送卡序号（去重，按出现顺序）；无此屏时为空。
        /// </summary>
        internal static Dictionary<string, List<byte>> GetScreenSenders(ScreenOperationMode screenOperationMode, int screenIndex, string commPort,
            List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList)
        {
            Dictionary<string, List<ScreenPortAddrInfo>> portInfos;
            ScreenPortProcess(screenOperationMode, screenIndex, commPort, ledList, phyList, out portInfos);
            Dictionary<string, List<byte>> senders = new Dictionary<string, List<byte>>();
            foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> kvp in portInfos)
            {
                senders.Add(kvp.Key, kvp.Value.Select(p => p.SenderIndex).Distinct().ToList());
            }
            return senders;
        }

        /// <summary>
        /// 当前屏在屏体布局中的外接矩形（组合屏为其各逻辑屏的并集）；无此屏时为空矩形。
        /// </summary>
        internal static Rectangle GetScreenRectangle(ScreenOperationMode screenOperationMode, int screenIndex,
            List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList)
        {
            Dictionary<string, List<ILEDDisplayInfo>> screens;
            Rectangle bounds = Rectangle.Empty;
            if (GetCurruntScreen(screenOperationMode, screenIndex, string.Empty, ledList, phyList, out screens))
            {
                foreach (ILEDDisplayInfo led in screens.Values.SelectMany(l => l))
                {
                    Rectangle ledRect = new Rectangle(led.GetScreenPosition(), led.GetScreenSize());
                    bounds = bounds.IsEmpty ? ledRect : Rectangle.Union(bounds, ledRect);
                }
            }
            return bounds;
        }

        /// <summary>
        /// 区域（屏体布局坐标）落在当前屏各逻辑屏上的部分：每个相交的逻辑屏一项，WriteCoefInfo[0].areaRect 为该逻辑屏内的坐标。
        /// </summary>
        internal static List<UpdateCoefParams> GetScreenArea(ScreenOperationMode screenOperationMode, int screenIndex, string commPort,
            List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList, Rectangle area)
        {
            List<UpdateCoefParams> result = new List<UpdateCoefParams>();
            Dictionary<string, List<ILEDDisplayInfo>> screens;
            if (!GetCurruntScreen(screenOperationMode, screenIndex, commPort, ledList, phyList, out screens))
            {
                return result;
            }
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kvp in screens)
            {
                foreach (ILEDDisplayInfo led in kvp.Value)
                {
                    Point position = led.GetScreenPosition();
                    Rectangle part = Rectangle.Intersect(area, new Rectangle(position, led.GetScreenSize()));
                    if (part.Width <= 0 || part.Height <= 0)
                    {
                        continue;
                    }
                    part.Offset(-position.X, -position.Y);
                    WriteCoefficientInfo writeInfo = new WriteCoefficientInfo();
                    writeInfo.areaRect = part;
                    result.Add(new UpdateCoefParams { CommPort = kvp.Key, LedInfo = led, WriteCoefInfo = new List<WriteCoefficientInfo> { writeInfo } });
                }
            }
            return result;
        }

        /// <summary>
        /// 当前屏各逻辑屏的端口区域（发送卡、DVI、端口与带载范围）。
        /// </summary>
        internal static List<ScreenPortAreaInfo> GetScreen(ScreenOperationMode screenOperationMode, int screenIndex,
            List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList)
        {
            List<ScreenPortAreaInfo> areas = new List<ScreenPortAreaInfo>();
            Dictionary<string, List<ILEDDisplayInfo>> screens;
            if (GetCurruntScreen(screenOperationMode, screenIndex, string.Empty, ledList, phyList, out screens))
            {
                foreach (ILEDDisplayInfo led in screens.Values.SelectMany(l => l))
                {
                    List<ScreenPortAreaInfo> ledAreas;
                    led.GetScreenPortAreaInfo(out ledAreas);
                    if (ledAreas != null)
                    {
                        areas.AddRange(ledAreas);
                    }
                }
            }
            return areas;
        }

        /// <summary>
        /// 一个发送卡的端口区域写入发送卡（WriteHwDisplayData）的数据：区域个数，再每个区域的端口、DVI、
        /// 带载起点与终点（各两字节，低字节在前）。The tree gives no layout for this block, so this one is a placeholder.
        /// </summary>
        internal static byte[] GetData(List<ScreenPortAreaInfo> portAreas)
        {
            List<byte> data = new List<byte> { (byte)portAreas.Count };
            foreach (ScreenPortAreaInfo area in portAreas)
            {
                data.Add(area.PortIndex);
                data.Add(area.DviIndex);
                foreach (int value in new[] { area.LoadMinX, area.LoadMinY, area.LoadMaxX, area.LoadMaxY })
                {
                    data.Add((byte)value);
                    data.Add((byte)(value >> 8));
                }
            }
            return data.ToArray();
        }

        /// <summary>
        /// 带载范围与区域（屏体布局坐标）相交的端口所属的发送卡，按串口分组（去重）。
        /// </summary>
        internal static Dictionary<string, List<byte>> GetSendersFromScreenWithSpecifArea(Rectangle area, ScreenOperationMode screenOperationMode,
            int screenIndex, string commPort, List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList)
        {
            Dictionary<string, List<byte>> senders = new Dictionary<string, List<byte>>();
            Dictionary<string, List<ILEDDisplayInfo>> screens;
            if (!GetCurruntScreen(screenOperationMode, screenIndex, commPort, ledList, phyList, out screens))
            {
                return senders;
            }
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kvp in screens)
            {
                List<byte> portSenders = new List<byte>();
                foreach (ILEDDisplayInfo led in kvp.Value)
                {
                    List<ScreenPortAreaInfo> ledAreas;
                    led.GetScreenPortAreaInfo(out ledAreas);
                    foreach (ScreenPortAreaInfo portArea in ledAreas ?? new List<ScreenPortAreaInfo>())
                    {
                        Rectangle load = Rectangle.FromLTRB(portArea.LoadMinX, portArea.LoadMinY, portArea.LoadMaxX + 1, portArea.LoadMaxY + 1);
                        if (load.IntersectsWith(area) && !portSenders.Contains(portArea.SenderIndex))
                        {
                            portSenders.Add(portArea.SenderIndex);
                        }
                    }
                }
                if (portSenders.Count > 0)
                {
                    senders.Add(kvp.Key, portSenders);
                }
            }
            return senders;
        }

        /// <summary>
        /// 按串口、端口依次调用 sendFunc；最后一个串口的最后一个端口 isLast 为true。
        /// </summary>
        internal static void SendPortData(Dictionary<string, List<ScreenPortAddrInfo>> portAddrs, SendPortDataHandler sendFunc, params object[] param)
        {
            int portCount = portAddrs.Count;
            foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> kvp in portAddrs)
            {
                portCount--;
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    sendFunc(portCount == 0 && i == kvp.Value.Count - 1, kvp.Key, kvp.Value[i], param);
                }
            }
        }

        /// <summary>
        /// 区域显示方式转为播放器的DVI显示方式：位图为图片，其余按颜色与亮度填充。
        /// </summary>
        internal static DviDisplayType ToDisplayType(ZoneDisplayType displayMode)
        {
            return displayMode == ZoneDisplayType.BitMap ? DviDisplayType.Image : DviDisplayType.Color;
        }

        /// <summary>
        /// 位图转为 PNG 的 Base64 文本；无位图为空串。
        /// </summary>
        internal static string GetBase64FromBitmap(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return string.Empty;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// 当前屏第一个逻辑屏的第一块接收卡与其串口；无此屏时为 IndexOut，屏上无接收卡时 scanBdInfo 为 null。
        /// </summary>
        internal static ScreenGetPortEnum GetFirstScanBoardInList(ScreenOperationMode screenOperationMode, int screenIndex, string commPort,
            List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList, out string portName, out ScanBoardRegionInfo scanBdInfo)
        {
            portName = string.Empty;
            scanBdInfo = null;
            Dictionary<string, List<ILEDDisplayInfo>> screens;
            if (!GetCurruntScreen(screenOperationMode, screenIndex, commPort, ledList, phyList, out screens))
            {
                return ScreenGetPortEnum.IndexOut;
            }
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kvp in screens)
            {
                foreach (ILEDDisplayInfo led in kvp.Value)
                {
                    if (led != null && led.GetFirstScanBoardInList(out scanBdInfo) >= 0 && scanBdInfo != null)
                    {
                        portName = kvp.Key;
                        return ScreenGetPortEnum.OK;
                    }
                }
            }
            scanBdInfo = null;
            return ScreenGetPortEnum.OK;
        }
    }
}
