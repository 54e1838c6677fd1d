/*
 * Encodes and decodes the MBIA043 register image. Four little-endian channel words in bytes 3–10
 * each carry a six-bit gain in bits 4–9, a ghost-clearing flag in bit 0 and a priority-mode flag
 * in bit 1. ToBytes writes the gains and both flags, and FromBytes restores them with the flags
 * read from the red word. GetMask repeats one flags-only word for all four channels. The flags are
 * fields shared by the constructors, the OperatingMode property and FromBytes.
 */
using System;


namespace SyveTra.GigabitSystem.Common
{
	/// <summary>
    /// MBIA043芯片寄存器
    /// </summary>
	public class ChipMBIA043RegistorConfig : ChipRegistorConfigBase
	{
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
        public ChipMBIA043RegistorConfig()
        {
            // Ghost clearing is supported and enabled by default; the threshold is not used.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBIA043RegistorConfig(bool isGhostClear, ChipOperatingMode operatingMode)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            _chipOperatingMode = operatingMode;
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
            // Ghost clearing sets bit 0 and Priority sets bit 1; no other fixed bits are added.
            if (_isClearGhost)
            {
                middle++;
            }
            if (_chipOperatingMode == ChipOperatingMode.Priority)
            {
                middle += 2;
            }
            // Six-bit gain fields take the top six bits of each gain, e.g. ghost on, Priority and
            // RedGain 0x40 give 0x10 << 4 | 3 = 0x103, written as 0x03 then 0x01.
            byte high = (byte)(RedGain >> 2);
            byte high2 = (byte)(GreenGain >> 2);
            byte high3 = (byte)(BlueGain >> 2);
            byte high4 = (byte)(VRedGain >> 2);

            middle = (ushort)(((high << 4) & 0x03f0) | middle);
            data[3] = (byte)(middle);
            data[4] = (byte)(middle >> 8);

            // 0xFC0F keeps the flag bits of the previous word and replaces only gain bits 4–9.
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
            // A null buffer, a wrong length, an undefined type byte or another chip's type all
            // return false before any field changes.
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN)
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(type.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort rawRedData = 0;
            ushort rawGreenData = 0;
            ushort rawBlueData = 0;
            ushort rawVRedData = 0;

            rawRedData = (ushort)((data[4] << 8) + data[3]);
            rawGreenData = (ushort)((data[6] << 8) + data[5]);
            rawBlueData = (ushort)((data[8] << 8) + data[7]);
            rawVRedData = (ushort)((data[10] << 8) + data[9]);

            // Both flags come from the red word only.
            if ((rawRedData & 0x01) == 0x01)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            if ((rawRedData & 0x02) == 0x02)
            {
                _chipOperatingMode = ChipOperatingMode.Priority;
            }
            else
            {
                _chipOperatingMode = ChipOperatingMode.Normal;
            }

            // The two low bits dropped by ToBytes stay lost, e.g. a gain of 0x43 reads back as
            // 0x40.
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
            data[1] = 0x0F;
            // Bytes 1–2 are the complement of ToBytes' 0xF0 and 0x03.
            data[2] = 0xFC;

            ushort middle = 0;
            if (_isClearGhost)
            {
                middle++;
            }
            if (_chipOperatingMode == ChipOperatingMode.Priority)
            {
                middle += 2;
            }

            // The same word goes to all four channels, e.g. ghost on with Priority gives 0x03 then
            // 0x00 in each pair, with the gain bits left zero.
            data[3] = (byte)middle;
            data[4] = (byte)(middle >> 8);
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        #endregion

        /// <summary>
        /// This chip has no threshold data; the result is always false with a null buffer.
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
            // FromBytes accepts only buffers carrying this chip type.
            _configChipType = ChipType.Chip_MBIA043;
        }
	}
}
