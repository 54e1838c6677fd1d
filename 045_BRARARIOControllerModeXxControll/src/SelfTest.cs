/*
 * Defines the request bodies for raw reads and writes of card data. Each class is filled once
 * through its constructor, then serialized and logged through ToString. Four classes use
 * Newtonsoft JsonProperty keys; the two UServer classes have lower-case property names with no
 * attributes and send the broadcast flag as an int. Write requests take a byte array and store it
 * as Base64 text, and two of the write classes put 65535 in both indices when broadcasting. Most
 * setters are private, so those values are fixed once the constructor returns.
 */
using System;
using Newtonsoft.Json;

namespace BRARARIO.ControllerMode.XxController
{
    #region SelfTest

    /// <summary>
    /// 读取发送卡数据
    /// </summary>
    public class SelfTestReadRequestV1
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        [JsonProperty(PropertyName = "outputIndex")]
        public int OutputIndex { get; private set; }

        [JsonProperty(PropertyName = "cardIndex")]
        public int CardIndex { get; private set; }

        /// <summary>
        /// Apart from the sub-card fields, Address is the only property here with a public setter,
        /// so a built request can be pointed at another address without rebuilding it.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public uint Address { get; set; }

        [JsonProperty(PropertyName = "dataLen")]
        public int DataLen { get; private set; }

        [JsonProperty(PropertyName = "offset")]
        public int Offset { get; private set; }

        [JsonProperty(PropertyName = "subCardId")]
        public int SubCardId { get; set; } = 0;
        /// <summary>
        /// SubCardIndex has no JsonProperty, so Newtonsoft writes it under its own name,
        /// SubCardIndex, unlike the camel-case keys around it.
        /// </summary>
        public int SubCardIndex { get; set; } = 0;

        /// <summary>
        /// Only outputIndex, cardIndex, address and dataLen are required; offset and both sub-card
        /// values default to 0, and the lower-case subcardid parameter fills SubCardId.
        /// </summary>
        public SelfTestReadRequestV1(int outputIndex, int cardIndex, uint address, int dataLen, int offset = 0,int subcardid = 0,int subCardIndex = 0)
        {
            this.OutputIndex = outputIndex;
            this.CardIndex = cardIndex;
            this.Address = address;
            this.DataLen = dataLen;
            this.Offset = offset;
            this.SubCardId = subcardid;
            this.SubCardIndex = subCardIndex;
        }

        public override string ToString()
        {
            // The log text lists five fields; SubCardId and SubCardIndex are not shown, so two
            // requests that differ only there print alike.
            return $"OutputIndex={OutputIndex},CardIndex={CardIndex},Address={Address},DataLen={DataLen},Offset={Offset}";
        }
    }

    /// <summary>
    /// 写发送卡数据
    /// </summary>
    public class SelfTestWriteRequestV1
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        [JsonProperty(PropertyName = "outputIndex")]
        public int OutputIndex { get; private set; }

        [JsonProperty(PropertyName = "cardIndex")]
        public int CardIndex { get; private set; }

        [JsonProperty(PropertyName = "address")]
        public uint Address { get; private set; }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; private set; }

        [JsonProperty(PropertyName = "offset")]
        public int Offset { get; private set; }

        [JsonProperty(PropertyName = "isBroadcast")]
        public bool IsBroadcast { get; private set; }

        [JsonProperty(PropertyName = "subCardId")]
        public int SubCardId { get; set; } = 0;

        /// <summary>
        /// Here isBroadcast is stored only as the flag; unlike the card and UServer writers, the
        /// given indices are kept as passed.
        /// </summary>
        public SelfTestWriteRequestV1(int outputIndex, int cardIndex, uint address, byte[] dataArr, int offset = 0, bool isBroadcast = false, int subCardId = 0)
        {
            this.OutputIndex = outputIndex;
            this.CardIndex = cardIndex;
            this.Address = address;
            // Convert.ToBase64String turns the bytes into text: for example, {0x01, 0x02, 0x03}
            // becomes "AQID". A null array throws ArgumentNullException.
            this.Data = Convert.ToBase64String(dataArr);
            this.Offset = offset;
            this.IsBroadcast = isBroadcast;
            this.SubCardId = subCardId;
        }

        public override string ToString()
        {
            // Data is logged in its Base64 form, so the log line grows with the payload.
            return $"OutputIndex={OutputIndex},CardIndex={CardIndex},Address={Address},Data={Data},Offset={Offset},IsBroadcast={IsBroadcast}";
        }
    }

    /// <summary>
    /// 读取接收卡数据 - 请求
    /// </summary>
    public class SelfTestReadRequestCard
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        [JsonProperty(PropertyName = "outputIndex")]
        public int OutputIndex { get; private set; }

        [JsonProperty(PropertyName = "cardIndex")]
        public int CardIndex { get; private set; }

        [JsonProperty(PropertyName = "address")]
        public uint Address { get; set; }

        [JsonProperty(PropertyName = "dataLen")]
        public int DataLen { get; private set; }

        [JsonProperty(PropertyName = "offset")]
        public int Offset { get; private set; }

        /// <summary>
        /// The key is subCardID with a capital D, not the subCardId used by the V1 classes, so the
        /// two request types produce different JSON.
        /// </summary>
        [JsonProperty(PropertyName = "subCardID")]
        public int SubCardID { get; private set; }

        /// <summary>
        /// Unlike the V1 read request, offset and subCardID have no defaults and must be passed.
        /// </summary>
        public SelfTestReadRequestCard(int outputIndex, int cardIndex, uint address, int dataLen, int offset,int subCardID)
        {
            this.OutputIndex = outputIndex;
            this.CardIndex = cardIndex;
            this.Address = address;
            this.DataLen = dataLen;
            this.Offset = offset;
            this.SubCardID = subCardID;
        }

        public override string ToString()
        {
            return $"SubCardID={SubCardID},OutputIndex={OutputIndex},CardIndex={CardIndex},Address={Address},DataLen={DataLen},Offset={Offset}";
        }
    }
    /// <summary>
    /// 写发送卡数据-请求
    /// </summary>
    public class SelfTestWriteRequestCard
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        [JsonProperty(PropertyName = "outputIndex")]
        public int OutputIndex { get; private set; }

        [JsonProperty(PropertyName = "cardIndex")]
        public int CardIndex { get; private set; }

        [JsonProperty(PropertyName = "address")]
        public uint Address { get; private set; }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; private set; }

        [JsonProperty(PropertyName = "offset")]
        public int Offset { get; private set; }

        [JsonProperty(PropertyName = "isBroadcast")]
        public bool IsBroadcast { get; private set; }

        [JsonProperty(PropertyName = "subCardID")]
        public int SubCardID { get; set; }
        public SelfTestWriteRequestCard(int outputIndex, int cardIndex, uint address, byte[] dataArr, int offset, bool isBroadcast,int subcardid)
        {
            // When broadcasting, both indices become 65535 and the outputIndex and cardIndex
            // arguments are discarded; otherwise they are stored as given.
            if (isBroadcast)
            {
                this.OutputIndex = 65535;
                this.CardIndex = 65535;
            }
            else
            {
                this.OutputIndex = outputIndex;
                this.CardIndex = cardIndex;
            }

            this.Address = address;
            this.Data = Convert.ToBase64String(dataArr);
            this.Offset = offset;
            // The flag is still sent alongside the replaced indices.
            this.IsBroadcast = isBroadcast;
            this.SubCardID = subcardid;
        }

        public override string ToString()
        {
            return $"SubCardID={SubCardID},OutputIndex={OutputIndex},CardIndex={CardIndex},Address={Address},Data={Data},Offset={Offset},IsBroadcast={IsBroadcast}";
        }
    }

    /// <summary>
    /// 写发送卡数据-请求
    /// </summary>
    public class SelfTestWriteUServer
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int netportIndex { get; private set; }

        public int cabinetIndex { get; private set; }

        public UInt32 address { get; private set; }

        public string data { get; private set; }

        public int isBroadcast { get; private set; }
        public int subcardIndex { get; set; }
        public int slotId { get; set; }
        /// <summary>
        /// cardType starts at 1, and no constructor argument sets it; it changes only through its
        /// public setter.
        /// </summary>
        public int cardType { get; set; } = 1;
        /// <summary>
        /// Arguments come in this order: outputIndex, cardIndex, address, data, broadcast flag,
        /// slot, then an optional sub-card index that defaults to 0. outputIndex and cardIndex are
        /// stored as netportIndex and cabinetIndex.
        /// </summary>
        public SelfTestWriteUServer(int outputIndex, int cardIndex, uint address, byte[] dataArr, bool isBroadcast,int slotId,int subIndex = 0)
        {
            if (isBroadcast)
            {
                // Broadcast puts 65535 in both indices, as in SelfTestWriteRequestCard, and
                // ignores the passed ones.
                this.netportIndex = 65535;
                this.cabinetIndex = 65535;
            }
            else
            {
                this.netportIndex = outputIndex;
                this.cabinetIndex = cardIndex;
            }
            this.subcardIndex = subIndex;
            // The this qualifier is needed because the parameter address shadows the property;
            // without it the parameter would be assigned to itself and the property would stay 0.
            // The same holds for slotId below.
            this.address = address;
            this.data = Convert.ToBase64String(dataArr);
            // The flag is stored as 1 or 0 because the property is an int.
            this.isBroadcast = isBroadcast ? 1 : 0;
            this.slotId = slotId;
        }

        public override string ToString()
        {
            return $"slotId={slotId},netportIndex={netportIndex},cabinetIndex={cabinetIndex},address={address},data={data},isBroadcast={isBroadcast}";
        }
    }

    /// <summary>
    /// 读取接收卡数据 - 请求
    /// </summary>
    public class SelfTestReadUServer
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int netportIndex { get; private set; }

        public int cabinetIndex { get; private set; }

        /// <summary>
        /// address is a signed Int32 here, whereas the UServer writer uses UInt32.
        /// </summary>
        public Int32 address { get; private set; }

        public int dataLen { get; private set; }
        public int slotId { get; set; }
        public int subcardIndex { get; set; }
        public int cardType { get; set; } = 1;
        /// <summary>
        /// The parameter names differ from the properties they fill: subcardid fills slotId, len
        /// fills dataLen and the optional subcardInfo fills subcardIndex. For example, (0, 2,
        /// 0x100, 3, 16) gives netportIndex 0, cabinetIndex 2, address 256, slotId 3, dataLen 16
        /// and subcardIndex 0.
        /// </summary>
        public SelfTestReadUServer(int outputIndex, int cardIndex, Int32 address,int subcardid,int len,int subcardInfo = 0)
        {
           // There is no broadcast handling in this constructor; the indices are stored as given.
           netportIndex = outputIndex;
           cabinetIndex = cardIndex;
           subcardIndex = subcardInfo;
           this.address = address;
           slotId = subcardid;
           dataLen = len;
        }

        public override string ToString()
        {
            // The log text leaves out subcardIndex and cardType.
            return $"slotId={slotId},netportIndex={netportIndex},cabinetIndex={cabinetIndex},address={address},dataLen={dataLen}";
        }
    }
    #endregion
}
