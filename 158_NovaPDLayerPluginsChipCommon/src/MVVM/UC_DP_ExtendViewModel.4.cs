/*
 * Exposes chip register settings as bindable properties and turns each assignment into bit-field
 * writes on numbered registers. A write goes either through UpdateAdvanceUIValue or out through
 * the UCPropertyNotify event as a batch of UCPropertyNotifyModel entries. Most setters return
 * early on an unchanged value, store the backing field, write the register bits and then raise
 * PropertyChanged. The gray levels and MaxGrayLevel are instead rebuilt from the R, G or B columns
 * of RegisterList. Several registers hold bits for more than one property: register 10 bits 2 to
 * 5, register 21 bits 2 and 3, register 22 bits 4 to 7 and register 24 bits 3 to 5.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using System.Collections.ObjectModel;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class UC_DP_ExtendViewModel : ViewModelBase, IUCPropertyNotify, IChipCurrentGain
    {
        #region chip-9882 共用

        /// <summary>
        /// Writes 1 or 0 into bit 0 of register 8 for the TypeB channel only. An unchanged value
        /// returns before any register write or notification.
        /// </summary>
        public bool LowGrayDisplayEnhanceB
        {
            get
            {
                return _lowGrayDisplayEnhanceB;
            }
            set
            {
                if (value == _lowGrayDisplayEnhanceB)
                {
                    return;
                }
                _lowGrayDisplayEnhanceB = value;
                UpdateAdvanceUIValue(8, RGBType.TypeB, 0, 0, (byte)(value ? 1 : 0));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The red gray level is a 9-bit value spread over four registers. Bits 0 to 5 go to
        /// register 17 bits 5 to 0, bit 6 to register 20 bit 3, bit 7 to register 21 bit 2 and bit
        /// 8 to register 22 bit 4. This setter has no equality check, so every assignment re-splits
        /// the value and raises PropertyChanged.
        /// </summary>
        public int GrayLevelR
        {
            get
            {
                return _grayLevelR;
            }
            set
            {
                _grayLevelR = value;
                // The four pieces below are split from the clamped value, taken before the piece
                // setters rebuild the backing field from the registers.
                if (_grayLevelR > this.MaxGrayLevel)
                {
                    // MaxGrayLevel recomputes its result from registers 2, 18 and 22 on every
                    // read, so the ceiling follows the current register contents rather than a
                    // stored limit.
                    _grayLevelR = this.MaxGrayLevel;
                }
                value = _grayLevelR;
                // For a clamped value of 100: R1 = 100 & 0x3F = 36, R2 = 100 >> 6 = 1, R3 = 0 and
                // R4 = 0. The piece setters then rebuild 36 + 1 × 64 = 100. Only R1 is masked
                // here; the other pieces are plain shifts, and the rebuild reads a single bit back
                // from each of registers 20, 21 and 22.
                GrayLevelR1 = (byte)(value & 0x3F);
                GrayLevelR2 = (byte)(value >> 6);
                GrayLevelR3 = (byte)(value >> 7);
                GrayLevelR4 = (byte)(value >> 8);

                // Each piece setter that changed has already raised "GrayLevelR". This final raise
                // reports the field as it stands after all four pieces have run.
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Each piece setter writes its own register bits and then rebuilds _grayLevelR from all
        /// four registers, not from the four piece fields. The composite therefore shows what
        /// RegisterList holds. The field is assigned directly, so the clamp in the composite setter
        /// does not run again.
        /// </summary>
        public int GrayLevelR1
        {
            get => _grayLevelR1;
            set
            {
                // A piece equal to its previous split is neither rewritten nor used to rebuild the
                // composite. When only the low bits change, only this setter runs.
                if (_grayLevelR1 == value)
                    return;

                _grayLevelR1 = value;
                UpdateAdvanceUIValue(17, RGBType.TypeA, 5, 0, (_grayLevelR1));

                // The weights 64, 128 and 256 place the single bits read from registers 20, 21 and
                // 22 at bit positions 6, 7 and 8 above the six low bits from register 17. For
                // example, 36 in register 17 and 1 in register 20 bit 3 give 100.
                this._grayLevelR = (int)(UIntOperation.GetBitsValue(RegisterList[17].R, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].R, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].R, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].R, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelR");
            }
        }
        /// <summary>
        /// Carries bit 6 of the red gray level into register 20 bit 3, then rebuilds the composite
        /// the same way as GrayLevelR1.
        /// </summary>
        public int GrayLevelR2
        {
            get => _grayLevelR2;
            set
            {
                if (_grayLevelR2 == value)
                    return;

                _grayLevelR2 = value;
                UpdateAdvanceUIValue(20, RGBType.TypeA, 3, 3, (_grayLevelR2));

                this._grayLevelR = (int)(UIntOperation.GetBitsValue(RegisterList[17].R, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].R, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].R, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].R, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelR");
            }
        }
        /// <summary>
        /// Carries bit 7 into register 21 bit 2. Bit 3 of the same register is the
        /// color-temperature enable written by ColorTemperatureEnable.
        /// </summary>
        public int GrayLevelR3
        {
            get => _grayLevelR3;
            set
            {
                if (_grayLevelR3 == value)
                    return;

                _grayLevelR3 = value;
                UpdateAdvanceUIValue(21, RGBType.TypeA, 2, 2, (_grayLevelR3));

                this._grayLevelR = (int)(UIntOperation.GetBitsValue(RegisterList[17].R, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].R, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].R, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].R, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelR");
            }
        }
        /// <summary>
        /// Carries bit 8 into register 22 bit 4. The bits just above it, 7 to 5 of register 22,
        /// feed MaxGrayLevel.
        /// </summary>
        public int GrayLevelR4
        {
            get => _grayLevelR4;
            set
            {
                if (_grayLevelR4 == value)
                    return;

                _grayLevelR4 = value;
                UpdateAdvanceUIValue(22, RGBType.TypeA, 4, 4, (_grayLevelR4));

                this._grayLevelR = (int)(UIntOperation.GetBitsValue(RegisterList[17].R, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].R, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].R, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].R, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelR");
            }
        }

        /// <summary>
        /// Green uses the same registers and bit positions as red, but is written with TypeG and
        /// rebuilt from the G column. Its ceiling still comes from MaxGrayLevel, which reads only
        /// the R column.
        /// </summary>
        public int GrayLevelG
        {
            get => _grayLevelG;
            set
            {
                _grayLevelG = value;
                if (_grayLevelG > this.MaxGrayLevel)
                {
                    _grayLevelG = this.MaxGrayLevel;
                }
                value = _grayLevelG;
                GrayLevelG1 = (byte)(value & 0x3F);
                GrayLevelG2 = (byte)(value >> 6);
                GrayLevelG3 = (byte)(value >> 7);
                GrayLevelG4 = (byte)(value >> 8);
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Low six bits of the green level, written to register 17 bits 5 to 0 for TypeG.
        /// </summary>
        public int GrayLevelG1
        {
            get => _grayLevelG1;
            set
            {
                if (_grayLevelG1 == value)
                    return;

                _grayLevelG1 = value;
                UpdateAdvanceUIValue(17, RGBType.TypeG, 5, 0, (_grayLevelG1));

                // Rebuilds from the G column, so a green change never alters the red or blue
                // composites even though the register indices are shared.
                this._grayLevelG = (int)(UIntOperation.GetBitsValue(RegisterList[17].G, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].G, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].G, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].G, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelG");
            }
        }
        public int GrayLevelG2
        {
            get => _grayLevelG2;
            set
            {
                if (_grayLevelG2 == value)
                    return;

                _grayLevelG2 = value;
                UpdateAdvanceUIValue(20, RGBType.TypeG, 3, 3, (_grayLevelG2));

                this._grayLevelG = (int)(UIntOperation.GetBitsValue(RegisterList[17].G, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].G, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].G, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].G, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelG");
            }
        }
        public int GrayLevelG3
        {
            get => _grayLevelG3;
            set
            {
                if (_grayLevelG3 == value)
                    return;

                _grayLevelG3 = value;
                UpdateAdvanceUIValue(21, RGBType.TypeG, 2, 2, (_grayLevelG3));

                this._grayLevelG = (int)(UIntOperation.GetBitsValue(RegisterList[17].G, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].G, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].G, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].G, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelG");
            }
        }
        public int GrayLevelG4
        {
            get => _grayLevelG4;
            set
            {
                if (_grayLevelG4 == value)
                    return;

                _grayLevelG4 = value;
                UpdateAdvanceUIValue(22, RGBType.TypeG, 4, 4, (_grayLevelG4));

                this._grayLevelG = (int)(UIntOperation.GetBitsValue(RegisterList[17].G, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].G, 3, 3) * 64 +
                    UIntOperation.GetBitsValue(RegisterList[21].G, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].G, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelG");
            }
        }

        /// <summary>
        /// Blue mirrors red and green on registers 17, 20, 21 and 22, written with TypeB and
        /// rebuilt from the B column, and is clamped by the same R-based MaxGrayLevel.
        /// </summary>
        public int GrayLevelB
        {
            get => _grayLevelB;
            set
            {
                _grayLevelB = value;
                if (_grayLevelB > this.MaxGrayLevel)
                {
                    _grayLevelB = this.MaxGrayLevel;
                }
                value = _grayLevelB;
                GrayLevelB1 = (byte)(value & 0x3F);
                GrayLevelB2 = (byte)(value >> 6);
                GrayLevelB3 = (byte)(value >> 7);
                GrayLevelB4 = (byte)(value >> 8);
                RaisePropertyChanged();
            }
        }      
        /// <summary>
        /// Low six bits of the blue level, written to register 17 bits 5 to 0 for TypeB.
        /// </summary>
        public int GrayLevelB1
        {
            get => _grayLevelB1;
            set
            {
                if (_grayLevelB1 == value)
                    return;

                _grayLevelB1 = value;
                UpdateAdvanceUIValue(17, RGBType.TypeB, 5, 0, (_grayLevelB1));

                // The weights match the red and green rebuilds, so the same split and rebuild
                // rules hold for all three colors.
                this._grayLevelB = (int)(UIntOperation.GetBitsValue(RegisterList[17].B, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].B, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].B, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].B, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelB");
            }
        }

        public int GrayLevelB2
        {
            get => _grayLevelB2;
            set
            {
                if (_grayLevelB2 == value)
                    return;

                _grayLevelB2 = value;
                UpdateAdvanceUIValue(20, RGBType.TypeB, 3, 3, (_grayLevelB2));

                this._grayLevelB = (int)(UIntOperation.GetBitsValue(RegisterList[17].B, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].B, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].B, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].B, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelB");
            }
        }
        public int GrayLevelB3
        {
            get => _grayLevelB3;
            set
            {
                if (_grayLevelB3 == value)
                    return;

                _grayLevelB3 = value;
                UpdateAdvanceUIValue(21, RGBType.TypeB, 2, 2, (_grayLevelB3));

                this._grayLevelB = (int)(UIntOperation.GetBitsValue(RegisterList[17].B, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].B, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].B, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].B, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelB");
            }
        }
        public int GrayLevelB4
        {
            get => _grayLevelB4;
            set
            {
                if (_grayLevelB4 == value)
                    return;

                _grayLevelB4 = value;
                UpdateAdvanceUIValue(22, RGBType.TypeB, 4, 4, (_grayLevelB4));

                this._grayLevelB = (int)(UIntOperation.GetBitsValue(RegisterList[17].B, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].B, 3, 3) * 64 +
                    UIntOperation.GetBitsValue(RegisterList[21].B, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].B, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelB");
            }
        }

        /// <summary>
        /// One ceiling shared by all three gray levels, taken from the R column only.
        /// </summary>
        public int MaxGrayLevel
        {
            get
            {
                // Register 2 bits 6 to 0, plus register 18 bit 3 × 128, plus register 22 bits 7 to
                // 5 × 256, give a range of 0 to 2047. For example, 100, 1 and 1 give 100 + 128 +
                // 256 = 484.
                this._maxGrayLevel = (int)(UIntOperation.GetBitsValue(RegisterList[2].R, 6, 0) +
                    UIntOperation.GetBitsValue(RegisterList[18].R, 3, 3) * 128 + UIntOperation.GetBitsValue(RegisterList[22].R, 7, 5) * 256);
                return this._maxGrayLevel;
            }
            set
            {
                // The setter writes no register. The next get overwrites _maxGrayLevel from the
                // registers, so an assigned value lasts only until the property is read again.
                _maxGrayLevel = value;
                RaisePropertyChanged();
            }
        }

        #endregion chip-9882 共用

        #region 暗画面低功耗

        /// <summary>
        /// The enable flag and the level share register 10 bits 5 to 4 for all channels. A disabled
        /// state writes 0 and an enabled state writes level + 1, so level 2 enabled writes 3.
        /// </summary>
        public bool BlackScreenEnergySavingEnable
        {
            get
            {
                return _blackScreenEnergySavingEnable;
            }
            set
            {
                if (value == _blackScreenEnergySavingEnable)
                {
                    return;
                }
                _blackScreenEnergySavingEnable = value;
                // The field is assigned before this line reads BlackScreenEnergySavingEnable, so
                // the encoded value uses the new enable state.
                UpdateAdvanceUIValue(10, RGBType.TypeALL, 5, 4, BlackScreenEnergySavingEnable ? BlackScreenEnergySaving + 1 : 0);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Only stores the flag and notifies. No register bit is written here.
        /// </summary>
        public bool BlackScreenEnergySavingContraryEnable
        {
            get
            {
                return _blackScreenEnergySavingContraryEnable;
            }
            set
            {
                if (value == _blackScreenEnergySavingContraryEnable)
                {
                    return;
                }
                _blackScreenEnergySavingContraryEnable = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Uses the same encoding as the enable setter. Changing the level while disabled still
        /// writes 0, and enabling later writes the stored level + 1.
        /// </summary>
        public int BlackScreenEnergySaving
        {
            get
            {
                return _blackScreenEnergySaving;
            }
            set
            {
                if (value == _blackScreenEnergySaving)
                {
                    return;
                }
                _blackScreenEnergySaving = value;
                UpdateAdvanceUIValue(10, RGBType.TypeALL, 5, 4, this.BlackScreenEnergySavingEnable ? BlackScreenEnergySaving + 1 : 0);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// BlackScreenEnergySaving 20180820 灰阶值
        /// </summary>
        public KeyAndValue BlackScreenEnergySavingItem
        {
            get
            {
                return _BlackScreenEnergySavingItem;
            }
            set
            {
                // A null selection is ignored and leaves both the selected item and the level
                // unchanged.
                if (value == null)
                    return;

                // The stored item is the matching instance from
                // BlackScreenEnergySaving_ItemSource, not the passed object. If no key matches,
                // FirstOrDefault stores null. If the collection itself is null, FirstOrDefault
                // throws.
                _BlackScreenEnergySavingItem = BlackScreenEnergySaving_ItemSource.FirstOrDefault(x => value.Key == x.Key);
                // The level comes from the passed item's Key even when no match was found in the
                // source collection, so the register is still written.
                BlackScreenEnergySaving = value.Key;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<KeyAndValue> BlackScreenEnergySaving_ItemSource
        {
            get
            {
                return _blackScreenEnergySaving_ItemSource;
            }
            set
            {
                _blackScreenEnergySaving_ItemSource = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Register 29 bits 1 to 0 for TypeA. The G and B variants below write the same bits with
        /// TypeG and TypeB.
        /// </summary>
        public byte RBlackScreenPowerOptimization
        {
            get
            {
                return _rBlackScreenPowerOptimization;
            }
            set
            {
                if (value == _rBlackScreenPowerOptimization)
                {
                    return;
                }
               
                _rBlackScreenPowerOptimization = value;
                UpdateAdvanceUIValue(29, RGBType.TypeA, 1, 0, value); 
                RaisePropertyChanged();
            }
        }

        public byte GBlackScreenPowerOptimization
        {
            get
            {
                return _gBlackScreenPowerOptimization;
            }
            set
            {
                if (value == _gBlackScreenPowerOptimization)
                {
                    return;
                }

                _gBlackScreenPowerOptimization = value;
                UpdateAdvanceUIValue(29, RGBType.TypeG, 1, 0, value);
                RaisePropertyChanged();
            }
        }
        public byte BBlackScreenPowerOptimization
        {

            get
            {
                return _bBlackScreenPowerOptimization;
            }
            set
            {
                if (value == _bBlackScreenPowerOptimization)
                {
                    return;
                }
               
                _bBlackScreenPowerOptimization = value;
                UpdateAdvanceUIValue(29, RGBType.TypeB, 1, 0, value);
                RaisePropertyChanged();
            }
        }

        #endregion 暗画面低功耗

        #region 开通速度调节

        /// <summary>
        /// The field and the notification change even when UCPropertyNotify has no subscriber, in
        /// which case no register is written.
        /// </summary>
        public int RChannelOpenSpeed
        {
            get
            {
                return _rChannelOpenSpeed;
            }
            set
            {
                if (value == _rChannelOpenSpeed)
                {
                    return;
                }
                _rChannelOpenSpeed = value;

                // Splits the value across registers 10 and 7 and sends both parts in one batch.
                UpdateChannelOpenSpeedRegister(RGBType.TypeA, value);
                RaisePropertyChanged();
            }
        }

        public int GChannelOpenSpeed
        {
            get
            {
                return _gChannelOpenSpeed;
            }
            set
            {
                if (value == _gChannelOpenSpeed)
                {
                    return;
                }
                _gChannelOpenSpeed = value;

                UpdateChannelOpenSpeedRegister(RGBType.TypeG, value);

                RaisePropertyChanged();
            }
        }

        public int BChannelOpenSpeed
        {
            get
            {
                return _bChannelOpenSpeed;
            }
            set
            {
                if (value == _bChannelOpenSpeed)
                {
                    return;
                }
                _bChannelOpenSpeed = value;

                UpdateChannelOpenSpeedRegister(RGBType.TypeB, value);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Values outside 0 to 3 are dropped without storing and without raising PropertyChanged.
        /// The two bits are split across registers 14 and 10.
        /// </summary>
        public int RChannelOpenSpeedEnhanced
        {
            get
            {
                return _rChannelOpenSpeedEnhanced;
            }
            set
            {
                if (value < 0 || value > 3)
                {
                    return;
                }
                if (value == _rChannelOpenSpeedEnhanced)
                {
                    return;
                }
                _rChannelOpenSpeedEnhanced = value;

                UpdateChannelOpenSpeedEnhancedRegister(RGBType.TypeA, value);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Same rules as the red variant, written with TypeG.
        /// </summary>
        public int GChannelOpenSpeedEnhanced
        {
            get
            {
                return _gChannelOpenSpeedEnhanced;
            }
            set
            {
                if (value < 0 || value > 3)
                {
                    return;
                }
                if (value == _gChannelOpenSpeedEnhanced)
                {
                    return;
                }
                _gChannelOpenSpeedEnhanced = value;

                UpdateChannelOpenSpeedEnhancedRegister(RGBType.TypeG, value);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Same rules as the red variant, written with TypeB.
        /// </summary>
        public int BChannelOpenSpeedEnhanced
        {
            get
            {
                return _bChannelOpenSpeedEnhanced;
            }
            set
            {
                if (value < 0 || value > 3)
                {
                    return;
                }
                if (value == _bChannelOpenSpeedEnhanced)
                {
                    return;
                }
                _bChannelOpenSpeedEnhanced = value;

                UpdateChannelOpenSpeedEnhancedRegister(RGBType.TypeB, value);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Treats the setting as a 3-bit value. Bit 2 goes to register 10 bit 2 and bits 1 to 0 go
        /// to register 7 bits 6 to 5. For example, 6 gives b = 1 and c = 2, and 9 gives b = 0 and c
        /// = 1 because bits above 2 are dropped.
        /// </summary>
        private void UpdateChannelOpenSpeedRegister(RGBType rgbType, int regSet)
        {
            byte b = (byte)((regSet / 4) & 0x1);//右移２位的第一位
            byte c = (byte)(regSet & 0x3);//右移0位的低两位

            List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();
            list.Add(new UCPropertyNotifyModel() { Index = 10, RGBType = rgbType, StartBitIndex = 2, EndBitIndex = 2, Value = b });
            list.Add(new UCPropertyNotifyModel() { Index = 7, RGBType = rgbType, StartBitIndex = 6, EndBitIndex = 5, Value = c });

            // Both register writes travel in one list, so the subscriber receives them together.
            // With no subscriber nothing is sent.
            this.UCPropertyNotify?.Invoke(list);
        }

        /// <summary>
        /// Treats the setting as a 2-bit value. Bit 1 goes to register 14 bit 0 and bit 0 goes to
        /// register 10 bit 3. For example, 2 gives b = 1 and c = 0, and 3 sets both.
        /// </summary>
        private void UpdateChannelOpenSpeedEnhancedRegister(RGBType rgbType, int regSet)
        {
            byte b = (byte)((regSet / 2) & 0x1);//右移1位的第一位
            byte c = (byte)(regSet & 0x1);//右移0位的第一位

            List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();
            list.Add(new UCPropertyNotifyModel() { Index = 14, RGBType = rgbType, StartBitIndex = 0, EndBitIndex = 0, Value = b });
            list.Add(new UCPropertyNotifyModel() { Index = 10, RGBType = rgbType, StartBitIndex = 3, EndBitIndex = 3, Value = c });

            this.UCPropertyNotify?.Invoke(list);
        }

        #endregion 开通速度调节

        #region 拐点电压错开

        /// <summary>
        /// Accepts 0 to 4 and drops other values without notification. Red, green and blue write
        /// registers 13, 14 and 15 respectively, all with TypeD at bits 7 to 5, so the color is
        /// chosen by register index rather than by the channel type.
        /// </summary>
        public int RInflectionVoltageErr
        {
            get
            {
                return _rInflectionVoltageErr;
            }
            set
            {
                if (value < 0 || value > 4)
                {
                    return;
                }
                if (value == _rInflectionVoltageErr)
                {
                    return;
                }
                _rInflectionVoltageErr = value;

                UpdateAdvanceUIValue(13, RGBType.TypeD, 7, 5, (byte)value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Green uses register 14 bits 7 to 5. Register 14 bit 0 also carries bit 1 of the enhanced
        /// open speed.
        /// </summary>
        public int GInflectionVoltageErr
        {
            get
            {
                return _gInflectionVoltageErr;
            }
            set
            {
                if (value < 0 || value > 4)
                {
                    return;
                }
                if (value == _gInflectionVoltageErr)
                {
                    return;
                }
                _gInflectionVoltageErr = value;

                UpdateAdvanceUIValue(14, RGBType.TypeD, 7, 5, (byte)value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Blue uses register 15 bits 7 to 5 with the same 0 to 4 range.
        /// </summary>
        public int BInflectionVoltageErr
        {
            get
            {
                return _bInflectionVoltageErr;
            }
            set
            {
                if (value < 0 || value > 4)
                {
                    return;
                }
                if (value == _bInflectionVoltageErr)
                {
                    return;
                }
                _bInflectionVoltageErr = value;

                UpdateAdvanceUIValue(15, RGBType.TypeD, 7, 5, (byte)value);
                RaisePropertyChanged();
            }
        }

        #endregion 拐点电压错开

        #region 色温调节系数
        /// <summary>
        /// Writes no register. It calls UpdateColorTemperatureAdjustmentVisibility after storing,
        /// so that call sees the new value.
        /// </summary>
        public int KColor
        {
            get
            {
                return this._kColor;
            }
            set
            {
                if (this._kColor == value) return;

                this._kColor = value;

                UpdateColorTemperatureAdjustmentVisibility();

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// One batch writes the same 0 or 1 to three bits for all channels: register 21 bit 3,
        /// register 23 bit 6 and register 24 bit 3. An unchanged value sends nothing.
        /// </summary>
        public bool ColorTemperatureEnable
        {
            get
            {
                return this._colorTemperatureEnable;
            }
            set
            {
                if (this._colorTemperatureEnable == value) return;

                this._colorTemperatureEnable = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // 色温使能
                list.Add(new UCPropertyNotifyModel() { Index = 21, RGBType = RGBType.TypeALL, StartBitIndex = 3, EndBitIndex = 3, Value = value ? 1 : 0 });

                list.Add(new UCPropertyNotifyModel() { Index = 23, RGBType = RGBType.TypeALL, StartBitIndex = 6, EndBitIndex = 6, Value = value ? 1 : 0 });

                // 发送控制使能
                list.Add(new UCPropertyNotifyModel() { Index = 24, RGBType = RGBType.TypeALL, StartBitIndex = 3, EndBitIndex = 3, Value = value ? 1 : 0 });

                // The three bits are sent in one list, so the subscriber receives them together
                // rather than in separate calls.
                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Register 24 bits 5 to 4 for TypeA, next to the enable bit 3 in the same register. The
        /// value is passed on as given, with no range check.
        /// </summary>
        public byte RColorTemperatureCoefficientMode
        {
            get
            {
                return this._rColorTemperatureCoefficientMode;
            }
            set
            {
                if (value == this._rColorTemperatureCoefficientMode)
                {
                    return;
                }

                this._rColorTemperatureCoefficientMode = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // RGB color R coefficient modes
                list.Add(new UCPropertyNotifyModel() { Index = 24, RGBType = RGBType.TypeA, StartBitIndex = 5, EndBitIndex = 4, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Same field as the red mode, written with TypeG.
        /// </summary>
        public byte GColorTemperatureCoefficientMode
        {
            get
            {
                return this._gColorTemperatureCoefficientMode;
            }
            set
            {
                if (value == this._gColorTemperatureCoefficientMode)
                {
                    return;
                }

                this._gColorTemperatureCoefficientMode = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // RGB color G coefficient modes
                list.Add(new UCPropertyNotifyModel() { Index = 24, RGBType = RGBType.TypeG, StartBitIndex = 5, EndBitIndex = 4, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Same field as the red mode, written with TypeB.
        /// </summary>
        public byte BColorTemperatureCoefficientMode
        {
            get
            {
                return this._bColorTemperatureCoefficientMode;
            }
            set
            {
                if (value == this._bColorTemperatureCoefficientMode)
                {
                    return;
                }

                this._bColorTemperatureCoefficientMode = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // RGB color B coefficient modes
                list.Add(new UCPropertyNotifyModel() { Index = 24, RGBType = RGBType.TypeB, StartBitIndex = 5, EndBitIndex = 4, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Register 25 bits 7 to 5 for TypeA. The int value is passed on as given, with no range
        /// check.
        /// </summary>
        public int GrayLevel1RedCompensation
        {
            get
            {
                return this._grayLevel1RedCompensation;
            }
            set
            {
                if (this._grayLevel1RedCompensation == value) return;

                this._grayLevel1RedCompensation = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // 灰阶1补偿
                list.Add(new UCPropertyNotifyModel() { Index = 25, RGBType = RGBType.TypeA, StartBitIndex = 7, EndBitIndex = 5, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Same field for TypeG.
        /// </summary>
        public int GrayLevel1GreenCompensation
        {
            get
            {
                return this._grayLevel1GreenCompensation;
            }
            set
            {
                if (this._grayLevel1GreenCompensation == value) return;

                this._grayLevel1GreenCompensation = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // 灰阶1补偿
                list.Add(new UCPropertyNotifyModel() { Index = 25, RGBType = RGBType.TypeG, StartBitIndex = 7, EndBitIndex = 5, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Same field for TypeB.
        /// </summary>
        public int GrayLevel1BlueCompensation
        {
            get
            {
                return this._grayLevel1BlueCompensation;
            }
            set
            {
                if (this._grayLevel1BlueCompensation == value) return;

                this._grayLevel1BlueCompensation = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // 灰阶1补偿
                list.Add(new UCPropertyNotifyModel() { Index = 25, RGBType = RGBType.TypeB, StartBitIndex = 7, EndBitIndex = 5, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }
        #endregion
    }
}
