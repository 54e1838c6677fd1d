namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The steps of a smart setting that a chip page overrides: check its parameters, write them
    /// into the board properties before the analysis, and give the chip's minimum OE.
    /// </summary>
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 计算最小消隐值：本页不给出最小值时返回false，minOE不变
        /// </summary>
        public virtual bool ResetMinOE(ref int minOE)
        {
            return false;
        }

        /// <summary>
        /// 根据控件现有参数更新扫描板属性类，智能分析前调用；本页没有参数时不改变属性
        /// </summary>
        public virtual bool UpdateScanBoardProperty()
        {
            return true;
        }

        /// <summary>
        /// 检测页面参数的有效性；本页没有参数时总是有效
        /// </summary>
        public virtual bool CheckParamtersValid()
        {
            return true;
        }
    }
}
