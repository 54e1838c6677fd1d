/*
 * Contract for publishing screen brightness and environment brightness messages.
 */
namespace Monitor.BLL.Service.Brightness
{
    interface ISystemBrightNotify
    {
        void NotifyScreenBrightMessage(ScreenBrightMessage msg);

        void NotifyScreenEnvironmentBrightMessage(ScreenEnvironmentBrightMessage msg);
    }
}
