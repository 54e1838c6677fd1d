using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Log4NetLibrary;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.ServerProxyPart
{
    // The cache proxy turns the system log off for the process: these run one at a time.
    [Collection("WinForms")]
    public class PackageLogServiceTests
    {
        private class ListLog : ILogService
        {
            public readonly List<string> Lines = new List<string>();
            public void Debug(object message) { Lines.Add("D " + message); }
            public void Info(object message) { Lines.Add("I " + message); }
            public void Warn(object message) { Lines.Add("W " + message); }
            public void Error(object message) { Lines.Add("E " + message); }
            public void Fatal(object message) { Lines.Add("F " + message); }
            public void LogException(Exception ex) { Lines.Add("X " + ex.Message); }
            public void LogMethodDebug(params object[] args) { }
            public void LogReturnDebug(object result) { }
        }

        private static readonly Assembly Part = typeof(ServerProxy.RequestResult).Assembly;

        private static object Service(ILogService log, bool isNewProxy = false)
        {
            Type type = Part.GetType("Nova.Monitoring.MarsMonitorDataReader.PackageLogService");
            object service = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { log }, null);
            type.GetProperty("IsNewProxy").SetValue(service, isNewProxy);
            return service;
        }

        private static void LogPackage(object service, PackageBase pack)
        {
            service.GetType().GetMethod("LogPackage").Invoke(service, new object[] { pack });
        }

        [Fact]
        public void RequestIsLoggedWhenItStartsAndReplyWhenItCompletes()
        {
            ListLog log = new ListLog();
            object service = Service(log);
            PackageRequestReadData pack = new PackageRequestReadData("COM3", 0, 1, 0, 0, 0, 0x0001, 0x0020, 0, 1000, "tag", 2, null, null);

            LogPackage(service, pack);
            Assert.Empty(log.Lines);

            pack.OnBeginRequest(this, new BeginPackageRequestEventArgs(pack));
            pack.OnBeginRequest(this, new BeginPackageRequestEventArgs(pack));
            Assert.Single(log.Lines);
            Assert.StartsWith("D 请求包:", log.Lines[0]);
            Assert.Contains("寄存器地址:00010020", log.Lines[0]);
            Assert.Contains("设备类型:发送卡", log.Lines[0]);
            Assert.Contains("请求长度:2,实际长度:0,", log.Lines[0]);

            pack.DataLength = 2;
            pack.Data[0] = 10;
            pack.Data[1] = 255;
            pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            Assert.Equal(2, log.Lines.Count);
            Assert.StartsWith("D 响应包:", log.Lines[1]);
            Assert.Contains("请求长度:2,实际长度:2,数据内容:0a ff,", log.Lines[1]);
        }

        [Fact]
        public void NewProxyLogsTheRequestAtOnceAndNamesUnknownDevices()
        {
            ListLog log = new ListLog();
            PackageRequestReadData pack = new PackageRequestReadData("COM3", 0, 1, 5, 0, 0, 0, 0, 0, 1000, "tag", 1, null, null);

            LogPackage(Service(log, isNewProxy: true), pack);

            Assert.Single(log.Lines);
            Assert.Contains("设备类型:其他-5", log.Lines[0]);
        }

        [Fact]
        public void CacheProxyQueuesOnlyRegisteredRequestsWithData()
        {
            Type type = Part.GetType("Nova.Monitoring.MarsMonitorDataReader.LCTServerCacheProxy");
            object proxy = Activator.CreateInstance(type, true);
            LCTServerMessageProxy cache = (LCTServerMessageProxy)proxy;
            object queue = type.GetField("_requestList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(proxy);
            PackageRequestReadData read = new PackageRequestReadData("COM3", 0, 1, 0, 0, 0, 0, 0, 0, 1000, "r", 4, null, null);

            Assert.False(cache.SendRequestReadData(read));

            typeof(LCTServerMessageProxy).GetField("_bRegisted", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(proxy, true);
            Assert.True(cache.SendRequestReadData(read));
            Assert.False(cache.SendRequestReadData(new PackageRequestReadData("COM3", 0, 1, 0, 0, 0, 0, 0, 0, 1000, "r", 0, null, null)));
            Assert.False(cache.SendRequestWriteData(new PackageRequestWriteData("COM3", 0, 1, 0, 0, 0, 0, 0, 0, 1000, "w", false, new byte[0], 0, null, null)));
            Assert.True(cache.SendRequestWriteData(new PackageRequestWriteData("COM3", 0, 1, 0, 0, 0, 0, 0, 0, 1000, "w", false, new byte[] { 1 }, 1, null, null)));
            Assert.Equal(2, (int)queue.GetType().GetProperty("Count").GetValue(queue));
        }

        [Fact]
        public void CacheProxySendsWhatItHeldOnceCachingIsTurnedOff()
        {
            Type type = Part.GetType("Nova.Monitoring.MarsMonitorDataReader.LCTServerCacheProxy");
            object proxy = Activator.CreateInstance(type, true);
            typeof(LCTServerMessageProxy).GetField("_bRegisted", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(proxy, true);
            object queue = type.GetField("_requestList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(proxy);
            PropertyInfo count = queue.GetType().GetProperty("Count");
            // The worker Initalize starts, run without the message window the base opens.
            MethodInfo work = type.GetMethod("ThreadSendWork", BindingFlags.Instance | BindingFlags.NonPublic);
            type.GetMethod("SetCacheEnable").Invoke(proxy, null);
            new Thread(() => work.Invoke(proxy, null)) { IsBackground = true }.Start();
            try
            {
                Assert.True(((LCTServerMessageProxy)proxy).SendRequestReadData(new PackageRequestReadData("COM3", 0, 1, 0, 0, 0, 0, 0, 0, 1000, "r", 4, null, null)));
                Thread.Sleep(200);
                Assert.Equal(1, (int)count.GetValue(queue));

                type.GetMethod("SetCacheDisable").Invoke(proxy, null);
                for (int i = 0; i < 100 && (int)count.GetValue(queue) > 0; i++)
                {
                    Thread.Sleep(20);
                }
                Assert.Equal(0, (int)count.GetValue(queue));
            }
            finally
            {
                type.GetField("_isExit", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(proxy, true);
                type.GetMethod("SetCacheEnable").Invoke(proxy, null);
            }
        }
    }
}
