namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 用于反应芯片控件的类型
    /// </summary>
    public enum EnumReflectChipControlTypes
    {
        /// <summary>
        /// 反应芯片的特性；用于反应当前芯片是具有此特性
        /// </summary>
        Capability,

        /// <summary>
        /// 扩展属性；设置芯片的扩展行为，扫描设置ICReg的数据
        /// </summary>
        ExtendProperties,

        /// <summary>
        /// 自动化设置
        /// </summary>
        AutoSetting
    }
}
