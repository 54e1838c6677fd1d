/*
 * Keeps a chip's capability parameters in step with a receiver card. Init binds the chip
 * implementation object, reads the module scan type from the card and passes the rest of the setup
 * to the row-decoding base class. The two sync methods copy the RGB values of the chip's selected
 * register set to the card's register groups and back, limited to the shorter of the two lists.
 * PartNumPerRefControlParameter and MutiRateControlParameter are two views of one setting, and
 * each setter recomputes the other through the virtual conversion methods. Subclasses fill in the
 * empty Save hooks to write their own values to the card.
 */
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts {
    /// <summary>
    /// 芯片能力参数集抽象类
    /// </summary>
    public abstract class AbstractChipCapabilityParameters<T> : AbstractRowDecodingAttributesSet where T : class, new() {
        /// <summary>
        /// 扫描类型
        /// </summary>
        private int _scanType = -1;
        /// <summary>
        /// Holds -1 until Init copies the card's ModuleScanType into it.
        /// </summary>
        public int ScanType {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 每行对应行驱动个数
        /// </summary>
        private int _partNumPerRefControlParameter = 0;
        /// <summary>
        /// The converted value goes straight into the backing field of MutiRateControlParameter,
        /// not through its setter, so the pair never recurses. The value set here is kept as given:
        /// setting 3 leaves this at 3 and makes the multi-refresh code 3.
        /// </summary>
        public int PartNumPerRefControlParameter {
            get { return _partNumPerRefControlParameter; }
            set {
                _partNumPerRefControlParameter = value;
                _mutiRateControlParameter = PartNumToMutiRate(_partNumPerRefControlParameter);
            }
        }

        /// <summary>
        /// 多刷新控制参数
        /// </summary>
        private byte _mutiRateControlParameter = 0;
        /// <summary>
        /// Rebuilds the part count from the code instead of keeping an earlier one. Setting 3 here
        /// makes PartNumPerRefControlParameter 4, and any code MutiRateToPartNum does not list also
        /// yields 4.
        /// </summary>
        public byte MutiRateControlParameter {
            get { return _mutiRateControlParameter; }
            set {
                _mutiRateControlParameter = value;
                _partNumPerRefControlParameter = MutiRateToPartNum(_mutiRateControlParameter);
            }
        }

        /// <summary>
        /// 芯片实现对象
        /// </summary>
        [JsonIgnore]
        private ChipAbstract<T> _chipObject = null;
        /// <summary>
        /// Returns null until Init runs.
        /// </summary>
        public ChipAbstract<T> GetChipObject() {
            return _chipObject;
        }

        /// <summary>
        /// Returns the FixedValue of the FrequencyDefaults entry at SelectIndex. It falls back to
        /// 60 when there is no chip object, no defaults list, or SelectIndex is not below the
        /// list's count.
        /// </summary>
        public float GetSelectFixedValue() {
            if (_chipObject == null) {
                return 60f;
            } else if (_chipObject.FrequencyDefaults != null && _chipObject.FrequencyDefaults.Count > _chipObject.SelectIndex) {
                return _chipObject.FrequencyDefaults[_chipObject.SelectIndex].FixedValue;
            } else {
                return 60f;
            }
        }

        /// <summary>
        /// Empty hook that SyncRegisterDataToReceiverCard calls last, after any register copy;
        /// subclasses override it to write their UI values to the card.
        /// </summary>
        public virtual void SaveUiParamToReceiverCard() { }

        public void SyncRegisterDataToReceiverCard() {
            // Nothing is written when the chip object or card is missing, or when the chip has no
            // card parameters.
            if (_chipObject == null || GetReceiverCard() == null || _chipObject.CardParam == null || _chipObject.CardParam.Count <= 0) {
                return;
            }

            try {
                // SelectIndex is checked against Register here; when it is out of range the
                // register copy is skipped and only the UI values are saved.
                int index = _chipObject.SelectIndex;
                if (_chipObject.Register != null && index >= 0 && index < _chipObject.Register.Count && _chipObject.Register[index].Registers != null) {
                    if (_chipObject.Register[index].Registers.Count > 0) {
                        // Only as many groups as both lists hold are copied; for example, 8
                        // registers and 6 card groups copy 6.
                        int count = Math.Min(_chipObject.Register[index].Registers.Count, GetReceiverCard().ConstData.ChipRegisterGroups.Length);
                        for (var i = 0; i < count; i++) {
                            GetReceiverCard().ConstData.ChipRegisterGroups[i].Red = _chipObject.Register[index].Registers[i].R;
                            GetReceiverCard().ConstData.ChipRegisterGroups[i].Green = _chipObject.Register[index].Registers[i].G;
                            GetReceiverCard().ConstData.ChipRegisterGroups[i].Blue = _chipObject.Register[index].Registers[i].B;
                        }

                        // Registers flagged IsScan02Reg are also mirrored by position into the
                        // Scanboard02Info config slots. Only positions 0 to 5 have a slot, so
                        // later positions are not mirrored, and each channel value is cast to
                        // short.
                        for (var i = 0; i < count; i++) {
                            Register register = _chipObject.Register[index].Registers[i];
                            if (register.IsScan02Reg) {
                                switch (i) {
                                    case 0:
                                        GetReceiverCard().Scanboard02Info.FirstConfigRegister = new short[] { (short)register.R, (short)register.G, (short)register.B };
                                        break;
                                    case 1:
                                        GetReceiverCard().Scanboard02Info.SecondConfigRegister = new short[] { (short)register.R, (short)register.G, (short)register.B };
                                        break;
                                    case 2:
                                        GetReceiverCard().Scanboard02Info.ThirdConfigRegister = new short[] { (short)register.R, (short)register.G, (short)register.B };
                                        break;
                                    case 3:
                                        GetReceiverCard().Scanboard02Info.ForthConfigRegister = new short[] { (short)register.R, (short)register.G, (short)register.B };
                                        break;
                                    case 4:
                                        GetReceiverCard().Scanboard02Info.FifthConfigRegister = new short[] { (short)register.R, (short)register.G, (short)register.B };
                                        break;
                                    case 5:
                                        GetReceiverCard().Scanboard02Info.SixthConfigRegister = new short[] { (short)register.R, (short)register.G, (short)register.B };
                                        break;
                                }
                            }
                        }
                    }
                }
                this.SaveUiParamToReceiverCard();
            } catch(Exception ex) {
                // Exceptions are logged and not rethrown, and any groups copied before the failure
                // stay on the card.
                ChipLogger.Instance.Log("", "SyncRegisterDataToReceiver Exception=" + ex.ToString());
            }
        }

        /// <summary>
        /// Works in the opposite direction: reads each card register group's Red, Green and Blue
        /// into the selected register set, over the same shorter-of-both count. Scanboard02Info is
        /// not read back and SaveUiParamToReceiverCard is not called.
        /// </summary>
        public void SyncReceiverCardToRegisterData() {
            if (GetReceiverCard() == null || _chipObject == null || _chipObject.Register == null || _chipObject.SelectIndex > _chipObject.Register.Count - 1) {
                return;
            }
            
            try {
                if (_chipObject.Register[_chipObject.SelectIndex].Registers != null) {
                    if (_chipObject.Register[_chipObject.SelectIndex].Registers.Count > 0) {
                        int count = Math.Min(_chipObject.Register[_chipObject.SelectIndex].Registers.Count, GetReceiverCard().ConstData.ChipRegisterGroups.Length);
                        for (var i = 0; i < count; i++) {
                            _chipObject.Register[_chipObject.SelectIndex].Registers[i].R = GetReceiverCard().ConstData.ChipRegisterGroups[i].Red;
                            _chipObject.Register[_chipObject.SelectIndex].Registers[i].G = GetReceiverCard().ConstData.ChipRegisterGroups[i].Green;
                            _chipObject.Register[_chipObject.SelectIndex].Registers[i].B = GetReceiverCard().ConstData.ChipRegisterGroups[i].Blue;
                        }
                    }
                }
            } catch (Exception ex) {
                // Errors are logged and not rethrown, so a partial read leaves the earlier
                // registers already overwritten.
                ChipLogger.Instance.Log("", "SyncReceiverCardToRegisterData Exception=" + ex.ToString());
            }
        }

        /// <summary>
        /// 每行对应行驱动个数 转 多刷新控制参数
        /// </summary>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        public virtual byte PartNumToMutiRate(int partNumPerRef) {
            // Maps counts to codes in steps: 1 or less gives 0, 2 gives 2, and 3 or more gives 3.
            // This means 3 and 4 share code 3, which converts back to 4.
            byte mutiRate = 0;

            if (partNumPerRef <= 1) {
                mutiRate = 0;
            } else if (partNumPerRef <= 2) {
                mutiRate = 2;
            } else {
                mutiRate = 3;
            }

            return mutiRate;
        }

        /// <summary>
        /// 多刷新控制参数 转 每行对应行驱动个数
        /// </summary>
        /// <param name="mutiRate"></param>
        /// <returns></returns>
        public virtual int MutiRateToPartNum(byte mutiRate) {
            // Code 0 gives 1, 2 gives 2, and 3 gives 4. Every other code, including 1, also gives
            // 4.
            int partNumPerRef = 1;

            switch (mutiRate) {
            case 0:
                partNumPerRef = 1;
                break;
            case 2:
                partNumPerRef = 2;
                break;
            case 3:
                partNumPerRef = 4;
                break;
            default:
                partNumPerRef = 4;
                break;
            }

            return partNumPerRef;
        }

        /// <summary>
        /// Sets the chip object and ScanType first, then base.Init builds the row-decoding
        /// calculator from the same receiver, line scan time and chip object. The receiver must not
        /// be null because its scan type is read here, and SaveScanType runs last so an override
        /// sees the new ScanType.
        /// </summary>
        public void Init(ReceiverCard receiver, int lineScanTime, ChipAbstract<T> chipObject) {
            _chipObject = chipObject;
            _scanType = receiver.ConstData.CabinetConstructionInfo.ModuleScanType;
            base.Init(receiver, lineScanTime, chipObject);
            SaveScanType();
        }

        /// <summary>
        /// Empty hooks for subclasses; of these, only SaveScanType is called here, from Init.
        /// </summary>
        public virtual void SavePartNumPerRefControlParameter() {
        }

        public virtual void SaveScanType() {
        }
    }
}
