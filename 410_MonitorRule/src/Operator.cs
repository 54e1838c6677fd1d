namespace Monitor.Rule
{
    /// <summary>
    /// 归档规则符号.
    /// </summary>
    public enum Operator
    {
        Equal,
        NotEqual,
        GreaterThan,
        LessThan,
        GreaterThanOrEqual,
        LessThanOrEqual,
        /// <summary>
        /// FoundIn and NotFoundIn are passed to RuleEngine with Value as the right-hand operand.
        /// </summary>
        FoundIn,
        NotFoundIn,
        Like,

        /// <summary>
        /// 自定义验证方法
        /// </summary>
        CustomVerify
    }
}
