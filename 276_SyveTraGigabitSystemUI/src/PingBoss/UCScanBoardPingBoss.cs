using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 恢复配置窗口(FrmLEDScreenReload)的接收卡页: 持有待恢复的接收卡配置、芯片属性与各接收卡的配置分组,
    /// 并在加载时上报恢复结果.
    /// </summary>
    public class UCScanBoardPingBoss : UserControl
    {
        private Hashtable _hsLangTable;

        public UCScanBoardPingBoss()
        {
            Name = "UCScanBoardPingBoss";
            Load += (s, e) => ReportRestore();
        }

        /// <summary>
        /// 恢复结果(神策数据)上报, 表中含context与result_var
        /// </summary>
        public event Action<Hashtable> ScandBoardShenCeAction;

        public ILCTServerBaseProxy ServerProxy { get; set; }

        public SenderProperty SenderProp { get; set; }

        public ScanBoardProperty ScanBoardProp { get; set; }

        public NSCardType HWCardType { get; set; }

        public string SelectedPortName { get; set; }

        public ModuleCabinetDataBase ModuleCabinetDB { get; set; }

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }

        public List<ILEDDisplayInfo> LedDisplayInfoList { get; set; }

        /// <summary>
        /// 备份中各接收卡的配置(相同配置的接收卡为一组)
        /// </summary>
        public DirScannerPropertyGroup DirScannerPropertyGroupInfo { get; set; }

        public bool IsDemoMode { get; set; }

        public bool IsTestMode { get; set; }

        /// <summary>
        /// 备份中是否有接收卡配置文件
        /// </summary>
        public bool ExistScanCfgFile { get; set; }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "UCScanBoardPingBoss_String", out _hsLangTable);
            return true;
        }

        private void ReportRestore()
        {
            Hashtable ht = new Hashtable();
            ht["context"] = "ScanBoard";
            ht["result_var"] = ExistScanCfgFile && ScanBoardProp != null;
            ScandBoardShenCeAction?.Invoke(ht);
        }
    }
}
