/*
 * Part of a view model that mirrors chip register fields as bindable properties for the red, green
 * and blue channels. Each setter stores its value and passes an entry index, a channel and high
 * and low bit bounds to UpdateAdvanceUIValue. It then raises PropertyChanged, and most setters do
 * nothing when the value is unchanged. The gamma smoothing properties are the involved part. Each
 * channel's level and its Low counterpart clamp and adjust each other through K_STEP and K_ADD,
 * and both are encoded by SetGammaSmoothingRegValue and SetGammaSmoothingRegValueLow, which
 * GetGammaSmoothing and GetGammaSmoothingLow decode. The isRGetFromRegister, isGGetFromRegister
 * and isBGetFromRegister flags let a caller assign gamma values without writing registers, and the
 * gamma setters clear them on every exit.
 */
using System.Windows;
using System.Windows.Controls;
using ChipCommon;
using ChipCommon.BLL;
using ChipCommon.Interfaces;
using ChipCommon.LibManage;
using Common.Operation;
using GalaSoft.MvvmLight;
using SyveTra.GigabitSystem.Common;
using Nova.PDLayer.Common.Helper;
using Nova.PDLayer.Common.Helper.I18N;
using Nova.PDLayer.Interface.TCPCommunication;
using Nova.PDLayer.Interface.ViewModels;
using Service.PermissionManager;
using Service.ScanBoardAccessor;
using Service.ScanBoardAccessor.ScanItem;
using Singleton;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class UC_DP_ExtendViewModel : ViewModelBase, IUCPropertyNotify,IChipCurrentGain
    {
        /// <summary>
        /// The blue constant-current inflection grade setter has no equality guard. Even an
        /// unchanged value is rewritten to entry 9, refreshes BCurOutputRange and calls
        /// SaveResistanceBlue.
        /// </summary>
        public int BConstantCurrentOutputInflectionPointGrade
        {
            get
            {
                return _bConstantCurrentOutputInflectionPointGrade;
            }
            set
            {
                _bConstantCurrentOutputInflectionPointGrade = value;
                // The value goes to entry 9 with bounds 7 and 5 without masking, unlike the shadow
                // level setters further down, which mask with & 31.
                UpdateAdvanceUIValue(9, RGBType.B, 7, 5, value);
                RaisePropertyChanged("BConstantCurrentOutputInflectionPointGrade");
                // The range text is derived from the same grade after the register update and
                // notification, and only for blue in this setter.
                BCurOutputRange = GetCurOutputRange(value);
                SaveResistanceBlue();
            }
        }

        /// <summary>
        /// This is display text only, with no equality guard, so each assignment raises
        /// PropertyChanged even when the text is the same.
        /// </summary>
        public string RCurOutputRange
        {
            get
            {
                return _rCurOutputRange;
            }
            set
            {
                _rCurOutputRange = value;
                RaisePropertyChanged("RCurOutputRange");
            }
        }
        public string GCurOutputRange
        {
            get
            {
                return _gCurOutputRange;
            }
            set
            {
                _gCurOutputRange = value;
                RaisePropertyChanged("GCurOutputRange");
            }
        }
        public string BCurOutputRange
        {
            get
            {
                return _bCurOutputRange;
            }
            set
            {
                _bCurOutputRange = value;
                RaisePropertyChanged("BCurOutputRange");
            }
        }

        /// <summary>
        /// The red value goes to entry 8 with bounds 2 and 1. The green and blue setters below use
        /// the same entry and bounds with their own channel.
        /// </summary>
        public int RLowGreyPittingOptimization
        {
            get
            {
                return _rLowGreyPittingOptimization;
            }
            set
            {
                if (value == _rLowGreyPittingOptimization)
                {
                    return;
                }
                _rLowGreyPittingOptimization = value;
                UpdateAdvanceUIValue(8, RGBType.R, 2, 1, value);
                RaisePropertyChanged("RLowGreyPittingOptimization");
            }
        }

        public int GLowGreyPittingOptimization
        {
            get
            {
                return _gLowGreyPittingOptimization;
            }
            set
            {
                if (value == _gLowGreyPittingOptimization)
                {
                    return;
                }
                _gLowGreyPittingOptimization = value;
                UpdateAdvanceUIValue(8, RGBType.G, 2, 1, value);
                RaisePropertyChanged("GLowGreyPittingOptimization");
            }
        }

        public int BLowGreyPittingOptimization
        {
            get
            {
                return _bLowGreyPittingOptimization;
            }
            set
            {
                if (value == _bLowGreyPittingOptimization)
                {
                    return;
                }
                _bLowGreyPittingOptimization = value;
                UpdateAdvanceUIValue(8, RGBType.B, 2, 1, value);
                RaisePropertyChanged("BLowGreyPittingOptimization");
            }
        }

        /// <summary>
        /// K_ADD and K_STEP are plain auto properties with no notification. The gamma setters and
        /// STEPR, STEPG and STEPB read them on each call, so changing them does not refresh any
        /// bound value by itself.
        /// </summary>
        public int K_ADD { get; set; }
        public int K_STEP { get; set; }
        
        /// <summary>
        /// This reads bounds 1 and 0 of RegisterList[5].V on every access, so it follows whatever
        /// entry 5 holds at that moment. When it is 0, the encoders store the quotient minus one;
        /// otherwise they store the plain quotient, and the decoders take one step off in that
        /// second case so both forms round-trip.
        /// </summary>
        private int GAMMAOPT
        {
            get
            {
                return (int)UIntOperation.GetBitsValue(RegisterList[5].V, 1, 0);
            }
        }
        public bool GammaSmoothnessLowSync
        {
            get
            {
                return _gammaSmoothnessLowSync;
            }
            set
            {
                if (value == _gammaSmoothnessLowSync)
                {
                    return;
                }
                _gammaSmoothnessLowSync = value;
                // Entry 16 keeps the sync flag for all channels at bounds 0 and 0, written as 1 or
                // 0.
                UpdateAdvanceUIValue(16, RGBType.ALL, 0, 0, value?1:0);
                RaisePropertyChanged("GammaSmoothnessLowSync");
                // Turning sync on pushes each channel's Low value into its level property. For a
                // channel with smoothing enabled, that setter copies the value back into Low, and
                // Low's equality guard ends the round trip.
                if (value)
                {
                    RGammaSmoothingLevelToGrayLevelJumpingOptimization = RGammaSmoothingLevelLow;
                    GGammaSmoothingLevelToGrayLevelJumpingOptimization = GGammaSmoothingLevelLow;
                    BGammaSmoothingLevelToGrayLevelJumpingOptimization = BGammaSmoothingLevelLow;
                }
            }
        }
        /// <summary>
        /// STEPR reads this flag when K_STEP is 1. A change raises only this notification, so STEPR
        /// and MaxRegSetR are refreshed only the next time STEPR is read.
        /// </summary>
        public int Reg0x17R
        {
            get
            {
                return _reg0x17R;
            }
            set
            {
                if (value == _reg0x17R)
                {
                    return;
                }
                _reg0x17R = value;
                RaisePropertyChanged("Reg0x17R");
            }
        }
        public int Reg0x17G
        {
            get
            {
                return _reg0x17G;
            }
            set
            {
                if (value == _reg0x17G)
                {
                    return;
                }
                _reg0x17G = value;
                RaisePropertyChanged("Reg0x17G");
            }
        }
        public int Reg0x17B
        {
            get
            {
                return _reg0x17B;
            }
            set
            {
                if (value == _reg0x17B)
                {
                    return;
                }
                _reg0x17B = value;
                RaisePropertyChanged("Reg0x17B");
            }
        }

        /// <summary>
        /// The red step is 8 when K_STEP is 0, 8 or 4 depending on Reg0x17R when K_STEP is 1, and 4
        /// otherwise. Reading it also sets MaxRegSetR to four steps (32 or 16), which raises that
        /// notification from inside a getter. Because the result is only ever 8 or 4, the encoders
        /// that divide by it never divide by zero.
        /// </summary>
        public int STEPR
        {
            get
            {
                if (K_STEP == 0)
                    _stepR = 8;
                else if (K_STEP == 1)
                    _stepR = Reg0x17R == 1 ? 8 : 4;
                else
                    _stepR = 4;
                MaxRegSetR = 4 * _stepR;
                return _stepR;
            }
        }
        public int STEPG
        {
            // This uses the same selection as STEPR but with Reg0x17G, and it refreshes
            // MaxRegSetG.
            get
            {
                if (K_STEP == 0)
                    _stepG = 8;
                else if (K_STEP == 1)
                    _stepG = Reg0x17G == 1 ? 8 : 4;
                else
                    _stepG = 4;
                MaxRegSetG = 4 * _stepG;
                return _stepG;
            }
        }
        public int STEPB
        {
            get
            {
                if (K_STEP == 0)
                    _stepB = 8;
                else if (K_STEP == 1)
                    _stepB = Reg0x17B == 1 ? 8 : 4;
                else
                    _stepB = 4;
                MaxRegSetB = 4 * _stepB;
                return _stepB;
            }
        }
        /// <summary>
        /// Only the STEPR getter writes this value. There is no equality guard, so every read of
        /// STEPR raises MaxRegSetR even when it stays 32 or 16.
        /// </summary>
        public int MaxRegSetR { get => _maxRegSetR;
            set
            {
                _maxRegSetR = value;
                RaisePropertyChanged("MaxRegSetR");
            }
        }
        public int MaxRegSetG { get => _maxRegSetG;
            set
            {
                _maxRegSetG = value;
                RaisePropertyChanged("MaxRegSetG");
            }
        }
        public int MaxRegSetB { get => _maxRegSetB;
            set
            {
                _maxRegSetB = value;
                RaisePropertyChanged("MaxRegSetB");
            }
        }

        /// <summary>
        /// The red smoothing level setter stores the raw value first, so a disabled channel still
        /// keeps it. When smoothing is enabled, the value is raised to K_STEP if Low already
        /// reaches K_STEP. It is then encoded into entries 0 and 5 and used to adjust
        /// RGammaSmoothingLevelLow.
        /// </summary>
        public byte RGammaSmoothingLevelToGrayLevelJumpingOptimization
        {
            get
            {
                return _rGammaSmoothingLevelToGrayLevelJumpingOptimization;
            }
            set
            {
                // An unchanged value still clears isRGetFromRegister, so a load that assigns the
                // current value does not leave the flag set.
                if (value == _rGammaSmoothingLevelToGrayLevelJumpingOptimization)
                {
                    isRGetFromRegister = false;
                    return;
                }
                _rGammaSmoothingLevelToGrayLevelJumpingOptimization = value;

                if (GammaSmoothEnableR)
                {
                    // Example with K_STEP 8: if Low is 10 and the new value is 3, the value
                    // becomes 8; if Low is 5, the 3 stands.
                    if (RGammaSmoothingLevelLow >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _rGammaSmoothingLevelToGrayLevelJumpingOptimization = value;

                    // Sync copies the value into Low before the registers are written, so the
                    // entry 5 byte below uses the synced Low. That nested setter clears
                    // isRGetFromRegister when it returns, so the check below then sees false.
                    if (GammaSmoothnessLowSync)
                    {
                        RGammaSmoothingLevelLow = value;
                    }
                    // This step is skipped while isRGetFromRegister is set. Entry 0 receives the
                    // level itself at bounds 15 and 7 for all channels. Entry 5 receives the red
                    // byte built from the level, Low and the current STEPR.
                    if (!isRGetFromRegister)
                    {
                        UpdateAdvanceUIValue(0, RGBType.ALL, 15, 7, value);
                        UpdateAdvanceUIValue(5, RGBType.R, 7, 0, SetGammaSmoothingRegValue(value, RGammaSmoothingLevelLow, STEPR));
                    }
                    // Without sync and with K_ADD 0, if either value reaches K_STEP, Low is raised
                    // to at least K_STEP. Otherwise, when the level is not a multiple of K_STEP
                    // and Low is, Low is bumped by one. With K_STEP 8, level 5 with Low 0 gives
                    // Low 1, and level 5 with Low 3 leaves Low at 3. With K_STEP 0 the first test
                    // is always true for a byte, so the modulo branch is never reached.
                    if (GammaSmoothnessLowSync)
                    {
                        RGammaSmoothingLevelLow = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || RGammaSmoothingLevelLow >= K_STEP)
                                RGammaSmoothingLevelLow = (byte)(RGammaSmoothingLevelLow < K_STEP ? K_STEP : RGammaSmoothingLevelLow);
                            else if (RGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0)
                                RGammaSmoothingLevelLow = (byte)(RGammaSmoothingLevelLow % K_STEP != 0 ? RGammaSmoothingLevelLow : RGammaSmoothingLevelLow + 1);
                        }
                    }

                    // Low is announced on every enabled path because the adjustment above may have
                    // changed it through its setter.
                    RaisePropertyChanged("RGammaSmoothingLevelLow");
                }
                else
                {
                    // With smoothing off and no load in progress, the level bits in entry 0 and
                    // the red byte of entry 5 are zeroed, while the field keeps the raw value.
                    if (!isRGetFromRegister)
                    {
                        UpdateAdvanceUIValue(0, RGBType.ALL, 15, 7, 0);
                        UpdateAdvanceUIValue(5, RGBType.R, 7, 0, 0);
                    }
                }
                RaisePropertyChanged("RGammaSmoothingLevelToGrayLevelJumpingOptimization");
                isRGetFromRegister = false;
            }
        }

        /// <summary>
        /// The flow matches the red level, using entry 1 for the level bits, the green part of
        /// entry 5, STEPG and isGGetFromRegister.
        /// </summary>
        public byte GGammaSmoothingLevelToGrayLevelJumpingOptimization
        {
            get
            {
                return _gGammaSmoothingLevelToGrayLevelJumpingOptimization;
            }
            set
            {
                if (value == _gGammaSmoothingLevelToGrayLevelJumpingOptimization)
                {
                    isGGetFromRegister = false;
                    return;
                }
                _gGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                
                if (GammaSmoothEnableG)
                {
                    if (GGammaSmoothingLevelLow >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _gGammaSmoothingLevelToGrayLevelJumpingOptimization = value;

                    if (GammaSmoothnessLowSync)
                    {
                        GGammaSmoothingLevelLow = value;
                    }
                    if (!isGGetFromRegister)
                    {
                        UpdateAdvanceUIValue(1, RGBType.ALL, 15, 7, value);
                        UpdateAdvanceUIValue(5, RGBType.G, 7, 0, SetGammaSmoothingRegValue(value, GGammaSmoothingLevelLow, STEPG));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        GGammaSmoothingLevelLow = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || GGammaSmoothingLevelLow >= K_STEP)
                                GGammaSmoothingLevelLow = (byte)(GGammaSmoothingLevelLow < K_STEP ? K_STEP : GGammaSmoothingLevelLow);
                            else if (GGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0)
                                GGammaSmoothingLevelLow = (byte)(GGammaSmoothingLevelLow % K_STEP != 0 ? GGammaSmoothingLevelLow : GGammaSmoothingLevelLow + 1);
                  
                        }
                    }

                    RaisePropertyChanged("GGammaSmoothingLevelLow");
                }
                else
                {
                    if (!isGGetFromRegister)
                    {
                        UpdateAdvanceUIValue(1, RGBType.ALL, 15, 7, 0);
                        UpdateAdvanceUIValue(5, RGBType.G, 7, 0, 0);
                    }
                }
                RaisePropertyChanged("GGammaSmoothingLevelToGrayLevelJumpingOptimization");
                isGGetFromRegister = false;
            }
        }

        /// <summary>
        /// The flow matches the red level, using entry 4 for the level bits, the blue part of entry
        /// 5, STEPB and isBGetFromRegister.
        /// </summary>
        public byte BGammaSmoothingLevelToGrayLevelJumpingOptimization
        {
            get
            {
                return _bGammaSmoothingLevelToGrayLevelJumpingOptimization;
            }
            set
            {
                if (value == _bGammaSmoothingLevelToGrayLevelJumpingOptimization)
                {
                    isBGetFromRegister = false;
                    return;
                }
                _bGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                if (GammaSmoothEnableB)
                {
                    if (BGammaSmoothingLevelLow >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _bGammaSmoothingLevelToGrayLevelJumpingOptimization = value;

                    if (GammaSmoothnessLowSync)
                    {
                        BGammaSmoothingLevelLow = value;
                    }
                    if (!isBGetFromRegister)
                    {
                        UpdateAdvanceUIValue(4, RGBType.ALL, 15, 7, value);
                        UpdateAdvanceUIValue(5, RGBType.B, 7, 0, SetGammaSmoothingRegValue(value, BGammaSmoothingLevelLow, STEPB));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        BGammaSmoothingLevelLow = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || BGammaSmoothingLevelLow >= K_STEP)
                                BGammaSmoothingLevelLow = (byte)(BGammaSmoothingLevelLow < K_STEP ? K_STEP : BGammaSmoothingLevelLow);
                            else if (BGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0)
                                BGammaSmoothingLevelLow = (byte)(BGammaSmoothingLevelLow % K_STEP != 0 ? BGammaSmoothingLevelLow : BGammaSmoothingLevelLow + 1);
                        }
                    }
                    RaisePropertyChanged("BGammaSmoothingLevelLow");
                }
                else
                {
                    if (!isBGetFromRegister)
                    {
                        UpdateAdvanceUIValue(4, RGBType.ALL, 15, 7, 0);
                        UpdateAdvanceUIValue(5, RGBType.B, 7, 0, 0);
                    }
                }
                RaisePropertyChanged("BGammaSmoothingLevelToGrayLevelJumpingOptimization");
                isBGetFromRegister = false;
            }
        }


        /// <summary>
        /// This builds the entry 5 byte for one channel from a level (regSet) and its Low
        /// (regSet1). Bit 7 marks a remainder: with K_ADD 0 it is clear only when both values are
        /// multiples of step, otherwise only the level is checked. Bit 3 is set when either value
        /// reaches step. Bits 6 to 4 take regSet % step, and the low bits take the quotient, minus
        /// one when GAMMAOPT is 0, or 0 below one step.
        /// </summary>
        private byte SetGammaSmoothingRegValue(byte regSet, byte regSet1, int step)
        {
            byte register = 0x00;
            bool dd = regSet % step == 0 && regSet1 % step == 0;
            bool cc = regSet % step == 0;
            bool ee = regSet >= step || regSet1 >= step;
            byte aa1 = K_ADD == 0 ? (byte)(dd ? 0 : 1) : (byte)(cc ? 0 : 1);
            register = (byte)(aa1 << 7);
            register = (byte)(register | ((ee ? 1 : 0) << 3));
            register = (byte)(register | (regSet % step) << 4);
            // Example with step 8, K_ADD 0, GAMMAOPT 0, level 19 and Low 8: 19 is not a multiple,
            // so bit 7 is 1 and bit 3 is 1. Then 19 % 8 = 3 gives 0x30 and 19 / 8 - 1 = 1, so the
            // result is 0xB9.
            register = (byte)(register | (regSet >= step ? (GAMMAOPT == 0 ? regSet / step - 1 : regSet / step) : 0));
            return register;
        }

        /// <summary>
        /// This reverses SetGammaSmoothingRegValue, reading bounds 2 to 0 as d, 6 to 4 as the
        /// remainder a1, and bit 3 as a2. When d and a2 are both zero, or reg1 is below one step,
        /// the result is just the remainder; otherwise the steps are added back. Example: 0xB9 with
        /// reg1 19, step 8 and GAMMAOPT 0 gives 3 + 1*8 + 1*8 = 19.
        /// </summary>
        private byte GetGammaSmoothing(byte reg, byte reg1, int step)
        {
            byte value;
            byte d = ByteOperation.GetBitsValue(reg, 2, 0);
            byte a1 = ByteOperation.GetBitsValue(reg, 6, 4);
            byte a2 = ByteOperation.GetBitsValue(reg, 3, 3);

            if (a2 == 0 && d == 0)
                value = a1;
            else
            {
                // When GAMMAOPT is 0, the stored quotient is one short and a2 supplies that step.
                // Otherwise the stored quotient plus the a2 step counts one step too many, so d -
                // 1 is used.
                if (GAMMAOPT == 0)
                {
                    if (reg1 / step == 0)
                        value = a1;
                    else
                        value = (byte)(a1 + d * step + a2 * step);
                }
                else
                {
                    if (reg1 / step == 0)
                        value = a1;
                    else
                        value = (byte)(a1 + (d - 1) * step + a2 * step);
                }
            }
            return value;
        }
        /// <summary>
        /// The red Low setter mirrors the level setter with the roles swapped. Low is raised to
        /// K_STEP when the level already reaches K_STEP, and it is encoded alone into entry 19 and
        /// together with the level into entry 5. Under K_ADD 0 it may also adjust the level.
        /// </summary>
        public byte RGammaSmoothingLevelLow
        {
            get
            {
                return _rGammaSmoothingLevelLow;
            }
            set
            {
                if (value == _rGammaSmoothingLevelLow)
                {
                    isRGetFromRegister = false;
                    return;
                }
                _rGammaSmoothingLevelLow = value;

                if (GammaSmoothEnableR)
                {
                    if (RGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _rGammaSmoothingLevelLow = value;

                    if (GammaSmoothnessLowSync)
                    {
                        RGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    if (!isRGetFromRegister)
                    {
                        // Entry 5 is rebuilt here as well as entry 19, because its bits 7 and 3
                        // depend on Low and not only on the level.
                        UpdateAdvanceUIValue(19, RGBType.R, 7, 0, SetGammaSmoothingRegValueLow(value, STEPR));
                        UpdateAdvanceUIValue(5, RGBType.R, 7, 0, SetGammaSmoothingRegValue(RGammaSmoothingLevelToGrayLevelJumpingOptimization, value, STEPR));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        RGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || RGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                                RGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(RGammaSmoothingLevelToGrayLevelJumpingOptimization < K_STEP ? K_STEP : RGammaSmoothingLevelToGrayLevelJumpingOptimization);
                            else if (RGammaSmoothingLevelLow % K_STEP != 0)
                                RGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(RGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0 ? RGammaSmoothingLevelToGrayLevelJumpingOptimization : RGammaSmoothingLevelToGrayLevelJumpingOptimization + 1);
                       
                        }
                    }
                    RaisePropertyChanged("RGammaSmoothingLevelToGrayLevelJumpingOptimization");
                }
                else
                {
                    // With smoothing disabled only entry 19 is zeroed here, and the entry 5 byte
                    // is left unchanged.
                    if (!isRGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.R, 7, 0, 0);
                        
                    }
                }
                RaisePropertyChanged("RGammaSmoothingLevelLow");
                isRGetFromRegister = false;
            }
        }

        /// <summary>
        /// The flow matches the red Low setter, using the green channel, STEPG and
        /// isGGetFromRegister.
        /// </summary>
        public byte GGammaSmoothingLevelLow
        {
            get
            {
                return _gGammaSmoothingLevelLow;
            }
            set
            {
                if (value == _gGammaSmoothingLevelLow)
                {
                    isGGetFromRegister = false;
                    return;
                }
                _gGammaSmoothingLevelLow = value;

                if (GammaSmoothEnableG)
                {
                    if (GGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _gGammaSmoothingLevelLow = value;

                    if (GammaSmoothnessLowSync)
                    {
                        GGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    if (!isGGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.G, 7, 0, SetGammaSmoothingRegValueLow(value,STEPG));
                        UpdateAdvanceUIValue(5, RGBType.G, 7, 0, SetGammaSmoothingRegValue(GGammaSmoothingLevelToGrayLevelJumpingOptimization, value, STEPG));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        GGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || GGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                                GGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(GGammaSmoothingLevelToGrayLevelJumpingOptimization < K_STEP ? K_STEP : GGammaSmoothingLevelToGrayLevelJumpingOptimization);
                            else if (GGammaSmoothingLevelLow % K_STEP != 0)
                                GGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(GGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0 ? GGammaSmoothingLevelToGrayLevelJumpingOptimization : GGammaSmoothingLevelToGrayLevelJumpingOptimization + 1);
                        }
                    }
                    RaisePropertyChanged("GGammaSmoothingLevelToGrayLevelJumpingOptimization");
                }
                else
                {
                    if (!isGGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.G, 7, 0, 0);
                    }
                }
                RaisePropertyChanged("GGammaSmoothingLevelLow");
                isGGetFromRegister = false;
            }
        }
        /// <summary>
        /// The flow matches the red Low setter, using the blue channel, STEPB and
        /// isBGetFromRegister.
        /// </summary>
        public byte BGammaSmoothingLevelLow
        {
            get
            {
                return _bGammaSmoothingLevelLow;
            }
            set
            {
                if (value == _bGammaSmoothingLevelLow)
                {
                    isBGetFromRegister = false;
                    return;
                }
                _bGammaSmoothingLevelLow = value;
                if (GammaSmoothEnableB)
                {
                    if (BGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _bGammaSmoothingLevelLow = value;

                    if (GammaSmoothnessLowSync)
                    {
                        BGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    if (!isBGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.B, 7, 0, SetGammaSmoothingRegValueLow(value, STEPB));
                        UpdateAdvanceUIValue(5, RGBType.B, 7, 0, SetGammaSmoothingRegValue(BGammaSmoothingLevelToGrayLevelJumpingOptimization, value, STEPB));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        BGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || BGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                                BGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(BGammaSmoothingLevelToGrayLevelJumpingOptimization < K_STEP ? K_STEP : BGammaSmoothingLevelToGrayLevelJumpingOptimization);
                            else if (BGammaSmoothingLevelLow % K_STEP != 0)
                                BGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(BGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0 ? BGammaSmoothingLevelToGrayLevelJumpingOptimization : BGammaSmoothingLevelToGrayLevelJumpingOptimization + 1);
                   
                        }
                    }
                    RaisePropertyChanged("BGammaSmoothingLevelToGrayLevelJumpingOptimization");
                }
                else
                {
                    if (!isBGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.B, 7, 0, 0);
                        
                    }
                }
                RaisePropertyChanged("BGammaSmoothingLevelLow");
                isBGetFromRegister = false;
            }
        }

        /// <summary>
        /// Turning smoothing off zeroes the red bytes of entries 19 and 5, and neither case touches
        /// the shared level bits in entry 0. Turning it on writes nothing, so those bytes stay zero
        /// until the level or Low changes.
        /// </summary>
        public bool GammaSmoothEnableR
        {
            get
            {
                return _gammaSmoothEnableR;
            }
            set
            {
                if (value == _gammaSmoothEnableR)
                {
                    return;
                }
                _gammaSmoothEnableR = value;
                if (!_gammaSmoothEnableR)
                {
                    UpdateAdvanceUIValue(19, RGBType.R, 7, 0, 0);
                    UpdateAdvanceUIValue(5, RGBType.R, 7, 0, 0);
                }
                RaisePropertyChanged("GammaSmoothEnableR");
            }
        }
        public bool GammaSmoothEnableG
        {
            get
            {
                return _gammaSmoothEnableG;
            }
            set
            {
                if (value == _gammaSmoothEnableG)
                {
                    return;
                }
                _gammaSmoothEnableG = value;
                if (!_gammaSmoothEnableG)
                {
                    UpdateAdvanceUIValue(19, RGBType.G, 7, 0, 0);
                    UpdateAdvanceUIValue(5, RGBType.G, 7, 0, 0);
                }
                RaisePropertyChanged("GammaSmoothEnableG");
            }
        }
        public bool GammaSmoothEnableB
        {
            get
            {
                return _gammaSmoothEnableB;
            }
            set
            {
                if (value == _gammaSmoothEnableB)
                {
                    return;
                }
                _gammaSmoothEnableB = value;
                if (!_gammaSmoothEnableB)
                {
                    UpdateAdvanceUIValue(19, RGBType.B, 7, 0, 0);
                    UpdateAdvanceUIValue(5, RGBType.B, 7, 0, 0);

                  
                }
                RaisePropertyChanged("GammaSmoothEnableB");
            }
        }

        /// <summary>
        /// This builds the entry 19 byte from a Low value. Bit 0 is set when the value reaches
        /// step, bit 1 when it is not a multiple, bits 7 to 5 hold the remainder, and from bit 2 up
        /// goes the quotient, minus one when GAMMAOPT is 0. The quotient is computed for every
        /// input but used only at or above one step. Example with step 8 and GAMMAOPT 0: 11 gives
        /// 0x01 | 0x02 | 0x60 | 0 = 0x63.
        /// </summary>
        private byte SetGammaSmoothingRegValueLow(byte regSet1, int step)
        {
            byte register = 0x00;
            register = (byte)(register | ((regSet1 % step == 0 ? 0 : 1) << 1));
            register = (byte)(register | (regSet1 < step ? 0 : 1));
            register = (byte)(register | (regSet1 % step) << 5);
            byte _gammaopt = (byte)(GAMMAOPT == 0 ? regSet1 / step - 1 : regSet1 / step);
            register = (byte)(register | (regSet1 >= step ? _gammaopt << 2 : 0));
            return register;
        }

        /// <summary>
        /// This reverses SetGammaSmoothingRegValueLow, reading the remainder at bounds 7 to 5, the
        /// quotient at 4 to 2 and the reach flag at bit 0; bit 1 is not read. Example: 0x63 with
        /// step 8 and GAMMAOPT 0 gives d 0, a1 3 and a2 1, so 3 + 0 + 8 = 11.
        /// </summary>
        private byte GetGammaSmoothingLow(byte reglow,int step)
        {
            byte value;
            byte d = ByteOperation.GetBitsValue(reglow, 4, 2);
            byte a1 = ByteOperation.GetBitsValue(reglow, 7, 5);
            byte a2 = ByteOperation.GetBitsValue(reglow, 0, 0);
            if (a2 == 0 && d == 0)
                value = (byte)(a1);
            else
            {
                if (GAMMAOPT == 0)
                {
                    value = (byte)(a1 + d * step + step * a2);
                }
                else
                {
                    value = (byte)(a1 + (d - 1) * step + step * a2);
                }

            }

            return value;
        }
        /// <summary>
        /// The &amp; 31 keeps the low five bits to match bounds 4 to 0 of entry 9, while the field
        /// and binding keep the full value. For example, 37 is stored as 37 and sent as 5.
        /// </summary>
        public int RShadowEliminationLevel
        {
            get
            {
                return _rShadowEliminationLevel;
            }
            set
            {
                if (value == _rShadowEliminationLevel)
                {
                    return;
                }
                _rShadowEliminationLevel = value;
                UpdateAdvanceUIValue(9, RGBType.R, 4, 0, value & 31);
                RaisePropertyChanged("RShadowEliminationLevel");
            }
        }
        public int GShadowEliminationLevel
        {
            get
            {
                return _gShadowEliminationLevel;
            }
            set
            {
                if (value == _gShadowEliminationLevel)
                {
                    return;
                }
                _gShadowEliminationLevel = value;
                UpdateAdvanceUIValue(9, RGBType.G, 4, 0, value & 31);
                RaisePropertyChanged("GShadowEliminationLevel");
            }
        }
        public int BShadowEliminationLevel
        {
            get
            {
                return _bShadowEliminationLevel;
            }
            set
            {
                if (value == _bShadowEliminationLevel)
                {
                    return;
                }
                _bShadowEliminationLevel = value;
                UpdateAdvanceUIValue(9, RGBType.B, 4, 0, value & 31);
                RaisePropertyChanged("BShadowEliminationLevel");
            }
        }
        /// <summary>
        /// The enable sits in entry 8 at bit 4 as 1 or 0, separate from the level in entry 9, so
        /// the two can be changed independently.
        /// </summary>
        public bool RShadowEliminationLevelEnable
        {
            get
            {
                return _rShadowEliminationLevelEnable;
            }
            set
            {
                if (value == _rShadowEliminationLevelEnable)
                {
                    return;
                }
                _rShadowEliminationLevelEnable = value;
                UpdateAdvanceUIValue(8, RGBType.R, 4, 4, value ? 1 : 0);
                RaisePropertyChanged("RShadowEliminationLevelEnable");
            }
        }
        public bool GShadowEliminationLevelEnable
        {
            get
            {
                return _gShadowEliminationLevelEnable;
            }
            set
            {
                if (value == _gShadowEliminationLevelEnable)
                {
                    return;
                }
                _gShadowEliminationLevelEnable = value;
                UpdateAdvanceUIValue(8, RGBType.G, 4, 4, value ? 1 : 0);
                RaisePropertyChanged("GShadowEliminationLevelEnable");
            }
        }
        public bool BShadowEliminationLevelEnable
        {
            get
            {
                return _bShadowEliminationLevelEnable;
            }
            set
            {
                if (value == _bShadowEliminationLevelEnable)
                {
                    return;
                }
                _bShadowEliminationLevelEnable = value;
                UpdateAdvanceUIValue(8, RGBType.B, 4, 4, value ? 1 : 0);
                RaisePropertyChanged("BShadowEliminationLevelEnable");
            }
        }

        public int K_MAXDISSHD { get; set; }

        /// <summary>
        /// The register encoding is handed to UpdateShadowEliminationMomentRegister with the
        /// channel and the new value, after the field has already been updated.
        /// </summary>
        public int RShadowEliminationMoment
        {
            get
            {
                return _rShadowEliminationMoment;
            }
            set
            {
                if (value == _rShadowEliminationMoment)
                {
                    return;
                }
                _rShadowEliminationMoment = value;
                UpdateShadowEliminationMomentRegister(RGBType.R, value);
                RaisePropertyChanged("RShadowEliminationMoment");
            }
        }
        public int GShadowEliminationMoment
        {
            get
            {
                return _gShadowEliminationMoment;
            }
            set
            {
                if (value == _gShadowEliminationMoment)
                {
                    return;
                }
                _gShadowEliminationMoment = value;
                UpdateShadowEliminationMomentRegister(RGBType.G, value);
                RaisePropertyChanged("GShadowEliminationMoment");
            }
        }
        public int BShadowEliminationMoment
        {
            get
            {
                return _bShadowEliminationMoment;
            }
            set
            {
                if (value == _bShadowEliminationMoment)
                {
                    return;
                }
                _bShadowEliminationMoment = value;
                UpdateShadowEliminationMomentRegister(RGBType.B, value);
                RaisePropertyChanged("BShadowEliminationMoment");
            }
        }

      
        /// <summary>
        /// Unlike the moment setters, the register update runs before the field is assigned, so
        /// during that call RShadowEliminationTime still returns the previous value.
        /// </summary>
        public int RShadowEliminationTime
        {
            get
            {
                return _rShadowEliminationTime;
            }
            set
            {
                if (value == _rShadowEliminationTime)
                {
                    return;
                }
                UpdateShadowEliminationTimeRegister(RGBType.R, value);
                _rShadowEliminationTime = value;
                RaisePropertyChanged("RShadowEliminationTime");
            }
        }
    }
}
