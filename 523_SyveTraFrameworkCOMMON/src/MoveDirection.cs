namespace SyveTra.Framework.COMMON
{
    /// <summary>
    /// 移动方向 of a moving gradient: Positive moves it right (or down), Reverse left (or up).
    /// </summary>
    public enum MoveDirection
    {
        Positive,
        Reverse
    }
}
