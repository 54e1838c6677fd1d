/*
 * Packs and unpacks the MBI5039 register image. ToBytes writes a DATA_LEN-byte buffer with the
 * chip type in byte 0, two fixed header bytes, and four little-endian 16-bit words for red, green,
 * blue and VRed in bytes 3–10. Each word carries the top six bits of that channel's 8-bit gain
 * plus the threshold grade and fixed bits. FromBytes validates such a buffer and restores gains
 * and threshold, GetMask marks the fixed bits, and GetThresholdByte reuses ToBytes with different
 * header bytes. Gains lose their two low bits on a write and read-back.
 */
using System;


namespace SyveTra.GigabitSystem.Common
{
	/// <summary>
	/// MBI5039芯片寄存器
	/// </summary>
	public class ChipMBI5039RegistorConfig : ChipRegistorConfigBase
	{
		#region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5039RegistorConfig()
        {
            // Threshold is used here with four grades, matching the four cases that ToBytes maps
            // to the two-bit values 0 to 3.
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
        }

		#endregion
		
        #region From Bytes

        /// <summary>
        /// 得到字节数组
        /// </summary>
        public override byte[] ToBytes()
        {

            int thresholdValue = 0;
            // Grade1 to Grade4 become 0 to 3 for bits 14–15 of every channel word; any other value
            // falls back to 0, the same as Grade1.
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    thresholdValue = 0x00;
                    break;
                case ThresholdType.Grade2:
                    thresholdValue = 0x01;
                    break;
                case ThresholdType.Grade3:
                    thresholdValue = 0x02;
                    break;
                case ThresholdType.Grade4:
                    thresholdValue = 0x03;
                    break;
                default:
                    thresholdValue = 0x00;
                    break;
            }

           
            ushort temp = 0;
            byte[] data = new byte[DATA_LEN];
            // Bytes 3 to 10 hold four 16-bit words, low byte first; indexes up to 10 are written,
            // so DATA_LEN must be at least 11.
            data[0] = Convert.ToByte(_configChipType); //芯片类型
            data[1] = 0x3F;
            data[2] = 0xC0;
            // The fixed part of each word is the threshold in bits 14–15 with 15360 (0x3C00) and
            // 0x140 ORed in, giving 0x3D40 for Grade1.
            temp = (ushort)(thresholdValue << 14);
            temp |= 15360;
            temp |= 0x140;


            // Only the top six bits of each gain fit the gain field in bits 0–5, e.g. RedGain 0xFF
            // becomes 0x3F.
            byte high = (byte)(RedGain >> 2);
            byte high2 = (byte)(GreenGain >> 2);
            byte high3 = (byte)(BlueGain >> 2);
            byte high4 = (byte)(VRedGain >> 2);

            // Example: Grade1 with RedGain 0xFF gives 0x3D40 | 0x3F = 0x3D7F, written as 0x7F then
            // 0x3D.
            temp = (ushort)((high & 0x3F) | temp);
            data[3] = (byte)(temp);
            data[4] = (byte)(temp >> 8);

            // Masking with 0xFFC0 keeps the threshold and fixed bits from the previous word and
            // swaps in the next channel's six gain bits.
            temp = (ushort)((high2 & 0x3F) | (temp & 0xFFC0));
            data[5] = (byte)(temp);
            data[6] = (byte)(temp >> 8);

            temp = (ushort)((high3 & 0x3F) | (temp & 0xFFC0));
            data[7] = (byte)(temp);
            data[8] = (byte)(temp >> 8);

            temp = (ushort)((high4 & 0x3F) | (temp & 0xFFC0));
            data[9] = (byte)(temp);
            data[10] = (byte)(temp >> 8);

            return data;
        }

        /// <summary>
        /// 从字节数组转换
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>转换成功标志</returns>
        public override bool FromBytes(byte[] data)
        {
            // Every check runs before any field is written, so a rejected buffer leaves the
            // current settings unchanged.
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
            // The type byte must name this class's chip as set by SetConfigChipType, not just any
            // defined chip.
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

            // The threshold is read only from bits 14–15 of the VRed word, although ToBytes writes
            // it into all four words.
            int tempValue = (rawVRedData >> 14) & 0x03;
            switch (tempValue)
            {
                case 0:
                    Threshold = ThresholdType.Grade1;
                    break;
                case 1:
                    Threshold = ThresholdType.Grade2;
                    break;
                case 2:
                    Threshold = ThresholdType.Grade3;
                    break;
                case 3:
                    Threshold = ThresholdType.Grade4;
                    break;
                default:
                    break;
            }

            byte rawRedGain = (byte)(rawRedData & 0x3F);			//红色增益
            byte rawGreenGain = (byte)(rawGreenData & 0x3F);		//绿色增益
            byte rawBlueGain = (byte)(rawBlueData & 0x3F);		//蓝色增益
            byte rawVRedGain = (byte)(rawVRedData & 0x3F);		//VRed增益

            // Shifting back by two restores the gain scale but not its two low bits: 0xFF written
            // comes back as 0xFC.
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
            // Each channel word of the mask is 0x3D40, the same constant bits ToBytes ORs in; the
            // new array starts zeroed, so |= leaves exactly 0x40 in the low bytes.
            data = new byte[DATA_LEN];
            data[0] = Convert.ToByte(_configChipType);	//芯片类型
            data[1] = 0xC0;
            data[2] = 0x3F;
            data[3] |= 0x40; data[4] = 0x3D;
            data[5] |= 0x40; data[6] = 0x3D;
            data[7] |= 0x40; data[8] = 0x3D;
            data[9] |= 0x40; data[10] = 0x3D;

            return true;
        }

        #endregion

        /// <summary>
        /// Returns a fresh ToBytes image with bytes 1 and 2 replaced by 0x00 and 0xC0; the out
        /// value is null only when false is returned.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            byte[] newdata = ToBytes();
            if (newdata == null)
            {
                return false;
            }
            newdata[1] = 0x00;
            newdata[2] = 0xC0;
            data = newdata;
            return true;
        }

        /// <summary>
        /// 配置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5039;
        }
    }
}
