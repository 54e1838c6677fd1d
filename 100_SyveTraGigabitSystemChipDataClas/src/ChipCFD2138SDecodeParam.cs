/*
 * Holds the CFD2138S decode settings as three raw register bytes, and exposes each setting as a
 * bit field inside them through ByteOperation. The same three bytes can be written into or read
 * from a parameter buffer at fixed offsets (ToArray and FromArray). GetDecodeParamSendList turns
 * them into three one-byte register write commands. Each command uses high address 0x200 and a low
 * address equal to that byte's buffer offset. CopyTo and Clone duplicate the settings through the
 * bit-field properties, not the raw bytes. The class is exported to MEF under the
 * DecodeChipParamBase contract.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD2138S解码参数类
    /// </summary>
    [Export(typeof(Common.DecodeChipParamBase))]
    [System.Serializable]
    public class ChipCFD2138SDecodeParam : Common.DecodeChipParamBase
    {
        /// <summary>
        /// 解码类型
        /// </summary>
        public override Common.DecodeType DecodeChipType
        {
            // This decode type constant ties the parameter class to the CFD2138S chip; the UI
            // control's constructor sets the same value.
            get { return Common.DecodeType.DECODE_TYPE_CFD2138S; }
        }

        /// <summary>
        /// 判断是否新特殊解码类
        /// </summary>
        public override bool IsNewDecodeType
        {
            get { return true; }
        }

        /// <summary>
        /// 配置寄存器一
        /// </summary>
        public byte RegByteOne { get; set; }

        /// <summary>
        /// 配置寄存器二
        /// </summary>
        public byte RegByteTwo { get; set; }

        /// <summary>
        /// 配置寄存器三
        /// </summary>
        public byte RegByteThree { get; set; }

        /// <summary>
        /// 消隐电压[2:0]
        /// </summary>
        public byte BlankVoltage
        {
            // Blank voltage is bits 2..0 of RegByteOne, so it holds 0–7, and the UI offers exactly
            // those eight values. The setter rewrites only that field and leaves the rest of
            // RegByteOne alone.
            get { return Common.ByteOperation.GetBitsValue(RegByteOne, 2, 0); }
            set { RegByteOne = Common.ByteOperation.SetBitsValue(RegByteOne, 2, 0, value); }
        }

        /// <summary>
        /// 消隐模式
        /// </summary>
        public byte BlankMoudle
        {
            // Blank mode is the single bit 3 of RegByteOne, so only 0 or 1 fit. It shares the
            // register with BlankVoltage, which is why both go through SetBitsValue instead of
            // assigning the whole byte.
            get { return Common.ByteOperation.GetBitsValue(RegByteOne, 3, 3); }
            set { RegByteOne = Common.ByteOperation.SetBitsValue(RegByteOne, 3, 3, value); }
        }

        /// <summary>
        /// 重复译码
        /// </summary>
        public bool RepeatDecodingEnable
        {
            // Repeat decoding reads as on only when bits 7..4 of RegByteTwo are exactly 0x5; any
            // other pattern, such as 0xA, reads as off. Writing stores 0x5 or 0x0, so copying
            // through this property turns any other pattern into 0.
            get { return (Common.ByteOperation.GetBitsValue(RegByteTwo, 7, 4) == 0x05) ? true : false; }
            set { RegByteTwo = Common.ByteOperation.SetBitsValue(RegByteTwo, 7, 4, (byte)(value ? 0x05: 0x00)); }
        }

        /// <summary>
        /// 灯板打折数[3:0]
        /// </summary>
        public byte DiscountOfLightBoard
        {
            // Bits 3..0 hold the count minus one, so field values 0..15 mean 1..16. For example,
            // RegByteTwo 0x53 reads as repeat decoding on with a discount of 4. The UI limits
            // input to 1–16.
            get { return (byte)(Common.ByteOperation.GetBitsValue(RegByteTwo, 3, 0) + 1); }
            set { RegByteTwo = Common.ByteOperation.SetBitsValue(RegByteTwo, 3, 0, (byte)(value - 1)); }
        }

        /// <summary>
        /// IC串联个数[3:0]
        /// </summary>
        public byte NumOfICsInSeries
        {
            // Same minus-one encoding in bits 3..0 of RegByteThree: the default 0x03 reads as 4
            // ICs.
            get { return (byte)(Common.ByteOperation.GetBitsValue(RegByteThree, 3, 0) + 1); }
            set { RegByteThree = Common.ByteOperation.SetBitsValue(RegByteThree, 3, 0, (byte)(value - 1)); }
        }
       
        /// <summary>
        /// 深拷贝属性
        /// </summary>
        /// <param name="obj">拷贝对象</param>
        /// <returns>是否拷贝成功</returns>
        public override bool CopyTo(object obj)
        {
            // Returns false and copies nothing when the target is null or not this type.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipCFD2138SDecodeParam))
            {
                return false;
            }

            // Only the five named fields are transferred, because the copy goes through the
            // properties. Bits 7..4 of RegByteOne and RegByteThree are not taken from this object,
            // and the repeat-decoding field arrives as 0x5 or 0x0.
            ChipCFD2138SDecodeParam desObj = (ChipCFD2138SDecodeParam)obj;
            desObj.BlankVoltage = this.BlankVoltage;
            desObj.BlankMoudle = this.BlankMoudle;
            desObj.RepeatDecodingEnable = this.RepeatDecodingEnable;
            desObj.DiscountOfLightBoard = this.DiscountOfLightBoard;
            desObj.NumOfICsInSeries = this.NumOfICsInSeries;
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public override object Clone()
        {
            // The new object starts with all three registers at zero; CopyTo then fills in the
            // named fields.
            ChipCFD2138SDecodeParam obj = new ChipCFD2138SDecodeParam();
            if (CopyTo(obj))
            {
                return obj;
            }

            return null;
        }

        /// <summary>
        /// 设置解码类型默认参数
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // Defaults are blank voltage 0, blank mode 0, repeat decoding off, discount 1, and
            // bits 3..0 of RegByteThree = 3, which means 4 ICs in series.
            RegByteOne = 0x00;
            RegByteTwo = 0x00;
            RegByteThree = 0x03;
        }

        /// <summary>
        /// 将类的属性值写入缓存
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">目标数组</param>
        /// <returns>true:成功 false:失败</returns>
        public override bool ToArray(Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The buffer must hold at least 400 bytes, enough for the highest offset written,
            // 0x18E (398). scanProperty is not used.
            if (data == null || data.Length <= 399)
            {
                return false;
            }

            // Each register goes at an offset equal to the low part of its address in
            // GetDecodeParamSendList.
            data[0x18E] = RegByteOne;
            data[0x60] = RegByteTwo;
            data[0xD9] = RegByteThree;

            return true;
        }

        /// <summary>
        /// 从缓存中读取数据到类中
        /// </summary>
        /// <param name="data">读取数据的数组</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>true:成功 false:失败</returns>
        public override bool FromArray(byte[] data, ref Common.ScanBoardProperty scanProperty)
        {
            // Reading requires at least 512 bytes, a stricter minimum than the 400 that ToArray
            // needs.
            if (data == null || data.Length < 512)
            {
                return false;
            }

            RegByteOne = data[0x18E];
            RegByteTwo = data[0x60];
            RegByteThree = data[0xD9];

            return true;
        }

        /// <summary>
        /// 生成设置扩展解码参数命令发送列表
        /// </summary>
        /// <returns>扫描板设置命令列表</returns>
        public override List<Common.ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            // Builds one one-byte write per register with no delay, in the order RegByteOne,
            // RegByteTwo, RegByteThree. This matches the addresses and order of the UI control's
            // direct send.
            List<Common.ScanParamRegisterSendCmd> cmds = new List<Common.ScanParamRegisterSendCmd>();

            Common.ScanParamRegisterSendCmd cmd_extColor_mode = new Common.ScanParamRegisterSendCmd()
            {
                Address = new Common.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x18E,
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { RegByteOne },
            };

            Common.ScanParamRegisterSendCmd cmd_Anti_Flash_Mode = new Common.ScanParamRegisterSendCmd()
            {
                Address = new Common.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x60,
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { RegByteTwo },
            };

            Common.ScanParamRegisterSendCmd cmd_SSD_BLK_Out = new Common.ScanParamRegisterSendCmd()
            {
                Address = new Common.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0xD9,
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { RegByteThree },
            };

            cmds.Add(cmd_extColor_mode);
            cmds.Add(cmd_Anti_Flash_Mode);
            cmds.Add(cmd_SSD_BLK_Out);

            return cmds;
        }
    }
}
