/*
 * Reads and sets sender-card settings by building TG protocol request packets, handing them to the
 * injected proxy and reporting the outcome through RSG promises. Work-mode writes and reads run
 * one sender at a time on a background task. Each step blocks on an AutoResetEvent until the
 * packet's completion callback or a refused send signals it, and the loop stops at the first
 * failure. Optical-mode reads, backup/test support reads and batched register writes instead issue
 * every request at once and join them with Promise.All. Their per-item promises resolve with null
 * or false instead of rejecting. IsCompleteOK is the success test shared by every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using RSG;
using RSG.Promises;
using SyveTra.GigabitSystem.Log;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Collections;
using Nova.IO.Port;
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// 发送卡数据
    /// </summary>
    public class SenderDataManager
    {
        #region 变量
          /// <summary>
          /// Carries every request this class sends; the constructor stores it as given.
          /// </summary>
          private ILCTServerBaseProxy _proxy;
        #endregion
        public SenderDataManager(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// 发送卡的工作模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="selectScan"></param>
        /// <param name="workMode"></param>
        /// <returns></returns>
        public Promise<bool> SendWorkModeCmd(string portName, List<byte> selectScan, WorkModeEnum workMode)
        {
            // This promise never rejects: an empty port name, a null list or an empty list
            // resolves false at once without sending anything.
            return new Promise<bool>((resolver, reject) =>
            {
                bool res = false;
                if (string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0)
                {
                    resolver(res);
                    return;
                }

                // Runs on a pool thread because each per-sender call below blocks until its reply
                // arrives.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // Senders are written in list order, and the first failure resolves false and
                    // skips the rest. For example, with {0,1,2} where 1 fails, sender 0 is already
                    // switched, 2 is untouched, and the result is false.
                    foreach (byte sender in selectScan) //互斥
                    {
                        res = SendWorkModeIn660ProCmd(portName, sender, workMode);
                        if (res == false)
                        {
                            resolver(res);
                            return;
                        }
                    }
                    // Reached only when every sender in the list succeeded.
                    resolver(res);
                });
            });
        }

        /// <summary>
        /// 读取发送卡的当前工作模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="senderCount"></param>
        /// <returns></returns>
        public Promise<List<SenderWorkMode>> ReadWorkModeCmd(string portName, int senderCount)
        {
            // Reads indices 0 to senderCount-1. A senderCount of zero or less resolves an empty
            // list, as does an empty port name.
            return new Promise<List<SenderWorkMode>>((resolver, reject) =>
            {
                SenderWorkMode senderWorkMode = null;
                List<SenderWorkMode> workModeList = new List<SenderWorkMode>();

                if (string.IsNullOrEmpty(portName))
                {
                    resolver(workModeList);
                    return;
                }
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    for (int i = 0; i < senderCount; i++)
                    {
                        senderWorkMode = ReadWorkModeIn660ProCmd(portName, (byte)i);
                        workModeList.Add(senderWorkMode);
                        // The failed entry is added before stopping, so the list ends with it. For
                        // example, senderCount 3 with sender 1 failing gives two entries, the
                        // second with ReadResult false and RefleshMode.
                        if (senderWorkMode.ReadResult == false)
                        {
                            resolver(workModeList);
                            break;
                        }
                    }
                    // After the early break above, the promise is already resolved, and resolving
                    // an RSG promise again throws; this catch logs that case instead of letting it
                    // escape the task.
                    try
                    {
                        resolver(workModeList);
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(ex.ToString());
                    }
                });
            });
        }

        /// <summary>
        /// 发送卡的工作模式
        /// </summary>
        /// <param name="com"></param>
        /// <param name="sender"></param>
        /// <param name="workMode"></param>
        /// <returns></returns>
        private bool SendWorkModeIn660ProCmd(string com, byte sender, WorkModeEnum workMode)
        {
            bool res = false;
            // Starts unsignaled. It is set either by the completion callback or by the
            // refused-send branch, and WaitOne has no timeout of its own, so the thread resumes
            // only after one of those.
            AutoResetEvent locker = new AutoResetEvent(false);

            // The enum value is cast to a byte as the mode payload, with
            // SENDER_SIMPLYCOMMAND_TIMEOUT as the packet timeout.
            PackageRequestWriteData requestPack =
                TGProtocolParser.SetWorkModeIn660Pro(com, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)workMode, null,
                new CompletePackageRequestEventHandler((send, request) =>
                {
                    PackageRequestWriteData writePack = request.Request as PackageRequestWriteData;
                    // The result is written inside the callback and read after WaitOne, so the
                    // event also orders this write before the return.
                    res = IsCompleteOK(writePack);
                    locker.Set();
                }));

            // A refused packet gets no callback to wait for, so the result is forced false and the
            // event is set here.
            if (!_proxy.SendRequestWriteData(requestPack))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Dispose();
            return res;
        }

        /// <summary>
        /// 读取发送卡的工作模式
        /// </summary>
        /// <param name="com"></param>
        /// <param name="sender"></param>
        /// <returns></returns>
        private SenderWorkMode ReadWorkModeIn660ProCmd(string com, byte sender)
        {
            bool res = false;
            // ReadResult starts false, so it reports failure unless a branch below sets it.
            SenderWorkMode workResult = new SenderWorkMode();
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestReadData requestPack = TGProtocolParser.ReadWorkModeIn660Pro(com, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null,
                new CompletePackageRequestEventHandler((send, request) =>
                {
                    PackageRequestReadData readPack = request.Request as PackageRequestReadData;
                    res = IsCompleteOK(readPack);
                    workResult.ReadResult = res;
                    if (res)
                    {
                        byte[] data = readPack.Data;
                        if (data != null && data.Length > 0)
                        {
                            // A first data byte of 0x01 means PixelMode, and any other value means
                            // RefleshMode. If the read succeeds but returns no data, workMode
                            // keeps the enum's default value.
                            if (data[0] == 0x01)
                            {
                                workResult.workMode = WorkModeEnum.PixelMode;
                            }
                            else
                            {
                                workResult.workMode = WorkModeEnum.RefleshMode;
                            }
                        }
                    }
                    else
                    {
                        // Failed reads report RefleshMode together with ReadResult false.
                        workResult.workMode = WorkModeEnum.RefleshMode;
                    }
                    locker.Set();
                }));
            // Same refused-send handling as the write: mark failure, report RefleshMode and
            // release the waiting thread.
            if (!_proxy.SendRequestReadData(requestPack))
            {
                res = false;
                workResult.ReadResult = res;
                workResult.workMode = WorkModeEnum.RefleshMode;
                locker.Set();
            }
            locker.WaitOne();
            locker.Dispose();
            return workResult;
        }

        /// <summary>
        /// 是否通讯正常
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        private bool IsCompleteOK(PackageBase pack)
        {
            // All three conditions must hold. For example, a packet with Success and Succeed but
            // AckCode 1 counts as a failure.
            if ((pack.PackResult != PackageResults.Success) || (pack.CommResult != CommResults.Succeed) || (pack.AckCode != 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取读取发送卡是否支持备份与测试功能的PromiseItem
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="SenderIndex">发送卡索引列表</param>
        /// <returns></returns>
        private IEnumerable<IPromise<PackageRequestReadData>> GetIsSupportBackUpTestPromiseItems(string portName, List<int> SenderIndex)
        {
            // Each request is sent while the list is built, so all senders are queried
            // concurrently, before Promise.All is attached.
            List<IPromise<PackageRequestReadData>> promiseList = new List<IPromise<PackageRequestReadData>>();
            for (int i = 0; i < SenderIndex.Count; i++)
            {
                promiseList.Add(this.ReadIsSupportBackUpTestMode(portName, SenderIndex[i]));
            }
            return promiseList.ToArray().FromItems();
        }

        /// <summary>
        /// 读取一个发送卡是否支持备份与测试功能特性寄存器值
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="senderCount">发送卡索引</param>
        /// <returns></returns>
        private IPromise<PackageRequestReadData> ReadIsSupportBackUpTestMode(string portName, int senderCount)
        {
            // Never rejected: it resolves with the read packet on success and with null on a
            // failed reply or a refused send.
            Promise<PackageRequestReadData> promise = new Promise<PackageRequestReadData>();

            // The index is cast to a byte for the packet address.
            PackageRequestReadData requestPack = TGProtocolParser.ReadSender_IsSupportBackUpTestMode(portName, (byte)senderCount, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null,
                new CompletePackageRequestEventHandler((sender, e) =>
                {
                    if (IsCompleteOK(e.Request))
                    {
                        PackageRequestReadData readPack = e.Request as PackageRequestReadData;

                        promise.Resolve(readPack);
                    }
                    else
                    {
                        promise.Resolve(null);
                    }
                }));
            // The proxy refused the packet, so no callback will come and the promise resolves null
            // here.
            if (!_proxy.SendRequestReadData(requestPack))
            {
                promise.Resolve(null);
            }
            return promise;
        }

        /// <summary>
        /// 读取所有发送卡是否支持备份与测试功能特性寄存器值
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="SenderIndex">发送卡索引列表</param>
        /// <returns></returns>
        public IPromise<List<PackageRequestReadData>> ReadAllSenderIsSupportBackUpTestMode(string portName,List<int> SenderIndex)
        {
            Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
            // Promise.All keeps input order, so the list matches SenderIndex position by position,
            // with null for each failed sender. Any rejection is turned into a null list, so
            // callers check both the list and its entries.
            Promise<PackageRequestReadData>.All(GetIsSupportBackUpTestPromiseItems(portName, SenderIndex)).Then(
                rlist =>
                {
                    promise.Resolve(rlist.ToList());
                }).Catch(ex =>
                {
                    promise.Resolve(null);
                });
            return promise;
        }

        /// <summary>
        /// 读取所有发送卡所的光通讯模式
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="SenderIndex">发送卡索引列表</param>
        /// <returns></returns>
        public IPromise<List<PackageRequestReadData>> ReadAllSenderOpticalWorkMode(string portName, List<int> SenderIndex)
        {
            Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
            // Same join pattern as the backup/test read, but built from the optical-mode requests
            // in GetPromiseItems.
            Promise<PackageRequestReadData>.All(GetPromiseItems(portName, SenderIndex)).Then(
                rlist =>
                {
                    promise.Resolve(rlist.ToList());
                }).Catch(ex =>
                {
                    promise.Resolve(null);
                });
            return promise;
        }

        /// <summary>
        /// 读取一个发送卡所的光通讯模式
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="senderCount">发送卡索引</param>
        /// <returns></returns>
        private IPromise<PackageRequestReadData> ReadOneSenderOpticalWorkMode(string portName, int senderCount)
        {
           Promise<PackageRequestReadData> promise = new Promise<PackageRequestReadData>();
            // Mirrors ReadIsSupportBackUpTestMode, but uses the optical-mode register request.
            PackageRequestReadData requestPack = TGProtocolParser.ReadSender_OpticalWorkMode(portName, (byte)senderCount, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null,
                new CompletePackageRequestEventHandler((sender, e) =>
                {
                    if (IsCompleteOK(e.Request))
                    {
                        PackageRequestReadData readPack = e.Request as PackageRequestReadData;

                        promise.Resolve(readPack);
                    }
                    else
                    {
                        promise.Resolve(null);
                    }
                }));
            // The proxy refused the packet, so no callback will come and the promise resolves null
            // here.
            if (!_proxy.SendRequestReadData(requestPack))
            {
                promise.Resolve(null);
            }
            return promise;
        }

        /// <summary>
        /// 获取读取光通讯模式的PromiseItem
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="SenderIndex">发送卡索引列表</param>
        /// <returns></returns>
        private IEnumerable<IPromise<PackageRequestReadData>> GetPromiseItems(string portName,List<int> SenderIndex )
        {
            List<IPromise<PackageRequestReadData>> promiseList = new List<IPromise<PackageRequestReadData>>();
            // Each sender's request is sent during this loop, not when the returned sequence is
            // enumerated.
            for (int i = 0; i < SenderIndex.Count; i++)
            {
                 promiseList.Add(this.ReadOneSenderOpticalWorkMode(portName, SenderIndex[i]));
            }
            return promiseList.ToArray().FromItems();

        }

        /// <summary>
        /// 批量向发送卡写数据
        /// </summary>
        /// <param name="sender_SendDatas">待写寄存器数据列表</param>
        /// <returns></returns>
        public IPromise<List<bool>> SendAllSenderData(List<Sender_SendData> sender_SendDatas)
        {
            Promise<List<bool>> promise = new Promise<List<bool>>();
            // The result list is in the same order as sender_SendDatas, with false for each failed
            // write. A rejection from All resolves null instead.
            Promise<bool>.All(GetSendPromiseItems(sender_SendDatas)).Then(
                rlist =>
                {
                    promise.Resolve(rlist.ToList());
                }).Catch(ex =>
                {
                    promise.Resolve(null);
                });
            return promise;
        }

        /// <summary>
        /// Builds a raw register write from the address and payload, with zeros in the other
        /// numeric fields, and resolves true only when IsCompleteOK passes. Data's length is read
        /// for the packet, so Data must be set.
        /// </summary>
        public IPromise<bool> SendOneSenderData(Sender_SendData sender_SendData)
        {
            Promise<bool> promise = new Promise<bool>();

            // The register address arrives already split into its 16-bit halves by
            // Sender_SendDataStruct, and the timeout comes from the same struct instead of a
            // shared constant.
            PackageRequestWriteData requestPack = new PackageRequestWriteData(
                sender_SendData.senderAddr.PortName,
                sender_SendData.senderAddr.ComputerAddr,
                sender_SendData.senderAddr.SenderIndex,
                0,
                0,
                0, 
                sender_SendData.sender_SendDataStruct.RegisterHighAddr,
                sender_SendData.sender_SendDataStruct.RegisterLowAddr,
                0,
                sender_SendData.sender_SendDataStruct.TimeOut,
                "",
                sender_SendData.senderAddr.IsBroadCost, //广播
                sender_SendData.sender_SendDataStruct.Data,
                sender_SendData.sender_SendDataStruct.Data.Length,
                null,
                new CompletePackageRequestEventHandler((sender, e) =>
                {
                    if (IsCompleteOK(e.Request))
                    {
                        promise.Resolve(true);
                    }
                    else
                    {
                        promise.Resolve(false);
                    }
                }));

            // The proxy refused the packet, so no callback will come and the write resolves false
            // here.
            if (!_proxy.SendRequestWriteData(requestPack))
            {
                promise.Resolve(false);
            }

            return promise;
        }

        /// <summary>
        /// 获取批量写数据PromiseItem
        /// </summary>
        /// <param name="sender_SendDatas">待写寄存器数据列表</param>
        /// <returns></returns>
        private IEnumerable<IPromise<bool>> GetSendPromiseItems(List<Sender_SendData> sender_SendDatas)
        {
            List<IPromise<bool>> promiseList = new List<IPromise<bool>>();
            // One write per item is sent immediately, so batched writes to different senders are
            // in flight together.
            for (int i = 0; i < sender_SendDatas.Count; i++)
            {
                promiseList.Add(this.SendOneSenderData(sender_SendDatas[i]));
            }
            return promiseList.ToArray().FromItems();
        }
    }
    /// <summary>
    /// 发送卡的工作模式
    /// </summary>
    public class SenderWorkMode
    {
        /// <summary>
        /// true - 读成功； false - 读失败
        /// </summary>
        public  bool ReadResult { get; set; }
       
        /// <summary>
        /// 发送卡的电子模式
        /// </summary>
        public WorkModeEnum workMode { get; set; }
        /// <summary>
        /// 发送卡的光通讯模式
        /// </summary>
        public OpticalWorkMode opticalWorkMode { get; set; }
    }
}
