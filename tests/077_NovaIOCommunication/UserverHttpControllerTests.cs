using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Nova.IO.Communication;
using Torlero.CSharp.Common.Helper;
using Xunit;

namespace Tests.IOCommunicationUserver
{
    /// <summary>A loopback HTTP server that answers each path with a fixed body and keeps the posted bodies.</summary>
    internal sealed class LoopbackHttp : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _replies;
        public readonly List<KeyValuePair<string, string>> Requests = new List<KeyValuePair<string, string>>();
        public readonly int Port;

        public LoopbackHttp(Dictionary<string, string> replies)
        {
            _replies = replies;
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                lock (Requests) Requests.Add(new KeyValuePair<string, string>(ctx.Request.Url.PathAndQuery, body));
                string reply;
                _replies.TryGetValue(ctx.Request.Url.AbsolutePath, out reply);
                byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    public class UserverHttpControllerTests
    {
        private static byte[] Request(byte code, byte dest, byte port, ushort board, uint address, byte[] data, ushort length)
        {
            var header = new PackageHeader
            {
                Mark = 0xAA55, Labels = 7, SourceAddress = 0xFE, DestinationAddress = dest, DeviceType = 3,
                PortAddress = port, BoardAddress = board, Code = code, RegisterUnitAddress = address, ValidDataLength = length
            };
            return Helper.StructToBytes(header).Concat(data ?? new byte[0]).Concat(new byte[2]).ToArray();
        }

        private static byte[] ReadAll(UserverHttpController c)
        {
            byte[] buf = new byte[c.BytesToRead];
            Assert.Equal(buf.Length, c.Read(buf, 0, buf.Length));
            return buf;
        }

        private static ushort Sum(byte[] bytes, int from, int to)
        {
            ushort s = 0;
            for (int i = from; i < to; i++) s += bytes[i];
            return (ushort)(s + 0x5555);
        }

        [Fact]
        public void WriteTurnsAWritePackageIntoAPostAndBuffersTheReplyPackage()
        {
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/cabinet/write-data", "{\"code\":0,\"message\":\"ok\"}" } }))
            {
                var c = new UserverHttpController("127.0.0.1", http.Port, "http");
                int raised = 0;
                c.DataReceived += (s, e) => raised++;
                c.Write(Request(1, 2, 1, 5, 0x02000010, new byte[] { 0xA1, 0xB2 }, 2), 0, 0);

                JObject body = JObject.Parse(http.Requests.Single().Value);
                Assert.Equal(2, (int)body["subcardIndex"]);
                Assert.Equal(1, (int)body["netportIndex"]);
                Assert.Equal(5, (int)body["cabinetIndex"]);
                Assert.Equal(0x02000010, (int)body["address"]);
                Assert.Equal(Convert.ToBase64String(new byte[] { 0xA1, 0xB2 }), (string)body["data"]);
                Assert.Equal(0, (int)body["isBroadcast"]);
                Assert.Equal(3, (int)body["cardType"]);

                Assert.Equal(1, raised);
                byte[] reply = ReadAll(c);
                Assert.Equal(20, reply.Length);
                PackageHeader h = reply.BytesToStruct<PackageHeader>();
                Assert.Equal(0x55AA, h.Mark);
                Assert.Equal(0, h.ACK);
                Assert.Equal(7, h.Labels);
                Assert.Equal(2, h.SourceAddress);
                Assert.Equal(0xFE, h.DestinationAddress);
                Assert.Equal(5, h.BoardAddress);
                Assert.Equal(0, h.ValidDataLength);
                Assert.Equal(Sum(reply, 2, 18), BitConverter.ToUInt16(reply, 18));
            }
        }

        [Fact]
        public void ReadPackageBringsBackTheBase64DataAndAFailedCodeGivesAck1()
        {
            string data = Convert.ToBase64String(new byte[] { 1, 2, 3, 4 });
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/cabinet/read-data", "{\"code\":0,\"data\":{\"data\":\"" + data + "\"}}" } }))
            {
                var c = new UserverHttpController("127.0.0.1", http.Port, "http");
                c.Write(Request(0, 1, 0, 9, 0x100, null, 4), 0, 0);
                JObject body = JObject.Parse(http.Requests.Single().Value);
                Assert.Equal(4, (int)body["datalen"]);
                Assert.Equal(0x100, (int)body["address"]);

                byte[] reply = ReadAll(c);
                Assert.Equal(24, reply.Length);
                Assert.Equal(4, reply.BytesToStruct<PackageHeader>().ValidDataLength);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, reply.Skip(18).Take(4).ToArray());
                Assert.Equal(Sum(reply, 2, 22), BitConverter.ToUInt16(reply, 22));
            }
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/cabinet/read-data", "{\"code\":5}" } }))
            {
                var c = new UserverHttpController("127.0.0.1", http.Port, "http");
                c.Write(Request(0, 1, 0, 9, 0x100, null, 4), 0, 0);
                byte[] reply = ReadAll(c);
                Assert.Equal(20, reply.Length);
                Assert.Equal(1, reply.BytesToStruct<PackageHeader>().ACK);
            }
        }

        [Fact]
        public void BroadcastAddressesAndSubCardModeShapeTheWriteBody()
        {
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/cabinet/write-data", "{\"code\":0}" } }))
            {
                var c = new UserverHttpController("127.0.0.1", http.Port, "http");
                c.Write(Request(1, 0xFF, 2, 3, 0, new byte[] { 1 }, 1), 0, 0);
                c.Write(Request(1, 1, 0xFF, 3, 0, new byte[] { 1 }, 1), 0, 0);
                c.Write(Request(1, 1, 2, 0xFFFF, 0, new byte[] { 1 }, 1), 0, 0);
                c.IsSubCard = true;
                c.SendSubs.Add(new UserverHttpController.SendSubCard { index = 4 });
                c.SendSubs.Add(new UserverHttpController.SendSubCard { index = 6 });
                c.Write(Request(1, 1, 2, 3, 0, new byte[] { 1 }, 1), 0, 0);

                JObject[] bodies = http.Requests.Select(r => JObject.Parse(r.Value)).ToArray();
                Assert.Equal(new[] { 1, 2, 3, 0 }, bodies.Select(b => (int)b["isBroadcast"]));
                Assert.Equal(new[] { 0, 1, 1, 6 }, bodies.Select(b => (int)b["subcardIndex"]));
                Assert.Equal(new[] { 0, 0, 2, 2 }, bodies.Select(b => (int)b["netportIndex"]));
                Assert.Equal(new[] { 0, 0, 0, 3 }, bodies.Select(b => (int)b["cabinetIndex"]));
                Assert.Equal(80, c.BytesToRead);
            }
        }

        [Fact]
        public void ReadHandsOutBufferedBytesInPieces()
        {
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/cabinet/write-data", "{\"code\":0}" } }))
            {
                var c = new UserverHttpController("127.0.0.1", http.Port, "http");
                c.Write(Request(1, 1, 1, 1, 0, new byte[] { 1 }, 1), 0, 0);
                byte[] whole = new byte[20];
                Assert.Equal(8, c.Read(whole, 0, 8));
                Assert.Equal(12, c.BytesToRead);
                Assert.Equal(12, c.Read(whole, 8, 100));
                Assert.Equal(0, c.Read(whole, 0, 20));
                Assert.Equal(0x55AA, whole.BytesToStruct<PackageHeader>().Mark);
                Assert.Equal(Sum(whole, 2, 18), BitConverter.ToUInt16(whole, 18));
            }
        }

        [Fact]
        public void NoReplyLeavesNothingToRead()
        {
            using (var http = new LoopbackHttp(new Dictionary<string, string>()))
            {
                var c = new UserverHttpController("127.0.0.1", http.Port, "http");
                bool raised = false;
                c.DataReceived += (s, e) => raised = true;
                c.Write(Request(1, 1, 1, 1, 0, new byte[] { 1 }, 1), 0, 0);
                Assert.Equal(0, c.BytesToRead);
                Assert.False(raised);
            }
        }

        [Fact]
        public void SubCardCountIsReadAsANumberOrAsAList()
        {
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/node/netport-card-count", "{\"code\":0,\"data\":{\"netportSubcardCount\":3}}" } }))
            {
                var items = new UserverHttpController("127.0.0.1", http.Port, "http").GetUserverEquipTypeCount();
                Assert.Equal(new[] { 0, 1, 2 }, items.Select(i => i.slotId));
                Assert.True(items.All(i => i.noHSubCard));
            }
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/node/netport-card-count",
                "{\"code\":0,\"data\":{\"netportSubcardCount\":[{\"index\":0,\"slotId\":2},{\"index\":1,\"slotId\":5,\"noHSubCard\":true}]}}" } }))
            {
                var items = new UserverHttpController("127.0.0.1", http.Port, "http").GetUserverEquipTypeCount();
                Assert.Equal(new[] { 2, 5 }, items.Select(i => i.slotId));
                Assert.Equal(new[] { false, true }, items.Select(i => i.noHSubCard));
            }
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/node/netport-card-count", "{\"code\":4,\"data\":{\"netportSubcardCount\":3}}" } }))
            {
                Assert.Empty(new UserverHttpController("127.0.0.1", http.Port, "http").GetUserverEquipTypeCount());
            }
        }

        [Fact]
        public void SubCardTypesComeFromTheSubcardsList()
        {
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/node/subcards",
                "{\"code\":0,\"data\":{\"nodeId\":1,\"subcards\":[{\"slotId\":1,\"modelId\":77,\"online\":1}]}}" } }))
            {
                var types = new UserverHttpController("127.0.0.1", http.Port, "http").GetUserverEquipType();
                Assert.Equal(77, types.Single().modelId);
                Assert.Contains("nodeId=1", http.Requests.Single().Key);
            }
        }

        [Fact]
        public void CustomSupportIsReadFromFeatureXml()
        {
            string Files(string feature) => "<Files><File><path>other.xml</path><data><X/></data></File>"
                + "<File><path>deviceconfig/device/feature.xml</path><data>" + feature + "</data></File></Files>";
            foreach (var c in new[] { Tuple.Create("<Feature><Custom Support=\"1\"/></Feature>", true),
                                      Tuple.Create("<Feature><Custom Support=\"0\"/></Feature>", false),
                                      Tuple.Create("<Feature><Other/></Feature>", false) })
            {
                using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/node/config-file", Files(c.Item1) } }))
                {
                    Assert.Equal(c.Item2, new UserverHttpController("127.0.0.1", http.Port, "http").GetIsSupportCustom());
                }
            }
        }

        [Fact]
        public void CustomInfoGivesTheChineseSenderNameByMode()
        {
            string Reply(int mode) => "{\"code\":0,\"data\":{\"mode\":" + mode + ",\"company\":{\"customAttribute\":["
                + "{\"language\":\"zh-CN\",\"mode\":4,\"deviceCustom\":[{\"type\":1,\"value\":\"x\"},{\"type\":4,\"value\":\"发送卡\"}]},"
                + "{\"language\":\"en-US\",\"mode\":4,\"deviceCustom\":[{\"type\":4,\"value\":\"Sender\"}]}]}}}";
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/custom", Reply(3) } }))
            {
                Assert.Equal("发送卡", new UserverHttpController("127.0.0.1", http.Port, "http").GetCustomInfo());
            }
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/custom", Reply(2) } }))
            {
                Assert.Equal("发送卡-Z", new UserverHttpController("127.0.0.1", http.Port, "http").GetCustomInfo());
            }
            using (var http = new LoopbackHttp(new Dictionary<string, string> { { "/unico/v1/custom", Reply(1) } }))
            {
                Assert.Equal("", new UserverHttpController("127.0.0.1", http.Port, "http").GetCustomInfo());
            }
        }
    }
}
