namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 返回终端文件目录地址
    /// </summary>
    public  class AsyFilePathResult : ResultBase
    {
        /// <summary>
        /// 用于文件的导入与导出
        /// </summary>
        public string TerminalPathAddr { get; set; }
    }

    /// <summary>
    /// 终端文件目录
    /// </summary>
    public class TerminalPath
    {
        /// <summary>
        /// 用于文件的导入与导出
        /// </summary>
        public string TerminalPathAddr { get; set; }
    }
}
