using System.ComponentModel;

namespace HttpClient.Hardware.Entity
{
    /// <summary>
    /// 资源类型
    /// </summary>
    public enum UpdateType
    {
        /// <summary>
        /// 软件
        /// </summary>
        [Description("软件")]
        Software,
        /// <summary>
        /// 固件
        /// </summary>
        [Description("固件")]
        Firmware,
        /// <summary>
        /// 箱体工具
        /// </summary>
        [Description("箱体工具")]
        CabinetTool
    }
}
