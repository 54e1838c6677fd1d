/*
 * Writes data blocks to sender cards and reports each write's success as a bool promise.
 * SendOneSenderData builds a PackageRequestWriteData from a SenderAddr and a WriteDataStruct and
 * sends it through the proxy. It resolves true only when Assistant.VerifyRequestPackageIsOk
 * accepts the completed request. The three SendAllSenderData overloads fan out over addresses,
 * over data blocks, or over explicit address/data pairs, and join the results with Promise.All
 * into a list in input order. Null or empty input yields a list holding a single false, and a
 * rejected join yields null.
 */
using System.Collections.Generic;
using System.Linq;
using RSG;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Assistant
{
    /// <summary>
    /// 发送卡交互类
    /// </summary>
    public static class SenderSender
    {
        /// <summary>
        /// 下发一个发送卡数据
        /// </summary>
        /// <param name="proxy">发送命令的代理类</param>
        /// <param name="senderAddr">发送卡位置参数</param>
        /// <param name="writeDataStruct">下发指定区域的数据</param>
        public static IPromise<bool> SendOneSenderData(this ILCTServerBaseProxy proxy, SenderAddr senderAddr, WriteDataStruct writeDataStruct)
        {
            // Unlike the reader, this creates a pending promise and resolves it from outside, so
            // nothing runs at construction.
            var promise = new Promise<bool>();

            if (senderAddr == null || writeDataStruct == null)
            {
                promise.Resolve(false);
                return promise;
            }

            // Data must be non-null because its Length is read here. That read happens outside any
            // promise body, so a null array throws to the caller instead of resolving false.
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(
                    senderAddr.PortName,
                    254,
                    senderAddr.SenderIndex,
                    0,
                    0,
                    0,
                    writeDataStruct.RegisterHighAddr,
                    writeDataStruct.RegisterLowAddr,
                    0,
                    writeDataStruct.TimeOut,
                    writeDataStruct.Tag,
                    false,
                    writeDataStruct.Data,
                    writeDataStruct.Data.Length,
                    null,
                    (sender, e) =>
                    {
                        // A completed write resolves true only if the verifier accepts the
                        // returned request, so a write that finished but failed shows as false.
                        if(Assistant.VerifyRequestPackageIsOk(e.Request, false)) promise.Resolve(true);
                        else promise.Resolve(false);
                    }
                    );

            // When the proxy refuses the send, the promise resolves false immediately.
            if (!proxy.SendRequestWriteData(packageRequestWriteData)) promise.Resolve(false);
            return promise;
        }

        /// <summary>
        /// 同时下发多个相同的发送卡地址来进行发送
        /// </summary>
        /// <param name="proxy">发送命令的代理类</param>
        /// <param name="senderAddrs">发送卡的地址</param>
        /// <param name="writeDataStruct">读取指定区域的数据</param>
        public static IPromise<List<bool>> SendAllSenderData(this ILCTServerBaseProxy proxy,
                                                       List<SenderAddr> senderAddrs, WriteDataStruct writeDataStruct)
        {
            var promise = new Promise<List<bool>>();

            // Rejects bad input by resolving a one-element list [false], so Count is 1 rather than
            // 0.
            if (writeDataStruct == null || senderAddrs == null || senderAddrs.Count == 0)
            {
                promise.Resolve(new List<bool> { false });
                return promise;
            }


            IPromise<bool>[] promiseItems = GetSenderPromiseItems(proxy, senderAddrs, writeDataStruct);

            // Items resolve false instead of rejecting for bad input or a refused send. Catch,
            // which resolves null, therefore runs only if some item rejects.
            Promise<bool>.All(promiseItems)
                .Then(rlist => { promise.Resolve(rlist.ToList()); }).Catch(ex => promise.Resolve(null));

            return promise;
        }

        /// <summary>
        ///     下发多个发送卡数据
        /// </summary>
        /// <param name="proxy">发送命令的代理类</param>
        /// <param name="senderAddr">发送卡的地址</param>
        /// <param name="writeDataStructs">读取指定区域的数据</param>
        public static IPromise<List<bool>> SendAllSenderData(this ILCTServerBaseProxy proxy,
            SenderAddr senderAddr, List<WriteDataStruct> writeDataStructs)
        {
            var promise = new Promise<List<bool>>();
            if (senderAddr == null || writeDataStructs == null || writeDataStructs.Count == 0)
            {
                promise.Resolve(new List<bool> { false });
                return promise;
            }

            // Each block becomes its own write to the same card. All writes are issued together,
            // so their completion order is not controlled here. Slot i reports
            // writeDataStructs[i].
            IPromise<bool>[] promiseItems = new IPromise<bool>[writeDataStructs.Count];
            for (int i = 0; i < writeDataStructs.Count; i++)
            {
                promiseItems[i] = SendOneSenderData(proxy, senderAddr, writeDataStructs[i]);
            }

            Promise<bool>.All(promiseItems)
                .Then(rlist => { promise.Resolve(rlist.ToList()); }).Catch(ex => promise.Resolve(null));

            return promise;
        }


        /// <summary>
        /// 下发多不同发送卡的不同内容
        /// </summary>
        /// <param name="proxy">代理</param>
        /// <param name="specifySendSenderDatas">发送包明细</param>
        public static IPromise<List<bool>> SendAllSenderData(this ILCTServerBaseProxy proxy,
                                                      List<SpecifySendSenderData> specifySendSenderDatas)
        {
            var promise = new Promise<List<bool>>();
            if (specifySendSenderDatas == null || specifySendSenderDatas.Count == 0)
            {
                promise.Resolve(new List<bool> { false });
                return promise;
            }

            IPromise<bool>[] promiseItems = new IPromise<bool>[specifySendSenderDatas.Count];
            for (int i = 0; i < specifySendSenderDatas.Count; i++)
            {
                // Each entry pairs its own address with its own data. A null address or struct
                // inside an entry gives false in that slot.
                promiseItems[i] = SendOneSenderData(proxy, specifySendSenderDatas[i].SenderAddr, specifySendSenderDatas[i].WriteDataStruct);
            }

            Promise<bool>.All(promiseItems)
                .Then(rlist => { promise.Resolve(rlist.ToList()); }).Catch(ex => promise.Resolve(null));

            return promise;
        }

        /// <summary>
        /// 取得多个发送卡到指定数据的Promise列表
        /// </summary>
        /// <param name="proxy">发送命令的代理类</param>
        /// <param name="senderAddrs">发送卡的地址</param>
        /// <param name="writeDataStruct">写入的数据</param>
        private static IPromise<bool>[] GetSenderPromiseItems(ILCTServerBaseProxy proxy,
                                                               List<SenderAddr> senderAddrs, WriteDataStruct writeDataStruct)
        {
            // The caller guarantees a non-null, non-empty list. The same WriteDataStruct instance
            // is sent to every address, and slot i reports senderAddrs[i].
            IPromise<bool>[] promiseItems = new IPromise<bool>[senderAddrs.Count];
            for (int i = 0; i < senderAddrs.Count; i++)
            {
                promiseItems[i] = SendOneSenderData(proxy, senderAddrs[i], writeDataStruct);
            }

            return promiseItems;
        }

    }
}
