namespace BRARARIO.ControllerMode.XxController.UServer
{
    /// <summary>
    /// 动态背光配置 (/unico/v1/screen/dynamic-booster); property names are the JSON keys.
    /// </summary>
    public class DynamicBoosterConfig
    {
        public int screenID { get; set; }

        /// <summary>
        /// 1 on, 0 off.
        /// </summary>
        public int enable { get; set; }

        /// <summary>
        /// 亮度等级 1, 2 or 3.
        /// </summary>
        public int level { get; set; }
    }
}
