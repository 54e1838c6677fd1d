/*
 * Holds the state behind ApplicationCoreWrapper: the application and configuration objects, the
 * banner and the bootstrap listener, lists of run listeners, command-line runners and components,
 * and a bag of configurations. The constructor wires a SimpleApplicationEventMulticaster into an
 * ApplicationEventPublisher, so PublishEvent and the AddApplicationListener overloads share one
 * multicaster. It also creates the application context. Configuration lookups merge every
 * configuration's items into a new dictionary on each call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Nova.SampleFrameWork.Common;

namespace Nova.SampleFrameWork.ApplicationCore
{
    internal class InternalApplicationCoreImpl : NormalSingleton<InternalApplicationCoreImpl>
    {

        protected IApplicationEventMulticaster _eventMulticaster;
        private IApplicationEventPublisher _eventPublisher;
        private IApplicationContext _applicationContext;

        public ISampleConfiguration ApplicationConfiguration { get; set; }
        public ISampleApplication Application { get; set; }
        public IApplicationEventMulticaster EventMulticaster
        {
            get
            {
                return _eventMulticaster;
            }
        }
        public IApplicationContext ApplicationContext
        {
            get
            {
                return _applicationContext;
            }
        }

        public IApplicationBanner ApplicationBanner { get => _applicationBanner; set => _applicationBanner = value; }
        public IApplicationBootstrapFinishedListener BootstrapFinishedListener { get => _bootstrapFinishedListener; set => _bootstrapFinishedListener = value; }

        private List<IApplicationRunListener> _applicationRunListenerList = new List<IApplicationRunListener>();
        private List<ICommandLineRunner> _commandLineRunnerList = new List<ICommandLineRunner>();
        private IApplicationBanner _applicationBanner = null;
        private List<IComponent> _componentList = new List<IComponent>();
        private IApplicationBootstrapFinishedListener _bootstrapFinishedListener = null;
        protected ConcurrentBag<IConfiguration> _configurationBag = new ConcurrentBag<IConfiguration>();


        /// <summary>
        /// The publisher must receive the same multicaster that listeners are registered with;
        /// otherwise published events would reach none of the added listeners.
        /// </summary>
        public InternalApplicationCoreImpl()
        {
            _eventMulticaster = new SimpleApplicationEventMulticaster();
            _eventPublisher = new ApplicationEventPublisher(_eventMulticaster);
            _applicationContext = new InternalApplicationContextImpl();
        }


        public void PublishEvent(ApplicationEvent evt)
        {
            _eventPublisher.PublishEvent(evt);
        }


        public void AddApplicationListener(IApplicationListener listener)
        {
            _eventMulticaster.AddApplicationListener(listener);
        }


        public void AddApplicationListener<T>(IApplicationListener<T> listener) where T : ApplicationEvent
        {
            // typeof(T) becomes the dispatch key; MulticastEvent matches it against the exact
            // runtime type of each event.
            _eventMulticaster.AddApplicationListener(listener, typeof(T));
        }


        public void AddApplicationRunListener(IApplicationRunListener applicationRunListener)
        {
            _applicationRunListenerList.Add(applicationRunListener);
        }

        public List<IApplicationRunListener> GetApplicationRunListenerList()
        {
            // Returns the internal list itself, not a copy.
            return _applicationRunListenerList;
        }


        public void AddCommandLineRunner(ICommandLineRunner commandLineRunner)
        {
            _commandLineRunnerList.Add(commandLineRunner);
        }

        public List<ICommandLineRunner> GetCommandLineRunnerList()
        {
            return _commandLineRunnerList;
        }


        public void AddComponent(IComponent component)
        {
            // Init runs before the component is stored; if Init throws an exception, the component
            // is not added.
            component.Init();
            _componentList.Add(component);
        }

        public ConcurrentBag<IConfiguration> ConfigurationBag
        {
            get
            {
                return _configurationBag;
            }
        }

        public void AddConfiguration(IConfiguration configuration)
        {
            // Init runs before the configuration joins the bag, so GetConfigurationsTable sees
            // only configurations whose Init returned normally.
            configuration.Init();
            _configurationBag.Add(configuration);
        }

        #region ConfigurationContext



        /// <summary>
        /// Merges the items of all configurations. When a key repeats, the configuration enumerated
        /// later wins, and a ConcurrentBag does not enumerate in insertion order, so the order of
        /// adding does not decide the winner. With no configurations the result is empty. Example:
        /// configurations {a:1, b:2} and {b:3} give a:1, and b as either 2 or 3.
        /// </summary>
        public Dictionary<string, object> GetConfigurationsTable()
        {
            Dictionary<string, object> outConfigurationItems = new Dictionary<string, object>();
            foreach (var configuration in _configurationBag)
            {
                Dictionary<string, object> configurationItems = configuration.GetConfiguration();
                foreach (var configurationItem in configurationItems)
                {
                    outConfigurationItems[configurationItem.Key] = configurationItem.Value;
                }
            }

            return outConfigurationItems;
        }

        public Object GetConfig(string key)
        {
            var configurationTable = GetConfigurationsTable();
            // A missing key and a key stored with a null value both return null.
            if (configurationTable.ContainsKey(key))
            {
                return configurationTable[key];
            }
            return null;
        }


        #endregion
    }
}
