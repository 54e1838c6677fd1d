/*
 * Holds the settings for one request as plain settable properties: two byte payloads, a length,
 * tag and scan-board addresses, an offset, timing values, a type code and a broadcast flag.
 * Nothing here reads or checks them.
 */
using System;

namespace Nova.DMLayer.Common.Data
{
    public class PackageRequest
    {
        public byte[] DataThree { get; set; }
        public byte[] DataFour { get; set; }
        public int Length { get; set; }
        public uint TagAddr { get; set; }
        public int Offset { get; set; }
        public uint ScanboardAddr { get; set; }
        public int Timeout { get; set; }
        public int AfterTimeout { get; set; }
        public int SleepTime { get; set; }
        public int Type { get; set; }
        public bool Broadcast { get; set; }
        /// <summary>
        /// 接口序号，WiFi接口无需填写
        /// </summary>
        public int PortIndex { get; set; } = -1;
        /// <summary>
        /// 发送卡序号
        /// </summary>
        public int ScanBoardIndex { get; set; } = -1;
    }
}
