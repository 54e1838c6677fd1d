/*
 * Names four sides and Other as internal values numbered 0 to 4.
 */
namespace Nova.Control.ScreenViewLib
{
    internal enum MousePos
    {
        Left = 0,
        Right = 1,
        Top = 2,
        Buttom = 3,
        Other = 4,
    }
}
