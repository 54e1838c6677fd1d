namespace Nova
{
    /// <summary>
    /// 调色时选择的颜色：红、绿、蓝三原色，黄、青、品红三混色，以及白色
    /// </summary>
    public enum AdjustColorType
    {
        Red,
        Green,
        Blue,
        Yellow,
        Cyan,
        Magenta,
        White
    }
}
