namespace SyveTra.GigabitSystem.DataClass.BaseData
{
    /// <summary>
    /// 伽玛表文件写入时按芯片控制模式给出的文件偏移(LS9932扩展页写LS9929方式的伽玛表)。
    /// The tree gives no value: LS_LS9929 is 0, the offset every other gamma-table write sends (placeholder).
    /// </summary>
    public static class ControlMode
    {
        public const int LS_LS9929 = 0;
    }
}
