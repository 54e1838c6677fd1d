namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 图像引擎开关
    /// </summary>
    public class ImaEngSwitch
    {
        /// <summary>
        /// 是否开启14比特X和14比特Y转换
        /// </summary>
        public bool XbitSwitch { get; set; } = false;

        /// <summary>
        /// 是否开启细节灰
        /// </summary>
        public bool FineGraySwitch { get; set; } = false;

        /// <summary>
        /// 是否开启18比特显示
        /// </summary>
        public bool EighteenbitSwitch { get; set; } = false;
    }

    /// <summary>
    /// 图像引擎参数
    /// </summary>
    public class ImaEngParam
    {
        /// <summary>
        /// 预览转换亮绿蓝系数
        /// </summary>
        public bool ColorMangement { get; set; } = false;

        /// <summary>
        /// 预览时是否灰色变化
        /// </summary>
        public bool FineGray { get; set; } = false;
    }
}
