namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 输出图片信息的基本信息数据结构类
    /// </summary>
    public class CutMapInfo
    {
        /// <summary>
        /// 接收卡在80M内存中的索引
        /// </summary>
        public int AddrIndex;

        /// <summary>
        /// 该接收卡加载面积所占数据的长度为
        /// </summary>
        public int LineBytes;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="addrIndex">接收卡在80M内存中的索引</param>
        /// <param name="lineBytes">该接收卡加载面积所占数据的长度</param>
        public CutMapInfo(int addrIndex,int lineBytes)
        {
            // Both values are stored as given, with no range check.
            this.AddrIndex = addrIndex;
            this.LineBytes = lineBytes;
        }
    }
}
