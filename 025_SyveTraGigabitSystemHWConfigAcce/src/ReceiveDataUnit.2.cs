/*
 * Holds one payload for sending or receiving, with its physical address, data position, delay and
 * key, and gives each length, address and position as a uint and as a fixed-width little-endian
 * byte array. Data length and unit length are worked out from Data on every read, while address
 * and position keep whatever the caller last set. Each byte-array getter rewrites and returns the
 * same buffer field on every call, so a held array changes on the next read and a caller keeping
 * it must copy it first.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 端口发送和接收数据信息类
    /// </summary>
    public class ReceiveDataUnit
    {
        #region 私有字段
        /// <summary>
        /// 数据长度
        /// </summary>
        private readonly byte[] _dataLengthByByte = new byte[2];

        /// <summary>
        /// 物理地址
        /// </summary>
        private readonly byte[] _physicalAddressByByte = new byte[4];

        /// <summary>
        /// 单元长度
        /// </summary>
        private readonly byte[] _unitLengthByByte = new byte[2];

        /// <summary>
        /// 数据位置
        /// </summary>
        private readonly byte[] _positionByByte = new byte[4];

        /// <summary>
        /// 数据
        /// </summary>
        private byte[] _data;

        /// <summary>
        /// 数据长度
        /// </summary>
        private uint _dataLengthByUInt32;

        /// <summary>
        /// 物理地址
        /// </summary>
        private uint _physicalAddressByUInt32;

        /// <summary>
        /// 单元长度
        /// </summary>
        private uint _unitLengthByUInt32;

        /// <summary>
        /// 数据位置
        /// </summary>
        private uint _positionByUInt32;

        #endregion

        #region 公共属性

        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// 消息key值
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 数据长度，2字节
        /// </summary>
        public byte[] DataLengthByByte
        {
            get
            {
                if (_data != null)
                {
                    var dataLength = (uint)_data.Length;
                    for (int i = 0; i < 2; i++)
                    {
                        // Little-endian, low byte first, keeping only the low 16 bits, so lengths
                        // of 65536 or more wrap; a 300-byte Data (0x012C) gives {0x2C, 0x01}.
                        _dataLengthByByte[i] = (byte)(dataLength >> (i * 8));
                    }

                    // The returned array is the shared field, not a fresh copy.
                    return _dataLengthByByte;
                }
                else
                {
                    // With Data null the encoded length is {0x00, 0x00}.
                    var dataLength = (uint)0;
                    for (int i = 0; i < 2; i++)
                    {
                        _dataLengthByByte[i] = (byte)(dataLength >> (i * 8));
                    }

                    return _dataLengthByByte;
                }
            }
        }

        /// <summary>
        /// 数据长度，4字节
        /// </summary>
        public uint DataLengthByUInt32
        {
            get
            {
                // Like DataLengthByByte, this gives zero when Data is null.
                _dataLengthByUInt32 = _data != null ? (uint)_data.Length : 0;
                return _dataLengthByUInt32;
            }
        }

        /// <summary>
        /// 物理地址，4字节
        /// </summary>
        public uint PhysicalAddressByUInt32
        {
            get { return _physicalAddressByUInt32; }
            set { _physicalAddressByUInt32 = value; }
        }

        /// <summary>
        /// 物理地址，4字节
        /// </summary>
        public byte[] PhysicalAddressByByte
        {
            get
            {
                var physicalAddress = _physicalAddressByUInt32;
                for (int i = 0; i < 4; i++)
                {
                    // All 4 bytes are kept, low byte first: address 0x12345678 gives {0x78, 0x56,
                    // 0x34, 0x12}.
                    _physicalAddressByByte[i] = (byte)(physicalAddress >> (i * 8));
                }

                return _physicalAddressByByte;
            }
        }

        /// <summary>
        /// 单元长度 2字节
        /// </summary>
        public uint UnitLengthByUInt32
        {
            get
            {
                if (_data != null)
                {
                    // Unit length is the payload length plus 6, so a 10-byte Data gives 16.
                    _unitLengthByUInt32 = (uint)(_data.Length + 4 + 2);
                    return _unitLengthByUInt32;
                }
                else
                {
                    // Returns 0 without updating the stored field, which keeps its last non-null
                    // value.
                    return 0;
                }
            }
        }

        /// <summary>
        /// 单元长度 2字节
        /// </summary>
        public byte[] UnitLengthByByte
        {
            get
            {
                // Reading through UnitLengthByUInt32 keeps the null case at {0x00, 0x00} and a
                // unit length of 16 at {0x10, 0x00}; only the low 16 bits are written.
                uint unitLength = UnitLengthByUInt32;
                for (int i = 0; i < 2; i++)
                {
                    _unitLengthByByte[i] = (byte)(unitLength >> (i * 8));
                }

                return _unitLengthByByte;
            }
        }

        /// <summary>
        /// 数据位置 4字节
        /// </summary>
        public uint PositionByUInt32
        {
            get { return _positionByUInt32; }
            set { _positionByUInt32 = value; }
        }

        /// <summary>
        /// 数据位置 4字节
        /// </summary>
        public byte[] PositionByByte
        {
            get
            {
                var position = _positionByUInt32;
                for (int i = 0; i < 4; i++)
                {
                    // Position is encoded like the physical address, four bytes low byte first,
                    // with no truncation.
                    _positionByByte[i] = (byte)(position >> (i * 8));
                }

                return _positionByByte;
            }
        }

        /// <summary>
        /// 发送和接收操作延时时间(毫秒)
        /// </summary>
        public int DelayTime { get; set; }
        #endregion
    }
}
