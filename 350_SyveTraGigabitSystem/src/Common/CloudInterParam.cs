using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Version pair of one receiving card, listed under receiveCardList in CloudInterParam. The
    /// JsonProperty names fix the JSON keys, so properties can be renamed without changing the wire
    /// format. Id (string, key "id") and ModelId (int, key "modelId") are separate keys even though
    /// both are described as the model ID.
    /// </summary>
    [Serializable]
    public class ReceiveCardList
    {
        /// <summary>
        /// 接收卡FPGA版本
        /// </summary>
        [JsonProperty("fpgaVersion")]
        public string FpgaVersion { get; set; }

        /// <summary>
        /// 接收卡MCU版本
        /// </summary>
        [JsonProperty("mcuVersion")]
        public string McuVersion { get; set; }
    }

    /// <summary>
    /// 中间数据结构体
    /// </summary>
    [Serializable]
    public class CloudInterParam
    {
        /// <summary>
        /// 机种ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 驱动ID
        /// </summary>
        [JsonProperty("driverIC")]
        public string DriverIC { get; set; }

        /// <summary>
        /// 解码芯片ID
        /// </summary>
        [JsonProperty("decodingIC")]
        public string DecodingIC { get; set; }

        /// <summary>
        /// 机种ID
        /// </summary>
        [JsonProperty("modelId")]
        public int ModelId { get; set; }

        /// <summary>
        /// 接收卡信息列表
        /// </summary>
        [JsonProperty("receiveCardList")]
        public List<ReceiveCardList> ReceiveCardList { get; set; }
    }

    /// <summary>
    /// Plain result holder: IsUpdateSuccess starts false and every reference starts null until
    /// filled in.
    /// </summary>
    public class CloudUpdateFirmwareInfo
    {
        /// <summary>
        /// 更新固件是否成功
        /// </summary>
        public Boolean IsUpdateSuccess { get; set; }

        /// <summary>
        /// 第一个亮灯的坐标
        /// </summary>
        public ScanBoardPosition FisrstAliveAddr { get; set; }

        /// <summary>
        /// 云版本机种
        /// </summary>
        public CloudFirmwareInfo FirmwareInfo { get; set; }

        /// <summary>
        /// 固件更新名称
        /// </summary>
        public String UpdateFramewareName { get; set; }
    }

    /// <summary>
    /// toupdate.ini文件
    /// </summary>
    public class ScanBoardPositionForNCP
    {
        /// <summary>
        /// 发送器索引
        /// </summary>
        public Int32 SenderIndex { get; set; }

        /// <summary>
        /// 端口索引
        /// </summary>
        public Int32 PortIndex { get; set; }

        /// <summary>
        /// 扫描板索引
        /// </summary>
        public int ScanBdIndex { get; set; }

        /// <summary>
        /// X
        /// </summary>
        public Int32 X { get; set; }

        /// <summary>
        /// Y
        /// </summary>
        public Int32 Y { get; set; }

        /// <summary>
        /// 寄存器Read的值
        /// </summary>
        public Int32 ReadRes { get; set; }
    }
}
