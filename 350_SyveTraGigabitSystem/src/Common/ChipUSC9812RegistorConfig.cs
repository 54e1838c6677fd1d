/*
 * Converts gain settings, tagged with Chip_UCS9812, to and from the DATA_LEN-byte register buffer
 * at four bits per colour. Red, green and blue each get one byte with the gain's top nibble, the
 * VRed slot copies red, and the high bytes are zero. GetMask builds the same bytes as ToBytes.
 */
using System;
namespace SyveTra.GigabitSystem.Common
{
    public class ChipUSC9812RegistorConfig : ChipRegistorConfigBase
    {        
        public ChipUSC9812RegistorConfig()
        { }

        #region From Bytes


        /// <summary>
        /// 得到字节数组
        /// </summary>
        /// <returns>字节数组</returns>
        public override byte[] ToBytes()
        {
            byte[] data = null;
            data = new byte[DATA_LEN];
            data[0] = Convert.ToByte(_configChipType);	//芯片类型
            data[1] = 0x3F;
            data[2] = 0x00;
            // Example: BlueGain 0x3C gives 0x03; VRedGain is never written, since slot 9 repeats
            // red.
            data[3] = (byte)(RedGain >> 4);
            data[4] = 0x00;
            data[5] = (byte)(GreenGain >> 4);
            data[6] = 0x00;
            data[7] = (byte)(BlueGain >> 4);
            data[8] = 0x00;
            data[9] = data[3];
            data[10] = 0x00;
            return data;
        }
        /// <summary>
        /// 从字节数组转换
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // All checks precede any gain change, so rejected input leaves the settings as they
            // were.
            if (data == null || data.Length != DATA_LEN)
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

            //进行数据转换
            ushort _redGain = 0;
            ushort _greenGain = 0;
            ushort _blueGain = 0;

            // The low nibble is moved back up, so the four low bits are lost: 0x3C reads back as
            // 0x30. VRedGain takes red's value.
            _redGain = (ushort)((data[3] & 0xF) << 4);
            _greenGain = (ushort)((data[5] & 0xF) << 4);
            _blueGain = (ushort)((data[7] & 0xF) << 4);


            RedGain = (byte)_redGain;
            GreenGain = (byte)_greenGain;
            BlueGain = (byte)_blueGain;

            VRedGain= (byte)_redGain;

            return true;
        }
        /// <summary>
        /// 获取掩码
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN];
            data[0] = Convert.ToByte(_configChipType);	//芯片类型
            data[1] = 0x3F;
            data[2] = 0x00;
            data[3] = (byte)(RedGain >> 4);
            data[4] = 0x00;
            data[5] = (byte)(GreenGain >> 4);
            data[6] = 0x00;
            data[7] = (byte)(BlueGain >> 4);
            data[8] = 0x00;
            data[9] = data[3];
            data[10] = 0x00;
            return true;
        }

        #endregion



        /// <summary>
        /// 配置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_UCS9812;
        }
        /// <summary>
        /// This chip has no threshold data; the out value is always null and the result false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }
    }
}
