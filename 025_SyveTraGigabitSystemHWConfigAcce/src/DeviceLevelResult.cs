namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取设备等级的结果：是否读取成功与读到的等级 (written for the build: the tree does not hold
    /// this class; only the members its callers use).
    /// </summary>
    public class DeviceLevelResult
    {
        public bool Result { get; set; }

        public byte Level { get; set; }
    }
}
