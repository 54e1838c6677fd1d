namespace Monitor.HWAccesser.Common
{
    /// <summary>
    /// 功能卡数据
    /// </summary>
    public class FunctionCardOperateInfo
    {

        /// <summary>
        /// 功能卡信息
        /// </summary>
        public FunctionCardLoction Location { get; set; }

        /// <summary>
        /// 外设序号
        /// </summary>
        public byte PeripheralIndex { get; set; }

        /// <summary>
        /// 外设类型
        /// </summary>
        public byte PeripheralType { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Data { get; set; }
    }
}
