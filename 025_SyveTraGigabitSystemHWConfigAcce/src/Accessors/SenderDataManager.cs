/*
 * Sends work-mode, optical-work-mode, backup-test-support and raw register-write commands to
 * senders through an ILCTServerBaseProxy, and exposes the results as RSG promises. SendWorkModeCmd
 * and ReadWorkModeCmd run on a background task and call blocking helpers one sender at a time.
 * Each helper waits on an AutoResetEvent until either the completion callback or a refused send
 * sets it. The batch methods start every request at once, wrap each one in a promise resolved from
 * its completion callback, and join them with Promise.All. IsCompleteOK is the shared success
 * test, and failures resolve as false or null rather than rejecting.
 */
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;


using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RSG;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    public class SenderDataManager
    {
        /// <summary>
        /// Every request in this class is handed to this proxy, which is supplied once through the
        /// constructor.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;
        public SenderDataManager(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// Writes workMode to each sender in selectScan in list order and stops at the first
        /// failure, so it resolves true only if every write succeeded. For example, with {0,1,2},
        /// if sender 1 fails then sender 2 is never sent and the result is false. An empty port
        /// name or a null or empty list resolves false at once, without starting a task.
        /// </summary>
        public Promise<bool> SendWorkModeCmd(string portName, List<byte> selectScan,WorkModeEnum workMode)
        {
            Promise<bool> result = new Promise<bool>((resolver, reject) =>
            {
                bool res = false;
                if(string.IsNullOrEmpty(portName)==true ||selectScan==null ||selectScan.Count<=0)
                {
                    resolver(res);
                    return;
                }
                // The loop runs on a separate task because each helper call blocks until its reply
                // arrives, which lets the promise executor return immediately.
                Task.Factory.StartNew(() =>
                {
                    foreach (byte senderindex in selectScan)
                    {
                        res = SendWorkModeIn660ProCmd(portName, senderindex,workMode);
                        if (res == false)
                        {
                            // Returning here keeps the resolve after the loop from running a
                            // second time, which would throw.
                            resolver(res);
                            return;
                        }
                    }

                    resolver(res);

                });
            });

            return result;
        }

        /// <summary>
        /// Reads senders 0 through senderCount-1 in order and adds every result to the list,
        /// including the first failed one, and then stops. For example, with senderCount 3, if
        /// sender 1 fails the list holds two entries and the second has ReadResult false. A
        /// senderCount of zero or less resolves an empty list.
        /// </summary>
        public Promise<List<SenderWorkMode>> ReadWorkModeCmd(string portName,int senderCount)
        {
            Promise<List<SenderWorkMode>> result = new Promise<List<SenderWorkMode>>((resolver, reject) =>
            {
                SenderWorkMode senderReadRes = null;
                List<SenderWorkMode> workModeList = new List<SenderWorkMode>();

                if (string.IsNullOrEmpty(portName)==true)
                {
                    resolver(workModeList);
                    return;
                }

                Task.Factory.StartNew(() =>
                {
                    for (int i = 0; i < senderCount; i++)
                    {
                        // The loop index is cast to byte, so indices above 255 wrap around.
                        senderReadRes = ReadWorkModeIn660ProCmd(portName, (byte)i);
                        workModeList.Add(senderReadRes);
                        if (senderReadRes.ReadResult == false)
                        {
                            resolver(workModeList);
                            break;
                        }
                    }



                    // After a failed read the promise was already resolved before the break, so
                    // this second resolve throws; the catch absorbs the exception and writes it to
                    // the console.
                    try
                    {
                        resolver(workModeList);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                });
            });

            return result;
        }

        /// <summary>
        /// Blocks the calling thread until the write completes and returns IsCompleteOK of the
        /// finished request.
        /// </summary>
        private bool SendWorkModeIn660ProCmd(string com, byte sender,WorkModeEnum workMode)
        {
            bool res = false;

            // The event starts unset and is set exactly once, either by the completion callback or
            // by the refused-send branch below.
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData _workModeWriteCmd = TGProtocolParser.SetWorkModeIn660Pro(com, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)workMode, null, new CompletePackageRequestEventHandler((send, request) =>
                {
                    var writeRequest = request.Request as PackageRequestWriteData;
                    res = this.IsCompleteOK(writeRequest);
                    locker.Set();
                }));


            // When the proxy refuses the request, the event is set here so that the wait below
            // still returns.
            if (!_proxy.SendRequestWriteData(_workModeWriteCmd))
            {
                res = false;
                locker.Set();
            }
            // WaitOne has no timeout, so this call returns only after one of the two Set calls.
            locker.WaitOne();
            locker.Dispose();

            return res;
        }

        /// <summary>
        /// Blocks like the write helper and returns a SenderWorkMode that carries ReadResult and
        /// workMode. opticalWorkMode is never set here.
        /// </summary>
        private SenderWorkMode ReadWorkModeIn660ProCmd(string com, byte sender)
        {
            bool res = false;

            SenderWorkMode workResult = new SenderWorkMode();

            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestReadData _workModeReadCmd = TGProtocolParser.ReadWorkModeIn660Pro(com, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, new CompletePackageRequestEventHandler((send, request) =>
            {
                var readRequest = request.Request as PackageRequestReadData;
                res = this.IsCompleteOK(readRequest);
                workResult.ReadResult = res;
                if (res == true)
                {
                    byte[] readData = readRequest.Data;
                    if (readData != null && readData.Length != 0)
                    {
                        // A first data byte of 1 means MixingMode, and any other value means
                        // OutSplitMode. For example, {1} gives MixingMode, while {0} or {2} gives
                        // OutSplitMode. A successful read with null or empty data leaves workMode
                        // at its default.
                        if (readData[0] == 1)
                        {
                            workResult.workMode = WorkModeEnum.MixingMode;
                        }
                        else
                        {
                            workResult.workMode = WorkModeEnum.OutSplitMode;
                        }
                    }
                }
                else
                {
                    workResult.workMode = WorkModeEnum.OutSplitMode;
                }
                locker.Set();
            }));

            if (!_proxy.SendRequestReadData(_workModeReadCmd))
            {
                res = false;
                workResult.ReadResult = res;
                workResult.workMode = WorkModeEnum.OutSplitMode;
                locker.Set();
            }

            locker.WaitOne();
            locker.Dispose();
            return workResult;
        }

        /// <summary>
        /// Success requires all three checks at once: PackResult ok, CommResult OK and AckCode
        /// zero. Any single mismatch returns false.
        /// </summary>
        private bool IsCompleteOK(PackageBase pack)
        {
            if ((pack.PackResult != PackageResults.ok )|| (pack.CommResult != Nova.IO.Port.CommResults.OK) || pack.AckCode != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Each call to ReadIsSupportBackUpTestMode starts its request immediately, so all the
        /// reads are in flight before the caller attaches Promise.All. A duplicate index produces a
        /// separate request.
        /// </summary>
        private IEnumerable<IPromise<PackageRequestReadData>> GetIsSupportBackUpTestPromiseItems(string portName, List<int> SenderIndex)
        {
            Promise<PackageRequestReadData> result = new Promise<PackageRequestReadData>();
            List<IPromise<PackageRequestReadData>> items = new List<IPromise<PackageRequestReadData>>();
            for (int i = 0; i < SenderIndex.Count; i++)
            {
                items.Add(ReadIsSupportBackUpTestMode(portName, SenderIndex[i]));
            }
            return items.ToArray().FromItems();
        }

        /// <summary>
        /// The senderCount argument is sent as the sender index byte. The promise resolves with the
        /// completed request on success and with null on any failure, and it never rejects.
        /// </summary>
        private IPromise<PackageRequestReadData> ReadIsSupportBackUpTestMode(string portName, int senderCount)
        {
            Promise<PackageRequestReadData> promise = new Promise<PackageRequestReadData>();

            PackageRequestReadData command = TGProtocolParser.ReadSender_IsSupportBackUpTestMode(portName, (byte)senderCount, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, new CompletePackageRequestEventHandler((sender, e) =>
            {
                if (IsCompleteOK(e.Request) == true)
                {
                    PackageRequestReadData readResult = e.Request as PackageRequestReadData;
                    promise.Resolve(readResult);
                }
                else
                {
                    promise.Resolve(null);
                }
            }));

            // A refused send resolves null straight away, because this branch does not depend on
            // the callback.
            if (!_proxy.SendRequestReadData(command))
            {
                promise.Resolve(null);
            }
            return promise;
        }

        /// <summary>
        /// Each list entry holds the result for the SenderIndex entry at the same position, and a
        /// failed sender appears as a null entry. The whole result is null only if Promise.All
        /// rejects.
        /// </summary>
        public IPromise<List<PackageRequestReadData>> ReadAllSenderIsSupportBackUpTestMode(string portName, List<int> SenderIndex)
        {
            Promise<List<PackageRequestReadData>> result = new Promise<List<PackageRequestReadData>>();
            var tasks = GetIsSupportBackUpTestPromiseItems(portName, SenderIndex);
            Promise<PackageRequestReadData>.All(tasks)
                .Then
                (rlist =>
                {
                    result.Resolve(rlist.ToList());
                }).Catch((ex) =>
                {
                    result.Resolve(null);
                });

            return result;
        }

        /// <summary>
        /// Follows the same pattern as the backup-test read, but for optical work mode: it gives
        /// one entry per requested index, null for any sender that failed, and null for the whole
        /// list if All rejects.
        /// </summary>
        public IPromise<List<PackageRequestReadData>> ReadAllSenderOpticalWorkMode(string portName, List<int> SenderIndex)
        {
            Promise<List<PackageRequestReadData>> result = new Promise<List<PackageRequestReadData>>();
            var tasks = GetPromiseItems(portName, SenderIndex);
            Promise<PackageRequestReadData>.All(tasks).Then(rlist =>
            {
                result.Resolve(rlist.ToList());
            }).Catch((ex) =>
            {
                result.Resolve(null);
            });

            return result;
        }

        /// <summary>
        /// Like ReadIsSupportBackUpTestMode, the senderCount argument is cast to byte and used as
        /// the sender index.
        /// </summary>
        private IPromise<PackageRequestReadData> ReadOneSenderOpticalWorkMode(string portName, int senderCount)
        {
            Promise<PackageRequestReadData> promise = new Promise<PackageRequestReadData>();


            PackageRequestReadData command = TGProtocolParser.ReadSender_OpticalWorkMode(portName, (byte)senderCount, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, new CompletePackageRequestEventHandler((sender, e) =>
            {
                if (IsCompleteOK(e.Request) == true)
                {
                    PackageRequestReadData readResult = e.Request as PackageRequestReadData;
                    promise.Resolve(readResult);
                }
                else
                {
                    promise.Resolve(null);
                }
            }));

            if (!_proxy.SendRequestReadData(command))
            {
                promise.Resolve(null);
            }
            return promise;
        }

        private IEnumerable<IPromise<PackageRequestReadData>> GetPromiseItems(string portName, List<int> SenderIndex)
        {
            Promise<PackageRequestReadData> result = new Promise<PackageRequestReadData>();
            List<IPromise<PackageRequestReadData>> items = new List<IPromise<PackageRequestReadData>>();
            for (int i = 0; i < SenderIndex.Count; i++)
            {
                items.Add(ReadOneSenderOpticalWorkMode(portName, SenderIndex[i]));
            }
            return items.ToArray().FromItems();
        }
        /// <summary>
        /// Sends every write concurrently and resolves a list of true or false values, one per
        /// input item. The whole result is null only if All rejects.
        /// </summary>
        public IPromise<List<bool>> SendAllSenderData(List<Sender_SendData> sender_SendDatas)
        {
            Promise<List<bool>> result = new Promise<List<bool>>();
            var tasks = GetSendPromiseItems(sender_SendDatas);
            Promise<bool>.All(tasks).Then(rlist =>
            {
                result.Resolve(rlist.ToList());
            }).Catch((ex) =>
            {
                result.Resolve(null);
            });

            return result;
        }

        /// <summary>
        /// Builds the write package directly from the address and payload. It passes the register
        /// high and low words, the timeout, the broadcast flag, and Data with its length, so Data
        /// must not be null. The promise resolves true only when IsCompleteOK passes, and false
        /// otherwise or when the proxy refuses the send.
        /// </summary>
        public IPromise<bool> SendOneSenderData(Sender_SendData sender_SendData)
        {
            Promise<bool> promise = new Promise<bool>();

            PackageRequestWriteData command = new PackageRequestWriteData(sender_SendData.senderAddr.PortName, sender_SendData.senderAddr.ComputerAddr, sender_SendData.senderAddr.SenderIndex, 0x00, 0x00, 0x00, sender_SendData.sender_SendDataStruct.RegisterHighAddr, sender_SendData.sender_SendDataStruct.RegisterLowAddr, 0x00, sender_SendData.sender_SendDataStruct.TimeOut, "", sender_SendData.senderAddr.IsBroadCost, sender_SendData.sender_SendDataStruct.Data, sender_SendData.sender_SendDataStruct.Data.Length, null, new CompletePackageRequestEventHandler((sender, e) =>
            {
                if (IsCompleteOK(e.Request) == true)
                {
                    PackageRequestReadData readResult = e.Request as PackageRequestReadData;
                    promise.Resolve(true);
                }
                else
                {
                    promise.Resolve(false);
                }
            }));

            if (!_proxy.SendRequestWriteData(command))
            {
                promise.Resolve(false);
            }
            return promise;
        }

        /// <summary>
        /// Calling SendOneSenderData dispatches each write as the promise is created, so the writes
        /// are not serialized.
        /// </summary>
        private IEnumerable<IPromise<bool>> GetSendPromiseItems(List<Sender_SendData> sender_SendDatas)
        {
            Promise<bool> result = new Promise<bool>();
            List<IPromise<bool>> items = new List<IPromise<bool>>();
            for (int i = 0; i < sender_SendDatas.Count; i++)
            {
                items.Add(SendOneSenderData(sender_SendDatas[i]));
            }
            return items.ToArray().FromItems();
        }
    }

    /// <summary>
    /// A ReadWorkModeCmd result for one sender; when ReadResult is false, workMode holds
    /// OutSplitMode.
    /// </summary>
    public class SenderWorkMode
    {
        public bool ReadResult { get; set; }
        public WorkModeEnum workMode { get; set; }
        public OpticalWorkMode opticalWorkMode { get; set; }
    }

    public class SenderDataInfo
    {
        public SenderDataManager SenderMananger;
        public List<byte> EdidToSenderList;
        public WorkModeEnum WorkMode;
        public OpticalWorkMode opticalWorkMode;
    }

    /// <summary>
    /// Addresses one sender on a port. The constructor defaults to sender index 0 without
    /// broadcast, and ComputerAddr and DeviceTypes keep their field initializers.
    /// </summary>
    public class SenderAddr
    {
        public string PortName;
        public byte ComputerAddr = 0xfe;
        public byte SenderIndex;
        public byte DeviceTypes = 0x00;
        public bool IsBroadCost;

        public SenderAddr(string PortName, byte SenderIndex = 0, bool IsBroadCost = false)
        {
            this.PortName = PortName;
            this.SenderIndex = SenderIndex;
            this.IsBroadCost = IsBroadCost;
        }
    }

    public class Sender_SendDataStruct
    {
        public ushort RegisterHighAddr;
        public ushort RegisterLowAddr;
        public byte[] Data;
        public int TimeOut;

        /// <summary>
        /// Splits the 32-bit register address into two 16-bit halves. For example, 0x00120034 gives
        /// RegisterHighAddr 0x0012 and RegisterLowAddr 0x0034. TimeOut defaults to 2000 and is
        /// passed to the write package unchanged.
        /// </summary>
        public Sender_SendDataStruct(UInt32 RegisterAddr, byte[] Data, int TimeOut = 2000)
        {
            this.RegisterHighAddr = (ushort)(RegisterAddr >> 16);
            this.RegisterLowAddr = (ushort)(RegisterAddr);
            this.Data = Data;
            this.TimeOut = TimeOut;
        }
    }

    /// <summary>
    /// Pairs a target address with its payload, and SendAllSenderData issues one write for each of
    /// these.
    /// </summary>
    public class Sender_SendData
    {
        public SenderAddr senderAddr;
        public Sender_SendDataStruct sender_SendDataStruct;
        public Sender_SendData(SenderAddr senderAddr, Sender_SendDataStruct sender_SendDataStruct)
        {
            this.sender_SendDataStruct = sender_SendDataStruct;
            this.senderAddr = senderAddr;
        }
    }
}
