using System;
using System.Collections.Generic;
using Monitor.RPC.MonitorOldWCF;
using Nova.Monitoring.Common;
using Xunit;

namespace Tests.MonitorRPCMonitorOldWCF
{
    public class DataEngineTests
    {
        /// <summary>A logged-in client's callback channel; a gone client throws.</summary>
        internal class Client : IDataClient
        {
            public readonly List<string> Received = new List<string>();
            public bool Gone;

            private void Add(string item)
            {
                if (Gone)
                    throw new ObjectDisposedException("channel");
                Received.Add(item);
            }

            public void ReceiveData(string identity, object data) { Add(identity + "=" + data); }
            public void ReceiveCompositeData(DataPoint data) { }
            public void ReceiveCommand(Command command) { Add(command.Code.ToString()); }
            public void ReceiveDataNew(string identity, byte[] data) { }
            public void ReceiveCompositeDataNew(byte[] data) { }
            public void ReceiveCommandNew(byte[] command) { }
        }

        [Fact]
        public void DataGoesToTheClientsOfItsKeyAndCommandsToAllUntilAClientIsGone()
        {
            DataEngine engine = new DataEngine();
            Client all = new Client(), bright = new Client(), gone = new Client { Gone = true };
            engine.Login(all, "LCT");
            engine.Register(all, new[] { "*" });
            engine.Login(bright, "UI");
            engine.Register(bright, new[] { "BrightConfigSaveResult" });
            engine.Login(gone, "Old");
            engine.Register(gone, new[] { "*" });

            engine.SendDataToLCT("ScreenBaseInfoList", "[]");
            engine.SendDataToLCT("BrightConfigSaveResult", "SN1|True");
            engine.SendCommandToLCT(new Command { Code = CommandCode.HeartBits });
            gone.Gone = false;
            engine.SendCommandToLCT(new Command { Code = CommandCode.Null });

            Assert.Equal(new[] { "ScreenBaseInfoList=[]", "BrightConfigSaveResult=SN1|True", "HeartBits", "Null" }, all.Received);
            Assert.Equal(new[] { "BrightConfigSaveResult=SN1|True", "HeartBits", "Null" }, bright.Received);
            Assert.Empty(gone.Received);
        }
    }
}
