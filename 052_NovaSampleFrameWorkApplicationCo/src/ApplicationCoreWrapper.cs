/*
 * Exposes the application core to callers as a facade: every method forwards to the object
 * returned by NormalSingleton<InternalApplicationCoreImpl>.Instance. That object holds the
 * application, the configuration, the banner, the listeners, runners and components, and the
 * application context. Setters replace the stored value, and adders append to lists or bags. The
 * getters for runners, run listeners and configurations return the core's live collections, not
 * copies. Events published here pass to the core's publisher and then to its multicaster, so a
 * listener must be registered before an event is published in order to receive it.
 */
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.CRC;

namespace Nova.SampleFrameWork.ApplicationCore
{
   /// <summary>
   /// Pairs an attribute name with its value; InternalApplicationContextImpl stores these records
   /// in its attribute table under the same name.
   /// </summary>
   internal class InternalApplicationAttribute
    {
        public String Name { get; private set; }
        public Object TheObject { get; private set; }


        public InternalApplicationAttribute(String name, Object theObject)
        {
            Name = name;
            TheObject = theObject;
        }
    }



    public class ApplicationCoreWrapper:NormalSingleton<ApplicationCoreWrapper>
    {
        public ISampleApplication GetSampleApplication()
        {
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.Application;
        }

        public void SetSampleApplication(ISampleApplication application)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.Application = application;
        }

        public ISampleConfiguration GetSampleConfiguration()
        {

            return NormalSingleton<InternalApplicationCoreImpl>.Instance.ApplicationConfiguration;
        }

        public void SetSampleConfiguration(ISampleConfiguration configuration)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.ApplicationConfiguration = configuration;
        }

        public void AddApplicationListener(IApplicationListener listener)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.AddApplicationListener(listener);
        }

        public void AddApplicationListener<T>(IApplicationListener<T> listener) where T : ApplicationEvent
        {
            // The listener is registered under typeof(T), so it receives only events whose runtime
            // type is exactly T.
            NormalSingleton<InternalApplicationCoreImpl>.Instance.AddApplicationListener<T>(listener);
        }

        public void AddApplicationRunListener(IApplicationRunListener applicationRunListener)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.AddApplicationRunListener(applicationRunListener);
        }


        public void SetApplicationBanner(IApplicationBanner applicationBanner)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.ApplicationBanner = applicationBanner;
        }

        public IApplicationBanner GetApplicationBanner()
        {
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.ApplicationBanner;
        }

        public List<ICommandLineRunner> GetCommandLineRunners()
        {
            // Returns the core's own list, so changes made through it affect what later callers
            // see.
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.GetCommandLineRunnerList();
        }

        public List<IApplicationRunListener> GetApplicationRunListeners()
        {
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.GetApplicationRunListenerList();
        }

        public void AddCommandLineRunner(ICommandLineRunner commandLineRunner)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.AddCommandLineRunner(commandLineRunner);
        }

        public void AddComponent(IComponent component)
        {
            // Init is called on the component before it is stored; if Init throws an exception,
            // the component is not registered.
            NormalSingleton<InternalApplicationCoreImpl>.Instance.AddComponent(component);
        }

        public void AddConfiguration(IConfiguration configuration)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.AddConfiguration(configuration);
        }

        public ConcurrentBag<IConfiguration> GetConfigurations()
        {
            // Returns the core's live bag; configurations added to it appear in later
            // GetConfigurationsTable results.
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.ConfigurationBag;
        }

        public void PublishEvent(ApplicationEvent evt)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.PublishEvent(evt);
        }

        public Dictionary<string, object> GetConfigurationsTable()
        {
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.GetConfigurationsTable();
        }

        public Object GetConfig(string key)
        {
            // Rebuilds the merged table from every configuration on each call, and returns null
            // when the key is missing.
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.GetConfig(key);
        }

        public IApplicationContext GetApplicationContext()
        {
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.ApplicationContext;
        }


        public IApplicationBootstrapFinishedListener GetBootstrapFinishedListener()
        {
            return NormalSingleton<InternalApplicationCoreImpl>.Instance.BootstrapFinishedListener;
        }

        public void SetBootstrapFinishedListener(IApplicationBootstrapFinishedListener listener)
        {
            NormalSingleton<InternalApplicationCoreImpl>.Instance.BootstrapFinishedListener = listener;
        }
    }
}
