/*
 * Wraps read requests to sender cards in RSG promises so callers can await one read or many.
 * ReadOneSenderData builds a PackageRequestReadData from a SenderAddr and a ReadDataStruct, passes
 * it to the proxy, and resolves with the request object that comes back in the completion
 * callback. The three ReadAllSenderData overloads cover three cases: one address with several
 * regions, several addresses with one region, or explicit address/region pairs. Each calls
 * ReadOneSenderData once per item and joins the results with Promise.All, so the list follows
 * input order.
 */
using System.Collections.Generic;
using System.Linq;
using Nova.Message.Common;
using RSG;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Assistant
{
    /// <summary>
    /// 读发送卡数据协助类
    /// </summary>
    public static class SenderReader
    {
        /// <summary>
        ///     读取一个发送卡数据
        /// </summary>
        /// <param name="proxy">发送命令的代理类</param>
        /// <param name="senderAddr">发送卡位置参数</param>
        /// <param name="readDataStruct">读取指定区域的数据</param>
        public static IPromise<PackageRequestReadData> ReadOneSenderData(this ILCTServerBaseProxy proxy, SenderAddr senderAddr, ReadDataStruct readDataStruct)
        {
            // The promise constructor runs this body immediately. An exception thrown inside it
            // rejects the promise; reject itself is never called here.
            var promise = new Promise<PackageRequestReadData>((resolver, reject) =>
            {
                // Missing input resolves with null rather than rejecting, so any Promise.All join
                // over this read still completes.
                if (senderAddr == null || readDataStruct == null)
                {
                    resolver(null);
                    return;
                }
                PackageRequestReadData packageRequestReadData = new PackageRequestReadData(
                    senderAddr.PortName,
                    254,
                    senderAddr.SenderIndex,
                    0,
                    0,
                    0,
                    readDataStruct.RegisterHighAddr,
                    readDataStruct.RegisterLowAddr,
                    0,
                    readDataStruct.TimeOut,
                    readDataStruct.Tag,
                    readDataStruct.DataLengh,
                    null,
                    (sender, e) =>
                    {
                        // The callback resolves whatever request it is handed, whether the read
                        // succeeded or failed. The result is null only if e.Request is not a
                        // PackageRequestReadData, so callers must inspect the returned request to
                        // judge success.
                        var request = e.Request as PackageRequestReadData;
                        resolver(request);
                        return; //不管什么情况都返回
                    }
                    );

                // When the proxy reports that the send failed, the promise resolves with null at
                // once so callers are not left waiting.
                if (!proxy.SendRequestReadData(packageRequestReadData)) resolver(null);
            });
            return promise;
        }

        /// <summary>
        /// 读取多个发送卡数据
        /// </summary>
        /// <param name="proxy">发送命令的代理类</param>
        /// <param name="senderAddr">发送卡的地址</param>
        /// <param name="readDataStruct">读取指定区域的数据</param>
        public static IPromise<List<PackageRequestReadData>> ReadAllSenderData(this ILCTServerBaseProxy proxy,
            SenderAddr senderAddr, List<ReadDataStruct> readDataStruct)
        {
            var promise = new Promise<List<PackageRequestReadData>>();
            // Null or empty input resolves a one-element list holding null rather than an empty
            // list, so callers see Count == 1 here.
            if (senderAddr == null || readDataStruct == null || readDataStruct.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData> { null });
                return promise;
            }
            IPromise<PackageRequestReadData>[] promiseItems = GetSenderPromiseItems(proxy, senderAddr, readDataStruct);

            // All settles only after every item settles. Items resolve null instead of rejecting
            // for bad input or a refused send, so Catch is reached only when an item rejects. In
            // that case the outer promise resolves with null instead of a list.
            Promise<PackageRequestReadData>.All(promiseItems)
                .Then(rlist => { promise.Resolve(rlist.ToList()); }).Catch(ex => promise.Resolve(null));

            return promise;
        }

        /// <summary>
        /// 根据发送卡地址列表和读取数据，来读取数据，本质是广播包
        /// </summary>
        /// <param name="proxy">代理</param>
        /// <param name="senderAddrs">发送列表</param>
        /// <param name="readDataStruct">读取指定区域的数据</param>
        public static IPromise<List<PackageRequestReadData>> ReadAllSenderData(this ILCTServerBaseProxy proxy,
            List<SenderAddr> senderAddrs, ReadDataStruct readDataStruct)
        {
            var promise = new Promise<List<PackageRequestReadData>>();
            if (readDataStruct == null || senderAddrs == null || senderAddrs.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData> { null });
                return promise;
            }

            // One read per address, all sharing the same register addresses, timeout, tag and
            // length. Every request is issued before any result is awaited.
            IPromise<PackageRequestReadData>[] promiseItems = new IPromise<PackageRequestReadData>[senderAddrs.Count];
            for (int i = 0; i < senderAddrs.Count; i++)
            {
                promiseItems[i] = ReadOneSenderData(proxy, senderAddrs[i], readDataStruct);
            }

            Promise<PackageRequestReadData>.All(promiseItems)
                .Then(rlist => { promise.Resolve(rlist.ToList()); }).Catch(ex => promise.Resolve(null));

            return promise;
        }


        /// <summary>
        /// 读取不同发送卡的不同数据
        /// </summary>
        /// <param name="proxy">代理</param>
        /// <param name="specifyReadSenderDatas">发送包明细</param>
        public static IPromise<List<PackageRequestReadData>> ReadAllSenderData(this ILCTServerBaseProxy proxy,
            List<SpecifyReadSenderData> specifyReadSenderDatas)
        {
            var promise = new Promise<List<PackageRequestReadData>>();
            if (specifyReadSenderDatas == null || specifyReadSenderDatas.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData> { null });
                return promise;
            }

            IPromise<PackageRequestReadData>[] promiseItems = new IPromise<PackageRequestReadData>[specifyReadSenderDatas.Count];
            for (int i = 0; i < specifyReadSenderDatas.Count; i++)
            {
                // Each entry supplies its own address and region. Null fields inside an entry
                // reach ReadOneSenderData and resolve to a null slot in the result list.
                promiseItems[i] = ReadOneSenderData(proxy, specifyReadSenderDatas[i].SenderAddr, specifyReadSenderDatas[i].ReadDataStruct);
            }

            Promise<PackageRequestReadData>.All(promiseItems)
                .Then(rlist => { promise.Resolve(rlist.ToList()); }).Catch(ex => promise.Resolve(null));

            return promise;
        }


        /// <summary>
        /// 取得多个发送卡到指定数据的Promise列表
        /// </summary>
        /// <param name="proxy">发送命令的代理类</param>
        /// <param name="senderAddr">发送卡的地址</param>
        /// <param name="ReadDataStructs">读取指定区域的数据</param>
        private static IPromise<PackageRequestReadData>[] GetSenderPromiseItems(ILCTServerBaseProxy proxy,
            SenderAddr senderAddr, List<ReadDataStruct> ReadDataStructs)
        {
            // The caller has already checked that the list is non-null and non-empty. Every region
            // is read from the same sender card, and slot i holds the read for ReadDataStructs[i].
            IPromise<PackageRequestReadData>[] promiseItems = new IPromise<PackageRequestReadData>[ReadDataStructs.Count];
            for (int i = 0; i < ReadDataStructs.Count; i++)
            {
                promiseItems[i] = ReadOneSenderData(proxy, senderAddr, ReadDataStructs[i]);
            }

            return promiseItems;
        }

    }
}
