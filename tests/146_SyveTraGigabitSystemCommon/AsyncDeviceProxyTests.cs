using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Novc.Platform.DAL.Player.Access;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.Model;
using Novc.Platform.DAL.Player.Access.Version;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.AsyncDeviceProxy
{
    public class AsyncDeviceProxyTests
    {
        private const ushort AsyncModel = 0x99;

        /// <summary>The proxy with its base device table filled as the server would fill it.</summary>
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
        /// The base constructor asks kernel32 for LoadLibrary, which Mono does not have, so the
        /// proxy is made without running it and given the state its field initializers and its
        /// constructor's subscription give.
        /// </summary>
        private static Proxy MakeProxy()
        {
            DeviceStateQuerier.VerifyModelIDIsAsync = id => id == AsyncModel;
            Proxy proxy = (Proxy)FormatterServices.GetUninitializedObject(typeof(Proxy));
            SetField(proxy, typeof(LCTServerMessageProxy), "_equimentObject", new object());
            SetField(proxy, typeof(LCTServerMessageProxy), "_equipmentTable", new Dictionary<string, EquipmentInfo>());
            SetField(proxy, typeof(LCTServerMessageProxyAsyncDevice), "_comAndDeviceMap", new Dictionary<string, string>());
            SetField(proxy, typeof(LCTServerMessageProxyAsyncDevice), "lockmapObj", new object());
            SetField(proxy, typeof(LCTServerMessageProxyAsyncDevice), "_loginedDevices", new Dictionary<string, LoginedAsyncDeviceInfo>());
            MethodInfo onConnect = typeof(LCTServerMessageProxyAsyncDevice).GetMethod("Instance_OnConnect", BindingFlags.Instance | BindingFlags.NonPublic);
            AsyncDeviceSearch.Instance.OnConnect += (EventHandler<ConnectEventAgrs>)Delegate.CreateDelegate(typeof(EventHandler<ConnectEventAgrs>), proxy, onConnect);
            return proxy;
        }

        private static void SetField(object target, Type owner, string name, object value)
        {
            FieldInfo field = owner.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.NotNull(field);
            field.SetValue(target, value);
        }

        private static string NewSn()
        {
            return "SN" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        [Fact]
        public void AsyncDevicesShowOnlyWhileLoggedIn()
        {
            Proxy proxy = MakeProxy();
            string sn = NewSn();
            proxy.Add("COM3", "SYNC1", 0x10);
            proxy.Add("127.0.0.1:16603", sn, AsyncModel);

            Assert.Equal(new[] { "COM3" }, proxy.EquipmentTable.Keys);
            Assert.Equal(2, proxy.OriginalEquipmentTable.Count);
            Assert.False(proxy.IsAllAsyncDevice());

            proxy.LoginedDevices[sn] = new LoginedAsyncDeviceInfo { SN = sn };
            Assert.Equal(new[] { "COM3", "127.0.0.1:16603" }, proxy.EquipmentTable.Keys);
        }

        [Fact]
        public void ARefusedLoginKeepsTheDeviceHidden()
        {
            Proxy proxy = MakeProxy();
            string sn = NewSn();
            proxy.Add("127.0.0.1:16603", sn, AsyncModel);
            LoginResult login = null;

            Assert.True(proxy.Login(sn, "admin", "pw", r => login = r));

            Assert.False(login.IsSucess);
            Assert.Empty(proxy.EquipmentTable);
            Assert.Empty(proxy.LoginedDevices);
            Assert.False(proxy.LogOut());
        }

        [Fact]
        public void ConnectReachesTheDeviceAtTheTableAddressAndADropEndsTheSession()
        {
            Proxy proxy = MakeProxy();
            string sn = NewSn();
            PlayerDevice.PutOnline(sn, "127.0.0.1");
            proxy.Add("127.0.0.1:16603", sn, AsyncModel);
            bool? connected = null;

            Assert.True(proxy.Connect(sn, ok => connected = ok));
            Assert.True(connected);
            Assert.True(proxy.IsConnect(sn));

            proxy.LoginedDevices[sn] = new LoginedAsyncDeviceInfo { SN = sn };
            AsyncDeviceLoginStateChangeEventArgs change = null;
            proxy.OnAsyncDeviceLoginStateChange += (s, e) => { if (e.ChangeDeviceInfo.SN == sn) change = e; };
            PlayerDevice.TakeOffline(sn);

            Assert.Equal(LoginState.LoginSessionDisconnect, change.State);
            Assert.Empty(proxy.LoginedDevices);
            Assert.Empty(proxy.EquipmentTable);
        }

        [Fact]
        public void LogOutEndsTheFirstLoggedInSession()
        {
            Proxy proxy = MakeProxy();
            string sn = NewSn();
            PlayerDevice.PutOnline(sn, "127.0.0.1");
            proxy.Add("127.0.0.1:16603", sn, AsyncModel);
            proxy.Connect(sn, null);
            proxy.LoginedDevices[sn] = new LoginedAsyncDeviceInfo { SN = sn };
            List<LoginState> states = new List<LoginState>();
            proxy.OnAsyncDeviceLoginStateChange += (s, e) => { if (e.ChangeDeviceInfo.SN == sn) states.Add(e.State); };

            Assert.True(proxy.LogOut());

            // Logging out ends the device's connection; the session ends with one notification.
            Assert.Single(states);
            Assert.Empty(proxy.LoginedDevices);
            Assert.False(proxy.IsConnect(sn));
        }

        [Fact]
        public void DeviceMacReplyIsHandedOnAsObjectOrAsItsErrorCode()
        {
            Proxy proxy = MakeProxy();
            string sn = NewSn();
            PlayerDevice.PutOnline(sn, "127.0.0.1");
            PlayerDevice.Connect(sn, null, 16603);
            PlayerDevice.SetReply(sn, "GetFirmwareVersion", new FirmwareVersionInfo { Mac = "00:11:22:33:44:55" });
            ResultInfo<object> ok = null, failed = null;

            Assert.True(proxy.GetAsyncDeviceMac(sn, r => ok = r));
            Assert.True(proxy.GetAsyncDeviceMac(NewSn(), r => failed = r));

            Assert.Equal(0, ok.ErrorCode);
            Assert.Equal("00:11:22:33:44:55", ((FirmwareVersionInfo)ok.obj).Mac);
            Assert.Equal(PlayerDevice.NotConnected, failed.ErrorCode);
            Assert.Null(failed.obj);
        }

        [Fact]
        public void HardwareConfigGoesToTheSerialBeforeTheDash()
        {
            Proxy proxy = MakeProxy();
            string sn = NewSn();
            PlayerDevice.PutOnline(sn, "127.0.0.1");
            PlayerDevice.Connect(sn, null, 16603);
            proxy.LoginedDevices[sn] = new LoginedAsyncDeviceInfo { SN = sn };

            Assert.True(proxy.SendAsynsHWConfig(sn + "-02", new HWConfig(), r => { }));
            Assert.True(proxy.SendAsynsHWConfig(NewSn() + "-02", new HWConfig(), r => { }));

            Assert.Equal(new[] { "SetHWConfigInfo" }, PlayerDevice.Received(sn).Select(p => p.Key));
        }
    }
}
