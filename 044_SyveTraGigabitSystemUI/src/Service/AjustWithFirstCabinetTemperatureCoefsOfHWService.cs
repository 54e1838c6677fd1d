using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.Message.Client;
using Correction.Service.Model;

namespace SyveTra.GigabitSystem.UI.Service
{
    /// <summary>
    /// 以第一个箱体为准的温度校正：从第一个箱体读回温度系数，调整后的系数（整块）广播写到端口下的全部箱体，
    /// 写入地址与基类的 SetCoefsUp 相同。
    /// </summary>
    public class AjustWithFirstCabinetTemperatureCoefsOfHWService : TemperatureCoefsOfHWServiceBase
    {
        /// <summary>
        /// 温度系数在接收卡中的地址（基类下发系数时写的地址）
        /// </summary>
        public const uint TemperatureCoefsAddr = 0x2C000000;

        public AjustWithFirstCabinetTemperatureCoefsOfHWService(ILCTServerBaseProxy proxy) : base(proxy)
        {
        }

        /// <summary>
        /// 读第一个箱体的温度系数（箱体宽×高，每点 RectTemperatureCoefs.PixBitLength 字节）；读失败返回null
        /// </summary>
        public override RectTemperatureCoefs ReadCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo)
        {
            if (LEDDisplayInfo == null || LEDDisplayInfo.GetFirstScanBoardInList(out ScanBoardRegionInfo firstCabinet) == -1 || firstCabinet == null)
            {
                return null;
            }
            int width = firstCabinet.Width;
            int height = firstCabinet.Height;
            if (width == 0 || height == 0)
            {
                return null;
            }
            byte[] data = TemperatureGlobal.CommonReceiveCommand(this.proxy, selectedPortName,
                firstCabinet.SenderIndex, firstCabinet.PortIndex, firstCabinet.ConnectIndex,
                TemperatureCoefsAddr, "GetTemperatureCoefs", width * height * RectTemperatureCoefs.PixBitLength);
            return data == null ? null : new RectTemperatureCoefs(width, height, data);
        }

        /// <summary>
        /// 把整块系数写到端口下的全部箱体
        /// </summary>
        public override bool WriteTemperatureCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo, RectTemperatureCoefs currentTemperatureCoefs)
        {
            if (LEDDisplayInfo == null || currentTemperatureCoefs == null)
            {
                return false;
            }
            Tuple<int, byte[]> all = currentTemperatureCoefs.GetAllData();
            return WritePackageToAllCabinetOfPort(selectedPortName, LEDDisplayInfo, PackageType.WriteTemperatureCoefs, new object[] { all.Item1, all.Item2 });
        }
    }
}
