/*
 * Disposable service contract: initialise, hand out config providers by string token, and forward
 * change notifications with a parameter.
 */
using Monitor.BLL.Common;
using System;

namespace Monitor.BLL.Service.Config
{
    public interface IConfigProviderService:IDisposable
    {
        bool Init();

        IConfigProvider GetProvider(string token);

        void ConfigChange(string token, object param);
    }
}
