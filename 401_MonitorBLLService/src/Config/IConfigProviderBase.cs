namespace Monitor.BLL.Service.Config
{
    /// <summary>
    /// A config provider, found by its ConfigProviderAttribute mark. Those that also implement
    /// IConfigChangeTrigger get each change of their config from SystemConfigProviderService.
    /// </summary>
    public interface IConfigProvider
    {
    }
}
