using System.Collections.Generic;
using Nova.SampleFrameWork.ApplicationCore;
using Nova.SampleFrameWork.Common;
using Xunit;

namespace Tests.ApplicationCore
{
    public class ApplicationCoreTests
    {
        private class PingEvent : ApplicationEvent
        {
            public PingEvent(object source) : base(source) { }
        }

        private class PongEvent : ApplicationEvent
        {
            public PongEvent(object source) : base(source) { }
        }

        private class PingListener : IApplicationListener<PingEvent>
        {
            public List<object> Received = new List<object>();
            public void OnApplicationEvent<T1>(T1 evt) { Received.Add(evt); }
        }

        private class AnyListener : IApplicationListener
        {
            public List<ApplicationEvent> Received = new List<ApplicationEvent>();
            public void OnApplicationEvent(ApplicationEvent evt) { Received.Add(evt); }
        }

        private class Settings : IConfiguration
        {
            private readonly Dictionary<string, object> _items;
            public bool Initialised;
            public Settings(Dictionary<string, object> items) { _items = items; }
            public void Init() { Initialised = true; }
            public Dictionary<string, object> GetConfiguration() { return _items; }
        }

        [Fact]
        public void TypedListenersGetOnlyTheirEventTypeOnceAndUntypedGetAll()
        {
            var multicaster = new SimpleApplicationEventMulticaster();
            var ping = new PingListener();
            var any = new AnyListener();
            multicaster.AddApplicationListener(ping, typeof(PingEvent));
            multicaster.AddApplicationListener(ping, typeof(PingEvent));
            multicaster.AddApplicationListener(new object(), typeof(PingEvent));
            multicaster.AddApplicationListener(any);

            var first = new PingEvent(this);
            new ApplicationEventPublisher(multicaster).PublishEvent(first);
            multicaster.MulticastEvent(new PongEvent(this));

            Assert.Equal(new object[] { first }, ping.Received);
            Assert.Equal(2, any.Received.Count);

            multicaster.RemoveApplicationListener(ping, typeof(PingEvent));
            multicaster.RemoveApplicationListener(any);
            multicaster.MulticastEvent(new PingEvent(this));
            Assert.Single(ping.Received);
            Assert.Equal(2, any.Received.Count);
        }

        [Fact]
        public void CoreMergesConfigurationSourcesAndPublishesToItsListeners()
        {
            var core = NormalSingleton<ApplicationCoreWrapper>.Instance;
            var settings = new Settings(new Dictionary<string, object> { { "Tests.ApplicationCore.Port", 8080 } });
            core.AddConfiguration(settings);

            Assert.True(settings.Initialised);
            Assert.Equal(8080, core.GetConfig("Tests.ApplicationCore.Port"));
            Assert.Equal(8080, core.GetApplicationContext().GetConfig("Tests.ApplicationCore.Port"));
            Assert.Null(core.GetConfig("Tests.ApplicationCore.Missing"));

            var ping = new PingListener();
            core.AddApplicationListener<PingEvent>(ping);
            var evt = new PingEvent(core);
            core.PublishEvent(evt);
            Assert.Equal(new object[] { evt }, ping.Received);
        }

        [Fact]
        public void ContextAttributesAreReplacedByNameAndReadByType()
        {
            IApplicationContext context = NormalSingleton<ApplicationCoreWrapper>.Instance.GetApplicationContext();
            context.AddAttribute("Tests.ApplicationCore.Attr", "first");
            context.AddAttribute("Tests.ApplicationCore.Attr", "second");

            Assert.Equal("second", context.GetAttributeObject<string>("Tests.ApplicationCore.Attr"));
            Assert.Null(context.GetAttributeObject<List<int>>("Tests.ApplicationCore.Attr"));
            Assert.Null(context.GetAttributeObject("Tests.ApplicationCore.None"));
        }
    }
}
