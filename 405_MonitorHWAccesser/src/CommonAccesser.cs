/*
 * Sends and reads scan board data through the service proxy. Each send overload first checks the
 * interaction object for null and checks the region address with SenderAddressExpansion.VertifyOK.
 * It then turns each hardware write block into an SDK request with GetSdkWriteRequestData and
 * writes it synchronously; a send succeeds when RequestResultVerify passes on the proxy result.
 * The read method goes the other way: it builds a read request from the interaction object, reads
 * synchronously, and lets the object fill itself from the returned bytes.
 */
using ServerProxy;
using Monitor.HWAccesser.Common;
namespace Monitor.HWAccesser
{
    /// <summary>
    /// 消隐盘和卡外设的公共硬件存取类
    /// </summary>
    public class CommonAccesser : BaseAccesser
    {
        /// <summary>
        /// 带参构造函数
        /// </summary>
        public CommonAccesser(string logname="CommonAccesser")
            : base(ServiceProxyManager.ProxtManager.GetProxy(), new Log4NetLibrary.Log4netService(logname))
        {
          
        }

        /// <summary>
        /// Send HWWriteDate 到盘
        /// </summary>
        /// <param name="scanBDReadRegionAddress">向盘发送数据的地址信息</param>
        /// <param name="hWInteract">SDK和硬件的交互</param>
        /// <returns>true 数据完整发送 false 数据未发送</returns>
        public bool SendScanBDDataHW(ScanBDReadRegionAddress scanBDReadRegionAddress, IHWInteract hWInteract)
        {
            // Rejected input returns false before any data is produced or sent.
            if (hWInteract == null || !SenderAddressExpansion.VertifyOK(scanBDReadRegionAddress))
            {
                return false;
            }
            //根據硬件交互类获取写数据结构
            var writeData = hWInteract.GetWriteData();

            //转成网络对应的数据结构
            var sdkDate = scanBDReadRegionAddress.GetSdkWriteRequestData(writeData);

            //向网络通讯写数据
            var res = Proxy.WriteDataSynchronize(sdkDate);

            //根据网络结果，返回是否写成功
            return res.Result.RequestResultVerify();
        }

        /// <summary>
        /// Writes each block of the combined interaction in list order, one synchronous request per
        /// block. It stops at the first block that fails and returns false; blocks already written
        /// stay written. An empty list returns true with nothing sent.
        /// </summary>
        public bool SendScanBDDataHW(ScanBDReadRegionAddress scanBDReadRegionAddress, ICombinedHWInteract combinedHWInteract)
        {
            if (combinedHWInteract == null || !SenderAddressExpansion.VertifyOK(scanBDReadRegionAddress))
            {
                return false;
            }
            var writeDatas = combinedHWInteract.GetWriteData();
           
            for(int i=0;i<writeDatas.Count;i++)
            {
                //转成网络对应的数据结构
                var sdkDate = scanBDReadRegionAddress.GetSdkWriteRequestData(writeDatas[i]);
                if (!Proxy.WriteDataSynchronize(sdkDate).Result.RequestResultVerify())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same loop as the combined overload, for the blocks of an increase interaction: the first
        /// failure returns false, and an empty list returns true.
        /// </summary>
        public bool SendScanBDDataHW(ScanBDReadRegionAddress scanBDReadRegionAddress, IIncreaseHWInteract increaseHWInteract)
        {
            if (increaseHWInteract == null || !SenderAddressExpansion.VertifyOK(scanBDReadRegionAddress))
            {
                return false;
            }
            var writeDatas = increaseHWInteract.GetWriteData();

            for (int i = 0; i < writeDatas.Count; i++)
            {
                //转成网络对应的数据结构
                var sdkDate = scanBDReadRegionAddress.GetSdkWriteRequestData(writeDatas[i]);

                if (!Proxy.WriteDataSynchronize(sdkDate).Result.RequestResultVerify())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 读取数据填充IHwinteract
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="hWInteract"></param>
        /// <returns></returns>
        public bool ReadScanBDDataHW(ScanBDReadRegionAddress scanBDReadRegionAddress, IHWInteract hWInteract)
        {
            //根据硬件交互类获取读数据结构
            var readData = hWInteract.GetReadData();

            //转成网络连接对应的结构
            var sdkDate = scanBDReadRegionAddress.GetSdkReadRequestData(readData);

            //向网络连接请求读数据
            var res = Proxy.ReadDataSynchronize(sdkDate);

            //根据返回值进行数据填充
            if (!res.Result.RequestResultVerify()||!hWInteract.FromArray(res.ReadData) )
            {
                // FromArray runs only when the request result verifies, because || stops at the
                // first true operand. False therefore means either the read failed or the returned
                // bytes could not be parsed.
                return false;
            }
            return true;
        }
    }
}
