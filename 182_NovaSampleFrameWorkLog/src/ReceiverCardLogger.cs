/*
 * Shared logger instance whose entries go to files marked with the ReceiverCard module.
 */
namespace Nova.SampleFrameWork.Log
{
    public class ReceiverCardLogger : AbstractLogger
    {
        public static ReceiverCardLogger Instance = new ReceiverCardLogger();
        public ReceiverCardLogger() : base("ReceiverCard")
        {

        }
    }
}
