namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The wizard steps a chip's home page overrides (written for the build: the chip pages of
    /// 130, 136, 147 and others override them): checking the page's entries, the chip's minimum
    /// OE and filling the board property with the chip's defaults. The base page has no entries
    /// and no chip of its own.
    /// </summary>
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 验证参数合法性
        /// </summary>
        public virtual bool CheckParamtersValid()
        {
            return true;
        }

        /// <summary>
        /// 重置最小OE：返回是否按芯片重置了 minOE
        /// </summary>
        public virtual bool ResetMinOE(ref int minOE)
        {
            return false;
        }

        /// <summary>
        /// 按芯片更新扫描板属性：返回是否已更新
        /// </summary>
        public virtual bool UpdateScanBoardProperty()
        {
            return false;
        }
    }
}
