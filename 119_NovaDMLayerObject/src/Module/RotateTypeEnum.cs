using System.ComponentModel;

namespace Nova.DMLayer.Object.Module
{
    /// <summary>
    /// 箱体旋转类型编辑窗体的窗口模式枚举值
    /// </summary>
    public enum RotateTypeEnum
    {
        /// <summary>
        /// 原始状态
        /// (1) 模组度数为0，为原始状态
        /// </summary>
        [Description("旋转")]
        Rotate = 0,        

        /// <summary>
        /// 水平镜像翻转
        /// (1) 模组旋转状态下出现模组水平镜像翻转
        ///(2) 模组原始状态下的水平镜像翻转
        ///(3) 水平镜像翻转状态下再次进行水平镜像翻转
       ///(4) 旋转状态下增加垂直镜像翻转、度数清0、取消垂直镜像翻转
        /// </summary>
        [Description("水平镜像")]
        HorMirror, 
           
        /// <summary>
        /// 垂直镜像
        /// (1) 独立的垂直镜像翻转
        /// </summary>
        [Description("垂直镜像")]
        VerMirror,

        /// <summary>
        /// 未知
        /// </summary>
        [Description("未知")]
        UnKnown
    }
}
