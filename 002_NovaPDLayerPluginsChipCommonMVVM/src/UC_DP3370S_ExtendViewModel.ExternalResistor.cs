/*
 * Maps UI settings for a DP3370S driver chip onto chip register bit fields. Most setters ignore an
 * unchanged value, store the new one, and build UCPropertyNotifyModel entries (register index,
 * colour channel, bit range, value). They pass these entries to the UCPropertyNotify delegate and
 * then raise PropertyChanged. The external-resistor path has three parts: the selector writes bit
 * 7 of 0x07 on all three channels; each resistance is stored as four decimal digits in virtual
 * registers 0x11 to 0x16; and each resistance is turned into an output current that sets gain bits
 * in 0x06 and 0x0d. UpDataIsExternalResistor reads register contents back into these properties.
 * The gray-level properties split a level into four bit fields, then rebuild it from RegisterList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ChipCommon.Model;
using ChipCommon.Interfaces;
using Common.Log;
using Common.Public;
using GalaSoft.MvvmLight;
using LangStrResource;
using Nova.DMLayer.Common;
using System.Windows;
using Application = System.Windows.Application;
using Newtonsoft.Json;
using System.Runtime;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class UC_DP3370S_ExtendViewModel : ViewModelBase, IUCPropertyNotify,IChipCurrentGain
    {
        #region 属性

        #region 异形驱动控制器

        /// <summary>
        /// Mirrors bit 7 of register 0x0F on the red channel (true sends 1, false sends 0); the G
        /// and B properties write the same bit on their own channels.
        /// </summary>
        public bool CoupledOptimization1EnableR
        {
            get
            {
                return _coupledOptimization1EnableR;
            }
            set
            {
                // The equality guard stops a repeated binding update from sending another register
                // write or change notification.
                if (value == _coupledOptimization1EnableR) return;
                _coupledOptimization1EnableR = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0F, RGBType = RGBType.R, StartBitIndex = 7, EndBitIndex = 7, Value = value ? 1 : 0}
                };
                // With no subscriber on UCPropertyNotify nothing reaches the registers, but the
                // stored field and the property notification still change.
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization1EnableR");
            }
        }

        /// <summary>
        /// Same bit 7 of 0x0F as the red flag, written only for the green channel.
        /// </summary>
        public bool CoupledOptimization1EnableG
        {
            get
            {
                return _coupledOptimization1EnableG;
            }
            set
            {
                if (value == _coupledOptimization1EnableG) return;
                _coupledOptimization1EnableG = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0F, RGBType = RGBType.G, StartBitIndex = 7, EndBitIndex = 7, Value = value ? 1 : 0}
                };
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization1EnableG");
            }
        }

        /// <summary>
        /// Same bit 7 of 0x0F, written only for the blue channel.
        /// </summary>
        public bool CoupledOptimization1EnableB
        {
            get
            {
                return _coupledOptimization1EnableB;
            }
            set
            {
                if (value == _coupledOptimization1EnableB) return;
                _coupledOptimization1EnableB = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0F, RGBType = RGBType.B, StartBitIndex = 7, EndBitIndex = 7, Value = value ? 1 : 0}
                };
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization1EnableB");
            }
        }

        /// <summary>
        /// Start 4 and end 0 select bits 4 down to 0 of 0x0C, a 0 to 31 field for the red channel;
        /// the value is handed over as is, without clamping here.
        /// </summary>
        public int CoupledOptimization2R
        {
            get
            {
                return _coupledOptimization2R;
            }
            set
            {
                if (value == _coupledOptimization2R) return;
                _coupledOptimization2R = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0C, RGBType = RGBType.R, StartBitIndex = 4, EndBitIndex = 0, Value = value}
                };
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization2R");
            }
        }

        /// <summary>
        /// Green counterpart of the five-bit 0x0C[4:0] field.
        /// </summary>
        public int CoupledOptimization2G
        {
            get
            {
                return _coupledOptimization2G;
            }
            set
            {
                if (value == _coupledOptimization2G) return;
                _coupledOptimization2G = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0C, RGBType = RGBType.G, StartBitIndex = 4, EndBitIndex = 0, Value = value}
                };
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization2G");
            }
        }

        /// <summary>
        /// Blue counterpart of the five-bit 0x0C[4:0] field.
        /// </summary>
        public int CoupledOptimization2B
        {
            get
            {
                return _coupledOptimization2B;
            }
            set
            {
                if (value == _coupledOptimization2B) return;
                _coupledOptimization2B = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0C, RGBType = RGBType.B, StartBitIndex = 4, EndBitIndex = 0, Value = value}
                };
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization2B");
            }
        }

        /// <summary>
        /// Bit 5 of 0x0C sits just above the five-bit CoupledOptimization2 field in bits 4..0, so
        /// the value and its enable flag share one register per channel.
        /// </summary>
        public bool CoupledOptimization2EnabledR
        {
            get
            {
                return _coupledOptimization2EnableR;
            }
            set
            {
                if (value == _coupledOptimization2EnableR) return;
                _coupledOptimization2EnableR = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0C, RGBType = RGBType.R, StartBitIndex = 5, EndBitIndex = 5, Value = value ? 1 : 0}
                };
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization2EnabledR");
            }
        }

        public bool CoupledOptimization2EnabledG
        {
            get
            {
                return _coupledOptimization2EnableG;
            }
            set
            {
                if (value == _coupledOptimization2EnableG) return;
                _coupledOptimization2EnableG = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0C, RGBType = RGBType.G, StartBitIndex = 5, EndBitIndex = 5, Value = value ? 1 : 0}
                };
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization2EnabledG");
            }
        }

        public bool CoupledOptimization2EnabledB
        {
            get
            {
                return _coupledOptimization2EnableB;
            }
            set
            {
                if (value == _coupledOptimization2EnableB) return;
                _coupledOptimization2EnableB = value;
                var properties = new List<UCPropertyNotifyModel>()
                {
                    new UCPropertyNotifyModel(){ Index = 0x0C, RGBType = RGBType.B, StartBitIndex = 5, EndBitIndex = 5, Value = value ? 1 : 0}
                };
                UCPropertyNotify?.Invoke(properties);
                RaisePropertyChanged("CoupledOptimization2EnabledB");
            }
        }
        /// <summary>
        /// K_PRECHA writes no register itself; it only drives whether the CoupledOptimization2
        /// controls are shown, which happens when it equals 1.
        /// </summary>
        public int K_PRECHA
        {
            get
            {
                return _K_PRECHA;
            }
            set
            {
                if (value == _K_PRECHA) return;
                _K_PRECHA = value;
                UpdateCoupledOptimization2Visibility();
                RaisePropertyChanged("K_PRECHA");
            }
        }

        /// <summary>
        /// Plain UI flag; setting it sends nothing to the chip.
        /// </summary>
        public bool CoupledOptimization2Visibility
        {
            get => _coupledOptimization2Visibility;
            set
            {
                if (value == _coupledOptimization2Visibility) return;
                _coupledOptimization2Visibility = value;
                RaisePropertyChanged("CoupledOptimization2Visibility");
            }
        }

        /// <summary>
        /// Assigning the property raises the change only when the value differs, so the explicit
        /// raise here also notifies when it stayed the same.
        /// </summary>
        private void UpdateCoupledOptimization2Visibility()
        {
            CoupledOptimization2Visibility = K_PRECHA == 1;
            RaisePropertyChanged("CoupledOptimization2Visibility");
        }

        #endregion

        #region 外部电阻控制
        /// <summary>
        /// UI enable flag for the resistor inputs; it is set from IsExternalResistor and then
        /// re-checked by UpdateUIVisibility.
        /// </summary>
        public bool IsExternalResistorEnable
        {
            get => _isExternalResistorEnable;
            set
            {
                if (value == _isExternalResistorEnable) return;
                _isExternalResistorEnable = value;
                // When K_IR is 1, UpdateUIVisibility assigns this property again as
                // IsExternalResistor == 1, so that value wins over the one just stored; the nested
                // call ends at the equality guard because the field already matches.
                UpdateUIVisibility();
                RaisePropertyChanged("IsExternalResistorEnable");
               
            }
        }

        /// <summary>
        /// Selector value where 1 means external resistor; it goes unchanged into bit 7 of 0x07 for
        /// R, G and B in a single notification, so the three channels always receive the same
        /// setting.
        /// </summary>
        public int IsExternalResistor
        {
            get => _isExternalResistor;
            set
            {
                if (value == _isExternalResistor) return;
                _isExternalResistor = value;

                var properties = new List<UCPropertyNotifyModel>();
                properties.Add(new UCPropertyNotifyModel() { Index = 0x07, RGBType = RGBType.R, StartBitIndex = 7, EndBitIndex = 7, Value = value });
                properties.Add(new UCPropertyNotifyModel() { Index = 0x07, RGBType = RGBType.G, StartBitIndex = 7, EndBitIndex = 7, Value = value });
                properties.Add(new UCPropertyNotifyModel() { Index = 0x07, RGBType = RGBType.B, StartBitIndex = 7, EndBitIndex = 7, Value = value });
                UCPropertyNotify?.Invoke(properties);


                // The enable flag and the current refresh run after _isExternalResistor already
                // holds the new selection, so UpdateCurrentGain sees the switched mode.
                IsExternalResistorEnable = value == 1;
                UpdateCurrentGain(); // 内外切换更新电流
                RaisePropertyChanged("IsExternalResistor");

               
               
            }
        }

        /// <summary>
        /// Option list for the resistor selector; the setter raises a change even when the same
        /// collection is assigned again.
        /// </summary>
        public ObservableCollection<KeyAndValue> IsExternalResistor_ItemSource
        {
            get => _isExternalResistor_ItemSource;
            set
            {
                _isExternalResistor_ItemSource = value;
                RaisePropertyChanged("IsExternalResistor_ItemSource");
            }
        }

        /// <summary>
        /// A null selection is ignored. The stored item is the list entry whose Key matches, not
        /// the passed object, so the binding keeps the list's own instance. If no entry matches,
        /// the field becomes null while IsExternalResistor still takes value.Key.
        /// </summary>
        public KeyAndValue IsExternalResistorItem
        {
            get => _isExternalResistorItem;
            set
            {
                if (value == null) return;
                _isExternalResistorItem = IsExternalResistor_ItemSource.FirstOrDefault(x => value.Key == x.Key);
                IsExternalResistor = value.Key;
                RaisePropertyChanged("IsExternalResistorItem");
            }
        }

        /// <summary>
        /// Order matters: the value is stored first. It is then encoded into virtual registers
        /// 0x11/0x12 for all channels and announced. Last, SaveResistanceRed reads the property
        /// back to recompute the red current and gain registers.
        /// </summary>
        public float RResistance
        {
            get => _rResistance;
            set
            {
                if (_rResistance == value) return;
                _rResistance = value;
                UpdateResistanceVirtualRegisters(RGBType.All, 0x11, 0x12, value);
                RaisePropertyChanged("RResistance");
                SaveResistanceRed();
            }
        }

        /// <summary>
        /// Green resistance uses virtual registers 0x13/0x14 and SaveResistanceGreen, in the same
        /// order as the red path.
        /// </summary>
        public float GResistance
        {
            get => _gResistance;
            set
            {
                if (_gResistance == value) return;
                _gResistance = value;
                UpdateResistanceVirtualRegisters(RGBType.All, 0x13, 0x14, value);

                RaisePropertyChanged("GResistance");
                SaveResistanceGreen();
            }
        }

        /// <summary>
        /// Blue resistance uses virtual registers 0x15/0x16 and SaveResistanceBlue, in the same
        /// order as the red path.
        /// </summary>
        public float BResistance
        {
            get => _bResistance;
            set
            {
                if (_bResistance == value) return;
                _bResistance = value;
                UpdateResistanceVirtualRegisters(RGBType.All, 0x15, 0x16, value);

                RaisePropertyChanged("BResistance");
                SaveResistanceBlue();
             
            }
        }

        /// <summary>
        /// Display text such as "3.00mA", written by SaveResistanceRed; the setter raises a change
        /// even when the text is unchanged.
        /// </summary>
        public string RCurOutput
        {
            get => _rCurOutput;
            set
            {
                _rCurOutput = value;
                RaisePropertyChanged("RCurOutput");
            }
        }

        /// <summary>
        /// Green current text, written by SaveResistanceGreen.
        /// </summary>
        public string GCurOutput
        {
            get => _gCurOutput;
            set
            {
                _gCurOutput = value;
                RaisePropertyChanged("GCurOutput");
            }
        }

        /// <summary>
        /// Blue current text, written by SaveResistanceBlue.
        /// </summary>
        public string BCurOutput
        {
            get => _bCurOutput;
            set
            {
                _bCurOutput = value;
                RaisePropertyChanged("BCurOutput");
            }
        }

        /// <summary>
        /// UpdateUIVisibility re-derives this flag from K_IR, so assigning a value that disagrees
        /// with K_IR is overwritten at once by the nested call.
        /// </summary>
        public bool IsExternalResistorSupported
        {
            get => _isExternalResistorSupported;
            set
            {
                if (_isExternalResistorSupported == value) return;
                _isExternalResistorSupported = value;
                UpdateUIVisibility();
                RaisePropertyChanged("IsExternalResistorSupported");
            }
        }

        /// <summary>
        /// K_IR equal to 1 turns on IsExternalResistorSupported, which in turn refreshes the enable
        /// state through UpdateUIVisibility.
        /// </summary>
        public int K_IR
        {
            get => _k_ir;
            set
            {
                if (_k_ir == value) return;
                _k_ir = value;
                IsExternalResistorSupported = value== 1;
                RaisePropertyChanged("K_IR");                
            }
        }

        /// <summary>
        /// Keeps both flags consistent with K_IR and IsExternalResistor. Support is true only when
        /// K_IR is 1, and only then is the enable flag recomputed. When K_IR is not 1 the enable
        /// flag keeps its previous value. Both names are raised at the end even when nothing
        /// changed.
        /// </summary>
        private void UpdateUIVisibility()
        {
            if (K_IR != 1)
            {
                IsExternalResistorSupported = false;
            }
            else
            {
                IsExternalResistorSupported = true;
                IsExternalResistorEnable = IsExternalResistor == 1;
            }
            RaisePropertyChanged("IsExternalResistorSupported");
            RaisePropertyChanged("IsExternalResistorEnable");
        }
        /// <summary>
        /// Encodes a resistance as decimal digits. reg1 holds the integer part in bits 7..0 and
        /// tenths in bits 15..8; reg2 holds hundredths in bits 7..0 and thousandths in bits 15..8.
        /// Example: 12.345 gives 12, then fraction 345 splits into 3, 4 and 5. Nothing is sent
        /// while the register table is empty or null.
        /// </summary>
        private void UpdateResistanceVirtualRegisters(RGBType rgbType, int reg1, int reg2, float resistancevalue)
        {
            if (RegisterList == null || !(RegisterList.Count > 0)) return;

            // 将电阻值转换为四部分：整数部分、十分之一部分、百分之一部分和千分之一部分
            int intPart = (int)resistancevalue;
            // Scaling by 1000 and keeping the remainder leaves the three fractional digits;
            // anything past the thousandths is cut off by the int cast, not rounded.
            int fraction = (int)(resistancevalue * 1000) % 1000;
            int tenthPart = fraction / 100;
            int hundredthPart = (fraction / 10) % 10;
            int thousandthPart = fraction % 10;

            // 更新虚拟寄存器
            var properties = new List<UCPropertyNotifyModel>();
            properties.Add(new UCPropertyNotifyModel() { Index = reg1, RGBType = rgbType, StartBitIndex = 7, EndBitIndex = 0, Value = intPart });
            properties.Add(new UCPropertyNotifyModel() { Index = reg1, RGBType = rgbType, StartBitIndex = 15, EndBitIndex = 8, Value = tenthPart });
            properties.Add(new UCPropertyNotifyModel() { Index = reg2, RGBType = rgbType, StartBitIndex = 7, EndBitIndex = 0, Value = hundredthPart });
            properties.Add(new UCPropertyNotifyModel() { Index = reg2, RGBType = rgbType, StartBitIndex = 15, EndBitIndex = 8, Value = thousandthPart });
            UCPropertyNotify?.Invoke(properties);
        }

        /// <summary>
        /// Reverses the digit encoding from the V field of each register; the digits 12, 3, 4, 5
        /// give 12 + 0.3 + 0.04 + 0.005 = 12.345. Without a register table it returns 0.
        /// </summary>
        private float ReadResistanceFromVirtualRegisters(int reg1, int reg2)
        {
            if (RegisterList == null || !(RegisterList.Count > 0)) return 0.0f;

            // 从虚拟寄存器中读取各个部分
            int intPart = (int)UIntOperation.GetBitsValue(RegisterList[reg1].V, 7, 0);
            int tenthPart = (int)UIntOperation.GetBitsValue(RegisterList[reg1].V, 15, 8);
            int hundredthPart = (int)UIntOperation.GetBitsValue(RegisterList[reg2].V, 7, 0);
            int thousandthPart = (int)UIntOperation.GetBitsValue(RegisterList[reg2].V, 15, 8);

            // 计算电阻值
            float resistanceValue = intPart + tenthPart * 0.1f + hundredthPart * 0.01f + thousandthPart * 0.001f;
            return resistanceValue;
        }

        /// <summary>
        /// Output current = 18.6 / resistance * RResistorGain * 0.01. Example: resistance 6.2 and
        /// gain 100 give 3 * 100 * 0.01 = 3.00, shown as "3.00mA". That current and the brightness
        /// level from register 9 bits 7..5 feed CallDllToReg, whose two outputs land in red bits of
        /// 0x06 and 0x0d.
        /// </summary>
        private void SaveResistanceRed()
        {
            if (RegisterList == null || !(RegisterList.Count > 0)) return;
            //寄存器09[7:5]：显示亮度级
            byte wrg_inflect_point_level = (byte)UIntOperation.GetBitsValue(RegisterList[9].R, 7, 5); // 换算成电流要用
            int reg08 = 0;
            int reg0f = 0;
            double gain = 18.6 / RResistance * RResistorGain * 0.01; // 电阻计算电流
            RCurOutput = gain.ToString("f2") + "mA";
            // Both outputs start at 0; if the calculation throws before setting them, zeros are
            // what get written below.
            CallDllToReg(ref reg08, ref reg0f, gain, wrg_inflect_point_level);
            // These writes go straight into RegisterList instead of through UCPropertyNotify; the
            // byte cast keeps only the low eight bits of each result.
            RegisterList[0x06].R = UIntOperation.SetBitsValue(RegisterList[0x06].R, 7, 0, (byte)reg08); // 08[7]:08[0] -> 06[7]:06[0]
            RegisterList[0x0d].R = UIntOperation.SetBitsValue(RegisterList[0x0d].R, 6, 0, (byte)reg0f);  // 0f[7]:0f[1] -> 0d[6]:0d[0]
        }

        /// <summary>
        /// Green version of the same current calculation, using GResistance, GResistorGain and the
        /// G fields of registers 9, 0x06 and 0x0d.
        /// </summary>
        private void SaveResistanceGreen()
        {
            if (RegisterList == null || !(RegisterList.Count > 0)) return;
            //寄存器09[7:5]：显示亮度级
            byte wrg_inflect_point_level = (byte)UIntOperation.GetBitsValue(RegisterList[9].G, 7, 5); // 换算成电流要用
            int reg08 = 0;
            int reg0f = 0;
            double gain = 18.6 / GResistance * GResistorGain * 0.01; // 电阻计算电流
            GCurOutput = gain.ToString("f2") + "mA";
            CallDllToReg(ref reg08, ref reg0f, gain, wrg_inflect_point_level);
            RegisterList[0x06].G = UIntOperation.SetBitsValue(RegisterList[0x06].G, 7, 0, (byte)reg08); // 08[7]:08[0] -> 06[7]:06[0]
            RegisterList[0x0d].G = UIntOperation.SetBitsValue(RegisterList[0x0d].G, 6, 0, (byte)reg0f);  // 0f[7]:0f[1] -> 0d[6]:0d[0]
        }
        /// <summary>
        /// Blue version of the same current calculation, using BResistance, BResistorGain and the B
        /// fields of registers 9, 0x06 and 0x0d.
        /// </summary>
        private void SaveResistanceBlue()
        {
            if (RegisterList == null || !(RegisterList.Count > 0)) return;
            //寄存器09[7:5]：亮度级
            byte wrg_inflect_point_level = (byte)UIntOperation.GetBitsValue(RegisterList[9].B, 7, 5); // 换算成电流要用
            int reg08 = 0;
            int reg0f = 0;
            double gain = 18.6 / BResistance * BResistorGain * 0.01; // 电阻计算电流
            BCurOutput = gain.ToString("f2") + "mA";
            CallDllToReg(ref reg08, ref reg0f, gain, wrg_inflect_point_level);
            RegisterList[0x06].B = UIntOperation.SetBitsValue(RegisterList[0x06].B, 7, 0, (byte)reg08); // 08[7]:08[0] -> 06[7]:06[0]
            RegisterList[0x0d].B = UIntOperation.SetBitsValue(RegisterList[0x0d].B, 6, 0, (byte)reg0f);  // 0f[7]:0f[1] -> 0d[6]:0d[0]
        }

        /// <summary>
        /// Runs the chip calculation for "DP3370S". Any exception is logged with its stack trace
        /// and swallowed, so the caller continues with whatever the ref values hold.
        /// </summary>
        public void CallDllToReg(ref int reg08, ref int reg0f, double gaincacl, byte inflectPointLevel)
        {
            try
            {
                IGAIN_REG_CALCULATION(ref reg08, ref reg0f, "DP3370S", gaincacl, inflectPointLevel);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo() { Content = "调用德普excel_dll IGAIN_REG_CALCULATION失败, ex = $" + ex.StackTrace });
            }
        }

        //恒定电流开关
        private void UpDataIsExternalResistor(List<Register> registers)
        {
            // 读取电流增益
            if (IsExternalResistor == 0)     // 只有内置电阻才需要更新UI电流值
            {
                // Current gains are loaded only in internal-resistor mode: the 0x06 bits 7..0 per
                // channel pass through RegValueToUICurrentValue into the UI gain properties.
                RCurrentGain = (RegValueToUICurrentValue((UInt16)UIntOperation.GetBitsValue(registers[0x06].R, 7, 0)));
                GCurrentGain = (RegValueToUICurrentValue((UInt16)UIntOperation.GetBitsValue(registers[0x06].G, 7, 0)));
                BCurrentGain = (RegValueToUICurrentValue((UInt16)UIntOperation.GetBitsValue(registers[0x06].B, 7, 0)));
            }

            // 从虚拟寄存器读取电阻值
            RResistance = ReadResistanceFromVirtualRegisters(0x11, 0x12);
            // Resistances come from RegisterList, not from the registers argument. Each assignment
            // runs its setter, so a changed value is re-encoded into the virtual registers and its
            // current recomputed.
            GResistance = ReadResistanceFromVirtualRegisters(0x13, 0x14);
            BResistance = ReadResistanceFromVirtualRegisters(0x15, 0x16);
            // The resistor gains are assigned after the resistances, so any current recomputed by
            // the resistance setters above uses the gain values held at that moment.
            RResistorGain = (byte)UIntOperation.GetBitsValue(registers[0x07].V, 7, 0);
            GResistorGain = (byte)UIntOperation.GetBitsValue(registers[0x08].V, 7, 0);
            BResistorGain = (byte)UIntOperation.GetBitsValue(registers[0x09].V, 7, 0);
        }

        /// <summary>
        /// Piecewise map from UI current step to register code with four offsets. 0 to 38 become
        /// 0x19 to 0x3F; 39 to 70 become 0x60 to 0x7F; 71 to 91 become 0xAB to 0xBF; above 91 the
        /// offset is 0x94, so 92 becomes 0xF0.
        /// </summary>
        private static ushort UICurrentValueToRegValue(ushort current)
        {
            if (current <= 38)
            {
                return (ushort)(current + 0x19);
            }
            else if (current <= 70)
            {
                return (ushort)(current + 0x39);
            }
            else if (current <= 91)
            {
                return (ushort)(current + 0x64);
            }
            else
            {
                return (ushort)(current + 0x94);
            }
        }

        /// <summary>
        /// The inverse of UICurrentValueToRegValue. Register values that lie in a gap, for example
        /// 0x40 to 0x5F, map to UI values that belong to another range. Values below 0x19 give
        /// 0.
        /// </summary>
        private static ushort RegValueToUICurrentValue(ushort current)
        {
            if (current <= 0x3f)
            {
                // Math.Max keeps codes below 0x19 at 0 instead of letting a negative difference
                // wrap through the ushort cast.
                return (ushort)Math.Max(current - 0x19, 0);
            }
            else if (current <= 0x7f)
            {
                // Example of a round trip: UI step 39 encodes to 0x60, and 0x60 - 0x39 gives 39
                // back.
                return (ushort)(current - 0x39);
            }
            else if (current <= 0xbf)
            {
                return (ushort)(current - 0x64);
            }
            else
            {
                return (ushort)(current - 0x94);
            }
        }

        /// <summary>
        /// Resistance = 18600 * gainOne * 0.01 / ((1 + 0.5 * level) * (70 + 0.4 * (gainTwo - 32)) *
        /// gainNo), rounded to three decimals. Example: gainOne 100, level 0, gainTwo 32 and gainNo
        /// 1 give 18600 / 70 = 265.714. A gainTwo below 32 lowers the middle factor, because the
        /// subtraction is done as int.
        /// </summary>
        private static float GetResistance(byte withourResistantGainOne, int constantCurrentOutputInflectPointLevel,
            byte currentGainTwo, byte gainNo)
        {
            return (float)Math.Round(18600.0 * withourResistantGainOne * 0.01f / ((1 + 0.5 * constantCurrentOutputInflectPointLevel) * (70 + 0.4 * (currentGainTwo - 32)) * gainNo), 3);
        }
        #endregion

        #region  低灰度显示增强
        /// <summary>
        /// Low-gray enhancement is one bit per channel, bit 0 of register 0x08, written through
        /// UpdateRegister.
        /// </summary>
        public bool LowGrayDisplayEnhanceR
        {
            get => _lowGrayDisplayEnhanceR;
            set
            {
                if (_lowGrayDisplayEnhanceR == value) return;
                _lowGrayDisplayEnhanceR = value;
                UpdateRegister(RGBType.R, value);
                RaisePropertyChanged("LowGrayDisplayEnhanceR");
            }
        }

        public bool LowGrayDisplayEnhanceG
        {
            get => _lowGrayDisplayEnhanceG;
            set
            {
                if (_lowGrayDisplayEnhanceG == value) return;
                _lowGrayDisplayEnhanceG = value;
                UpdateRegister(RGBType.G, value);
                RaisePropertyChanged("LowGrayDisplayEnhanceG");
            }
        }

        public bool LowGrayDisplayEnhanceB
        {
            get => _lowGrayDisplayEnhanceB;
            set
            {
                if (_lowGrayDisplayEnhanceB == value) return;
                _lowGrayDisplayEnhanceB = value;
                UpdateRegister(RGBType.B, value);
                RaisePropertyChanged("LowGrayDisplayEnhanceB");
            }
        }
        #endregion
        #region
        /// <summary>
        /// Shared one-bit writer for the three LowGrayDisplayEnhance setters; it sends only the
        /// chosen channel, so the other channels keep their bits.
        /// </summary>
        private void UpdateRegister(RGBType rgbType, bool value)
        {
            var properties = new List<UCPropertyNotifyModel>();
            properties.Add(new UCPropertyNotifyModel() { Index = 0x08, RGBType = rgbType, StartBitIndex = 0, EndBitIndex = 0, Value = value ? 1 : 0 });
            UCPropertyNotify?.Invoke(properties);
        }

        /// <summary>
        /// There is no equality guard here, so every assignment re-splits and re-raises, while each
        /// part setter only notifies when its own field changed. Only values above MaxGrayLevel are
        /// clamped.
        /// </summary>
        public int GrayLevelR
        {
            get => _grayLevelR;
            set
            {
                _grayLevelR = value;
                if (_grayLevelR > MaxGrayLevel)
                    _grayLevelR = MaxGrayLevel;
                value = _grayLevelR;
                // The gray level is split across four register fields: 6 bits, 1 bit, 1 bit and 1
                // bit. Example: 300 gives 44, then 300>>6 = 4, 300>>7 = 2, 300>>8 = 1. The shifted
                // values are not masked. The value is split after it is clamped to MaxGrayLevel.
                GrayLevelR1 = (byte)((value) & 0x3f);
                GrayLevelR2 = (byte)((value) >> 6);
                GrayLevelR3 = (byte)((value) >> 7);
                GrayLevelR4 = (byte)((value) >> 8);
                RaisePropertyChanged("GrayLevelR");
            }
        }

        /// <summary>
        /// Each part setter writes its own bit field through UCPropertyNotify and then rebuilds
        /// _grayLevelR from RegisterList. The rebuilt level therefore reflects whatever
        /// RegisterList holds once the notification returns.
        /// </summary>
        public int GrayLevelR1
        {
            get => _grayLevelR1;
            set
            {
                if (_grayLevelR1 == value)
                    return;
                _grayLevelR1 = value;
                UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>() { new UCPropertyNotifyModel() { Index = 0x11, RGBType = RGBType.R, StartBitIndex = 5, EndBitIndex = 0, Value = value } });
                // Rebuilds the level from the register bits rather than the field just set.
                // Example: 44 + 0*64 + 0*128 + 1*256 = 300. This reads RegisterList directly, so
                // it throws if the table is not loaded.
                _grayLevelR = (int)(UIntOperation.GetBitsValue(RegisterList[0x11].R, 5, 0) + UIntOperation.GetBitsValue(RegisterList[0x14].R, 3, 3) * 64 + UIntOperation.GetBitsValue(RegisterList[0x15].R, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[0x16].R, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelR");
            }
        }

        /// <summary>
        /// Bit 3 of 0x14 carries the 64 step of the red gray level.
        /// </summary>
        public int GrayLevelR2
        {
            get => _grayLevelR2;
            set
            {
                if (_grayLevelR2 == value)
                    return;
                _grayLevelR2 = value;
                UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>() { new UCPropertyNotifyModel() { Index = 0x14, RGBType = RGBType.R, StartBitIndex = 3, EndBitIndex = 3, Value = value } });
                _grayLevelR = (int)(UIntOperation.GetBitsValue(RegisterList[0x11].R, 5, 0) + UIntOperation.GetBitsValue(RegisterList[0x14].R, 3, 3) * 64 + UIntOperation.GetBitsValue(RegisterList[0x15].R, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[0x16].R, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelR");
            }
        }

        /// <summary>
        /// Bit 2 of 0x15 carries the 128 step of the red gray level.
        /// </summary>
        public int GrayLevelR3
        {
            get => _grayLevelR3;
            set
            {
                if (_grayLevelR3 == value)
                    return;
                _grayLevelR3 = value;
                UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>() { new UCPropertyNotifyModel() { Index = 0x15, RGBType = RGBType.R, StartBitIndex = 2, EndBitIndex = 2, Value = value } });
                _grayLevelR = (int)(UIntOperation.GetBitsValue(RegisterList[0x11].R, 5, 0) + UIntOperation.GetBitsValue(RegisterList[0x14].R, 3, 3) * 64 + UIntOperation.GetBitsValue(RegisterList[0x15].R, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[0x16].R, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelR");
            }
        }

        public int GrayLevelR4
        {
            get => _grayLevelR4;
            set
            {
                if (_grayLevelR4 == value)
                    return;
                _grayLevelR4 = value;
                // Bit 4 of 0x16 is the 256 step; the rebuild reads it back from there.
                UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>() { new UCPropertyNotifyModel() { Index = 0x16, RGBType = RGBType.R, StartBitIndex = 4, EndBitIndex = 4, Value = value } });
                _grayLevelR = (int)(UIntOperation.GetBitsValue(RegisterList[0x11].R, 5, 0) + UIntOperation.GetBitsValue(RegisterList[0x14].R, 3, 3) * 64 + UIntOperation.GetBitsValue(RegisterList[0x15].R, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[0x16].R, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelR");
            }
        }

        /// <summary>
        /// Green mirrors the red gray-level logic: the same clamp, the same split, and the same
        /// registers, on the G channel.
        /// </summary>
        public int GrayLevelG
        {
            get => _grayLevelG;
            set
            {
                _grayLevelG = value;
                if (_grayLevelG > MaxGrayLevel)
                    _grayLevelG = MaxGrayLevel;
                value = _grayLevelG;
                GrayLevelG1 = (byte)((value) & 0x3f);
                GrayLevelG2 = (byte)((value) >> 6);
                GrayLevelG3 = (byte)((value) >> 7);
                GrayLevelG4 = (byte)((value) >> 8);
                RaisePropertyChanged("GrayLevelG");
            }
        }

        /// <summary>
        /// Low six bits of the green level, in 0x11 bits 5..0, rebuilt from the G fields
        /// afterwards.
        /// </summary>
        public int GrayLevelG1
        {
            get => _grayLevelG1;
            set
            {
                if (_grayLevelG1 == value)
                    return;
                _grayLevelG1 = value;
                UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>() { new UCPropertyNotifyModel() { Index = 0x11, RGBType = RGBType.G, StartBitIndex = 5, EndBitIndex = 0, Value = value } });
                _grayLevelG = (int)(UIntOperation.GetBitsValue(RegisterList[0x11].G, 5, 0) + UIntOperation.GetBitsValue(RegisterList[0x14].G, 3, 3) * 64 + UIntOperation.GetBitsValue(RegisterList[0x15].G, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[0x16].G, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelG");
            }
        }

        /// <summary>
        /// Bit 3 of 0x14 on the green channel carries the 64 step of the green level.
        /// </summary>
        public int GrayLevelG2
        {
            get => _grayLevelG2;
            set
            {
                if (_grayLevelG2 == value)
                    return;
                _grayLevelG2 = value;
                UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>() { new UCPropertyNotifyModel() { Index = 0x14, RGBType = RGBType.G, StartBitIndex = 3, EndBitIndex = 3, Value = value } });
                _grayLevelG = (int)(UIntOperation.GetBitsValue(RegisterList[0x11].G, 5, 0) + UIntOperation.GetBitsValue(RegisterList[0x14].G, 3, 3) * 64 + UIntOperation.GetBitsValue(RegisterList[0x15].G, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[0x16].G, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelG");
            }
        }
        #endregion
        #endregion
    }
}
