using Nova.IO.Port;
using Nova.Message.Common;
using System.Threading;

namespace ServerProxy
{
    /// <summary>
    /// Helpers around the service proxy's requests.
    /// </summary>
    public static class ServiceProxyExpansion
    {
        /// <summary>
        /// A request succeeded when the collector, the package or the COM port answered OK.
        /// </summary>
        public static bool RequestResultVerify(this RequestResult result)
        {
            return result == RequestResult.ACK_OK
                || result == RequestResult.Package_Ok
                || result == RequestResult.COM_Ok;
        }

        /// <summary>
        /// Reads through the proxy and waits for the reply: the request goes out as a read package
        /// (source 254, the device type byte, sender, port and connect index, high and low address)
        /// whose own reply callback fills ReadData, BasePackage and Result, as the proxy's other
        /// readers wait on their package. SendFail when the proxy refuses the package,
        /// NoComplateEvent when no reply comes within twice MaxWaitTime; a reply gives ACK_OK,
        /// ACK_TimeOut when the port or the package timed out, else SendFail.
        /// </summary>
        public static SdkReadRequestData ReadDataSynchronize(this IServiceProxy proxy, SdkReadRequestData request)
        {
            ManualResetEvent replied = new ManualResetEvent(false);
            PackageRequestReadData pack = new PackageRequestReadData(request.COM, 0xFE, (byte)request.SenderIndex, (byte)request.Device,
                (byte)request.PortIndex, (ushort)request.ConnextIndex, (ushort)(request.Address >> 16), (ushort)(request.Address & 0xFFFF), 0,
                request.MaxWaitTime, "ReadDataSynchronize", request.ReadLength, null, (sender, e) =>
                {
                    PackageRequestReadData reply = (PackageRequestReadData)e.Request;
                    request.BasePackage = reply;
                    request.ReadData = reply.Data;
                    request.Result = GetRequestResult(reply);
                    replied.Set();
                });
            if (!proxy.SendRequestReadData(pack))
            {
                request.Result = RequestResult.SendFail;
            }
            else if (!replied.WaitOne(2 * request.MaxWaitTime))
            {
                request.Result = RequestResult.NoComplateEvent;
            }
            return request;
        }

        /// <summary>
        /// Writes through the proxy and waits for the reply, as ReadDataSynchronize reads: a write
        /// package (source 254, the device type byte, sender, port and connect index, high and low
        /// address, WriteLength bytes of WriteData) whose reply callback sets Result; SendFail when
        /// the proxy refuses the package, NoComplateEvent when no reply comes within twice MaxWaitTime.
        /// </summary>
        public static SdkWriteRequestData WriteDataSynchronize(this IServiceProxy proxy, SdkWriteRequestData request)
        {
            ManualResetEvent replied = new ManualResetEvent(false);
            PackageRequestWriteData pack = new PackageRequestWriteData(request.COM, 0xFE, (byte)request.SenderIndex, (byte)request.Device,
                (byte)request.PortIndex, (ushort)request.ConnextIndex, (ushort)(request.Address >> 16), (ushort)(request.Address & 0xFFFF), 0,
                request.MaxWaitTime, "WriteDataSynchronize", false, request.WriteData, request.WriteLength, null, (sender, e) =>
                {
                    request.Result = GetRequestResult(e.Request);
                    replied.Set();
                });
            if (!proxy.SendRequestWriteData(pack))
            {
                request.Result = RequestResult.SendFail;
            }
            else if (!replied.WaitOne(2 * request.MaxWaitTime))
            {
                request.Result = RequestResult.NoComplateEvent;
            }
            return request;
        }

        private static RequestResult GetRequestResult(PackageBase reply)
        {
            if (reply.PackResult == PackageResults.ok && reply.CommResult == CommResults.Ok && reply.AckCode == 0)
            {
                return RequestResult.ACK_OK;
            }
            if (reply.PackResult == PackageResults.timeOut || reply.CommResult == CommResults.TimeOut)
            {
                return RequestResult.ACK_TimeOut;
            }
            return RequestResult.SendFail;
        }
    }
}
