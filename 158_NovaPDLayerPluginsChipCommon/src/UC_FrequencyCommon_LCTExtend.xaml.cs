/*
 * A plain variant of the common frequency control with no Loaded handling and no extend control.
 * It binds a FrequencyCommonVM as its DataContext and stores the chip and code chip names in Init.
 * DataSync, RefreshData and Save then replay InitChip with those names in the Save or Init state.
 * Save refuses to run when no chip matches the selected version, and otherwise writes the declared
 * chip version onto the shared receiver card.
 */
using System.Windows;
using System.Windows.Controls;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using GalaSoft.MvvmLight.Messaging;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI;
using Common.Params;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using ChipCommon.Attributes;
using Nova.DMLayer.Object;
using ChipCommon.Enums;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// UC_FrequencyCommon_LCTExtend.xaml 的交互逻辑
    /// </summary>
    public partial class UC_FrequencyCommon_LCTExtend : UserControl, IChipUserControl
    {
        #region 锁定恢复控制卡芯片物理类型 2019-07-12

        /// <summary>
        /// 芯片名称
        /// </summary>
        private string chipName;
        private string codeChipName = string.Empty;

        #endregion

        public UC_FrequencyCommon_LCTExtend()
        {
            InitializeComponent();
            this.DataContext = new FrequencyCommonVM();
            // The registration handler is empty, so string messages sent through the default
            // Messenger leave this control unchanged.
            Messenger.Default.Register<string>(this, b =>
            {
            });
        }

        public bool DataSync()
        {
            (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, TransferState.Save);
            return true;
        }

        public GainValue GetGainValue()
        {
            return (DataContext as FrequencyCommonVM).GetGainValue();
        }

        public void SetGainValue(GainValue gainValue)
        {
            (DataContext as FrequencyCommonVM).SetGainValue(gainValue);
        }

        /// <summary>
        /// Always reports failure without loading anything; only the overloads that take a code
        /// chip name initialise this control.
        /// </summary>
        public bool Init(string chipName, TransferState transferState)
        {
            return false;
        }


        /// <summary>
        /// Stores both names before loading, because DataSync, RefreshData and Save reuse them
        /// later.
        /// </summary>
        public bool Init( string chipName, string codeChipName, TransferState transferState)
        {
     
            this.chipName = chipName;
            this.codeChipName = codeChipName;
            var ret = (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, transferState);
            return ret;
        }

        public bool Init(string chipName, string codeChipName, TransferState transferState, ChipLibVersion chipversion)
        {
            this.chipName = chipName;
            this.codeChipName = codeChipName;
            var ret = (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, transferState);
            return ret;
        }

        /// <summary>
        /// Reloads the chip in the Init state using the names stored by the last Init call. Before
        /// any Init call, those names are null and empty.
        /// </summary>
        public bool RefreshData()
        {
            (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, TransferState.Init);
            return true;
        }


        /// <summary>
        /// The chip version is taken from the first ChipAttribute on the selected chip's assembly
        /// and written to the shared card before the view model saves.
        /// </summary>
        public bool Save()
        {
            var chip = (this.DataContext as FrequencyCommonVM).SelectChipCommon;
            if (chip == null)
            {
                Controls.MessageBox.NovaMessageBox.ShowError("程序绑定选择的版本号当前芯片不支持，请修改后再保存！");
                return false;
            }

            object[] chipAttributes = chip.GetType().Assembly.GetCustomAttributes(typeof(ChipAttribute), true);
            if (chipAttributes != null && chipAttributes.Length > 0)
            {
                ChipAttribute chipAttribute = chipAttributes[0] as ChipAttribute;
                if (chipAttribute != null)
                {
                    CommonConstValue.Instance.ReceiverCardInstance.ChipVersion = chipAttribute.ChipVersion;
                }
            }

            (DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, TransferState.Save);
            return true;
        }

        /// <summary>
        /// This control sends nothing itself and always returns true.
        /// </summary>
        public bool Send()
        {
            return true;
        }
    }
}
