using System;
using System.Collections;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 模组ID显示窗口: hosts the module-ID page (UC_DrowOneScreenInfoold) of one physical screen.
    /// The page, its map (UC_FlashInfoDisplay) and the set-ID dialog (Frm_SetFlashID) read their
    /// captions from the static language table loaded here.
    /// </summary>
    public class Frm_DisplayModuleID : Form
    {
        /// <summary>
        /// 语言表 (section "Frm_DisplayModuleID_String"), shared by the module-ID pages
        /// </summary>
        public static Hashtable HsLangTable = new Hashtable();

        /// <summary>
        /// 语言文件
        /// </summary>
        public static string LanFileName = "";

        private UC_DrowOneScreenInfoold _uc_DrowOneScreenInfo;

        public Frm_DisplayModuleID(ILCTServerBaseProxy serverProxy, PhysicalDisplayInfo physicalScreenInfo, ScanBdInfoAndTopList scanBdInfoAndTopList)
        {
            _uc_DrowOneScreenInfo = new UC_DrowOneScreenInfoold();
            _uc_DrowOneScreenInfo.ServerProxy = serverProxy;
            _uc_DrowOneScreenInfo.PhysicalScreenInfo = physicalScreenInfo;
            _uc_DrowOneScreenInfo.ScanBdInfoAndTopDic = scanBdInfoAndTopList;
            _uc_DrowOneScreenInfo.Dock = DockStyle.Fill;
            this.Controls.Add(_uc_DrowOneScreenInfo);
            this.Name = "Frm_DisplayModuleID";
            this.Text = physicalScreenInfo == null ? "" : physicalScreenInfo.PhysicalScreenName;
            this.ClientSize = new System.Drawing.Size(900, 600);
        }

        /// <summary>
        /// 模组ID页面
        /// </summary>
        public UC_DrowOneScreenInfoold DrowOneScreenInfo
        {
            get { return _uc_DrowOneScreenInfo; }
        }

        /// <summary>
        /// 是否可以设置模组ID
        /// </summary>
        public bool IsCanSetFlashId
        {
            get { return _uc_DrowOneScreenInfo.IsCanSetFlashId; }
            set { _uc_DrowOneScreenInfo.IsCanSetFlashId = value; }
        }

        /// <summary>
        /// 是否可以清除模组数据
        /// </summary>
        public bool IsCanDeleteData
        {
            get { return _uc_DrowOneScreenInfo.IsCanDeleteData; }
            set { _uc_DrowOneScreenInfo.IsCanDeleteData = value; }
        }

        /// <summary>
        /// Loads the shared language table from langFileName, then the captions of the form and page.
        /// </summary>
        public bool UpdateLanguage(string langFileName)
        {
            LanFileName = langFileName;
            Hashtable table;
            if (MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_DisplayModuleID_String", out table) && table != null)
            {
                HsLangTable = table;
            }
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return _uc_DrowOneScreenInfo.UpdateLanguage(langFileName);
        }
    }
}
