namespace SyveTra.GigabitSystem.UI.NcpFileModel
{
    /// <summary>
    /// 箱体 NCP 标识信息：从 NCP 文件解析或从接收卡读回，六项一致即为同一 NCP。
    /// </summary>
    public class NcpAllInfo
    {
        /// <summary>厂商</summary>
        public string Manufacturername { get; set; }

        /// <summary>箱体类型</summary>
        public string Type { get; set; }

        /// <summary>版本</summary>
        public string Version { get; set; }

        /// <summary>发布状态</summary>
        public string Published { get; set; }

        /// <summary>接收卡型号</summary>
        public string ScanBoardName { get; set; }

        /// <summary>芯片型号</summary>
        public string ChipType { get; set; }
    }
}
