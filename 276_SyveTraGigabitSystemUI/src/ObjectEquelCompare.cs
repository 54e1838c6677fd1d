/*
 * A static helper whose ObjectEquel method returns false for any two arguments.
 */
namespace SyveTra.GigabitSystem.UI
{
    public static class ObjectEquelCompare
    {
        public static bool ObjectEquel(object obj1, object obj2)
        {
            return false;
        }
    }   
}
