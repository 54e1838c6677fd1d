namespace SyveTra.GigabitSystem.ChipGroupManager.Interfaces
{
    /// <summary>
    /// 扫描板构造的芯片组策略编号：MBI5269的自动设置按此编号取芯片组策略
    /// </summary>
    public enum ConstructBoardScanType
    {
        /// <summary>
        /// 子场0：MBI5262/MBI5269的扫数寄存器策略组（241的ChipCore以242注册，寄存器类也按242读取）
        /// </summary>
        SubField_0 = 242,
    }
}
