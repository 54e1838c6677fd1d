/*
 * Bridges a binary register read/write packet protocol to an HTTP JSON service. Write parses the
 * packet header from the caller's bytes, posts a read or write JSON body, and rebuilds a response
 * packet from the reply: header, optional Base64-decoded data, then a checksum. It appends that
 * packet to a shared receive buffer and raises DataReceived. Read then drains the buffer from the
 * front. Both methods share _recvBuffer and _bytesToRead under _recvLockObj. Open does nothing, so
 * the constructor's client is what makes the instance usable, and Close only drops that client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using log4net;
using Lx.CSharp.Common.Helper;
using Newtonsoft.Json;
using Nova.IO.Port;
using RestSharp;
using UserverHttpController;

namespace Nova.IO.Communication
{
    /// <summary>
    /// 远端通讯协议
    /// </summary>
    public class UserverHttpController : IDataCommuDevice
    {
        /// <summary>
        /// 日志对象
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region 属性定义
        /// <summary>
        /// 远端IP
        /// </summary>
        private readonly string _remoteIP = "127.0.0.1";

        /// <summary>
        /// 端口
        /// </summary>
        private readonly int _port = 8808;
        /// <summary>
        /// http请求客户端
        /// </summary>
        private RestClient _client;
        /// <summary>
        /// http接口的基础url
        /// </summary>
        private string _baseUrl = string.Empty;

        /// <summary>
        /// 读数据对象实例
        /// </summary>
        private byte[] _recvData;

        /// <summary>
        /// 存储响应包数据(执行多帧读操作时使用)
        /// </summary>
        private byte[] _recvBuffer;

        /// <summary>
        /// 当前读取到的字节位置
        /// </summary>
        private int _bytesToRead;

        /// <summary>
        /// 读入数据的buffer大小限制(字节)默认4M
        /// </summary>
        private int _readBufferSize = 4194304;

        /// <summary>
        /// 接收缓存锁
        /// </summary>
        private object _recvLockObj = new object();

        #endregion

        #region 属性实现
        /// <summary>
        /// 获取连接名称
        /// </summary>
        public string Name
        {
            // Reports only the remote IP, without port or scheme.
            get { return _remoteIP; }
        }

        /// <summary>
        /// 获取连接状态
        /// </summary>
        public bool IsOpen
        {
            // True just while a client object exists; no connection is checked, and Close makes
            // this false.
            get { return _client != null; }
        }

        /// <summary>
        /// Buffer sizes cannot be set through the interface; both accessors throw, and the receive
        /// buffer stays at _readBufferSize (4 MiB).
        /// </summary>
        public int ReadBufferSize
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public int WriteBufferSize
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造Userver Http通讯类
        /// </summary>
        /// <param name="remoteIP"></param>
        /// <param name="port"></param>
        /// <param name="linkType"></param>
        public UserverHttpController(string remoteIP, int port, string linkType)
        {
            // _readBufferSize is already set by its field initializer here, so the buffer is
            // 4194304 bytes.
            _recvBuffer = new byte[_readBufferSize];
            _remoteIP = remoteIP;
            _port = port;
            _baseUrl = linkType + "://" + remoteIP + ":" + port;
            _client = new RestClient(_baseUrl);
        }
        #endregion

        #region 公有方法
        /// <summary>
        /// 关闭当前通讯
        /// </summary>
        public void Close()
        {
            // After this, the _client.Execute calls throw inside their try blocks:
            // GetUserverEquipTypeCount returns 0, and Write logs the error and returns without
            // buffering anything.
            _client = null;
        }

        /// <summary>
        /// 打开通讯端口
        /// </summary>
        public void Open()
        {

        }

        /// <summary>
        /// 读取数据（截取指定长度数据段后剩余数据存放缓存中)
        /// </summary>
        /// <param name="buffer">存放数据缓存</param>
        /// <param name="offset">起始写入下标位置</param>
        /// <param name="count">读取数量</param>
        /// <returns>的读取数量</returns>
        public int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                logger.Info($"Read-bufferLength:{buffer.Length}");
                int bytesRead = 0;
                lock (_recvLockObj)
                {
                    // The copy length is the smallest of count, the room after offset, and the
                    // buffered byte count. Example: buffer length 100, offset 90, count 20, 50
                    // buffered gives available 10, so 10 bytes are copied.
                    var available = buffer.Length - offset;
                    bytesRead = available > count ? count : available;   //数据至少可以填满传入开辟数组
                    bytesRead = _bytesToRead > bytesRead ? bytesRead : _bytesToRead;  //_bytesToRead>0  
                    if (bytesRead == 0)
                    {
                        // Returns 0 at once when nothing is buffered or there is no room; it does
                        // not wait for data.
                        return 0;
                    }
                    // Data is always taken from index 0, so unread bytes must stay packed at the
                    // front of _recvBuffer; the block below keeps that rule.
                    Buffer.BlockCopy(_recvBuffer, 0, buffer, offset, bytesRead);
                    _bytesToRead -= bytesRead;
                    if (_bytesToRead > 0)
                    {
                        //分配数组，将上面没取出来的数据存放
                        var newdata = new byte[_bytesToRead];
                        // The remainder is copied to a temporary array, the whole buffer is
                        // cleared, and the remainder is copied back to index 0. Example: 30
                        // buffered, 10 read leaves bytes 10..29 moved to 0..19 and _bytesToRead at
                        // 20.
                        Buffer.BlockCopy(_recvBuffer, bytesRead, newdata, 0, newdata.Length);
                        Array.Clear(_recvBuffer, 0, _recvBuffer.Length);
                        Buffer.BlockCopy(newdata, 0, _recvBuffer, 0, newdata.Length);
                    }
                }
                return bytesRead;
            }
            catch (Exception e)
            {
                logger.Error($"Userver.Read Error:{e}");
                // -1 marks an exception, distinct from 0 for no data.
                return -1;
            }
        }

        /// <summary>
        /// 获取用户服务子卡数
        /// </summary>
        /// <returns></returns>
        public int GetUserverEquipTypeCount()
        {
            var requestUrl = Constants.C_GetSubCardCountHttpUrl;
            RestRequest request = new RestRequest(requestUrl, Method.GET);
            // Timeout is 1000 ms.
            request.Timeout = 1000;
            try
            {
                var response = _client.Execute(request);
                logger.InfoFormat("Userver接口，获取子卡数响应【{0}】", response.Content);
                var responseData = JsonConvert.DeserializeObject<ResponseDataForSubCardCount>(response.Content);
                // Only service code 0 counts as success. A nonzero code, a null deserialization
                // result or any exception all return 0, so a caller cannot tell a failure from
                // zero cards.
                if (responseData != null && responseData.code == 0)
                {
                    logger.InfoFormat($"Userver接口，获取子卡数成功；数量【{responseData.data.netportSubcardCount}】");
                    return responseData.data.netportSubcardCount;
                }
                logger.InfoFormat($"Userver接口，获取子卡数状态失败【{responseData?.code}】");
                return 0;
            }
            catch (Exception ex)
            {
                logger.Error("Userver接口，获取子卡数异常默认为0", ex);
                return 0;
            }
        }

        /// <summary>
        /// 根据当前值返回剩余未读出的值
        /// </summary>
        public int BytesToRead
        {
            get
            {
                // Bytes appended by Write and not yet consumed by Read.
                return _bytesToRead;
            }
        }

        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="buffer">存放数据缓存</param>
        /// <param name="offset">同Stream中的参数</param>
        /// <param name="count">同Stream中的参数</param>
        public void Write(byte[] buffer, int offset, int count)
        {
            logger.InfoFormat($"Userver接口：执行数据开始");
            // The header is read from index 0 of buffer. packageHeader is kept so the reply can be
            // rebuilt as a protocol packet, and requestUrl picks the read or write endpoint.
            var requestBody = ThirdGenerationProtocolPackageToHttpObject(buffer, out var packageHeader, out var requestUrl);
            logger.InfoFormat($"Userver接口：执行数据地址【{requestUrl}】长度【{buffer.Length}】数据【{BitConverter.ToString(buffer).Replace("-", " ")}】");

            RestRequest request = new RestRequest(requestUrl, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.Timeout = 1000;
            request.AddJsonBody(requestBody);

            RestResponse response = null;
            try
            {
                // An exception is logged and swallowed; response stays null, so the check below
                // returns without buffering or raising DataReceived.
                response = (RestResponse)_client.Execute(request);
                logger.InfoFormat("Userver接口：响应数据为【{0}】", response.Content);
            }
            catch (Exception e)
            {
                logger.Error("Userver接口：请求异常", e);
            }

            //接口请求成功但无回包数据时（通常是发送命令异常），打印日志后直接返回
            try
            {
                //判断回包异常情况
                if (response == null || string.IsNullOrEmpty(response.Content))
                {
                    logger.WarnFormat($"Userver接口回包异常！！！！！！");
                    return;
                }

                // Conversion and the buffer update happen under the lock, so Read never sees a
                // half-appended packet.
                lock (_recvLockObj)
                {
                    //解析回包数据
                    try
                    {
                        _recvData =
                            HttpResponseStrToThirdGenerationProtocolPackage(packageHeader,
                                JsonConvert.DeserializeObject<ResponseData>(response.Content));
                        logger.InfoFormat($"Userver接口：响应处理完成【{BitConverter.ToString(_recvData).Replace("-", " ")}】");
                    }
                    catch (Exception e)
                    {
                        logger.Error("Userver接口：转换三代协议异常", e);
                        return;
                    }

                    // When the new packet does not fit in the free space, the oldest buffered
                    // bytes are dropped from the front to make room. Example: 4194300 buffered and
                    // a 10-byte packet give discardLen 6; the last 4194294 bytes move to index 0,
                    // and after the append the buffer holds 4194304.
                    if (_recvData.Length > _readBufferSize - _bytesToRead)
                    {
                        //需要丢弃的字节长度
                        var discardLen = _recvData.Length - (_readBufferSize - _bytesToRead);
                        var temp = new byte[_bytesToRead];
                        Buffer.BlockCopy(_recvBuffer, 0, temp, 0, _bytesToRead);
                        if (_bytesToRead - discardLen < 0)
                        {
                            // Reached when the packet alone needs more than the buffered bytes can
                            // free. The packet is then dropped, the old data stays, and no event
                            // is raised.
                            return;
                        }
                        Buffer.BlockCopy(temp, discardLen, _recvBuffer, 0, _bytesToRead - discardLen);
                        _bytesToRead -= discardLen;
                    }

                    Buffer.BlockCopy(_recvData, 0, _recvBuffer, _bytesToRead, _recvData.Length);
                    _bytesToRead += _recvData.Length;
                    // The handler runs on this thread while the lock is held. A handler that calls
                    // Read re-enters the lock, while Read on other threads waits until Write
                    // finishes.
                    if (DataReceived != null)
                        DataReceived(this, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                logger.Error($"Userver.Write Error:{e}");
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Http响应数据转三代协议包
        /// </summary>
        /// <param name="requestPackInfo"></param>
        /// <param name="responseData"></param>
        /// <returns></returns>
        private byte[] HttpResponseStrToThirdGenerationProtocolPackage(PackageHeader requestPackInfo, ResponseData responseData)
        {
            byte[] bytesData = null;            //读取返回的数据
            // Enum GetHashCode gives its integer value, so this tests Code == 0. Only read replies
            // with a non-null payload are decoded; write replies carry the header and checksum
            // only.
            if (requestPackInfo.Code == TransactionCode.Read.GetHashCode() && responseData.data != null && responseData.data.data != null)
            {
                bytesData = Convert.FromBase64String(responseData.data.data);
                logger.InfoFormat($"Userver接口，读数据，读数据Base64处理【{BitConverter.ToString(bytesData).Replace("-", " ")}】");
            }

            // ACK is 0 when the service returned code 0, otherwise 1.
            var ack = (byte)(responseData.code == 0 ? 0 : 1);
            // The request header is echoed back. Because OrganizePackage takes sourceAddress
            // before destinationAddress, passing DestinationAddress first swaps source and
            // destination in the reply.
            return OrganizePackage(ack, requestPackInfo.Labels, (byte)requestPackInfo.DeviceType.GetHashCode(),
                requestPackInfo.DestinationAddress, requestPackInfo.SourceAddress,
                requestPackInfo.PortAddress, requestPackInfo.BoardAddress,
                requestPackInfo.Code.ToString().GetEnum<TransactionCode>(), requestPackInfo.PacketType, requestPackInfo.RegisterUnitAddress,
                requestPackInfo.ValidDataLength, bytesData);
        }

        /// <summary>
        /// 三代协议转请求包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="packageHeader"></param>
        /// <param name="httpUrl"></param>
        /// <returns></returns>
        private object ThirdGenerationProtocolPackageToHttpObject(byte[] data, out PackageHeader packageHeader,
            out string httpUrl)
        {
            try
            {
                // Marshal.SizeOf gives 18 for PackageHeader with Pack = 2: Mark 0–1, six single
                // bytes 2–7, BoardAddress 8–9, Code 10, PacketType 11, RegisterUnitAddress 12–15,
                // ValidDataLength 16–17.
                byte[] GetHeaderByteArr = data.SubBytes(0, Global.G_PackageHeaderLength);       //取三代协议包头的字节数组
                packageHeader = GetHeaderByteArr.BytesToStruct<PackageHeader>();       //转换成三代协议包头结构体
                // A read request sends only addressing and the length to read, with no payload.
                if (packageHeader.Code == TransactionCode.Read.GetHashCode())               //读
                {
                    var readBody = new ReadDataBody()
                    {
                        subcardIndex = packageHeader.DestinationAddress,
                        netportIndex = packageHeader.PortAddress,
                        cabinetIndex = packageHeader.BoardAddress,
                        address = (int)packageHeader.RegisterUnitAddress,
                        datalen = packageHeader.ValidDataLength,
                    };
                    httpUrl = Constants.C_ReadRequestToUserverHttpUrl;
                    logger.InfoFormat($"Userver接口：读【{packageHeader.DeviceType}】数据，发送卡【{readBody.subcardIndex}】网口【{readBody.netportIndex}】接收卡【{readBody.cabinetIndex}】地址【{$"{"0x"}{readBody.address:X8}"}】长度【{readBody.datalen}】");
                    return readBody;
                }
                // The payload is the ValidDataLength bytes right after the header; the trailing
                // checksum is not included.
                var reqPack = data.SubBytes(Global.G_PackageHeaderLength, packageHeader.ValidDataLength);   //取三代协议包头到数据域之后的所有数据
                var writeBody = new WriteDataBody()
                {
                    subcardIndex = packageHeader.DestinationAddress,
                    netportIndex = packageHeader.PortAddress,
                    cabinetIndex = packageHeader.BoardAddress,
                    address = (int)packageHeader.RegisterUnitAddress,
                    data = Convert.ToBase64String(reqPack),
                };
                // The checks run in order, so the highest broadcast level wins. Destination 255
                // means all subcards (1); port 255 means all net ports of one subcard (2); board
                // 65535 means all receiving cards on one port (3). Each broadcast level zeroes the
                // indices beneath it.
                if (packageHeader.DestinationAddress == 255)
                {
                    writeBody.isBroadcast = 1;
                    writeBody.subcardIndex = 0;
                    writeBody.netportIndex = 0;
                    writeBody.cabinetIndex = 0;
                }
                else if (packageHeader.PortAddress == 255)
                {
                    writeBody.isBroadcast = 2;
                    writeBody.netportIndex = 0;
                    writeBody.cabinetIndex = 0;
                }
                else if (packageHeader.BoardAddress == 65535)
                {
                    writeBody.isBroadcast = 3;
                    writeBody.cabinetIndex = 0;
                }
                else
                {
                    writeBody.isBroadcast = 0;
                }
                httpUrl = Constants.C_WriteRequestToUserverHttpUrl;
                logger.InfoFormat($"Userver接口：写【{packageHeader.DeviceType}】数据，发送卡【{writeBody.subcardIndex}】网口【{writeBody.netportIndex}】接收卡【{writeBody.cabinetIndex}】地址【{$"{"0x"}{writeBody.address:X8}"}】数据【{BitConverter.ToString(reqPack).Replace("-", " ")}】");
                return writeBody;
            }
            catch (Exception ex)
            {
                // On any parse failure the body and URL are null and the header is left at its
                // default.
                logger.Error("Userver转换三代协议包异常", ex);
                packageHeader = new PackageHeader();
                httpUrl = null;
                return null;
            }
        }

        /// <summary>
        /// 发送接收数据组包函数
        /// </summary>
        /// <param name="ACK">0正常回包,1异常回包</param>
        /// <param name="sqlNum">包校验号</param>
        /// <param name="deviceType">设备类型(屏：0,扫描卡：1,多功能卡：2,驱动：3,3D：4,)</param>
        /// <param name="sourceAddress">发送者地址</param>
        /// <param name="destinationAddress">目标地址</param>
        /// <param name="portAddress">端口地址</param>
        /// <param name="boardAddress">板卡地址</param>
        /// <param name="transactionCode">交易码(读0，写1)</param>
        /// <param name="packetType">包类型</param>
        /// <param name="registerUnitAddress">寄存器单元地址</param>
        /// <param name="validDataLength">数据域长度</param>
        /// <param name="data">数据域</param>
        /// <returns></returns>
        private byte[] OrganizePackage(byte ACK, byte sqlNum,
            byte deviceType, byte sourceAddress, byte destinationAddress,
            byte portAddress, ushort boardAddress,
            TransactionCode transactionCode, byte packetType, uint registerUnitAddress,
            ushort validDataLength, byte[] data)
        {
            // Reply layout: the 18-byte header, optional data, then the 2-byte CheckOut.
            List<byte> bytes = new List<byte>();
            var packageHeader = new PackageHeader()
            {
                Mark = Constants.C_ResponseMark,  //请求数据包0x55AA
                ACK = ACK,
                Labels = sqlNum,    //包校验号 请求发送1 接收原样返回
                SourceAddress = sourceAddress,
                DestinationAddress = destinationAddress,
                DeviceType = deviceType,
                PortAddress = portAddress,
                BoardAddress = boardAddress,
                Code = (byte)transactionCode,
                PacketType = packetType,
                RegisterUnitAddress = registerUnitAddress,
                ValidDataLength = (ushort)(data != null
                    ? validDataLength
                    : 0)
            };
            bytes.AddRange(Helper.StructToBytes(packageHeader).ToList());   //包头
            if (data != null)                                               //数据域
            {
                bytes.AddRange(data.ToList());
            }
            //校验域
            var checkOut = new CheckOut()
            {
                Value = CalcCheckOut(PackageTransportType.Response, bytes.ToArray(), packageHeader,
                    Global.G_PackageHeaderLength)
            };
            bytes.AddRange(Helper.StructToBytes(checkOut).ToList());
            return bytes.ToArray();
        }
        /// <summary>
        /// 计算校验和
        /// </summary>
        /// <param name="packageTransportType"></param>
        /// <param name="data"></param>
        /// <param name="packageHeader"></param>
        /// <param name="headerDataLength"></param>
        /// <returns></returns>
        private ushort CalcCheckOut(PackageTransportType packageTransportType, byte[] data, PackageHeader packageHeader, int headerDataLength)
        {
            ushort sum = 0;
            // The loop skips the 2-byte Mark. For a write reply or a read request it sums only
            // header bytes 2..17; otherwise it also sums ValidDataLength data bytes. Example: a
            // read reply with 4 data bytes sums indices 2..21.
            for (var i = Marshal.SizeOf(packageHeader.Mark); i < headerDataLength +
                       ((packageHeader.Code.Equals((byte)TransactionCode.Write) &&
                         packageTransportType.Equals(PackageTransportType.Response)) ||
                        (packageHeader.Code.Equals((byte)TransactionCode.Read) &&
                         packageTransportType.Equals(PackageTransportType.Request))
                           ? 0
                           : packageHeader.ValidDataLength) /*将数据域也用来验证*/; i++)
            {
                sum += data[i];
            }

            // Adds the trailer constant 0x5555, the same value as Constants.C_CHECKOUT_CODE.
            // Because sum is a ushort, every addition wraps modulo 65536.
            sum += 0x5555;

            return sum;
        }
        #endregion

        #region 实现IDataCommuDevice
        /// <summary>
        /// Raised by Write each time a reply packet has been appended to the receive buffer.
        /// </summary>
        public event EventHandler DataReceived;
        #endregion

        /// <summary>
        /// JSON body for the write endpoint. Newtonsoft serializes the public fields under these
        /// exact names, so renaming a field changes the request. data holds the payload as Base64,
        /// and isBroadcast holds the level chosen from the header.
        /// </summary>
        public class WriteDataBody
        {
            //子卡索引
            public int subcardIndex;
            //网口索引
            public int netportIndex;
            //机箱索引
            public int cabinetIndex;
            //地址
            public int address;
            //数据
            public string data;
            //是否为广播0不是1全子卡2全网口3全接受卡4非法
            public int isBroadcast;
        }
        /// <summary>
        /// JSON body for the read endpoint; datalen is the header's ValidDataLength.
        /// </summary>
        public class ReadDataBody
        {
            //子卡索引
            public int subcardIndex;
            //网口索引
            public int netportIndex;
            //机箱索引
            public int cabinetIndex;
            //地址
            public int address;
            //数据长度
            public int datalen;
        }

        /// <summary>
        /// On a read reply, data holds the returned bytes as Base64.
        /// </summary>
        public class Data
        {
            public string data;
        }

        /// <summary>
        /// Reply to read and write requests; code 0 is treated as success and sets ACK to 0.
        /// </summary>
        public class ResponseData
        {
            public int code;
            public string message;
            public Data data;
        }

        /// <summary>
        /// Reply from the subcard count endpoint; the count is used only when code is 0.
        /// </summary>
        public class ResponseDataForSubCardCount
        {
            public int code;
            public string message;
            public DataForSubCardCount data;
        }

        public class DataForSubCardCount
        {
            public int netportSubcardCount;
        }
    }
}
