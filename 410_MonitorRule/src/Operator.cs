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
        // Names the monitor readings (399) give in their rule attributes.
        EqualsSitu = Equal,
        NotEqualsSitu = NotEqual,
        GreaterSitu = GreaterThan,
        LessSitu = LessThan,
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
        CustomVerify,
        // The monitor readings' (399) name for a check by their own method (CustomVerifyName).
        SitutVerification = CustomVerify,
        // Names the brightness action (401) uses.
        Greater = GreaterThan,
        Less = LessThan,
        // Names the monitoring views (414) use.
        GreaterOrEqualThan = GreaterThanOrEqual,
        GreaterThanEqual = GreaterThanOrEqual,
        LessThanEqual = LessThanOrEqual,
    }
}
