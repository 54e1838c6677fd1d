/*
 * Wraps one WriteConfigRes value in a class with an empty constructor.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class WriteScannerConfigRes
    {
        public WriteConfigRes WriteConfigRes{set;get;}
        public WriteScannerConfigRes()
        {
        }
    }
}
