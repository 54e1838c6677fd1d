/*
 * Holds the register words for the MBI5850 chip in one 24-element UInt16 array and exposes typed
 * properties that read and write bit fields inside those words. Each property either reads a field
 * with GetBitsValue or rewrites its word with SetBitsValue, so every setting lives in the array
 * itself. GetSendMBI5850ExtendValue turns the array into a little-endian byte buffer to send.
 * SetMBI5850ExtendFromRead rebuilds the array from such a buffer read back from the device. CopyTo
 * and Clone duplicate the register values between instances.
 */
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipMBI5850ExtendProperty : Common.ICopy, ICloneable
    {
        /// <summary>
        /// Number of 16-bit register words (12 * 2 = 24). The byte buffers taken by
        /// SetMBI5850ExtendFromRead must be REG_NUMBER * 2 = 48 bytes long.
        /// </summary>
        public const int REG_NUMBER = 12 * 2;

        #region 属性

        /// <summary>
        /// Default register image with 24 words, matching REG_NUMBER. Words 0 to 5 hold shared
        /// fields. Words 6 to 11, 12 to 17 and 18 to 23 hold the per-colour blocks. The R, G and B
        /// properties use the same bit range at index k, k + 6 and k + 12. For example,
        /// ShowsTheGhostGear uses words 7, 13 and 19. This field is public and can be replaced, and
        /// SetMBI5850ExtendFromRead replaces it.
        /// </summary>
        public UInt16[] MBI5850REG = { 0xDF2F, 0x1F7F, 0xC040, 0x0F4D, 0xA057, 0x1000, 
                                        0xFC00, 0xA01F, 0xFFFF, 0x008B, 0x0000, 0x0000,  // R1_R2 - R1_B2 
                                        0xFC00, 0xA01F, 0xFFFF, 0x008B, 0x0000, 0x0000,  // R2_R2 - R2_B2 
                                        0xFC00, 0xA01F, 0xFFFF, 0x008B, 0x0000, 0x0000, }; // R3_R2 - R3_B2 

        /// <summary>
        /// Only two grades exist: a set bit 6 reads as 15 and a clear bit reads as 16. The setter
        /// writes 0 only for 16 and 1 for any other value, so setting 14 reads back as 15.
        /// </summary>
        public UInt16 GrayScale
        {
            get
            {
                UInt16 data = this.MBI5850REG[0].GetBitsValue(6, 6); // bit6:灰阶等级  
                return (data != 0) ? (UInt16)(15) : (UInt16)(16);
            }
            set
            {
                UInt16 data = (value == 16) ? (UInt16)(0) : (UInt16)(1);
                MBI5850REG[0] = MBI5850REG[0].SetBitsValue(6, 6, data);
            }
        }

        /// <summary>
        /// Single-bit flag in word 0. Any non-zero bit reads as true.
        /// </summary>
        public Boolean EnDoubleRefresh
        {
            get
            {
                UInt16 data = MBI5850REG[0].GetBitsValue(7, 7); // bit7:使能二倍频模式 
                return (data == 0) ? false : true;
            }
            set
            {
                UInt16 data = (value == true) ? (UInt16)(1) : (UInt16)(0);
                MBI5850REG[0] = MBI5850REG[0].SetBitsValue(7, 7, data);
            }
        }

        /// <summary>
        /// The register holds the count minus one, so the 8-bit field's raw values 0 to 255 read as
        /// 1 to 256. Setting 10 stores 9. A value of 0 wraps to 0xFFFF in the subtraction before
        /// SetBitsValue is called.
        /// </summary>
        public UInt16 BlankUnitNumPerScan
        {
            get
            {
                UInt16 data = this.MBI5850REG[1].GetBitsValue(7, 0); // bit0 ~ 7:每次扫描开多少换行单元时间的消隐时间  
                return data += 1;
            }
            set
            {
                UInt16 data = (UInt16)(value - 1);
                MBI5850REG[1] = MBI5850REG[1].SetBitsValue(7, 0, data);
            }
        }

        /// <summary>
        /// Shares word 1 with BlankUnitNumPerScan and uses bits 8 to 13. It also stores the value
        /// minus one, so the 6-bit raw values 0 to 63 read as 1 to 64.
        /// </summary>
        public UInt16 ExcessiveTime
        {
            get
            {
                UInt16 data = this.MBI5850REG[1].GetBitsValue(13, 8); // bit8 ~ 13:消隐后多余时间 
                return data += 1;
            }
            set
            {
                UInt16 data = (UInt16)(value - 1);
                MBI5850REG[1] = MBI5850REG[1].SetBitsValue(13, 8, data);
            }
        }

        /// <summary>
        /// Same minus-one encoding as BlankUnitNumPerScan, but in bits 0 to 7 of word 2. For
        /// example, a raw 0x7F reads as 128.
        /// </summary>
        public UInt16 RowChangePoint
        {
            get
            {
                UInt16 data = this.MBI5850REG[2].GetBitsValue(7, 0); // bit0 ~ 7:换行单元 
                return data += 1;
            }
            set
            {
                UInt16 data = (UInt16)(value - 1);
                MBI5850REG[2] = MBI5850REG[2].SetBitsValue(7, 0, data);
            }
        }

        /// <summary>
        /// Word 4 packs three fields: M (bits 9 to 15), N (bits 4 to 8) and DVI (bits 0 to 1). Bits
        /// 2 and 3 are not touched by any property here. M is clamped to at least 2 on both read
        /// and write, so a raw 0 or 1 reads as 2 and setting 1 stores 2.
        /// </summary>
        public UInt16 M
        {
            get
            {
                UInt16 data = this.MBI5850REG[4].GetBitsValue(15, 9); // bit9 ~ bit15:LED行号与MBI5850通道行号的映射关系
                if (data < 2)
                {
                    return 2;
                }
                else
                {
                    return data;
                }
            }
            set
            {
                UInt16 data = value;
                if (data < 2)
                {
                    data = 2;
                }
                MBI5850REG[4] = MBI5850REG[4].SetBitsValue(15, 9, data);
            }
        }

        /// <summary>
        /// Same lower clamp of 2 as M, applied to the 5-bit field at bits 4 to 8 of word 4.
        /// </summary>
        public UInt16 N
        {
            get
            {
                UInt16 data = this.MBI5850REG[4].GetBitsValue(8, 4); // bit4 ~ bit8:LED列号与MBI5850通道行号的映射关系 
                if (data < 2)
                {
                    return 2;
                }
                else
                {
                    return data;
                }
            }
            set
            {
                UInt16 data = value;
                if (data < 2)
                {
                    data = 2;
                }
                MBI5850REG[4] = MBI5850REG[4].SetBitsValue(8, 4, data);
            }
        }

        /// <summary>
        /// Inverse mapping between the 2-bit code and the divisor: code 3 reads as 1, 2 as 2, 1 as
        /// 4 and 0 as 8.
        /// </summary>
        public UInt16 DVI
        {
            get
            {
                UInt16 data = this.MBI5850REG[4].GetBitsValue(1, 0); // bit0 ~ bit1:DVI分频系数 
                switch (data)
                {
                    case 0x03:
                        return 1;
                    case 0x02:
                        return 2;
                    case 0x01:
                        return 4;
                    default:
                        return 8;
                }
            }
            set
            {
                UInt16 data;
                // Any value other than 1, 2 or 4 writes code 0, which reads back as 8. For
                // example, setting 3 or 16 both give 8.
                switch (value)
                {
                    case 1:
                        data = 0x03;
                        break;
                    case 2:
                        data = 0x02;
                        break;
                    case 4:
                        data = 0x01;
                        break;
                    default:
                        data = 0x00;
                        break;
                }
                MBI5850REG[4] = MBI5850REG[4].SetBitsValue(1, 0, data);
            }
        }

        /// <summary>
        /// Bits 0 to 4 of the red block's second word. The green and blue variants below use words
        /// 13 and 19.
        /// </summary>
        public UInt16 ShowsTheGhostGear_R
        {
            get
            {
                return this.MBI5850REG[7].GetBitsValue(4, 0);  // bit0 ~ bit4:显示鬼影档位变化率-R 
            }
            set
            {
                MBI5850REG[7] = MBI5850REG[7].SetBitsValue(4, 0, value);
            }
        }

        public UInt16 ShowsTheGhostGear_G
        {
            get
            {
                return MBI5850REG[13].GetBitsValue(4, 0); // bit0 ~ bit4:显示鬼影档位变化率-G 
            }
            set
            {
                MBI5850REG[13] = MBI5850REG[13].SetBitsValue(4, 0, value);
            }
        }

        public UInt16 ShowsTheGhostGear_B
        {
            get
            {
                return MBI5850REG[19].GetBitsValue(4, 0); // bit0 ~ bit4:显示鬼影档位变化率-B 
            }
            set
            {
                MBI5850REG[19] = MBI5850REG[19].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// Bits 10 to 14 of the first word of each colour block: word 6 for R, 12 for G and 18 for
        /// B.
        /// </summary>
        public UInt16 ShowsTheGeargradualGhost_R
        {
            get
            {
                return MBI5850REG[6].GetBitsValue(14, 10); // bit10 ~ bit14:鬼影渐变档位-R 
            }
            set
            {
                MBI5850REG[6] = MBI5850REG[6].SetBitsValue(14, 10, value);
            }
        }

        public UInt16 ShowsTheGeargradualGhost_G
        {
            get
            {
                return MBI5850REG[12].GetBitsValue(14, 10); // bit10 ~ bit14:鬼影渐变档位 -G
            }
            set
            {
                MBI5850REG[12] = MBI5850REG[12].SetBitsValue(14, 10, value);
            }
        }

        public UInt16 ShowsTheGeargradualGhost_B
        {
            get
            {
                return MBI5850REG[18].GetBitsValue(14, 10); // bit10 ~ bit14:鬼影渐变档位 -B
            }
            set
            {
                MBI5850REG[18] = MBI5850REG[18].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// Word 8 (14 for G, 20 for B) packs three 5-bit fields. Levels 1, 2 and 3 sit at bits 10
        /// to 14, 5 to 9 and 0 to 4. Each setter rewrites the whole word through SetBitsValue,
        /// which leaves the other two fields as they are.
        /// </summary>
        public UInt16 HiddenGhostGear_1_R
        {
            get
            {
                return MBI5850REG[8].GetBitsValue(14, 10); // bit10 ~ bit14:鬼影隐藏档位1-R 
            }
            set
            {
                MBI5850REG[8] = MBI5850REG[8].SetBitsValue(14, 10, value);
            }
        }

        public UInt16 HiddenGhostGear_1_G
        {
            get
            {
                return MBI5850REG[14].GetBitsValue(14, 10); // bit10 ~ bit14:鬼影隐藏档位1-G 
            }
            set
            {
                MBI5850REG[14] = MBI5850REG[14].SetBitsValue(14, 10, value);
            }
        }

        public UInt16 HiddenGhostGear_1_B
        {
            get
            {
                return MBI5850REG[20].GetBitsValue(14, 10); // bit10 ~ bit14:鬼影隐藏档位1-B 
            }
            set
            {
                MBI5850REG[20] = MBI5850REG[20].SetBitsValue(14, 10, value);
            }
        }

        public UInt16 HiddenGhostGear_2_R
        {
            get
            {
                return MBI5850REG[8].GetBitsValue(9, 5); // bit5 ~ bit9:鬼影隐藏档位2-R 
            }
            set
            {
                MBI5850REG[8] = MBI5850REG[8].SetBitsValue(9, 5, value);
            }
        }

        public UInt16 HiddenGhostGear_2_G
        {
            get
            {
                return MBI5850REG[14].GetBitsValue(9, 5); // bit5 ~ bit9:鬼影隐藏档位2-G
            }
            set
            {
                MBI5850REG[14] = MBI5850REG[14].SetBitsValue(9, 5, value);
            }
        }

        public UInt16 HiddenGhostGear_2_B
        {
            get
            {
                return MBI5850REG[20].GetBitsValue(9, 5); // bit5 ~ bit9:鬼影隐藏档位2-B
            }
            set
            {
                MBI5850REG[20] = MBI5850REG[20].SetBitsValue(9, 5, value);
            }
        }

        public UInt16 HiddenGhostGear_3_R
        {
            get
            {
                return MBI5850REG[8].GetBitsValue(4, 0); // bit0 ~ bit4:鬼影隐藏档位3-R
            }
            set
            {
                MBI5850REG[8] = MBI5850REG[8].SetBitsValue(4, 0, value);
            }
        }

        public UInt16 HiddenGhostGear_3_G
        {
            get
            {
                return MBI5850REG[14].GetBitsValue(4, 0); // bit0 ~ bit4:鬼影隐藏档位3-G
            }
            set
            {
                MBI5850REG[14] = MBI5850REG[14].SetBitsValue(4, 0, value);
            }
        }

        public UInt16 HiddenGhostGear_3_B
        {
            get
            {
                return MBI5850REG[20].GetBitsValue(4, 0); // bit0 ~ bit4:鬼影隐藏档位3-B
            }
            set
            {
                MBI5850REG[20] = MBI5850REG[20].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// Shares word 7 (13 and 19 for G and B) with ShowsTheGhostGear in bits 0 to 4 and
        /// DislodgeBadPointsGrade in bits 5 to 7. This 4-bit field occupies bits 8 to 11.
        /// </summary>
        public UInt16 LowAshCompensation_R
        {
            get
            {
                return MBI5850REG[7].GetBitsValue(11, 8); // bit8 ~ bit11:低灰度补偿-R
            }
            set
            {
                MBI5850REG[7] = MBI5850REG[7].SetBitsValue(11, 8, value);
            }
        }

        public UInt16 LowAshCompensation_G
        {
            get
            {
                return MBI5850REG[13].GetBitsValue(11, 8); // bit8 ~ bit11:低灰度补偿-G
            }
            set
            {
                MBI5850REG[13] = MBI5850REG[13].SetBitsValue(11, 8, value);
            }
        }

        public UInt16 LowAshCompensation_B
        {
            get
            {
                return MBI5850REG[19].GetBitsValue(11, 8); // bit8 ~ bit11:低灰度补偿-B
            }
            set
            {
                MBI5850REG[19] = MBI5850REG[19].SetBitsValue(11, 8, value);
            }
        }

        /// <summary>
        /// Enable flag at bit 13 of the shared word 0, next to GrayScale (bit 6) and
        /// EnDoubleRefresh (bit 7).
        /// </summary>
        public Boolean FailureLEDElimination
        {
            get
            {
                UInt16 data = MBI5850REG[0].GetBitsValue(13, 13); // bit13:坏点剔除使能
                return (data > 0) ? true : false;
            }
            set
            {
                MBI5850REG[0] = MBI5850REG[0].SetBitsValue(13, 13, (value ? (UInt16)(1) : (UInt16)(0))); 
            }
        }

        /// <summary>
        /// A 3-bit field, so the raw values 0 to 7 fit the Byte cast in the getter. The Byte setter
        /// value widens to UInt16 for SetBitsValue.
        /// </summary>
        public Byte DislodgeBadPointsGrade_R
        {
            get
            {
                return (Byte)MBI5850REG[7].GetBitsValue(7, 5);  // bit5 ~ bit7:坏点剔除档位-R
            }
            set
            {
                MBI5850REG[7] = MBI5850REG[7].SetBitsValue(7, 5, value);
            }
        }

        public Byte DislodgeBadPointsGrade_G
        {
            get
            {
                return (Byte)MBI5850REG[13].GetBitsValue(7, 5); // bit5 ~ bit7:坏点剔除档位-G 
            }
            set
            {
                MBI5850REG[13] = MBI5850REG[13].SetBitsValue(7, 5, value);
            }
        }

        public Byte DislodgeBadPointsGrade_B
        {
            get
            {
                return (Byte)MBI5850REG[19].GetBitsValue(7, 5); // bit5 ~ bit7:坏点剔除档位-B
            }
            set
            {
                MBI5850REG[19] = MBI5850REG[19].SetBitsValue(7, 5, value);
            }
        }

        /// <summary>
        /// A 7-bit field at bits 8 to 14 of word 9 (15 for G, 21 for B).
        /// </summary>
        public UInt16 Gain_R
        {
            get
            {
                return MBI5850REG[9].GetBitsValue(14, 8); // bit8 ~ bit14:R增强
            }
            set
            {
                MBI5850REG[9] = MBI5850REG[9].SetBitsValue(14, 8, value);
            }
        }

        public UInt16 Gain_G
        {
            get
            {
                return MBI5850REG[15].GetBitsValue(14, 8); // bit8 ~ bit14:G增强
            }
            set
            {
                MBI5850REG[15] = MBI5850REG[15].SetBitsValue(14, 8, value);
            }
        }

        public UInt16 Gain_B
        {
            get
            {
                return MBI5850REG[21].GetBitsValue(14, 8); // bit8 ~ bit14:B增强
            }
            set
            {
                MBI5850REG[21] = MBI5850REG[21].SetBitsValue(14, 8, value);
            }
        }

        #endregion 属性

        /// <summary>
        /// 获取专用芯片MBI5850扩展属性发送值
        /// </summary>
        public Byte[] GetSendMBI5850ExtendValue()
        {
            // Two bytes per register, taken from the current array length rather than REG_NUMBER:
            // 48 bytes for the default 24 words.
            Byte[] data = new byte[MBI5850REG.Length * 2];

            for (int i = 0; i < MBI5850REG.Length; i++)
            {
                // Low byte first (little-endian): the default first word 0xDF2F becomes 0x2F
                // followed by 0xDF. SetMBI5850ExtendFromRead decodes the same order.
                data[i * 2] = (byte)(MBI5850REG[i]);
                data[i * 2 + 1] = (byte)(MBI5850REG[i] >> 8);
            }
            return data;
        }

        /// <summary>
        /// 根据回读数据进行对象属性赋值
        /// </summary>
        public Boolean SetMBI5850ExtendFromRead(Byte[] mbi5850ExtendData)
        {
            Boolean ret = false;

            // Accepts only a non-null buffer of exactly 48 bytes. Otherwise the existing array is
            // left unchanged and false is returned.
            if (mbi5850ExtendData != null && mbi5850ExtendData.Length == (REG_NUMBER * 2))
            {
                // A new array replaces the old one. Any reference to the previous array held
                // elsewhere no longer follows this object's properties.
                MBI5850REG = new UInt16[REG_NUMBER];
                for (int i = 0; i < MBI5850REG.Length; i++)
                {
                    // Rebuilds each word as low byte plus high byte shifted left by 8. Bytes 0x2F
                    // and 0xDF give 0xDF2F, which reverses GetSendMBI5850ExtendValue.
                    MBI5850REG[i] = (UInt16)(mbi5850ExtendData[i * 2] + (mbi5850ExtendData[i * 2 + 1] << 8));
                }

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Copies register values into the destination's existing array. Returns false when the
        /// target is null, is not this type, or either array is null or of a different length. In
        /// those cases the destination is left untouched.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI5850ExtendProperty))
            {
                return false;
            }

            ChipMBI5850ExtendProperty Dest = (ChipMBI5850ExtendProperty)obj;

            if (this.MBI5850REG != null && Dest.MBI5850REG != null && this.MBI5850REG.Length == Dest.MBI5850REG.Length)
            {
                // UInt16 is a value type, so the destination ends with its own independent values.
                // Later edits on either object do not affect the other.
                Array.Copy(this.MBI5850REG, Dest.MBI5850REG, Dest.MBI5850REG.Length);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The new instance starts with the default 24-word array, and CopyTo then overwrites it.
        /// If this object's array is null or not 24 words long, CopyTo fails and Clone returns null
        /// instead of an object.
        /// </summary>
        public object Clone()
        {
            ChipMBI5850ExtendProperty clone = new ChipMBI5850ExtendProperty();
            if (CopyTo(clone))
            {
                return clone;
            }
            else
            {
                return null;
            }
        }
    }
}
