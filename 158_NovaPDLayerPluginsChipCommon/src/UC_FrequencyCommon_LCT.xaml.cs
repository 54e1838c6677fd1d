/*
 * A variant of the common frequency control that also builds a UC_FrequencyContent_Extend over the
 * FrequencyMVVM of the selected chip's main window. The extend control is kept in
 * FrequencyCommon_Extend and released by Dispose. Loading, refresh, save and gain calls go through
 * a FrequencyCommonVM in the same way as the base control. Save still requires a selected chip and
 * copies its assembly's declared version onto the shared receiver card.
 */
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Controls;
using Common.Log;
using Common.Params;
using GalaSoft.MvvmLight.Messaging;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using System;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    public partial class UC_FrequencyCommon_LCT : UserControl, IChipUserControl, IDisposable
    {
        /// <summary>
        /// 芯片名称
        /// </summary>
        private string chipName;

        /// <summary>
        /// Holds the extend control built during Init. It stays null until one of the four-argument
        /// or three-argument Init overloads has run.
        /// </summary>
        public IChipUserControl FrequencyCommon_Extend { get; set; }

        #region 锁定恢复控制卡芯片物理类型 2019-07-12

        private string codeChipName = string.Empty;

        #endregion

        public UC_FrequencyCommon_LCT()
        {
            InitializeComponent();
            this.DataContext = new FrequencyCommonVM();
            // The registration handler is empty, so string messages sent through the default
            // Messenger cause no change in this control.
            Messenger.Default.Register<string>(this, b =>
            {
            });
        }

        public bool DataSync()
        {
            (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, TransferState.Save);
            return true;
        }

        public bool Init(string chipName, TransferState transferState)
        {
            return false;
        }


        public bool Init(string chipName, string codeChipName, TransferState transferState)
        {
            // Start and end times are logged at Debug level to millisecond precision, which
            // brackets how long the chip load and the extend setup take.
            LogHelper.WriteLog(new MsgInfo() { Caption = "UC_FrequencyCommon_LCT=>Init", Content = "Init开始时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), ErrLevel = ErrLevel.Debug });

            this.chipName = chipName;
            this.codeChipName = codeChipName;
            var ret = (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, transferState);
            IChipCommon frequency = (this.DataContext as FrequencyCommonVM).SelectChipCommon;
            // Requires InitChip to have selected a chip whose MainWindow is a UC_FrequencyContent.
            // If no chip is selected, this line throws NullReferenceException.
            FrequencyCommon_Extend = 
                    new UC_FrequencyContent_Extend(
                (frequency.MainWindow as UC_FrequencyContent).DataContext as FrequencyMVVM);
            // The extend control is loaded with the same chip name and transfer state as the main
            // view model.
            FrequencyCommon_Extend.Init(chipName, transferState);
            LogHelper.WriteLog(new MsgInfo() { Caption = "UC_FrequencyCommon_LCT=>Init", Content = "Init结束时间："+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), ErrLevel = ErrLevel.Debug });
            return ret;
        }

        public bool Init(string chipName, string codeChipName, TransferState transferState, ChipLibVersion chipversion)
        {
            this.chipName = chipName;
            this.codeChipName = codeChipName;
            var ret = (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, transferState);
            IChipCommon frequency = (this.DataContext as FrequencyCommonVM).SelectChipCommon;
            // Unlike the three-argument overload, this one builds the extend control but does not
            // call its Init.
            FrequencyCommon_Extend = new UC_FrequencyContent_Extend
                ((frequency.MainWindow as UC_FrequencyContent).DataContext as FrequencyMVVM);
            
            return ret;
        }


        /// <summary>
        /// Requires Init to have run first, because the extend control is cast and disposed without
        /// a null check.
        /// </summary>
        public void Dispose()
        {
            (FrequencyCommon_Extend as UC_FrequencyContent_Extend).Dispose();
        }

        public bool RefreshData()
        {
            (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, TransferState.Init);
            return true;
        }


        /// <summary>
        /// Shows an error and returns false when no chip matches the selected version. Otherwise it
        /// stamps the declared chip version onto the shared receiver card, then saves.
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

        public bool Send()
        {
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
    }
}
