using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.DataClass.BaseData
{
    /// <summary>
    /// 读取发送卡首个位置(网口0上的第一块扫描板)的芯片IP：对所给通讯口上的前senderCount张发送卡，读该位置的
    /// IC号寄存器(TGProtocolParser.ReadICNumber，LS芯片读IP所用的寄存器)，全部答复后按发送卡顺序把读成功的结果
    /// 交给回调。No file gives the first-position register, so the IC-number register stands for it (placeholder).
    /// </summary>
    public class SenderFirstPositionAccessor : HWConfigAccessorBase
    {
        public SenderFirstPositionAccessor(ILCTServerBaseProxy proxy)
            : base(proxy, "")
        {
        }

        /// <summary>
        /// 读取首个位置的IP；请求发不出时返回false，此时回调不被调用
        /// </summary>
        public bool GetSenderFirstPositionIp(string com, int senderCount, Action<List<SenderFirstPositionResponse>> callback)
        {
            if (ServerProxy == null || senderCount <= 0)
            {
                return false;
            }
            var answers = new SenderFirstPositionResponse[senderCount];
            int pending = senderCount;
            for (int sender = 0; sender < senderCount; sender++)
            {
                int senderIndex = sender;
                PackageRequestReadData request = TGProtocolParser.ReadICNumber(com, (byte)senderIndex, 0, 0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSenderFirstPositionIp", null,
                    (s, e) =>
                    {
                        int ip = 0;
                        if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Ok && e.Request.AckCode == 0
                            && TGProtocolParser.ParseICNumber((PackageRequestReadData)e.Request, out ip))
                        {
                            answers[senderIndex] = new SenderFirstPositionResponse { SenderIndex = senderIndex, PeerConnection = ip };
                        }
                        bool last;
                        lock (answers)
                        {
                            last = --pending == 0;
                        }
                        if (last && callback != null)
                        {
                            callback(new List<SenderFirstPositionResponse>(Array.FindAll(answers, a => a != null)));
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
