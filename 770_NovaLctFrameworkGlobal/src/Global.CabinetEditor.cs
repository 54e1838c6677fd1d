namespace Nova.Lct.Framework.Global
{
    public static partial class Global
    {
        /// <summary>
        /// 异型箱体构造是否使用新版编辑器（IrRegularCabinetConstruction_NewVersion）
        /// </summary>
        public static bool IsNewVersion_CabinetConstruct { get; set; }
    }
}
