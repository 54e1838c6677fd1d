/*
 * Writes and reads screen brightness as a single byte at register 0x02000001 on receiving cards.
 * SendBright builds one write for each scanner broadcast address from the base class and passes
 * the whole list to the base SendScannerData on a thread-pool task. ReadBright queries only the
 * first linked scanner and returns the byte inside a BrightArgs. Both methods report through the
 * caller's handler instead of a return value, which may run on the caller's thread or on a
 * background task.
 */
using SyveTra.GigabitSystem.Assistant;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTra.LCTCommandManager.ServerProxy;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.LCTCommandManager.Manager
{
    public class BrightArgs : BaseArgs
    {
        /// <summary>
        /// Brightness read back from the card; it stays 0 when the result is Fail or Exception, so
        /// check the result before using it.
        /// </summary>
        public readonly byte BrightValue;
        public BrightArgs(OrderResults results, byte brightValue = 0) : base(results)
        {
            this.BrightValue = brightValue;
        }
    }

    internal class BrightManager : ManagerBase
    {
        /// <summary>
        /// One-byte read of the same register SendBright writes, reused for every ReadBright call.
        /// </summary>
        readonly ReadDataStruct r_brightDataReadStruct = new ReadDataStruct(0x02000001, 1, "r_brightDataReadStruct");

        internal BrightManager(ILCTServerBaseProxy serverProxy, ManagerBaseInfo managerBaseInfo)
            : base(serverProxy, managerBaseInfo)
        { }

        public void SendBright(byte brightValue, CompleteOrderEventHandler completeOrderEventHandler)
        {
            try
            {
                WriteDataStruct brightDataStruct = new WriteDataStruct(0x02000001, new byte[] { brightValue }, "SendBright");

                var specifySendScannerDatas = (from oneScanner in ScannersBcastAddrs
                                              select new SpecifySendScannerData(oneScanner, brightDataStruct)).ToList();
                // No broadcast addresses gives an empty list, which is reported at once on the
                // caller's thread before any task starts.
                if (specifySendScannerDatas.Count == 0)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }
                // The handler for Success or Fail runs on a thread-pool thread, so callers that
                // touch UI state from it need to marshal back.
                Task.Factory.StartNew(() =>
                {
                    if (SendScannerData(specifySendScannerDatas))
                        completeOrderEventHandler(OrderResults.Success);
                    else
                        completeOrderEventHandler(OrderResults.Fail);
                });
            }
            catch (Exception ex)
            {
                ex.ToString();
                // This catch covers the synchronous setup above; code inside the started task is
                // outside its scope.
                completeOrderEventHandler(OrderResults.Exception);
            }
        }

        public void ReadBright(CompleteReadBrightEventHandler completeReadBrightEventHandler)
        {
            try
            {
                Task.Factory.StartNew(() =>
                {
                    // A null result means no linked scanner and is reported as Fail, not
                    // NoScreenInfo.
                    var firstScanner = FirstLinkedScanner();
                    if (null != firstScanner)
                    {
                        // The returned address is a copy, so the broadcast address keeps its
                        // scan index.
                        firstScanner.ScanIndex = 0;
                        var response = _serverProxy.ReadScannerData(firstScanner, r_brightDataReadStruct);
                        if (Assistant.VerifyRequestPackageIsOk(response, false))
                        {
                            if (response is PackageRequestReadData)
                            {
                                var packageReq = response as PackageRequestReadData;
                                // Anything other than exactly one data byte, including a null
                                // payload, falls through to the Fail report below.
                                if (null != packageReq.Data &&
                                    packageReq.Data.Length == 1)
                                {
                                    completeReadBrightEventHandler(new BrightArgs(OrderResults.Success, packageReq.Data[0]));
                                    return;
                                }
                            }
                        }
                        completeReadBrightEventHandler(new BrightArgs(OrderResults.Fail));
                    }
                    else
                        completeReadBrightEventHandler(new BrightArgs(OrderResults.Fail));
                });
            }
            catch (Exception)
            {
                completeReadBrightEventHandler(new BrightArgs(OrderResults.Exception));
            }
        }
    }
}
