/*
 * Holds the six 16-bit configuration registers of an MY9758 driver chip and exposes each named
 * field as a byte property over part of one register word. Every getter passes two bit positions,
 * larger first, to GetBitsValue on RegisterArray[n] and casts the result to byte. Every setter
 * passes the same positions and the new value to SetBitsValue and stores the returned word back
 * into the same element. CopyTo gives a target its own copy of the register words, and Clone
 * builds a new instance and fills it through CopyTo.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace ChipMY9758.MY9758
{
    public class ChipMY9758ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of register words. The constructor and CopyTo both size RegisterArray with it,
        /// and the accessors only index elements 0 through 5.
        /// </summary>
        public static readonly int REG_LENGTH = 6;
        /// <summary>
        /// The accessors index this array directly with no null or length check, so any array
        /// assigned here needs at least REG_LENGTH elements.
        /// </summary>
        public ushort[] RegisterArray { get; set; }


        /// <summary>
        /// Sets the base ChipType so code holding a ChipBaseExtendPropey can recognise an MY9758
        /// register set. All six words start at zero.
        /// </summary>
        public ChipMY9758ExtendProperty()
        {
            ChipType = ChipType.MY9758;
            RegisterArray = new ushort[REG_LENGTH];
        }

        public override bool CopyTo(object obj)
        {
            // Null, and any object that fails the is check, return false without touching obj.
            // Derived types pass the check.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMY9758ExtendProperty))
            {
                return false;
            }
            ChipMY9758ExtendProperty temp = (ChipMY9758ExtendProperty)obj;
            // When this instance has no array, the target keeps the array it already had, and the
            // call still returns true.
            if (this.RegisterArray != null)
            {
                // A fresh array is allocated instead of sharing the reference, so later setter
                // writes on either object don't reach the other. A source shorter than REG_LENGTH
                // leaves the remaining target words zero.
                temp.RegisterArray = new ushort[ChipMY9758ExtendProperty.REG_LENGTH];
                Array.Copy(this.RegisterArray, temp.RegisterArray, this.RegisterArray.Length);
            }
            return true;
        }

        public override object Clone()
        {
            ChipMY9758ExtendProperty temp = new ChipMY9758ExtendProperty();
            // Null is returned only when CopyTo reports failure. With the CopyTo shown, a fresh
            // instance of this type passes both of its checks.
            if (CopyTo(temp))
            {
                return temp;
            }
            return null;
        }

        //Register0
        public byte DCLKMode
        {
            // Positions 7 to 0 of register 0 are also read by LowAshUniformity (7..6),
            // NonIntegerGrayScale (5), GrayScaleUpgrade (4), UplinkMode (3) and GCKDoubFrequency
            // (0). Writing DCLKMode therefore changes what those properties read, and writing any
            // of them changes DCLKMode.
            get { return (byte)RegisterArray[0].GetBitsValue(7, 0); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(7, 0, value); }

        }

        public byte ScanNumber
        {
            // Positions 14 to 10 lie inside the 15..8 range that ScanningSequence reads and
            // writes, so the two properties share those positions of register 0.
            get { return (byte)RegisterArray[0].GetBitsValue(14, 10); }
            // The setter takes a full byte even for a five-position field. How value bits beyond
            // the field width are handled is decided by SetBitsValue.
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(14, 10, value); }
        }

        public byte RefreshRate
        {
            // Positions 9 and 8 also lie inside ScanningSequence's 15..8 range.
            get { return (byte)RegisterArray[0].GetBitsValue(9, 8); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(9, 8, value); }
        }

        public byte ScanningSequence
        {
            // Covers the same register 0 positions as ScanNumber and RefreshRate together, plus
            // position 15, so setting it overwrites both of them.
            get { return (byte)RegisterArray[0].GetBitsValue(15, 8); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(15, 8, value); }
        }


        public byte LowAshUniformity
        {
            get { return (byte)RegisterArray[0].GetBitsValue(7, 6); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(7, 6, value); }
        }

        public byte NonIntegerGrayScale
        {
            get { return (byte)RegisterArray[0].GetBitsValue(5, 5); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(5, 5, value); }
        }

        public byte GrayScaleUpgrade
        {
            get { return (byte)RegisterArray[0].GetBitsValue(4, 4); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(4, 4, value); }
        }

        /// <summary>
        /// 
        ///0 半双工(default) 1 全双工
        /// </summary>
        public byte UplinkMode
        {
            get { return (byte)RegisterArray[0].GetBitsValue(3, 3); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(3, 3, value); }
        }

        public byte GCKDoubFrequency
        {
            get { return (byte)RegisterArray[0].GetBitsValue(0, 0); }
            // Positions 2 and 1 of register 0 have no property of their own and change only
            // through DCLKMode.
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(0, 0, value); }
        }


        //Register1
        public byte UpVanishingShadow
        {
            // Register 1 is split into five adjacent ranges, 15..12, 11..8, 7..4, 3..2 and 1..0,
            // so these properties share no positions.
            get { return (byte)RegisterArray[1].GetBitsValue(15, 12); }
            set { RegisterArray[1] = RegisterArray[1].SetBitsValue(15, 12, value); }
        }
        public byte VanishingShadowTime
        {
            get { return (byte)RegisterArray[1].GetBitsValue(11, 8); }
            set { RegisterArray[1] = RegisterArray[1].SetBitsValue(11, 8, value); }
        }
        public byte CompensateTime
        {
            get { return (byte)RegisterArray[1].GetBitsValue(7, 4); }
            set { RegisterArray[1] = RegisterArray[1].SetBitsValue(7, 4, value); }
        }
        public byte CrossEliminate
        {
            get { return (byte)RegisterArray[1].GetBitsValue(3, 2); }
            set { RegisterArray[1] = RegisterArray[1].SetBitsValue(3, 2, value); }
        }
        public byte DetectionPosition
        {
            get { return (byte)RegisterArray[1].GetBitsValue(1, 0); }
            set { RegisterArray[1] = RegisterArray[1].SetBitsValue(1, 0, value); }
        }

        //Register2
        public byte BlackEnergySaving
        {
            // In register 2 the properties cover positions 13 down to 0. Positions 15 and 14 are
            // read or written by none of them.
            get { return (byte)RegisterArray[2].GetBitsValue(13, 13); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(13, 13, value); }
        }
        public byte DynamicEnergySaving
        {
            get { return (byte)RegisterArray[2].GetBitsValue(12, 12); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(12, 12, value); }
        }
        public byte CurrentSetting_1
        {
            get { return (byte)RegisterArray[2].GetBitsValue(11, 10); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(11, 10, value); }
        }
        public byte CurrentSetting_2
        {
            get { return (byte)RegisterArray[2].GetBitsValue(9, 8); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(9, 8, value); }
        }
        public byte FineTuning_3
        {
            get { return (byte)RegisterArray[2].GetBitsValue(7, 6); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(7, 6, value); }
        }
        public byte CurrentGain
        {
            get { return (byte)RegisterArray[2].GetBitsValue(5, 0); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(5, 0, value); }
        }

        //Register3
        public byte CurrentSetting_3
        {
            // Register 3 fields cover positions 13 down to 0 with no shared positions. Positions
            // 15 and 14 are left to direct RegisterArray access.
            get { return (byte)RegisterArray[3].GetBitsValue(13, 12); }
            set { RegisterArray[3] = RegisterArray[3].SetBitsValue(13, 12, value); }
        }
        public byte ConductionMode
        {
            get { return (byte)RegisterArray[3].GetBitsValue(11, 11); }
            set { RegisterArray[3] = RegisterArray[3].SetBitsValue(11, 11, value); }
        }

        public byte Compensation_crude
        {
            get { return (byte)RegisterArray[3].GetBitsValue(10, 8); }
            set { RegisterArray[3] = RegisterArray[3].SetBitsValue(10, 8, value); }
        }
        public byte TimeSharing
        {
            get { return (byte)RegisterArray[3].GetBitsValue(7, 0); }
            set { RegisterArray[3] = RegisterArray[3].SetBitsValue(7, 0, value); }
        }

        //Register 4
        public byte FirstCompensate
        {
            // Register 4 fields, 13..8, 7..4, 3 and 2..0, share no positions, and 15..14 are not
            // mapped.
            get { return (byte)RegisterArray[4].GetBitsValue(13, 8); }
            set { RegisterArray[4] = RegisterArray[4].SetBitsValue(13, 8, value); }
        }

        public byte CouplingOptimization
        {
            get { return (byte)RegisterArray[4].GetBitsValue(7, 4); }
            set { RegisterArray[4] = RegisterArray[4].SetBitsValue(7, 4, value); }
        }

        public byte SquareGhost
        {
            get { return (byte)RegisterArray[4].GetBitsValue(3, 3); }
            set { RegisterArray[4] = RegisterArray[4].SetBitsValue(3, 3, value); }
        }
        public byte DownVanishingShadow
        {
            get { return (byte)RegisterArray[4].GetBitsValue(2, 0); }
            set { RegisterArray[4] = RegisterArray[4].SetBitsValue(2, 0, value); }
        }

        /// <summary>
        /// Register5
        /// </summary>
        public byte CompensationMode
        {
            // Register 5 fields cover positions 13 down to 0 without sharing any, and positions 15
            // and 14 are not mapped.
            get { return (byte)RegisterArray[5].GetBitsValue(13, 13); }
            set { RegisterArray[5] = RegisterArray[5].SetBitsValue(13, 13, value); }
        }

        public byte CouplingStrengthen
        {
            get { return (byte)RegisterArray[5].GetBitsValue(12, 12); }
            set { RegisterArray[5] = RegisterArray[5].SetBitsValue(12, 12, value); }
        }


        public byte FineTuning_2
        {
            get { return (byte)RegisterArray[5].GetBitsValue(11, 8); }
            set { RegisterArray[5] = RegisterArray[5].SetBitsValue(11, 8, value); }
        }

        public byte CompensationCapacity
        {
            get { return (byte)RegisterArray[5].GetBitsValue(7, 6); }
            set { RegisterArray[5] = RegisterArray[5].SetBitsValue(7, 6, value); }
        }

        public byte FineTuning_1
        {
            get { return (byte)RegisterArray[5].GetBitsValue(5, 4); }
            set { RegisterArray[5] = RegisterArray[5].SetBitsValue(5, 4, value); }
        }

        public byte Compensation_fine
        {
            get { return (byte)RegisterArray[5].GetBitsValue(3, 0); }
            set { RegisterArray[5] = RegisterArray[5].SetBitsValue(3, 0, value); }
        }


        /// <summary>
        /// 交替消除， 此值为“0”时, none；此值不为“0”时, L1000
        /// </summary>
        public bool CrossEliminateBool
        {
            get
            {
                // Any nonzero CrossEliminate value gives true. There is no setter, so this changes
                // only through CrossEliminate.
                if (this.CrossEliminate == 0) return false;
                return true;
            }
        }
    }
}
