/*
 * Extension methods that read register data from sender cards through the server proxy and return
 * the request packages they get back. ReadOneSenderData wraps one read in a promise that the
 * package callback settles. The ReadAllSenderData overloads start several such reads at once and
 * collect them with Promise.All into a list in input order. No verification is applied on this
 * path, so callers receive the raw PackageRequestReadData and must check it themselves. Null
 * stands for missing input or a refused send.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;

namespace SyveTra.GigabitSystem.Assistant
{
    public static class SenderReader
    {
        /// <summary>
        /// The package is built and sent inside the resolver function given to the Promise
        /// constructor. Missing input and a refused send both resolve null, never reject.
        /// </summary>
        public static IPromise<PackageRequestReadData> ReadOneSenderData(this ILCTServerBaseProxy proxy, SenderAddr senderAddr, ReadDataStruct readDataStruct)
        {
            Promise<PackageRequestReadData> result = new Promise<PackageRequestReadData>
            (
                 (resolver, reject) =>
                {
                    if (senderAddr == null || readDataStruct == null)
                    {
                        resolver(null);
                        return;
                    }
                    //发送卡的cardIndex为254
                    PackageRequestReadData packageRequestWriteData = new PackageRequestReadData(senderAddr.PortName, 254, senderAddr.SenderIndex, 0, 0, 0, readDataStruct.RegisterHighAddr, readDataStruct.RegisterLowAddr, 0, readDataStruct.TimeOut, readDataStruct.Tag, readDataStruct.DataLengh, null, (sender, e) =>
                    {
                        // The request is passed on whether or not it verifies; checking it is left
                        // to the caller.
                        PackageRequestReadData res = (e.Request as PackageRequestReadData);
                        resolver(res);

                    });

                    bool isok = proxy.SendRequestReadData(packageRequestWriteData);
                    if (!isok)
                    {
                        resolver(null);

                    }
                }
            );

            return result;
        }

        /// <summary>
        /// Reads several register blocks from one sender card. Null or empty input yields a list
        /// holding a single null, while a rejected batch yields null itself.
        /// </summary>
        public static IPromise<List<PackageRequestReadData>> ReadAllSenderData(this ILCTServerBaseProxy proxy, SenderAddr senderAddr, List<ReadDataStruct> readDataStruct)
        {
            Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
            if (senderAddr == null || readDataStruct == null || readDataStruct.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData>() { null });
                return promise;
            }
            IPromise<PackageRequestReadData>[] allTasksPromise = GetSenderPromiseItems(proxy, senderAddr, readDataStruct);
            // Results follow the order of readDataStruct.
            Promise<PackageRequestReadData>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));

            return promise;
        }

        /// <summary>
        /// Reads the same block from each sender card, with one result per card in list order.
        /// </summary>
        public static IPromise<List<PackageRequestReadData>> ReadAllSenderData(this ILCTServerBaseProxy proxy, List<SenderAddr> senderAddrs, ReadDataStruct readDataStruct)
        {
            Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
            if (readDataStruct == null || senderAddrs == null || senderAddrs.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData>() { null });
                return promise;
            }
            IPromise<PackageRequestReadData>[] allTasksPromise = new IPromise<PackageRequestReadData>[senderAddrs.Count];
            for (int i = 0; i < senderAddrs.Count; i++)
            {
                allTasksPromise[i] = proxy.ReadOneSenderData(senderAddrs[i], readDataStruct);
            }
            Promise<PackageRequestReadData>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));

            return promise;
        }

        /// <summary>
        /// Each entry pairs its own sender address with its own read description.
        /// </summary>
        public static IPromise<List<PackageRequestReadData>> ReadAllSenderData(this ILCTServerBaseProxy proxy, List<SpecifyReadSenderData> specifyReadSenderDatas)
        {
            Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
            if (specifyReadSenderDatas == null || specifyReadSenderDatas.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData>() { null });
                return promise;
            }
            IPromise<PackageRequestReadData>[] allTasksPromise = new IPromise<PackageRequestReadData>[specifyReadSenderDatas.Count];
            for (int i = 0; i < specifyReadSenderDatas.Count; i++)
            {
                allTasksPromise[i] = proxy.ReadOneSenderData(specifyReadSenderDatas[i].SenderAddr, specifyReadSenderDatas[i].ReadDataStruct);
            }
            Promise<PackageRequestReadData>.All(allTasksPromise).Then(rlist => promise.Resolve(rlist.ToList())).Catch(ex => promise.Resolve(null));

            return promise;
        }

        /// <summary>
        /// Starts all reads without waiting; index i matches ReadDataStructs[i].
        /// </summary>
        private static IPromise<PackageRequestReadData>[] GetSenderPromiseItems(ILCTServerBaseProxy proxy, SenderAddr senderAddr, List<ReadDataStruct> ReadDataStructs)
        {
            IPromise<PackageRequestReadData>[] allTasksPromise = new IPromise<PackageRequestReadData>[ReadDataStructs.Count];
            for (int i = 0; i < ReadDataStructs.Count; i++)
            {
                allTasksPromise[i] = proxy.ReadOneSenderData(senderAddr, ReadDataStructs[i]);
            }
            return allTasksPromise;
        }
    }
}
