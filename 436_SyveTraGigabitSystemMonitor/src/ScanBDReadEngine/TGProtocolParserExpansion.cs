/*
 * Decodes a scan card's combined monitor block into temperature, humidity and voltage readings,
 * and exposes three TGProtocolParser package parsers as extension methods. Field positions are
 * computed as offsets from Scanner_AllMonitorDataAddr, so the byte array must be the block read
 * starting at that address. Multi-byte fields are assembled little-endian by ParseDataByLength,
 * and each reading's validity comes from bit 0x80 of its flag byte.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Monitor.HWAccesser.Common;
using Nova.Message.Common;

namespace ScanBDReadEngine
{
    internal static class TGProtocolParserExpansion
    {
        /// <summary>
        /// Masks: 0x7f keeps the low seven value bits, 0x80 is the validity flag, and 0x01 marks a
        /// negative temperature.
        /// </summary>
        private static int DeleteValidParamter = 0x7f;
        private static int MonitorValueValidParamter = 0x80;
        private static int DeleteSymbolsParamter = 0x01;
        public static bool ParseMonitorDataByBytes(this byte[] monitorData, out ValueInfo tempInfoInScanCard,
                                                   out ValueInfo humidityInfoInScanCard, out ValueInfo voltageInfoInScanCard)
        {
            tempInfoInScanCard = new ValueInfo();
            humidityInfoInScanCard = new ValueInfo();
            voltageInfoInScanCard = new ValueInfo();
            // Arrays shorter than four bytes return false, and the out values are the freshly
            // created ValueInfo objects.
            if (monitorData == null || monitorData.Length < 4)
            {
                return false;
            }
            int tempVal = 0;
            int tempValue = 0;
            int beginIndex = 0;

            //解析模块的温度信息
            beginIndex = AddressMapping.Scanner_TempInfoOfScanCardhAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // The temperature field is a flag part followed by a value part. The value counts
            // half-degree steps and bit 0 of the flag gives the sign: flag 0x81 with value 50
            // gives a valid reading of -25.0.
            ParseDataByLength(monitorData, beginIndex, AddressMapping.Scanner_TempValidOfScanCardOccupancy, out tempVal);
            ParseDataByLength(monitorData, beginIndex + AddressMapping.Scanner_TempValidOfScanCardOccupancy, AddressMapping.Scanner_TempValueOfScanCardOccupancy, out tempValue);
            tempInfoInScanCard.IsValid = InfoIsValid(tempVal);
            tempInfoInScanCard.Value = tempValue * 0.5f;
            if ((tempVal & DeleteSymbolsParamter) == 1)
            {
                tempInfoInScanCard.Value = -tempInfoInScanCard.Value;
            }
            //解析模块的湿度信息
            int humidityVal = 0;
            beginIndex = AddressMapping.Scanner_HumiOfScanCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            ParseDataByLength(monitorData, beginIndex, AddressMapping.Scanner_HumiOfScanCardOccupancy, out humidityVal);
            humidityInfoInScanCard.IsValid = InfoIsValid(humidityVal);
            // Humidity keeps the low seven bits; for example, 0xB2 is valid with value 50.
            humidityInfoInScanCard.Value = humidityVal & DeleteValidParamter;
            //解析模块的电压信息
            int voltageVal = 0;
            beginIndex = AddressMapping.Scanner_VoltageOfScanCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            ParseDataByLength(monitorData, beginIndex, AddressMapping.Scanner_VoltageOfScanCardOccupancy, out voltageVal);
            voltageInfoInScanCard.IsValid = InfoIsValid(voltageVal);
            // Voltage uses the same low seven bits in tenths; for example, 0xB2 gives a valid 5.0.
            voltageInfoInScanCard.Value = (voltageVal & DeleteValidParamter) * 0.1f;
            return true;
        }

        private static bool InfoIsValid(int data)
        {
            if ((data & MonitorValueValidParamter) == MonitorValueValidParamter)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Thin wrappers that expose TGProtocolParser's package parsers as extension methods on
        /// PackageRequestReadData.
        /// </summary>
        public static bool ParseMonitorDataSwapInfo(this PackageRequestReadData pack, out bool isEnable, out byte[] groupSwapInfo)
        {
            return TGProtocolParser.ParseMonitorDataSwapInfo(pack, out isEnable, out groupSwapInfo);
        }

        public static bool ParseModule_McuProgramEdition(this PackageRequestReadData pack, out int module_McuProgramEdition)
        {
            return TGProtocolParser.ParseModule_McuProgramEdition(pack, out module_McuProgramEdition);
        }

        public static bool ParseScanner_FPGAProgramEdition(this PackageRequestReadData pack, out int scanner_FPGAProgramEdition)
        {
            return TGProtocolParser.ParseScanner_FPGAProgramEdition(pack, out scanner_FPGAProgramEdition);
        }

        private static void ParseDataByLength(byte[] dataBytes, int beginIdnex, int dataLength, out int data)
        {
            data = 0;
            int offsetLength = 0;//标记偏移量
            for (int i = 0; i < dataLength; i++)
            {
                // Each later byte is shifted eight bits further left, so bytes {0x34, 0x12} with
                // length 2 give 0x1234.
                data = data + (dataBytes[i + beginIdnex] << offsetLength);
                offsetLength += 8;
            }
        }
    }
}
