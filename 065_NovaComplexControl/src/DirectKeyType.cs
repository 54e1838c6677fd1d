namespace Nova.ComplexControl
{
    /// <summary>
    /// 按键类型枚举
    /// </summary>
    public enum DirectKeyType
    {
        /// <summary>
        /// Arrow key directions, with explicit values 0 to 3.
        /// </summary>
        Left=0,//left
        Right=1,//right
        Up=2,//up
        Down=3//down
    }
}
