/*
 * Keeps the full TL3102UD register image as four seven-register colour banks (R, G, B, Vr). Scan
 * count, segment mode and gray depth are exposed as bit fields packed into register 1 of the blue
 * and green banks. The image travels as two byte groups, both little-endian and interleaved R, G,
 * B, Vr. The 8-byte first group holds register 6 of each bank, and the 56-byte special group holds
 * all seven registers. SetChipRegisterDefaultValue loads the starting image, CopyTo and Clone
 * duplicate it, and ToArray patches two bytes of the scan board parameter table.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.DataClass;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TL3102 属性.
    /// </summary>
    [NeedReflect]
    public class ChipTL3102UDRGBVExtendProperty : ChipBaseExtendPropey, ChipInterface.IFirstGroupRegistor, ChipInterface.ISpecialGroupRegistor
    {
        #region Consts

        /// <summary>
        /// 单色数据长度.
        /// </summary>
        private const int RegistorDataLen = 8;

        #endregion

        #region Prop

        /// <summary>
        /// 是否启用新模块.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片库版本.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 扫描数（1 ~ 80）.
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                // Blue register 1 bits 6..0 hold the scan count minus one, so a stored 31 reads as
                // 32 scans.
                return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegisterArray[1], 6, 0) + 1);
            }

            set
            {
                // Only the upper bound is clamped; a value over 80 is stored as 79, which reads
                // back as 80, and no lower bound is applied.
                if (value > 80)
                {
                    value = 80;
                }

                // Example: 32 scans are written as 31 into bits 6..0 of blue register 1.
                BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 6, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 每参考行的分段模式（0 ~ 4）.
        /// </summary>
        public byte PatrNumPerRef
        {
            get
            {
                // Segment mode is spread over three fields: blue register 1 bits 12..11, blue bit
                // 15 and green register 1 bit 0. The last two form a two-bit flag, with the green
                // bit as the high bit.
                byte stateBit2And11_12 = (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[1], 12, 11);
                byte stateBit32And0 = (byte)((UShortOperation.GetBitsValue(GreenProperty.RegisterArray[1], 0, 0) << 1) + UShortOperation.GetBitsValue(BlueProperty.RegisterArray[1], 15, 15));
                // With both flag bits set, the mode is 4 when bits 12..11 hold 2 and 3 otherwise.
                // With the flag below 3, bits 12..11 of 2, 0 and anything else give modes 0, 2 and
                // 1.
                if (stateBit32And0 == 0x03)
                {
                    return stateBit2And11_12 == 0x02 ? (byte)0x04 : (byte)0x03;
                }
                else
                {
                    return stateBit2And11_12 == 0x02 ? (byte)0x00 : (stateBit2And11_12 == 0x00 ? (byte)0x02 : (byte)0x01);
                }
            }

            set
            {
                // Values over 4 are written as mode 4, which ChipTL3102UDCaculator turns into the
                // shortest scan of 33 gclks.
                if (value > 0x04)
                {
                    value = 0x04;
                }

                // Modes 3 and 4 both set blue bit 15 and green bit 0 so the getter's flag reads 3;
                // they differ only in bits 12..11 (1 versus 2).
                if (value == 0x03)
                {
                    //消二阶阴角、trans cnt消隐、trans cnt使能同时生效
                    BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 12, 11, 0x01);
                    BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 15, 15, 0x01);
                    GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 0, 0, 0x01);

                }
                else if (value == 0x04)
                {
                    //消二阶阴角 模块阴角消除、trans cnt使能同时生效
                    BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 12, 11, 0x02);
                    BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 15, 15, 0x01);
                    GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 0, 0, 0x01);
                }
                else
                {
                    //trans cnt使能不生效
                    BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 15, 15, 0x00);
                    // Green bit 0 is set in this branch too, so only the cleared blue bit 15 keeps
                    // the flag below 3. The two-bit field stores 2 minus the mode: mode 2 writes 0
                    // and reads back as 2.
                    GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 0, 0, 0x01);
                    BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 12, 11, (byte)(0x02 - value));
                }
            }
        }

        /// <summary>
        /// 灰度.
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Green register 1 bits 6..4 hold 16 minus the gray depth. Stored values of 4 or
                // more are read as 4, so the reported depth is always between 12 and 16.
                byte ret = (byte)UShortOperation.GetBitsValue(GreenProperty.RegisterArray[1], 6, 4);
                if (ret >= 0x04)
                {
                    ret = 0x04;
                }

                return (byte)(16 - ret);
            }

            set
            {
                // Depths of 12 or less are stored as 4, which reads back as 12. Example: 14 is
                // stored as 2 and reads back as 14.
                if (value <= 12)
                {
                    value = 12;
                }

                GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 6, 4, (ushort)(16 - value));
            }
        }

        /// <summary>
        /// 寄存器个数.
        /// </summary>
        public readonly int REG_LENGTH = 7;

        #region {R, G, B, Vr, scan}属性

        /// <summary>
        /// R.
        /// </summary>
        public ChipTL3102UDExtendProperty RedProperty = new ChipTL3102UDExtendProperty();

        /// <summary>
        /// G.
        /// </summary>
        public ChipTL3102UDExtendProperty GreenProperty = new ChipTL3102UDExtendProperty();

        /// <summary>
        /// B.
        /// </summary>
        public ChipTL3102UDExtendProperty BlueProperty = new ChipTL3102UDExtendProperty();

        /// <summary>
        /// Vr.
        /// </summary>
        public ChipTL3102UDExtendProperty VRedProperty = new ChipTL3102UDExtendProperty();

        #endregion

        /// <summary>
        /// scantype过渡变量，记录起初设置的scantype。
        /// </summary>
        private byte _scanType = 80;
        #endregion

        #region Constructor

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTL3102UDRGBVExtendProperty()
        {
            // Each of the four banks also sets the same type value in its own constructor.
            ChipType = new ChipType(0x0107);
        }

        #endregion

        #region ChipInterface.IFirstGroupRegistor 成员

        /// <summary>
        /// 第一组寄存器的数据长度.
        /// 必须要 >= 0.
        /// </summary>
        public int FirstDataLen
        {
            get 
            {
                // The first group is one 16-bit register from each of the four banks: 4 × 2 = 8
                // bytes.
                return RegistorDataLen;
            }
        }

        /// <summary>
        /// 第一组寄存器写入时的入口参数(MCU至单板的地址).
        /// </summary>
        public int FirstStartIndex
        {
            get 
            { 
                return 0x02000000;
            }
        }

        /// <summary>
        /// 第一组寄存器的地址.
        /// 必须要 >= 0.
        /// </summary>
        public int FirstRegisterAddr
        {
            get 
            {
                return 0x8D;
            }
        }

        /// <summary>
        /// 从第一组数据的字节数组中获取当前实例的各个数据成员.
        /// </summary>
        /// <param name="data">第一组寄存器的数据，不能为null.</param>
        /// <returns>成功时返回true，失败时返回false.</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Returns false without changing anything when fewer than eight bytes arrive; extra
            // bytes are ignored. Each pair is low byte first, so bytes 0x78, 0x78 set red register
            // 6 to 0x7878.
            if ((data == null) || (data.Length < RegistorDataLen)) { return false; }
            RedProperty.RegisterArray[6] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[6] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[6] = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[6] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 获取第一组寄存器的数据.
        /// </summary>
        /// <returns>第一组寄存器的数据.</returns>
        public byte[] GetFirstGroupBytes()
        {
            // Inverse of FromFirstGroupBytes: each bank's register 6 is split into low byte then
            // high byte, in R, G, B, Vr order.
            byte[] data = new byte[RegistorDataLen]
            {
                (byte)RedProperty.RegisterArray[6], (byte)(RedProperty.RegisterArray[6] >> 8),
                (byte)GreenProperty.RegisterArray[6], (byte)(GreenProperty.RegisterArray[6] >> 8),
                (byte)BlueProperty.RegisterArray[6], (byte)(BlueProperty.RegisterArray[6] >> 8),
                (byte)VRedProperty.RegisterArray[6], (byte)(VRedProperty.RegisterArray[6] >> 8)
            };
            return data;
        }

        /// <summary>
        /// No command of its own (as its siblings): the first group is written with the default channel.
        /// </summary>
        public ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region ChipInterface.ISpecialGroupRegistor 成员

        /// <summary>
        /// 第二组寄存器的数据长度.
        /// </summary>
        public int SpecialDataLen
        {
            get 
            {
                // Seven register indexes × eight bytes per index (two for each of four banks) = 56
                // bytes.
                return REG_LENGTH * RegistorDataLen;
            }
        }

        /// <summary>
        /// 第二组寄存器的地址.
        /// 必须要 >= 0.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        /// <summary>
        /// 获取第二组寄存器的数据.
        /// </summary>
        /// <returns>第二组寄存器的数据.</returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Register i of all four banks fills bytes i*8 to i*8+7, so index 6 repeats the first
            // group's contents. Example: blue register 1 lands at bytes 12 (low) and 13 (high).
            byte[] data = new byte[REG_LENGTH * RegistorDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 8] = (byte)RedProperty.RegisterArray[i];
                data[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                data[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                data[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                data[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                data[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                data[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                data[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            return data;
        }

        /// <summary>
        /// 将第二组寄存器的数据从字节数组中更新到当前实例的各个成员中去.
        /// </summary>
        /// <param name="data">第二组寄存器的数据，不能为null.</param>
        /// <returns>成功时返回true，失败时返回false.</returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 56 bytes, otherwise it returns false with the banks untouched. It
            // overwrites all seven registers of each bank, including register 6, which
            // FromFirstGroupBytes also sets.
            if ((data == null) || (data.Length < REG_LENGTH * RegistorDataLen)) { return false; }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }

            return true;
        }

        #endregion

        #region Override API

        /// <summary>
        /// 模组初始化的时候加载寄存器默认值.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Loads the starting image into registers 0 to 6 of the red, green and blue banks,
            // leaving the Vr bank as it is. ScanType, PatrNumPerRef and GrayDepth read blue and
            // green register 1, so this call also resets what they report.
            RedProperty.RegisterArray[0] = 0x9E64;
            GreenProperty.RegisterArray[0] = 0x3219;
            BlueProperty.RegisterArray[0] = 0x3001;
            RedProperty.RegisterArray[1] = 0x6000;
            GreenProperty.RegisterArray[1] = 0x1E03;
            BlueProperty.RegisterArray[1] = 0x4C4F;
            RedProperty.RegisterArray[2] = 0x5FFD;
            GreenProperty.RegisterArray[2] = 0x3813;
            BlueProperty.RegisterArray[2] = 0x8800;
            RedProperty.RegisterArray[3] = 0xC637;
            GreenProperty.RegisterArray[3] = 0x4C38;
            BlueProperty.RegisterArray[3] = 0xD041;
            RedProperty.RegisterArray[4] = 0xDE8E;
            GreenProperty.RegisterArray[4] = 0x241C;
            BlueProperty.RegisterArray[4] = 0xB098;
            RedProperty.RegisterArray[5] = 0xE26A;
            GreenProperty.RegisterArray[5] = 0xA606;
            BlueProperty.RegisterArray[5] = 0xF065;
            RedProperty.RegisterArray[6] = 0x7878;
            GreenProperty.RegisterArray[6] = 0;
            BlueProperty.RegisterArray[6] = 0;

        }

        /// <summary>
        /// 将数据转换为类成员
        /// </summary>
        /// <param name="data">源数据</param>
        /// <param name="scanProperty">ScanBoardProperty类型参数</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Writes only when the table is longer than 130 bytes and returns false otherwise.
            // Offset 35 gets 0x0F, and offset 261 gets the per-driver point count divided by 20
            // with truncation, for example 120 points give 6.
            if (data != null && data.Length > 130)
            {
                data[35] = 0x0F;
                data[261] = (byte)((scanProperty.PointNumberPerDriver * 3 / 3) / 20);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 通过实例成员更新数据源的数据，开放接口给界面设置界面特殊参数调用
        /// </summary>
        /// <param name="data">源数据</param>
        /// <param name="scanProperty">ScanBoardProperty类型参数</param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only checks that the table has the full parameter-table length; no field is read
            // from it and scanProperty is left unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拷贝数据到目的实例中去.
        /// </summary>
        /// <param name="obj">需要被拷贝的对象，不能为null.</param>
        /// <returns>是true，否false.</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null) { return false; }

            if (!(obj is ChipTL3102UDRGBVExtendProperty)) { return false; }

            ChipTL3102UDRGBVExtendProperty dst = obj as ChipTL3102UDRGBVExtendProperty;
            //另外一个类拷贝的时候有需要修改的参数在此设置
            dst.ScanType = this.ScanType;
            dst.PatrNumPerRef = this.PatrNumPerRef;

            // The four bank copies run in R, G, B, Vr order, and the && chain stops at the first
            // one that returns false, which makes the whole copy return false.
            if (this.RedProperty.CopyTo(dst.RedProperty)
                && this.GreenProperty.CopyTo(dst.GreenProperty)
                && this.BlueProperty.CopyTo(dst.BlueProperty)
                && this.VRedProperty.CopyTo(dst.VRedProperty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 克隆实例.
        /// </summary>
        /// <returns>克隆成功的实例，失败时返回null.</returns>
        public override object Clone()
        {
            // Returns null only if CopyTo fails.
            ChipTL3102UDRGBVExtendProperty dst = new ChipTL3102UDRGBVExtendProperty();

            if (CopyTo(dst))
            {
                return dst;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
