using SyveTra.GigabitSystem.Common;

namespace SyveTra.LCTCommandManager.Manager
{
    /// <summary>
    /// 读取扫描板属性参数
    /// </summary>
    public class ReadSBArgs : BaseArgs
    {
        /// <summary>
        /// 读取的扫描板属性数据
        /// </summary>
        public readonly ScanBoardProperty ScanBoardProperty;

        /// <summary>
        /// 构造信息
        /// </summary>
        /// <param name="results"></param>
        /// <param name="scanBoardProperty"></param>
        public ReadSBArgs(OrderResults results, ScanBoardProperty scanBoardProperty = null)
            : base(results)
        {
            // Null unless the result is Success.
            ScanBoardProperty = scanBoardProperty;
        }

    }

}
