/*
 * Four directions with fixed integer values 0 to 3: left, right, up, down.
 */
namespace Nova.Control
{
    /// <summary>
    /// 方向枚举
    /// </summary>
    public enum DirectKeyType
    {
        Left = 0,
        Right = 1,
        Up = 2,
        Down = 3,
    }
}
