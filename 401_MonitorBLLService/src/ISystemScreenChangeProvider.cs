/*
 * Typed provider of SystemScreen configs and their change events, which also supplies a screen
 * info getter.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Service.Config;

namespace Monitor.BLL.Service
{
    public interface ISystemScreenChangeProvider : IConfigProvider<SystemScreen, SystemScreenChangeEventArgs>
    {
        IScreenInfoGet GetScreenInfoGeter();
    }
}
