/*
 * Generic config contracts. A typed provider returns its full config list and raises a change
 * event with typed arguments. A trigger accepts a change signal carrying an untyped token object.
 */
using Monitor.BLL.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Config
{
    public interface IConfigChangeTrigger
    {
        void ConfigChange(object tocken);
    }

    public interface IConfigProvider<TConfig,TConfigChangeEventArgs>:IConfigProvider where TConfig:ConfigBase where TConfigChangeEventArgs:ConfigChangeEventArgs
    {
        List<TConfig> GetConfigs();

        event EventHandler<TConfigChangeEventArgs> OnScreenMonitorConfigChanged;
    }
}
