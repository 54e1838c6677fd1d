/*
 * Shared logger instance whose entries go to files marked with the Correcting module.
 */
namespace Nova.SampleFrameWork.Log
{
    public class CorrectingLogger : AbstractLogger
    {
        public static CorrectingLogger Instance = new CorrectingLogger();

        public CorrectingLogger() : base("Correcting")
        {

        }
    }
}
