/*
 * Turns request packages into readable log lines. Each line combines header fields, a protocol
 * description from PraseService and the request/reply details each package type produces.
 * IsNewProxy selects the behaviour of LogPackage. When it is true, a package is formatted and
 * written to the debug log at once. When it is false, the package is only stored in a
 * lock-protected list sorted by serial number, where GetSortedListItem can later take it out by
 * serial number. The cache and its lock are the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AnalysisThirdGeneration;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    /// <summary>
    /// 用于替换当前各模块的写数据包的日志记录
    /// </summary>
    internal class PackageLogService
    {
        /// <summary>
        /// Supplies the text describing a package's type, device and register address in
        /// FormatPackageBase.
        /// </summary>
        private PraseService _prase = new PraseService();

        // 老代理中使用包对象的序列号进行顺序日志，使用SortedList,如果IsNewProxy==true，将不会有请求包与返回包的匹配关系
        private object _lockobj = new object();
        /// <summary>
        /// Keyed by SerialNum, so a later package with the same serial number replaces the earlier
        /// one.
        /// </summary>
        private SortedList<uint, PackageBase> _cachePackage = new SortedList<uint, PackageBase>();
        private bool _isNewProxy = false;
        public bool IsNewProxy
        {
            get { return _isNewProxy; }
            set { _isNewProxy = value; }
        }

        /// <summary>
        /// 发送请求之前的记录
        /// </summary>
        /// <param name="pack">请求包</param>
        public void LogPackage(PackageBase pack)
        {
            if (pack == null)
            {
                return;
            }


            // A null package is ignored above; otherwise nothing is written to the log in the
            // old-proxy branch.
            if (_isNewProxy)
            {
                //新代理直接按照请求包-《C,P》的顺序记录日志
                string str = FormatPackageBase(pack, 0);
                LogMessage(str);

            }
            else
            {
                // 老代理
                AddSortedListItem(pack);
            }
        }

        private void AddSortedListItem(PackageBase pack)
        {
            lock (_lockobj)
            {
                if (_cachePackage.ContainsKey(pack.SerialNum))
                {
                    _cachePackage[pack.SerialNum] = pack;
                }
                else
                {
                    _cachePackage.Add(pack.SerialNum, pack);
                }
            }
        }

        /// <summary>
        /// 根据c_p请求返回包之后的记录流水号
        /// </summary>
        /// <param name="snum"></param>
        /// <returns></returns>
        private PackageBase GetSortedListItem(uint snum)
        {
            // Retrieval also removes the entry, so each cached package is handed out at most once;
            // an unknown serial number returns null.
            lock (_lockobj)
            {
                PackageBase pback = null;
                if (_cachePackage.ContainsKey(snum))
                {
                    pback = _cachePackage[snum];
                    _cachePackage.Remove(snum);
                }
                return pback;
            }
        }



        private string FormatPackageBase(PackageBase package, int request)
        {
            StringBuilder sb = new StringBuilder();
            // HighAddr and LowAddr are each padded to four lowercase hex digits and joined, e.g.
            // 0x0200 and 0x0010 give "02000010".
            string addr = package.HighAddr.ToString("x4") + package.LowAddr.ToString("x4");
            if (request == 0)
            {
                sb.Append("请求包:");
            }
            else
            {
                sb.Append("响应包:");
            }

            // A zero AckCode prints as "0"; any other code is printed with the "--异常" suffix.
            // Placeholders 13 and 14 show CommResult and PackResult next to the ACK.
            sb.AppendFormat("包类型:{7},串口号:{0},寄存器地址:{6},ACK:{11}-C-{13}-P-{14},流水号:{12},源地址:{1},目的地址:{2},设备类型:{3},网口地址:{4}接收卡地址:{5},Tag:{8},超时时间:{9},reserved2:{10},",
                  package.PortName, package.ScrAddr, package.DesAddr, GetDeviceTypeString((AnalysisThirdGeneration.DeviceType)package.DeviceType), package.PortAddr, package.ScanBoardAddr, addr,
                  package.PackageType, package.Tag, package.Timeout, package.Reserved2, package.AckCode == 0 ? "0" : package.AckCode.ToString() + "--异常", package.SerialNum,
                  package.CommResult, package.PackResult);

            NotifyTypes notype;
            string packdetail;
            // The notify type returned here is not used further in this method; only the detail
            // text goes into the line.
            ParsePackageInfo(package, out notype, out packdetail);
            sb.Append(_prase.ParseOneGetPackageDescription(request, (int)package.PackageType, package.DeviceType, package.HighAddr, package.LowAddr) + ",");
            // The detail text is read by position from the end. The last field is the data, the
            // 4th from last is logged as the request length and the 2nd from last as the actual
            // length.
            string[] detailinfo = packdetail.Split(',');
            // An empty reply text still splits into one element, so this never fails. With fewer
            // than four fields the two lengths below are logged empty.
            var exceptondata = detailinfo[detailinfo.Length - 1];
            if (exceptondata != null && exceptondata.Length > 0)
            {
                try
                {
                    var tmpdata = exceptondata.Split('/');
                    if (tmpdata != null && tmpdata.Length > 0)
                    {
                        // Slash-separated decimal numbers become space-separated two-digit hex,
                        // e.g. "16/255" → "10 ff". If any part fails to parse, the catch keeps the
                        // raw text.
                        exceptondata = String.Join(" ", tmpdata.Select(a => int.Parse(a).ToString("x2")));
                    }
                }
                catch
                {

                }
            }
            sb.AppendFormat("请求长度:{0},实际长度:{1},数据内容:{2},", detailinfo.Length >= 4 ? detailinfo[detailinfo.Length - 4] : "", detailinfo.Length >= 2 ? detailinfo[detailinfo.Length - 2] : "", exceptondata);

            return sb.ToString();
        }

        /// <summary>
        /// The four known device types get their own labels; any other value is logged as "其他-"
        /// plus the enum name.
        /// </summary>
        private string GetDeviceTypeString(AnalysisThirdGeneration.DeviceType dt)
        {
            if (dt == AnalysisThirdGeneration.DeviceType.SenderCard)
            {
                return "发送卡";
            }
            if (dt == AnalysisThirdGeneration.DeviceType.RevCard)
            {
                return "接收卡";
            }
            if (dt == AnalysisThirdGeneration.DeviceType.MultiPorposeCard)
            {
                return "多功能卡";
            }
            if (dt == AnalysisThirdGeneration.DeviceType.Splitter)
            {
                return "分线器";
            }
            return "其他-" + dt.ToString();
        }


        /// <summary>
        /// 日志接口
        /// </summary>
        /// <param name="msg">日志信息</param>
        /// <param name="logLevel">日志等级</param>
        private void LogMessage(string msg, string logLevel = "debug")
        {
            // The level match ignores case; "fatel" selects Fatal, and unrecognised levels fall
            // back to Debug.
            switch (logLevel.ToLower())
            {
                case "info":
                    SystemLogCtrl.Info(msg);
                    break;
                case "debug":
                    SystemLogCtrl.Debug(msg);
                    break;
                case "warn":
                    SystemLogCtrl.Warn(msg);
                    break;
                case "error":
                    SystemLogCtrl.Error(msg);
                    break;
                case "fatel":
                    SystemLogCtrl.Fatal(msg);
                    break;
                default:
                    SystemLogCtrl.Debug(msg);
                    break;
            }
        }

        /// <summary>
        /// Only read and write packages produce text. Other package types, or read/write subtypes
        /// not listed, leave the type unknown and the text empty.
        /// </summary>
        private void ParsePackageInfo(PackageBase package, out NotifyTypes type, out string packInfo)
        {
            type = NotifyTypes.unknown;
            packInfo = "";

            if (package.PackageType == PackTypes.read)
            {
                // The casts rely on ReadType/WriteType matching the concrete package class; a
                // mismatch throws InvalidCastException.
                PackageRequestRead psmd = (PackageRequestRead)package;
                switch (psmd.ReadType)
                {
                    case ReadTypes.data:
                        type = NotifyTypes.completeRequestReadData;
                        packInfo = ((PackageRequestReadData)psmd).MakePackageReply();
                        break;

                    case ReadTypes.file:
                        type = NotifyTypes.completeRequestReadFile;
                        packInfo = ((PackageRequestReadFile)psmd).MakePackageReply();
                        break;

                    case ReadTypes.memData:
                        type = NotifyTypes.completeRequestReadMemData;
                        packInfo = ((PackageRequestReadMemData)psmd).MakePackageReply();
                        break;
                }

            }
            else if (package.PackageType == PackTypes.write)
            {
                PackageRequestWrite psmd = (PackageRequestWrite)package;
                switch (psmd.WriteType)
                {
                    case WriteTypes.data:
                        type = NotifyTypes.completeRequestWriteData;
                        packInfo = ((PackageRequestWriteData)psmd).MakePackageReply();

                        PackageRequestWriteData temppack = (PackageRequestWriteData)psmd;
                        if (temppack.Data != null && temppack.Data.Length > 0)
                        {
                            // The data bytes are appended straight after the reply text with no
                            // separator, so they join its last comma field. That field is the one
                            // FormatPackageBase treats as data.
                            packInfo += string.Join(" ", temppack.Data.Select(a => a.ToString("x2")));
                        }
                        break;

                    case WriteTypes.file:
                        type = NotifyTypes.completeRequestWriteFile;
                        packInfo = ((PackageRequestWriteFile)psmd).MakePackageReply();
                        PackageRequestWriteFile tempFilepack = (PackageRequestWriteFile)psmd;
                        if (tempFilepack.FileNameWithPath != null)
                        {
                            packInfo += tempFilepack.FileNameWithPath;
                        }
                        break;

                    case WriteTypes.memData:
                        type = NotifyTypes.completeRequestWriteMemData;
                        packInfo = ((PackageRequestWriteMemData)psmd).MakePackageReply();
                        // Memory-data writes get a fixed marker in place of their content.
                        if (psmd as PackageRequestWriteMemData != null)
                        {

                            packInfo += "MemData无法解析";
                        }
                        break;
                }
            }
        }

    }
}
