using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using SyveTra.Message.Server;
using SyveTra.Message.Server.ControllerProcessor;
using Xunit;

namespace Tests.ControllerProcessorPart
{
    [Collection("IOCommunicationWanLan")]
    public class ControllerProcessorTests
    {
        [Fact]
        public void ConnectEquipment_KeepsAPortWhoseCardAnswers_AndReportsOneThatDoesNot()
        {
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            string silentPort = "127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;
            var card = new VirtualSendingCard.VirtualSendingCard(0x0203);
            string cardPort = "127.0.0.1:" + card.Start();
            var proc = new ControllerProcessor { IsStartCOMController = false, IsStartUSBController = false, IsStartWLanController = false };
            var begun = new List<string>();
            var completed = new List<ConnectEquipmentEventArgs>();
            proc.BeginConnectEquipmentEvent += (s, e) => begun.Add(e.PortName);
            proc.CompleteConnectEquipmentEvent += (s, e) => completed.Add(e);
            try
            {
                proc.ConnectEquipment(cardPort);
                proc.ConnectEquipment(silentPort);

                Assert.Equal(new[] { cardPort, silentPort }, begun);
                Assert.Equal((ushort)0x0203, completed[0].ModuleID);
                Assert.Equal(1, completed[0].EquipTypeCount);
                Assert.Equal(EquipmentInfo.INVALID_EQUIPTYPE, completed[1].ModuleID);
                Assert.Equal(new[] { cardPort }, proc.EquipmentTable.Keys);
                Assert.Equal(EquipmentCommunicationType.WIFI, proc.EquipmentTable[cardPort].EquipmentCommType);

                // A search of all ports drops the ones no switch allows any more.
                proc.ConnectEquipment(true);
                Assert.Empty(proc.EquipmentTable);
            }
            finally
            {
                proc.Stop();
                card.Stop();
                silent.Stop();
            }
        }
    }
}
