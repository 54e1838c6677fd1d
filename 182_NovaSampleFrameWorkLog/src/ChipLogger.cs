/*
 * Shared logger instance whose entries go to files marked with the Chip module.
 */
namespace Nova.SampleFrameWork.Log
{
    public class ChipLogger : AbstractLogger
    {
        public static ChipLogger Instance = new ChipLogger();

        public ChipLogger() : base("Chip")
        {
            
        }
    }
}
