/*
 * Declares the contracts of the application core: starting and stopping an application, reading
 * configuration files, a named-attribute context, and event publishing with listeners. Events
 * derive from ApplicationEvent, which records its source and its creation time; the four context
 * events carry an IApplicationContext as that source. Listeners come in two forms. In
 * SimpleApplicationEventMulticaster, the plain IApplicationListener is called for every published
 * event, while the covariant generic form is registered against one event type. The remaining
 * interfaces are hooks for a banner, command-line runners, components and run-stage callbacks.
 */
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.ApplicationCore
{
    #region SampleApplication

    public interface ISampleApplication
    {

        void Stop();
        void Startup(string[] args);
        void StartupWpf(string[] args);

    }

    #endregion

    #region Configuration
    public interface ISampleConfiguration
    {
        Dictionary<string, object> ParseYamlConfigurationFile(string fileName);
        object Deserialize(string fileName, Type expectedType);
    }

    #endregion
    #region ApplicationContext
    public interface IApplicationContext
    {
        T GetAttributeObject<T>(String attributeName) where T : class;
        object GetAttributeObject(String attributeName);
        void AddAttribute(String attributeName, object attributeObject);
        /// <summary>
        /// Returns the items of all registered configurations merged into one dictionary; GetConfig
        /// looks up a single key in that merged view.
        /// </summary>
        Dictionary<string, object> GetConfigurationsTable();
        Object GetConfig(string key);


    }
   #endregion
    #region Event

    /// <summary>
    /// 框架消息传递方法，该接口处理应用程序消息传递。类似于Spring框架的ApplicationEvent和ApplicationListener
    /// </summary>
    public interface IApplicationEventMulticaster
    {

        /// <summary>
        /// Registers a listener for exactly one event type; SimpleApplicationEventMulticaster
        /// ignores an object that does not implement IApplicationListener&lt;&gt;.
        /// </summary>
        void AddApplicationListener(object listener, Type evtType);
        void AddApplicationListener(IApplicationListener listener);
        void RemoveApplicationListener(object listener, Type evtType);
        void RemoveApplicationListener(IApplicationListener listener);
        void RemoveAllListeners();
        void MulticastEvent(ApplicationEvent evt);
    


    }

    public interface IApplicationEventPublisher
    {
        void PublishEvent(ApplicationEvent evt);

    }

    /// <summary>
    /// 所有 ApplicationListener 必须实现的通用监听接口,
    /// 类似Spring框架 org.springframework.context.ApplicationListener 接口
    /// </summary>
    public interface IApplicationListener
    {
        void OnApplicationEvent(ApplicationEvent evt);
    }

    /// <summary>
    /// 集合事件的监听器
    /// </summary>
    public interface IApplicationListener<out T> where T : ApplicationEvent
    {

        /// <summary>
        /// T is not used by this method; the out variance of T lets an
        /// IApplicationListener&lt;ContextStartedEvent&gt; be treated as
        /// IApplicationListener&lt;ApplicationEvent&gt; when the multicaster dispatches.
        /// </summary>
        void OnApplicationEvent<T1>(T1 evt);
   

    }

    public abstract class ApplicationEvent
    {
        private object _source;
        /// <summary>
        /// Set from local time, in 100-nanosecond ticks, when the event object is created and
        /// before the constructor body runs.
        /// </summary>
        private long _timestamp = DateTime.Now.Ticks;


        public long Timestamp
        {
            get
            {
                return _timestamp;
            }
        }

        public ApplicationEvent(Object source)
        {
            _source = source;
        }

        public Object Source
        {
            get
            {
                return _source;
            }
        }
    }

    public abstract class ApplicationContextEvent : ApplicationEvent
    {
        public ApplicationContextEvent(IApplicationContext source) : base(source) { }

        public IApplicationContext ApplicationContext
        {
            get
            {
                // The constructor accepts only an IApplicationContext, so this returns the source
                // unchanged, or null when the event was constructed with null.
                return Source as IApplicationContext;
            }
        }
    }

    public class ContextStartedEvent : ApplicationContextEvent
    {
        public ContextStartedEvent(IApplicationContext source) : base(source) { }
    }

    public class ContextStoppedEvent : ApplicationContextEvent
    {
        public ContextStoppedEvent(IApplicationContext source) : base(source) { }
    }

    public class ContextClosedEvent : ApplicationContextEvent
    {
        public ContextClosedEvent(IApplicationContext source) : base(source) { }
    }

    public class ContextRefreshedEvent : ApplicationContextEvent
    {
        public ContextRefreshedEvent(IApplicationContext source) : base(source) { }
    }
    #endregion
    #region Banner

    public interface IApplicationBanner
    {

        void PrintBanner();

    }
  #endregion

    #region CommandLineRunner
    public interface ICommandLineRunner
    {
        void Run(string[] args);
    }
   #endregion

  #region Component

    public interface IComponent
    {
        void Init();
    }

  #endregion


  #region ApplicationRunListener


    public interface IApplicationRunListener
    {
        void Started();
        void EnvironmentPrepared();
        void ContextPrepared(IApplicationContext context);
        void ContextLoaded(IApplicationContext context);
        void Finished(IApplicationContext context);
    }

  #endregion
}
