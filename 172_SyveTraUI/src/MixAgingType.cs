namespace SyveTra.UI
{
    /// <summary>
    /// 混合老化测试项. The line patterns come first and the colours from 4 on: the dynamic aging test
    /// cycles through the values 4 to 7 (Red, Green, Blue, White).
    /// </summary>
    public enum MixAgingType
    {
        HorizontalLine,
        VerticalLine,
        LeftSlanting,
        RightSlanting,
        Red,
        Green,
        Blue,
        White,
        Yellow,
        Turquoise,
        Purple
    }
}
