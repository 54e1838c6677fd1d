using System.ComponentModel;

namespace Nova.DMLayer.Object.Module
{
    /// <summary>
    /// 旋转类型
    /// </summary>
    public enum RotateTypeEnum
    {
        /// <summary>
        /// 旋转
        /// </summary>
        [Description("旋转")]
        Rotate = 0,
        /// <summary>
        /// 水平镜像
        /// </summary>
        [Description("水平镜像")]
        HorMirror = 1,
        /// <summary>
        /// 垂直镜像
        /// </summary>
        [Description("垂直镜像")]
        VerMirror = 2,
        /// <summary>
        /// 未知
        /// </summary>
        [Description("未知")]
        UnKnown = 3
    }
}
