namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 备份文件头的校验信息：发送卡/扫描板型号、校验和、备份文件标识、参数完整性标记与参数长度
    /// (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class CheckOutParams
    {
        public ushort SenderModuleID { get; set; }

        public ushort ScanModuleID { get; set; }

        public ushort SenderCheckSum { get; set; }

        public ushort ScanCheckSum { get; set; }

        public string BackUpFileTag { get; set; }

        public uint SenderParamIntegrityTag { get; set; }

        public uint SenderParamLen { get; set; }

        public uint ScanParamIntegrityTag { get; set; }

        public uint ScanderParamLen { get; set; }
    }
}
