using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取扫描板上芯片的IP信息：对服务代理的每个通讯口，读所给位置扫描板的IC号寄存器
    /// (TGProtocolParser.ReadICNumber，LS99xx能力页读芯片IP时用的同一寄存器)，全部答复后把读成功的
    /// 结果交给回调。The tree gives no other register for the IP types, so every type reads the IC
    /// number (placeholder).
    /// </summary>
    public class ScanBoardIPAccessor : HWConfigAccessorBase
    {
        public ScanBoardIPAccessor(ILCTServerBaseProxy proxy)
            : base(proxy, "")
        {
        }

        /// <summary>
        /// 读取扫描板IP；没有通讯口或请求发不出时返回false，此时回调不被调用
        /// </summary>
        public bool GetScanBoardIP(ScanBoardPosition position, int ipType, Action<List<ScanBoardIP>> callback)
        {
            if (ServerProxy == null || ServerProxy.EquipmentTable == null || ServerProxy.EquipmentTable.Count == 0)
            {
                return false;
            }
            List<string> coms = new List<string>(ServerProxy.EquipmentTable.Keys);
            List<ScanBoardIP> result = new List<ScanBoardIP>();
            int pending = coms.Count;
            foreach (string com in coms)
            {
                string curCom = com;
                PackageRequestReadData request = TGProtocolParser.ReadICNumber(curCom, (byte)position.SenderIndex, (byte)position.PortIndex,
                    (ushort)position.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScanBoardIP", null,
                    (sender, e) =>
                    {
                        int icNumber = 0;
                        bool ok = e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Ok && e.Request.AckCode == 0
                                  && TGProtocolParser.ParseICNumber((PackageRequestReadData)e.Request, out icNumber);
                        List<ScanBoardIP> done = null;
                        lock (result)
                        {
                            if (ok)
                            {
                                result.Add(new ScanBoardIP { Com = curCom, Port = position.PortIndex, ScanBoardPos = position, IPType = ipType, ICNumber = icNumber });
                            }
                            if (--pending == 0)
                            {
                                done = result;
                            }
                        }
                        if (done != null && callback != null)
                        {
                            callback(done);
                        }
                    });
                if (!ServerProxy.SendRequestReadData(request))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
