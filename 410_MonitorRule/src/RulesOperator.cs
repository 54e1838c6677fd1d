namespace Monitor.Rule
{
    /// <summary>
    /// 规则执行方式
    /// </summary>
    public enum RulesOperator
    {
        /// <summary>
        /// 所有规则必须全部验证通过
        /// </summary>
        ALL,

        /// <summary>
        /// 任意一个规则验证通过即可
        /// </summary>
        Any,

        /// <summary>
        /// The monitor readings' (399) name for the rules checked as the any-group beside the ALL
        /// rules: a reading below or above its band.
        /// </summary>
        And = Any,
    }
}
