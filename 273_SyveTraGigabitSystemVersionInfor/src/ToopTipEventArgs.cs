/*
 * Defines a data-free argument type that does not derive from EventArgs.
 */
namespace SyveTra.GigabitSystem.VersionInformation
{
    public class ToopTipEventArgs
    {
        public ToopTipEventArgs()
        { }
    }
}
