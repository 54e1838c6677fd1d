/*
 * Adds two decode settings, RepeateDecodeEn and ICSerialNumber, on top of CodeChipAbstract. Each
 * setter copies its value into the receiver card's shared DecodeParamCBB and calls
 * GetDecodeRamTable, which returns an empty array unless a subclass overrides it. RepeateDecodeEn
 * also enables the ICSerialNumber input only while above 0, and InitParam copies both values into
 * DecodeParamCBB again at the SynDecode stage.
 */
using ChipCommon.Enums;
using GalaSoft.MvvmLight.CommandWpf;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SILayer.HardwareWrapper;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    public enum SetValueResult { DataOutRange, IndexOutRange, Ok, DataIsNull }
}

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    public abstract class DecodeChip_CapabilityBase : CodeChipAbstract, IDecodeCbbInterface
    {

        #region ---译码当量Commond---

        private int repeateDecodeEn = 0;
        /// <summary>
        /// 译码当量Commond
        /// </summary>
        public int RepeateDecodeEn
        {
            get => repeateDecodeEn;
            set
            {
                // Equal values return early with no rebuild or notification; the ICSerialNumber
                // setter has no such check and rebuilds on every assignment.
                if (value == repeateDecodeEn)
                {
                    return;
                }
                repeateDecodeEn = value;
                CommonConstValue.Instance.ReceiverCardInstance.ConstData.DecodeParamCBB.RepeateDecodeEn = value;
                UpdateICSerialNumControl(value > 0);
                GetDecodeRamTable();
                RaisePropertyChanged();
            }
        }
        private int icSerialNumber = 4;
        /// <summary>
        /// 以译码值为单位
        /// </summary>
        public int ICSerialNumber
        {
            get => icSerialNumber;
            set
            {
                icSerialNumber = value;
                CommonConstValue.Instance.ReceiverCardInstance.ConstData.DecodeParamCBB.ICSerialNumber = value;
                GetDecodeRamTable();
                RaisePropertyChanged();
            }
        }




        /// <summary>
        /// Only SynDecode acts; Init and Display leave the shared parameters unchanged.
        /// </summary>
        public override void InitParam(TransferState transferState)
        {
            switch (transferState)
            {
                case TransferState.Init:
                    break;
                case TransferState.Display:
                    break;
                case TransferState.SynDecode:
                    CommonConstValue.Instance.ReceiverCardInstance.ConstData.DecodeParamCBB.RepeateDecodeEn = RepeateDecodeEn;
                    CommonConstValue.Instance.ReceiverCardInstance.ConstData.DecodeParamCBB.ICSerialNumber = ICSerialNumber;
                    break;
            }
        }

        public override void AfterInitParam()
        {
            base.AfterInitParam();
            // Reapplies the enabled state from the stored field, because the setter skips all
            // updates when the value is unchanged.
            UpdateICSerialNumControl(repeateDecodeEn > 0);
        }


        public virtual byte[] GetDecodeRamTable(byte[] ramtable = null, bool issmart = false)
        {
            return new byte[0];
        }

        private void UpdateICSerialNumControl(bool repeateDecodeEn)
        {
            // Returns quietly when no control has that name or it is not a NovaNumberField;
            // ShowOnDisabled keeps its tooltip visible while it is disabled.
            var control = ExpandHelper.FindFrequencyControl(nameof(ICSerialNumber), FreqyencyGroupEnum.CommonFrequency) as Common.Controls.NovaNumberField;
            if (control == null)
                return;
            control.IsEnabled = repeateDecodeEn;
            System.Windows.Controls.ToolTipService.SetShowOnDisabled(control, true);
        }
        #endregion
    }
}
