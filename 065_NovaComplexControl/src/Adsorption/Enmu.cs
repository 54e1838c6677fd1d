/*
 * Names the eight snap zones around a target rectangle and the four corners of a moved rectangle.
 */
namespace Nova.ComplexControl.Adsorption
{
    public enum EuAreaAdsorb
    {
        LeftTop = 0,
        LeftBottom = 1,
        RightTop = 2,
        RightBottom = 3,
        Top = 4,
        Bottom = 5,
        Left = 6,
        Right = 7,
    }

    public enum EuLocation
    {
        LeftTop = 0,
        LeftBottom = 1,
        RightTop = 2,
        RightBottom = 3
    }

}
