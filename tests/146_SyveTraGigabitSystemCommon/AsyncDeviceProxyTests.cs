using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Novc.Platform.DAL.Player.Access;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.Model;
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
        /// proxy is made without running it and given the state its field initializers give.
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
        public void ADropEndsTheSession()
        {
            Proxy proxy = MakeProxy();
            string sn = NewSn();
            proxy.Add("127.0.0.1:16603", sn, AsyncModel);
            proxy.LoginedDevices[sn] = new LoginedAsyncDeviceInfo { SN = sn };
            AsyncDeviceLoginStateChangeEventArgs change = null;
            proxy.OnAsyncDeviceLoginStateChange += (s, e) => { if (e.ChangeDeviceInfo.SN == sn) change = e; };

            Assert.False(proxy.Connect(sn, null));
            typeof(LCTServerMessageProxyAsyncDevice).GetMethod("Instance_OnConnect", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(proxy, new object[] { null, new ConnectEventAgrs { SN = sn, IsConnect = false } });

            Assert.Equal(LoginState.LoginSessionDisconnect, change.State);
            Assert.Empty(proxy.LoginedDevices);
            Assert.Empty(proxy.EquipmentTable);
        }

        [Fact]
        public void DeviceMacFailureIsHandedOnAsItsErrorCode()
        {
            ResultInfo<object> failed = null;
            Assert.True(MakeProxy().GetAsyncDeviceMac(NewSn(), r => failed = r));
            Assert.Equal(PlayerDevice.NotConnected, failed.ErrorCode);
            Assert.Null(failed.obj);
        }

        [Fact]
        public void HardwareConfigGoesToTheSerialBeforeTheDash()
        {
            Proxy proxy = MakeProxy();
            string sn = NewSn();
            proxy.LoginedDevices[sn] = new LoginedAsyncDeviceInfo { SN = sn };
            SetConfigResult sent = null, other = null;

            Assert.True(proxy.SendAsynsHWConfig(sn + "-02", new HWConfig(), r => sent = r));
            Assert.True(proxy.SendAsynsHWConfig(NewSn() + "-02", new HWConfig(), r => other = r));

            Assert.Equal(sn, sent.Sn);
            Assert.Null(other);
        }
    }
}
