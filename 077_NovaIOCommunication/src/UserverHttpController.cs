/*
 * Bridges byte-level third-generation protocol packets to a JSON HTTP API through RestSharp. Write
 * parses an outgoing packet's header and POSTs a read or write body. It then rebuilds a reply
 * packet with swapped addresses and a fresh checksum, and appends it to an in-memory receive
 * buffer. Read drains that buffer from the front, DataReceived fires after each append, and
 * _recvLockObj guards the state the two share. The other public methods are standalone GET queries
 * for subcard counts, subcard configuration, a feature flag inside an XML file and a customized
 * sender name, and each returns a default value when it fails.
 */
using Torlero.CSharp.Common.Helper;
using Newtonsoft.Json;
using Nova.IO.Communication.Model;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;

namespace Nova.IO.Communication
{
    //<summary>
    //UserverHttp数据转换器
    //</summary>
    public class UserverHttpController : IDataCommuDevice
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region field
        /// <summary>
        /// 远端IP地址
        /// </summary>
        private readonly string _remoteIP = "127.0.0.1";

        /// <summary>
        /// 端口
        /// </summary>
        private readonly int _port = 8808;
        /// <summary>
        /// Request timeout in milliseconds, assigned to RestRequest.Timeout on every request this
        /// class issues.
        /// </summary>
        private readonly int httpTimeOut = 3000;
        /// <summary>
        /// Http客户端
        /// </summary>
        private RestClient _client = null;

        /// <summary>
        /// Base Url
        /// </summary>
        private string _baseUrl = string.Empty;

        /// <summary>
        /// 接收数据
        /// </summary>
        private byte[] _recvData = null;

        /// <summary>
        /// 接收缓冲区的大小
        /// </summary>
        private int _readBufferSize = 4 * 1024 * 1024;
        /// <summary>
        /// Guards _recvBuffer and _bytesToRead, so a Read cannot interleave with Write's append or
        /// overflow shift.
        /// </summary>
        private object _recvLockObj = new object();
        /// <summary>
        /// Guards reads of SendSubs during destination-address remapping.
        /// </summary>
        private object _lockObj = new object();

        /// <summary>
        /// Lookup table for subcard mode: a packet's DestinationAddress is used as an index into
        /// this list and replaced by that entry's index before the request body is built.
        /// </summary>
        public List<SendSubCard> SendSubs { get; set; } = new List<SendSubCard>();

        #endregion

        #region contructor

        /// <summary>
        /// 初始化HttpClient工具类
        /// </summary>
        /// <param name="remoteIP">远端IP</param>
        /// <param name="port">端口</param>
        public UserverHttpController(string remoteIP, int port, string linkType)
        {
            // Field initializers, including the later null for _recvBuffer, run before this body,
            // so this 4 MiB (4,194,304 byte) allocation is what remains; it is never resized, and
            // Write drops the oldest bytes instead of growing it.
            _recvBuffer = new byte[_readBufferSize];
            _remoteIP = remoteIP;
            _port = port;
            _baseUrl = linkType + "://" + remoteIP + ":" + port;
            _client = new RestClient(_baseUrl);
        }
        #endregion

        #region method

        //<summary>
        //关闭通道
        //</summary>
        public void Close()
        {
            // IsOpen derives from this reference, so it reports false after Close.
            _client = null;
        }

        //<summary>
        //打开链接
        //</summary>
        public void Open()
        {
        }
        #endregion

        #region property

        /// <summary>
        /// 设备名
        /// </summary>
        public string Name => _remoteIP;

        /// <summary>
        /// 是否打开
        /// </summary>
        public bool IsOpen => _client != null;

        public int ReadBufferSize { get; set; }
        public int WriteBufferSize { get; set; }

        /// <summary>
        /// 报文转换只针对子卡模式
        /// </summary>
        public bool IsSubCard { get; set; }
        #endregion

        #region ReceiveBuffer

        /// <summary>
        /// 接收缓冲区
        /// </summary>
        private byte[] _recvBuffer = null;

        /// <summary>
        /// 可读取数据长度
        /// </summary>
        private int _bytesToRead = 0;

        /// <summary>
        /// 可读数据的长度
        /// </summary>
        public int BytesToRead => _bytesToRead;

        /// <summary>
        /// 读取接收缓冲区中的数据
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int Read(byte[] buffer, int offset, int count)
        {
            #region 2.0（未使用包长度表）

            int nRet = 0;
            lock (_recvLockObj)
            {

                // The amount copied is the smallest of count, the room left in buffer after
                // offset, and the bytes held; e.g. count 100, buffer length 50, offset 10 and 30
                // held give min(100, 40, 30) = 30.
                int reduceBuff = buffer.Length - offset;
                nRet = reduceBuff > count ? count : reduceBuff;
                nRet = _bytesToRead > nRet ? nRet : _bytesToRead;
                // Returns 0 without touching buffer when nothing is held or the destination has no
                // room.
                if (nRet == 0)
                {
                    return 0;
                }

                Buffer.BlockCopy(_recvBuffer, 0, buffer, offset, nRet);
                _bytesToRead -= nRet;

                // The remaining bytes move to the front through a temporary copy, so unread data
                // always sits at indices 0.._bytesToRead-1, which Write relies on when appending
                // at _bytesToRead; e.g. 10 held and 4 read moves bytes 4..9 to 0..5.
                if (_bytesToRead > 0)
                {
                    byte[] newRecBuf = new byte[_bytesToRead];
                    Buffer.BlockCopy(_recvBuffer, nRet, newRecBuf, 0, newRecBuf.Length);
                    Array.Clear(_recvBuffer, 0, _recvBuffer.Length);
                    Buffer.BlockCopy(newRecBuf, 0, _recvBuffer, 0, newRecBuf.Length);
                }
            }

            return nRet;
            #endregion
        }

        /// <summary>
        /// 获取Userver的子卡数数据
        /// </summary>
        /// <returns></returns>
        public List<NetportSubcardCountItem> GetUserverEquipTypeCount()
        {
            var request = new RestRequest(Constants.C_GetSubCardCountHttpUrl, Method.GET);
            request.Timeout = httpTimeOut;
            List<NetportSubcardCountItem> count = new List<NetportSubcardCountItem>();
            try
            {
                var response = _client.Execute(request);
                if (!string.IsNullOrEmpty(response.Content))
                {
                    // The JSON is parsed loosely first because data.netportSubcardCount may be
                    // either a number or an array of items; a missing data object throws into the
                    // catch, which returns the empty list.
                    var result = Newtonsoft.Json.Linq.JObject.Parse(response.Content);
                    var code = (int)result["code"];
                    var tempCount = result["data"]["netportSubcardCount"];

                    // Any non-zero code skips both branches and returns the empty list.
                    if (code == (int)ResponseCode.Success)
                    {
                        int realCount;
                        //Unico 获取子卡数失败默认0，当前版本获取子卡数成功为数字，无子产品获取子卡数为null
                        //Userver获取子卡数（云固件6.1.9版本以上的，即当前版本固件包），若有子卡数为子卡列表，若无子卡数为0
                        //因此增加该代码判断
                        if (Int32.TryParse(tempCount.ToString(), out realCount))
                        {
                            for (int i = 0; i < realCount; i++)
                            {
                                NetportSubcardCountItem item = new NetportSubcardCountItem()
                                {
                                    index = i,
                                    slotId = i,
                                    noHSubCard = true
                                };
                                count.Add(item);
                            }
                            return count;
                        }
                        else
                        {
                            // Otherwise the same content is deserialized into the nested Root,
                            // whose data carries the item list as the server sent it.
                            var temp = JsonConvert.DeserializeObject<Root>(response.Content);
                            return count = temp.data.netportSubcardCount;
                        }

                    }
                }
                else
                {
                    // An empty body only logs, then falls through to return the empty list.
                    logger.InfoFormat("Userver接口({0})，获取子卡数响应为空", Constants.C_GetSubCardCountHttpUrl);
                }
                return count;
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("Userver接口({0})，获取子卡数异常默认为0", Constants.C_GetSubCardCountHttpUrl), ex);
                return count;
            }
        }

        /// <summary>
        /// 获取Userver的子卡类型数据
        /// </summary>
        /// <returns></returns>
        public List<SubcardsItem> GetUserverEquipType()
        {
            var request = new RestRequest(Constants.C_ReadChildCardToUserverHttpUrl, Method.GET);
            request.Timeout = httpTimeOut;
            // nodeId is fixed at 1 as a query-string parameter, as in the other configuration
            // queries of this class.
            request.AddParameter("nodeId", "1", ParameterType.QueryString);
            List<SubcardsItem> types = new List<SubcardsItem>();
            try
            {
                var response = _client.Execute(request);
                if (!string.IsNullOrEmpty(response.Content))
                {
                    // On a success code the server's subcard list is returned as deserialized;
                    // non-success codes, empty content and exceptions all end in the empty list
                    // created above.
                    var result = JsonConvert.DeserializeObject<Root2>(response.Content);
                    if (result != null)
                    {
                        if (result?.code == (int)ResponseCode.Success)
                        {
                            logger.InfoFormat("Userver接口({1})，获取子卡类型成功；数量【{0}】", result.data.subcards.Count, Constants.C_GetSubCardCountHttpUrl);
                            return types = result.data.subcards;
                        }
                        else
                        {
                            logger.InfoFormat("Userver接口({1})，获取子卡类型失败【{0}】", result?.code, Constants.C_GetSubCardCountHttpUrl);
                        }
                    }
                    else
                    {
                        logger.InfoFormat("Userver接口({0})，获取子卡类型失败", Constants.C_GetSubCardCountHttpUrl);
                    }
                }
                else
                {
                    logger.InfoFormat("Userver接口({0})，获取子卡类型响应为空", Constants.C_GetSubCardCountHttpUrl);
                }
                return types;
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("Userver接口({0})，获取子卡类型异常默认为0", Constants.C_GetSubCardCountHttpUrl), ex);
                return types;
            }
        }

        #endregion

        #region Write
        public void Write(byte[] buffer, int offset, int count)
        {
            logger.InfoFormat($"Userver接口：写数据开始");
            //将传入的三代协议报文转换成Http请求参数对象
            string httpUrl = string.Empty;
            PackageHeader packageHeader;
            // Builds a ReadDataBody or WriteDataBody from the packet; packageHeader comes back
            // with any subcard remapping applied and is reused below to shape the reply packet.
            object requestData = ThirdGenerationProtocolPackageToHttpObject(buffer, out packageHeader, out httpUrl);
            var request = new RestRequest(httpUrl, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.Timeout = this.httpTimeOut;
            request.AddJsonBody(requestData);
            // 执行请求并获得返回值
            IRestResponse response = null;
            try
            {
                response = _client.Execute(request);
                logger.InfoFormat("Userver接口({1})：响应数据为【{0}】", response.Content, httpUrl);
            }
            catch (Exception e)
            {
                logger.Error(string.Format("Userver接口({0})：请求异常", httpUrl), e);
            }
            // No reply packet is produced when the request throws or returns no content, so Read
            // yields nothing for this packet.
            if (response == null || string.IsNullOrEmpty(response.Content))
            {
                logger.InfoFormat("Userver接口({1})：响应数据为空【{0}】", response?.Content, httpUrl);
                return;
            }
            // Conversion and the buffer update run under _recvLockObj, so a concurrent Read sees
            // either the state before the whole append or the state after it.
            lock (_recvLockObj)
            {
                try
                {
                    _recvData = HttpResponseStrToThirdGenerationProtocolPackage(packageHeader, JsonConvert.DeserializeObject<ResponseData>(response.Content));
                }
                catch (Exception e)
                {
                    logger.Error(string.Format("Userver接口({0})：转换三代协议异常", httpUrl), e);
                    return;
                }

                //计算剩余空间
                if (_recvData.Length > _readBufferSize - _bytesToRead)
                {
                    int freeLength = _recvData.Length - (_readBufferSize - _bytesToRead);

                    //缓冲区剩余空间不够用
                    byte[] newBuffer = new byte[_bytesToRead];
                    Buffer.BlockCopy(_recvBuffer, 0, newBuffer, 0, _bytesToRead);
                    // This is negative only when the packet is larger than the whole buffer; the
                    // method then returns without storing it or raising DataReceived, and the held
                    // bytes stay as they were.
                    if (_bytesToRead - freeLength < 0)
                    {
                        return;
                    }
                    Buffer.BlockCopy(newBuffer, freeLength, _recvBuffer, 0, _bytesToRead - freeLength);
                    _bytesToRead -= freeLength;
                }
                // Appends at the end of the unread data and advances the count.
                Buffer.BlockCopy(_recvData, 0, _recvBuffer, _bytesToRead, _recvData.Length);
                _bytesToRead += _recvData.Length;
                // Raised while _recvLockObj is still held; a handler on the same thread can call
                // Read because Monitor locks are re-entrant.
                if (DataReceived != null)
                {
                    DataReceived(this, EventArgs.Empty);
                }
            }

        }

        /// <summary>
        /// 将Http返回数据转化成三代协议包
        /// </summary>
        /// <param name="responseData"></param>
        /// <returns></returns>
        private byte[] HttpResponseStrToThirdGenerationProtocolPackage(PackageHeader requestPackInfo, ResponseData responseData)
        {
            byte[] data = null;
            //根据超级终端该包返回的读数据是二进制数据的Base64还是其他数据类型
            if (requestPackInfo.Code == (byte)TransactionCode.Read)
            {
                if (responseData.data != null && responseData.data.data != null)
                {
                    data = Convert.FromBase64String(responseData.data.data.ToString());
                    logger.InfoFormat($"Userver接口，读数据，读数据Base64处理【{string.Join(" ", data)}】");
                }
            }
            // Server code 0 maps to ACK 0, and any other code is reported as ACK 1, the sub-device
            // timeout value.
            byte ack = (byte)(responseData.code == (int)ResponseCode.Success ? (int)ResponseCode.Success : (int)ResponseCode.SubDeviceTimeout_Failed);
            // Destination and source are passed in swapped positions relative to OrganizePackage's
            // parameters, so the reply's source is the request's destination and vice versa.
            // Labels is echoed unchanged, and the byte Code is turned back into TransactionCode
            // through its string form.
            return OrganizePackage(ack, requestPackInfo.Labels, requestPackInfo.DeviceType, requestPackInfo.DestinationAddress,
                                         requestPackInfo.SourceAddress, requestPackInfo.PortAddress, requestPackInfo.BoardAddress, requestPackInfo.Code.ToString().GetEnum<TransactionCode>(),
                                         requestPackInfo.PacketType, requestPackInfo.RegisterUnitAddress, requestPackInfo.ValidDataLength, data);
        }

        /// <summary>
        /// Field names become the JSON keys of the write POST body; data is the payload in Base64.
        /// </summary>
        public class WriteDataBody
        {
            public int subcardIndex;
            public int netportIndex;
            public int cabinetIndex;
            public int address;
            public string data;
            /// <summary>
            /// 0 for a single target, 1 for destination broadcast, 2 for port broadcast and 3 for
            /// cabinet broadcast, set from the header's 0xFF/0xFFFF markers.
            /// </summary>
            public int isBroadcast;
            public int cardType;
        }

        /// <summary>
        /// Field names become the JSON keys of the read POST body; datalen is the number of bytes
        /// requested, taken from the header's ValidDataLength.
        /// </summary>
        public class ReadDataBody
        {
            public int subcardIndex;
            public int netportIndex;
            public int cabinetIndex;
            public int address;
            public int datalen;
            public int cardType;
        }

        /// <summary>
        /// 将三代协议报文转换成http请求参数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="packageHeader"></param>
        /// <param name="httpUrl"></param>
        /// <returns></returns>
        private object ThirdGenerationProtocolPackageToHttpObject(byte[] data, out PackageHeader packageHeader, out string httpUrl)
        {
            try
            {
                //将接收到的数据转换为包头结构体
                byte[] headerData = data.SubBytes(0, Global.G_PackageHeaderLength);
                // The first 18 bytes (G_PackageHeaderLength) are turned into the header struct by
                // helper extension methods.
                packageHeader = headerData.BytesToStruct<PackageHeader>();
                if (IsSubCard)
                {
                    lock (_lockObj)
                    {
                        // Only addresses that fall inside SendSubs are remapped; e.g.
                        // DestinationAddress 1 with three entries becomes SendSubs[1].index, while
                        // 5 is left unchanged.
                        if (SendSubs.Count > packageHeader.DestinationAddress)
                        {
                            packageHeader.DestinationAddress = (byte)SendSubs[packageHeader.DestinationAddress].index;
                        }
                    }
                }
                //超级终端，写http请求参数
                if (packageHeader.Code == (byte)TransactionCode.Read)
                {
                    //根据TorchPC上注释和代码，1.0.1版本之前将Family置为0x33（51）时为子卡，1.0.1之后修改该逻辑以后可能需要判断是否为子卡
                    logger.InfoFormat($"Userver接口，读数据，子卡模式【{IsSubCard}】");
                    #region 设置请求类型Json数据
                    //设置请求类型Json数据
                    ReadDataBody body = new ReadDataBody();
                    body.subcardIndex = packageHeader.DestinationAddress;
                    body.netportIndex = packageHeader.PortAddress;
                    body.cabinetIndex = packageHeader.BoardAddress;
                    // The uint register address is cast to int unchecked, so values above
                    // int.MaxValue appear negative in the JSON.
                    body.address = (int)packageHeader.RegisterUnitAddress;
                    body.datalen = packageHeader.ValidDataLength;
                    body.cardType = packageHeader.DeviceType;
                    httpUrl = Constants.C_ReadRequestToUserverHttpUrl;
                    logger.InfoFormat($"Userver接口：读【{packageHeader.DeviceType}】数据，发送卡【{body.subcardIndex}】网口【{body.netportIndex}】接收卡【{body.cabinetIndex}】地址【{"0x"}{body.address:X8}】长度【{body.datalen}】");
                    return body;
                    #endregion
                }
                //获取请求数据
                byte[] reqData = data.SubBytes(Global.G_PackageHeaderLength, packageHeader.ValidDataLength);

                #region 设置请求Json数据
                //设置请求Json数据
                WriteDataBody writeDataBody = new WriteDataBody();
                writeDataBody.subcardIndex = packageHeader.DestinationAddress;
                writeDataBody.netportIndex = packageHeader.PortAddress;
                writeDataBody.cabinetIndex = packageHeader.BoardAddress;
                writeDataBody.address = (int)packageHeader.RegisterUnitAddress;
                writeDataBody.data = Convert.ToBase64String(reqData);
                writeDataBody.cardType = packageHeader.DeviceType;
                // Broadcast checks run from widest scope to narrowest, and each zeroes the indices
                // below its level; e.g. destination 2, port 0xFF and board 5 give isBroadcast 2
                // with subcardIndex 2, netportIndex 0 and cabinetIndex 0.
                if (packageHeader.DestinationAddress == 0XFF) // 单广播包
                {
                    writeDataBody.isBroadcast = 1;
                    writeDataBody.subcardIndex = 0;
                    writeDataBody.netportIndex = 0;
                    writeDataBody.cabinetIndex = 0;
                }
                // 端口广播包
                else if (packageHeader.PortAddress == 0XFF)
                {
                    writeDataBody.isBroadcast = 2;
                    writeDataBody.netportIndex = 0;
                    writeDataBody.cabinetIndex = 0;
                }
                // 箱子广播包
                else if (packageHeader.BoardAddress == 0XFFFF)
                {
                    writeDataBody.isBroadcast = 3;
                    writeDataBody.cabinetIndex = 0;
                }
                else
                {
                    writeDataBody.isBroadcast = 0;
                }
                httpUrl = Constants.C_WriteRequestToUserverHttpUrl;
                logger.InfoFormat($"Userver接口：写【{packageHeader.DeviceType}】数据，发送卡【{writeDataBody.subcardIndex}】网口【{writeDataBody.netportIndex}】接收卡【{writeDataBody.cabinetIndex}】地址【{"0x"}{writeDataBody.address:X8}】数据【{writeDataBody.data}】");
                return writeDataBody;
                #endregion
            }
            catch (Exception e)
            {
                logger.Error($"Userver转换三代协议包异常", e);
                // On any failure the caller receives a null body, a default header and a null URL.
                packageHeader = new PackageHeader();
                httpUrl = null;
                return null;
            }

        }

        /// <summary>
        /// 组织包
        /// </summary>
        /// <param name="ACK"></param>
        /// <param name="sqlNum"></param>
        /// <param name="productType"></param>
        /// <param name="sourceAddress"></param>
        /// <param name="destinationAddress"></param>
        /// <param name="portAddress"></param>
        /// <param name="boardAddress"></param>
        /// <param name="transactionCode"></param>
        /// <param name="registerUnitAddress"></param>
        /// <param name="validDataLength"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] OrganizePackage(byte ACK, byte sqlNum, byte deviceType, byte sourceAddress, byte destinationAddress, byte portAddress, ushort boardAddress,
                                       TransactionCode transactionCode, byte packetType, uint registerUnitAddress, ushort validDataLength, byte[] data)
        {
            var buffer = new List<byte>();
            // Mark is fixed at C_ResponseMark, and ValidDataLength is the passed length only when
            // a payload is present, otherwise 0.
            var packageHeader = new PackageHeader()
            {
                Mark = Constants.C_ResponseMark,
                ACK = ACK,
                Labels = sqlNum,
                SourceAddress = sourceAddress,
                DestinationAddress = destinationAddress,
                DeviceType = deviceType,
                PortAddress = portAddress,
                BoardAddress = boardAddress,
                Code = (byte)transactionCode,
                PacketType = packetType,
                RegisterUnitAddress = registerUnitAddress,
                ValidDataLength = (ushort)((data != null) ? validDataLength : 0)
            };
            // Packet layout is 18 header bytes, then the payload if any, then a 2-byte checksum;
            // e.g. a 4-byte read reply is 18 + 4 + 2 = 24 bytes.
            buffer.AddRange(Helper.StructToBytes(packageHeader).ToList());
            if (data != null)
            {
                buffer.AddRange(data.ToList());
            }
            // The checksum is computed only after header and payload are in the list, because
            // CalcCheckOut indexes into exactly these bytes.
            var checkOut = new CheckOut { Value = CalcCheckOut(PackageTransportType.Response, buffer.ToArray(), packageHeader, Global.G_PackageHeaderLength) };
            buffer.AddRange(Helper.StructToBytes(checkOut).ToList());
            return buffer.ToArray();
        }

        /// <summary>
        /// 计算验证和
        /// </summary>
        /// <param name="packageTransportType"></param>
        /// <param name="data"></param>
        /// <param name="packageHeader"></param>
        /// <param name="headerDataLength"></param>
        /// <returns></returns>
        private ushort CalcCheckOut(PackageTransportType packageTransportType, byte[] data, PackageHeader packageHeader, int headerDataLength)
        {
            ushort calcCheckOut = 0;
            // Sums bytes from index 2, past the Mark, through the end of the header, and through
            // the payload as well except for write responses and read requests; e.g. a read
            // response with ValidDataLength 4 sums bytes 2..21, a write response bytes 2..17.
            for (int i = Marshal.SizeOf(packageHeader.Mark); i < headerDataLength + ((packageHeader.Code.Equals((byte)TransactionCode.Write) && packageTransportType.Equals(PackageTransportType.Response)) || (packageHeader.Code.Equals((byte)TransactionCode.Read) && packageTransportType.Equals(PackageTransportType.Request)) ? 0 : packageHeader.ValidDataLength); i++)
            {
                // Compound addition on a ushort truncates, so the sum wraps modulo 65536 instead
                // of overflowing.
                calcCheckOut += data[i];
            }
            // The constant is added last with the same wraparound; e.g. a byte sum of 0xAB00 gives
            // 0x5555 + 0xAB00 = 0x10055, stored as 0x0055.
            calcCheckOut += Constants.C_CHECKOUT_CODE;
            return calcCheckOut;
        }

        #endregion

        #region 屏参增量使用到的接口

        /// <summary>
        /// 检查订阅的子卡配置文件yaml文件中是否支持customSwitch配置
        /// </summary>
        /// <returns></returns>
        public bool GetIsSupportCustom()
        {
            var request = new RestRequest(Constants.C_GetConfigFileXMLHttpUrl, Method.GET);
            request.Timeout = httpTimeOut;
            request.AddParameter("nodeId", "1", ParameterType.QueryString);
            try
            {
                var response = _client.Execute(request);

                if (!string.IsNullOrEmpty(response.Content))
                {
                    //读取并解析文件XML
                    string resStr = response.Content;
                    XmlDocument doc = new XmlDocument();
                    // With XmlResolver null, external entities or DTDs referenced by the response
                    // are not fetched while parsing.
                    doc.XmlResolver = null;
                    doc.LoadXml(resStr);
                    // Expects a /Files/File list whose entries have path and data children, and
                    // takes the first entry whose path is deviceconfig/device/feature.xml.
                    var fileNode = doc.SelectNodes("/Files/File");
                    XmlNode fileData = null;
                    foreach (XmlNode dataNode in fileNode)
                    {
                        var path = dataNode.SelectSingleNode("path");
                        if (path != null && path.InnerText == "deviceconfig/device/feature.xml")
                        {
                            fileData = dataNode;
                            break;
                        }
                    }

                    if (fileData == null)
                        return false;

                    var featureXmlNode = fileData.SelectSingleNode("data");

                    if (featureXmlNode == null)
                        return false;

                    XmlDocument featureXml = new XmlDocument();
                    featureXml.XmlResolver = null;
                    // The data node's inner XML is parsed as a separate document, so it needs a
                    // single root element or LoadXml throws into the catch.
                    featureXml.LoadXml(featureXmlNode.InnerXml);

                    // //Custom finds the first Custom element at any depth, and the result is true
                    // only when its Support attribute is exactly "1"; any other value or missing
                    // piece gives false.
                    var customNode = featureXml.SelectSingleNode("//Custom");
                    if (customNode == null)
                        return false;

                    var supportAttr = customNode.Attributes["Support"];
                    if (supportAttr == null)
                        return false;

                    logger.InfoFormat("Userver接口，supportAttr.Value=" + supportAttr.Value, Constants.C_GetSubCardCountHttpUrl);
                    return supportAttr.Value == "1";
                }
                else
                {
                    logger.InfoFormat("Userver接口，获取节点xml文件字符串为空", Constants.C_GetSubCardCountHttpUrl);
                }
                return false;
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("Userver接口，获取节点xml文件字符串异常", Constants.C_GetSubCardCountHttpUrl), ex);
                return false;
            }
        }

        /// <summary>
        /// Fetches customization data and returns the Chinese sender name. Under mode 3 this is the
        /// first type-4 deviceCustom value among zh-CN attributes of mode 3 or 4; under mode 2 it
        /// is the same among modes 1 or 4, with "-Z" appended. Every other mode, an empty or null
        /// response, or any exception returns an empty string, and the English name is only logged.
        /// </summary>
        public string GetCustomInfo()
        {
            string senderNameZH = string.Empty;

            string senderCNCount = string.Empty;
            string senderENCount = string.Empty;
            var request = new RestRequest(Constants.C_GetCustomHttpUrl, Method.GET);
            request.Timeout = httpTimeOut;
            request.AddParameter("nodeId", "1", ParameterType.QueryString);
            try
            {
                var response = _client.Execute(request);
                if (!string.IsNullOrEmpty(response.Content))
                {
                    // Model.Root is qualified because the controller's nested Root has a different
                    // data shape.
                    var temp = JsonConvert.DeserializeObject<Model.Root>(response.Content);
                    if (temp == null)
                    {
                        return senderNameZH;
                    }
                    //支持定制
                    if (temp.data.mode == 3)
                    {
                        // A null data, company, customAttribute or deviceCustom along this path
                        // throws and is caught, returning an empty string.
                        List<CustomAttribute> cvalue = temp.data.company.customAttribute.Where(n => (n.mode == 3 || n.mode == 4) && n.language == "zh-CN").ToList();
                        List<CustomAttribute> evalue = temp.data.company.customAttribute.Where(n => (n.mode == 3 || n.mode == 4) && n.language == "en-US").ToList();

                        List<DeviceCustom> csendname = new List<DeviceCustom>();
                        List<DeviceCustom> esendname = new List<DeviceCustom>();
                        // Type-4 entries are gathered across all matching attributes in list
                        // order, and only the first is kept.
                        for (int i = 0; i < cvalue.Count; i++)
                        {
                            foreach (var item in cvalue[i].deviceCustom)
                            {
                                if (item.type == 4)
                                {
                                    csendname.Add(item);
                                }
                            }
                        }
                        for (int i = 0; i < evalue.Count; i++)
                        {
                            foreach (var item in evalue[i].deviceCustom)
                            {
                                if (item.type == 4)
                                {
                                    esendname.Add(item);
                                }
                            }
                        }
                        if (csendname.Count > 0)
                        {
                            senderCNCount = csendname[0].value;
                        }

                        if (esendname.Count > 0)
                        {
                            senderENCount = esendname[0].value;
                        }
                    }

                    //写死发布卡SenderName
                    if (temp.data.mode == 2)
                    {
                        // Mode 2 differs from mode 3 only in selecting attribute modes 1 and 4 and
                        // in the suffix below.
                        List<CustomAttribute> cvalue = temp.data.company.customAttribute.Where(n => (n.mode == 1 || n.mode == 4) && n.language == "zh-CN").ToList();
                        List<CustomAttribute> evalue = temp.data.company.customAttribute.Where(n => (n.mode == 1 || n.mode == 4) && n.language == "en-US").ToList();

                        List<DeviceCustom> csendname = new List<DeviceCustom>();
                        List<DeviceCustom> esendname = new List<DeviceCustom>();
                        for (int i = 0; i < cvalue.Count; i++)
                        {
                            foreach (var item in cvalue[i].deviceCustom)
                            {
                                if (item.type == 4)
                                {
                                    csendname.Add(item);
                                }
                            }
                        }
                        for (int i = 0; i < evalue.Count; i++)
                        {
                            foreach (var item in evalue[i].deviceCustom)
                            {
                                if (item.type == 4)
                                {
                                    esendname.Add(item);
                                }
                            }
                        }
                        if (csendname.Count > 0)
                        {
                            senderCNCount = csendname[0].value;
                        }

                        if (esendname.Count > 0)
                        {
                            senderENCount = esendname[0].value;
                        }
                        // The suffix is added even when nothing matched, so no type-4 entry gives
                        // "-Z".
                        senderENCount += "-Z";
                        senderCNCount += "-Z";
                    }
                    logger.InfoFormat("Userver接口，senderNameZH=" + senderCNCount + "----senderNameEN" + senderENCount, "");
                    // Only the Chinese value is returned; senderENCount reaches the log line above
                    // and nowhere else.
                    senderNameZH = senderCNCount;
                    return senderNameZH;
                }
                else
                {
                    logger.InfoFormat("Userver接口，获取查询定制信息为空", Constants.C_GetSubCardCountHttpUrl);
                }
                return senderNameZH;
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("Userver接口，获取查询定制信息异常", Constants.C_GetSubCardCountHttpUrl), ex);
                return senderNameZH;
            }
        }
        #endregion

        /// <summary>
        /// Raised by Write with EventArgs.Empty after each reply packet is appended to the receive
        /// buffer.
        /// </summary>
        public event EventHandler DataReceived;

        /// <summary>
        /// Inner shape of a read/write reply, whose data holds the Base64 payload for reads; inside
        /// this class it hides Model.Data.
        /// </summary>
        public class Data
        {

            public string data;
        }
        /// <summary>
        /// Deserialized by Newtonsoft.Json from each Write reply; code 0 means success.
        /// </summary>
        public class ResponseData
        {
            public int code;
            public string message;
            public Data data;
        }

        #region 查询子卡数接口对象
        /// <summary>
        /// 查询子卡数接口响应数据对象
        /// </summary>
        public class ResponseDataForSubCardCount
        {
            public int code;
            public string message;
            public DataForSubCardCount data;
        }
        /// <summary>
        /// 查询子卡数接口响应数据-Data对象
        /// </summary>
        public class DataForSubCardCount
        {
            public int netportSubcardCount;
        }
        /// <summary>
        /// Item of the subcard count list, either sent by the server or synthesized from a plain
        /// count.
        /// </summary>
        public class NetportSubcardCountItem
        {
            public int index { get; set; }
            public int slotId { get; set; }
            // 关屏子卡
            public bool noHSubCard { get; set; }
        }

        /// <summary>
        /// 查询子卡数接口响应数据-Data对象
        /// </summary>
        public class ResponseDataForSubCardCount2
        {
            public List<NetportSubcardCountItem> netportSubcardCount  { get; set; }
        }

        #endregion

        /// <summary>
        /// Reply shape for the subcard count query when netportSubcardCount is a list; inside this
        /// class it hides Model.Root.
        /// </summary>
        public class Root
        {
            public int code { get; set; }
            public string message { get; set; }
            public ResponseDataForSubCardCount2 data { get; set; }
        }

        /// <summary>
        /// Entry of SendSubs, of which the destination remapping reads only index.
        /// </summary>
        public class SendSubCard
        {
            public int index { get; set; }
            public int slotId { get; set; }
            public int senderIndex { get; set; }
        }

        #region 子卡配置
        /// <summary>
        /// One subcard entry from the subcard configuration query, mapped by property name from the
        /// JSON.
        /// </summary>
        public class SubcardsItem
        {
            public int slotId { get; set; }
            public int modelId { get; set; }
            public int boardId { get; set; }
            public int online { get; set; }
            public int rotate { get; set; }
            public string ptpInfo { get; set; }
        }

        public class Data2
        {
            public int nodeId { get; set; }
            public List<SubcardsItem> subcards { get; set; }
        }

        /// <summary>
        /// Reply shape for the subcard configuration query; code 0 means success.
        /// </summary>
        public class Root2
        {
            public int code { get; set; }
            public string message { get; set; }
            public Data2 data { get; set; }
        }
        #endregion
    }
}
