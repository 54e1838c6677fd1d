namespace Nova
{
    /// <summary>
    /// 校正调节的颜色：三原色红、绿、蓝，二次色黄、青、品红，及白色
    /// </summary>
    public enum AdjustColorType
    {
        Red,
        Green,
        Blue,
        Yellow,
        Cyan,
        Magenta,
        White,
    }
}
