/*
 * Rewrites the chip identity fields of a hardware frame buffer so a group-managed chip travels as
 * its group's main type plus a member index. PackageWriter and DecodePackageWriter encode outgoing
 * frames, and PackageReader and DecodePackageReader reverse that on incoming ones. PackageReader
 * also tries special-chip resolution first. The ChipType path keeps its index in the low nibble of
 * byte 103 and the decode path in the high nibble, each preserving the other half, so one frame
 * can carry both.
 */
namespace SyveTra.GigabitSystem.ChipGroupManager
{
    using System;
    using SyveTra.GigabitSystem.ChipGroupManager.Define;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// 硬件适配器【非常关键的类】
    /// 作用：读取硬件，写入硬件时，硬件适配，
    /// 实现的功能是把传入的ChipType 转化为实际的，对应Type值的ChipType
    /// 对应Type值的ChipType会被用于写入首帧；
    /// 必须结合扩展方法，读取和写入比较合适；
    /// 在结合使用的方法中，直接按字节访问硬件协议
    /// </summary>
    public class HardwareSupports
    {
        /// <summary>
        /// 硬件协议类型；默认第三代；
        /// </summary>
        private EnumHardwareProtocolTypes protocolType = EnumHardwareProtocolTypes.Third;

        private static HardwareSupports _Instance;

        private HardwareSupports()
        {

        }

        public static HardwareSupports Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new HardwareSupports();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 使用协议
        /// </summary>
        /// <param name="protocolType"></param>
        public void UseProtocol(EnumHardwareProtocolTypes protocolType)
        {
            this.protocolType = protocolType;
        }

        /// <summary>
        /// 写入的一帧数据
        /// 关键创新：将芯片管理器的标识转为对应的标识
        /// 例如：9,4,1转为0
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="chipId">芯片Id</param>
        /// <returns>true:有效的方法调用结果; false:无效方法调用结果</returns>
        public bool PackageWriter(byte[] buffer, int chipId)
        {
            //魔术方法：帧头转换
            if (SpecifiedChipGroups.IsVaildGroupManagerChip(((ChipType)chipId)))
            {
                var group = SpecifiedChipGroups.GetChipGroup(((ChipType)chipId));
                var m_ChipType = group.MainChip.ChipId;
                // The index is 0 for the main chip and 1 and up for attaching chips. Only its low
                // four bits reach the frame, so index 17 would be written as 1.
                var m_Index = group.FindChipIdIndex(((ChipType)chipId));

                // Types up to 254 fit in byte 12. The value 255 there marks that the real type is
                // stored as type minus 255, little-endian, in bytes 503 and 504. For example, type
                // 300 gives 255 at byte 12, 45 at 503 and 0 at 504.
                if (m_ChipType <= (ChipType)254)
                {
                    buffer[12] = (byte)((ushort)m_ChipType);
                }
                else
                {
                    buffer[12] = 255;
                    buffer[503] = (byte)(((int)m_ChipType - 255) & 0xFF);
                    buffer[504] = (byte)(((int)m_ChipType - 255) >> 8);
                }

                // Keeps the upper nibble, which DecodePackageWriter uses, and replaces the lower
                // one, so 0xA7 with index 2 becomes 0xA2.
                buffer[103] = (byte)((buffer[103] & 0xF0) | (m_Index & 0x0F));
                System.Console.WriteLine(string.Format("{0:X8}", buffer[103]));
                return true;
            }

            //非本方法责任
            return false;
        }

        /// <summary>
        /// 读取包解码器方法
        /// 关键创新：将 9,4,1 芯片机制和别的芯片机制，合并到STANDARD_CHIPGROUP_MAJORCHIP机制里
        /// 例如：9,4,1等转换到为0
        /// 
        /// 扩展11.2.29.2: 特殊芯片机制的另一种构造新方法
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool PackageReader(byte[] buffer)
        {
            // The index comes from the low nibble, matching PackageWriter, and the later & 0xf
            // masks leave it unchanged.
            int m_Index = buffer[103] & 0x0F;

            ChipType m_ReqChipType = (ChipType)0;

            bool isChangeChipTypeOk = false;

            //转换芯片标识
            if (buffer[12] <= 254)
            {
                m_ReqChipType = (ChipType)buffer[12];

                // A defined type goes straight to the special-chip lookup, while an undefined type
                // is tried only after IsVaildSpecialChip accepts the type and index. Any success
                // sets isChangeChipTypeOk, which skips the group rewrite below.
                if (ChipTypeHelper.IsDefined((int)m_ReqChipType))
                {
                    if (SpecifiedChips.TryGetSpecialChipRealType((ChipType)m_ReqChipType.ChipCode, (byte)(m_Index & 0xf), out m_ReqChipType))
                    {
                        System.Console.WriteLine("转换单字节特殊芯片id成功");
                        isChangeChipTypeOk = true;
                    }
                    else
                    {
                        System.Console.WriteLine("转换单字节特殊芯片id错误");
                    }
                }
                else
                {
                    if (SpecifiedChips.IsVaildSpecialChip(m_ReqChipType, (byte)(m_Index & 0xf)))
                    {
                        if (SpecifiedChips.TryGetSpecialChipRealType((ChipType)m_ReqChipType.ChipCode, (byte)(m_Index & 0xf), out  m_ReqChipType))
                        {
                            System.Console.WriteLine("转换单字节特殊芯片id成功");
                            isChangeChipTypeOk = true;
                        }
                        else
                        {
                            System.Console.WriteLine("转换单字节特殊芯片id错误");
                        }
                    }
                }
            }
            else
            {
                // This reverses PackageWriter's extended form: 45 in byte 503 and 0 in byte 504
                // give 45 + 0 + 255 = 300.
                m_ReqChipType = (ChipType)(buffer[503] + (buffer[504] << 8) + 255);

                if (ChipTypeHelper.IsDefined((int)m_ReqChipType))
                {
                    if (SpecifiedChips.TryGetSpecialChipRealType((ChipType)m_ReqChipType.ChipCode, (byte)(m_Index & 0xf), out m_ReqChipType))
                    {
                        System.Console.WriteLine("转换双字节特殊芯片id成功");
                        isChangeChipTypeOk = true;
                    }
                    else
                    {
                        System.Console.WriteLine("转换双字节特殊芯片id错误");
                    }
                }
                else
                {
                    if (SpecifiedChips.IsVaildSpecialChip(m_ReqChipType, (byte)(m_Index & 0xf)))
                    {
                        if (SpecifiedChips.TryGetSpecialChipRealType((ChipType)m_ReqChipType.ChipCode, (byte)(m_Index & 0xf), out m_ReqChipType))
                        {
                            System.Console.WriteLine("转换双字节特殊芯片id成功");
                            isChangeChipTypeOk = true;
                        }
                        else
                        {
                            System.Console.WriteLine("转换双字节特殊芯片id错误");
                        }
                    }
                }
            }
            
            //需要转换到帧头里
            if (SpecifiedChipGroups.IsVaildGroupManagerChip(m_ReqChipType) && isChangeChipTypeOk == false)
            {
                // Resolves the group member at the frame's index and writes it back in the same
                // one-byte or two-byte layout PackageWriter uses. A frame carrying a main type
                // with index 2 ends up carrying the second attaching chip.
                var chipType = ChipGroupManagerCore.GetChipByIndex(m_ReqChipType, m_Index);

                if (chipType <= (ChipType)254)
                {
                    buffer[12] = (byte)((ushort)chipType);
                }
                else
                {
                    buffer[12] = 255;
                    buffer[503] = (byte)(((int)chipType - 255) & 0xFF);
                    buffer[504] = (byte)(((int)chipType - 255) >> 8);
                }
            }

            // Returns true whether or not the buffer was changed.
            return true;
        }

        /// <summary>
        /// Decode的一帧数据
        /// 关键创新：将芯片管理器的标识转为对应的标识
        /// 例如：9,4,1转为0
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="chipId">芯片Id</param>
        /// <returns>true:有效的方法调用结果; false:无效方法调用结果</returns>
        public bool DecodePackageWriter(byte[] buffer, DecodeType chipId)
        {
            //魔术方法：帧头转换
            if (SpecifiedDecodeChipGroups.IsVaildGroupManagerChip(chipId) == true)
            {
                var group = SpecifiedDecodeChipGroups.GetChipGroup(chipId);
                var mainDecodeType = group.MainDecodeChip.DecodeChipId;
                var group_Index = group.FindChipIdIndex(chipId);
                // The main decode type is written as a single byte at offset 15, with no extended
                // form.
                buffer[15] = (byte)mainDecodeType;
                System.Console.WriteLine(string.Format("{0:X8}", buffer[15]));
                // For example, 0xA7 with index 2 becomes 0x27, which leaves PackageWriter's low
                // nibble intact.
                buffer[103] = (byte)((group_Index & 0x0F) << 4 | (buffer[103] & 0x0F));//取低8位的高4位 | 保留原结果的低4位
                System.Console.WriteLine(string.Format("{0:X8}", buffer[103]));
                return true;
            }

            //非本方法责任
            return false;
        }

        /// <summary>
        /// Decode读取包解码器方法
        /// 关键创新：将1,2,3芯片机制和别的芯片机制，合并到STANDARD_CHIPGROUP_MAJORCHIP机制里
        /// 例如：9,4,1等转换到为0
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool DecodePackageReader(byte[] buffer)
        {
            // The index comes from the high nibble written by DecodePackageWriter, so 0x27 gives
            // 2.
            int group_Index = (buffer[103] & 0xf0) >> 4;
            int m_DecodeType = buffer[15];
            if (SpecifiedDecodeChipGroups.IsVaildGroupManagerChip((DecodeType)m_DecodeType))
            {
                // Only group-managed types are replaced, by the member at that index cast to a
                // byte. Other frames pass through untouched, and true is still returned.
                buffer[15] = (byte)DecodeChipGroupManagerCore.GetChipByIndex((DecodeType)m_DecodeType, group_Index);
            }

            return true;
        }
    }
}
