namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 芯片策略行为类型
    /// </summary>
    public enum EnumBehaviourType
    {
        /// <summary>
        /// 不使用，左用于默认构造
        /// </summary>
        NotUsed,

        /// <summary>
        /// 生成扫描逻辑
        /// </summary>
        SendPmData,

        /// <summary>
        /// 生成UI界面 无参数的构造函数
        /// </summary>
        UIConstructor,

        /// <summary>
        /// 生成协议包
        /// </summary>
        PackageConstructor,

        /// <summary>
        /// 获取硬件数据
        /// </summary>
        ReadData,

        /// <summary>
        /// 扫描生成上传数据路径
        /// </summary>
        UseTemplatePath,

        /// <summary>
        /// 注册各个寄存器的默认值
        /// </summary>
        RegDefaultValue,

        /// <summary>
        /// 扫描获取仅芯片类型带有的寄存器个数
        /// </summary>
        RegCount,

        /// <summary>
        /// 各个控件之间的计算逻辑；有依赖关系
        /// </summary>
        Calculate,

        /// <summary>
        /// 获取扫描类型
        /// </summary>
        ScanType
    }
}
