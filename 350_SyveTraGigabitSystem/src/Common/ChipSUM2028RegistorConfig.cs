/*
 * Encodes and decodes the SUM2028 register image. Four little-endian channel words in bytes 3–10
 * each hold a five-bit gain in bits 4–8 and per-channel extended settings kept in _extendProperty.
 * ToBytes writes only the gains, GetMask writes only the extended settings through
 * GetExtendProperty, and FromBytes restores both, splitting each word in GetHWFromBytes. The
 * ghost-clearing flag is tied to the colour-compensation field: all three of its bits set means
 * ghost clearing is off.
 */
using System;
using System.Collections.Generic;


namespace SyveTra.GigabitSystem.Common
{
	/// <summary>
	/// SUM2028芯片寄存器
	/// </summary>
	public class ChipSUM2028RegistorConfig : ChipRegistorConfigBase
	{
        #region Field

        public Chip2028RGBVExtendPropey ExtendProperty
        {
            // Reads hand out the held instance itself; writes call CopyTo on the incoming value
            // with the held instance as target.
            get { return _extendProperty; }
            set { value.CopyTo(_extendProperty); }
        }

        #endregion

        #region Fileds

        private Chip2028RGBVExtendPropey _extendProperty = new Chip2028RGBVExtendPropey();

        #endregion

        #region Construction

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSUM2028RegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSUM2028RegistorConfig(Chip2028RGBVExtendPropey extendProperty, bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            extendProperty.CopyTo(_extendProperty);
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
			data[2] = 0x01;
			
			//进行数据转换
            byte high = (byte)(RedGain >> 3);	//取高5位数数据
            byte high2 = (byte)(GreenGain >> 3); //取高5位数数据
            byte high3 = (byte)(BlueGain >> 3);	//取高5位数数据
            byte high4 = (byte)(VRedGain >> 3);	//取高5位数数据

            ushort finlly = 0;		//结果数

            // Gain sits in bits 4–8 (mask 0x01F0), e.g. RedGain 0xFF gives 0x1F << 4 = 0x1F0,
            // written as 0xF0 then 0x01; no other bits are set, so each word carries only its
            // gain.
            finlly = (ushort)((high << 4) & 0x01F0);
            data[3] = (byte)(finlly);
            data[4] = (byte)(finlly >> 8);

            // 0xFE0F keeps the bits outside 4–8 from the previous word, and those bits are all
            // zero here.
            finlly = (ushort)(((high2 << 4) & 0x01F0) | (finlly & 0xFE0F));
            data[5] = (byte)(finlly);
            data[6] = (byte)(finlly >> 8);

            finlly = (ushort)(((high3 << 4) & 0x01F0) | (finlly & 0xFE0F));
            data[7] = (byte)(finlly);
            data[8] = (byte)(finlly >> 8);

            finlly = (ushort)(((high4 << 4) & 0x01F0) | (finlly & 0xFE0F));
            data[9] = (byte)(finlly);
            data[10] = (byte)(finlly >> 8);
			
			return data;
		}
		
		/// <summary>
		/// 从字节数组转换
		/// </summary>
		/// <param name="data">数据</param>
		/// <returns>转换成功标志</returns>
		public override bool FromBytes(byte[] data)
		{
			// Every check comes before any state changes, so a rejected buffer leaves the gains,
			// extended settings and ghost flag as they were.
			if(data == null)
			{
				return false;	//为空直接返回
			}
			
			if(data.Length != DATA_LEN)
			{
				return false;	//数据长度错误
			}
			
			int type = data[0];
			if(!ChipTypeHelper.IsDefined(type))
			{
				return false;	//芯片类型定义错误
			}
			ChipType chipType = ChipTypeHelper.Parse(type.ToString());
			if(chipType != _configChipType)
			{
				return false;	//芯片类型转换错误
			}
			
			ushort redData = 0;
			ushort greenData = 0;
			ushort blueData = 0;
			ushort vredData = 0;
			
			//对数据进行int8转int16
			redData = (ushort)((data[4] << 8) + data[3]);
			greenData = (ushort)((data[6] << 8) + data[5]);
			blueData = (ushort)((data[8] << 8) + data[7]);
			vredData = (ushort)((data[10] << 8) + data[9]);

		    // Each call also rewrites _isClearGhost, so the VRed word, decoded last, decides the
		    // final flag.
		    GetHWFromBytes(redData, ref _extendProperty.RedProperty);
		    GetHWFromBytes(greenData, ref _extendProperty.GreenProperty);
            GetHWFromBytes(blueData, ref _extendProperty.BlueProperty);
            GetHWFromBytes(vredData, ref _extendProperty.VRedProperty);

			byte rawRedGain = (byte)((redData >> 4) & 0x1F);			//红色增益
			byte rawGreenGain = (byte)((greenData >> 4) & 0x1F);			//绿色增益
			byte rawBlueGain= (byte)((blueData >> 4) & 0x1F);			//蓝色增益
			byte rawVRedGain = (byte)((vredData >> 4) & 0x1F);			//VRed增益

		    // Shifting by three restores the 8-bit scale with the three low bits lost: 0xFF
		    // becomes 0xF8.
		    RedGain = (byte)(rawRedGain << 3);
            GreenGain = (byte)(rawGreenGain << 3);
            BlueGain = (byte)(rawBlueGain << 3);
            VRedGain = (byte)(rawVRedGain << 3);
			return true;
		}

        /// <summary>
        /// Splits one channel word into bits 0–1 SetDisapparate, 2–3 SetConstantCurrent, 9 OEType,
        /// 10 UpdataType, 11–12 SetFrequency and 13–15 ColorCompensate. A ColorCompensate of 7
        /// turns ghost clearing off; any other value turns it on.
        /// </summary>
        private void GetHWFromBytes(ushort temp, ref ChipSUM2028ExtendProperty extendProperty)
        {
            extendProperty.SetDisapparate = (byte)(temp & 0x03);
            extendProperty.SetConstantCurrent = (byte)((temp >> 2) & 0x03);
            extendProperty.OEType = false;
            extendProperty.UpdataType = false;
            if (((temp >> 9) & 0x01) == 0x01)
            {
                extendProperty.OEType = true;
            }
            if (((temp >> 9) & 0x02) == 0x02)
            {
                extendProperty.UpdataType = true;
            }
            extendProperty.SetFrequency = (byte)((temp >> 11) & 0x03);
            extendProperty.ColorCompensate = (byte)((temp >> 13) & 0x07);

            if (((temp >> 13) & 0x07) == 0x07)
            {
                _isClearGhost = false;
            }
            else
            {
                _isClearGhost = true;
            }
        }

        /// <summary>
        /// 获取掩码
        /// </summary>
        public override bool GetMask(out byte[] data)
		{
			data = new byte[DATA_LEN];
			data[0] = Convert.ToByte(_configChipType);	//芯片类型
			data[1] = 0x0F;
			// Bytes 1–2 are the bitwise complement of ToBytes' 0xF0 and 0x01.
			data[2] = 0xFE;

            ushort middle = 0;
            middle = GetExtendProperty(_extendProperty.RedProperty);
            data[3] = (byte)middle;
            data[4] = (byte)(middle >> 8);

            middle = GetExtendProperty(_extendProperty.GreenProperty);
            data[5] = (byte)middle;
            data[6] = (byte)(middle >> 8);

            middle = GetExtendProperty(_extendProperty.BlueProperty);
            data[7] = (byte)middle;
            data[8] = (byte)(middle >> 8);

            middle = GetExtendProperty(_extendProperty.VRedProperty);
            data[9] = (byte)middle;
            data[10] = (byte)(middle >> 8);

			return true;
		}

        /// <summary>
        /// Inverse of GetHWFromBytes. Fields are ORed at their shifts, so SetDisapparate,
        /// SetConstantCurrent and SetFrequency are expected in 0–3 and ColorCompensate in 0–7.
        /// </summary>
        private ushort GetExtendProperty(ChipSUM2028ExtendProperty extendProperty)
        {
            ushort middle = 0;
            middle = (ushort)(((ushort)(extendProperty.ColorCompensate)) << 13);
            middle = (ushort)(middle | (extendProperty.SetFrequency << 11));
            if (extendProperty.UpdataType)
            {
                middle |= 0x400;
            }
            if (extendProperty.OEType)
            {
                middle |= 0x200;
            }
            middle = (ushort)(middle | (extendProperty.SetConstantCurrent << 2));
            middle |= extendProperty.SetDisapparate;
            // With ghost clearing off, bits 13–15 are forced to 7, matching the rule
            // GetHWFromBytes decodes. For example, ColorCompensate 2, SetFrequency 1, UpdataType,
            // SetConstantCurrent 3 and SetDisapparate 1 give 0x4C0D, or 0xEC0D with ghost clearing
            // off.
            if (!_isClearGhost)
            {
                middle |= 0xE000;
            }
            return middle;
        }

		#endregion
        /// <summary>
        /// This chip has no threshold data; the result is always false and the out value null.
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
			_configChipType = ChipType.Chip_SUM2028;
		}
	}
}
