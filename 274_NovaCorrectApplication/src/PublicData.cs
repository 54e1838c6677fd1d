namespace Nova.Correct.Application
{
    /// <summary>
    /// 存放一些公共数据
    /// </summary>
    public class PublicData
    {
        /// <summary>
        /// 需要传递到B160板卡的数据格式的类型(v1/v2格式)
        /// </summary>
        public static PointLocationType _type = PointLocationType.V1;

        /// <summary>
        /// 是否新曲线判断标识
        /// </summary>
        public static bool IsNewCurve = false;

        /// <summary>
        /// 存放判断新老校正曲线,true表示有校正曲线
        /// </summary>
        public static bool IsHasCurve = true;

        /// <summary>
        /// 是否使用黑白校正
        /// </summary>
        public static bool IsUseBlueAndWhiteCorrect = false;

        /// <summary>
        /// 是否显示板卡的启用状态,false为不处理板卡启用状态的校正数据,true则处理.默认为true.
        /// </summary>
        public static bool IsEnable = true;
    }
}
