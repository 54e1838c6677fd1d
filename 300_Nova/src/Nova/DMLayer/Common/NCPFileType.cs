namespace Nova.DMLayer.Common
{
    /// <summary>
    /// NCP文件类型枚举
    /// </summary>
    public enum NCPFileType
    {
        /// <summary>
        /// 授权Dat文件
        /// </summary>
        LicenseConfigFile,

        /// <summary>
        /// 编程Par文件
        /// </summary>
        ProgramFile,

        /// <summary>
        /// 初始Ini文件
        /// </summary>
        IniFile,

        /// <summary>
        /// 箱体参数文件
        /// </summary>
        CfgFile,

        /// <summary>
        /// 插件描述文件
        /// </summary>
        ManifestFile,

        /// <summary>
        /// 厂家Define文件
        /// </summary>
        ManufactureFile,

        /// <summary>
        /// Values are implicit: this is 6 and the next is 7. Inserting a member above shifts both.
        /// </summary>
        DescriptionFileEn,

        DescriptionFileCh
    }
}
