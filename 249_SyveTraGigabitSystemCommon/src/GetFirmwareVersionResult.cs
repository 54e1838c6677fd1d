namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异步设备固件版本查询结果
    /// </summary>
    public class GetFirmwareVersionResult : ResultBase
    {
        public string ProductName { get; set; }

        public string RealSN { get; set; }

        public string Mac { get; set; }

        public string FpgaVersion { get; set; }

        public string SystemVersion { get; set; }

        public string TerminalMainVersion { get; set; }
    }
}
