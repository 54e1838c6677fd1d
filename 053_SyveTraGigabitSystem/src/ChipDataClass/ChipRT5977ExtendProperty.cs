/*
 * Stores one chip's settings as an array of 16-bit register words and exposes each setting as a
 * property that reads or writes a slice of one word. Every getter fetches a word by fixed index
 * and passes it, with two constant bit arguments, to UShortOperation.GetBitsValue. Every setter
 * passes the current word and the new value to SetBitsValue and stores the returned word back in
 * the same slot, so properties that share a word see one another's writes. Properties touch only
 * odd indices from 3 to 93, which is why the array needs at least 94 words. Clone makes a default
 * instance and fills it through CopyTo, which gives the copy its own array holding the same words.
 */
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Extends ChipBaseExtendPropey with RegisterArray, the only state this class adds; none of the
    /// named properties has a backing field of its own. In every property the first bit argument
    /// lies between 0 and 15 and the second is never larger than the first. All boolean properties
    /// pass two equal arguments, report any result above zero as true, and write 1 or 0. No
    /// property range-checks or clamps the value it is given: the value goes to SetBitsValue as
    /// received.
    /// </summary>
    [Serializable]
    public class ChipRT5977ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 94 is one more than the highest index any property uses (93, read by
        /// HighBrushUnitSettingFour to Seven), so an array of this length covers every property. It
        /// sizes the default array and is the length CopyTo pads a short source to.
        /// </summary>
        private static readonly int REG_LENGTH = 94;
        /// <summary>
        /// Each new instance starts with 94 zeroed words, so every byte property reads 0 and every
        /// flag reads false until something writes the array. The public setter accepts any array,
        /// and the properties index it with no length check. An array shorter than 94 words makes
        /// any property whose index lies past its end throw IndexOutOfRangeException, and a null
        /// array makes every property throw NullReferenceException. Only CopyTo pads a short array.
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];

        /// <summary>
        /// Clone calls this constructor, so a clone gets its ChipType from here and not from the
        /// source instance; CopyTo never assigns ChipType.
        /// </summary>
        public ChipRT5977ExtendProperty()
        {
            // The arguments are fixed for this class, so every instance and every clone reports
            // the same chip type.
            this.ChipType = new ChipType(359, false);
        }

        /// <summary>
        /// Builds a default instance with 94 zero words and the constructor's ChipType, then
        /// overwrites its words through CopyTo. The target is a fresh ChipRT5977ExtendProperty, so
        /// it passes CopyTo's null and type checks. CopyTo here assigns only RegisterArray on the
        /// destination, so no other state of the source is copied by this method.
        /// </summary>
        public override object Clone()
        {
            ChipRT5977ExtendProperty chipExtendPropery = new ChipRT5977ExtendProperty();
            // A false result from CopyTo becomes a null return, not an exception, so Clone's
            // contract allows callers to receive null.
            if (!this.CopyTo(chipExtendPropery))
            {
                return null;
            }
            return chipExtendPropery;
        }

        /// <summary>
        /// Copies this instance's register words into obj. It returns false and changes nothing
        /// when obj is null or is not a ChipRT5977ExtendProperty or a type derived from it.
        /// Otherwise it returns true after the copy. The call can also change the source: a source
        /// array shorter than 94 words is first replaced by a padded copy. Only RegisterArray is
        /// written on the destination.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipRT5977ExtendProperty))
            {
                return false;
            }
            // The is test above has already passed, so this as cast yields a non-null reference.
            ChipRT5977ExtendProperty chipExtendPropery = obj as ChipRT5977ExtendProperty;

            // This pads the source itself, not a copy. For example, a 60-word source array is
            // swapped for a new 94-word array whose words 0 to 59 are the old ones and whose words
            // 60 to 93 are zero. Any outside reference to the old array then no longer follows
            // this instance. Padding first makes the length given to the Array.Copy below 94 or
            // more, so the destination ends up long enough for every property.
            if (this.RegisterArray.Length < REG_LENGTH)
            {
                var regArray = this.RegisterArray;
                this.RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(regArray, this.RegisterArray, regArray.Length);
            }

            // The destination gets a fresh array, as long as the source's and never shorter than
            // 94 words, unless it already holds the very same array instance as the source. Two
            // instances that did not share an array before do not share one afterwards. A
            // destination array of another length is replaced, not reused.
            if (chipExtendPropery.RegisterArray == null || 
                chipExtendPropery.RegisterArray != this.RegisterArray)
            {
                chipExtendPropery.RegisterArray = new ushort[Math.Max(REG_LENGTH, this.RegisterArray.Length)];
            }

            if (this.RegisterArray != null)
            {
                // The length copied is the source's. After the padding above, the source has at
                // least 94 words, and the destination is at least as long as the source.
                Array.Copy(this.RegisterArray, chipExtendPropery.RegisterArray, this.RegisterArray.Length);
            }
            // Every call that passes the two type checks ends here with true.
            return true;
        }

        /// <summary>
        /// Word 3 holds two settings: this one with the pair (7, 2) and AdditionalDisplayTime with
        /// (14, 10). The getter casts the GetBitsValue result to byte. An unchecked cast keeps only
        /// the low 8 bits of a wider integer.
        /// </summary>
        public byte OpenTime
        {
            // The locals only name the two arguments. GetBitsValue receives the word by value, so
            // a getter never changes the array.
            get
            {
                ushort obj = RegisterArray[3];
                byte startBitIndex = 7;
                byte bitCount = 2;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            // The setter reads, modifies and writes: it fetches the current word, passes it with
            // the new value to SetBitsValue, and stores whatever comes back over all 16 bits of
            // word 3. AdditionalDisplayTime keeps its value afterwards only as far as SetBitsValue
            // carries the other bits of the word it was given.
            set
            {
                ushort obj = RegisterArray[3];
                byte startBitIndex = 7;
                byte bitCount = 2;
                RegisterArray[3] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Shares word 3 with OpenTime. The argument ranges 14 to 10 here and 7 to 2 there do not
        /// overlap numerically. Each setter rereads the word, so writes to the two properties can
        /// come in either order.
        /// </summary>
        public byte AdditionalDisplayTime
        {
            get
            {
                ushort obj = RegisterArray[3];
                byte startBitIndex = 14;
                byte bitCount = 10;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[3];
                byte startBitIndex = 14;
                byte bitCount = 10;
                RegisterArray[3] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// A flag on word 7 with the equal pair (14, 14). Word 7 also backs DynamicPowerSavingLevel
        /// (12, 11) and DynamicPowerSavingTime (4, 0), so all three setters rewrite the same word.
        /// </summary>
        public bool BlackScreenPowerSaving
        {
            get
            {
                ushort obj = RegisterArray[7];
                byte startBitIndex = 14;
                byte bitCount = 14;
                return UShortOperation.GetBitsValue(obj, startBitIndex, bitCount) > 0;
            }
            // (ushort)(value ? 1 : 0) makes false an explicit write of 0, so clearing the flag
            // changes the word; it is not skipped.
            set
            {
                ushort obj = RegisterArray[7];
                byte startBitIndex = 14;
                byte bitCount = 14;
                RegisterArray[7] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Reads word 7 with (12, 11), which lies between BlackScreenPowerSaving's (14, 14) and
        /// DynamicPowerSavingTime's (4, 0). The result is returned as a byte without further
        /// scaling.
        /// </summary>
        public byte DynamicPowerSavingLevel
        {
            get
            {
                ushort obj = RegisterArray[7];
                byte startBitIndex = 12;
                byte bitCount = 11;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[7];
                byte startBitIndex = 12;
                byte bitCount = 11;
                RegisterArray[7] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// The lowest slice of word 7, with (4, 0). A byte wider than the slice is passed to
        /// SetBitsValue as it is; this class neither masks nor rejects it.
        /// </summary>
        public byte DynamicPowerSavingTime
        {
            get
            {
                ushort obj = RegisterArray[7];
                byte startBitIndex = 4;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[7];
                byte startBitIndex = 4;
                byte bitCount = 0;
                RegisterArray[7] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// The only property on word 11, with (7, 0). Words 1, 5 and 9, and every even index, are
        /// read by no property, but CopyTo still carries them along with the rest of the array.
        /// </summary>
        public byte CompensationGrade
        {
            get
            {
                ushort obj = RegisterArray[11];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[11];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[11] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 13 holds four settings: this one (13, 12), OpenCircuitDetectionLevel (9, 8),
        /// PerformsOpenCircuitDetection (4, 4) and
        /// LEDBadSpotDetectionModeBetweenOpenAndShortCircuit (0, 0). Each setter rereads word 13
        /// before writing, so the four can be set in any order.
        /// </summary>
        public byte OpenCircuitDetectionCurrent
        {
            get
            {
                ushort obj = RegisterArray[13];
                byte startBitIndex = 13;
                byte bitCount = 12;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[13];
                byte startBitIndex = 13;
                byte bitCount = 12;
                RegisterArray[13] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (9, 8) on word 13, with the same read-modify-write pattern as
        /// OpenCircuitDetectionCurrent; only the argument pair differs.
        /// </summary>
        public byte OpenCircuitDetectionLevel
        {
            get
            {
                ushort obj = RegisterArray[13];
                byte startBitIndex = 9;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[13];
                byte startBitIndex = 9;
                byte bitCount = 8;
                RegisterArray[13] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// A flag stored through the equal pair (4, 4) of word 13. The getter treats any result
        /// above zero as true, not only exactly 1.
        /// </summary>
        public bool PerformsOpenCircuitDetection
        {
            get
            {
                ushort obj = RegisterArray[13];
                byte startBitIndex = 4;
                byte bitCount = 4;
                return UShortOperation.GetBitsValue(obj, startBitIndex, bitCount) > 0;
            }
            set
            {
                ushort obj = RegisterArray[13];
                byte startBitIndex = 4;
                byte bitCount = 4;
                RegisterArray[13] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// A flag at the equal pair (0, 0) of word 13. ShadowTimeOpen on word 21 and AdvancedMode
        /// on word 91 use the same pair.
        /// </summary>
        public bool LEDBadSpotDetectionModeBetweenOpenAndShortCircuit
        {
            get
            {
                ushort obj = RegisterArray[13];
                byte startBitIndex = 0;
                byte bitCount = 0;
                return UShortOperation.GetBitsValue(obj, startBitIndex, bitCount) > 0;
            }
            set
            {
                ushort obj = RegisterArray[13];
                byte startBitIndex = 0;
                byte bitCount = 0;
                RegisterArray[13] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// A flag on word 15 at (14, 14). Word 15 carries more properties than any other word:
        /// TurningVoltage (13, 12), CurrentSegmentation (9, 8) and CurrentGainR, CurrentGainG and
        /// CurrentGainB, each with (5, 0). That makes six setters that rewrite this one word.
        /// </summary>
        public bool CurrentHalved
        {
            get
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 14;
                byte bitCount = 14;
                return UShortOperation.GetBitsValue(obj, startBitIndex, bitCount) > 0;
            }
            set
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 14;
                byte bitCount = 14;
                RegisterArray[15] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Uses (13, 12) on word 15, directly below CurrentHalved's (14, 14). Setting it hands
        /// SetBitsValue a word that already holds CurrentHalved's current state.
        /// </summary>
        public byte TurningVoltage
        {
            get
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 13;
                byte bitCount = 12;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 13;
                byte bitCount = 12;
                RegisterArray[15] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }


        /// <summary>
        /// Uses (9, 8) on word 15. Nothing on this word uses arguments 7 or 6, so this pair and the
        /// (5, 0) pair of the CurrentGain properties are separated by a gap.
        /// </summary>
        public byte CurrentSegmentation
        {
            get
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 9;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 9;
                byte bitCount = 8;
                RegisterArray[15] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 17 holds UnitSettingOne (7, 4), Two (11, 8) and Three (15, 12). Word 19 holds Four
        /// (3, 0), Five (7, 4), Six (11, 8) and Seven (15, 12), so the pairs step by four. Words 91
        /// and 93 repeat the layout for HighBrushUnitSettingOne to Seven.
        /// </summary>
        public byte UnitSettingOne
        {
            get
            {
                ushort obj = RegisterArray[17];
                byte startBitIndex = 7;
                byte bitCount = 4;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[17];
                byte startBitIndex = 7;
                byte bitCount = 4;
                RegisterArray[17] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (11, 8) on word 17, between UnitSettingOne and UnitSettingThree.
        /// </summary>
        public byte UnitSettingTwo
        {
            get
            {
                ushort obj = RegisterArray[17];
                byte startBitIndex = 11;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[17];
                byte startBitIndex = 11;
                byte bitCount = 8;
                RegisterArray[17] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (15, 12), the top of word 17. No property on word 17 uses (3, 0); on word 91 that
        /// position has no property either, while AdvancedMode takes (0, 0).
        /// </summary>
        public byte UnitSettingThree
        {
            get
            {
                ushort obj = RegisterArray[17];
                byte startBitIndex = 15;
                byte bitCount = 12;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[17];
                byte startBitIndex = 15;
                byte bitCount = 12;
                RegisterArray[17] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (3, 0) on word 19, the low end of the word that continues the UnitSetting sequence
        /// from word 17.
        /// </summary>
        public byte UnitSettingFour
        {
            get
            {
                ushort obj = RegisterArray[19];
                byte startBitIndex = 3;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[19];
                byte startBitIndex = 3;
                byte bitCount = 0;
                RegisterArray[19] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 4) on word 19, the same pair UnitSettingOne uses on word 17.
        /// </summary>
        public byte UnitSettingFive
        {
            get
            {
                ushort obj = RegisterArray[19];
                byte startBitIndex = 7;
                byte bitCount = 4;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[19];
                byte startBitIndex = 7;
                byte bitCount = 4;
                RegisterArray[19] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (11, 8) on word 19, matching UnitSettingTwo's pair one word lower in the array.
        /// </summary>
        public byte UnitSettingSix
        {
            get
            {
                ushort obj = RegisterArray[19];
                byte startBitIndex = 11;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[19];
                byte startBitIndex = 11;
                byte bitCount = 8;
                RegisterArray[19] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (15, 12) on word 19, the top of the word, mirroring UnitSettingThree.
        /// </summary>
        public byte UnitSettingSeven
        {
            get
            {
                ushort obj = RegisterArray[19];
                byte startBitIndex = 15;
                byte bitCount = 12;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[19];
                byte startBitIndex = 15;
                byte bitCount = 12;
                RegisterArray[19] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 21 carries six properties: this one (10, 8), ShadowEliminationTime (7, 4),
        /// ShadowEhancedModeEn (3, 3), HighlightingAndShadingOfFirstLine (2, 2), ShadowEhancedMode
        /// (1, 1) and ShadowTimeOpen (0, 0). No property on this word uses an argument above 10.
        /// </summary>
        public byte EnergySavingShadowEliminationLevel
        {
            get
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 10;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 10;
                byte bitCount = 8;
                RegisterArray[21] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 4) on word 21. A write here rereads the word, so the flags below it are handed
        /// to SetBitsValue as they currently stand.
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 7;
                byte bitCount = 4;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 7;
                byte bitCount = 4;
                RegisterArray[21] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// A flag at the equal pair (3, 3) of word 21. Its byte counterpart is ShadowEhancedMode at
        /// (1, 1).
        /// </summary>
        public bool ShadowEhancedModeEn
        {
            get
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 3;
                byte bitCount = 3;
                return UShortOperation.GetBitsValue(obj, startBitIndex, bitCount) > 0;
            }
            set
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 3;
                byte bitCount = 3;
                RegisterArray[21] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// A flag at (2, 2) of word 21, with the same true-on-nonzero read and 1-or-0 write as the
        /// other flags.
        /// </summary>
        public bool HighlightingAndShadingOfFirstLine
        {
            get
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 2;
                byte bitCount = 2;
                return UShortOperation.GetBitsValue(obj, startBitIndex, bitCount) > 0;
            }
            set
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 2;
                byte bitCount = 2;
                RegisterArray[21] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Passes an equal pair (1, 1), like the flags around it, but returns the GetBitsValue
        /// result as a byte and hands its byte straight to SetBitsValue. A value above 1 is
        /// therefore not reduced to 1 here, as the boolean setters do.
        /// </summary>
        public byte ShadowEhancedMode
        {
            get
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 1;
                byte bitCount = 1;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 1;
                byte bitCount = 1;
                RegisterArray[21] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// A flag at (0, 0) of word 21, the lowest pair on the word.
        /// </summary>
        public bool ShadowTimeOpen
        {
            get
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 0;
                byte bitCount = 0;
                return UShortOperation.GetBitsValue(obj, startBitIndex, bitCount) > 0;
            }
            set
            {
                ushort obj = RegisterArray[21];
                byte startBitIndex = 0;
                byte bitCount = 0;
                RegisterArray[21] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Word 23 splits into four settings: D intensity (15, 14), D level (12, 8), L intensity
        /// (7, 6) and L level (4, 0). FirstLineLightOrDark uses these same four pairs on word 25.
        /// Predecoupled on word 27 and the numbered D and L properties use (13, 8) and (5, 0) for
        /// their level pairs instead.
        /// </summary>
        public byte GeneralDIntensityOfAblation
        {
            get
            {
                ushort obj = RegisterArray[23];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[23];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[23] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (12, 8) on word 23. The numbered D_Level properties use (13, 8), so this pair
        /// starts one lower.
        /// </summary>
        public byte GeneralDLevelOfAblation
        {
            get
            {
                ushort obj = RegisterArray[23];
                byte startBitIndex = 12;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[23];
                byte startBitIndex = 12;
                byte bitCount = 8;
                RegisterArray[23] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) on word 23, the same pair every L_Intensity property uses on its own word.
        /// </summary>
        public byte GeneralLIntensityOfAblation
        {
            get
            {
                ushort obj = RegisterArray[23];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[23];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[23] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (4, 0) on word 23. The numbered L_Level properties use (5, 0) instead.
        /// </summary>
        public byte GeneralLLevelOfAblation
        {
            get
            {
                ushort obj = RegisterArray[23];
                byte startBitIndex = 4;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[23];
                byte startBitIndex = 4;
                byte bitCount = 0;
                RegisterArray[23] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 25 uses exactly the four pairs of word 23; this property takes (15, 14).
        /// </summary>
        public byte FirstLineLightOrDark_D_Intensity
        {
            get
            {
                ushort obj = RegisterArray[25];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[25];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[25] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (12, 8) on word 25, like GeneralDLevelOfAblation on word 23.
        /// </summary>
        public byte FirstLineLightOrDark_D_Level
        {
            get
            {
                ushort obj = RegisterArray[25];
                byte startBitIndex = 12;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[25];
                byte startBitIndex = 12;
                byte bitCount = 8;
                RegisterArray[25] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) on word 25.
        /// </summary>
        public byte FirstLineLightOrDark_L_Intensity
        {
            get
            {
                ushort obj = RegisterArray[25];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[25];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[25] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (4, 0) on word 25, matching GeneralLLevelOfAblation.
        /// </summary>
        public byte FirstLineLightOrDark_L_Level
        {
            get
            {
                ushort obj = RegisterArray[25];
                byte startBitIndex = 4;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[25];
                byte startBitIndex = 4;
                byte bitCount = 0;
                RegisterArray[25] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 27 uses (15, 14), (13, 8), (7, 6) and (5, 0). Every numbered D and L word from 29
        /// to 59 repeats this layout.
        /// </summary>
        public byte Predecoupled_D_Intensity
        {
            get
            {
                ushort obj = RegisterArray[27];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[27];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[27] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 27; the numbered D_Level properties share this pair.
        /// </summary>
        public byte Predecoupled_D_Level
        {
            get
            {
                ushort obj = RegisterArray[27];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[27];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[27] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) on word 27.
        /// </summary>
        public byte Predecoupled_L_Intensity
        {
            get
            {
                ushort obj = RegisterArray[27];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[27];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[27] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) on word 27, the pair every numbered L_Level property uses.
        /// </summary>
        public byte Predecoupled_L_Level
        {
            get
            {
                ushort obj = RegisterArray[27];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[27];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[27] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// ZeroD is stored on word 59, not on word 27, which belongs to the Predecoupled
        /// properties. It shares word 59 with SixteenL_Intensity and SixteenL_Level, which take the
        /// lower pairs (7, 6) and (5, 0).
        /// </summary>
        public byte ZeroD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[59];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[59];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[59] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 59. Writing it rereads the word, so the SixteenL settings on the
        /// same word are passed along to SetBitsValue.
        /// </summary>
        public byte ZeroD_Level
        {
            get
            {
                ushort obj = RegisterArray[59];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[59];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[59] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// For n from 1 to 15, nD_Intensity and nD_Level sit on word 27 + 2n with pairs (15, 14)
        /// and (13, 8), and nL_Intensity and nL_Level share that word with (7, 6) and (5, 0). For
        /// example, n = 7 gives word 41, shared by SevenD_Intensity, SevenD_Level, SevenL_Intensity
        /// and SevenL_Level. SixteenL follows the same formula (27 + 32 = 59), which is why it
        /// shares word 59 with ZeroD.
        /// </summary>
        public byte OneD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[29];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[29];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[29] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 29, below OneD_Intensity and above OneL_Intensity.
        /// </summary>
        public byte OneD_Level
        {
            get
            {
                ushort obj = RegisterArray[29];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[29];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[29] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 31, from 27 + 2 × 2. TwoL_Intensity and TwoL_Level hold the lower pairs of the same
        /// word.
        /// </summary>
        public byte TwoD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[31];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[31];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[31] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 31.
        /// </summary>
        public byte TwoD_Level
        {
            get
            {
                ushort obj = RegisterArray[31];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[31];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[31] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 33, from 27 + 2 × 3, shared with ThreeD_Level and the two ThreeL properties.
        /// </summary>
        public byte ThreeD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[33];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[33];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[33] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 33.
        /// </summary>
        public byte ThreeD_Level
        {
            get
            {
                ushort obj = RegisterArray[33];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[33];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[33] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 35, from 27 + 2 × 4. FourL_Intensity and FourL_Level are on the same word.
        /// </summary>
        public byte FourD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[35];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[35];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[35] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 35.
        /// </summary>
        public byte FourD_Level
        {
            get
            {
                ushort obj = RegisterArray[35];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[35];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[35] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 37, from 27 + 2 × 5, shared with FiveD_Level and the two FiveL properties.
        /// </summary>
        public byte FiveD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[37];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[37];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[37] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 37.
        /// </summary>
        public byte FiveD_Level
        {
            get
            {
                ushort obj = RegisterArray[37];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[37];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[37] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 39, from 27 + 2 × 6.
        /// </summary>
        public byte SixD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[39];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[39];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[39] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 39; SixL_Intensity and SixL_Level use the lower pairs.
        /// </summary>
        public byte SixD_Level
        {
            get
            {
                ushort obj = RegisterArray[39];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[39];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[39] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 41, from 27 + 2 × 7, the worked example in the OneD_Intensity comment.
        /// </summary>
        public byte SevenD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[41];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[41];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[41] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 41.
        /// </summary>
        public byte SevenD_Level
        {
            get
            {
                ushort obj = RegisterArray[41];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[41];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[41] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 43, from 27 + 2 × 8, shared with EightD_Level and the two EightL properties.
        /// </summary>
        public byte EightD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[43];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[43];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[43] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 43.
        /// </summary>
        public byte EightD_Level
        {
            get
            {
                ushort obj = RegisterArray[43];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[43];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[43] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 45, from 27 + 2 × 9.
        /// </summary>
        public byte NineD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[45];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[45];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[45] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 45; NineL_Intensity and NineL_Level are on the same word.
        /// </summary>
        public byte NineD_Level
        {
            get
            {
                ushort obj = RegisterArray[45];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[45];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[45] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 47, from 27 + 2 × 10.
        /// </summary>
        public byte TenD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[47];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[47];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[47] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 47.
        /// </summary>
        public byte TenD_Level
        {
            get
            {
                ushort obj = RegisterArray[47];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[47];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[47] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 49, from 27 + 2 × 11, shared with the two ElevenL properties.
        /// </summary>
        public byte ElevenD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[49];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[49];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[49] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 49.
        /// </summary>
        public byte ElevenD_Level
        {
            get
            {
                ushort obj = RegisterArray[49];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[49];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[49] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 51, from 27 + 2 × 12.
        /// </summary>
        public byte TwelveD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[51];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[51];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[51] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 51; TwelveL_Intensity and TwelveL_Level use the lower pairs.
        /// </summary>
        public byte TwelveD_Level
        {
            get
            {
                ushort obj = RegisterArray[51];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[51];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[51] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 53, from 27 + 2 × 13.
        /// </summary>
        public byte ThirteenD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[53];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[53];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[53] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 53.
        /// </summary>
        public byte ThirteenD_Level
        {
            get
            {
                ushort obj = RegisterArray[53];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[53];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[53] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 55, from 27 + 2 × 14, shared with the two FourteenL properties.
        /// </summary>
        public byte FourteenD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[55];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[55];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[55] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 55.
        /// </summary>
        public byte FourteenD_Level
        {
            get
            {
                ushort obj = RegisterArray[55];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[55];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[55] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 57, from 27 + 2 × 15, the last word of the numbered D run. The next word, 59, holds
        /// ZeroD and SixteenL.
        /// </summary>
        public byte FifteenD_Intensity
        {
            get
            {
                ushort obj = RegisterArray[57];
                byte startBitIndex = 15;
                byte bitCount = 14;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[57];
                byte startBitIndex = 15;
                byte bitCount = 14;
                RegisterArray[57] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (13, 8) on word 57.
        /// </summary>
        public byte FifteenD_Level
        {
            get
            {
                ushort obj = RegisterArray[57];
                byte startBitIndex = 13;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[57];
                byte startBitIndex = 13;
                byte bitCount = 8;
                RegisterArray[57] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// The L half of word 29, below OneD_Intensity (15, 14) and OneD_Level (13, 8). A write
        /// here rereads word 29 first, so OneD settings made earlier reach SetBitsValue along with
        /// the new value.
        /// </summary>
        public byte OneL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[29];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[29];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[29] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 29, the lowest slice the numbered D and L properties use on their
        /// shared word.
        /// </summary>
        public byte OneL_Level
        {
            get
            {
                ushort obj = RegisterArray[29];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[29];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[29] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 31, which it shares with TwoD_Intensity and TwoD_Level.
        /// </summary>
        public byte TwoL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[31];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[31];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[31] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 31.
        /// </summary>
        public byte TwoL_Level
        {
            get
            {
                ushort obj = RegisterArray[31];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[31];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[31] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 33, shared with the ThreeD properties.
        /// </summary>
        public byte ThreeL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[33];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[33];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[33] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 33.
        /// </summary>
        public byte ThreeL_Level
        {
            get
            {
                ushort obj = RegisterArray[33];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[33];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[33] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 35, shared with the FourD properties.
        /// </summary>
        public byte FourL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[35];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[35];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[35] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 35.
        /// </summary>
        public byte FourL_Level
        {
            get
            {
                ushort obj = RegisterArray[35];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[35];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[35] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 37, shared with the FiveD properties.
        /// </summary>
        public byte FiveL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[37];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[37];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[37] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 37.
        /// </summary>
        public byte FiveL_Level
        {
            get
            {
                ushort obj = RegisterArray[37];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[37];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[37] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 39, shared with the SixD properties.
        /// </summary>
        public byte SixL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[39];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[39];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[39] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 39.
        /// </summary>
        public byte SixL_Level
        {
            get
            {
                ushort obj = RegisterArray[39];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[39];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[39] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 41, shared with the SevenD properties.
        /// </summary>
        public byte SevenL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[41];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[41];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[41] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 41.
        /// </summary>
        public byte SevenL_Level
        {
            get
            {
                ushort obj = RegisterArray[41];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[41];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[41] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 43, shared with the EightD properties.
        /// </summary>
        public byte EightL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[43];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[43];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[43] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 43.
        /// </summary>
        public byte EightL_Level
        {
            get
            {
                ushort obj = RegisterArray[43];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[43];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[43] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 45, shared with the NineD properties.
        /// </summary>
        public byte NineL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[45];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[45];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[45] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 45.
        /// </summary>
        public byte NineL_Level
        {
            get
            {
                ushort obj = RegisterArray[45];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[45];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[45] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 47, shared with the TenD properties.
        /// </summary>
        public byte TenL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[47];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[47];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[47] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 47.
        /// </summary>
        public byte TenL_Level
        {
            get
            {
                ushort obj = RegisterArray[47];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[47];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[47] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 49, shared with the ElevenD properties.
        /// </summary>
        public byte ElevenL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[49];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[49];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[49] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 49.
        /// </summary>
        public byte ElevenL_Level
        {
            get
            {
                ushort obj = RegisterArray[49];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[49];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[49] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 51, shared with the TwelveD properties.
        /// </summary>
        public byte TwelveL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[51];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[51];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[51] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 51.
        /// </summary>
        public byte TwelveL_Level
        {
            get
            {
                ushort obj = RegisterArray[51];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[51];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[51] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 53, shared with the ThirteenD properties.
        /// </summary>
        public byte ThirteenL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[53];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[53];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[53] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 53.
        /// </summary>
        public byte ThirteenL_Level
        {
            get
            {
                ushort obj = RegisterArray[53];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[53];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[53] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 55, shared with the FourteenD properties.
        /// </summary>
        public byte FourteenL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[55];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[55];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[55] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 55.
        /// </summary>
        public byte FourteenL_Level
        {
            get
            {
                ushort obj = RegisterArray[55];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[55];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[55] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 6) of word 57, shared with the FifteenD properties.
        /// </summary>
        public byte FifteenL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[57];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[57];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[57] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 57.
        /// </summary>
        public byte FifteenL_Level
        {
            get
            {
                ushort obj = RegisterArray[57];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[57];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[57] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 59 follows the 27 + 2n formula for n = 16. Its upper pairs belong to
        /// ZeroD_Intensity and ZeroD_Level, not to a SixteenD property.
        /// </summary>
        public byte SixteenL_Intensity
        {
            get
            {
                ushort obj = RegisterArray[59];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[59];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[59] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 59, the last numbered L setting.
        /// </summary>
        public byte SixteenL_Level
        {
            get
            {
                ushort obj = RegisterArray[59];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[59];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[59] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// The DL_T properties pack two to a word starting at word 61. nDL_T lives on word 61 + n
        /// with (7, 0) for even n, and on word 61 + (n - 1) with (15, 8) for odd n. For example, n
        /// = 11 gives word 71 with (15, 8), and n = 16 gives word 77 with (7, 0); word 77 is the
        /// only DL_T word with a single property.
        /// </summary>
        public byte ZeroDL_T
        {
            get
            {
                ushort obj = RegisterArray[61];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[61];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[61] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// The upper half of word 61, (15, 8), paired with ZeroDL_T's (7, 0) on the same word.
        /// </summary>
        public byte OneDL_T
        {
            get
            {
                ushort obj = RegisterArray[61];
                byte startBitIndex = 15;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[61];
                byte startBitIndex = 15;
                byte bitCount = 8;
                RegisterArray[61] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 63, with (7, 0), since n = 2 is even.
        /// </summary>
        public byte TwoDL_T
        {
            get
            {
                ushort obj = RegisterArray[63];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[63];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[63] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 63, with (15, 8), since n = 3 is odd and 61 + (3 - 1) = 63.
        /// </summary>
        public byte ThreeDL_T
        {
            get
            {
                ushort obj = RegisterArray[63];
                byte startBitIndex = 15;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[63];
                byte startBitIndex = 15;
                byte bitCount = 8;
                RegisterArray[63] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 65, with (7, 0).
        /// </summary>
        public byte FourDL_T
        {
            get
            {
                ushort obj = RegisterArray[65];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[65];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[65] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 65, with (15, 8).
        /// </summary>
        public byte FiveDL_T
        {
            get
            {
                ushort obj = RegisterArray[65];
                byte startBitIndex = 15;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[65];
                byte startBitIndex = 15;
                byte bitCount = 8;
                RegisterArray[65] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 67, with (7, 0).
        /// </summary>
        public byte SixDL_T
        {
            get
            {
                ushort obj = RegisterArray[67];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[67];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[67] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 67, with (15, 8).
        /// </summary>
        public byte SevenDL_T
        {
            get
            {
                ushort obj = RegisterArray[67];
                byte startBitIndex = 15;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[67];
                byte startBitIndex = 15;
                byte bitCount = 8;
                RegisterArray[67] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 69, with (7, 0).
        /// </summary>
        public byte EightDL_T
        {
            get
            {
                ushort obj = RegisterArray[69];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[69];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[69] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 69, with (15, 8).
        /// </summary>
        public byte NineDL_T
        {
            get
            {
                ushort obj = RegisterArray[69];
                byte startBitIndex = 15;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[69];
                byte startBitIndex = 15;
                byte bitCount = 8;
                RegisterArray[69] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 71, with (7, 0).
        /// </summary>
        public byte TenDL_T
        {
            get
            {
                ushort obj = RegisterArray[71];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[71];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[71] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 71, with (15, 8), as in the worked example at ZeroDL_T.
        /// </summary>
        public byte ElevenDL_T
        {
            get
            {
                ushort obj = RegisterArray[71];
                byte startBitIndex = 15;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[71];
                byte startBitIndex = 15;
                byte bitCount = 8;
                RegisterArray[71] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 73, with (7, 0).
        /// </summary>
        public byte TwelveDL_T
        {
            get
            {
                ushort obj = RegisterArray[73];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[73];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[73] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 73, with (15, 8).
        /// </summary>
        public byte ThirteenDL_T
        {
            get
            {
                ushort obj = RegisterArray[73];
                byte startBitIndex = 15;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[73];
                byte startBitIndex = 15;
                byte bitCount = 8;
                RegisterArray[73] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 75, with (7, 0).
        /// </summary>
        public byte FourteenDL_T
        {
            get
            {
                ushort obj = RegisterArray[75];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[75];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[75] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 75, with (15, 8).
        /// </summary>
        public byte FifteenDL_T
        {
            get
            {
                ushort obj = RegisterArray[75];
                byte startBitIndex = 15;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[75];
                byte startBitIndex = 15;
                byte bitCount = 8;
                RegisterArray[75] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 77, with (7, 0). No property uses the upper pairs of word 77.
        /// </summary>
        public byte SixteenDL_T
        {
            get
            {
                ushort obj = RegisterArray[77];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[77];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[77] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 79, with (7, 6). D_Level takes (5, 0) of the same word, and no property uses an
        /// argument above 7 on word 79.
        /// </summary>
        public byte D_Intensity
        {
            get
            {
                ushort obj = RegisterArray[79];
                byte startBitIndex = 7;
                byte bitCount = 6;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[79];
                byte startBitIndex = 7;
                byte bitCount = 6;
                RegisterArray[79] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (5, 0) of word 79, the same pair the numbered L_Level properties use.
        /// </summary>
        public byte D_Level
        {
            get
            {
                ushort obj = RegisterArray[79];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[79];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[79] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// The only property typed ushort, and the only one whose two arguments are more than 7
        /// apart: (11, 0) on word 81, which no other property uses. The getter calls GetBitsValue
        /// as an extension method on the word and returns the result without a byte cast, and the
        /// setter passes the full ushort to SetBitsValue.
        /// </summary>
        public ushort LowAshSetpoint
        {
            get
            {
                ushort obj = RegisterArray[81];
                byte startBitIndex = 11;
                byte bitCount = 0;
                return obj.GetBitsValue(startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[81];
                byte startBitIndex = 11;
                byte bitCount = 0;
                RegisterArray[81] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Words 83, 85 and 89 each pair a (14, 8) setting with a lower one: HighAshSetpoint (4, 0)
        /// on word 83, MiddleGreyBiasAdjustment (6, 0) on word 85 and
        /// HighBrushCompensationForDusting (7, 0) on word 89.
        /// </summary>
        public byte LowGreyBiasAdjustment
        {
            get
            {
                ushort obj = RegisterArray[83];
                byte startBitIndex = 14;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[83];
                byte startBitIndex = 14;
                byte bitCount = 8;
                RegisterArray[83] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Typed byte, unlike LowAshSetpoint, and uses (4, 0) of word 83, below
        /// LowGreyBiasAdjustment's (14, 8).
        /// </summary>
        public byte HighAshSetpoint
        {
            get
            {
                ushort obj = RegisterArray[83];
                byte startBitIndex = 4;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[83];
                byte startBitIndex = 4;
                byte bitCount = 0;
                RegisterArray[83] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (14, 8) on word 85, the same pair LowGreyBiasAdjustment uses on word 83.
        /// </summary>
        public byte HighGreyBiasAdjustment
        {
            get
            {
                ushort obj = RegisterArray[85];
                byte startBitIndex = 14;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[85];
                byte startBitIndex = 14;
                byte bitCount = 8;
                RegisterArray[85] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (6, 0) on word 85.
        /// </summary>
        public byte MiddleGreyBiasAdjustment
        {
            get
            {
                ushort obj = RegisterArray[85];
                byte startBitIndex = 6;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[85];
                byte startBitIndex = 6;
                byte bitCount = 0;
                RegisterArray[85] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 87 holds this property at (11, 8) and GreyingHighBrush at (1, 0). No property uses
        /// the arguments between them.
        /// </summary>
        public byte HighBrushUnit
        {
            get
            {
                ushort obj = RegisterArray[87];
                byte startBitIndex = 11;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[87];
                byte startBitIndex = 11;
                byte bitCount = 8;
                RegisterArray[87] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (1, 0) on word 87. Since the getter casts to byte, the result is whatever
        /// GetBitsValue returns for that pair.
        /// </summary>
        public byte GreyingHighBrush
        {
            get
            {
                ushort obj = RegisterArray[87];
                byte startBitIndex = 1;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[87];
                byte startBitIndex = 1;
                byte bitCount = 0;
                RegisterArray[87] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (14, 8) on word 89, shared with HighBrushCompensationForDusting.
        /// </summary>
        public byte OffColourAdjustment
        {
            get
            {
                ushort obj = RegisterArray[89];
                byte startBitIndex = 14;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[89];
                byte startBitIndex = 14;
                byte bitCount = 8;
                RegisterArray[89] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 0) on word 89.
        /// </summary>
        public byte HighBrushCompensationForDusting
        {
            get
            {
                ushort obj = RegisterArray[89];
                byte startBitIndex = 7;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[89];
                byte startBitIndex = 7;
                byte bitCount = 0;
                RegisterArray[89] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// A flag at (0, 0) of word 91, the word that also holds HighBrushUnitSettingOne to Three.
        /// Toggling it rewrites the whole word through SetBitsValue, like every other setter here.
        /// </summary>
        public bool AdvancedMode
        {
            get
            {
                ushort obj = RegisterArray[91];
                byte startBitIndex = 0;
                byte bitCount = 0;
                return UShortOperation.GetBitsValue(obj, startBitIndex, bitCount) > 0;
            }
            set
            {
                ushort obj = RegisterArray[91];
                byte startBitIndex = 0;
                byte bitCount = 0;
                RegisterArray[91] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Uses the pairs of UnitSettingOne to Three, moved to word 91. HighBrushUnitSettingFour to
        /// Seven mirror UnitSettingFour to Seven on word 93.
        /// </summary>
        public byte HighBrushUnitSettingOne
        {
            get
            {
                ushort obj = RegisterArray[91];
                byte startBitIndex = 7;
                byte bitCount = 4;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[91];
                byte startBitIndex = 7;
                byte bitCount = 4;
                RegisterArray[91] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (11, 8) on word 91.
        /// </summary>
        public byte HighBrushUnitSettingTwo
        {
            get
            {
                ushort obj = RegisterArray[91];
                byte startBitIndex = 11;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[91];
                byte startBitIndex = 11;
                byte bitCount = 8;
                RegisterArray[91] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (15, 12) on word 91, the top of the word.
        /// </summary>
        public byte HighBrushUnitSettingThree
        {
            get
            {
                ushort obj = RegisterArray[91];
                byte startBitIndex = 15;
                byte bitCount = 12;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[91];
                byte startBitIndex = 15;
                byte bitCount = 12;
                RegisterArray[91] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 93 is the last slot of a 94-word array, so this group is what sets REG_LENGTH's
        /// minimum. This property uses (3, 0).
        /// </summary>
        public byte HighBrushUnitSettingFour
        {
            get
            {
                ushort obj = RegisterArray[93];
                byte startBitIndex = 3;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[93];
                byte startBitIndex = 3;
                byte bitCount = 0;
                RegisterArray[93] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (7, 4) on word 93.
        /// </summary>
        public byte HighBrushUnitSettingFive
        {
            get
            {
                ushort obj = RegisterArray[93];
                byte startBitIndex = 7;
                byte bitCount = 4;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[93];
                byte startBitIndex = 7;
                byte bitCount = 4;
                RegisterArray[93] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (11, 8) on word 93.
        /// </summary>
        public byte HighBrushUnitSettingSix
        {
            get
            {
                ushort obj = RegisterArray[93];
                byte startBitIndex = 11;
                byte bitCount = 8;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[93];
                byte startBitIndex = 11;
                byte bitCount = 8;
                RegisterArray[93] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses (15, 12) on word 93, the highest index and pair any property in the class reaches.
        /// </summary>
        public byte HighBrushUnitSettingSeven
        {
            get
            {
                ushort obj = RegisterArray[93];
                byte startBitIndex = 15;
                byte bitCount = 12;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[93];
                byte startBitIndex = 15;
                byte bitCount = 12;
                RegisterArray[93] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Reads (5, 0) of word 15, the low end of the word whose upper pairs belong to
        /// CurrentHalved, TurningVoltage and CurrentSegmentation.
        /// </summary>
        public byte CurrentGainR
        {
            get
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[15] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Uses word 15 with (5, 0), the same read-modify-write pattern as the other properties on
        /// that word.
        /// </summary>
        public byte CurrentGainG
        {
            get
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[15] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }

        /// <summary>
        /// Word 15, pair (5, 0). Like every byte property, it passes its value to SetBitsValue with
        /// no range check.
        /// </summary>
        public byte CurrentGainB
        {
            get
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 5;
                byte bitCount = 0;
                return (byte)UShortOperation.GetBitsValue(obj, startBitIndex, bitCount);
            }
            set
            {
                ushort obj = RegisterArray[15];
                byte startBitIndex = 5;
                byte bitCount = 0;
                RegisterArray[15] = UShortOperation.SetBitsValue(obj, startBitIndex, bitCount, value);
            }
        }
    }
}
