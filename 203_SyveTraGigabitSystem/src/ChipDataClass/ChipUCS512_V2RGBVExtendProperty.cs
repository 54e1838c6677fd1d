/*
 * Holds the register values for this chip and converts them to and from a parameter array of at
 * least 512 bytes. There are three register groups. Group 1 is four 16-bit values in 8 bytes at
 * offset 141, group 2 is four 16-bit values in 8 bytes at offset 234, and group 4 is one 16-bit
 * value padded to 6 bytes at offset 245. FromArray and ToArray move each group through its own get
 * and from byte methods. They also carry the GCLK phase at byte 400, and ToArray also stamps byte
 * 35. The gain, power-on colour and DCLK properties expose fields of the raw register values
 * through UShortOperation.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF Export attribute publishes this class under the ChipBaseExtendPropey contract, so a
    /// composition container can supply it wherever that base type is imported.
    /// </summary>
    [NeedReflect]
    [System.ComponentModel.Composition.Export(typeof(ChipBaseExtendPropey))]
    public class ChipUCS512_V2RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IFourthGroupRegistor
    {
        /// <summary>
        /// The 8 bytes hold four 16-bit registers in little-endian order. The value is reused for
        /// FirstDataLen, SecondDataLen and SecondStartIndex.
        /// </summary>
        private const int RegistorDataLen = 8;//寄存器单组所占字节数
        #region 各个功能寄存器的起始位置,不是物理上的起始位置,是逻辑上的起始位置
        private const int ScannerCMDRegistorStartIndex = 33554432; //第一组寄存器的逻辑起始位置
        #endregion
        #region 一组寄存器的配置
        /// <summary>
        /// 红色初始电流 第一组
        /// </summary>    
        public ushort RedFirstReg1 { get; set; }

        /// <summary>
        /// 绿色初始电流 第一组
        /// </summary>
        public ushort GreenFirstReg1 { get; set; }

        /// <summary>
        /// 蓝色初始电流 第一组
        /// </summary>
        public ushort BlueFirstReg1 { get; set; }

        /// <summary>
        /// 虚拟通道初始电流 第一组
        /// </summary>
        public ushort VRedFirstReg1 { get; set; }

        #endregion

        #region 二组寄存器的配置
        /// <summary>
        /// 红色上电颜色 第二组
        /// </summary>
        public ushort RedFirstReg2
        {
            get;
            set;
        }
        /// <summary>
        /// 绿色上电颜色 第二组
        /// </summary>
        public ushort GreenFirstReg2
        {
            get;
            set;
        }
        /// <summary>
        /// 蓝色上电颜色 第二组
        /// </summary>
        public ushort BlueFirstReg2
        {
            get;
            set;
        }
        /// <summary>
        /// 虚拟通道上电颜色 第二组
        /// </summary>
        public ushort VRedFirstReg2
        {
            get;
            set;
        }
        #endregion

        #region 四组寄存器配置
        /// <summary>
        /// DCLK 第四组
        /// </summary>
        public ushort RedFirstReg4 { get; set; }
        #endregion

        #region 属性
        /// <summary>
        /// 是否使用新机制
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        #endregion

        #region 构造方法
        public ChipUCS512_V2RGBVExtendProperty()
        {
            // The constructor sets the inherited ChipType to the same device code that the info
            // and config classes use.
            ChipType = new ChipType((ushort)LCTDevCode.UCS512C_V2_RGBV, false);
        }
        #endregion       
        #region ICloneable 成员       
        /// <param name="obj">继承类对象</param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null and for objects that are not this type. Only the nine
            // register properties are copied; ChipType and the other base members are left as they
            // are on the target.
            if (obj == null) return false;
            if (!(obj is ChipUCS512_V2RGBVExtendProperty)) return false;
            ChipUCS512_V2RGBVExtendProperty getProperty = (ChipUCS512_V2RGBVExtendProperty)obj;
            getProperty.RedFirstReg1 = this.RedFirstReg1;
            getProperty.GreenFirstReg1 = this.GreenFirstReg1;
            getProperty.BlueFirstReg1 = this.BlueFirstReg1;
            getProperty.VRedFirstReg1 = this.VRedFirstReg1;
            getProperty.RedFirstReg2 = this.RedFirstReg2;
            getProperty.GreenFirstReg2 = this.GreenFirstReg2;
            getProperty.BlueFirstReg2 = this.BlueFirstReg2;
            getProperty.VRedFirstReg2 = this.VRedFirstReg2;
            getProperty.RedFirstReg4 = this.RedFirstReg4;
            return true;           
        }
        public override object Clone()
        {
            // The new instance gets its ChipType from its own constructor, so Clone only has to
            // copy the registers.
            ChipUCS512_V2RGBVExtendProperty output = new ChipUCS512_V2RGBVExtendProperty();
            if (this.CopyTo(output)) return output;
            return null;
        }

        #endregion

        #region IFirstGroupRegistor 成员
        /// <summary>
        /// 每组寄存器所占字节数
        /// </summary>
        public int FirstDataLen
        {
            get { return ChipUCS512_V2RGBVExtendProperty.RegistorDataLen; }
        }
        public int FirstStartIndex
        {
            get { return ChipUCS512_V2RGBVExtendProperty.ScannerCMDRegistorStartIndex; }
        }
        public int FirstRegisterAddr
        {
            // Group 1 takes bytes 141 to 148 of the parameter array.
            get { return 141; }
        }

        public byte[] GetFirstGroupBytes()
        {
            // The low byte is written first. For example, RedFirstReg1 = 0x0123 becomes 0x23
            // followed by 0x01.
            return new byte[]
            {
                (byte)RedFirstReg1,
                (byte)(RedFirstReg1 >> 8),
                (byte) GreenFirstReg1,
                (byte) (GreenFirstReg1 >> 8),
                (byte) BlueFirstReg1,
                (byte)(BlueFirstReg1 >> 8),
                (byte)VRedFirstReg1,
                (byte)(VRedFirstReg1 >> 8)
            };
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Rejects null input and input shorter than 8 bytes, and ignores any bytes past the
            // eighth. Each value is rebuilt as low byte plus high byte shifted left by 8, so the
            // bytes 0x0D, 0x00 give 13.
            if (data == null || data.Length < 8) return false;
            this.RedFirstReg1 = (UInt16)(data[0] + (data[1] << 8));
            this.GreenFirstReg1 = (UInt16)(data[2] + (data[3] << 8));
            this.BlueFirstReg1 = (UInt16)(data[4] + (data[5] << 8));
            this.VRedFirstReg1 = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }

        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // No command info is built for group 1, so callers get null.
            return null;
        }
        #endregion

        #region ISecondGroupRegistor 成员
        public int SecondDataLen
        {
            get { return ChipUCS512_V2RGBVExtendProperty.RegistorDataLen; }
        }
        public int SecondStartIndex
        {
            // Returns RegistorDataLen, which is 8.
            get { return ChipUCS512_V2RGBVExtendProperty.RegistorDataLen; }
        }
        public int SecondRegisterAddr
        {
            // Group 2 takes bytes 234 to 241 of the parameter array.
            get { return 234; }
        }

        public byte[] GetSecondGroupBytes()
        {
            return new byte[]
            {
                (byte)RedFirstReg2,
                (byte)(RedFirstReg2 >> 8),
                (byte) GreenFirstReg2,
                (byte) (GreenFirstReg2 >> 8),
                (byte) BlueFirstReg2,
                (byte)(BlueFirstReg2 >> 8),
                (byte)VRedFirstReg2,
                (byte)(VRedFirstReg2 >> 8)
            };
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            // Uses the same length rule and little-endian rebuild as FromFirstGroupBytes.
            if (data == null || data.Length < 8) return false;
            this.RedFirstReg2 = (UInt16)(data[0] + (data[1] << 8));
            this.GreenFirstReg2 = (UInt16)(data[2] + (data[3] << 8));
            this.BlueFirstReg2 = (UInt16)(data[4] + (data[5] << 8));
            this.VRedFirstReg2 = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }

        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }
        #endregion

        #region IFourthGroupRegistor 成员
        /// <summary>
        /// 每组寄存器所占字节数
        /// </summary>
        public int FourthDataLen
        {
            // The group is 6 bytes long, but only the first two carry RedFirstReg4.
            get { return 6; }
        }
        public int FourthStartIndex
        {
            get { return 6; }
        }
        public int FourthRegisterAddr
        {
            // Group 4 takes bytes 245 to 250 of the parameter array.
            get { return 245; }
        }

        public byte[] GetFourthGroupBytes()
        {
            // The last four bytes are always written as zero, so ToArray clears bytes 247 to 250.
            return new byte[]
            {
                (byte)RedFirstReg4,
                (byte)(RedFirstReg4 >> 8),
                0,
                0,
                0,
                0
            };
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Only null is checked. An array shorter than 2 bytes throws IndexOutOfRangeException,
            // and bytes 2 to 5 are ignored.
            if (data == null) return false;
            this.RedFirstReg4 = (UInt16)(data[0] + (data[1] << 8));
            return true;
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through an
        /// IFourthGroupRegistor reference, and it returns null.
        /// </summary>
        List<RegisterCmdInfo> IFourthGroupRegistor.GetFourthGroupCmdInfo()
        {
            return null;
        }
        #endregion

        #region FromArray
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The 512-byte minimum keeps every group offset (the highest ends at 250) and byte 400
            // inside the array.
            if (data == null || data.Length < 512) 
                return false;

            //Register7
            byte[] groupByte = new byte[8];
            // Each buffer is exactly as long as its group, so the from methods' length checks
            // pass, and their return values are not checked.
            Array.Copy(data, this.FirstRegisterAddr, groupByte, 0, 8);
            FromFirstGroupBytes(groupByte);

            byte[] groupByte2 = new byte[8];
            Array.Copy(data, this.SecondRegisterAddr, groupByte2, 0, 8);
            FromSecondGroupBytes(groupByte2);

            byte[] groupByte4 = new byte[6];
            Array.Copy(data, this.FourthRegisterAddr, groupByte4, 0, 6);
            FromFourthGroupBytes(groupByte4);
            // The GCLK phase is written back into the caller's scan property, not into this
            // object.
            scanProperty.GCLKPhase = data[400];

            return true;
        }
        #endregion

        #region ToArray
        /// <summary>
        /// 从对象转换到数组中
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {

            // Writes byte 35, groups 1, 2 and 4, and byte 400. Every other byte keeps its
            // existing contents.
            if (data != null && data.Length >= 512)
            {
                // Byte 35 gets the level-15 driver capability code that the info class also
                // reports.
                data[35] = (byte)ScanDriverCapabilityLevel.Level15;
                byte[] bytes = this.GetFirstGroupBytes();
                // The get methods always return non-empty arrays, so these checks only protect
                // against a subclass that changes them.
                if (bytes != null && bytes.Length > 0)
                {
                    Array.Copy(bytes, 0, data, this.FirstRegisterAddr, bytes.Length);
                }
                byte[] bytes2 = this.GetSecondGroupBytes();
                if (bytes2 != null && bytes2.Length > 0)
                {
                    Array.Copy(bytes2, 0, data, this.SecondRegisterAddr, bytes2.Length);
                }
                byte[] bytes4 = this.GetFourthGroupBytes();
                if (bytes4 != null && bytes4.Length > 0)
                {
                    Array.Copy(bytes4, 0, data, this.FourthRegisterAddr, bytes4.Length);
                }
                // Byte 400 mirrors the read in FromArray, so a FromArray followed by ToArray keeps
                // the phase.
                data[400] = scanProperty.GCLKPhase;
                return true;
            }
            // A null array or one shorter than 512 bytes is left untouched, and false is returned.
            return false;
        }
        #endregion

        #region To GUI
        /// <summary>
        /// Only groups 1 and 2 get defaults; RedFirstReg4 keeps its current value. The start
        /// current is 13 (0x000D) for every channel and the power-on colour is 127 for every
        /// channel.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //第一组初始电流
            RedFirstReg1 = 13;
            GreenFirstReg1 = 13;
            BlueFirstReg1 = 13;
            VRedFirstReg1 = 13;
            //第二组上电颜色
            RedFirstReg2 = 127;
            GreenFirstReg2 = 127;
            BlueFirstReg2 = 127;
            VRedFirstReg2 = 127;
        }
        #endregion
        #region 二组
        public ushort PowerOnLEDR
        {
            // All four power-on colour properties pass bounds 15 and 0 to UShortOperation's bit
            // helpers on the matching group-2 register. The setter rewrites the whole stored
            // register with the merged result.
            get { return UShortOperation.GetBitsValue(RedFirstReg2, 15, 0); }
            set { RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 15, 0, value); }
        }
        public ushort PowerOnLEDG
        {
            get { return UShortOperation.GetBitsValue(GreenFirstReg2, 15, 0); }
            set { GreenFirstReg2 = UShortOperation.SetBitsValue(GreenFirstReg2, 15, 0, value); }
        }
        public ushort PowerOnLEDB
        {
            get { return UShortOperation.GetBitsValue(BlueFirstReg2, 15, 0); }
            set { BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 15, 0, value); }
        }
        public ushort PowerOnLEDV
        {
            get { return UShortOperation.GetBitsValue(VRedFirstReg2, 15, 0); }
            set { VRedFirstReg2 = UShortOperation.SetBitsValue(VRedFirstReg2, 15, 0, value); }
        }
        #endregion
        #region 一组
        /// <summary>
        /// 红色初始电流
        /// </summary>
        public ushort RedGian
        {
            // The gain properties use bounds 3 and 0 on the group-1 registers. Each setter merges
            // the value into the current register through UShortOperation instead of replacing the
            // register outright.
            get { return UShortOperation.GetBitsValue(RedFirstReg1, 3, 0); }
            set { RedFirstReg1 = UShortOperation.SetBitsValue(RedFirstReg1, 3, 0, value); }
        }

        public ushort GreenGian
        {
            get { return UShortOperation.GetBitsValue(GreenFirstReg1, 3, 0); }
            set { GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 3, 0, value); }
        }

        public ushort BlueGian
        {
            get { return UShortOperation.GetBitsValue(BlueFirstReg1, 3, 0); }
            set { BlueFirstReg1 = UShortOperation.SetBitsValue(BlueFirstReg1, 3, 0, value); }
        }

        public ushort VRedGian
        {
            get { return UShortOperation.GetBitsValue(VRedFirstReg1, 3, 0); }
            set { VRedFirstReg1 = UShortOperation.SetBitsValue(VRedFirstReg1, 3, 0, value); }
        }

        /// <summary>
        /// 四组寄存器获取dclk
        /// </summary>
        public byte NewDclk
        {
            // The getter's byte cast keeps only the low 8 bits of what UShortOperation returns,
            // and the setter takes a byte. A register loaded through FromArray with a high byte
            // set will therefore not read back in full through this property.
            get { return (byte)UShortOperation.GetBitsValue(RedFirstReg4, 15, 0); }
            set { RedFirstReg4 = UShortOperation.SetBitsValue(RedFirstReg4, 15, 0, value); }
        }

        #endregion
    }
}
