/*
 * Holds the SCL8081 register settings as four 32-bit words per colour channel.
 * ChipSCL8081ExtendProperty is the container for one channel, and the MEF-exported
 * ChipSCL8081RGBVExtendProperty groups four of them: red, green, blue and deep red. The group
 * class converts those 16 words to and from two wire layouts, a 64-byte special-group block sent
 * to address 0x1B000000 and a 32-element ushort array. It also loads default register values and
 * patches a few fields of the scan-board parameter table. CopyTo and Clone make deep copies down
 * to the word arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipSCL8081ExtendProperty : ChipBaseExtendPropey
    { 
        /// <summary>
        /// Starts as four zeroed words; the group conversions and the defaults index it from 0 to
        /// 3, so a shorter array would make them throw.
        /// </summary>
        public uint[] RegArray
        {
            get; set;
        } = new uint[4];

        public ChipSCL8081ExtendProperty()
        {
            ChipType = ChipType.CHIP_SCL8081;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        /// <summary>
        /// 将自己的所有值复制到参数对象 深拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSCL8081ExtendProperty))
            {
                return false;
            }
            ChipSCL8081ExtendProperty tmpProp = (ChipSCL8081ExtendProperty)obj;
            // A null or short source array is replaced by four zeros on this object itself before
            // copying, so the target always receives at least four words.
            if (this.RegArray == null || this.RegArray.Length < 4)
            {
                this.RegArray = new uint[4];
            }
            // Clone on a uint array gives a new array, so later edits to either object's words do
            // not affect the other.
            tmpProp.RegArray = (uint[])this.RegArray.Clone();
            return true;
        }

        public override object Clone()
        {
            ChipSCL8081ExtendProperty prop = new ChipSCL8081ExtendProperty();
            // CopyTo cannot fail on a fresh instance of the same type, so in practice Clone always
            // returns a new object.
            if (this.CopyTo(prop))
            {
                return prop;
            }
            else
            {
                return null;
            }
        }

    }

    /// <summary>
    /// 芯片拓展属性
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipSCL8081RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        /// <summary>
        /// Four words per channel; each word index maps to one 16-byte block in the special-group
        /// layout and to eight ushorts in the ushort layout.
        /// </summary>
        public readonly int REG_LENGTH = 4;
        /// <summary>
        /// 红寄存器存储
        /// </summary>
        public ChipSCL8081ExtendProperty RedProperty = new ChipSCL8081ExtendProperty();
        /// <summary>
        /// 绿寄存器存储
        /// </summary>
        public ChipSCL8081ExtendProperty GreenProperty = new ChipSCL8081ExtendProperty();
        /// <summary>
        /// 蓝寄存器存储
        /// </summary>
        public ChipSCL8081ExtendProperty BlueProperty = new ChipSCL8081ExtendProperty();
        /// <summary>
        /// 深红寄存器储
        /// </summary>
        public ChipSCL8081ExtendProperty VRedProperty = new ChipSCL8081ExtendProperty();


        public ChipSCL8081RGBVExtendProperty()
        {
            ChipType = ChipType.CHIP_SCL8081;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }
        /// <summary>
        /// 组扫描数配置
        /// hc0[27:22]组扫描数 - 1
        /// </summary>
        public byte ScanCount
        {
            get
            {
                // Bits 27..22 of red word 0 hold the count minus one, so a stored 31 reads back as
                // 32. With the defaults set below (0x87c0007f), those bits are 011111, which gives
                // 32.
                return (byte)(UIntOperation.GetBitsValue(RedProperty.RegArray[0], 27, 22) + 1);
            }
            set
            {
                RedProperty.RegArray[0] = UIntOperation.SetBitsValue(RedProperty.RegArray[0], 27, 22, value - 1u);
            }
        }

        /// <summary>
        /// 将自己的所有值复制到参数对象 深拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSCL8081RGBVExtendProperty))
            {
                return false;
            }
            ChipSCL8081RGBVExtendProperty tmpProp = (ChipSCL8081RGBVExtendProperty)obj;
            // The chained ifs return true only when all four channel copies succeed, and they stop
            // at the first one that fails.
            if (this.RedProperty.CopyTo(tmpProp.RedProperty))
            if (this.GreenProperty.CopyTo(tmpProp.GreenProperty))
            if (this.BlueProperty.CopyTo(tmpProp.BlueProperty))
            if (this.VRedProperty.CopyTo(tmpProp.VRedProperty))
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            ChipSCL8081RGBVExtendProperty prop = new ChipSCL8081RGBVExtendProperty();
            if (this.CopyTo(prop))
            {
                return prop;
            }
            else
            {
                return null;
            }
        }

        #region ISpecialGroupRegistor 特殊组寄存器接口
        /// <summary>
        /// 特殊组寄存器
        /// 8081 为每个16点的4个寄存器   0x00-0x30  16字节每个 共64字节
        /// 2130 为每个16点的4个寄存器0x100-0x130 也为64字节
        /// 合并为  0x00-0x30   0x100-0x130  代码段 布局每组128个单元  组数取决于最大支持IC个数   
        /// </summary>
        public int SpecialDataLen
        {
            // REG_LENGTH * 16 = 64 bytes, one 16-byte block for each of the four word indexes.
            get { return (REG_LENGTH * 16); }
        }
        /// <summary>
        /// 组寄存器对应的寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        /// <summary>
        /// 获取特殊组寄存器组字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Within block i, bytes 0..7 hold the upper halves of the R, G, B and V words (bits
            // 16..23, then bits 24..31), and bytes 8..15 hold their lower halves (bits 0..7, then
            // bits 8..15). For example, red word 0 = 0x87C0007F puts 0xC0 at byte 0, 0x87 at byte
            // 1, 0x7F at byte 8 and 0x00 at byte 9.
            byte[] data = new byte[REG_LENGTH * 16];
            for (int i = 0; i < REG_LENGTH; i ++)
            {
                data[i * 16] = (byte)((RedProperty.RegArray[i] >> 16) & 0xff);     //配置数据byte2-CFG41
                data[i * 16 + 1] = (byte)((RedProperty.RegArray[i] >> 24) & 0xff);       //配置数据byte3-CFG40
                data[i * 16 + 2] = (byte)((GreenProperty.RegArray[i] >> 16) & 0xff);     //配置数据byte6
                data[i * 16 + 3] = (byte)((GreenProperty.RegArray[i] >> 24) & 0xff);     //配置数据byte7
                data[i * 16 + 4] = (byte)((BlueProperty.RegArray[i] >> 16) & 0xff);      //配置数据byte10 
                data[i * 16 + 5] = (byte)((BlueProperty.RegArray[i] >> 24) & 0xff);             //配置数据byte11
                data[i * 16 + 6] = (byte)((VRedProperty.RegArray[i] >> 16) & 0xff);      //配置数据byte14 
                data[i * 16 + 7] = (byte)((VRedProperty.RegArray[i] >> 24) & 0xff);           //配置数据byte15
                data[i * 16 + 8] = (byte)((RedProperty.RegArray[i] & 0xff));              //配置数据byte1
                data[i * 16 + 9] = (byte)((RedProperty.RegArray[i] >> 8) & 0xff);            //配置数据byte0
                data[i * 16 + 10] = (byte)((GreenProperty.RegArray[i] & 0xff));           //配置数据byte5
                data[i * 16 + 11] = (byte)((GreenProperty.RegArray[i] >> 8) & 0xff);          ////配置数据byte4
                data[i * 16 + 12] = (byte)((BlueProperty.RegArray[i] & 0xff));            //配置数据byte9 
                data[i * 16 + 13] = (byte)((BlueProperty.RegArray[i] >> 8) & 0xff);         //配置数据byte8 
                data[i * 16 + 14] = (byte)((VRedProperty.RegArray[i] & 0xff));            //配置数据byte13
                data[i * 16 + 15] = (byte)((VRedProperty.RegArray[i] >> 8) & 0xff);         ////配置数据byte12
            }

            return data;
        }
        /// <summary>
        /// 从特殊组寄存器组字节数组 回读数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Input shorter than 64 bytes is rejected with nothing changed. A longer array is
            // accepted and its bytes past 64 are ignored.
            if (data == null ||  data.Length < (REG_LENGTH * 16))
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i ++)
            {
                // Exact inverse of GetSpecialGroupBytes, so a round trip restores every word; each
                // channel's words are written into its existing RegArray.
                RedProperty.RegArray[i] = ((uint)data[i * 16] << 16) | ((uint)data[i * 16 + 1] << 24) 
                    | ((uint)data[ i * 16 + 9] << 8) | data[i * 16 + 8];
                GreenProperty.RegArray[i] = ((uint)data[i * 16 + 2] << 16) | ((uint)data[i * 16 + 3] << 24) 
                    | ((uint)data[ i * 16 + 11] << 8) | data[i * 16 + 10];
                BlueProperty.RegArray[i] = ((uint)data[i * 16 + 4] << 16) | ((uint)data[i * 16 + 5] << 24) 
                    | ((uint)data[ i * 16 + 13] << 8) | data[i * 16 + 12];
                VRedProperty.RegArray[i] = ((uint)data[i * 16 + 6] << 16) | ((uint)data[i * 16 + 7] << 24) 
                    | ((uint)data[ i * 16 + 15] << 8) | data[i * 16 + 14];
            }

            return true;
    }
        /// <summary>
        /// Eight ushorts per word index: the low half and then the high half of the R, G, B and V
        /// words, 32 in all. For example, 0x87C0007F becomes 0x007F followed by 0x87C0.
        /// </summary>
        public ushort[] GetRegistorGroupUshorts()
        {
            ushort[] data = new ushort[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i ++)
            {
                data[i * 8] = (ushort)(RedProperty.RegArray[i] & 0xffff);
                data[i * 8 + 1] = (ushort)((RedProperty.RegArray[i] >> 16) & 0xffff);
                data[i * 8 + 2] = (ushort)(GreenProperty.RegArray[i] & 0xffff);
                data[i * 8 + 3] = (ushort)((GreenProperty.RegArray[i] >> 16) & 0xffff);
                data[i * 8 + 4] = (ushort)(BlueProperty.RegArray[i] & 0xffff);
                data[i * 8 + 5] = (ushort)((BlueProperty.RegArray[i] >> 16) & 0xffff);
                data[i * 8 + 6] = (ushort)(VRedProperty.RegArray[i] & 0xffff);
                data[i * 8 + 7] = (ushort)((VRedProperty.RegArray[i] >> 16) & 0xffff);
            }

            return data;
        }
        /// <summary>
        /// 从16位寄存器组回读数据
        /// </summary>
        /// <param name="regArray"></param>
        public void FromGroupUshorts(ushort[] regArray)
        {
            // The minimum of 32 is REG_LENGTH * 8. Null or short input returns silently and leaves
            // all registers unchanged.
            if (regArray == null || regArray.Length < 32)
            {
                return;
            }
            for (int i = 0; i < REG_LENGTH; i ++)
            {
                RedProperty.RegArray[i] = ((uint)regArray[i * 8 + 1] << 16) | regArray[i * 8];
                GreenProperty.RegArray[i] = ((uint)regArray[i * 8 + 3] << 16) | regArray[i * 8 + 2];
                BlueProperty.RegArray[i] = ((uint)regArray[i * 8 + 5] << 16) | regArray[i * 8 + 4];
                VRedProperty.RegArray[i] = ((uint)regArray[i * 8 + 7] << 16) | regArray[i * 8 + 6];
            }
        }

		#endregion ISpecialGroupRegistor 特殊组寄存器接口
        /// <summary>
        /// 设置芯片默认寄存器值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // VRedProperty is reset to the cleared state it has when first constructed.
            VRedProperty.RegArray = new uint[4];
            // The red, green and blue words are overwritten in place, so each existing RegArray
            // must still hold at least four entries.
            RedProperty.RegArray[0] = 0x87c0007f;
            RedProperty.RegArray[1] = 0x20082002;
            RedProperty.RegArray[2] = 0x0a000700;
            RedProperty.RegArray[3] = 0x00400066;
            GreenProperty.RegArray[0] = 0x061F007F;
            GreenProperty.RegArray[1] = 0x0ff63f10;
            GreenProperty.RegArray[2] = 0x10000000;
            GreenProperty.RegArray[3] = 0x00000000;
            BlueProperty.RegArray[0] = 0x3fcf207f;
            BlueProperty.RegArray[1] = 0xffc07c3c;
            BlueProperty.RegArray[2] = 0x4dd94402;
            BlueProperty.RegArray[3] = 0x00000000;
        }

        #region 研发、工程需求特殊设置

        /// <summary>
        /// The table is patched only when it has more than 368 bytes. As a side effect ShiftUnitNum
        /// on scanProperty is set to ICNumber * 16; for example, 10 ICs give 160, stored
        /// little-endian as 0xA0 at byte 50 and 0x00 at byte 51.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data != null && data.Length > 368)
            {
                scanProperty.ShiftUnitNum = (ushort)(scanProperty.ICNumber * 16);
                data[35] = 3;
                data[50] = (byte)(scanProperty.ShiftUnitNum & 0xFF);
                data[51] = (byte)(scanProperty.ShiftUnitNum >> 8);
                data[130] = 0x00; //清除超大拓展扫描的标识
                data[368] = scanProperty.ICNumber;
                return true;

            }
            return false;
        }

        /// <summary>
        /// Data must be non-null and exactly MAX_PARAMETER_TABLE_LEN long. Only the IC count at
        /// byte 368 is read back; the other bytes ToArray writes are not restored.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            scanProperty.ICNumber = data[368];
            return true;
        }

        #endregion  研发、工程需求特殊设置

    }
}
