using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using Nova.Monitoring.Common;
using SyveTra.GigabitSystem.CommonAPI;
using Xunit;

namespace Tests.MonitoringCommon
{
    public class MonitoringClientTests
    {
        private class Client : DataClientBaseNew2
        {
        }

        [Fact]
        public void UIClientPassesDataAndCommandsToItsListeners()
        {
#pragma warning disable 612
            var client = new UIClient("ui");
#pragma warning restore 612
            var seen = new List<string>();
            client.DataReceived += (identity, data) => seen.Add(identity + "=" + data);
            client.CommandReceived += command => seen.Add(command.Code.ToString());

            client.ReceiveData("Temperature", 41);
            client.ReceiveCommand(new Command { Code = CommandCode.HeartBits });

            Assert.Equal(new[] { "Temperature=41", "HeartBits" }, seen);
            Assert.Same(client, AppEnvionment.Current.ServiceProxy);
        }

        [Fact]
        public void BinaryCommandIsDecodedAndRaised()
        {
            // Built without its constructor, which opens the UDP announcement host.
            var client = (RTClientNew)FormatterServices.GetUninitializedObject(typeof(RTClientNew));
            Command received = null;
            client.CommandReceived += command => received = command;
            var sent = new Command { Code = CommandCode.SetManualBright, CommandText = "80", Target = TargetType.LED };
            byte[] bytes;
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, sent);
                bytes = stream.ToArray();
            }

            client.ReceiveCommandNew(bytes);

            Assert.Equal(sent.Id, received.Id);
            Assert.Equal("80", received.CommandText);
            Assert.Equal(CommandCode.SetManualBright, received.Code);
        }

        [Fact]
        public void RegisterAddsKeysToThoseAlreadyRegistered()
        {
            var client = new Client();
            Assert.Equal(DataClientState.Initialize, client.State);

            client.Register(new[] { "a", "b" });
            client.Register(new[] { "b", "c" });

            Assert.Equal(new[] { "a", "b", "c" }, client.KeysRegistered);
            // No service is connected, so the registration is not confirmed.
            Assert.False(client.IsRegister);
            Assert.Throws<ArgumentNullException>(() => client.Register(new string[0]));
        }

        [Fact]
        public void SendingWithNoServiceAndNoKeysRegisteredDoesNotThrow()
        {
            var client = new Client();

            client.SendCommand(new Command { Code = CommandCode.HeartBits });
            client.SendData("Temperature", 41);

            Assert.Equal(DataClientState.Initialize, client.State);
            Assert.False(client.IsLogin);
        }

        [Fact]
        public void VersionUpdateInfoReadsUpperCaseKeys()
        {
            var info = JsonConvert.DeserializeObject<VersionUpdateInfo>("{\"VERSION\":\"2.1\",\"MD5\":\"ab12\",\"URL\":\"http://127.0.0.1/u.zip\"}");
            Assert.Equal("2.1", info.Version);
            Assert.Equal("ab12", info.MD5);
            Assert.Equal("http://127.0.0.1/u.zip", info.Url);
        }
    }
}
