/*
 * Shared logger with an empty module name, so its file names carry no module part.
 */
namespace Nova.SampleFrameWork.Log
{
    public class DefaultLogger : AbstractLogger
    {
        public static DefaultLogger Instance = new DefaultLogger();

        public DefaultLogger()
            : base("")
        {

        }
    }
}
