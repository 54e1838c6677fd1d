/*
 * Extension methods that turn one register write or read into a blocking call against
 * ILCTServerBaseProxy. Each one builds a request package for a scanner or sender address and
 * submits it. It then waits on an unstarted Task that the package's completion callback starts,
 * and returns the package that callback delivered. Scanner variants pass the port and scan
 * indexes, while sender variants pass zeros in those slots. Null inputs or a refused submission
 * return null without waiting.
 */
using SyveTra.GigabitSystem.Assistant;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.Threading.Tasks;

namespace SyveTra.LCTCommandManager.ServerProxy
{
    public static class ServerProxyHelper
    {
        public static PackageBase SendScannerData(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
        {
            if (scannerAddr == null || writeDataStruct == null) return null;
            // The empty task serves only as a one-shot signal started by the callback; Wait has no
            // limit of its own, so the call returns only after the callback runs, and TimeOut is
            // handed to the package instead.
            Task task = new Task(() => { });
            PackageBase response = null;
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(
                    scannerAddr.PortName, 0xFE, scannerAddr.SenderIndex, 0x01, scannerAddr.PortIndex, scannerAddr.ScanIndex,
                    writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0x00, writeDataStruct.TimeOut, writeDataStruct.Tag, false, writeDataStruct.Data, writeDataStruct.Data.Length,
                    null,
                    (sender, e) =>
                    {
                        // response is assigned before Start, so the value is visible to the thread
                        // that returns from Wait.
                        response = e.Request;
                        task.Start();
                    });
            // If the proxy refuses the package, the callback never starts the task, so the method
            // returns here instead of waiting.
            if (!proxy.SendRequestWriteData(packageRequestWriteData)) return null;
            task.Wait();
            return response;
        }

        public static PackageBase SendSenderData(this ILCTServerBaseProxy proxy, SenderAddr senderAddr, WriteDataStruct writeDataStruct)
        {
            if (senderAddr == null || writeDataStruct == null) return null;
            Task task = new Task(() => { });
            PackageBase response = null;
            // Uses the same signalling as the scanner version but sends 0x00 and zero for the port
            // and scan index slots.
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(
                    senderAddr.PortName, 0xFE, senderAddr.SenderIndex, 0x00, 0x00, 0,
                    writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0x00, writeDataStruct.TimeOut, writeDataStruct.Tag, false, writeDataStruct.Data, writeDataStruct.Data.Length,
                    null,
                    (sender, e) =>
                    {
                        response = e.Request;
                        task.Start();
                    });
            if (!proxy.SendRequestWriteData(packageRequestWriteData)) return null;
            task.Wait();
            return response;
        }

        public static PackageBase ReadSenderData(this ILCTServerBaseProxy proxy, SenderAddr senderAddr, ReadDataStruct readDataStruct)
        {
            if (senderAddr == null || readDataStruct == null) return null;
            Task task = new Task(() => { });
            PackageBase response = null;
            // Reads pass DataLengh as the number of bytes wanted instead of a data array; the
            // package handed back is what callers such as ReadBright inspect for Data.
            PackageRequestReadData packageRequestReadData = new PackageRequestReadData(
                    senderAddr.PortName, 0xFE, senderAddr.SenderIndex, 0x00, 0x00, 0,
                    readDataStruct.RegisterHighAddr, readDataStruct.RegisterLowAddr, 0x00, readDataStruct.TimeOut, readDataStruct.Tag, readDataStruct.DataLengh,
                    null,
                    (sender, e) =>
                    {
                        response = e.Request;
                        task.Start();
                    });
            if (!proxy.SendRequestReadData(packageRequestReadData)) return null;
            task.Wait();
            return response;
        }

        public static PackageBase ReadScannerData(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, ReadDataStruct readDataStructs)
        {
            if (scannerAddr == null || readDataStructs == null) return null;
            Task task = new Task(() => { });
            PackageBase response = null;
            // ScanIndex is taken from the address as given, which is why the managers set it to 0
            // on their copy before calling.
            PackageRequestReadData packageRequestReadData = new PackageRequestReadData(
                    scannerAddr.PortName, 0xFE, scannerAddr.SenderIndex, 0x01, scannerAddr.PortIndex, scannerAddr.ScanIndex,
                    readDataStructs.RegisterHighAddr, readDataStructs.RegisterLowAddr, 0x00, readDataStructs.TimeOut, readDataStructs.Tag, readDataStructs.DataLengh,
                    null,
                    (sender, e) =>
                    {
                        response = e.Request;
                        task.Start();
                    });
            if (!proxy.SendRequestReadData(packageRequestReadData)) return null;
            task.Wait();
            return response;
        }
    }
}
