/*
 * Extension methods that write register data to sender cards through the server proxy.
 * SendOneSenderData builds a write package addressed by port name and sender index and sends it.
 * It resolves true only when Assistant.VerifyRequestPackageIsOk accepts the reply. The
 * SendAllSenderData overloads fan out over several cards, several data blocks, or explicit address
 * and data pairs, then combine the results with Promise.All. Missing input gives false or a
 * one-element list holding false, and a rejected batch resolves to null.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;

namespace SyveTra.GigabitSystem.Assistant
{
    public static class SenderSender
    {
        /// <summary>
        /// Resolves false for null arguments, a refused send or a failed verification. A null Data
        /// inside writeDataStruct throws when its length is read.
        /// </summary>
        public static IPromise<bool> SendOneSenderData(this ILCTServerBaseProxy proxy, SenderAddr senderAddr, WriteDataStruct writeDataStruct)
        {
            Promise<bool> promise = new Promise<bool>();
            if (senderAddr == null || writeDataStruct == null)
            {
                promise.Resolve(false);
                return promise;
            }
            //发送卡的cardIndex为254
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(senderAddr.PortName, 254, senderAddr.SenderIndex, 0, 0, 0, writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0, writeDataStruct.TimeOut, writeDataStruct.Tag, false, writeDataStruct.Data, writeDataStruct.Data.Length, null, (sender, e) =>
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

            // A refused send settles the promise here instead of waiting for a callback.
            bool res = proxy.SendRequestWriteData(packageRequestWriteData);
            if (!res)
            {
                promise.Resolve(false);
            }
            return promise;
        }

        /// <summary>
        /// Writes the same data to every sender card in the list, giving one bool per card in list
        /// order.
        /// </summary>
        public static IPromise<List<bool>> SendAllSenderData(this ILCTServerBaseProxy proxy, List<SenderAddr> senderAddrs, WriteDataStruct writeDataStruct)
        {
            Promise<List<bool>> promise = new Promise<List<bool>>();
            if (writeDataStruct == null || senderAddrs == null || senderAddrs.Count == 0)
            {
                promise.Resolve(new List<bool>() { false });
                return promise;
            }
            IPromise<bool>[] allTasksPromise = GetSenderPromiseItems(proxy, senderAddrs, writeDataStruct);
            // A rejection is turned into a resolved null, so callers must test for null as well as
            // for false entries.
            Promise<bool>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));

            return promise;
        }

        /// <summary>
        /// Writes every block in the list to one sender card. All writes are started before any
        /// reply is awaited.
        /// </summary>
        public static IPromise<List<bool>> SendAllSenderData(this ILCTServerBaseProxy proxy, SenderAddr senderAddr, List<WriteDataStruct> writeDataStructs)
        {
            Promise<List<bool>> promise = new Promise<List<bool>>();
            if (senderAddr == null || writeDataStructs == null || writeDataStructs.Count == 0)
            {
                promise.Resolve(new List<bool>() { false });
                return promise;
            }
            IPromise<bool>[] allTasksPromise = new IPromise<bool>[writeDataStructs.Count];
            for (int i = 0; i < writeDataStructs.Count; i++)
            {
                allTasksPromise[i] = proxy.SendOneSenderData(senderAddr, writeDataStructs[i]);
            }
            Promise<bool>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));

            return promise;
        }

        /// <summary>
        /// Each entry carries its own address and data. An entry whose address or data is null
        /// yields false at its position.
        /// </summary>
        public static IPromise<List<bool>> SendAllSenderData(this ILCTServerBaseProxy proxy, List<SpecifySendSenderData> specifySendSenderDatas)
        {
            Promise<List<bool>> promise = new Promise<List<bool>>();
            if (specifySendSenderDatas == null || specifySendSenderDatas.Count == 0)
            {
                promise.Resolve(new List<bool>() { false });
                return promise;
            }
            IPromise<bool>[] allTasksPromise = new IPromise<bool>[specifySendSenderDatas.Count];
            for (int i = 0; i < specifySendSenderDatas.Count; i++)
            {
                allTasksPromise[i] = proxy.SendOneSenderData(specifySendSenderDatas[i].SenderAddr, specifySendSenderDatas[i].WriteDataStruct);
            }
            Promise<bool>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));
            return promise;
        }

        /// <summary>
        /// Index i of the returned array belongs to senderAddrs[i].
        /// </summary>
        private static IPromise<bool>[] GetSenderPromiseItems(ILCTServerBaseProxy proxy, List<SenderAddr> senderAddrs, WriteDataStruct writeDataStruct)
        {
            IPromise<bool>[] allTasksPromise = new IPromise<bool>[senderAddrs.Count];
            for (int i = 0; i < senderAddrs.Count; i++)
            {
                allTasksPromise[i] = proxy.SendOneSenderData(senderAddrs[i], writeDataStruct);
            }
            return allTasksPromise;
        }
    }
}
