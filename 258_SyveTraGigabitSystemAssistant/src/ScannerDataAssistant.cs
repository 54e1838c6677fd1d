/*
 * Describes where and what to read or write on display hardware, and issues read requests through
 * the server proxy. Address classes name a serial port, sender card, port and unit board.
 * Data-structure classes split a 32-bit register address into two 16-bit halves and carry a length
 * or payload, a tag and a timeout. ScannerReader turns each address/structure pair into a
 * PackageRequestReadData and sends it with SendRequestReadData. The completed request comes back
 * through an RSG promise, or through a blocking wait in the Sync variants; batches gather results
 * in input order.
 */
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Message.Data;
using RSG;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SyveTra.GigabitSystem.Assistant
{
    /// <summary>
    /// 【指定】单个显示屏单个单元板的数据
    /// </summary>
    public class SpecifyReadScannerData
    {
        //显示屏地址信息
        public ScannerAddr scannerAddr;

        //数据结构信息
        public ReadDataStruct ReadDataStruct;

        /// <summary>
        /// Pairs one board address with one register read. The list overload of ReadAllScannerData
        /// reads each pair as its own request.
        /// </summary>
        public SpecifyReadScannerData(ScannerAddr scannerAddr, ReadDataStruct readDataStruct)
        {
            this.scannerAddr = scannerAddr;
            this.ReadDataStruct = readDataStruct;
        }
    }

    /// <summary>
    /// 发送显示屏单个单元板的数据
    /// </summary>
    public class SpecifySendScannerData
    {
        //显示屏地址信息
        public ScannerAddr ScannerAddr;

        //数据结构信息
        public WriteDataStruct WriteDataStruct;

        /// <summary>
        /// The write counterpart of SpecifyReadScannerData: a board address paired with the
        /// register and the bytes to write.
        /// </summary>
        public SpecifySendScannerData(ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
        {
            this.ScannerAddr = scannerAddr;
            this.WriteDataStruct = writeDataStruct;
        }
    }

    /// <summary>
    /// 【指定】单个显示屏单个发送接收卡的数据
    /// </summary>
    public class SpecifyReadSenderData
    {
        //显示屏地址信息
        public SenderAddr SenderAddr;

        //数据结构信息
        public ReadDataStruct ReadDataStruct;

        /// <summary>
        /// The same pairing as SpecifyReadScannerData, but addressed to a sender card, which has no
        /// port or board index.
        /// </summary>
        public SpecifyReadSenderData(SenderAddr senderAddr, ReadDataStruct readDataStruct)
        {
            this.SenderAddr = senderAddr;
            this.ReadDataStruct = readDataStruct;
        }
    }

    /// <summary>
    /// 发送显示屏单个发送接收卡的数据
    /// </summary>
    public class SpecifySendSenderData
    {
        //显示屏地址信息
        public SenderAddr SenderAddr;

        //数据结构信息
        public WriteDataStruct WriteDataStruct;

        /// <summary>
        /// Pairs a sender card address with the register and bytes to write.
        /// </summary>
        public SpecifySendSenderData(SenderAddr senderAddr, WriteDataStruct writeDataStruct)
        {
            this.SenderAddr = senderAddr;
            this.WriteDataStruct = writeDataStruct;
        }
    }


    /// <summary>
    /// 显示屏地址
    /// </summary>
    public class ScannerAddr : IEquatable<ScannerAddr>
    {
        /// <summary>
        /// 串口名称，必须传入（CT320传入Shell串口）
        /// </summary>
        public string PortName;

        /// <summary>
        /// 发送卡索引
        /// </summary>
        public byte SenderIndex;

        /// <summary>
        /// 发送卡端口号
        /// </summary>
        public byte PortIndex;

        /// <summary>
        /// 显示屏单个单元板地址
        /// </summary>
        public ushort ScanIndex;

        /// <summary>
        /// Only the port name is required, and the indices default to 0. For example, new
        /// ScannerAddr("COM3") addresses sender 0, port 0, board 0.
        /// </summary>
        public ScannerAddr(string portName, byte senderIndex = 0, byte portIndex = 0, ushort scanIndex = 0)
        {
            this.PortName = portName;
            this.SenderIndex = senderIndex;
            this.PortIndex = portIndex;
            this.ScanIndex = scanIndex;
        }

        /// <summary>
        /// Two addresses are equal only when all four fields match, and a null argument is never
        /// equal. PortName uses ordinal, case-sensitive comparison, so "com3" and "COM3" differ.
        /// </summary>
        public bool Equals(ScannerAddr scannerAddr)
        {
            if (scannerAddr == null)
                return false;
            return (scannerAddr.PortName == this.PortName &&
                scannerAddr.SenderIndex == this.SenderIndex &&
                scannerAddr.PortIndex == this.PortIndex &&
                scannerAddr.ScanIndex == this.ScanIndex);
        }
    }

    public class SenderAddr : IEquatable<SenderAddr>
    {
        /// <summary>
        /// 串口名称，必须传入（CT320传入Shell串口）
        /// </summary>
        public string PortName;

        /// <summary>
        /// 发送卡索引
        /// </summary>
        public byte SenderIndex;

        /// <summary>
        /// The sender index defaults to 0 when only the port is given.
        /// </summary>
        public SenderAddr(string portName, byte senderIndex = 0)
        {
            this.PortName = portName;
            this.SenderIndex = senderIndex;
        }

        /// <summary>
        /// Two sender addresses are equal when the port name (compared case-sensitively) and the
        /// sender index both match. A null argument is never equal.
        /// </summary>
        public bool Equals(SenderAddr senderAddr)
        {
            if (senderAddr == null)
                return false;
            return (senderAddr.PortName == this.PortName &&
                    senderAddr.SenderIndex == this.SenderIndex);
        }
    }



    #region 数据结构类和灌表辅助类



    /// <summary>
    /// 读数据数据结构信息
    /// </summary>
	public class ReadDataStruct
    {

        //寄存器高地址
        public ushort RegisterHighAddr;

        //寄存器低地址
        public ushort RegisterLowAddr;

        //数据长度
        public int DataLengh;

        /////标记
        public string Tag;

        /////超时时间
        public int TimeOut;

        /// <summary>
        /// The 32-bit register address is split into its upper and lower 16 bits: 0x0A0B0C0D gives
        /// RegisterHighAddr 0x0A0B and RegisterLowAddr 0x0C0D. The defaults read a length of one,
        /// with an empty tag and a timeout of 1000, and these values are passed unchanged into the
        /// request.
        /// </summary>
        public ReadDataStruct(uint registerAddr, int dataLengh = 1, string tag = "", int timeOut = 1000)
        {
            this.RegisterHighAddr = (ushort)(registerAddr >> 16);
            this.RegisterLowAddr = (ushort)registerAddr;
            this.DataLengh = dataLengh;
            this.Tag = tag;
            this.TimeOut = timeOut;
        }
    }
    /// <summary>
    /// 写数据结构信息
    /// </summary>
	public class WriteDataStruct
    {

        //寄存器高地址
        public ushort RegisterHighAddr;

        //寄存器低地址
        public ushort RegisterLowAddr;

        //数据
        public byte[] Data;

        /////标记
        public string Tag;

        /////超时时间
        public int TimeOut;

        /// <summary>
        /// 创建对象实例
        /// </summary>
        /// <param name="registerAddr">寄存器地址</param>
        /// <param name="data">发送的数据（6400协议暂时只想数组的第一个数据，CT320全部发送）</param>
        /// <param name="tag">标记</param>
        /// <param name="timeOut">超时时间</param>
        public WriteDataStruct(uint registerAddr, byte[] data, string tag = "", int timeOut = 1000)
        {
            // Uses the same address split as ReadDataStruct. The byte array is stored by
            // reference, so later changes the caller makes to it are seen through this object.
            this.RegisterHighAddr = (ushort)(registerAddr >> 16);
            this.RegisterLowAddr = (ushort)registerAddr;
            this.Data = data;
            this.Tag = tag;
            this.TimeOut = timeOut;
        }
    }

    /// <summary>
    /// 写文件结构信息
    /// </summary>
	public class WriteFileStruct
    {
        //寄存器高地址
        public ushort RegisterHighAddr;

        //寄存器低地址
        public ushort RegisterLowAddr;

        //文件名
        public string FileName;

        //文件偏移
        public int Offset;

        /////标记
        public string Tag;

        /////超时时间
        public int TimeOut;

        public WriteFileStruct(uint registerAddr, string fileName, int offset = 0, string tag = "", int timeOut = 1000)
        {
            // Uses the same high/low address split. The offset defaults to 0.
            this.RegisterHighAddr = (ushort)(registerAddr >> 16);
            this.RegisterLowAddr = (ushort)registerAddr;
            this.FileName = fileName;
            this.Offset = offset;
            this.Tag = tag;
            this.TimeOut = timeOut;
        }
    }
    #endregion

    #region 读数据辅助类
    /// <summary>
    /// Extension methods on the server proxy. The async methods return promises that signal failure
    /// with null rather than rejection, and the Sync methods block the calling thread.
    /// </summary>
    public static class ScannerReader
    {

        /// <summary>
        /// 读单个显示屏的单个请求信息（可以为异步方式，不会阻塞当前线程，用返回的Promise<T>进行判断和获取）
        /// 推荐使用异步方法进行操作，使用同步方式时，注意别阻塞UI线程
        /// </summary>
        /// <param name="proxy">ILCTServerBaseProxy服务器对象</param>
        /// <param name="scannerAddr">待读取显示屏的地址信息</param>
        /// <param name="readDataStructs">待读取显示屏的寄存器信息和长度</param>
        /// <returns>异步，返回一个Promise<PackageRequestReadData>单个包请求</returns>
        public static IPromise<PackageRequestReadData> ReadOneScannerData(this ILCTServerBaseProxy proxy,
            ScannerAddr scannerAddr, ReadDataStruct readDataStructs)
        {
            // This method only resolves the promise and never rejects it. Null means bad input or
            // a refused send; any other value is the completed request.
            Promise<PackageRequestReadData> promise = new Promise<PackageRequestReadData>();
            if (scannerAddr == null || readDataStructs == null)
            {
                promise.Resolve(null);
                return promise;
            }
            // The address fields map onto the request, with the source fixed to ServerLan and the
            // device type to NovaCtrl; the length comes from the structure. The completion
            // callback resolves the promise with the event's request, cast with "as", so a request
            // of another type arrives as null.
            PackageRequestReadData requestData = new PackageRequestReadData(scannerAddr.PortName,
                (byte)SourceAddr.ServerLan, scannerAddr.SenderIndex, (byte)DeviceType.NovaCtrl, scannerAddr.PortIndex,
                scannerAddr.ScanIndex, readDataStructs.RegisterHighAddr, readDataStructs.RegisterLowAddr,
                0, readDataStructs.TimeOut, readDataStructs.Tag, readDataStructs.DataLengh, null, delegate (object sender, CompletePackageRequestEventArgs e)
                {
                    PackageRequestReadData readData = e.Request as PackageRequestReadData;
                    promise.Resolve(readData);
                });

            // If the proxy refuses the request, the promise resolves with null at once, so the
            // caller sees the failure without waiting for a callback.
            if (!proxy.SendRequestReadData(requestData))
            {
                promise.Resolve(null);
            }
            return promise;
        }

        /// <summary>
        /// 读单个显示屏的单个请求信息（同步方式，请避免在UI线程调用，会造成线程阻塞，无法显示UI）
        /// </summary>
        /// <param name="proxy">ILCTServerBaseProxy服务器对象</param>
        /// <param name="scannerAddr">待读取显示屏的地址信息</param>
        /// <param name="readDataStructs">待读取显示屏的寄存器信息和长度</param>
        /// <returns>返回：单个收包请求</returns>
        public static PackageRequestReadData ReadOneScannerDataSync(this ILCTServerBaseProxy proxy,
            ScannerAddr scannerAddr, ReadDataStruct readDataStructs)
        {
            // The event starts unsignaled and is signaled by either the callback or the failure
            // branch. An AutoResetEvent stays set until a wait consumes it, so a callback that
            // runs before WaitOne is not missed.
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestReadData res = new PackageRequestReadData();
            // Unlike the async version, bad input returns an empty request object rather than
            // null, and nothing is sent.
            if (scannerAddr == null || readDataStructs == null)
            {
                locker.Dispose();
                return res;
            }
            PackageRequestReadData requestData = new PackageRequestReadData(scannerAddr.PortName,
                (byte)SourceAddr.ServerLan, scannerAddr.SenderIndex, (byte)DeviceType.NovaCtrl, scannerAddr.PortIndex,
                scannerAddr.ScanIndex, readDataStructs.RegisterHighAddr, readDataStructs.RegisterLowAddr,
                0, readDataStructs.TimeOut, readDataStructs.Tag, readDataStructs.DataLengh, null, delegate(object sender, CompletePackageRequestEventArgs e) 
                {
                    res = e.Request as PackageRequestReadData;
                    // The result is stored before the event is signaled, so the waiting thread
                    // reads the completed request.
                    locker.Set();
                });

            // A refused send sets the result to null and releases the wait straight away.
            if (!proxy.SendRequestReadData(requestData))
            {
                res = null;
                locker.Set();
            }
            // WaitOne has no timeout, so the thread blocks until the callback or the failure
            // branch signals. If this runs on a UI thread, the form cannot repaint in the
            // meantime.
            locker.WaitOne();
            locker.Dispose();
            return res;
        }


        /// <summary>
        /// 读取同一显示屏的多个寄存器请求数据（可以为异步方式，不会阻塞当前线程，用返回的Promise<T>进行判断和获取）
        /// 推荐使用异步方法进行操作，使用同步方式时，注意别阻塞UI线程
        /// </summary>
        /// <param name="proxy">ILCTServerBaseProxy服务器对象</param>
        /// <param name="scannerAddr">待读取显示屏的地址信息</param>
        /// <param name="readDataStructs">待读取显示屏的寄存器信息和长度</param>
        /// <returns>异步，返回一个Promise<List<PackageRequestReadData>>包请求<PackageRequestReadData>集合</returns>
        public static IPromise<List<PackageRequestReadData>> ReadAllScannerData(this ILCTServerBaseProxy proxy,
            ScannerAddr scannerAddr, List<ReadDataStruct> readDataStructs)
        {
            Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
            // A missing address, or an empty or missing register list, resolves to a one-element
            // list holding null rather than an empty list. Callers must therefore check the
            // element as well as the list.
            if (scannerAddr == null || readDataStructs == null || readDataStructs.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData> { null });
                return promise;
            }
            // Every request is sent while the array is being built; All only waits for the
            // results.
            IPromise<PackageRequestReadData>[] packageRequests = GetPromiseItems(proxy, scannerAddr, readDataStructs);
            // All resolves once every item has resolved, with results in the same order as the
            // register list, and a null from a refused send stays in its slot. If the combined
            // promise rejects, the outer promise resolves with null instead of rejecting.
            Promise<PackageRequestReadData>.All(packageRequests)
                    .Then(delegate(IEnumerable<PackageRequestReadData> rlist)
                    {
                        // ToList copies the results into the list that is handed to the caller.
                        promise.Resolve(rlist.ToList());
                    }).Catch(delegate(Exception ex)
                    {
                        promise.Resolve(null);
                    });
            return promise;
        }

        /// <summary>
        /// 批量同屏读取指定显示屏的请求数据，可指定不同的屏端口（可以为异步方式，不会阻塞当前线程，用返回的Promise<T>进行判断和获取）
        /// 推荐使用异步方法进行操作，使用同步方式时，注意别阻塞UI线程
        /// </summary>
        /// <param name="proxy">ILCTServerBaseProxy服务器对象</param>
        /// <param name="scannerAddrs">待读取显示屏的地址信息集合</param>
        /// <param name="readDataStruct">待读取显示屏的寄存器信息和长度</param>
        /// <returns>异步，返回一个Promise<List<PackageRequestReadData>>包请求<PackageRequestReadData>集合</returns>
        public static IPromise<List<PackageRequestReadData>> ReadAllScannerData(this ILCTServerBaseProxy proxy,
            List<ScannerAddr> scannerAddrs, ReadDataStruct readDataStruct)
        {
            Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
            // Uses the same validation and single-null result as the register-list overload.
            if (readDataStruct == null || scannerAddrs == null || scannerAddrs.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData> { null });
                return promise;
            }

            IPromise<PackageRequestReadData>[] packageRequests = new IPromise<PackageRequestReadData>[scannerAddrs.Count];

            for (int i = 0; i < scannerAddrs.Count; i++)
            {
                // Sends one request per address, all with the same register structure, before
                // anything waits on the results.
                packageRequests[i] = ReadOneScannerData(proxy, scannerAddrs[i], readDataStruct);
            }

            Promise<PackageRequestReadData>.All(packageRequests)
                    .Then(delegate(IEnumerable<PackageRequestReadData> rlist)
                    {
                        promise.Resolve(rlist.ToList());
                    }).Catch(delegate(Exception ex)
                    {
                        promise.Resolve(null);
                    });
            return promise;
        }


        /// <summary>
        /// 批量同屏读取指定显示屏的请求数据，可指定不同的屏端口（同步方式，请避免在UI线程调用，会造成线程阻塞，无法显示UI）
        /// </summary>
        /// <param name="proxy">ILCTServerBaseProxy服务器对象</param>
        /// <param name="scannerAddrs">待读取显示屏的地址信息集合</param>
        /// <param name="readDataStruct">待读取显示屏的寄存器信息和长度</param>
        /// <returns>返回：包请求<PackageRequestReadData>集合</returns>
        public static List<PackageRequestReadData> ReadAllScannerDataSync(this ILCTServerBaseProxy proxy,
            List<ScannerAddr> scannerAddrs, ReadDataStruct readDataStruct)
        {
            List<PackageRequestReadData> returnList = new List<PackageRequestReadData>();
            // Invalid input gives an empty list here, not the single-null list that the async
            // overloads return.
            if (readDataStruct == null || scannerAddrs == null || scannerAddrs.Count == 0)
            {
                return returnList;
            }

            PackageRequestReadData[] packageRequests = new PackageRequestReadData[scannerAddrs.Count];

            for (int i = 0; i < scannerAddrs.Count; i++)
            {
                // Requests run one after another, each blocking until it completes, so the total
                // time grows with the number of addresses. A refused send leaves null at that
                // index.
                packageRequests[i] = ReadOneScannerDataSync(proxy, scannerAddrs[i], readDataStruct);
            }

            return packageRequests.ToList();
        }

        /// <summary>
        /// 指定多个显示屏，读取不同显示屏的请求数据（可以指定不同的地址、寄存器信息和长度）（异步）
        /// </summary>
        /// <param name="proxy">ILCTServerBaseProxy服务器对象</param>
        /// <param name="specifyScannerDatas">读取数据详细结构体信息，数据1显示屏具体地址和对应数据的结构信息集合</param>
        /// <returns>当前包请求<PackageRequestReadData>集合的promise，如果出错，会返回null</returns>
        public static IPromise<List<PackageRequestReadData>> ReadAllScannerData(this ILCTServerBaseProxy proxy,
            List<SpecifyReadScannerData> specifyScannerDatas)
        {
            Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
            // A null or empty list resolves to the same single-null list used by the other async
            // overloads. Otherwise each pair becomes its own request, so different boards and
            // registers can be mixed in one batch, and the results come back in list order.
            if (specifyScannerDatas == null || specifyScannerDatas.Count == 0)
            {
                promise.Resolve(new List<PackageRequestReadData> { null });
                return promise;
            }
            // 生成 promise 对象
            IPromise<PackageRequestReadData>[] packageRequests = GetPromiseItems(proxy, specifyScannerDatas);

            // all 当给定的请求完成后 promise 被兑现
            Promise<PackageRequestReadData>.All(packageRequests)
                    .Then(delegate(IEnumerable<PackageRequestReadData> rlist) // 给定请求成功时
                    {
                        promise.Resolve(rlist.ToList());
                    }).Catch(delegate(Exception ex) // 任一请求失败时
                    {
                        promise.Resolve(null);
                    });
            return promise;
        }



        //生成同一显示屏多个寄存器的请求
        private static IPromise<PackageRequestReadData>[] GetPromiseItems(ILCTServerBaseProxy proxy,
            ScannerAddr scannerAddr, List<ReadDataStruct> ReadDataStructs)
        {
            // The array length matches the register list. Each slot is filled by
            // ReadOneScannerData, which sends at once, and a null structure in the list gives a
            // slot that is already resolved with null.
            IPromise<PackageRequestReadData>[] promises = new IPromise<PackageRequestReadData>[ReadDataStructs.Count];

            for (int i = 0; i < ReadDataStructs.Count; i++)
            {
                promises[i] = ReadOneScannerData(proxy, scannerAddr, ReadDataStructs[i]);
            }
            return promises;
        }

        /// <summary>
        /// 获取指定显示屏请求的请求信息
        /// </summary>
        /// <param name="proxy">ILCTServerBaseProxy服务器对象</param>
        /// <param name="specifyScannerDatas">详细结构体信息</param>
        /// <returns>IPromise（异步模式指定扫描显示屏）</returns>
        private static IPromise<PackageRequestReadData>[] GetPromiseItems(ILCTServerBaseProxy proxy,
            List<SpecifyReadScannerData> specifyScannerDatas)
        {
            IPromise<PackageRequestReadData>[] promises = new IPromise<PackageRequestReadData>[specifyScannerDatas.Count];

            for (int i = 0; i < specifyScannerDatas.Count; i++)
            {
                // Each element's own address and structure are used. A null address or structure
                // inside an element gives null at that index.
                promises[i] = ReadOneScannerData(proxy, specifyScannerDatas[i].scannerAddr, specifyScannerDatas[i].ReadDataStruct);
            }
            return promises;
        }
    }

    #endregion
}
