using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LCT.Utils.Helpers.HTTP;
using Xunit;

namespace Tests.LCTUtilsHelpers
{
    public class HttpClientHelperTests
    {
        // Serves one request on loopback and answers with what it received.
        private static string Serve(Func<HttpClientHelper, string, string> call, HttpStatusCode status = HttpStatusCode.OK)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string prefix = "http://127.0.0.1:" + port + "/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                Task server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string reply = context.Request.HttpMethod.ToUpperInvariant() + " " + context.Request.Url.AbsolutePath
                        + " auth=" + context.Request.Headers["Authorization"]
                        + " device=" + context.Request.Headers["Device-ID"]
                        + " type=" + context.Request.ContentType + " body=" + body;
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.StatusCode = (int)status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
                string result = call(new HttpClientHelper(), prefix);
                Assert.True(server.Wait(TimeSpan.FromSeconds(20)));
                return result;
            }
        }

        [Fact]
        public void PostSendsTheJsonBodyAndTokenAndReturnsTheReply()
        {
            string reply = Serve((http, url) => http.Post(url + "api/screen", "{\"a\":1}", "tok"));
            Assert.Equal("POST /api/screen auth=tok device= type=application/json body={\"a\":1}", reply);
        }

        [Fact]
        public void GetAndPutCarryTheBearerToken()
        {
            Assert.StartsWith("GET /status auth=Bearer t1", Serve((http, url) => http.Get(url + "status", "t1")));
            Assert.Equal("PUT /cfg auth= device= type=application/json body=[1]", Serve((http, url) => http.PUT(url + "cfg", "[1]")));
            Assert.Equal("POST /all auth= device=ALL type=application/json body={}", Serve((http, url) => http.PostAddHeaders(url + "all", "{}")));
        }

        [Fact]
        public void AFailedRequestGivesNull()
        {
            Assert.Null(Serve((http, url) => http.Post(url + "missing", "{}"), HttpStatusCode.NotFound));
        }

        [Fact]
        public void ACreatedReplyIsASuccess()
        {
            Assert.StartsWith("POST /new", Serve((http, url) => http.Post(url + "new", "{}"), HttpStatusCode.Created));
        }
    }
}
