/*
 * Declares a delegate that takes one object and returns a bool.
 */
namespace Monitor.Rule
{
    public delegate bool CustomVerifyHandle(object src);
}
