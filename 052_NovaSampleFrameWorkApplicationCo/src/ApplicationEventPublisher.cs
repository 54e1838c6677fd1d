/*
 * Publishes events by handing each one to the multicaster passed in at construction, which
 * delivers it to the listeners registered with it.
 */
using System.Collections.Concurrent;

namespace Nova.SampleFrameWork.ApplicationCore
{
    public class ApplicationEventPublisher : IApplicationEventPublisher
    {

        private IApplicationEventMulticaster _eventMulticaster;

        public ApplicationEventPublisher(IApplicationEventMulticaster eventMulticaster)
        {
            _eventMulticaster = eventMulticaster;

        }
        public void PublishEvent(ApplicationEvent evt)
        {
            _eventMulticaster.MulticastEvent(evt);
        }
    }
}
