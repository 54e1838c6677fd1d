/*
 * Turns a screen's port addresses into a queue of OneScreenPortAddrInfo items, each holding a COM
 * port name, a sender index and a port index. One overload reads the port list from a single
 * ILEDDisplayInfo and tags every entry with the given port. The other walks a dictionary keyed by
 * port name and tags each entry with its key. Items are queued in the order the source lists give
 * them.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Correction
{
    public class ScreenInforProcessing
    {
        public static bool IntegrateOneScreenAddrInfo(string comPort, ILEDDisplayInfo screenInfo, out Queue<OneScreenPortAddrInfo> OneScreenPortAddrInfoQueue)
        {
            // The out queue is set to null first, so a false result always comes with a null
            // queue.
            OneScreenPortAddrInfoQueue = null;
            List<ScreenPortAddrInfo> CurrentScreenPortAddrInfo = null;
            screenInfo.GetScreenPortAddrInfo(out CurrentScreenPortAddrInfo);
            // A missing or empty port list both fail here, so a screen with no ports never yields
            // an empty queue.
            if (CurrentScreenPortAddrInfo == null || CurrentScreenPortAddrInfo.Count == 0)
            {
                return false;
            }

            // One item per port entry. For example, entries (sender 0, port 0) and (sender 0, port
            // 1) on "COM3" become two queued items that differ only in PortIndex.
            OneScreenPortAddrInfoQueue = new Queue<OneScreenPortAddrInfo>();
            foreach (var port in CurrentScreenPortAddrInfo)
            {
                OneScreenPortAddrInfo item = new OneScreenPortAddrInfo();
                item.ComPort = comPort;
                item.SenderIndex = port.SenderIndex;
                item.PortIndex = port.PortIndex;
                OneScreenPortAddrInfoQueue.Enqueue(item);
            }
            return true;
        }

        /// <summary>
        /// Only a null dictionary fails. An empty dictionary, or keys whose lists are empty, still
        /// return true, with an empty or partial queue.
        /// </summary>
        public static bool IntegrateOneScreenAddrInfo(Dictionary<string, List<ScreenPortAddrInfo>> CurrentSceenPartAddrInfo, out Queue<OneScreenPortAddrInfo> OneScreenPortAddrInfoQueue)
        {
            OneScreenPortAddrInfoQueue = null;
            if (CurrentSceenPartAddrInfo == null)
            {
                return false;
            }

            OneScreenPortAddrInfoQueue = new Queue<OneScreenPortAddrInfo>();
            foreach (var key in CurrentSceenPartAddrInfo.Keys)
            {
                foreach (var port in CurrentSceenPartAddrInfo[key])
                {
                    OneScreenPortAddrInfo item = new OneScreenPortAddrInfo();
                    // The dictionary key is the port name, so all entries listed under one key
                    // share that ComPort.
                    item.ComPort = key;
                    item.SenderIndex = port.SenderIndex;
                    item.PortIndex = port.PortIndex;
                    OneScreenPortAddrInfoQueue.Enqueue(item);
                }
            }
            return true;
        }
    }
}
