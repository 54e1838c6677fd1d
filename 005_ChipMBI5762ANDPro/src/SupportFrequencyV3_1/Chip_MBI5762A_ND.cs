/*
 * Holds the MBI5762A_ND chip plugin for frequency version three, where CardParam keeps one
 * parameter set per preset frequency and SelectIndex marks the set being edited. The plugin
 * derives DCLK limits and maximum refresh rates from fixed cycle counts, and it maps preset-mode
 * values onto a parameter set. It also patches the scan-board byte buffers built by
 * ReceiverCardOperate and passes smart-setting steps to Chip_MBI5762A_ND_AutoSetProperty. Most
 * methods read or write the shared _receiverCard, so it must be non-null before they run.
 */
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Chip_MBI5762A_ND_Pro.ExtendProperties;
using Chip_MBI5762A_ND_Pro.SmartSettings;
using Chip_MBI5762A_ND_Pro.SupportFrequency;
using Nova.SILayer.HardwareWrapper;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.PDLayer.Plugins.ChipCommon.Abstracts;
using Nova.SampleFrameWork.Common;
using ScanBoardAccessor;
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.Cabinet;
using Common;
using Common.Log;
using Chip_MBI5762A_ND_Pro.SupportFrequency2_1;
using Common.Params;

namespace Chip_MBI5762A_ND_Pro.SupportFrequencyV3_1
{
    [ChipPlugin("MBI5762A_ND",
     "1",
     true,
     "1.0.0.1",
     "222222",
     MainFrmDllFullName = "Nova.PDLayer.Plugins.ChipCommonUI.dll,Nova.PDLayer.Plugins.ChipCommon.CommonUI.UC_FrequencyContent",
     AddFrequencyFullName = "Nova.PDLayer.Plugins.ChipCommonUI.dll,Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs.AddFrequency_CPNZSY3_1",
     UpdateCapabilityFullName = "ChipCommon.dll,ChipCommon.Instances.UpdateCapabilityByCharp",
     VsFreqVersion = Common.Public.Enums.FreVerionEnum.Freq_Three)]
    public partial class Chip_MBI5762A_ND : ChipAbstract3<Chip_MBI5762A_ND_Capability>, ICommunication2, IConvertChipReadDataFromScanBoard, ICommonCbbInterface
    {
        /// <summary>
        /// 时序参数
        /// </summary>
        private ReceiverCard _receiverCard;
        /// <summary>
        /// Fixed cycle counts in DCLK units that GetRefeshVsFreMax and GetDclkTMin add into their
        /// per-frame cycle totals.
        /// </summary>
        private const int VsyncDcyc = 16;
        private const int PreConfgDcyc = 16;
        private const int EndDcyc = 2;
        private const int ChangeLDcyc = 2;

        #region 重写父类的方法
        /// <summary>
        /// 清除Pannel的引用
        /// </summary>
        protected override void ClearCardParamReferences()
        {
            // Each parameter set drops its own references before the base class clears the
            // collection-level ones.
            foreach (var item in CardParam)
            {
                item.ClearReferences();
            }
            base.ClearCardParamReferences();
        }

        /// <summary>
        /// 清空寄存器VM内引用的属性Pannel
        /// </summary>
        protected override void ClearRegisterVMReferences()
        {
            if (Register?.Count > 0)
            {
                foreach (RegisterModel item in Register)
                {
                    (item.UC_Resister?.DataContext as UC_MBI5762A_ND_ExtendViewModel)?.ClearReferences();
                }
            }
            base.ClearRegisterVMReferences();
}
        /// <inheritdoc />
        /// <summary>
        /// 默认刷头选项修改后,需要进行的操作
        /// </summary>
        public override void AfterInitParam()
        {
            base.AfterInitParam();
            // The base initialisation runs first, then the selected set refreshes its parameter
            // status, its decode range and its control status, in that order.
            CardParam[SelectIndex].SetParamStatus();
            CardParam[SelectIndex].UpdateDecodeParamRange();
            CardParam[SelectIndex].SetControlStatus();
        }
        /// <summary>
        /// 参考场频选择适合主频的参数
        /// 每个参考场频都要对应相应的预设模式
        /// </summary>
        /// <param name="targetFieldRate"></param>
        /// <returns></returns>
        public override bool RefNumSelectFreDerive(float targetFieldRate)
        {
            _sampleConfig = new SampleConfig();
            List<float> list = FrequencyDefaults.Select(x => x.FixedValue).Where(x => SpecialFreList.Contains(x)).ToList();
            if (list == null || list.Count == 0)
            {
                return false;
            }
            // The last preset whose FixedValue is also in SpecialFreList is the reference, and
            // CardParam is indexed in parallel with FrequencyDefaults.
            float sampleInfo = list[list.Count - 1];
            int i = 0;
            i = FrequencyDefaults.Select(x => x.FixedValue).ToList().IndexOf(sampleInfo);
            ((ICapabilityBase)CardParam[i]).SaveUIParamToReceiverCard();
            int pernums = CardParam[i].PartNumPerRef;
            int grayscale = CardParam[i].GrayDepth;
            uint timers = CardParam[i].RefNumPer;
            // Each step up to the next SpecialFreList entry halves PartNumPerRef and RefNumPer and
            // lowers gray depth by one. With list [60,120,240], a reference of 60 Hz holding 8, 16
            // and 14, and a target of 200, the steps give 4/8/13, then 2/4/12, and the overshoot
            // branch gives 1/2/11. PMNFind(240, 200) then runs, because 200 is not in the list.
            while (sampleInfo < targetFieldRate)
            {
                pernums = pernums / 2;
                timers = timers / 2;
                grayscale -= 1;
                int index = SpecialFreList.IndexOf(sampleInfo);
                sampleInfo = SpecialFreList[index + 1];
            }
            if (sampleInfo > targetFieldRate)
            {
                pernums = pernums / 2;
                timers = timers / 2;
                grayscale -= 1;
            }
            _sampleConfig.RefNumPerVs = pernums;
            _sampleConfig.GrayDepth = grayscale;
            _sampleConfig.Fullrefresh = (int)timers;
            if (SpecialFreList.Contains(targetFieldRate))
            {
                return true;
            }
            return PMNFind(sampleInfo, targetFieldRate);
        }
        /// <summary>
        /// 更新 驱动电流复选框 同步列表
        /// </summary>
        public override void UpdateGrainSync()
        {
            if (Register == null)
            {
                return;
            }
            // Every register view model gets the whole Register list, so a current-gain checkbox
            // change can reach all registers.
            for (int i = 0; i < Register.Count; i++)
            {
                RegisterModel item = Register[i];
                if (item.UC_Resister != null)
                {
                    (item.UC_Resister.DataContext as IChipCurrentGain).ListTransfer = Register;
                }
            }
        }
        /// <summary>
        /// 将预设模式的参数四个值映射到控件上
        /// </summary>
        public override void UpdatePMNToSelectFreq(SampleConfig sample, int index)
        {
            if (sample == null)
            {
                return;
            }
            // The DCLK item is chosen by matching its key to DclkUnitcycle, and FirstOrDefault
            // yields the default pair when no key matches.
            CardParam[index].DclkFreq = CardParam[index].DclkFreq_ItemSourse.FirstOrDefault(x => x.Key == sample.DclkUnitcycle);
            CardParam[index].GrayDepth = sample.GrayDepth;
            // RefNumPerVs is clamped to 1..8 on the passed sample itself, so the caller's object
            // also holds the clamped value.
            if (sample.RefNumPerVs < 1)
            {
                sample.RefNumPerVs = 1;
            }
            if (sample.RefNumPerVs > 8)
            {
                sample.RefNumPerVs = 8;
            }
            CardParam[index].PartNumPerRef = sample.RefNumPerVs;
            // If no item equals Fullrefresh, RefNumPer receives the element type's default.
            CardParam[index].RefNumPer = CardParam[index].RefNumPer_ItemSourse.FirstOrDefault(x => x == sample.Fullrefresh);
        }
        public override void IReplacecbbAddress(byte[] data, bool isSmartMode = false)
        {
            // Buffers shorter than 1024 bytes are left unchanged, and neither the base nor the
            // helper replacement runs on them.
            if (data == null || data.Length < 1024)
            {
                return;
            }
            base.IReplacecbbAddress(data, isSmartMode);
            ChipHelper.IReplacecbbData(data, _receiverCard);
        }

        /// <summary>
        /// 替换器坏点检测
        /// </summary>
        /// <param name="data"></param>
        private void IReplacecbbBadPoint(byte[] data)
        {
            IReplacecbbAddress(data, false);
            // Byte 123 is written after the address replacement, so the replacement cannot
            // overwrite it.
            data[123] = 10;
        }

        /// <summary>
        /// 替换器开机动作
        /// </summary>
        /// <param name="isSmartMode"></param>
        public void IReplacecbbPowerOn(byte[] data, bool isSmartMode = false)
        {
            IReplacecbbAddress(data, false);
            // As with the bad-point buffer, byte 123 is set only after the address replacement has
            // run.
            data[123] = 34;
        }

        /// <summary>
        /// Builds three send buffers in order (display, bad point, power-on), each generated from
        /// the register state set just before it.
        /// </summary>
        public void SetRegisterBadPoint(bool isSmartMode = false)
        {
            // 坏点检测 把配置寄存器的数值读出来后进行保存
            _receiverCard.ConstData.ChipRegisterBadPoint = WriteRegisterHelper.CopyRegValueGroup(_receiverCard.ConstData.ChipRegisterGroups, _receiverCard.ConstData.ChipRegisterGroups.Length);
            ChipHelper.SetBadPointRegiser(_receiverCard);
            // The display buffer and the bad-point buffer come from two separate ScanboardCbbData
            // calls, so patching one does not touch the other.
            _receiverCard.Scanboard02Info.SendDataDisplay = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard, isSmartMode);

            IReplacecbbAddress(_receiverCard.Scanboard02Info.SendDataDisplay, false);

            _receiverCard.Scanboard02Info.SendDataBadPoint = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard, isSmartMode);

            IReplacecbbBadPoint(_receiverCard.Scanboard02Info.SendDataBadPoint);

            // 全灭下的发送字节
            _receiverCard.ConstData.ChipRegisterLatPower = ChipHelper.chipRegisterGroups;
            ChipHelper.SetONPointRegiser(_receiverCard);
            _receiverCard.Scanboard02Info.SendDataPowerOn = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard, isSmartMode);

            IReplacecbbPowerOn(_receiverCard.Scanboard02Info.SendDataPowerOn, false);
        }

        public override void IReplace02Address(ref byte[] data, bool isSmartMode = false)
        {
            // The base replacement runs even on null or short data, and the chip-specific bytes
            // are written only for buffers of 512 bytes or more.
            base.IReplace02Address(ref data, isSmartMode);
            if (data == null || data.Length < 512)
            {
                return;
            }

            // Bit 11 of the first register group's Blue value picks 0x55 when set and 0x54 when
            // clear.
            data[425] = (UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[0].Blue, 11, 11) == 0x1) ? (byte)0x55 : (byte)0x54;
            data[493] = 1;
        }

        /// <summary>
        /// 解析芯片相关扫描板参数
        /// </summary>
        public override void AnalysisChipRelatedData(CabinetConvertHelper.RecviverCardReadParam readScanBoardParam, ref ReceiverCard card)
        {
            AnalysisChipRelatedDataV3_1(readScanBoardParam, ref card);
        }

        public override void UpdateAllPreinstallsParams()
        {
            if (FrequencyDefaults == null) return;
            for (int i = 0; i < FrequencyDefaults.Count; i++)
            {
                // GetDclkFreMin also writes TDclkFreMin into the card's capability data, so it is
                // refreshed before each set is saved and its capability updated.
                DclkFreMin = GetDclkFreMin();
                CardParam[i].SaveUIParamToReceiverCard();
                CardParam[i].UpdateCapability(CardParam[i].GetFrequencyModel().RangeValueMax);
            }
        }
        #region  其它属性

        public override double GetRefeshVsFreMax()
        {
            // Each DCLK cycle is taken as 125/DclkFreMax*8/2 ns, and the frame's cycle total is
            // multiplied by it before the front porch is added. 10^9 divided by that period gives
            // the frame rate in Hz, rounded to two decimals.
            return Math.Round(Math.Pow(10, 9) / ((125.0 / DclkFreMax * 8 / 2 * (VsyncDcyc + PreConfgDcyc + ConfgDcyc + (16 * ScanNum) *
                DataOutDcyc + ScanNum * 2 + 2) + VsFrontporchNs)), 2);
        }

        public override double GetDclkFreMin()
        {
            var freMin = GetMaxFrequency();

            // The minimum DCLK period is converted into a frequency as 1000/(tMin*8), rounded to
            // two decimals.
            return Math.Round(1000.0 / ((GetDclkTMin(freMin) * 8)), 2);

        }

        public override double GetDclkFreMin(float filedRate)
        {
            // A non-positive field rate falls back to 60.
            if (filedRate <= 0)
            {
                filedRate = 60;
            }
            var tMin = GetDclkTMin(filedRate);
            return Math.Round(1000.0 / ((tMin * 8)), 2);
        }

        public override double GetDclkTMin()
        {
            var freMin = GetMaxFrequency();

            var dclkTmin = GetDclkTMin(freMin);

            return dclkTmin;
        }

        public override double GetDclkTMin(float filedRate)
        {
            if (filedRate <= 0)
            {
                filedRate = 60;
            }
            var blankPreSet = _receiverCard.ConstData.CapabilityParam.BlankOptPreSet * 1000;
            int chanlNumPerScan = 8;
            // The frame time in ns minus the blank preset (scaled by 1000) is divided by the
            // frame's DCLK cycle count and then by 4 (8 channels / 2). With 60 Hz, no blank,
            // ScanNum 1 and ShiftUnitPerScan 16, the count is 310, so 16,666,666.7/310/4 ≈
            // 13,440.9.
            var dclkTmin = ((Math.Pow(10, 9) / filedRate - blankPreSet) / (VsyncDcyc + PreConfgDcyc + EndDcyc + ShiftUnitPerScan + (16 * ScanNum) *
                ShiftUnitPerScan + ScanNum * 2 + 2)) / (chanlNumPerScan / 2);
            // The result is stored truncated to uint as a side effect, so any call to either
            // GetDclkTMin overload updates TDclkFreMin.
            _receiverCard.ConstData.CapabilityParam.TDclkFreMin = (uint)dclkTmin;

            return dclkTmin;
        }
        #endregion

        public override void UpdateGlobalParam(ReceiverParamEnum paramEnum)
        {
            try
            {
                switch (paramEnum)
                {
                    case ReceiverParamEnum.Clock:
                        // The smallest DCLK key across all sets gives the largest ratio, so a
                        // minimum key of 5 gives 125/5 = 25.0.
                        DclkFreMax = Math.Round(125.0f / CardParam.Select(x => x.DclkFreq.Key).Min(), 1); // 获取最大Dclk比率值
                        break;
                    case ReceiverParamEnum.Gain:
                        BrightEfficiency = (decimal)CardParam.Select(x => x.BrightEfficiency).Min(); // 获取最低亮效
                        break;
                    case ReceiverParamEnum.Clock_Gain:
                        DclkFreMax = Math.Round(125.0f / CardParam.Select(x => x.DclkFreq.Key).Min(), 1); // 获取最大Dclk比率值
                        BrightEfficiency = (decimal)CardParam.Select(x => x.BrightEfficiency).Min(); // 获取最低亮效
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their message and not rethrown, so the caller sees no
                // failure and the fields keep their earlier values.
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "MBI5762A_ND场频3.0更新参数异常=>UpdateGlobalParam",
                    Content = ex.Message,
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        public override void SynAllFreParam(ReceiverParamEnum paramEnum)
        {
            try
            {
                // While editing is in progress nothing is propagated.
                if (ConstValue.Instance.IsEditing)
                {
                    return;
                }
                switch (paramEnum)
                {
                    case ReceiverParamEnum.ShieldLength:
                        // The selected set's value is copied to every set, including the selected
                        // one itself.
                        CardParam.ForEach(x => x.BlankTime = CardParam[SelectIndex].BlankTime);
                        break;
                    case ReceiverParamEnum.MDelayBasevalue:
                        CardParam.ForEach(x => x.BalnkStartTimecbb = CardParam[SelectIndex].BalnkStartTimecbb);
                        break;
                    case ReceiverParamEnum.TShieldCompensationType:
                        CardParam.ForEach(x => x.RowChangPointEndLabCbb = CardParam[SelectIndex].RowChangPointEndLabCbb);
                        break;
                    case ReceiverParamEnum.TRowCompensationType:
                        CardParam.ForEach(x => x.RowCtrlEndCbb = CardParam[SelectIndex].RowCtrlEndCbb);
                        break;
                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "MBI5762A_ND场频3.0更新参数异常=>UpdateGlobalParam",
                    Content = ex.Message,
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        #endregion

        #region 智能设置

        /// <summary>
        /// 组织扫描板属性
        /// </summary>
        /// <returns></returns>
        public override bool FilledModuleInfoToScanBoardProperty()
        {
            // Chip-specific filling runs only when the base step succeeds, and a base failure is
            // returned as false.
            if (!base.FilledModuleInfoToScanBoardProperty())
                return false;
            return Chip_MBI5762A_ND_AutoSetProperty.FilledModuleInfoToScanBoardProperty(_receiverCard);
        }

        /// <summary>
        /// 分配投影完成后,更新分配在扫描板上的参数
        /// </summary>
        /// <param name="param"></param>
        public override bool UpdateScanBoardParamAfterDistributionFinish(Common.SmartSetting.CommonData.AutoSetStepParam param)
        {
            // The base result is ignored, and the chip-specific update and the true result follow
            // regardless.
            base.UpdateScanBoardParamAfterDistributionFinish(param);
            Chip_MBI5762A_ND_AutoSetProperty.UpdateScanBoardParamAfterDistributionFinish(_receiverCard);
            return true;
        }

        /// <summary>
        /// 扫面设置 自动设置扫描板参数后更新扫描板数据上
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override bool UpdateScanBoardParamAfterScanSetting(Common.SmartSetting.CommonData.AutoSetStepParam param)
        {
            base.UpdateScanBoardParamAfterScanSetting(param);
            Chip_MBI5762A_ND_AutoSetProperty.UpdateScanBoardParamAfterScanSetting(_receiverCard);
            return true;
        }

        public override object UpdateCapability<T1>(params object[] param)
        {
            // A new SupportFrequency2_1 calculator is created on each call and does the capability
            // calculation.
            var caculProperties = new SupportFrequency2_1.Chip_MBI5762A_ND_Caculator();
            return caculProperties.UpdateCapability<T1>(param);
        }

        public override void UpdateScanParamBeforeReturnScanSetting(ReceiverCard card)
        {
            base.UpdateScanParamBeforeReturnScanSetting(card);
            // The base update receives the card argument, while the chip-specific update uses the
            // shared _receiverCard.
            Chip_MBI5762A_ND_AutoSetProperty.UpdateScanParamBeforeReturnScanSetting(_receiverCard);
        }
        #endregion
    }
}
