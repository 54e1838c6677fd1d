using System.Collections.Generic;
using System.Threading;
using Nova.SampleFrameWork.TaskQueue;
using Xunit;

namespace Tests.NovaSampleFrameWorkTaskQueue
{
    public class TaskManagerTests
    {
        [Fact]
        public void HandlesItemsInOrderOnItsOwnThreadAndDrainsOnDispose()
        {
            var handled = new List<object>();
            var threads = new List<string>();
            var manager = new TaskManager(item =>
            {
                if ((int)item == 2)
                    throw new System.Exception("one bad item");
                handled.Add(item);
                threads.Add(Thread.CurrentThread.Name);
            }, "QueueUnderTest");
            for (int i = 0; i < 5; i++)
                manager.Append(i);
            manager.Dispose();
            manager.Append(99);

            Assert.Equal(new object[] { 0, 1, 3, 4 }, handled);
            Assert.All(threads, name => Assert.Equal("QueueUnderTest", name));
        }
    }
}
