/*
 * Groups three single-colour DM413 property objects (red, green, blue) and maps their FirstReg
 * values to and from the 256-byte parameter block of a scan board. ToArray sets the command
 * register mode byte and writes the packed first register group at FirstRegisterAddr. FromArray
 * reads the same eight bytes back and unpacks them through FromFirstGroupBytes. GetFirstGroupBytes
 * and FromFirstGroupBytes share one layout: each colour takes two little-endian bytes in red,
 * green, blue order, and the last two bytes stay zero. Cloning and copying walk the three colour
 * objects in the same order.
 */
using System;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System.Collections.Generic;
using SyveTra.GigabitSystem.HardwareFiles;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF export lets a composition container discover this class as a ChipBaseExtendPropey
    /// implementation.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipDM413RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor
    {
        /// <summary>
        /// 第一组寄存器各个寄存器数据长度（固定长度）
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 扫描控制器命令寄存器区-开始
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 红色属性
        /// </summary>
        public ChipDM413ExtendProperty RedProperty = new ChipDM413ExtendProperty();
        /// <summary>
        /// 绿色属性
        /// </summary>
        public ChipDM413ExtendProperty GreenProperty = new ChipDM413ExtendProperty();
        /// <summary>
        ///  蓝色属性
        /// </summary>
        public ChipDM413ExtendProperty BlueProperty = new ChipDM413ExtendProperty();
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDM413RGBVExtendProperty()
        {
            ChipType = ChipType.DM413;
        }

        /// <summary>
        /// 克隆对象。
        /// </summary>
        /// <returns>克隆对象的副本。</returns>
        public override object Clone()
        {
            ChipDM413RGBVExtendProperty obj = new ChipDM413RGBVExtendProperty();
            // CopyTo fills the new object's existing colour objects rather than replacing them.
            if (CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 复制对象。
        /// </summary>
        /// <param name="obj">目标对象。</param>
        /// <returns>布尔值=true，表示复制对象成功；否则，表示复制对象失败。</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipDM413RGBVExtendProperty))
            {
                return false;
            }
            // Each colour is copied into the target's existing colour object; a null target colour
            // makes that step return false, and colours copied before the failing one stay changed
            // in the target.
            ChipDM413RGBVExtendProperty prop = obj as ChipDM413RGBVExtendProperty;
            //红
            if (!RedProperty.CopyTo(prop.RedProperty))
            {
                return false;
            }
            //绿
            if (!GreenProperty.CopyTo(prop.GreenProperty))
            {
                return false;
            }
            //蓝
            if (!BlueProperty.CopyTo(prop.BlueProperty))
            {
                return false;
            }

            return true;
        }

        #region IFirstGroupRegistor 成员

        /// <summary>
        /// .Net Smart扫描数据首字节地址
        /// </summary>
        public int FirstStartIndex
        {
            // Returns the fixed scanner command register start address; ToArray and FromArray do
            // not use it.
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 扫描数据寄存器地址——第一组寄存器长度
        /// </summary>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 扫描数据寄存器地址——第一组寄存器起始地址
        /// </summary>
        public int FirstRegisterAddr
        {
            // Byte offset of the first register group inside the 256-byte block; with an
            // eight-byte group it spans indices 141 to 148, which fits the length checked in
            // ToArray and FromArray.
            get { return 141; }
        }

        #endregion    
    
        #region ChipBaseExtendPropey 成员
    
        /// <summary>
        /// 获取芯片扩展属性的数组（用于写数据或读数据）
        /// </summary>
        /// <param name="scanProperty">模组属性</param>
        /// <param name="data">数据字段</param>
        /// <returns>布尔值=true，表示获取芯片扩展属性的数组成功；否则，表示设置芯片扩展属性的数组失败。</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // scanProperty is not read; the method only fills data, which must hold at least 256
            // bytes so that index 35 and the group at 141 to 148 are in range.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            //扫描控制器 命令寄存器 模式
            data[35] = 3;// 0x23
            //第一组寄存器
            byte[] regData = this.GetFirstGroupBytes();
            // GetFirstGroupBytes always returns eight bytes, so the copy writes indices 141 to
            // 148, including the two trailing zero bytes.
            if (regData != null && regData.Length > 0)
            {
                Array.Copy(regData, 0, data, this.FirstRegisterAddr, regData.Length);
            }

            return true;
        }

        /// <summary>
        /// 根据读出的数据设置芯片扩展属性。
        /// </summary>
        /// <param name="data">数据字段。</param>
        /// <param name="scanProperty">模组属性</param>
        /// <returns>布尔值=true，表示根据读出的数据设置芯片扩展属性成功；否则，表示根据读出的数据设置芯片扩展属性失败。</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // scanProperty is left untouched; only the three colour registers are updated from
            // data.
            if (data == null || data.Length < 256)
            {
                return false;
            }
            //第一组寄存器
            byte[] regData = new byte[this.FirstDataLen];
            // Copies all eight group bytes even though only the first six are decoded.
            Array.Copy(data, this.FirstRegisterAddr, regData, 0, this.FirstDataLen);
            // The eight-byte buffer always passes the six-byte length check, so the result is not
            // needed here.
            FromFirstGroupBytes(regData);

            return true;
        }

        #endregion        

        #region IFirstGroupRegistor 成员

        /// <summary>
        /// 获取第一组寄存器的数据，
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Bytes 6 and 7 are never assigned and so go out as zero. Example: a red FirstReg of
            // 0x1234 gives data[0] = 0x34 and data[1] = 0x12.
            byte[] data = new byte[RegistorDataLen];

            //第一个为低字节，第二个为高字节
            data[0] = (byte)RedProperty.FirstReg;
            data[1] = (byte)(RedProperty.FirstReg >> 8) ;
            data[2] = (byte)GreenProperty.FirstReg;
            data[3] = (byte)(GreenProperty.FirstReg >> 8);
            data[4] = (byte)BlueProperty.FirstReg;
            data[5] = (byte)(BlueProperty.FirstReg >> 8);

            return data;
        }

        /// <summary>
        /// 根据读出的数据设置第一组扫描寄存器的值。
        /// </summary>
        /// <param name="data">数据字段。</param>
        /// <returns>布尔值=true，表示根据读出的数据设置第一组扫描寄存器的值成功；否则，表示根据读出的数据设置第一组扫描寄存器的值失败。</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            //第一个为低字节，第二个为高字节
            if (data == null || data.Length < 6)
            {
                return false;
            }

            // Rebuilds each value low byte first, the inverse of GetFirstGroupBytes; bytes 0x34
            // and 0x12 give 0x1234.
            RedProperty.FirstReg = (ushort)((data[0] | (data[1] << 8)));
            GreenProperty.FirstReg = (ushort)((data[2] | (data[3] << 8)));
            BlueProperty.FirstReg = (ushort)((data[4] | (data[5] << 8)));

            return true;
        }

        /// <summary>
        /// 获取第一组扫描寄存器的数据，并封装循环校验命令包。
        /// </summary>
        /// <returns>循环校验命令包。</returns>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// 设置芯片主控的寄存器默认值。
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // All three colours get the same default value.
            RedProperty.FirstReg = 31;
            GreenProperty.FirstReg = 31;
            BlueProperty.FirstReg = 31;
        }
    }
}
