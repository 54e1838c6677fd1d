/*
 * Stores the SM16380 chip's seven 16-bit register words and exposes named settings as bit fields
 * inside them, so each property reads or rewrites part of one word in RegisterArray through
 * UShortOperation. Several properties share a word: word 2 carries four fields, and words 1, 3 and
 * 5 carry two each. Each setter therefore passes the current word to SetBitsValue and stores the
 * returned word back. CopyTo copies the two extra values and the register words into another
 * instance, and Clone builds on CopyTo.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16380ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of register words. RegisterArray starts with this length, and CopyTo grows a
        /// shorter source array to it. It equals the RegNum of 7 reported by ChipSM16380Info.
        /// </summary>
        public static readonly int REG_LENGTH = 7;
        public ChipSM16380ExtendProperty()
        {
            // Sets the chip type on the base class, so every new instance identifies as SM16380,
            // including instances made by Clone.
            ChipType = ChipType.Chip_SM16380;
        }

        #region 与注册有交互的属性

        public byte ShadowEliminationLevel
        {
            get
            {
                // Reads the field bounded by 12 and 10 in word 2. The cast to byte keeps only the
                // low 8 bits of the returned value.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 12, 10);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 12, 10, value);
            }
        }

        public byte ShadowEliminationTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 5, 2);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 5, 2, value);
            }
        }

        public bool ShadowEliminationEnable
        {
            get
            {
                // This is a single-bit flag. Any non-zero read gives true, and the setter writes 1
                // for true and 0 for false.
                return UShortOperation.GetBitsValue(RegisterArray[5], 11, 11) > 0;
                
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 11, 11, (byte)(value?1:0));
            }
        }

        public byte FirstLineDarkCompensationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 7, 5);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 7, 5, value);
            }
        }

        public byte LowGrayCompsention
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 14, 13);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 14, 13, value);
            }
        }

        public byte CrossEliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 6, 4);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 6, 4, value);
            }
        }

        public byte GrayScaleUniformity
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 1, 0);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 1, 0, value);
            }
        }

        public int CouplingOptimization
        {
            get
            {
                // This field is bounded by 8 and 0, so it is exposed as int rather than byte. The
                // setter casts to ushort, so a negative int or one wider than 16 bits is truncated
                // before SetBitsValue sees it.
                return UShortOperation.GetBitsValue(RegisterArray[5],8,0);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 8, 0, (ushort)value);
            }
        }

        public byte EnergySavingMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 0, 0);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 0, 0, value);
            }
        }

        public bool EnergySavingEnable
        {
            get
            {
                // This flag is inverted. A bit value of 0 reads as true, and the setter writes 0
                // for true and 1 for false.
                return UShortOperation.GetBitsValue(RegisterArray[2], 1, 1)  <=0;
                
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 1, 1, (byte)(value?0:1));
            }
        }
        #endregion

        #region 与界面无交互

        /// <summary>
        /// 在读取注册的时候，扩展部分数据也读取出来了，这两个属性用于记录扩展数据的前两个Byte
        /// </summary>
        public ushort FirstRegValue
        {
            get;
            set;
        }

        public ushort SecondRegValue
        {
            get;
            set;
        }

        /// <summary>
        /// Backing words for every bit-field property above, which use indices 1, 2, 3 and 5. If an
        /// array shorter than six elements is assigned, those properties throw
        /// IndexOutOfRangeException.
        /// </summary>
        public ushort[] RegisterArray
        {
            get;
            set;
        } = new ushort[REG_LENGTH];
        #endregion

        #region 复制

        /// <summary>
        /// Returns false without copying when the argument is null or of another type. Otherwise it
        /// copies both extra values and the register words, and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16380ExtendProperty))
            {
                return false;
            }

            ChipSM16380ExtendProperty target = (ChipSM16380ExtendProperty)obj;

            target.FirstRegValue = FirstRegValue;
            target.SecondRegValue = SecondRegValue;

            // If the source array is shorter than REG_LENGTH, it is first replaced on this
            // instance by a zero-padded copy of REG_LENGTH, so the source object itself changes.
            // For example, a 5-word array becomes 7 words with the last two set to zero.
            if (RegisterArray != null)
                if (RegisterArray.Length < REG_LENGTH)
                {
                    var tmpArray = RegisterArray;
                    RegisterArray = new ushort[REG_LENGTH];
                    Array.Copy(tmpArray, RegisterArray, tmpArray.Length);
                }

            // The target gets a new REG_LENGTH array unless it already holds the very same array
            // reference as the source, in which case the copy below writes the array onto itself.
            // A source array longer than REG_LENGTH does not fit the new array, and Array.Copy
            // throws.
            if (target.RegisterArray == null || !(target.RegisterArray == RegisterArray))
            {
                target.RegisterArray = new ushort[REG_LENGTH];
            }
            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, target.RegisterArray, RegisterArray.Length);
            }

            return true;
        }

        public override object Clone()
        {
            // The null branch runs only if CopyTo returns false, and CopyTo does not return false
            // for a fresh instance of this type.
            ChipSM16380ExtendProperty cloned = new ChipSM16380ExtendProperty();
            if (this.CopyTo(cloned))
            {
                return cloned;
            }
            else
                return null;
        }

        #endregion
     
    }
}
