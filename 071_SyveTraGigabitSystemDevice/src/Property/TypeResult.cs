/*
 * Reduced 4K type of a port plus a success flag, passed to the type callback.
 */
namespace SyveTra.GigabitSystem.Device.Property
{
    public class TypeResult
    {
        public bool result { get; set; }

        public int ExistType { get; set; }
    }
}
