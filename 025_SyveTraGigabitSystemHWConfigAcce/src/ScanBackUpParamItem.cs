namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 备份文件中一段扫描板参数的头：扫描板地址、发送后延时（毫秒）、参数长度 (written for the
    /// build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class ScanBackUpParamItem
    {
        public uint ScanAddr { get; set; }

        public int DelayMillsecond { get; set; }

        public uint ReadParamLength { get; set; }
    }
}
