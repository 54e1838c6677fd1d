/*
 * Encodes and decodes the MBI5045 register image of four little-endian channel words in bytes
 * 3–10. Each word holds a six-bit gain in bits 4–9 plus flag bits for ghost clearing (bit 0),
 * priority mode (bit 1) and low-ash optimization (bit 2). ToBytes writes the gains, the ghost and
 * priority flags and the fixed bits 0x8400 into every word. GetMask builds per-channel words
 * without gains through GetMaskData, which also applies the low-ash bits, and FromBytes restores
 * the gains and reads all three flags from the red word. The flags live in fields that the
 * constructors and FromBytes set and the other methods read.
 */
using System;


namespace SyveTra.GigabitSystem.Common
{
	/// <summary>
    /// MBI5045芯片寄存器
    /// </summary>
	public class ChipMBI5045RegistorConfig : ChipRegistorConfigBase
	{
	    enum ColorType
	    {
	        Red,
            Green,
            Blue,
            VRed
	    }

        #region Fileds
		
        /// <summary>
        /// 芯片工作模式
        /// </summary>
        public ChipOperatingMode OperatingMode
        {
            get { return _chipOperatingMode; }
            set { _chipOperatingMode = value; }
        }

        #endregion

        #region Fileds

        private ChipOperatingMode _chipOperatingMode = ChipOperatingMode.Normal;

        #endregion

        #region Construction

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5045RegistorConfig()
        {
            // Ghost clearing is supported and on by default; the threshold is not used, and
            // GetThresholdByte always returns false.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5045RegistorConfig(bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5045RegistorConfig(bool isGhostClear, bool isLowAshOptimization)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            _lowAshOptimization = isLowAshOptimization;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5045RegistorConfig(bool isGhostClear, bool isLowAshOptimization,ChipOperatingMode chipOperatingMode)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            _lowAshOptimization = isLowAshOptimization;
            _chipOperatingMode = chipOperatingMode;
        }
        #endregion

        #region From Bytes

        /// <summary>
        /// 得到字节数组
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = Convert.ToByte(_configChipType);	//芯片类型
            data[1] = 0xF0;
            data[2] = 0x03;

            //进行数据转换
            ushort middle = 0;
            // Every word starts with bits 15 and 10 set (0x8400); ghost clearing adds bit 0 and
            // Priority adds bit 1.
            middle = 0x8400;
            if (_isClearGhost)
            {
                middle++;
            }
            if (_chipOperatingMode == ChipOperatingMode.Priority)
            {
                middle += 2;
            }
            // Only the top six bits of each gain fit bits 4–9, e.g. ghost clearing on, Normal mode
            // and RedGain 0x80 give 0x20 << 4 = 0x200 and the word 0x8601, written as 0x01 then
            // 0x86.
            byte high = (byte)(RedGain >> 2);
            byte high2 = (byte)(GreenGain >> 2);
            byte high3 = (byte)(BlueGain >> 2);
            byte high4 = (byte)(VRedGain >> 2);
            
            middle = (ushort)(((high << 4) & 0x03f0) | middle);
            data[3] = (byte)(middle);
            data[4] = (byte)(middle >> 8);

            // 0xFC0F carries the fixed and flag bits over from the previous word and swaps in the
            // next gain; the low-ash flag is not written here.
            middle = (ushort)(((high2 << 4) & 0x03f0) | (middle & 0xFC0F));
            data[5] = (byte)(middle);
            data[6] = (byte)(middle >> 8);

            middle = (ushort)(((high3 << 4) & 0x03f0) | (middle & 0xFC0F));
            data[7] = (byte)(middle);
            data[8] = (byte)(middle >> 8);

            middle = (ushort)(((high4 << 4) & 0x03f0) | (middle & 0xFC0F));
            data[9] = (byte)(middle);
            data[10] = (byte)(middle >> 8);

            return data;
        }

        /// <summary>
        /// 从字节数组转换
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>转换成功标志</returns>
        public override bool FromBytes(byte[] data)
        {
            // All checks come before any field is written, so a rejected buffer leaves the
            // settings unchanged.
            if (data == null)
            {
                return false;	//为空直接返回
            }

            if (data.Length != DATA_LEN)
            {
                return false;	//数据长度错误
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;	//芯片类型定义错误
            }
            ChipType chipType = ChipTypeHelper.Parse(type.ToString());
            if (chipType != _configChipType)
            {
                return false;	//芯片类型转换错误
            }

            ushort rawRedData = 0;
            ushort rawGreenData = 0;
            ushort rawBlueData = 0;
            ushort rawVRedData = 0;

            //对数据进行int8转int16
            rawRedData = (ushort)((data[4] << 8) + data[3]);
            rawGreenData = (ushort)((data[6] << 8) + data[5]);
            rawBlueData = (ushort)((data[8] << 8) + data[7]);
            rawVRedData = (ushort)((data[10] << 8) + data[9]);

            // The ghost, low-ash and priority flags are read only from the red word; the other
            // words supply only gain.
            if ((rawRedData & 0x01) == 0x01)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            if ((rawRedData & 0x04) == 0x04)
            {
                _lowAshOptimization = true;
            }
            else
            {
                _lowAshOptimization = false;
            }
            if ((rawRedData & 0x02) == 0x02)
            {
                _chipOperatingMode = ChipOperatingMode.Priority;
            }
            else
            {
                _chipOperatingMode = ChipOperatingMode.Normal;
            }

            // Shifting back by two restores the 8-bit scale without its two low bits, e.g. 0x83
            // written reads back as 0x80.
            byte rawRedGain = (byte)((rawRedData >> 4) & 0x3F);			//红色增益
            byte rawGreenGain = (byte)((rawGreenData >> 4) & 0x3F);		//绿色增益
            byte rawBlueGain = (byte)((rawBlueData >> 4) & 0x3F);		//蓝色增益
            byte rawVRedGain = (byte)((rawVRedData >> 4) & 0x3F);		//VRed增益

            RedGain = (byte)(rawRedGain << 2);
            GreenGain = (byte)(rawGreenGain << 2);
            BlueGain = (byte)(rawBlueGain << 2);
            VRedGain = (byte)(rawVRedGain << 2);
            return true;
        }

        /// <summary>
		/// 获取掩码
		/// </summary>
		public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = Convert.ToByte(_configChipType);	//芯片类型
            // Bytes 1–2 are the bitwise complement of ToBytes' 0xF0 and 0x03.
            data[1] = 0x0F;
            data[2] = 0xFC;

            ushort middle = 0;
            middle = GetMaskData(ColorType.Red);
            data[3] = (byte)middle;
            data[4] = (byte)(middle>>8);

            middle = GetMaskData(ColorType.Green);
            data[5] = (byte)middle;
            data[6] = (byte)(middle >> 8);

            middle = GetMaskData(ColorType.Blue);
            data[7] = (byte)middle;
            data[8] = (byte)(middle >> 8);

            middle = GetMaskData(ColorType.VRed);
            data[9] = (byte)middle;
            data[10] = (byte)(middle >> 8);

            return true;
        }

        /// <summary>
        /// Builds one mask word with bit 10 always set. With low-ash optimization it adds bit 2 and
        /// a colour-dependent top pair (Red 0x4000, Blue 0x8000, VRed 0xC000, Green none), then bit
        /// 0 for ghost clearing and bit 1 for Priority.
        /// </summary>
        private ushort GetMaskData(ColorType colorType)
        {
            ushort middle = 0x400;
            if (_lowAshOptimization)
            {
                if (colorType == ColorType.Red)
                {
                    middle |= 0x4000;
                }
                else if (colorType == ColorType.VRed)
                {
                    middle |= 0xC000;
                }
                else if (colorType == ColorType.Blue)
                {
                    middle |= 0x8000;
                }
                middle |= 0x04;
            }

            if (_isClearGhost)
            {
                // Example: low ash and ghost clearing on in Normal mode give 0xC404 + 1 = 0xC405
                // for VRed and 0x405 for Green.
                middle++;
            }
            if (_chipOperatingMode == ChipOperatingMode.Priority)
            {
                middle += 2;
            }
            return middle;
        }

        #endregion

        /// <summary>
        /// Threshold is not used by this chip, so no data is produced and the result is false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 配置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes rejects buffers whose type byte differs from this value.
            _configChipType = ChipType.Chip_MBI5045;
        }
    }
}
