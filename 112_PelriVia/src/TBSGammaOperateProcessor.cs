/*
 * Computes gamma lookup tables for several video source kinds, turns them into byte payloads keyed
 * by scan board register addresses, and writes them to the boards through the server proxy, then
 * reports the outcome through the base class result callback. Run fixes the order: GetGammaTable
 * fills gammaTable and listG through GetGammaArr, GetAddress fills dicAddr, FormateVonversion
 * joins the two into sendTable, and SendGammaToScann writes a two-byte gamma maximum and then
 * every payload to each target. The public fields distrubuted and gray must be set before Run,
 * because table depths, grey depths and address keys all read them. Targets come from the per-port
 * address dictionary, with optional redundant slave ports, or, when that dictionary is null, from
 * a scan board position list on SelectedPortName. Every write blocks the worker thread until the
 * request completes.
 */
using Nova.Lct.Framework.Common.Other;
using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using Gamma;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common.Log;
using Nova.Message.Common;
using Nova.Equipment.Protocol;
using Nova.IO.Port;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace PelriVia
{
    /// <summary>
    /// All working state lives in instance fields. sendTable and listG are filled by Add and never
    /// cleared, so their contents build up across calls on one instance.
    /// </summary>
    public class TBSGammaOperateProcessor : BaseWorkThreadProcessor
    {
        /// <summary>
        /// Keyed by port name; each list entry supplies the sender and port index of one write
        /// target. When this is null, SendGammaToScann uses the scan board position list instead.
        /// </summary>
        Dictionary<string, List<ScreenPortAddrInfo>> _curAllScreenPortAddrDic = null;

        /// <summary>
        /// Outer key is the port name, inner key is "SenderIndex-PortIndex-" with a trailing dash.
        /// The value gives the slave sender and port that receive the same writes before the
        /// master.
        /// </summary>
        Dictionary<string, Dictionary<string, SenderRedundancyInfo>> _redundancyInfoDicDic = null;

        ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// Each list entry is a one-item dictionary whose key is true when the table was built in
        /// 22-bit mode and whose value is the table itself.
        /// </summary>
        Dictionary<GammaSource, List<Dictionary<bool, int[]>>> gammaTable = new Dictionary<GammaSource, List<Dictionary<bool, int[]>>>();//对应校正源种类的gamma标

        private List<ScanBoardPosition> _scanBoardPositionList;

        /// <summary>
        /// Index 1 is the grey depth for 22-bit tables and index 0 is the grey depth for the
        /// others, so the array needs at least two elements.
        /// </summary>
        public int[] gray;

        /// <summary>
        /// LED selects 16/18-bit tables and the LED address set. Any other value selects 24-bit
        /// tables, but GetAddress only fills addresses for LED and Local.
        /// </summary>
        public DistrubutedModel distrubuted;

        /// <summary>
        /// Set only by GetVideoSourceFormat; the table build and send path in Run does not read it.
        /// </summary>
        public GammaSource gammaType;

        private GammaParameter _gammaParameters;

        /// <summary>
        /// Key format is "&lt;model&gt;-&lt;source&gt;-&lt;1 for 22-bit, else 0&gt;-&lt;row&gt;".
        /// Row 1 exists only for the LED SDR extension table.
        /// </summary>
        Dictionary<string, int> dicAddr = new Dictionary<string, int>();
        /// <summary>
        /// Maps register address to the payload bytes produced by FormateVonversion.
        /// </summary>
        Dictionary<int, byte[]> sendTable = new Dictionary<int, byte[]>();

        /// <summary>
        /// Port name used only by the scan board position path of SendGammaToScann.
        /// </summary>
        public string SelectedPortName;
        /// <summary>
        /// Stores the references as given. If the port dictionary is non-null, redundancyInfoDicDic
        /// must be non-null too, because SendGammaToScann calls ContainsKey on it for every port.
        /// </summary>
        public TBSGammaOperateProcessor(Dictionary<string, List<ScreenPortAddrInfo>> _curAllScreenPortAddrDic, ILCTServerBaseProxy _serverProxy,
                                         GammaParameter gammaParameters, Dictionary<string, Dictionary<string, SenderRedundancyInfo>> redundancyInfoDicDic,
                                         List<ScanBoardPosition> scanBoardPositionList = null)
        {
            this._curAllScreenPortAddrDic = _curAllScreenPortAddrDic;
            this._serverProxy = _serverProxy;
            _gammaParameters = gammaParameters;
            _redundancyInfoDicDic = redundancyInfoDicDic;
            _scanBoardPositionList = scanBoardPositionList;
            GammaLog.LogInfo("TBSGammaOperateProcessor>>初始化完成");
        }

        /// <summary>
        /// _resultData starts as success and is overwritten at the first failing step. _resultFunc
        /// is called once on the normal path and once in the catch.
        /// </summary>
        protected override void Run()
        {
            try
            {
                _resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Succeed,
                    ResultMsg = "SendGammaTableSucceed" + ReplyPackageResult.Succeed.ToString()
                };
                GammaLog.LogInfo("GetGammaTable>>开始获取Gamma表");
                // A failed table build skips address lookup, conversion and sending.
                if (!GetGammaTable())
                {
                    GammaLog.LogInfo("GetGammaTable>>获取Gamma表失败");
                    _resultData.ReplyPackageResult = ReplyPackageResult.Failure;
                    _resultData.ResultMsg = "SendGammaTable" + ReplyPackageResult.Failure.ToString();
                }
                else
                {
                    // Must run before FormateVonversion. A key missing from dicAddr makes
                    // TryGetValue return address 0.
                    GetAddress();
                    GammaLog.LogInfo("GetAddress>>获取发送地址完成");
                    FormateVonversion();
                    GammaLog.LogInfo("FormateVonversion>>Gamma表格式转换完成");
                    if (!SendGammaToScann())
                    {
                        GammaLog.LogInfo("SendGammaToScann>>发送Gamma表失败");
                        _resultData.ReplyPackageResult = ReplyPackageResult.Failure;
                        _resultData.ResultMsg = "SendGammaTable" + ReplyPackageResult.Failure.ToString();
                    }
                    else
                    {
                        // The gamma maximum and dark-area grey are saved to configuration only
                        // after every write has succeeded.
                        Nova.Lct.Framework.Common.Config.GammaConfig.SetSetting("gamma_max", _gammaParameters.gamma_max.ToString());
                        Nova.Lct.Framework.Common.Config.GammaConfig.SetSetting("lowgray_set", _gammaParameters.lowgray_set.ToString());
                        SystemGammaInt();
                    }
                }
                // Reached after either branch, so the caller always gets the final result.
                _resultFunc(this, _resultData);
            }
            catch (Exception ex)
            {
                // Any exception from the steps lands here, including a duplicate key rejected by
                // Dictionary.Add in FormateVonversion and a failed log file open after sending.
                GammaLog.LogInfo("TBSGammaOperateProcessor >> Run >>" + ex.Message);
                _resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Failure,
                    ResultMsg = "SendGammaTableSucceed" + ReplyPackageResult.Failure.ToString()
                };
                _resultFunc(this, _resultData);
            }
        }

        /// <summary>
        /// Writes every integer table in listG to a text file, replacing earlier contents. An
        /// address line precedes each table, and values are tab-separated.
        /// </summary>
        private void SystemGammaInt()
        {
           
            // The LctLog folder must already exist under the application base directory, or the
            // StreamWriter constructor throws.
            string path = System.AppDomain.CurrentDomain.BaseDirectory + "\\LctLog\\SendIntGammaTable.txt";
            System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false);

            int iRGBCount = 0;
            int RunCount = 0;
            // The tables in listG are matched by position to the entries of dicAddr other than the
            // expansion rows, in insertion order. The inner loop just picks the RunCount-th address, so if there are more
            // tables than addresses, those extra tables are written without an address line.
            foreach (int[] g in listG)
            {
                int AddrCount = 0;
                foreach (KeyValuePair<string, int> key in dicAddr)
                {
                    // Expansion rows end in "-1". For LED, "LED-SDRVIDEOSOURCE-1-1" is skipped,
                    // leaving five addresses for the five tables GetGammaTable builds.
                    if (key.Key.EndsWith("-1")) continue;
                    if (AddrCount == RunCount)
                    {
                        sw.Write("地址：" + key.Value.ToString());
                        sw.Write("\n");
                        RunCount++;
                        AddrCount++;
                        break;
                    }
                    AddrCount++;
                }

                foreach (int i in g)
                {
                    sw.Write(i.ToString() + "\t");
                    iRGBCount++;
                    // iRGBCount is not reset per table, so the 32-values-per-line wrapping carries
                    // across table boundaries.
                    if (iRGBCount >= 32)
                    {
                        iRGBCount = 0;
                        sw.Write("\n");
                    }
                }
                sw.Write("\n");
                sw.Write("》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》");
                sw.Write("\n");
            }

            // Close flushes buffered text to the file; nothing is written to disk before this
            // point is guaranteed.
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Writes each payload of the given map as decimal bytes under its register address, 32
        /// bytes per line, replacing the previous file.
        /// </summary>
        private void SystemGammaByte(Dictionary<int, byte[]> send)
        {
            string path = System.AppDomain.CurrentDomain.BaseDirectory + "\\LctLog\\SendByteGammaTable.txt";
            System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false);

            int iRGBCount = 0;
            foreach (KeyValuePair<int, byte[]> k in send)
            {
                sw.Write("地址：" + k.Key.ToString());
                sw.Write("\n");
                foreach (byte i in k.Value)
                {
                    sw.Write(i.ToString() + "   ");
                    iRGBCount++;
                    if (iRGBCount >= 32)
                    {
                        iRGBCount = 0;
                        sw.Write("\n");
                    }
                }
                sw.Write("\n");
                sw.Write("》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》》");
                sw.Write("\n");
            }

            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Builds five tables in a fixed order: SDR 22-bit, SDR plain, HDR 22-bit, HDR plain and
        /// CHAOKONG 22-bit. The video source argument is 8 for SDR and 10 for the others. Data
        /// depth is 18 or 16 for LED and 24 otherwise. The first failure returns false and can
        /// leave gammaTable partly filled.
        /// </summary>
        private bool GetGammaTable()
        {
            bool issucceed = false;
            List<Dictionary<bool, int[]>> byList = new List<Dictionary<bool, int[]>>();
            // Only gammaTable is reset here; listG keeps any tables from earlier builds.
            gammaTable.Clear();
            if (distrubuted == DistrubutedModel.LED)
            {
                // Arguments: video source 8, 22-bit mode on, data depth 18, grey depth gray[1].
                // The plain variant on the next call uses mode off, depth 16 and gray[0].
                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 8, 1, 18, gray[1]));
                if (!issucceed) return false;

                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 8, 0, 16, gray[0]));
                if (!issucceed) return false;

                gammaTable.Add(GammaSource.SDRVIDEOSOURCE, byList);

                byList = new List<Dictionary<bool, int[]>>();
                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 10, 1, 18, gray[1]));
                if (!issucceed) return false;

                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 10, 0, 16, gray[0]));
                if (!issucceed) return false;

                gammaTable.Add(GammaSource.HDRVIDEOSOURCE, byList);

                byList = new List<Dictionary<bool, int[]>>();
                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 10, 1, 18, gray[1]));
                // CHAOKONG gets only the 22-bit variant, which matches the single CHAOKONG address
                // in GetAddress.
                if (!issucceed) return false;

                gammaTable.Add(GammaSource.CHAOKONG, byList);
            }
            else
            {
                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 8, 1, 24, gray[1]));
                if (!issucceed) return false;

                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 8, 0, 24, gray[0]));
                if (!issucceed) return false;

                gammaTable.Add(GammaSource.SDRVIDEOSOURCE, byList);

                byList = new List<Dictionary<bool, int[]>>();
                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 10, 1, 24, gray[1]));
                if (!issucceed) return false;

                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 10, 0, 24, gray[0]));
                if (!issucceed) return false;

                gammaTable.Add(GammaSource.HDRVIDEOSOURCE, byList);

                byList = new List<Dictionary<bool, int[]>>();
                byList.Add(GetGammaArr(out issucceed, _gammaParameters, 10, 1, 24, gray[1]));
                if (!issucceed) return false;

                gammaTable.Add(GammaSource.CHAOKONG, byList);
            }
            return true;
        }
        /// <summary>
        /// 发送Gamma
        /// </summary>
        /// <returns></returns>
        public bool SendGammaToScann()
        {
            // Little-endian low 16 bits of gamma_max; for example, 0x1234 gives {0x34, 0x12}, and
            // higher bits are dropped.
            byte[] temp = new byte[2];

            temp[0] = (byte)(_gammaParameters.gamma_max);
            temp[1] = (byte)(_gammaParameters.gamma_max >> 8);

            // This local shadows the field. Each payload is copied three times back to back, so a
            // 100-byte payload becomes 300 bytes. Both send paths below use this tripled map.
            Dictionary<int, byte[]> sendTable = new Dictionary<int, byte[]>();

            foreach (KeyValuePair<int, byte[]> temp1 in this.sendTable)
            {
                byte[] li = new byte[temp1.Value.Length * 3];
                Array.Copy(temp1.Value, li, temp1.Value.Length);

                Array.Copy(temp1.Value, 0, li, temp1.Value.Length, temp1.Value.Length);

                Array.Copy(temp1.Value, 0, li, temp1.Value.Length * 2, temp1.Value.Length);

                sendTable.Add(temp1.Key, li);
            }

            // The log file records the field's single-copy payloads, not the tripled ones actually
            // sent.
            SystemGammaByte(this.sendTable);
            GammaLog.LogInfo("SendGammaToScann>>开始往对应地址上发Gamma值");
            // The port dictionary takes priority; the position list is used only when the
            // dictionary is null.
            if (_curAllScreenPortAddrDic != null)
            {
                foreach (string key in _curAllScreenPortAddrDic.Keys)
                {
                    for (int j = 0; j < _curAllScreenPortAddrDic[key].Count; j++)
                    {
                        GammaLog.LogInfo("SendGammaToScann>>网口名称》》》》》》》" + key);

                        // For a port with redundancy data, the slave sender/port is written first,
                        // then the master below, each to the broadcast scan board address.
                        if (_redundancyInfoDicDic.ContainsKey(key))
                        {
                            GammaLog.LogInfo("SendGammaToScann>>开始发冗余网口》》》" + key);
                            // Must match the inner key format of _redundancyInfoDicDic, including
                            // the trailing dash.
                            string redundKey = _curAllScreenPortAddrDic[key][j].SenderIndex + "-" + _curAllScreenPortAddrDic[key][j].PortIndex + "-";
                            // With no match, the slave write is skipped, yet the "done" line below
                            // is still logged.
                            if (_redundancyInfoDicDic[key].ContainsKey(redundKey))
                            {
                                // Gamma maximum goes first, then every table, mirroring the master
                                // sequence.
                                if (!CommonSendCommand((int)TGProtocol.AddressMapping.ScannerGammaMaxAddr, "SendGammaTable", temp, key, _redundancyInfoDicDic[key][redundKey].SlaveSenderIndex,
                                                                                    _redundancyInfoDicDic[key][redundKey].SlavePortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS))
                                {
                                    GammaLog.LogInfo("CommonSendCommand>>主设备网口发送失败：");
                                    GammaLog.LogInfo("CommonSendCommand>>网口：" + key + "发送卡序号：" + _curAllScreenPortAddrDic[key][j].SenderIndex +
                                        "接收卡序号：" + (SystemAddress.SCANBOARD_BROADCAST_ADDRESS).ToString() + "接收卡地址：" + (int)(TGProtocol.AddressMapping.ScannerGammaMaxAddr));
                                    // Any failed write aborts the whole send with false. Writes
                                    // that already succeeded on other ports stay in place.
                                    return false;
                                }
                                foreach (KeyValuePair<int, byte[]> temp1 in sendTable)
                                {
                                    if (!CommonSendCommand(temp1.Key, "SendGammaTable", temp1.Value, key, _redundancyInfoDicDic[key][redundKey].SlaveSenderIndex,
                                                                                        _redundancyInfoDicDic[key][redundKey].SlavePortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS))
                                    {
                                        GammaLog.LogInfo("CommonSendCommand>>冗余网口发送失败：");
                                        GammaLog.LogInfo("CommonSendCommand>>网口：" + key + "发送卡序号：" + _redundancyInfoDicDic[key][redundKey].SlaveSenderIndex +
                                            "接收卡序号：" + SystemAddress.SCANBOARD_BROADCAST_ADDRESS.ToString() + "接收卡地址：" + temp1.Key);
                                        return false;
                                    }
                                }

                            }
                            GammaLog.LogInfo("SendGammaToScann>>冗余网口发送完成》》》" + key);
                        }
                        GammaLog.LogInfo("SendGammaToScann>>开始往主设备发Gamma表》》》" + key);
                        // Master sender/port for this entry, with the same register order as the
                        // slave.
                        if (!CommonSendCommand((int)TGProtocol.AddressMapping.ScannerGammaMaxAddr, "SendGammaTable", temp, key, _curAllScreenPortAddrDic[key][j].SenderIndex,
                                                                                _curAllScreenPortAddrDic[key][j].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS))
                        {
                            GammaLog.LogInfo("CommonSendCommand>>主设备网口发送失败：");
                            GammaLog.LogInfo("CommonSendCommand>>网口：" + key + "发送卡序号：" + _curAllScreenPortAddrDic[key][j].SenderIndex +
                                "接收卡序号：" + SystemAddress.SCANBOARD_BROADCAST_ADDRESS.ToString() + "接收卡地址：" + (int)(TGProtocol.AddressMapping.ScannerGammaMaxAddr));
                            return false;
                        }
                        foreach (KeyValuePair<int, byte[]> temp1 in sendTable)
                        {
                            if (!CommonSendCommand(temp1.Key, "SendGammaTable", temp1.Value, key, _curAllScreenPortAddrDic[key][j].SenderIndex,
                                                                                _curAllScreenPortAddrDic[key][j].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS))
                            {
                                GammaLog.LogInfo("CommonSendCommand>>主设备网口发送失败：");
                                GammaLog.LogInfo("CommonSendCommand>>网口：" + key + "发送卡序号：" + _curAllScreenPortAddrDic[key][j].SenderIndex +
                                    "接收卡序号：" + SystemAddress.SCANBOARD_BROADCAST_ADDRESS.ToString() + "接收卡地址：" + (temp1.Key));
                                return false;
                            }
                        }

                        GammaLog.LogInfo("SendGammaToScann>>主设备发Gamma表完成》》》" + key);

                    }
                }
            }
            else
            {
                // Without a position list or a port name there is no target, so the send fails.
                if (_scanBoardPositionList != null && SelectedPortName != null)
                {
                    for (int i = 0; i < _scanBoardPositionList.Count; i++)
                    {
                        // -1 and 255 both become 255. A sender of -1 or 255 also forces portAddr
                        // to 255 and scanBoardAddr to 0xFFFF, and a port of -1 or 255 forces
                        // scanBoardAddr to 0xFFFF; for example, sender 2, port -1, board 5 gives
                        // 2, 255, 0xFFFF.
                        byte senderAddr = (byte)((_scanBoardPositionList[i].SenderIndex == -1 || _scanBoardPositionList[i].SenderIndex == 255) ?
                        255 : _scanBoardPositionList[i].SenderIndex);

                        byte portAddr = (byte)((_scanBoardPositionList[i].SenderIndex == -1 || _scanBoardPositionList[i].SenderIndex == 255 ||
                        _scanBoardPositionList[i].PortIndex == -1 || _scanBoardPositionList[i].PortIndex == 255) ? 255 : _scanBoardPositionList[i].PortIndex);

                        ushort scanBoardAddr = (ushort)((_scanBoardPositionList[i].SenderIndex == -1 || _scanBoardPositionList[i].PortIndex == -1 ||
                            _scanBoardPositionList[i].ScanBdIndex == -1 || _scanBoardPositionList[i].SenderIndex == 255 || _scanBoardPositionList[i].PortIndex == 255 ||
                            _scanBoardPositionList[i].ScanBdIndex == 0xFFFF) ? 0xFFFF : _scanBoardPositionList[i].ScanBdIndex);
                        // Unlike the dictionary path, each position is addressed individually
                        // rather than by broadcast, unless its fields map to the 255/0xFFFF values
                        // above.
                        if (!CommonSendCommand((int)TGProtocol.AddressMapping.ScannerGammaMaxAddr, "SendGammaMax", temp, SelectedPortName, senderAddr, portAddr, scanBoardAddr))
                        {
                            GammaLog.LogInfo("CommonSendCommand>>GammaMax下发失败！");
                            GammaLog.LogInfo("CommonSendCommand>>通讯口：" + SelectedPortName + "发送卡序号：" + senderAddr + "网口序号：" + portAddr + "接收卡序号：" + scanBoardAddr +
                                "接收卡地址：" + (int)(TGProtocol.AddressMapping.ScannerGammaMaxAddr));
                            return false;
                        }
                        foreach (KeyValuePair<int, byte[]> temp1 in sendTable)
                        {
                            if (!CommonSendCommand(temp1.Key, "SendGammaTable", temp1.Value, SelectedPortName, senderAddr, portAddr, scanBoardAddr))
                            {
                                GammaLog.LogInfo("CommonSendCommand>>gamma表下发失败！");
                                GammaLog.LogInfo("CommonSendCommand>>通讯口：" + SelectedPortName + "发送卡序号：" + senderAddr + "网口序号：" + portAddr + "接收卡序号：" + scanBoardAddr +
                                    "接收卡地址：" + (temp1.Key));
                                return false;
                            }
                        }
                    }

                }
                else
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Converts each table in gammaTable to bytes and stores it under its dicAddr address. LED
        /// SDR tables use 2 bytes per value, and a 22-bit SDR table yields an extra extension
        /// payload. Every other table uses 4 bytes per value, left-aligned by its bit depth. Two
        /// tables resolving to the same address make sendTable.Add throw.
        /// </summary>
        public void FormateVonversion()
        {
            int len = 0;
            int gammaRow = 0;
            string strKey = "";
            List<Dictionary<bool, int[]>> list = new List<Dictionary<bool, int[]>>();
            foreach (KeyValuePair<GammaSource, List<Dictionary<bool, int[]>>> key in gammaTable)
            {
                if (distrubuted == DistrubutedModel.LED)
                {
                    if (key.Key == GammaSource.SDRVIDEOSOURCE)//普通8bit视频源
                    {
                        len = 2;
                        int[] TGamma = new int[0];
                        list = key.Value;
                        int temp = 0;
                        foreach (Dictionary<bool, int[]> value in list)
                        {
                            gammaRow = 0;
                            temp = 0;
                            // Each dictionary holds one entry, so its only key decides which value
                            // TryGetValue returns.
                            bool flag = value.ContainsKey(true);
                            value.TryGetValue(flag, out TGamma);
                            // The post-increment gives row 0 here and row 1 for the extension key
                            // below.
                            strKey = distrubuted.ToString() + "-" + key.Key.ToString() + "-" + (value.ContainsKey(true) ? 1 : 0) + "-" + gammaRow++;
                            dicAddr.TryGetValue(strKey, out temp);
                            // No bit depth, so the low 16 bits of each value go out; for example,
                            // 0x12345 becomes {0x45, 0x23}.
                            sendTable.Add(temp, GammaT(TGamma, len));
                            if (value.ContainsKey(true))//开22bit要发扩展gamma表
                            {
                                strKey = distrubuted.ToString() + "-" + key.Key.ToString() + "-" + (value.ContainsKey(true) ? 1 : 0) + "-" + gammaRow++;
                                dicAddr.TryGetValue(strKey, out temp);
                                // sign 1 shifts each value right by 16, so 0x12345 becomes {0x01,
                                // 0x00}. Together with row 0, this carries the upper half of each
                                // value.
                                sendTable.Add(temp, GammaT(TGamma, len, 1));
                            }
                        }
                    }
                    else//HDR,校正源视频
                    {
                        len = 4;
                        int[] TGamma = new int[0];
                        list = key.Value;
                        int temp = 0;
                        foreach (Dictionary<bool, int[]> value in list)
                        {
                            temp = 0;
                            bool flag = value.ContainsKey(true);
                            value.TryGetValue(flag, out TGamma);
                            strKey = distrubuted.ToString() + "-" + key.Key.ToString() + "-" + (value.ContainsKey(true) ? 1 : 0) + "-" + 0;
                            if (key.Key == GammaSource.CHAOKONG)
                            {
                                // CHAOKONG is always keyed as 22-bit, whatever its dictionary key
                                // says.
                                strKey = distrubuted.ToString() + "-" + key.Key.ToString() + "-" + 1 + "-" + 0;
                            }
                            dicAddr.TryGetValue(strKey, out temp);
                            // The value is shifted left by 14 for 18-bit or 16 for 16-bit so it
                            // fills the top of 32 bits. For example, 18-bit 0x3FFFF becomes
                            // 0xFFFFC000, sent as {0x00, 0xC0, 0xFF, 0xFF}.
                            sendTable.Add(temp, value.ContainsKey(true) ? GammaT(TGamma, len, 0, 18) : GammaT(TGamma, len, 0, 16));
                        }
                    }
                }
                else
                {
                    len = 4;
                    int[] TGamma = new int[0];
                    list = key.Value;
                    int temp = 0;
                    foreach (Dictionary<bool, int[]> value in list)
                    {
                        temp = 0;
                        bool flag = value.ContainsKey(true);
                        value.TryGetValue(flag, out TGamma);
                        strKey = distrubuted.ToString() + "-" + key.Key.ToString() + "-" + (value.ContainsKey(true) ? 1 : 0) + "-" + 0;
                        if (key.Key == GammaSource.CHAOKONG)
                        {
                            strKey = distrubuted.ToString() + "-" + key.Key.ToString() + "-" + 1 + "-" + 0;
                        }
                        dicAddr.TryGetValue(strKey, out temp);
                        // A left shift of 8 puts a 24-bit value into the top three bytes of the
                        // 4-byte word.
                        sendTable.Add(temp, GammaT(TGamma, len, 0, 24));//只有24bit
                    }
                }
            }
        }

        /// <summary>
        /// 转换int型Gamma为byte[]型
        /// </summary>
        /// <param name="arr">源Gamma存储数组</param>
        /// <param name="len">int型转换为byte一个的数据长度</param>
        /// <param name="sign">为获取的数据值确定正负，以及决定byte数组增加长度</param>
        /// <param name="bitDepth">为获取的数据值确定bit位</param>
        /// <returns></returns>
        public byte[] GammaT(int[] arr, int len, int sign = 0, int bitDepth = 0)
        {
            // The output holds exactly len bytes per input value, and any higher bytes of the
            // shifted value are dropped.
            byte[] b = new byte[arr.Length * len];

            int i = 0;
            foreach (int temp in arr)
            {
                int temp1 = temp;
                int lShift = bitDepth == 0 ? 0 : (32 - bitDepth);
                // An int left shift discards bits pushed past bit 31.
                temp1 <<= lShift;
                // The right shift is arithmetic on int, so a set bit 31 is copied into the vacated
                // high bits before bytes are taken.
                temp1 >>= sign == 1 ? 16 : 0;
                for (int j = 0; j < len; j++)
                {
                    // Bytes are emitted least significant first.
                    b[i++] = (byte)(temp1);
                    temp1 >>= 8;
                }
            }
            return b;
        }


        /// <summary>
        /// 获取灰阶位宽
        /// </summary>
        /// <param name="maxGammaValue"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(int maxGammaValue)
        {
            // Returns one more than the highest set bit's position for powers-of-two bands. Below
            // 0x800 gives 11, and 0x8000 to 0x10000 inclusive gives 16; for example, 0x1800 gives
            // 13. Values above 0x10000 match no band and keep the default 12.
            int gammaMax = maxGammaValue;
            byte grayScale = 12;

            if (gammaMax < 0x0800)
            {
                grayScale = 11;
            }
            else if (gammaMax >= 0x0800 && gammaMax < 0x1000)
            {
                grayScale = 12;
            }
            else if (gammaMax >= 0x1000 && gammaMax < 0x2000)
            {
                grayScale = 13;
            }
            else if (gammaMax >= 0x2000 && gammaMax < 0x4000)
            {
                grayScale = 14;
            }
            else if (gammaMax >= 0x4000 && gammaMax < 0x8000)
            {
                grayScale = 15;
            }
            else if (gammaMax >= 0x8000 && gammaMax <= 0x10000)
            {
                grayScale = 16;
            }
            return grayScale;
        }

        /// <summary>
        /// Every table GetGammaArr produces, in call order, including tables from failed builds.
        /// SystemGammaInt reads this list.
        /// </summary>
        private List<int[]> listG = new List<int[]>();
        /// <summary>
        /// Fills a library GammaParameter from the arguments and the stored parameters, asks
        /// GainGammaTable for the table, records it in listG, and returns it keyed by whether
        /// 22-bit mode was requested.
        /// </summary>
        public Dictionary<bool, int[]> GetGammaArr(out bool issucceed, GammaParameter gammaParameters, int videoSource,
                                                            int Is22BitOpen, int gammaDataDepth, int grayDepth)//gamma系数，亮度比例，视频输入源类型（0:默认8bit；1:10bit; 2:10bit HDR），高22bit模式
        {
            // LED counts as data path 0 and every other model as 1.
            int data_path_process = (distrubuted == DistrubutedModel.LED ? 0 : 1);//老数据通路为0，新数据通路为1
            // In the LED non-22-bit case with low_effect 0, both depths passed in are replaced by
            // the band from gamma_max. For example, gamma_max 0x3000 sets both to 14, so the 16
            // and gray[0] from the caller are ignored.
            if (data_path_process == 0 && Is22BitOpen == 0 && gammaParameters.low_effect == 0)//自适应
            {
                grayDepth = GetGrayScaleByGclkNumPerRef(gammaParameters.gamma_max);
                gammaDataDepth = grayDepth;
            }

            issucceed = true;
            SyveTra.Common.Gamma.GainGammaTable gainGammaTable = new SyveTra.Common.Gamma.GainGammaTable();
            SyveTra.Common.Gamma.GammaParameter confingData = new SyveTra.Common.Gamma.GammaParameter();
            confingData.gamma = gammaParameters.gammaValue;//gamma系数
            confingData.input_source_bit = videoSource;//输入视频源类型（0:默认8bit；1:10bit; 2:10bit HDR）


            confingData.data_path_bit_depth = gammaDataDepth;//老数据通路(ETF)：gamma表数据位宽;新数据通路(STF)：输入数据位宽，22为是Expansion区12bit，否则18bit
            confingData.panel_bit_depth = grayDepth;//老数据通路(ETF)：灰阶号位宽；新数据通路(STF)：原灰度斜率系数配置，环路中，一亮度控制点积分段对应的灰度数,现在统一等于gamma表格输出结果位宽

            confingData.lumratio = gammaParameters.lumratio;//亮度比例(subAreaNum=5，0.2*i(i=0,1,2,3...))
            confingData.lowgray_set = gammaParameters.lowgray_set;//暗区灰度
            confingData.gamma_max = gammaParameters.gamma_max;//gamma最大值
            confingData.precision_gray = Is22BitOpen;//0:8/10;1:16/24;
            // The flag is inverted when passed on: stored 0 becomes 1 and any other value becomes
            // 0.
            confingData.low_effect = (gammaParameters.low_effect == 0) ? 1 : 0;//1：新低灰；0：旧低灰
            confingData.new_data_path_process = data_path_process;//新数据通路（这里只通算高22bit，13-18代表了13bit expansion区，因此数据位宽只有18位；低13bit段逻辑在别的地方进行生成）

            bool flag;
            int[] Gamm;

            flag = gainGammaTable.GetGammaTable(out Gamm, ref confingData);
            // Added before the success check, so a table from a failed call is still logged.
            listG.Add(Gamm);
            // Equivalent to taking flag, since issucceed is true at this point.
            issucceed = flag == issucceed ? issucceed : false;
            Dictionary<bool, int[]> temp = new Dictionary<bool, int[]>();
            // Is22BitOpen of 1 gives key true; any other value gives false.
            temp.Add(confingData.precision_gray == 1, Gamm);
            return temp;

        }

        /// <summary>
        /// 获取发送地址
        /// </summary>
        public void GetAddress()
        {
            // Fills addresses only for LED and Local. For any other model dicAddr stays empty, so
            // every lookup in FormateVonversion yields 0.
            dicAddr.Clear();
            if (distrubuted == DistrubutedModel.LED)
            {
                // LED has six entries. Only SDR 22-bit has an expansion row, which
                // FormateVonversion fills with the upper-half payload.
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.SDRVIDEOSOURCE.ToString() + "-" + 1 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource18BitGammaAddr);//8bit;8bit 18bit AddrCount
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.SDRVIDEOSOURCE.ToString() + "-" + 1 + "-" + 1, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource18BitGammaExpAddr);//8bit; 8bit 18bit ExpansionAddrCount

                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.SDRVIDEOSOURCE.ToString() + "-" + 0 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource16BitGammaAddr);//8bit; 8bit 16bit
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.HDRVIDEOSOURCE.ToString() + "-" + 1 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner10BitVideoSource22BitOpen18Or24BitGammaAddr);//10 bitHDR;10bit  22bit高度模式，8192灰阶1.9，18bit位宽
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.HDRVIDEOSOURCE.ToString() + "-" + 0 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner10BitVideoSource16BitOr24BitGammaAddr);//10bit HDR;10bit 16bit位宽
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.CHAOKONG.ToString() + "-" + 1 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner10BitHDRVideoSource18Or24BitGammaAddr);//校正源;校正源
            }
            else if (distrubuted == DistrubutedModel.Local)
            {
                // Local has no expansion row, so each of its five tables maps to one address.
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.SDRVIDEOSOURCE.ToString() + "-" + 1 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource22BitOpen24BitGammaAddr);//8bit;22bit高度模式，8192灰阶1.9，24bit位宽
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.SDRVIDEOSOURCE.ToString() + "-" + 0 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner8BitVideoSource24BitGammaAddr);//8bit; 24bit位宽
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.HDRVIDEOSOURCE.ToString() + "-" + 1 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner10BitVideoSource22BitOpen18Or24BitGammaAddr);//10 bitHDR;10bit  22bit高度模式，8192灰阶1.9，18bit位宽
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.HDRVIDEOSOURCE.ToString() + "-" + 0 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner10BitVideoSource16BitOr24BitGammaAddr);//10bit HDR;10bit 16bit位宽
                dicAddr.Add(distrubuted.ToString() + "-" + GammaSource.CHAOKONG.ToString() + "-" + 1 + "-" + 0, (int)TGProtocol.AddressMapping.Scanner10BitHDRVideoSource18Or24BitGammaAddr);//校正源;校正源
            }
        }

        /// <summary>
        /// Reads one format byte from each sender/port in turn and decides from the first non-empty
        /// reply. Requires a non-null port dictionary. Returns false if no reply arrives or the
        /// format is not recognised.
        /// </summary>
        public bool GetVideoSourceFormat()
        {
            byte[] sGetSannerVideoSourceFormat = new byte[0];
            foreach (string key in _curAllScreenPortAddrDic.Keys)
            {
                for (int j = 0; j < _curAllScreenPortAddrDic[key].Count; j++)
                {
                    // Reads from scan board index 0 of this sender/port.
                    sGetSannerVideoSourceFormat = GetSannerData(1,
                         (int)TGProtocol.AddressMapping.ScannerVideoSourceFormatAddr, key,
                         _curAllScreenPortAddrDic[key][j].SenderIndex, _curAllScreenPortAddrDic[key][j].PortIndex, 0);
                    if (sGetSannerVideoSourceFormat == null || sGetSannerVideoSourceFormat.Length < 1)
                    {
                        continue;

                    }
                    byte temp = (byte)(sGetSannerVideoSourceFormat[0] & 0x0F);
                    // The high nibble carries the flags; bit 4 (0x10) tells the correction source
                    // from the plain 10-bit source.
                    byte temp1 = (byte)(sGetSannerVideoSourceFormat[0] & 0xF0);
                    // Low nibble 0 means SDR. Low nibble 1 means CHAOKONG if 0x10 is set,
                    // otherwise HDR. Anything else gives NULL; for example, 0x11 gives CHAOKONG,
                    // 0x01 gives HDR and 0x02 gives NULL.
                    gammaType = temp == 0 ? GammaSource.SDRVIDEOSOURCE : (temp == 1 ? ((temp1 & 0x10) != 0 ? GammaSource.CHAOKONG : GammaSource.HDRVIDEOSOURCE) : GammaSource.NULL);
                    return gammaType != GammaSource.NULL;//这里如果发生了错误，输入显示源不规范，则直接结束后面的位置
                }
            }
            return false;
        }
        /// <summary>
        /// 通用的发送指令：
        /// （1）根据接收卡地址用广播/非广播方式发送；
        /// （2）通过Port口发送
        /// </summary>
        /// <returns></returns>
        public bool CommonSendCommand(int addr, string strTag, byte[] data, string _portName, byte senderAddr, byte portAddr, ushort scanBoardAddr)
        {
            // Turns the proxy's callback-based write into a blocking call. The callback stores the
            // outcome and signals the event that this thread waits on.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            // The 32-bit register address is split into two 16-bit halves; for example, 0x00120034
            // gives addx 0x12 and addy 0x34.
            ushort addx = (ushort)((addr & 0xffff0000) >> 16);
            ushort addy = (ushort)(addr & 0x0000ffff);

            PackageRequestWriteData request = new PackageRequestWriteData
                   (_portName, 254, senderAddr, 1, portAddr, scanBoardAddr, addx, addy, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag, false, data, data.Length, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
                            {
                                PackageRequestWriteData r = readResult.Request as PackageRequestWriteData;
                                // Success needs a good package result, successful communication
                                // and an acknowledgement code of 0 together.
                                bRes = readResult.Request.PackResult == PackageResults.ok &&
                                readResult.Request.CommResult == CommResults.Successful && readResult.Request.AckCode == 0;
                                locker.Set();
                            });
            // If the proxy refuses the request, the event is set at once so the wait below returns
            // false without a callback.
            if (!_serverProxy.SendRequestWriteData(request))
            {
                bRes = false;
                locker.Set();
            }
            // There is no timeout here, so the call returns only when the callback runs or the
            // request was refused.
            locker.WaitOne();
            return bRes;
        }
        /// <summary>
        /// Reads len bytes at addr from the given sender/port/scan board through the application
        /// service. GetVideoSourceFormat treats a null or empty result as no reply.
        /// </summary>
        public byte[] GetSannerData(int len, int addr, string _portName, byte senderAddr, byte portAddr, ushort scanBoardAddr)
        {
            return ApplicationService.Instance().CommonReceiveCommand(SoftwareSystemType.LCT, DataType.ADMINLEVEL,
                      _portName, DeviceTypes.SENDER, senderAddr, portAddr, scanBoardAddr, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetSannerFunctionList", len, "", 0);
        }


    }
}
