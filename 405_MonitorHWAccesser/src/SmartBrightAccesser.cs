/*
 * Reads and writes brightness-related settings of LED hardware through the proxy's synchronous
 * read and write calls. Each public method checks the address with VertifyOK, has a hardware-data
 * object build the payload, wraps it with the address into an SDK request and checks the reply
 * with RequestResultVerify. Readers return null on a bad address, a failed request or data that
 * FromArray rejects; writers return false in those cases. Methods that send several payloads stop
 * at the first failed write, and the earlier writes stay in place.
 */
using Log4NetLibrary;
using Monitor.HWAccesser.Common;
using Monitor.HWAccesser.Common.SmartBright;
using ServerProxy;
using System.Collections.Generic;

namespace Monitor.HWAccesser
{
    public class SmartBrightAccesser : BaseAccesser, ISmartBrightAccesser
    {

        /// <summary>
        /// The base gets the proxy from ServiceProxyManager and a logger named after this class;
        /// every read and write below goes through that Proxy.
        /// </summary>
        public SmartBrightAccesser() : base(ServiceProxyManager.ProxtManager.GetProxy(), new Log4netService("SmartBrightAccesser"))
        {
        }
        /// <summary>
        /// 读取增亮信息
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <returns></returns>
        public SmartBrightConfigHW ReadSmartConfig(SenderAddress senderAddress)
        {
            if (!senderAddress.VertifyOK())
            {
                return null;
            }
            SmartBrightConfigHW smartBrightConfigHW = new SmartBrightConfigHW();
            // InitIncreaseHW is given a callback that turns each request it asks for into an SDK
            // read on this address and hands back the raw response. This method checks no read
            // result itself; it returns whatever InitIncreaseHW has filled in.
            smartBrightConfigHW.InitIncreaseHW((h) =>
            {
                SdkReadRequestData sdk = senderAddress.GetSdkReadRequestData(h);
                var res = Proxy.ReadDataSynchronize(sdk);
                return res;
            });
            return smartBrightConfigHW;
        }
        /// <summary>
        /// 读取是否云屏同步调节
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <returns></returns>
        public BrightSyncAdjustEnableHW ReadBrightSyncAdjustEnableHW(SenderAddress senderAddress)
        {
            if (!senderAddress.VertifyOK())
            {
                return null;
            }
            BrightSyncAdjustEnableHW brightSyncAdjustEnable = new BrightSyncAdjustEnableHW();
            var readdata = brightSyncAdjustEnable.GetReadData();
            var sdk = senderAddress.GetSdkReadRequestData(readdata);
            var res = Proxy.ReadDataSynchronize(sdk);
            // Both the transport result and the payload parse must succeed; if either fails the
            // result is null rather than a partly filled object.
            if (!res.Result.RequestResultVerify())
            {
                return null;
            }
            if (!brightSyncAdjustEnable.FromArray(res.ReadData))
            {
                return null;
            }
            else
            {
                return brightSyncAdjustEnable;
            }
        }
        /// <summary>
        /// 发送心跳指令
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <returns></returns>
        public bool SetHWHeartbeat(SenderAddress senderAddress)
        {
            if (!senderAddress.VertifyOK())
            {
                return false;
            }
            HeartbeatHW heartbeatHW = new HeartbeatHW();
            var writedata = heartbeatHW.GetWriteData();
            var sdk = senderAddress.GetSdkWriteRequestData(writedata);
            // The heartbeat carries no caller data, so the result only says whether the write was
            // acknowledged.
            return Proxy.WriteDataSynchronize(sdk).Result.RequestResultVerify();
        }
        /// <summary>
        /// 设置增亮配置
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <param name="smartBrightConfigHW"></param>
        /// <returns></returns>
        public bool SetSmartConfig(SenderAddress senderAddress, SmartBrightConfigHW smartBrightConfigHW)
        {
            if (smartBrightConfigHW == null || !senderAddress.VertifyOK())
            {
                return false;
            }
            // Payloads are sent in order. If the second of three fails, false is returned with the
            // first already written and the third never sent.
            var writedatas = smartBrightConfigHW.GetWriteData();
            for (int i = 0; i < writedatas.Count; i++)
            {
                var sdk = senderAddress.GetSdkWriteRequestData(writedatas[i]);
                if (!Proxy.WriteDataSynchronize(sdk).Result.RequestResultVerify())
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 设置屏体亮度(FPGA)
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <param name="globalBrightByScreenHW"></param>
        /// <returns></returns>
        public bool SetBrightByScreen(SenderAddress senderAddress, GlobalBrightByScreenHW globalBrightByScreenHW)
        {
            if (!senderAddress.VertifyOK())
            {
                return false;
            }
            // This targets a sender address rather than a scan-board region and sends the object's
            // single payload.
            var writedata = globalBrightByScreenHW.GetWriteData();
            var sdk = senderAddress.GetSdkWriteRequestData(writedata);
            return Proxy.WriteDataSynchronize(sdk).Result.RequestResultVerify();
        }
        /// <summary>
        /// 设置扫描板亮度
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="globalBrightHW"></param>
        /// <returns></returns>
        public bool SetBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress, GlobalBrightHW globalBrightHW)
        {
            if (globalBrightHW == null || !scanBDReadRegionAddress.VertifyOK())
            {
                return false;
            }
            // The region address object builds the SDK request around the payload, and the result
            // is that one write's acknowledgement.
            var writedata = globalBrightHW.GetWriteData();
            var sdk = scanBDReadRegionAddress.GetSdkWriteRequestData(writedata);
            var res = Proxy.WriteDataSynchronize(sdk);
            var isok = res.Result.RequestResultVerify();
            return isok;
        }
        /// <summary>
        /// Reads the global brightness of a scan-board region. Returns null if the address check,
        /// the request or the parse fails.
        /// </summary>
        public GlobalBrightHW ReadBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress)
        {
            if (!scanBDReadRegionAddress.VertifyOK())
            {
                return null;
            }
            GlobalBrightHW globalBrightHW = new GlobalBrightHW();
            var readdata = globalBrightHW.GetReadData();
            var sdk = scanBDReadRegionAddress.GetSdkReadRequestData(readdata);
            var res = Proxy.ReadDataSynchronize(sdk);
            if (!res.Result.RequestResultVerify())
            {
                return null;
            }
            if (!globalBrightHW.FromArray(res.ReadData))
            {
                return null;
            }
            else
            {
                return globalBrightHW;
            }

        }
        /// <summary>
        /// 设置Gamme值（2.5版本线性，2.2版本非线性）
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="gammaHW"></param>
        /// <returns></returns>
        public bool SetGamme(ScanBDReadRegionAddress scanBDReadRegionAddress, GammaHW gammaHW)
        {
            if (gammaHW == null || !scanBDReadRegionAddress.VertifyOK())
            {
                return false;
            }
            // GammaHW produces a list of payloads that SendScanBDData sends one by one, while the
            // GammaTableHW overload below sends a single payload.
            var writedata = gammaHW.GetWriteData();
            bool b = SendScanBDData(scanBDReadRegionAddress, writedata);
            return b;
        }
        public bool SetGamme(ScanBDReadRegionAddress scanBDReadRegionAddress, GammaTableHW gammaTableHW)
        {
            if (gammaTableHW == null || !scanBDReadRegionAddress.VertifyOK())
            {
                return false;
            }
            // Only one payload is sent, so success is just this one write's result.
            var writedata = gammaTableHW.GetWriteData();
            var sdk = scanBDReadRegionAddress.GetSdkWriteRequestData(writedata);
            var res = Proxy.WriteDataSynchronize(sdk);
            bool b = res.Result.RequestResultVerify();
            return b;
        }
        /// <summary>
        /// 写入RGBV亮度值（色彩校正使用）
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="rgbVBrightHW"></param>
        /// <returns></returns>
        public bool SetRGBBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress, RGBVBrightHW rgbVBrightHW)
        {
            if (rgbVBrightHW == null || !scanBDReadRegionAddress.VertifyOK())
            {
                return false;
            }
            var writedata = rgbVBrightHW.GetWriteData();
            var sdk = scanBDReadRegionAddress.GetSdkWriteRequestData(writedata);
            var res = Proxy.WriteDataSynchronize(sdk);
            bool b = res.Result.RequestResultVerify();
            return b;
        }
        /// <summary>
        /// 设置RGB增益：the interface member takes no address and no gain, and this accesser keeps
        /// no gain of its own (nothing in the tree calls it), so nothing is written and false is returned.
        /// </summary>
        public bool SetGrbGain()
        {
            return false;
        }
        /// <summary>
        /// 批量发送数据
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="hwWriteDate"></param>
        /// <returns></returns>
        private bool SendScanBDData(ScanBDReadRegionAddress scanBDReadRegionAddress, List<HWWriteDate> hwWriteDate)
        {
            // An empty list sends nothing and returns true. Otherwise writes go out in list order,
            // and the first rejected one returns false without sending the rest.
            for (int i = 0; i < hwWriteDate.Count; i++)
            {
                var sdk = scanBDReadRegionAddress.GetSdkWriteRequestData(hwWriteDate[i]);
                if (!Proxy.WriteDataSynchronize(sdk).Result.RequestResultVerify())
                {
                    return false;
                }
            }
            return true;
        }
    }
}
