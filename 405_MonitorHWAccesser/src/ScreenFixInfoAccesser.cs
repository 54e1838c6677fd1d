/*
 * Reads scan board data for a screen region. ReadScreenScanBDProperty reads the board properties
 * asynchronously with ScannerPropertyReader and blocks until its callback runs. ReadBrightValue
 * reads the global brightness synchronously through the proxy, using a GlobalBrightHW block.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using System.Threading.Tasks;
using Nova.Equipment.Protocol.TGProtocol;
using ServerProxy;
using Monitor.HWAccesser.Common;
using Monitor.HWAccesser.Common.SmartBright;

namespace Monitor.HWAccesser
{
    /// <summary>
    /// 获取屏的相关参数
    /// </summary>
    public class ScreenFixInfoAccesser : BaseAccesser
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ScreenFixInfoAccesser()
        {
        }

        /// <summary>
        /// 读取屏体修正信息
        /// </summary>
        /// <param name="adds"></param>
        /// <param name="isSucess"></param>
        /// <returns></returns>
        public ScanBoardProperty ReadScreenScanBDProperty(Monitor.HWAccesser.Common.ScanBDReadAddressInfo adds, out bool isSucess)
        {
            isSucess = false;
            ScanBoardProperty res = null;
            // An empty task used only as a signal: the callback starts it, which releases
            // task.Wait below.
            Task task = new Task(() =>
            {

            });
            ScannerPropertyReader scanBDAccessor = new ScannerPropertyReader(Proxy.GetRealProxy() as ILCTServerBaseProxy, adds.SrcRegionInfo.COM);
            scanBDAccessor.ReadMinScanBdInfo(new SyveTra.GigabitSystem.Common.ScanBoardPosition()
            {
                SenderIndex = adds.SrcRegionInfo.SenderIndex,
                PortIndex = adds.SrcRegionInfo.PortIndex,
                ScanBdIndex = adds.SrcRegionInfo.ConnectIndex
            }, (CompletedReadScanBdPropInfo a) =>
            {
                // Any result other than SUCCESSFUL leaves res null, so the caller sees isSucess
                // false and a null property.
                if (a.ReadRes == ReadConfigRes.SUCCESSFUL)
                {
                    res = a.ScanBdProperty;
                }
                task.Start();
            });
            // Waits with no timeout, so this call returns only after the reader has invoked the
            // callback.
            task.Wait();
            if (res != null)
            {
                isSucess = true;
            }
            return res;
        }

        public byte ReadBrightValue(Monitor.HWAccesser.Common.ScanBDReadAddressInfo adds, out bool isSucess)
        {
            // Starts true and is cleared only on a failed read or parse.
            isSucess = true;

            //根据硬件交互类获取读数据结构
            var readData = new Common.SmartBright.GlobalBrightHW();
            var hwReadDate = readData.GetReadData();

            //转成网络连接对应的结构
            var sdkDate = adds.SrcRegionInfo.GetSdkReadRequestData(hwReadDate);

            //向网络连接请求读数据
            var res = Proxy.ReadDataSynchronize(sdkDate);

            //根据返回值进行数据填充
            if (!res.Result.RequestResultVerify() || !readData.FromArray(res.ReadData))
            {
                isSucess = false;
                // A zero return can also be a real brightness, so callers must check isSucess.
                return 0;
            }

            return readData.GlobalValue;
        }
    }
}
