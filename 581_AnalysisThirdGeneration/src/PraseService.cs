namespace AnalysisThirdGeneration
{
    /// <summary>
    /// 解析服务：把一个请求包或应答包的类型、设备与寄存器地址说成一句可读的描述，供日志使用。
    /// </summary>
    public class PraseService
    {
        /// <summary>
        /// Describes one package. request is 0 for a request and 1 for its reply; packageType is
        /// the package's PackTypes value (0 read, 1 write); the address is shown as high and low
        /// halves, for example high 1 and low 0x20 give "0x00010020".
        /// </summary>
        public string ParseOneGetPackageDescription(int request, int packageType, int deviceType, int highAddr, int lowAddr)
        {
            string operate = packageType == 0 ? "读" : packageType == 1 ? "写" : "操作" + packageType;
            string device = DeviceName(deviceType);
            string direction = request == 0 ? "请求" : "应答";
            return string.Format("{0}{1}寄存器0x{2:X4}{3:X4}{4}", operate, device, highAddr & 0xFFFF, lowAddr & 0xFFFF, direction);
        }

        private static string DeviceName(int deviceType)
        {
            switch ((DeviceType)deviceType)
            {
                case DeviceType.Sender:
                    return "发送卡";
                case DeviceType.ScanDB:
                    return "接收卡";
                case DeviceType.FunctionCard:
                    return "多功能卡";
                case DeviceType.SplitCard:
                    return "分线器";
                default:
                    return "设备" + deviceType;
            }
        }
    }
}
