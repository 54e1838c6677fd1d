/*
 * Holds the four 16-bit registers of one CNS7253 channel and exposes named fields as bit ranges
 * inside them. Each getter extracts its bits with UShortOperation.GetBitsValue, and each setter
 * rewrites only those bits with SetBitsValue, so the rest of the register is kept. Several fields
 * store an offset or inverted encoding rather than the plain value, so the number read differs
 * from the bits stored. CopyTo and Clone duplicate the object by copying just the four raw words,
 * which carries every named field with them because each property is a view over those words.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CNS7253芯片寄存器属性
    /// </summary>
    [Serializable]
    public class ChipCNS7253ExtendProperty : ChipBaseExtendPropey
    {
        #region "Private & Public Field"

        /// <summary>
        /// Raw register words. Every property below reads and writes bit ranges of these, and they
        /// are the only state CopyTo transfers.
        /// </summary>
        public ushort RegFirst { get; set; }
        public ushort RegSecond { get; set; }
        public ushort RegThird { get; set; }
        public ushort RegFourth { get; set; }

       
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCNS7253ExtendProperty()
        {
            // Marks the instance as the CNS7253 chip type for code that works through the base
            // class.
            this.ChipType = ChipType.Chip_CNS7253;
        }

        #endregion "Private & Public Field"

        #region "寄存器"
        public bool OPEN_DET
        {
            get
            {
                // Bit 14 of RegFirst: any nonzero bit reads as true, and the setter writes 1 for
                // true and 0 for false.
                ushort fcsr15 = UShortOperation.GetBitsValue(this.RegFirst, 14, 14);
                return (fcsr15 == 0) ? false : true; 
            }
            set
            {
                ushort fcsrInput15 = (value == false) ? (ushort)0 : (ushort)1;
                this.RegFirst = UShortOperation.SetBitsValue(this.RegFirst, 14, 14, fcsrInput15);
            }
        }
        public byte SCAN_LINE
        {
            get
            {
                // Read-only: bits 12..8 hold the line count minus one, so raw 0..31 reads as
                // 1..32. For example, raw 0x1F gives 32.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFirst, 12, 8);
                return (byte)(fcsr1 + 1);
            }
        }
        //D1(7)
        public byte PWM_OPT
        {
            get
            {
                // Bit 7 of RegFirst, returned raw as 0 or 1.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFirst, 7, 7);
                return (byte)fcsr1;
            }
            set
            {
                ushort fcsrInput1 =  value;
                this.RegFirst = UShortOperation.SetBitsValue(this.RegFirst, 7, 7, fcsrInput1);
            }
        }
        //D1(5)
        public bool GCLK_DOUBLE
        {
            get
            {
                // Bit 5 of RegFirst. PartNumPerRefValue also covers this bit, together with bit 4.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFirst, 5, 5);
                return (fcsr1 == 0) ? false : true; 
            }
            set
            {
                ushort fcsrInput1 = (value == false) ? (ushort)0 : (ushort)1;
                this.RegFirst = UShortOperation.SetBitsValue(this.RegFirst, 5, 5, fcsrInput1);
            }
        }
        //D1(4)
        public ushort PWM_GROUP
        {
            get
            {
                // Bit 4 chooses between the two group sizes: 0 reads as 128 and 1 reads as 256.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFirst, 4, 4);
                return (fcsr1 == 0)? (ushort)128 : (ushort)256;
            }
            set
            {
                // Only exactly 128 writes 0. Any other value, not just 256, writes 1.
                ushort fcsrInput1 = (value == 128) ? (ushort)0 : (ushort)1;
                this.RegFirst = UShortOperation.SetBitsValue(this.RegFirst, 4, 4, fcsrInput1);
            }
        }
        //D1(3)
        public bool PWM_REV
        {
            get
            {
                // Bit 3 of RegFirst as a flag.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFirst, 3, 3);
                return (fcsr1 == 0) ? false : true; 
            }
            set
            {
                ushort fcsrInput1 = (value == false)? (ushort)0 : (ushort)1;
                this.RegFirst = UShortOperation.SetBitsValue(this.RegFirst, 3, 3, fcsrInput1);
            }
        }
        //扫描工作模式D1(5-4)
        public byte PartNumPerRefValue   //扫描工作模式RPT
        {
            get
            {
                // Reads bits 5..4 plus one, giving 1..4. These are the same bits as GCLK_DOUBLE
                // (bit 5) and PWM_GROUP (bit 4), so writing this property changes both of them,
                // and the reverse. Example: GCLK_DOUBLE true with PWM_GROUP 128 gives raw 2, which
                // reads as 3.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFirst, 5, 4);
                return (byte)(fcsr1 + 1);
            }
            set
            {
                // Stores the value minus one, so 1..4 maps to raw 0..3.
                this.RegFirst = UShortOperation.SetBitsValue(this.RegFirst, 5, 4, (byte)(value - 1));
            }
        }
        //end扫描工作模式

        //D3 PWM 亮度曲线调节                                                                   
        public byte ADJ
        {
            get
            {
                // Bits 14..10 of RegSecond hold the setting minus one, so raw 0..31 reads as
                // 1..32.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegSecond, 14, 10);                        
                return (byte)(fcsr1 + 1);
            }
            set
            {
                ushort fcsrInput1 = (ushort)(value - 1);
                this.RegSecond = UShortOperation.SetBitsValue(this.RegSecond, 14, 10, fcsrInput1);
            }
        }

        //D5 电流增益
        public ushort IGAIN
        {
            get
            {
                // The gain field is the 9-bit range 9..1 of RegSecond. Raw values map onto a
                // 0..384 step scale in two linear pieces: raw 63..255 becomes 0..192 (minus 63),
                // and raw 319..511 becomes 192..384 (minus 127). Raw below 63 clamps to 0, and the
                // gap 256..318 clamps to 192. Example: raw 511 reads as 384 and raw 300 reads as
                // 192.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegSecond, 9, 1); 
                if (fcsr1 < 63) 
                {
                    fcsr1 = 0; 
                    return fcsr1;
                }
                if (fcsr1 >= 63 && fcsr1 <= 255) 
                {
                    fcsr1 = (ushort)(fcsr1 - 63);
                    return fcsr1;
                }
                if (fcsr1 < 319 && fcsr1 > 255) 
                {
                    fcsr1 = 192; 
                    return fcsr1;
                }
                if (fcsr1 >= 319 && fcsr1 <= 511) 
                {
                    fcsr1 = (ushort)(fcsr1 - 127); 
                    return fcsr1;
                }
                if (fcsr1 > 511) 
                {
                    fcsr1 = 384;
                    return fcsr1;
                }
                return 0;
            }
            set
            {
                // Inverse of the getter: steps up to 192 add 63 (0 becomes 63, 192 becomes 255),
                // and higher steps add 127 (193 becomes 320, 384 becomes 511). Raw values 256..319
                // are therefore never written.
                if (value <= 192)
                {
                    value = (ushort)(value + 63);
                }
                else
                {
                    value = (ushort)(value + 127);
                }
                this.RegSecond = UShortOperation.SetBitsValue(this.RegSecond, 9, 1, value);
            }
        }

        public bool ADJ_Enable
        {
            get
            {
                // Bit 2 of RegThird as a flag.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegThird, 2, 2);
                return (fcsr1 == 0) ? false : true;
            }
            set
            {
                ushort fcsrInput1 = (value == false) ? (ushort)0 : (ushort)1;
                this.RegThird = UShortOperation.SetBitsValue(this.RegThird, 2, 2, fcsrInput1);
            }
        }
        //D2(14-12)
        public byte KeenPointVoltage
        {
            get
            {
                // Bits 14..12 of RegThird, returned raw in the range 0..7.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegThird, 14, 12);
                return (byte)fcsr1;
            }
            set
            {
                ushort fcsrInput1 = value;
                this.RegThird = UShortOperation.SetBitsValue(this.RegThird, 14, 12, fcsrInput1);
            }
        }
        //D4 第一行offset补偿
        public byte FirstLineOffsetCompensation
        {
            get
            {
                // Bits 11..8 store 16 minus the value: raw 0 reads as 16 and raw 15 reads as 1.
                // Values 1..16 fit the four bits, and the setter applies the same subtraction.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegThird, 11, 8);
                return (byte)(16-fcsr1);
            }
            set
            {
                ushort fcsrInput1 = (ushort)(16 - value);
                this.RegThird = UShortOperation.SetBitsValue(this.RegThird, 11, 8, fcsrInput1);
            }
        }
        //D2 关灯(点消)补偿(关灯所有柱DAC的补偿，offset为-1到-16对应的2进制数0 (0d)到15(0xf))
        public byte PWM_ALL
        {
            get
            {
                // Same 16-minus encoding on bits 7..4 of RegThird: raw 0 reads as 16 and raw 15
                // reads as 1.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegThird, 7, 4);
                return (byte)(16 - fcsr1);
            }
            set
            {
                ushort fcsrInput1 = (ushort)(16 - value);
                this.RegThird = UShortOperation.SetBitsValue(this.RegThird, 7, 4, fcsrInput1);
            }
        }
        public bool PWM_ALL_Enable
        {
            get
            {
                // Bit 14 of RegFourth as a flag.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFourth, 14, 14);
                return (fcsr1 == 0) ? false : true;
            }
            set
            {
                ushort fcsrInput1 = (value == false) ? (ushort)0 : (ushort)1;
                this.RegFourth = UShortOperation.SetBitsValue(this.RegFourth, 14, 14, fcsrInput1);
            }
        }
        public bool FirstLineOffsetCompensation_Enable
        {
            get
            {
                // Bit 12 of RegFourth as a flag.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFourth, 12, 12);
                return (fcsr1 == 0) ? false : true;
            }
            set
            {
                ushort fcsrInput1 = (value == false) ? (ushort)0 : (ushort)1;
                this.RegFourth = UShortOperation.SetBitsValue(this.RegFourth, 12, 12, fcsrInput1);
            }
        }

        public bool OPEN_RST
        {
            get
            {
                // Bit 7 of RegFourth as a flag.
                ushort fcsr1 = UShortOperation.GetBitsValue(this.RegFourth, 7, 7);
                return (fcsr1 == 0) ? false : true;
            }
            set
            {
                ushort fcsrInput1 = (value == false) ? (ushort)0 : (ushort)1;
                this.RegFourth = UShortOperation.SetBitsValue(this.RegFourth, 7, 7, fcsrInput1);
            }
        }

        #endregion "寄存器"


        #region "Protected & Public Methods"

        /// <summary>
        /// 将当前芯片的属性拷贝到另外一个芯片属性中
        /// </summary>
        /// <param name="obj">用于参与拷贝的芯片属性对象，不能为NULL</param>
        /// <returns>true-表示拷贝成功，如果为false表示拷贝失败</returns>
        public override bool CopyTo(object obj)
        {
            // A null target or one of another type is rejected with false and left unchanged.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipCNS7253ExtendProperty))
            {
                return false;
            }

            ChipCNS7253ExtendProperty targetInfo = (ChipCNS7253ExtendProperty)obj;

            // Copying the four raw words is enough, since every named property is computed from
            // them.
            targetInfo.RegFirst = this.RegFirst;
            targetInfo.RegSecond = this.RegSecond;
            targetInfo.RegThird = this.RegThird;
            targetInfo.RegFourth = this.RegFourth;
            

            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public override object Clone()
        {
            // Builds a fresh instance and fills it through CopyTo. Null is returned only if that
            // copy reports failure.
            ChipCNS7253ExtendProperty chipProperty = new ChipCNS7253ExtendProperty();
            if (this.CopyTo(chipProperty))
            {
                return chipProperty;
            }
            return null;
        }

        #endregion "Protected & Public Methods"
    }
}
