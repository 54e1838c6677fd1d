/*
 * Extends the generic chip base with a blank-field preset and per-preset syncing, all tied to the
 * shared receiver card instance. Each preset index lines up across FrequencyDefaults, CardParam
 * and Register, and most methods read or write all three at the same position. InitParam
 * dispatches on a TransferState to initialise, refresh or save capability objects. The add, edit,
 * remove and copy overrides re-initialise the affected capability and resync grain data.
 * UpdateAllPreinstallsParams pushes every preset's registers and UI values into the receiver card.
 */
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Log;
using Common.Params;
using Common.Public.Enums;
using GalaSoft.MvvmLight.Messaging;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ScanBoard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    public abstract class ChipAbstract2<T> : ChipAbstract<T> where T : class, new()
    {
        /// <summary>
        /// Captured once per instance from the singleton; if the singleton's ReceiverCardInstance
        /// is later replaced, this field still points at the earlier card.
        /// </summary>
        private readonly ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;

        /// <summary>
        /// Backing value that the getter overwrites from the card whenever the card's
        /// CapabilityParam is present, so a value set here only lasts while that chain is missing.
        /// </summary>
        private int m_blackField;

        public virtual int Blackfield
        {
            get
            {
                // The card is the source of truth, so each read reloads BlankOptPreSet rather than
                // trusting the cached field.
                if (_receiverCard != null && _receiverCard.ConstData != null && _receiverCard.ConstData.CapabilityParam != null)
                {
                    m_blackField = _receiverCard.ConstData.CapabilityParam.BlankOptPreSet;
                }

                return m_blackField;
            }
            set
            {
                m_blackField = value;
                RaisePropertyChanged("Blackfield");
                if (_receiverCard != null && _receiverCard.ConstData != null && _receiverCard.ConstData.CapabilityParam != null)
                {
                    // The unchecked cast wraps values outside 0 to 65535, e.g. 70000 becomes 4464.
                    _receiverCard.ConstData.CapabilityParam.BlankOptPreSet = (ushort)m_blackField;
                }

                // A blank-field change affects every preset, so all of them are written back to
                // the card.
                UpdateAllPreinstallsParams();
            }
        }

        public override void InitParam(TransferState transferState)
        {
            try
            {
                // With no module info there is no scan type to read, so the method returns before
                // base.InitParam runs.
                if (_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos == null || _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length == 0)
                {
                    return;
                }

                base.InitParam(transferState);
                // The scan count is taken from the first module only; the enum goes through int
                // before becoming uint.
                ScanNum = (uint)(int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
                switch (transferState)
                {
                    case TransferState.初始化:
                        ((ICapabilityBase)CardParam[0]).Init(this, Register[0].Registers, FrequencyDefaults[0], true);
                        UpdateAllPreinstallsParams();
                        UpdateGrainSync();
                        break;
                    case TransferState.更新参数界面:
                        UpdateAllPreinstallsParams();
                        UpdateGrainSync();
                        break;
                    case TransferState.UI见面数据需要更新:
                        // Registers are refreshed first so each capability is re-initialised with
                        // the current register lists before saving its UI values to the card.
                        UpdateRegister();
                        if (CardParam != null && CardParam.Count > 0)
                        {
                            for (int i = 0; i < CardParam.Count; i++)
                            {
                                if (CardParam[i] is ICapabilityBase iCapabilityBase)
                                {
                                    iCapabilityBase.Init(this, Register[i].Registers, FrequencyDefaults[i], true);
                                    iCapabilityBase.SaveUIParamToReceiverCard();
                                }
                            }
                        }

                        break;
                    case TransferState.预装机切换:
                    case TransferState.修改预装机:
                        // Registers are saved before the selected preset's UI values, and the
                        // capability is then recomputed and its status refreshed.
                        SaveRegisterDataToReceiver(_receiverCard, -1);
                        ((ICapabilityBase)CardParam[SelectIndex]).SaveUIParamToReceiverCard();
                        ((ICapabilityBase)CardParam[SelectIndex]).UpdateCapability(-1f);
                        ((ICapabilityBase)CardParam[SelectIndex]).SetParamStatus();
                        break;
                    case TransferState.数值修改:
                        // The card's maximum frequency is the largest FixedValue across presets,
                        // e.g. 50 and 120 give 120; a null or empty list falls back to 60.
                        _receiverCard.ConstData.CabinetConstructionInfo.VsFreMax = (FrequencyDefaults?.Count > 0) ? FrequencyDefaults.Max((AddFrequencyModel x) => x.FixedValue) : 60f;
                        SyncRegisterDataToReceiver(_receiverCard, -1);
                        ((ICapabilityBase)CardParam[SelectIndex]).SaveUIParamToReceiverCard();
                        ((ICapabilityBase)CardParam[SelectIndex]).UpdateCapability(-1f);
                        break;
                }
            }
            catch (Exception e)
            {
                // Any failure in the steps above is logged instead of rethrown, so a partly
                // applied transfer leaves earlier writes in place.
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "初始化参数模块数据输出异常=>DataSync",
                    Content = e.Message,
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        public override void AfterInitParam()
        {
            // Bounds and type checks keep a missing or out-of-range selection from throwing;
            // nothing happens in that case.
            if (CardParam != null && SelectIndex >= 0 && SelectIndex < CardParam.Count && CardParam[SelectIndex] is ICapabilityBase iCapabilityBase)
            {
                iCapabilityBase.SetParamStatus();
                iCapabilityBase.UpdateDecodeParamRange();
                iCapabilityBase.SetControlStatus();
            }
        }

        public override RegisterModel GetDefaultRegister()
        {
            // T must carry a ChipChildAttribute as its first custom attribute; its DriveUCFullName
            // names a UserControl type created from this class's assembly.
            string name = ((ChipChildAttribute)typeof(T).GetCustomAttributes(inherit: false)[0]).DriveUCFullName;
            RegisterModel newModel = new RegisterModel
            {
                UC_Resister = GetType().Assembly.CreateInstance(name) as UserControl,
                Registers = new List<Register>()
            };
            RegisterModel registerModel = newModel;
            registerModel.Init();
            List<Register> list = new List<Register>();
            // On first use, registers are built from the card's chip register groups; otherwise
            // they copy the R, G, B and V values of the selected preset's registers.
            if (Register == null || Register.Count == 0)
            {
                for (int i = 0; i < CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups.Length; i++)
                {
                    Nova.DMLayer.Object.RegValue.RegValueGroup regValueGroup = CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i];
                    Register register = new Register();
                    if (registerModel.UC_Resister != null)
                    {
                        register.ActionValue = ((IUCPropertyNotify)registerModel.UC_Resister.DataContext).SetUCPropertyValue;
                        // Wiring ActionValue3 makes any register change call
                        // NotifyUpdateCapability, which broadcasts the selected frequency.
                        register.ActionValue3 = NotifyUpdateCapability;
                        // Indexes are 1-based, e.g. group 0 gets Index 1 and IndexMsg "1".
                        register.Index = i + 1;
                        register.IndexMsg = (i + 1).ToString();
                        register.R = regValueGroup.Red;
                        register.G = regValueGroup.Green;
                        register.B = regValueGroup.Blue;
                        register.V = regValueGroup.VRed;
                        register.IsScan02Reg = true;
                        registerModel.AddRegister(register);
                        list.Add(register);
                    }
                }
            }
            else
            {
                // Copies from the currently selected preset, so a new preset starts with the same
                // register values.
                RegisterModel registerModel2 = Register[SelectIndex];
                for (int j = 0; j < registerModel2.Registers.Count; j++)
                {
                    Register register2 = registerModel2.Registers[j];
                    Register register3 = new Register();
                    if (registerModel.UC_Resister != null)
                    {
                        register3.ActionValue = ((IUCPropertyNotify)registerModel.UC_Resister.DataContext).SetUCPropertyValue;
                        register3.ActionValue3 = NotifyUpdateCapability;
                        register3.Index = j + 1;
                        register3.IndexMsg = (j + 1).ToString();
                        register3.R = register2.R;
                        register3.G = register2.G;
                        register3.B = register2.B;
                        register3.V = register2.V;
                        register3.IsScan02Reg = true;
                        list.Add(register3);
                        registerModel.AddRegister(register3);
                    }
                }
            }

            ((IUCPropertyNotify)registerModel.UC_Resister.DataContext).SetAllRegisterToNormalMode(list);
            return registerModel;
        }

        public override void NotifyUpdateCapability(Register register)
        {
            // Nothing is sent while editing is in progress or when the selection has no matching
            // frequency or capability entry.
            if (ConstValue.Instance.IsEditing || FrequencyDefaults == null || CardParam == null || SelectIndex < 0 || SelectIndex >= FrequencyDefaults.Count || SelectIndex >= CardParam.Count || !(CardParam[SelectIndex] is ICapabilityBase))
            {
                return;
            }

            // Subscribers on this token receive the selected preset's FixedValue.
            Messenger.Default.Send(FrequencyDefaults[SelectIndex].FixedValue, MessengerToken.NotifyUpdateCapability1);
        }

        public override void AddItem(AddFrequencyModel addFrequencyModel)
        {
            base.AddItem(addFrequencyModel);
            ((ICapabilityBase)CardParam[SelectIndex]).Init(this, Register[SelectIndex].Registers, FrequencyDefaults[SelectIndex], true);
            UpdateGrainSync();
        }

        public override void EditItem(AddFrequencyModel addFrequencyModel)
        {
            // An edit for a frequency that cannot be found is ignored.
            int num = FindSelectedFrequencyIndex(addFrequencyModel);
            if (num < 0)
            {
                return;
            }

            if (CardParam[SelectIndex] is ICapabilityBase iCapabilityBase)
            {
                iCapabilityBase.Init(this, Register[SelectIndex].Registers, FrequencyDefaults[SelectIndex], R: false);
                // After an edit, the capability is recomputed from the selected preset's
                // RangeValueMax.
                iCapabilityBase.UpdateCapability(FrequencyDefaults[SelectIndex].RangeValueMax);
            }

            UpdateGrainSync();
        }

        public override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            // Grain sync is skipped for negative indexes, after the base removal has run.
            if (index >= 0)
            {
                UpdateGrainSync();
            }
        }

        public override void CopyItem(AddFrequencyModel addFrequencyModel)
        {
            base.CopyItem(addFrequencyModel);
            // The copy is taken to be the last entry, so its capability and register list are read
            // at CardParam.Count - 1.
            if (CardParam[CardParam.Count - 1] is ICapabilityBase iCapabilityBase)
            {
                iCapabilityBase.Init(this, Register[CardParam.Count - 1].Registers, addFrequencyModel, R: false);
                iCapabilityBase.UpdateCapability(addFrequencyModel.FixedValue);
            }
        }

        public override void AnalysisChipRelatedData(CabinetConvertHelper.RecviverCardReadParam readScanBoardParam, ref ReceiverCard card)
        {
            AnalysisChipRelatedDataV2_1(readScanBoardParam, ref card);
            if (card != null)
            {
                // Assigning through the setter writes the value back to this class's receiver card
                // field and refreshes all presets, not only the card passed in.
                Blackfield = card.ConstData.CapabilityParam.BlankOptPreSet;
            }
        }

        public virtual void UpdateAllPreinstallsParams()
        {
            if (FrequencyDefaults == null)
            {
                return;
            }

            // Relies on CardParam having an entry at each FrequencyDefaults index.
            for (int i = 0; i < FrequencyDefaults.Count; i++)
            {
                SaveRegisterDataToReceiver(_receiverCard, i);
                ((ICapabilityBase)CardParam[i]).SaveUIParamToReceiverCard();
                ((ICapabilityBase)CardParam[i]).UpdateCapability(-1f);
            }

            // Clamps the selection to the last preset, e.g. SelectIndex 3 with two presets gives
            // 1, then saves that preset again so its write comes last.
            int num = Math.Min(SelectIndex, CardParam.Count - 1);
            SaveRegisterDataToReceiver(_receiverCard, num);
            ((ICapabilityBase)CardParam[num]).SaveUIParamToReceiverCard();
            ((ICapabilityBase)CardParam[num]).UpdateCapability(-1f);
        }
    }
}
