/*
 * Extension methods on the server proxy that write register data or a file to scanner cards, plus
 * a two-step read that returns a list of IP strings. Each single write builds one request package
 * from a scanner address and a write description, sends it, and turns the package callback into a
 * bool that is true only when Assistant.VerifyRequestPackageIsOk accepts the returned request.
 * Batch methods start one single write per item at once and merge them with Promise.All. The Sync
 * variants instead block the calling thread until each reply arrives. Null or empty input
 * short-circuits with false, or with a one-element list holding false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;
using SyveTra.GigabitSystem;

namespace SyveTra.GigabitSystem.Assistant
{
    public static class ScannerSender
    {
        /// <summary>
        /// Resolves false on null arguments, on a refused send or on a failed verification, and
        /// true only from a verified callback. The TimeOut value is only handed to the package.
        /// </summary>
        public static IPromise<bool> SendOneScannerData(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
        {
            Promise<bool> promise = new Promise<bool>();
            if (scannerAddr == null || writeDataStruct == null)
            {
                promise.Resolve(false);
                return promise;
            }
            // Unlike the sender-card writes, this passes 1 and the scanner's port and scan indices
            // instead of 0, 0, 0. The length comes from Data.Length, so a null Data throws here
            // before anything is sent.
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(scannerAddr.PortName, 254, scannerAddr.SenderIndex, 1, scannerAddr.PortIndex, scannerAddr.ScanIndex, writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0, writeDataStruct.TimeOut, writeDataStruct.Tag, false, writeDataStruct.Data, writeDataStruct.Data.Length, null, (sender, e) =>
            {
                if (Assistant.VerifyRequestPackageIsOk(e.Request, false))
                {
                    promise.Resolve(true);
                }
                else
                {
                    promise.Resolve(false);
                }
            });

            // A refused send settles the promise as false here instead of leaving it waiting for a
            // callback.
            bool res = proxy.SendRequestWriteData(packageRequestWriteData);
            if(!res)
            {
                promise.Resolve(false);
            }
            return promise;
        }

        /// <summary>
        /// Blocking form of SendOneScannerData. The reply callback or a refused send signals the
        /// event, and the captured res is returned once WaitOne is released.
        /// </summary>
        public static bool SendOneScannerDataSync(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            bool res = false;

            if (scannerAddr == null || writeDataStruct == null)
            {
                // The event was created before validation, so it is disposed on this early exit as
                // well.
                locker.Dispose();
                return res;
            }
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(scannerAddr.PortName, 254, scannerAddr.SenderIndex, 1, scannerAddr.PortIndex, scannerAddr.ScanIndex, writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0, writeDataStruct.TimeOut, writeDataStruct.Tag, false, writeDataStruct.Data, writeDataStruct.Data.Length, null, (sender, e) =>
            {
                if (Assistant.VerifyRequestPackageIsOk(e.Request, false))
                {
                    res = true;
                }
                else
                {
                    res = false;
                }
                
                // Setting res before signalling ensures the waiting thread reads the final value.
                locker.Set();
            });

            bool isok = proxy.SendRequestWriteData(packageRequestWriteData);
            if (!isok)
            {
                res = false;
                locker.Set();
            }

            // There is no timeout of its own, so this returns only after the callback runs or the
            // send is refused.
            locker.WaitOne();
            locker.Dispose();
            return res;
        }

        /// <summary>
        /// Writes every item to the same scanner. All writes are started before any reply is
        /// awaited, and the result holds one bool per item in list order.
        /// </summary>
        public static IPromise<List<bool>> SendAllScannerData(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, List<WriteDataStruct> writeDataStructs)
        {
            Promise<List<bool>> promise = new Promise<List<bool>>();
            if (scannerAddr == null || writeDataStructs == null || writeDataStructs.Count == 0)
            {
                promise.Resolve(new List<bool>() { false});
                return promise;
            }
            IPromise<bool>[] allTasksPromise = new IPromise<bool>[writeDataStructs.Count];
            for (int i = 0;i<writeDataStructs.Count;i++)
            {
                allTasksPromise[i] = proxy.SendOneScannerData(scannerAddr, writeDataStructs[i]);
            }
            // A rejected batch resolves the outer promise with null rather than rejecting it.
            // Callers therefore have to test for a null list as well as for false entries.
            Promise<bool>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));

            return promise;
        }

        public static IPromise<List<bool>> SendAllScannerData(this ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, WriteDataStruct writeDataStruct)
        {
            Promise<List<bool>> promise = new Promise<List<bool>>();
            if (writeDataStruct == null || scannerAddrs == null || scannerAddrs.Count == 0)
            {
                promise.Resolve(new List<bool>() { false });
                return promise;
            }
            IPromise<bool>[] allTasksPromise = GetScannerPromiseItems(proxy, scannerAddrs, writeDataStruct);
            Promise<bool>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));

            return promise;
        }
        /// <summary>
        /// Writes the scanners one after another, waiting for each reply before starting the next.
        /// For example, replies of ok, refused and ok for three scanners give [true, false, true].
        /// </summary>
        public static List<bool> SendAllScannerDataSync(this ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, WriteDataStruct writeDataStruct)
        {
            List<bool> res = new List<bool>();
            if (writeDataStruct == null || scannerAddrs == null || scannerAddrs.Count == 0)
            {
                res = new List<bool>() { false };
                return res;
            }
            bool[] allTasksPromise = GetScannerPromiseItemsSync(proxy, scannerAddrs, writeDataStruct);

            return allTasksPromise.ToList();
        }


        /// <summary>
        /// Result index i belongs to scannerAddrs[i]; all writes are started without waiting.
        /// </summary>
        private static IPromise<bool>[] GetScannerPromiseItems(ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, WriteDataStruct writeDataStruct)
        {
            IPromise<bool>[] allTasksPromise = new IPromise<bool>[scannerAddrs.Count];
            for (int i = 0; i < scannerAddrs.Count; i++)
            {
                allTasksPromise[i] = proxy.SendOneScannerData(scannerAddrs[i], writeDataStruct);
            }
            return allTasksPromise;
        }

        private static bool[] GetScannerPromiseItemsSync(ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, WriteDataStruct writeDataStruct)
        {
            bool[] allres = new bool[scannerAddrs.Count];
            for (int i = 0; i < scannerAddrs.Count; i++)
            {
                allres[i] = proxy.SendOneScannerDataSync(scannerAddrs[i], writeDataStruct);
            }
            return allres;
        }

        /// <summary>
        /// Each entry carries its own address and data, so one batch can send different data to
        /// different scanners. An entry with a null address or data yields false at its position.
        /// </summary>
        public static IPromise<List<bool>> SendAllScannerData(this ILCTServerBaseProxy proxy, List<SpecifySendScannerData> specifySendScannerDatas)
        {
            Promise<List<bool>> promise = new Promise<List<bool>>();
            if (specifySendScannerDatas == null || specifySendScannerDatas.Count == 0) 
            {
                promise.Resolve(new List<bool>() { false });
                return promise;
            }
            IPromise<bool>[] allTasksPromise = new IPromise<bool>[specifySendScannerDatas.Count];
            for (int i = 0; i < specifySendScannerDatas.Count; i++)
            {
                allTasksPromise[i] = proxy.SendOneScannerData(specifySendScannerDatas[i].ScannerAddr, specifySendScannerDatas[i].WriteDataStruct);
            }
            Promise<bool>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));

            return promise;
        }
        
        /// <summary>
        /// File counterpart of SendOneScannerData. It carries FileName and Offset instead of a data
        /// array and settles the promise the same way.
        /// </summary>
        public static IPromise<bool> SendOneScannerFile(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteFileStruct writeFileStruct)
        {
            Promise<bool> promise = new Promise<bool>();

            if (scannerAddr == null || writeFileStruct == null)
            {
                promise.Resolve(false);
                return promise;
            }
            PackageRequestWriteFile packageRequestWriteData = new PackageRequestWriteFile(scannerAddr.PortName, 254, scannerAddr.SenderIndex, 1, scannerAddr.PortIndex, scannerAddr.ScanIndex, writeFileStruct.RegisterHighAddr, writeFileStruct.RegisterLowAddr, 0, writeFileStruct.TimeOut, writeFileStruct.Tag, false, writeFileStruct.FileName, writeFileStruct.Offset, null, (sender, e) =>
            {
                if(Assistant.VerifyRequestPackageIsOk(e.Request,false))
                {
                    promise.Resolve(true);
                }
                else
                {
                    promise.Resolve(false);
                }
            });
            bool res = proxy.SendRequestWriteFile(packageRequestWriteData);
            if(!res)
            {
                promise.Resolve(false);
            }
            return promise;
        }

        public static IPromise<List<bool>> SendAllScannerFile(this ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, WriteFileStruct writeFileStruct)
        {
            Promise<List<bool>> promise = new Promise<List<bool>>();
            if (writeFileStruct == null || scannerAddrs == null || scannerAddrs.Count == 0)
            {
                promise.Resolve(new List<bool>() { false });
                return promise;
            }
            IPromise<bool>[] allTasksPromise = new IPromise<bool>[scannerAddrs.Count];
            for (int i = 0; i < scannerAddrs.Count; i++)
            {
                allTasksPromise[i] = proxy.SendOneScannerFile(scannerAddrs[i], writeFileStruct);
            }
            Promise<bool>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));
            return promise;
        }

        /// <summary>
        /// Reads in two steps on the chosen port. First it reads 2 bytes whose first byte is the
        /// count, then count*4 bytes from the next address. It returns null if the proxy is null,
        /// if a send is refused or if a reply has not arrived verified by the end of its wait.
        /// </summary>
        public static List<KeyValuePair<int,string>> GetScannerIps(this ILCTServerBaseProxy proxy, string selectPortName)
        {
            if (proxy == null)
                return null;
            List<KeyValuePair<int, string>> res = new List<KeyValuePair<int, string>>();
            uint address = 0x13003000;
            byte[] readCount = null;
            // The 32-bit address is split into 16-bit halves, so 0x13003000 becomes high 0x1300
            // and low 0x3000. The sender, port and scan indices are all 0.
            PackageRequestReadData packageRequestWriteData = new PackageRequestReadData(selectPortName, 254, 0, 0, 0, 0,
                  (ushort)(address >> 16), (ushort)address, 0, 3000, "获取发送卡Ip个数", 2, null, (sender, readResult) =>
                  {
                      if (Assistant.VerifyRequestPackageIsOk(readResult.Request, false))
                      {
                          readCount = (readResult.Request as PackageRequestReadData).Data;
                      }
                  }
              );

            bool resOne = proxy.SendRequestReadData(packageRequestWriteData);
             
            if (!resOne)
            {
                return null;
            }
            // The callback is not awaited. After a fixed three-second sleep the code checks
            // whether readCount was filled, so a later reply leaves the method returning null.
            Thread.Sleep(3000);
            if (readCount == null)
            {
                return null;
            }

            // The list starts right after the 2-byte count: the low half becomes 0x3002.
            address += 0x02;
            byte[] readRes = null;
            // Only the first count byte is used; a count of 3 requests 12 bytes.
            PackageRequestReadData packageRequestWriteDataSetID = new PackageRequestReadData(selectPortName, 254, 0, 0, 0, 0, (ushort)(address >> 16), (ushort)address, 0, 3000, "获取IP集合", readCount[0] * 4, null, (sender, readResult) =>
            {
                if (Assistant.VerifyRequestPackageIsOk(readResult.Request, false))
                {
                    readRes = (readResult.Request as PackageRequestReadData).Data;
                }
            });
            bool resTwo = proxy.SendRequestReadData(packageRequestWriteDataSetID);

            if (!resTwo)
            {
                return null;
            }
            Thread.Sleep(3000);
            if(readRes == null)
            {
                return null;
            }

            // Each group of four bytes becomes one dotted string with each byte in decimal, keyed
            // by its position from 0. Leftover bytes short of four are dropped.
            int conut = readRes.Length / 4;
            for (int i=0;i<conut;i++)
            {
                byte[] buildIp = new byte[] { readRes[i * 4], readRes[i * 4 + 1], readRes[i * 4 + 2], readRes[i * 4 + 3] };
                res.Add(new KeyValuePair<int, string>(i,string.Join(".", buildIp)));
            }
            return res;
        }
    }
}
