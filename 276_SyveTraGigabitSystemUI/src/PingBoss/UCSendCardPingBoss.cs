using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 恢复配置窗口(FrmLEDScreenReload)的发送卡页: 持有待恢复的发送卡配置与设备信息, 并在加载时上报恢复结果.
    /// </summary>
    public class UCSendCardPingBoss : UserControl
    {
        private Hashtable _hsLangTable;

        public UCSendCardPingBoss()
        {
            Name = "UCSendCardPingBoss";
        }

        /// <summary>
        /// 恢复结果(神策数据)上报, 表中含context与result_var
        /// </summary>
        public event Action<Hashtable> SendCardShenCeAction;

        public ILCTServerBaseProxy ServerProxy { get; set; }

        public SenderProperty SenderProp { get; set; }

        public ScanBoardProperty ScanBoardProp { get; set; }

        public NSCardType HWCardType { get; set; }

        public string SelectedPortName { get; set; }

        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }

        public List<ILEDDisplayInfo> LedDisplayInfoList { get; set; }

        public bool IsDemoMode { get; set; }

        public bool IsTestMode { get; set; }

        /// <summary>
        /// 备份中是否有发送卡配置文件
        /// </summary>
        public bool ExistSenderCfgFile { get; set; }

        public void UC_SendCard_Load(object sender, EventArgs e)
        {
            Hashtable ht = new Hashtable();
            ht["context"] = "SendCard";
            ht["result_var"] = ExistSenderCfgFile && SenderProp != null;
            SendCardShenCeAction?.Invoke(ht);
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "UCSendCardPingBoss_String", out _hsLangTable);
            return true;
        }
    }
}
