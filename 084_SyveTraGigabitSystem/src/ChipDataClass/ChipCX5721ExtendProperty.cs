/*
 * Holds one color channel's five 16-bit chip registers and reads and writes named bit fields
 * inside them through UShortOperation bit-range helpers. Each property getter extracts a field
 * from one RegisterArray element, and each setter writes the field back into that same element.
 * ChipCX5721RGBExtendProperty keeps four of these objects, one per channel. It serializes their
 * RegisterArray contents directly and also writes register 0, which has no property here.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Register index 0 has no property in this class, so its bits are only changed by code that
    /// writes RegisterArray[0] directly.
    /// </summary>
    [Serializable]
    public class ChipCX5721ExtendProperty : ChipBaseExtendPropey
    {
        #region 成员变量
        /// <summary>
        /// Equals the array size allocated by the constructor; the RGB wrapper keeps its own copy
        /// of this length for its byte layouts.
        /// </summary>
        public const int REG_LENGTH = 5;
        
        /// <summary>
        /// Public and settable, so the whole array can be replaced; CopyTo copies this array's full
        /// length into the target's array, so the target array must be at least as long.
        /// </summary>
        public ushort[] RegisterArray { get; set; }

        #endregion
        public ChipCX5721ExtendProperty()
        {
            RegisterArray = new ushort[5];
        }
        /// <summary>
        /// Register 1 layout: bits 15..12 bright block coupling level, 11 its enable, 10..8
        /// compensation mode, 7..4 compensation level, 3..1 shadow elimination level, 0 extinction
        /// enhancement.
        /// </summary>
        public byte BrightBlockCouplingLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 15, 12);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 15, 12, value);
            }
        }
        public bool BrightBlockCouplingEn
        {
            get
            {
                // Any nonzero result counts as true; setters store true as 1 and false as 0.
                return UShortOperation.GetBitsValue(RegisterArray[1], 11, 11) > 0;
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 11, 11, (ushort)(value ? 1 : 0));
            }
        }
        public byte CompensationMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 10, 8);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 10, 8, value);
            }
        }
        public byte CompensationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 7, 4);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 7, 4, value);
            }
        }
        public byte ShadowEliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 3, 1);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 3, 1, value);
            }
        }
        public bool ExtinctionEnhancementEn
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[1], 0, 0) > 0;
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// Register 2 uses bits 15..12 and 11 here and bits 1 and 0 for energy saving; the RGB
        /// wrapper uses bits 8..2 of the same register for open and short detection.
        /// </summary>
        public byte DarkBlockCouplingLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 15, 12);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 15, 12, value);
            }
        }
        public bool DarkBlockCouplingEn
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[2], 11, 11) > 0;
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 11, 11, (ushort)(value ? 1 : 0));
            }
        }
        public bool BestEnergySaving
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[2], 1, 1) > 0;
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 1, 1, (ushort)(value ? 1 : 0));
            }
        }
        public bool BlackScreenEnergySaving
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[2], 0, 0) > 0;
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        public bool DynamicEnergySaving
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[3], 11, 11) > 0;
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 11, 11, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// Register 3 layout: bits 15..12 pre-decoupling level, 11 dynamic energy saving, 5..0
        /// current gain.
        /// </summary>
        public byte LevelOfPreDecoupling
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 15, 12);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 15, 12, value);
            }
        }
        /// <summary>
        /// Six-bit field, so raw values range 0..63; the RGB gain step table maps steps to register
        /// values 6..63 in this field.
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 5, 0);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 5, 0, value);
            }
        }
        public byte IntensityOfDecoupling
        {
            //寄存器值0和1换算成[1,2]
            get
            {
                // Maps the two-bit raw field: raw 0 reads as 1, raw 1 and raw 2 both read as 2,
                // and raw 3 reads as 3; the default register 4 value 24 gives raw 3, read as 3.
                byte ret = (byte)UShortOperation.GetBitsValue(RegisterArray[4], 4, 3);
                if (ret == 0 || ret == 1)
                {
                    ret++;
                }
                return ret;
            }
            set
            {
                byte v = value;
                // Only 1 and 2 are shifted down: writing 1 stores raw 0, writing 2 stores raw 1,
                // and any other value, such as 3, is stored unchanged.
                if (value == 1 || value == 2)
                {
                    v--;
                }
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 4, 3, v);
            }
        }
        public byte LowAshHighBrushLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4],  2, 0);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 2, 0, value);
            }
        }


        /// <summary>
        /// Returns false, changing nothing, when the target is null or another type; otherwise it
        /// copies every property and then all registers, and always reports true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCX5721ExtendProperty))
            {
                return false;
            }

            ChipCX5721ExtendProperty chip = (ChipCX5721ExtendProperty)obj;

            chip.BrightBlockCouplingLevel = this.BrightBlockCouplingLevel;
            chip.BrightBlockCouplingEn = BrightBlockCouplingEn;
            chip.CompensationMode = CompensationMode;
            chip.CompensationLevel = CompensationLevel;
            chip.ShadowEliminationLevel = ShadowEliminationLevel;
            chip.ExtinctionEnhancementEn = ExtinctionEnhancementEn;
            chip.DarkBlockCouplingLevel = DarkBlockCouplingLevel;
            chip.BestEnergySaving = BestEnergySaving;
            chip.BlackScreenEnergySaving = BlackScreenEnergySaving;
            chip.DynamicEnergySaving = DynamicEnergySaving;
            chip.LevelOfPreDecoupling = LevelOfPreDecoupling;
            chip.DarkBlockCouplingEn = DarkBlockCouplingEn;
            chip.CurrentGain = CurrentGain;
            chip.IntensityOfDecoupling = IntensityOfDecoupling;
            chip.LowAshHighBrushLevel = LowAshHighBrushLevel;
            // This copy overwrites all five target registers, including register 0, so the target
            // ends up identical to the source register by register.
            Array.Copy(RegisterArray, chip.RegisterArray, RegisterArray.Length);

            bool ret = true;
            return ret;
        }

        /// <summary>
        /// The new instance starts with zeroed registers and receives this object's values through
        /// CopyTo; null is returned only if that copy fails.
        /// </summary>
        public override object Clone()
        {
            ChipCX5721ExtendProperty chip = new ChipCX5721ExtendProperty();
            if (CopyTo(chip))
            {
                return chip;
            }
            return null;
        }
    }
}
