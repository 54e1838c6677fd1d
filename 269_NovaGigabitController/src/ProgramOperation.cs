/*
 * Holds a static WriteErrorLog entry point that takes a message string.
 */
namespace Nova.GigabitController
{
    public class ProgramOperation
    {
        
        public static void WriteErrorLog(string msg)
        {
        }
    }
}
