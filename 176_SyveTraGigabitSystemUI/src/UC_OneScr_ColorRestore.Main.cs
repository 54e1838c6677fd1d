using System;
using System.Collections;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The colour-restore page's members that the expert settings form (176) uses (written for the
    /// build: the page came from 384 without them). They pass through to the page's view model.
    /// </summary>
    public partial class UC_OneScr_ColorRestore
    {
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;

        /// <summary>增加或删除一个色域后 (the form saves the list file)</summary>
        public event ColorRestoreOperateInfoEventHandle ColorRestoreOperateEvent;

        /// <summary>PAL/NTSC 配置需要保存 (the form reloads the factory settings)</summary>
        public event EventHandler PALAndNTSCSaveCfgEvent;

        public UC_OneScr_ColorRestore_VM ViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>当前物理屏: the view model takes its screens from it; the page shows the first</summary>
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get { return _viewModel.PhyDisInfo; }
            set
            {
                _viewModel.PhyDisInfo = value;
                _displayInfo = _viewModel.DisplayInfo != null && _viewModel.DisplayInfo.Count > 0 ? _viewModel.DisplayInfo[0] : null;
            }
        }

        /// <summary>发送卡冗余信息, handed to the view model per port, keyed "master sender-master port-" as the factory page keys it</summary>
        public Dictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic
        {
            get { return _senderRedundancyDic; }
            set
            {
                _senderRedundancyDic = value;
                Dictionary<string, Dictionary<string, SenderRedundancyInfo>> dicDic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();
                if (value != null)
                {
                    foreach (KeyValuePair<string, List<SenderRedundancyInfo>> kv in value)
                    {
                        Dictionary<string, SenderRedundancyInfo> dic = new Dictionary<string, SenderRedundancyInfo>();
                        foreach (SenderRedundancyInfo info in kv.Value ?? new List<SenderRedundancyInfo>())
                        {
                            dic[info.MasterSenderIndex + "-" + info.MasterPortIndex + "-"] = info;
                        }
                        dicDic[kv.Key] = dic;
                    }
                }
                _viewModel.RedundancyInfoDicDic = dicDic;
            }
        }

        /// <summary>语言表 (the host's; the page hands it to UpdateLanguage when it loads)</summary>
        public Hashtable HsTable { get; set; }

        /// <summary>代理语言表 (the host's; 384's colour-restore window sets it)</summary>
        public Hashtable HsProxyTable { get; set; }

        public List<AddColorRestoreInfo> ColorRestoreInfoList
        {
            get { return _viewModel.ColorRestoreInfoList; }
            set { _viewModel.ColorRestoreInfoList = value; }
        }

        public bool IsSaveToHWInProgress
        {
            get { return _viewModel.IsSaveToHWInProgress; }
        }

        /// <summary>从硬件读色彩还原</summary>
        public void GetColorRestoreInfo()
        {
            crystalButton_refresh_Click(null, null);
        }

        /// <summary>
        /// 按列表重建色域项表: 030's namesake builds its board of entries from the list the host set. This page
        /// shows no entries of its own, so the list the form has just set (ColorRestoreInfoList) is the table;
        /// its gamut boxes keep the bindings the constructor made (Init), which a second Init would add again.
        /// </summary>
        public void InitColorRestoreInfoTable()
        {
        }

        /// <summary>按当前值重画色域图</summary>
        public void RefreshCurrentColorRestoreDisplay()
        {
            ResetColorGamut();
        }

        /// <summary>把界面上的原始色域写回列表各项</summary>
        public void SaveCurrentUIDataToList()
        {
            foreach (AddColorRestoreInfo info in ColorRestoreInfoList ?? new List<AddColorRestoreInfo>())
            {
                info.OriganalCIE = _viewModel.OriganalRGBCIE;
            }
        }

    }
}
