namespace SyveTra.Framework.COMMON
{
    /// <summary>
    /// 渐变排序 of a moving gradient: Level (水平) changes the grey level along x, Vertical (垂直) along y.
    /// </summary>
    public enum GradientLevel
    {
        Level,
        Vertical
    }
}
