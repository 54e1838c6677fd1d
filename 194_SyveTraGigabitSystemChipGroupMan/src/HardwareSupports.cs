/*
 * Singleton that packs chip group data into a packet buffer and unpacks it. Encoder chips put the
 * main chip id in byte 12, or 255 there plus a 16-bit offset in bytes 503–504. Their member index
 * goes in the low nibble of byte 103. Decode chips put the main id in byte 15 and the index in the
 * high nibble of byte 103. The readers rewrite the buffer in place, replacing main chip plus index
 * with the actual member chip.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ChipGroupManager.Define;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// Class HardwareSupports.
    /// </summary>
    public class HardwareSupports
    {
        /// <summary>
        /// The protocol type
        /// </summary>
        private EnumHardwareProtocolTypes protocolType;

        private static HardwareSupports _Instance;

        /// <summary>
        /// Created on first access. The private constructor leaves this the only instance.
        /// </summary>
        public static HardwareSupports Instance => _Instance ?? (_Instance = new HardwareSupports());

        /// <summary>
        /// 指定使用的协议
        /// </summary>
        /// <param name="protocolType">Type of the protocol.</param>
        public void UseProtocol(EnumHardwareProtocolTypes protocolType) => this.protocolType = protocolType;

        /// <summary>
        /// 封包写入
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="chipId">The chip identifier.</param>
        /// <returns><c>true</c> if the chip belongs to a group, <c>false</c> otherwise.</returns>
        public bool PackageWriter(byte[] buffer, int chipId)
        {
            //检查是否为群组芯片
            if (!SpecifiedChipGroups.IsVaildGroupManagerChip((ChipType)chipId))
            {
                // Chips outside every group leave the buffer untouched and report false.
                return false;
            }

            //获取对应群组
            var group = SpecifiedChipGroups.GetChipGroup((ChipType)chipId);
            //获取群组主芯片
            var mainChip = group.MainChip.ChipId;
            //找到群组内芯片定义
            var index = group.FindChipIdIndex((ChipType)chipId);

            // Ids up to 254 fit in byte 12. Otherwise 255 marks that id minus 255 is stored
            // little-endian in bytes 503–504. Subtraction binds tighter than &, so an id of 300
            // writes 45 and 0.
            if (mainChip <= (ChipType)254)
            {
                buffer[12] = (byte)(int)mainChip;
            }
            else
            {
                buffer[12] = 255;
                buffer[503] = (byte)((int)mainChip - 255 & 0xFF);
                buffer[504] = (byte)(((int)mainChip - 255) >> 8);
            }

            // The high nibble, which holds the decode index, is kept, and only the low 4 bits of
            // index are stored. For example, 0x3A with index 5 becomes 0x35.
            buffer[103] = (byte)((buffer[103] & 0xF0) | (index & 0x0F));
            // Logs the byte as hex padded to eight digits.
            SystemLogCtrl.Debug(string.Format("{0:X8}", buffer[103]));

            return true;
        }

        /// <summary>
        /// 封包读取
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool PackageReader(byte[] buffer)
        {
            //找到群组内芯片定义
            var index = buffer[103] & 0x0F;
            // The index is already 0–15, so the 0xF and 0xFF masks below leave it unchanged.
            // TryGetSpecialChipRealType writes chip through its out parameter, so after that call
            // chip holds whatever it produced.
            var chip = (ChipType)0;
            var transed = false;

            //检查是否为群组芯片
            if (buffer[12] <= 254)
            {
                // A defined id logs the error when either the special-chip check or the
                // translation fails. An undefined id logs only when the check passes and the
                // translation fails.
                chip = (ChipType)buffer[12];
                if (ChipTypeHelper.IsDefined((int)chip))
                {
                    if (SpecifiedChips.IsVaildSpecialChip(chip, (byte)(index & 0xF)) && SpecifiedChips.TryGetSpecialChipRealType((ChipType)chip.ChipCode, (byte)(index & 0xFF), out chip))
                    {
                        //获取到真实编码类型与芯片数量
                        SystemLogCtrl.Debug("转换单字节特殊芯片id成功");
                        transed = true;
                    }
                    else
                    {
                        SystemLogCtrl.Debug("转换单字节特殊芯片id错误");
                    }
                }
                else
                {
                    //byte types chip mean
                    if (SpecifiedChips.IsVaildSpecialChip(chip, (byte)(index & 0xF)))
                    {
                        //获取到真实编码类型与芯片数量
                        if (SpecifiedChips.TryGetSpecialChipRealType((ChipType)chip.ChipCode, (byte)(index & 0xFF), out chip))
                        {
                            SystemLogCtrl.Debug("转换单字节特殊芯片id成功");
                            transed = true;
                        }
                        else
                        {
                            SystemLogCtrl.Debug("转换单字节特殊芯片id错误");
                        }
                    }
                }
            }
            else
            {
                // This is the inverse of the writer's escape form. Bytes 45 and 0 rebuild 45 + 0 +
                // 255 = 300.
                chip = (ChipType)(buffer[503] + (buffer[504] << 8) + 255);

                if (ChipTypeHelper.IsDefined((int)chip))
                {
                    if (SpecifiedChips.IsVaildSpecialChip(chip, (byte)(index & 0xF)) && SpecifiedChips.TryGetSpecialChipRealType((ChipType)chip.ChipCode, (byte)(index & 0xFF), out chip))
                    {
                        //获取到真实编码类型与芯片数量
                        SystemLogCtrl.Debug("转换双字节特殊芯片id成功");
                        transed = true;
                    }
                    else
                    {
                        SystemLogCtrl.Debug("转换双字节特殊芯片id错误");
                    }
                }
                else
                {
                    //double types chip mean
                    if (SpecifiedChips.IsVaildSpecialChip(chip, (byte)(index & 0xF)))
                    {
                        //获取到真实编码类型与芯片数量
                        if (SpecifiedChips.TryGetSpecialChipRealType((ChipType)chip.ChipCode, (byte)(index & 0xFF), out chip))
                        {
                            SystemLogCtrl.Debug("转换双字节特殊芯片id成功");
                            transed = true;
                        }
                        else
                        {
                            SystemLogCtrl.Debug("转换双字节特殊芯片id错误");
                        }
                    }
                }
            }

            // A grouped chip that no special translation handled is replaced by the member at
            // index. The member is written back in the same one-byte or escaped three-byte form,
            // and byte 103 is left as it was.
            if (SpecifiedChipGroups.IsVaildGroupManagerChip(chip) && !transed)
            {
                var readyChipType = ChipGroupManagerCore.GetChipByIndex(chip, index);
                if (readyChipType <= (ChipType)254)
                {
                    buffer[12] = (byte)(int)readyChipType;
                }
                else
                {
                    buffer[12] = 255;
                    buffer[503] = (byte)((int)readyChipType - 255 & 0xFF);
                    buffer[504] = (byte)(((int)readyChipType - 255) >> 8);
                }
            }

            // Returns true whether or not the buffer changed.
            return true;
        }

        /// <summary>
        /// Decode types outside every group leave the buffer unchanged and return false.
        /// </summary>
        public bool DecodePackageWriter(byte[] buffer, DecodeType chipId)
        {

            //检查是否为群组芯片
            if (!SpecifiedDecodeChipGroups.IsVaildGroupManagerChip(chipId))
            {
                return false;
            }

            //获取对应群组
            var group = SpecifiedDecodeChipGroups.GetChipGroup(chipId);
            //获取群组主芯片
            var mainChip = group.MainDecodeChip.DecodeChipId;
            //找到群组内芯片定义
            var index = group.FindChipIdIndex(chipId);

            // The cast keeps only the low 8 bits of the main decode id.
            buffer[15] = (byte)mainChip;
            SystemLogCtrl.Debug(string.Format("{0:X8}", buffer[15]));

            // The index goes in the high nibble and the encoder index in the low nibble is kept.
            // For example, 0x35 with index 2 becomes 0x25.
            buffer[103] = (byte)(((index & 0x0F) << 4) | (buffer[103] & 0x0F));
            SystemLogCtrl.Debug(string.Format("{0:X8}", buffer[103]));
            return true;
        }

        public bool DecodePackageReader(byte[] buffer)
        {
            //找到群组内芯片定义
            var index = (buffer[103] & 0xF0) >> 4;
            // Byte 15 holds the main decode chip written by DecodePackageWriter, and the index was
            // just taken from the high nibble of byte 103.
            var chip = (int)buffer[15];

            // Only grouped types are replaced by the member at index. Other values in byte 15 stay
            // as read, and the method returns true either way.
            if (SpecifiedDecodeChipGroups.IsVaildGroupManagerChip((DecodeType)chip))
            {
                var readyChipType = DecodeChipGroupManagerCore.GetChipByIndex((DecodeType)chip, index);
                buffer[15] = (byte)readyChipType;
            }

            return true;
        }

        /// <summary>
        /// 防止实例化外界
        /// </summary>
        private HardwareSupports()
        {

        }
    }
}
