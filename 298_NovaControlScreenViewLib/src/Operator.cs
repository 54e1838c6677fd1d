/*
 * Names three arithmetic operations as public values numbered 0 to 2.
 */
namespace Nova.Control.ScreenViewLib
{
    public enum Operator
    {
        Add = 0,
        Substract = 1,
        Muliply = 2,
    }
}
