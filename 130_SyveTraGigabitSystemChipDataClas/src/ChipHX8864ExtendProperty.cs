/*
 * Stores one HX8864 register image as fifteen 16-bit words and exposes named bit spans of those
 * words as typed properties. Each getter reads a span of one word with
 * UShortOperation.GetBitsValue. Each setter passes the word, the span and the new value to
 * UShortOperation.SetBitsValue and stores the result back in the same word. CurrentGain also goes
 * through a small offset mapping on the way in and out. CopyTo and Clone move the whole word array
 * between instances.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipHX8864ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Words 1, 2, 3, 4, 10 and 11 each back more than one property, each with its own span. A
        /// new instance starts with all fifteen words at zero.
        /// </summary>
        public ushort[] RegisterArray = new ushort[15];
        /// <summary>
        /// The register array is already allocated by its field initializer, so this constructor
        /// only sets the chip type.
        /// </summary>
        public ChipHX8864ExtendProperty()
        {
            //IC供应商
            ChipType = ChipType.CHIP_HX8864;
        }

        #region
        public override bool IsUseNewModule { get { return true; } }
        #endregion 暂时增加NEW模块
        
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        
        #region ICloneable
        /// <summary>
        /// Returns false for null or for an object that is not a ChipHX8864ExtendProperty.
        /// Otherwise it copies the register words into the destination and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipHX8864ExtendProperty))
            {
                return false;
            }

            ChipHX8864ExtendProperty destObj = (ChipHX8864ExtendProperty)obj;
            // A null source array copies nothing and still returns true. Array.Copy writes into
            // the destination's existing array, so the destination keeps its own array instance.
            if (this.RegisterArray != null)
            {
                System.Array.Copy(this.RegisterArray, destObj.RegisterArray,
                                      this.RegisterArray.Length);
            }
            return true;
        }
        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo. It returns null only when CopyTo
        /// reports false.
        /// </summary>
        public override object Clone()
        {
            ChipHX8864ExtendProperty ccEx = new ChipHX8864ExtendProperty();
            if (this.CopyTo(ccEx))
            {
                return ccEx;
            }

            return null;
        }
        #endregion

        public byte LowGreyOrderOptModel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 6, 6);
            }
            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 6, 6, value);
            }
        }

        public byte LowGreyOrderOpt1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 5, 4);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 5, 4, value);
            }
        }

        public byte LowGreyOrderOpt2
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 3, 2);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 3, 2, value);
            }
        }

        /// <summary>
        /// The boolean properties store 1 or 0 in a single bit and read as true when that bit is
        /// non-zero.
        /// </summary>
        public bool LowGreyOrderOpt1Enable
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[2], 5, 5) > 0);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 5, 5, value ? (byte)1 : (byte)0);
            }
        }

        public byte CouplingStartTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 4, 0);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 4, 0, value);
            }
        }

        /// <summary>
        /// Bit 7 of word 3 is also the top bit of CurrentGain's 7..0 span, so writing either
        /// property changes the other. For example, CurrentGain = 128 stores 170, whose bit 7 is
        /// set, so this property then reads 1.
        /// </summary>
        public byte CurrentGainRange
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 7, 7);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 7, 7, value);
            }
        }

        /// <summary>
        /// Writes go through SetCurrentGain before storage, and reads go through GetCurrentGain
        /// after extraction, so values of 128 and up are stored shifted by 42.
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                ushort valueTemp = UShortOperation.GetBitsValue(RegisterArray[3], 7, 0);
                return GetCurrentGain(valueTemp);
            }
            set
            {
                ushort setValue = SetCurrentGain(value);

                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 7, 0, setValue);
            }
        }

        public byte InflectionPointVoltage
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 7, 5);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 7, 5, value);
            }
        }

        public byte FirstLineCompensationTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 4, 0);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 4, 0, value);
            }
        }

        public byte ShadowEliminationTime
        {
            get
            {

                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 7, 4);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 7, 4, value);
            }
        }

        public byte FirstLineCompensationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[6], 5, 0);
            }
            set
            {
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 5, 0, value);
            }
        }

        public byte ShadowEliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[8], 4, 0);
            }
            set
            {
                RegisterArray[8] = UShortOperation.SetBitsValue(RegisterArray[8], 4, 0, value);
            }
        }

        public byte LowGrayColorCompensation
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[9], 3, 0);
            }
            set
            {
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 3, 0, value);
            }
        }

        public byte CouplingOptimization1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[10], 6, 6);
            }
            set
            {
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 6, 6, value);
            }
        }

        public bool CouplingOptimization2Enable
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[10], 5, 5) > 0);
            }
            set
            {
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        public byte CouplingOptimization2
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[10], 4, 0);
            }
            set
            {
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 4, 0, value);
            }
        }

        public bool CouplingReguEnable
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[11], 5, 5) > 0);
            }
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        public byte CouplingEnhan
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[11], 4, 0);
            }
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 4, 0, value);
            }
        }

        /// <summary>
        /// Reads true when either bit in the 2..1 span is set. Writes 3, which sets both bits, for
        /// true and 0 for false.
        /// </summary>
        public bool OpenCircuitDetctEnable
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[12], 2, 1) > 0);
            }
            set
            {
                RegisterArray[12] = UShortOperation.SetBitsValue(RegisterArray[12], 2, 1, (ushort)(value ? 3 : 0));
            }
        } 

        /// <summary>
        /// Values below 128 are stored as given. Values of 128 and up are raised by 42, so the
        /// stored code skips 128..169. For example, 100 stays 100, 128 becomes 170 and 150 becomes
        /// 192.
        /// </summary>
        private ushort SetCurrentGain(ushort value)
        {
          
            if (value >= 128)
            {
                return (ushort)(value + 42);
            }
            return value;
        }
        /// <summary>
        /// Reverses SetCurrentGain: a raw code of 170 or more is lowered by 42, so 192 reads as
        /// 150. A raw code below 170, including 128..169, is returned as it is.
        /// </summary>
        private ushort GetCurrentGain(ushort value)
        {
            if (value >= 170)
            {
                return (ushort)(value - 42);
            }
            return value;
        }
    }    
    
}
