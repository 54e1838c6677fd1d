using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using GalaSoft.MvvmLight.Messaging;
using Novc.Platform.DAL.Player.Access.SyveTra.Correction;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Monitor.Message;
using SyveTra.GigabitSystem.Monitor.Message.Correction;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.MonitorMessageCorrection
{
    public class AsyncCorrectionManagerTests
    {
        private const ushort AsyncModel = 0x99;
        private const string Port = "127.0.0.1:16603";

        private class Proxy : LCTServerMessageProxyAsyncDevice
        {
            public void Add(string port, string sn, ushort modelId)
            {
                lock (_equimentObject)
                {
                    _equipmentTable[port] = new EquipmentInfo { FirstSenderSN = sn, ModuleID = modelId, SenderName = "dev-" + sn, EquipTypeCount = 1 };
                }
            }
        }

        /// <summary>
        /// The proxy's base constructor asks kernel32 for LoadLibrary, which Mono does not have, so
        /// it is made without running it and given the state its field initializers give.
        /// </summary>
        private static Proxy MakeProxy(string sn)
        {
            DeviceStateQuerier.VerifyModelIDIsAsync = id => id == AsyncModel;
            Proxy proxy = (Proxy)FormatterServices.GetUninitializedObject(typeof(Proxy));
            SetField(proxy, typeof(LCTServerMessageProxy), "_equimentObject", new object());
            SetField(proxy, typeof(LCTServerMessageProxy), "_equipmentTable", new Dictionary<string, EquipmentInfo>());
            SetField(proxy, typeof(LCTServerMessageProxyAsyncDevice), "_comAndDeviceMap", new Dictionary<string, string>());
            SetField(proxy, typeof(LCTServerMessageProxyAsyncDevice), "lockmapObj", new object());
            SetField(proxy, typeof(LCTServerMessageProxyAsyncDevice), "_loginedDevices", new Dictionary<string, LoginedAsyncDeviceInfo>());
            proxy.Add(Port, sn, AsyncModel);
            proxy.LoginedDevices[sn] = new LoginedAsyncDeviceInfo { SN = sn };
            return proxy;
        }

        private static void SetField(object target, Type owner, string name, object value)
        {
            owner.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        private static string NewSn()
        {
            return "SN" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>No device is on line, so each command comes back as a failed result.</summary>
        [Fact]
        public void ShowAndCloseMessagesReachTheSelectedDevice()
        {
            AsyncCorrectionManager manager = new AsyncCorrectionManager(Port, MakeProxy(NewSn()));
            try
            {
                ManualResetEvent shown = new ManualResetEvent(false);
                ManualResetEvent closed = new ManualResetEvent(false);
                MsgResultBase showResult = null;
                Assert.True(manager.ListenMessageResult(CorrectionMessageType.TOPOLOGY_SHOW, r => { showResult = r; shown.Set(); }));
                Assert.True(manager.ListenMessageResult(CorrectionMessageType.TOPOLOGY_CLOSE, r => closed.Set()));

                Messenger.Default.Send(new MessageElement<object>(MessageType.ASYNC_START_CMD, new DisplayInfo { BackColor = 0x123456, DisplayMode = DisplayType.Dvi }));
                Assert.True(shown.WaitOne(5000));
                Assert.False(showResult.IsSucess);
                Messenger.Default.Send(new MessageElement<object>(MessageType.ASYNC_EXIT_CMD, null));
                Assert.True(closed.WaitOne(5000));
            }
            finally
            {
                manager.UnRegisterMessage();
            }
        }

        [Fact]
        public void OnlyAKnownPortCanBeSelected()
        {
            AsyncCorrectionManager manager = new AsyncCorrectionManager("COM9", MakeProxy(NewSn()));
            try
            {
                Assert.False(manager.ListenMessageResult(CorrectionMessageType.UNKNOWN, r => { }));
                ManualResetEvent shown = new ManualResetEvent(false);
                manager.ListenMessageResult(CorrectionMessageType.TOPOLOGY_SHOW, r => shown.Set());
                Assert.False(manager.ChangeSelectPort("COM9"));

                Assert.True(manager.ChangeSelectPort(Port));
                Messenger.Default.Send(new MessageElement<object>(MessageType.ASYNC_START_CMD, new DisplayInfo()));
                Assert.True(shown.WaitOne(5000));
            }
            finally
            {
                manager.UnRegisterMessage();
            }
        }
    }
}
