/*
 * Acts as the driver for one LED driver chip. It registers itself as a chip plugin and extends
 * ChipAbstract2 with its own capability type. The code keeps the per-card frequency parameters in
 * step across all CardParam entries and patches fixed bytes in the scan-board data buffers. It
 * builds the display, bad-point and power-on payloads from the register groups, and hands the
 * smart-setting steps to Chip_MBI5762A_ND_AutoSetProperty. The buffer methods and the
 * smart-setting methods all read the card held in _receiverCard.
 */
using Chip_MBI5762A_ND_Pro.ExtendProperties;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.Abstracts;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.SampleFrameWork.Common;
using Nova.SILayer.HardwareWrapper;
using ScanBoardAccessor;
using System;
using Common.Log;
using Nova.DMLayer.Object.RegValue;
using ChipCommon.Attributes;
using ChipCommon.Interfaces;
using ChipCommon.Enums;
using Nova.Base.SplashToWPF;
using ChipCommon.Model;
using Chip_MBI5762A_ND_Pro.SmartSettings;
using Common.SmartSetting.CommonData;
using Common.Params;
using ChipCommon.Helper;

namespace Chip_MBI5762A_ND_Pro.SupportFrequency
{
    /// <summary>
    /// The attribute names the UI, capability-update and add-frequency types as "assembly,type"
    /// strings, and sets the frequency version to FreVersion21.
    /// </summary>
    [ChipPluginAttribute("MBI5762A_ND", "1", true, "1.0.0.1", "222222",
   MainFrmDllFullName = "Nova.PDLayer.Plugins.ChipCommonUI.dll,Nova.PDLayer.Plugins.ChipCommon.CommonUI.UC_FrequencyContent",
   UpdateCapabilityFullName = "ChipCommon.dll,ChipCommon.Instances.UpdateCapabilityByCharp",
   VsFreqVersion = Common.Public.Enums.FreVerionEnum.FreVersion21,
   AddFrequencyFullName = "Nova.PDLayer.Plugins.ChipCommonUI.dll,Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs.AddFrequency_CPNZSY2")]
    /// <summary>
    /// MBI5762A_ND chip driver
    /// </summary>
    public class Chip_MBI5762A_ND : ChipAbstract2<Chip_MBI5762A_ND_Capability>, ICommunication2, IConvertChipReadDataFromScanBoard, ICommonCbbInterface
    {
        /// <summary>
        /// This card is read by IReplace02Address, IReplacecbbAddress, SetRegisterBadPoint and
        /// every smart-setting override below.
        /// </summary>
        private ReceiverCard _receiverCard;

        /// <summary>
        /// Reports 2.1, which matches the FreVersion21 value given in the plugin attribute.
        /// </summary>
        public override float VsFreqVersion => 2.1f;

        /// <summary>
        /// 清空CardParam的外部引用
        /// </summary>
        protected override void ClearCardParamReferences()
        {
            // Each CardParam entry drops its own references before the base class does its
            // cleanup.
            foreach (var item in CardParam)
            {
                item.ClearReferences();
            }

            base.ClearCardParamReferences();
        }

        /// <summary>
        /// 清空寄存器ViewModel对View的残留引用.
        /// </summary>
        protected override void ClearRegisterVMReferences()
        {
            if (Register?.Count > 0)
            {
                foreach (var item in Register)
                {
                    // Only registers whose view's DataContext is this chip's extend view model get
                    // cleared; any other register is skipped.
                    var vm = item.UC_Resister?.DataContext as UC_MBI5762A_ND_ExtendViewModel;
                    if (vm != null)
                    {
                        vm.ClearReferences();
                    }
                }
            }

            base.ClearRegisterVMReferences();
        }

        public override void SynAllFreParam(ReceiverParamEnum paramEnum)
        {
            try
            {
                // While editing is in progress, nothing is copied, saved or recalculated.
                if (ConstValue.Instance.IsEditing)
                {
                    // 如果当前正式编辑，则打断同步
                    return;
                }

                // Copies the selected entry's value to every entry, including the selected entry
                // itself. Any other enum value copies nothing, but the save and update below still
                // run.
                switch (paramEnum)
                {
                    case ReceiverParamEnum.BlankTimeEnum:
                        CardParam.ForEach(x => x.BlankTime = CardParam[SelectIndex].BlankTime);
                        break;
                    case ReceiverParamEnum.BlankStartTimeEnum:
                        CardParam.ForEach(x => x.BalnkStartTimecbb = CardParam[SelectIndex].BalnkStartTimecbb);
                        break;
                    case ReceiverParamEnum.OpenCtrlEndPoint:
                        CardParam.ForEach(x => x.RowChangPointEndLabCbb = CardParam[SelectIndex].RowChangPointEndLabCbb);
                        break;
                    case ReceiverParamEnum.RowCtrlEnd:
                        CardParam.ForEach(x => x.RowCtrlEndCbb = CardParam[SelectIndex].RowCtrlEndCbb);
                        break;
                }
                // 刷新
                CardParam[SelectIndex].SaveUIParamToReceiverCard();
                // Only the selected entry is saved and has its capability recalculated, passing
                // -1.
                CardParam[SelectIndex].UpdateCapability(-1);
            }
            catch (Exception ex)
            {
                // Any exception, such as SelectIndex falling outside CardParam, is logged and
                // swallowed, so the caller never sees it.
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "MBI5762A_ND场频2.1更新参数同步异常=>SynAllFreParam",
                    Content = ex.Message,
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        public override void AfterInitParam()
        {
            base.AfterInitParam();
            // These steps run on the selected entry only, and only after the base initialisation
            // has finished.
            this.CardParam[SelectIndex].SetParamStatus();
            this.CardParam[SelectIndex].UpdateDecodeParamRange();
            this.CardParam[SelectIndex].SetControlStatus();
        }
        public override void IReplace02Address(ref byte[] data, bool isSmartMode = false)
        {
            base.IReplace02Address(ref data, isSmartMode);

            // Buffers shorter than 512 bytes keep only the base replacement and get no
            // chip-specific bytes.
            if (data == null || data.Length < 512)
            {
                return;
            }

            // Byte 425 becomes 0x55 when bit 11 of register group 0 Blue is set, and 0x54
            // otherwise.
            data[425] = (byte)(UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[0].Blue, 11, 11) == 1 ? 0x55 : 0x54);
            data[493] = 0x01;
        }

        public override void IReplacecbbAddress(byte[] data, bool isSmartMode = false)
        {   //为了更新baocciur2数据，重新复制了一次
            // The length check runs before the base call, so a buffer shorter than 1024 bytes is
            // left completely unchanged.
            if (data == null || data.Length < 1024)
            {
                return;
            }
            base.IReplacecbbAddress(data, isSmartMode);

            // After the base replacement, ChipHelper writes this card's chip data into the same
            // buffer.
            ChipHelper.IReplacecbbData(data, _receiverCard);
        }
        private void IReplacecbbBadPoint(byte[] data)
        {
            IReplacecbbAddress(data, false);
            // Applies the standard cbb patch first, then marks byte 123 with 0x0A for the
            // bad-point payload.
            data[123] = 0x0A;
        }

        public void IReplacecbbPowerOn(byte[] data, bool isSmartMode = false)
        {
            IReplacecbbAddress(data, false);
            // Same patch as the bad-point payload, but byte 123 is set to 0x22 for power-on.
            data[123] = 0x22;
        }

        public void SetRegisterBadPoint(bool isSmartMode = false)
        {
            // Saves a copy of the register groups as the bad-point set. The display payload is
            // generated only after SetBadPointRegiser has run, and the bad-point payload right
            // after it. The power-on payload is built last, after the power registers are taken
            // from ChipHelper.chipRegisterGroups and SetONPointRegiser has run. Each payload is
            // patched by its own IReplacecbb method.
            _receiverCard.ConstData.ChipRegisterBadPoint = WriteRegisterHelper.CopyRegValueGroup(_receiverCard.ConstData.ChipRegisterGroups, _receiverCard.ConstData.ChipRegisterGroups.Length);
            ChipHelper.SetBadPointRegiser(_receiverCard);
            _receiverCard.Scanboard02Info.SendDataDisplay = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard, isSmartMode);
            IReplacecbbAddress(_receiverCard.Scanboard02Info.SendDataDisplay);
            _receiverCard.Scanboard02Info.SendDataBadPoint = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard, isSmartMode);
            IReplacecbbBadPoint(_receiverCard.Scanboard02Info.SendDataBadPoint);
            _receiverCard.ConstData.ChipRegisterLatPower = ChipHelper.chipRegisterGroups;
            ChipHelper.SetONPointRegiser(_receiverCard);
            _receiverCard.Scanboard02Info.SendDataPowerOn = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard, isSmartMode);
            IReplacecbbPowerOn(_receiverCard.Scanboard02Info.SendDataPowerOn);
        }

        #region 智能设置

        public override bool FilledModuleInfoToScanBoardProperty()
        {
            // If the base step fails, the chip-specific fill is skipped and false is returned.
            if (!base.FilledModuleInfoToScanBoardProperty())
            {
                return false;
            }

            return Chip_MBI5762A_ND_AutoSetProperty.FilledModuleInfoToScanBoardProperty(this._receiverCard);
        }

        /// <summary>
        /// 智能设置：实际配置完扫描参数后，更新扫描卡参数.
        /// </summary>
        public override bool UpdateScanBoardParamAfterScanSetting(AutoSetStepParam param)
        {
            // The base result is ignored, so this override always reports success after the chip
            // update.
            base.UpdateScanBoardParamAfterScanSetting(param);

            Chip_MBI5762A_ND_AutoSetProperty.UpdateScanBoardParamAfterScanSetting(this._receiverCard);
            return true;
        }

        /// <summary>
        /// 智能设置：实际配置完分发卡参数后，更新扫描卡参数.
        /// </summary>
        public override bool UpdateScanBoardParamAfterDistributionFinish(AutoSetStepParam param)
        {
            base.UpdateScanBoardParamAfterDistributionFinish(param);

            Chip_MBI5762A_ND_AutoSetProperty.UpdateScanBoardParamAfterDistributionFinish(this._receiverCard);
            return true;
        }

        public override void UpdateScanParamBeforeReturnScanSetting(ReceiverCard card)
        {
            base.UpdateScanParamBeforeReturnScanSetting(card);

            Chip_MBI5762A_ND_AutoSetProperty.UpdateScanParamBeforeReturnScanSetting(this._receiverCard);
        }

        #endregion
    }
}
