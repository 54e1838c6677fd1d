/*
 * Writes one log line for each request package and one for its reply. LogPackage hooks the
 * package's begin and complete events. By default it also holds the package in a list sorted by
 * SerialNum and logs it as a request only when its begin event fires; with IsNewProxy set it logs
 * the request at once. The complete event logs the same package as a reply. FormatPackageBase
 * builds each line from header fields, a PraseService description and the reply text produced by
 * ParsePackageInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Log4NetLibrary;
using Nova.Message.Common;
using AnalysisThirdGeneration;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    class PackageLogService
    {
        /// <summary>
        /// Supplies the per-register description added to every formatted line.
        /// </summary>
        PraseService _prase = new PraseService();
        ILogService _log = null;
         /// <summary>
         /// Held for every read and change of _cachePackage, which LogPackage fills and the
         /// begin-event handler empties.
         /// </summary>
         object _lockobj = new object();
        /// <summary>
        /// 存储请求包待记录回应包
        /// </summary>
        SortedList<uint, PackageBase> _cachePackage = new SortedList<uint, PackageBase>();
        /// <summary>
        /// 本地测试需要
        /// </summary>
        public bool IsNewProxy
        {
            get { return _isNewProxy; }
            set { _isNewProxy = value; }
        }

        /// <summary>
        /// False by default, so requests are cached and logged on their begin event.
        /// </summary>
        bool _isNewProxy = false;

        public PackageLogService(ILogService log)
        {
            _log = log;
        }

        public void LogPackage(PackageBase pack)
        {
            if (pack != null)
            {
                // Removing each handler before adding it keeps one subscription per package even
                // when the same package is logged more than once.
                pack.CompleteRequestEvent -= PackageCompleteHook;
                pack.CompleteRequestEvent += PackageCompleteHook;
                pack.BeginRequestEvent -= Pack_BeginRequestEvent;
                pack.BeginRequestEvent += Pack_BeginRequestEvent;
                if (!_isNewProxy)
                {
                    // The request line is written later by Pack_BeginRequestEvent from this cached
                    // entry.
                    AddSortedListItem(pack);
                }
                else
                {
                    // 0 selects the request label in FormatPackageBase.
                    LogMessage(FormatPackageBase(pack, 0));
                }
            }
        }

        private void AddSortedListItem(PackageBase pack)
        {
            lock (_lockobj)
            {
                try
                {
                    // Trims the cache once it holds over 100 entries. The list is sorted by
                    // ascending SerialNum, so Skip(100) picks the highest numbers: with 105
                    // entries the top 5 are removed, leaving 100 before the new one is added.
                    if (_cachePackage.Count > 100)
                    {
                        // ToList copies the entries first, because removing from _cachePackage
                        // while enumerating it would break the enumeration.
                        IEnumerable<KeyValuePair<uint, PackageBase>> list = _cachePackage.Skip(100).ToList();
                        if (list != null && list.Count() > 0)
                        {
                            foreach (KeyValuePair<uint, PackageBase> item in list)
                            {
                                _cachePackage.Remove(item.Key);
                                // Unhooking evicted packages stops their begin event from looking
                                // up an entry that is no longer cached.
                                item.Value.BeginRequestEvent -= Pack_BeginRequestEvent;
                                item.Value.CompleteRequestEvent -= PackageCompleteHook;
                            }
                        }
                    }
                    // A repeated serial number replaces the earlier package, which keeps its event
                    // hooks.
                    if (_cachePackage.ContainsKey(pack.SerialNum))
                    {
                        _cachePackage[pack.SerialNum] = pack;
                    }
                    else
                    {
                        _cachePackage.Add(pack.SerialNum, pack);
                    } 
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Removes and returns the cached package, so each serial number is logged as a request at
        /// most once per caching. Returns null when the number is not cached.
        /// </summary>
        private PackageBase GetSortedListItem(uint snum)
        {
            lock (_lockobj)
            {
                PackageBase pack = null;
                if (_cachePackage.ContainsKey(snum))
                {
                    pack = _cachePackage[snum];
                    _cachePackage.Remove(snum);
                }
                return pack;
            }
        }

        private void Pack_BeginRequestEvent(object sender, BeginPackageRequestEventArgs e)
        {
            // Unsubscribes first so this handler runs once per subscription.
            e.Request.BeginRequestEvent -= Pack_BeginRequestEvent;
            try
            {
                // Logs the cached package found by serial number, not e.Request itself. If none is
                // cached, formatting the null throws and the catch logs the exception message
                // instead.
                LogMessage(FormatPackageBase(GetSortedListItem(e.Request.SerialNum), 0));
            }
            catch (Exception ex)
            {
                LogMessage("PackageLogService:LogPackage:" + ex.Message);
            }
        }

        private void PackageCompleteHook(object sender, CompletePackageRequestEventArgs e)
        {
            e.Request.CompleteRequestEvent -= PackageCompleteHook;
            try
            {
                // 1 selects the reply label.
                LogMessage(FormatPackageBase(e.Request, 1));
            }
            catch (Exception ex)
            {
                LogMessage("PackageLogService:PackageCompleteHook:" + ex.Message);
            }
        }

        private string FormatPackageBase(PackageBase package, int request)
        {
            StringBuilder sb = new StringBuilder();
            // Two four-digit lowercase hex values are joined; for example, HighAddr 0x12 and
            // LowAddr 0x3400 give "00123400".
            string addr = package.HighAddr.ToString("x4") + package.LowAddr.ToString("x4");
            if (request == 0)
            {
                sb.Append("请求包:");
            }
            else
            {
                sb.Append("响应包:");
            }
            // Placeholder order differs from argument order: {7} is the package type, {6} the
            // address and {12} the serial number. A nonzero AckCode is printed with "--异常" after
            // it.
            sb.AppendFormat("包类型:{7},串口号:{0},寄存器地址:{6},ACK:{11}-C-{13}-P-{14},流水号:{12},源地址:{1},目的地址:{2},设备类型:{3},网口地址:{4}接收卡地址:{5},Tag:{8},超时时间:{9},reserved2:{10},",
                package.PortName,
                package.ScrAddr, package.DesAddr,
                            GetDeviceTypeString((AnalysisThirdGeneration.DeviceType)package.DeviceType), package.PortAddr,
                package.ScanBoardAddr, addr, package.PackageType, package.Tag, package.Timeout, package.Reserved2,
                package.AckCode == 0 ? "0" : package.AckCode + "--异常",
                package.SerialNum, package.CommResult, package.PackResult);
            NotifyTypes nt = default(NotifyTypes);
            string ss = string.Empty;
            // Fills ss with the reply text; it stays empty for package types ParsePackageInfo does
            // not handle.
            ParsePackageInfo(package, out nt, out ss);
            sb.Append(_prase.ParseOneGetPackageDescription(request, (int)package.PackageType, package.DeviceType, package.HighAddr, package.LowAddr) + ",");
            // The fields of ss are read from the end: in "a,b,c,d" the request length is "a", the
            // actual length "c" and the data "d". An empty ss splits into one empty field, so data
            // and both lengths come out empty.
            string[] msg = ss.Split(',');
            // 请求包长度，数据长度
            string data = msg[msg.Length - 1];
            if (data != null && data.Length > 0)
            {
                try
                {
                    // The data field is read as decimal numbers separated by slashes and rewritten
                    // as two-digit hex with spaces, e.g. "1/255/16" becomes "01 ff 10". If any
                    // part fails to parse, the catch leaves data as the original text.
                    string[] param = data.Split('/');
                    if (param!=null&&param.Length>0)
                    {
                        data = string.Join(" ", param.Select(a => int.Parse(a).ToString("x2")));
                    }
                }
                catch
                {
                }
            }
            // With fewer than four comma fields the two lengths are logged empty.
            sb.AppendFormat("请求长度:{0},实际长度:{1},数据内容:{2},",
                msg.Length >= 4 ? msg[msg.Length - 4] : "", msg.Length >= 2 ? msg[msg.Length - 2] : "", data);
            string str = sb.ToString();
            return str;
        }

        /// <summary>
        /// Values other than the four named ones are printed as the label followed by the enum
        /// name, or its number if undefined.
        /// </summary>
        private string GetDeviceTypeString(AnalysisThirdGeneration.DeviceType dt)
        {
            if (dt == AnalysisThirdGeneration.DeviceType.Sender)
            {
                return "发送卡";
            }
            else if (dt == AnalysisThirdGeneration.DeviceType.ScanDB)
            {
                return "接收卡";
            }
            else if (dt == AnalysisThirdGeneration.DeviceType.FunctionCard)
            {
                return "多功能卡";
            }
            else if (dt == AnalysisThirdGeneration.DeviceType.SplitCard)
            {
                return "分线器";
            }
            else
            {
                return "其他-" + dt;
            }
        }
        /// <summary>
        /// The level is matched case-insensitively; "fatel" maps to Fatal and any unknown level
        /// falls back to Debug. Nothing is written when no log service was given. Every call in
        /// this class uses the default level.
        /// </summary>
        private void LogMessage(string msg, string logLevel = "debug")
        {
            if (_log != null)
            {
                switch (logLevel.ToLower())
                {
                    case "info":
                        _log.Info(msg);
                        break;
                    case "debug":
                        _log.Debug(msg);
                        break;
                    case "warn":
                        _log.Warn(msg);
                        break;
                    case "error":
                        _log.Error(msg);
                        break;
                    case "fatel":
                        _log.Fatal(msg);
                        break;
                    default:
                        _log.Debug(msg);
                        break;
                }
            }
        }
        /// <summary>
        /// 解析包
        /// </summary>
        /// <param name="package"></param>
        /// <param name="type"></param>
        /// <param name="packInfo"></param>
        private void ParsePackageInfo(PackageBase package, out NotifyTypes type, out string packInfo)
        {
            // These defaults leave unknown and an empty string for packages that are neither read
            // nor write, or whose subtype is not listed.
            type = NotifyTypes.unknown;
            packInfo = "";
            if (package.PackageType == PackTypes.read)
            {
                PackageRequestRead pr = package as PackageRequestRead;
                // The read subtype selects which package class builds the reply text.
                switch (pr.ReadType)
                {
                    case Nova.Message.Common.ReadTypes.data:
                        type = NotifyTypes.completeRequestReadData;
                        packInfo = (pr as PackageRequestReadData).MakePackageReply();
                        break;
                    case Nova.Message.Common.ReadTypes.file:
                        type = NotifyTypes.completeRequestReadFile;
                        packInfo = (pr as PackageRequestReadFile).MakePackageReply();
                        break;
                    case Nova.Message.Common.ReadTypes.memData:
                        type = NotifyTypes.completeRequestReadMemData;
                        packInfo = (pr as PackageRequestReadMemData).MakePackageReply();
                        break;
                    default:
                        break;
                }
            }
            else if (package.PackageType == PackTypes.write)
            {
                PackageRequestWrite pw = package as PackageRequestWrite;
                switch (pw.WriteType)
                {
                    case Nova.Message.Common.WriteTypes.data:
                        type = NotifyTypes.completeRequestWriteData;
                        packInfo = (pw as PackageRequestWriteData).MakePackageReply();
                        PackageRequestWriteData prwd = pw as PackageRequestWriteData;
                        // Written bytes are appended as two-digit hex separated by spaces, e.g.
                        // {0x0A, 0xFF} adds "0a ff" right after the reply text.
                        if (prwd.Data != null && prwd.Data.Length > 0)
                        {
                            packInfo = packInfo + string.Join(" ", prwd.Data.Select(a => a.ToString("x2")));
                        }
                        break;
                    case Nova.Message.Common.WriteTypes.file:
                        type = NotifyTypes.completeRequestWriteFile;
                        packInfo = (pw as PackageRequestWriteFile).MakePackageReply();
                        PackageRequestWriteFile prwfi = pw as PackageRequestWriteFile;
                        // The file path is appended to the reply text with no separator.
                        if (prwfi.FileNameWithPath != null)
                        {
                            packInfo = packInfo + prwfi.FileNameWithPath;
                        }
                        break;
                    case Nova.Message.Common.WriteTypes.memData:
                        type = NotifyTypes.completeRequestWriteMemData;
                        packInfo = (pw as PackageRequestWriteMemData).MakePackageReply();
                        PackageRequestWriteMemData prwmd = pw as PackageRequestWriteMemData;
                        // Memory write contents are not shown; a fixed note is appended instead.
                        if (prwmd != null)
                        {
                            packInfo = packInfo + "MemData无法解析";
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
