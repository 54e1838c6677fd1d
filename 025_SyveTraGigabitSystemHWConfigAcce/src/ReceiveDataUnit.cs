/*
 * Holds a data payload with its key, physical address, position and delay, and renders lengths,
 * address and position as little-endian byte arrays. Each byte form is rebuilt on every get into a
 * fixed private buffer, so every call returns the same array instance, and a kept result changes
 * on the next get. Lengths follow Data and read as zero while it is null.
 */
#region using...
#endregion

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
  public class ReceiveDataUnit
  {
    private readonly byte[] _dataLengthByByte = new byte[2];
    private readonly byte[] _physicalAddressByByte = new byte[4];
    private readonly byte[] _unitLengthByByte = new byte[2];
    private readonly byte[] _positionByByte = new byte[4];
    private byte[] _data;


    public byte[] Data
    {
      get { return _data; }
      set { _data = value; }
    }

    public string Key { get; set; }


    public byte[] DataLengthByByte
    {
      get
      {
        if (_data != null)
        {
          uint dataLength = (uint)_data.Length;
          for (var i = 0; i < 2; i++)
          {
            // Keeps only the two least significant bytes, lowest first: a length of 300 (0x012C)
            // gives {0x2C, 0x01}, and anything above 65535 loses its high bits.
            _dataLengthByByte[i] = (byte)(dataLength >> (i * 8));
          }
          return _dataLengthByByte;
        }
        // With no Data the shared buffer is zeroed, so it does not keep a stale length from an
        // earlier get.
        for (var i = 0; i < 2; i++)
        {
          _dataLengthByByte[i] = (byte)(0 >> (i * 8));
        }
        return _dataLengthByByte;
      }
    }


    private uint _dataLengthByUInt32;
    /// <summary>
    /// Like the byte form, this gives zero when Data is null.
    /// </summary>
    public uint DataLengthByUInt32
    {
      get
      {
        _dataLengthByUInt32 = _data != null ? (uint) _data.Length : 0;
        return _dataLengthByUInt32;
      }
    }

    private uint _physicalAddressByUInt32;
    public uint PhysicalAddressByUInt32
    {
      get { return _physicalAddressByUInt32; }
      set { _physicalAddressByUInt32 = value; }
    }

    public byte[] PhysicalAddressByByte
    {
      get
      {
        uint physicalAddress = _physicalAddressByUInt32;
        // Lowest byte first: 0x12345678 gives {0x78, 0x56, 0x34, 0x12}.
        for (var i = 0; i < 4; i++)
        {
          _physicalAddressByByte[i] = (byte) (physicalAddress >> (i*8));
        }
        return _physicalAddressByByte;
      }
    }

    private uint _unitLengthByUInt32;
    public uint UnitLengthByUInt32
    {
      get
      {
        if (_data != null)
        {
          // Adds 6 to the payload size, so 10 bytes of data give 16.
          _unitLengthByUInt32 = (uint)(_data.Length + 4 + 2);
          return _unitLengthByUInt32;
        }
        return 0;
      }
    }


    public byte[] UnitLengthByByte
    {
      get
      {
        // Null Data gives 0 here, so the result is {0, 0}; only the low two bytes are kept.
        uint unitLength = UnitLengthByUInt32;
        for (var i = 0; i < 2; i++)
        {
          _unitLengthByByte[i] = (byte)(unitLength >> (i * 8));
        }
        return _unitLengthByByte;
      }
    }

    public int DelayTime { get; set; }

    private uint _positionByUInt32;
    public uint PositionByUInt32
    {
      get { return _positionByUInt32; }
      set { _positionByUInt32 = value; }
    }
    public byte[] PositionByByte
    {
      get
      {
        uint position = _positionByUInt32;
        // Same four-byte, lowest-first order as the physical address.
        for (var i = 0; i < 4; i++)
        {
          _positionByByte[i] = (byte)(position >> (i * 8));
        }
        return _positionByByte;
      }
    }
  }
}
