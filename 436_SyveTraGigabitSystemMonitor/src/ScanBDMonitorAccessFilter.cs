/*
 * Decides which device addresses the monitor should read, using a nested link map keyed by COM
 * name, then sender index, then port index, ending in a byte. In the address overload,
 * byte.MaxValue for the sender or port acts as a wildcard, and a concrete port passes only when
 * its byte is 0. The string overloads test only key presence. InitFilter and UpDateLinks swap in
 * the caller's map by reference. UpDataMonitorReadInfo keeps whether the latest read at each full
 * address was OK. The file also defines the two small types passed into the filter.
 */
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Monitor
{
    class ScanBDMonitorAccessFilter : IScanBDMonitorAccessFilter
    {
        public ScanBDMonitorAccessFilter()
        {

        }

        private FilterInitInfo _initinfo;
        /// <summary>
        /// Empty at construction, so all IsReadMonitor overloads answer false until a map is set.
        /// </summary>
        private Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> _senderLinkMap = new Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>>();
        public void InitFilter(FilterInitInfo initinfo)
        {
            _initinfo = initinfo;
            // The dictionary is stored, not copied, so later edits by its owner are visible here.
            // PortLinks must not be null before IsReadMonitor is called, since each lookup
            // dereferences the map.
            _senderLinkMap = _initinfo.PortLinks;
        }

        public void UnInitFilter()
        {
            ;
        }

        /// <summary>
        /// For example, with the map {"COM1": {2: {0: 0, 3: 5}}}: (COM1, 2, 0) is true, (COM1, 2,
        /// 3) is false, (COM1, 255, any port) is true, (COM1, 2, 255) is true, and (COM1, 4, 0) is
        /// false.
        /// </summary>
        public bool IsReadMonitor(ScanBDReadRegionAddress readaddress)
        {
            if (_senderLinkMap.ContainsKey(readaddress.COM))
            {
                // Sender 255 matches the whole COM without looking deeper.
                if (readaddress.SenderIndex == byte.MaxValue)
                {
                    return true;
                }
                if (_senderLinkMap[readaddress.COM].ContainsKey(readaddress.SenderIndex))
                {
                    // Port 255 matches every port under this sender.
                    if (readaddress.PortIndex == byte.MaxValue)
                    {
                        return true;
                    }

                    if (_senderLinkMap[readaddress.COM][readaddress.SenderIndex].ContainsKey(readaddress.PortIndex))
                    {
                        // A listed port counts only when its link byte is 0. Any other value
                        // excludes it.
                        if (_senderLinkMap[readaddress.COM][readaddress.SenderIndex][readaddress.PortIndex] == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True whenever the COM key is present.
        /// </summary>
        public bool IsReadMonitor(string com)
        {
            if (_senderLinkMap.ContainsKey(com))
            {
                return true;
            }
            return false;
        }

        public bool IsReadMonitor(string com, byte senderindex)
        {
            if (_senderLinkMap.ContainsKey(com))
            {
                if (_senderLinkMap[com].ContainsKey(senderindex))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This overload ignores the link byte, so any listed port returns true, unlike the address
        /// overload.
        /// </summary>
        public bool IsReadMonitor(string com, byte senderindex, byte portindex)
        {
            if (_senderLinkMap.ContainsKey(com))
            {
                if (_senderLinkMap[com].ContainsKey(senderindex))
                {
                    if (_senderLinkMap[com][senderindex].ContainsKey(portindex))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Keyed "COM-sender-port-connect", each value is whether the most recent read there was
        /// OK.
        /// </summary>
        private Dictionary<string, bool> _scanBDReadMap = new Dictionary<string, bool>();

        public bool UpDataMonitorReadInfo(FilterMonitorReadResultInfo result)
        {
            // For example, COM1, sender 2, port 0 and connect 1 give the key "COM1-2-0-1".
            string key = $"{ result.ReadAddress.COM}-{ result.ReadAddress.SenderIndex}-{ result.ReadAddress.PortIndex}-{ result.ReadAddress.ConnectIndex}";
            // Adds a new key or overwrites an existing one, so only the latest result is kept. The
            // method returns true either way.
            if (_scanBDReadMap.ContainsKey(key))
            {
                _scanBDReadMap[key] = (result.ReadResult == MonitorReadResult.OK);
            }
            else
            {
                _scanBDReadMap.Add(key, (result.ReadResult == MonitorReadResult.OK));
            }
            return true;
        }

        public void UpDateLinks(Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> PortLinks)
        {

            // Replaces the map by reference. _initinfo keeps the map passed at init.
            _senderLinkMap = PortLinks;
        }
    }

    /// <summary>
    /// One read outcome for UpDataMonitorReadInfo, which stores true only for MonitorReadResult.OK.
    /// </summary>
    class FilterMonitorReadResultInfo
    {
        public ScanBDReadRegionAddress ReadAddress { get; set; }

        public MonitorReadResult ReadResult { get; set; }
    }

    /// <summary>
    /// InitFilter takes PortLinks as the filter's link map.
    /// </summary>
    class FilterInitInfo
    {
        /// <summary>
        /// 所有接口
        /// </summary>
        public List<string> COMs { get; set; }

        /// <summary>
        /// 所有链接关系
        /// </summary>
        public Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> PortLinks { get; set; }
    }
}
