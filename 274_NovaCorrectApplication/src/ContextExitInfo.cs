/*
 * Two public flags, IsExit and IsCancel, both starting false.
 */
namespace Nova.Correct.Application
{
    public class ContextExitInfo
    {
        public bool IsExit = false;
        public bool IsCancel = false;
    }
}
