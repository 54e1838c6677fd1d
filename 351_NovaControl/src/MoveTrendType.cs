/*
 * Directions a control can move in: four straight ones, then four diagonal ones.
 */
namespace Nova.Control
{
    /// <summary>
    /// 控件运动的方向枚举类型
    /// </summary>
    public enum MoveTrendType
    {
        ToLeft = 0,
        ToRight = 1,
        ToTop = 2,
        ToBottom =3,
        ToLeftTop = 4,
        ToLeftBottom = 5,
        ToRightTop = 6,
        ToRightBottom = 7,
        /// <summary>
        /// None takes 8, the value after the eight directions.
        /// </summary>
        None = 8,
    }
}
