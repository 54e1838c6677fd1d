using System;
using System.Threading;
using SyveTra.GigabitSystem.Monitor.TaskCenter;
using Xunit;

namespace Tests.MonitorTaskCenter
{
    public class TaskManagerTests
    {
        private class SignalTask : ExtendTaskBase
        {
            public readonly ManualResetEventSlim Ran = new ManualResetEventSlim();
            public TaskParamBase Got;

            public override bool RunTask(TaskParamBase param, TaskHandle taskRes)
            {
                Got = param;
                Ran.Set();
                return true;
            }
        }

        [Fact]
        public void StartRunsDueTasksHandlersAndExtendTasksButNotSuspendedOnes()
        {
            var manager = new TaskManager { TimeFormat = TimeFormat.DateLongDay };
            var fired = new ManualResetEventSlim();
            bool suspendedFired = false;
            var extend = new SignalTask();
            var param = new TaskParamBase();
            DateTime now = DateTime.Now;
            // A pass that runs after midnight finds the next day's unit due instead.
            for (int day = 0; day < 2; day++)
            {
                Assert.True(manager.AddTask("m", new TaskUnit
                {
                    Id = "due" + day,
                    IsRun = true,
                    ExecuteTime = now.AddDays(day),
                    ExtendTask = new ExtendTaskInfo { Task = extend, Param = param }
                }));
                Assert.True(manager.AddTaskFunc("m", "due" + day, (s, e) => fired.Set()));
            }
            Assert.True(manager.AddTask("m", new TaskUnit { Id = "held", IsRun = false, ExecuteTime = now }));
            Assert.True(manager.AddTaskFunc("m", "held", (s, e) => suspendedFired = true));
            manager.Start();
            try
            {
                Assert.True(fired.Wait(5000));
                Assert.True(extend.Ran.Wait(5000));
                Assert.Same(param, extend.Got);
                Assert.False(suspendedFired);
            }
            finally
            {
                manager.Stop();
            }
        }

        [Fact]
        public void TaskWhoseTimeDoesNotMatchIsNotRun()
        {
            var manager = new TaskManager { TimeFormat = TimeFormat.DateLongMonth };
            bool fired = false;
            var ran = new ManualResetEventSlim();
            DateTime now = DateTime.Now;
            manager.AddTask("m", new TaskUnit { Id = "later", IsRun = true, ExecuteTime = now.AddMonths(2) });
            manager.AddTaskFunc("m", "later", (s, e) => fired = true);
            // A pass that runs in the next month finds that month's unit due instead.
            for (int month = 0; month < 2; month++)
            {
                manager.AddTask("m", new TaskUnit { Id = "now" + month, IsRun = true, ExecuteTime = now.AddMonths(month) });
                manager.AddTaskFunc("m", "now" + month, (s, e) => ran.Set());
            }
            manager.Start();
            try
            {
                Assert.True(ran.Wait(5000));
                Assert.False(fired);
            }
            finally
            {
                manager.Stop();
            }
        }

        [Fact]
        public void PoolRefusesDuplicatesAndUnknownTasksAndDeletes()
        {
            var manager = new TaskManager();
            Assert.True(manager.AddTask("a", new TaskUnit { Id = "1" }));
            Assert.False(manager.AddTask("a", new TaskUnit { Id = "1" }));
            Assert.True(manager.AddTask("b", new TaskUnit { Id = "1" }));
            Assert.False(manager.AddTask("", new TaskUnit { Id = "2" }));
            Assert.False(manager.AddTask("a", new TaskUnit()));
            Assert.False(manager.AddTaskFunc("a", "9", (s, e) => { }));
            Assert.False(manager.AddTaskFunc("c", "1", (s, e) => { }));
            Assert.Equal("1", manager.GetTask("b", "1").Id);
            Assert.Null(manager.GetTask("c", "1"));

            Assert.True(manager.DeleteModuleTask("a", "1"));
            Assert.False(manager.DeleteModuleTask("a", "1"));
            Assert.Empty(manager.GetTasks("a"));
            Assert.True(manager.DeleteModuleTasks("b"));
            Assert.Null(manager.GetTasks("b"));
            Assert.False(manager.DeleteModuleTasks("b"));
        }
    }
}
