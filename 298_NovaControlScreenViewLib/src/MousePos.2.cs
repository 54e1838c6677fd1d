/*
 * Lists four side positions (Left, Right, Top, Buttom) plus a catch-all Other.
 */
namespace Nova.Control.ScreenViewLib
{
    enum MousePos
    {
        Left,
        Right,
        Top,
        Buttom,
        Other
    }
}
