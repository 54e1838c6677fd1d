namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正系数类型参数
    /// </summary>
    public class CoefTypeArgs
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="index"></param>
        /// <param name="typename"></param>
        public CoefTypeArgs(int index, string typename)
        {
            // Values are stored as given. A null typename is accepted, and both properties stay
            // writable after construction.
            Index = index;
            TypeName = typename;
        }

        /// <summary>
        /// 索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 校正系数类型
        /// </summary>
        public string TypeName { get; set; }
    }
}
