using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 超级屏配置界面 as FormMain opens it: the proxy, the screens of every port, the combined screens
    /// read from their file and the port-to-serial-number table. Each combined screen is a page
    /// (UC_OneCombineScreen) whose grids take screens from one shared screen list; the pages are saved
    /// back to the combined-screen file (ConfigFile.SUPPERDISPLAY_CONFIGSNFILE).
    /// </summary>
    public partial class Frm_ConfigCombineDisplay
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;
        private readonly List<SupperDisplayInfo> _allSupperDisplayInfoList;
        private readonly Dictionary<string, string> _commPortSNDic;
        private readonly Frm_ScreenList _screenListFrm = new Frm_ScreenList();

        public Frm_ConfigCombineDisplay(ILCTServerBaseProxy proxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic,
            List<SupperDisplayInfo> allSupperDisplayInfoList, Dictionary<string, string> commPortSNDic)
        {
            InitializeComponent();
            _proxy = proxy;
            _allCommPortLedDisplayDic = allCommPortLedDisplayDic;
            // No file yet (or an unreadable one): no combined screen.
            _allSupperDisplayInfoList = allSupperDisplayInfoList ?? new List<SupperDisplayInfo>();
            _commPortSNDic = commPortSNDic;

            // The screens a grid may take: every screen of every port, with its port's sender SN.
            if (_allCommPortLedDisplayDic != null)
            {
                foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in _allCommPortLedDisplayDic)
                {
                    string senderSN = "";
                    if (_commPortSNDic != null && _commPortSNDic.ContainsKey(port.Key))
                    {
                        senderSN = _commPortSNDic[port.Key];
                    }
                    for (int i = 0; i < port.Value.Count; i++)
                    {
                        _screenListFrm.AddScreenInfo(port.Key, (byte)i, senderSN, port.Value[i].GetScreenSize());
                    }
                }
            }
            for (int i = 0; i < _allSupperDisplayInfoList.Count; i++)
            {
                AddDisplayPage(_allSupperDisplayInfoList[i]);
            }
        }

        private void AddDisplayPage(SupperDisplayInfo displayInfo)
        {
            TabPage page = new TabPage(displayInfo.SupperDisplayName);
            UC_OneCombineScreen ctrl = new UC_OneCombineScreen(tabControl_SupperDisplay.TabPages.Count, displayInfo, _allCommPortLedDisplayDic, _screenListFrm);
            ctrl.Dock = DockStyle.Fill;
            // A new name shows on the page's tab.
            ctrl.RenameSupperDisplayEvent = (supperDisplayIndex, newName) => page.Text = newName;
            ctrl.UpdateFont(Font);
            page.Controls.Add(ctrl);
            tabControl_SupperDisplay.TabPages.Add(page);
            tabControl_SupperDisplay.SelectedTab = page;
        }

        private UC_OneCombineScreen PageScreen(TabPage page)
        {
            return (UC_OneCombineScreen)page.Controls[0];
        }

        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            string name = GetLangControlText("SupperDisplay", "超级屏") + (tabControl_SupperDisplay.TabPages.Count + 1).ToString();
            AddDisplayPage(new SupperDisplayInfo(name, 0));
        }

        private void crystalButton_Delete_Click(object sender, EventArgs e)
        {
            TabPage page = tabControl_SupperDisplay.SelectedTab;
            if (page == null)
            {
                return;
            }
            // Its screens become free in the screen list again.
            PageScreen(page).ResetAllGridScreenInfo();
            tabControl_SupperDisplay.TabPages.Remove(page);
            page.Dispose();
        }

        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            List<SupperDisplayInfo> infoList = new List<SupperDisplayInfo>();
            foreach (TabPage page in tabControl_SupperDisplay.TabPages)
            {
                UC_OneCombineScreen ctrl = PageScreen(page);
                ctrl.ProcessCurSupperDisplayInfo();
                infoList.Add(ctrl.CurSupperDisplayInfo);
            }
            if (SupperDisplayConfigFile.SaveAllSupperDispalyInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, infoList))
            {
                _allSupperDisplayInfoList.Clear();
                _allSupperDisplayInfoList.AddRange(infoList);
                CustomMessageBox.ShowCustomMessageBox(this, GetLangControlText("SaveSuccess", "保存成功！"), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this, GetLangControlText("SaveFail", "保存失败"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        private void crystalButton_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        // The Ctrl key (with the mouse wheel) zooms the grids of the pages.
        private void Frm_ConfigCombineDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            foreach (TabPage page in tabControl_SupperDisplay.TabPages)
            {
                PageScreen(page).UC_OneCombineScreen_KeyDown(sender, e);
            }
        }

        private void Frm_ConfigCombineDisplay_KeyUp(object sender, KeyEventArgs e)
        {
            foreach (TabPage page in tabControl_SupperDisplay.TabPages)
            {
                PageScreen(page).UC_OneCombineScreen_KeyUp(sender, e);
            }
        }

        private void Frm_ConfigCombineDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            _screenListFrm.Dispose();
        }

        /// <summary>Reads this form's language table (HsLangTable) from the language file.</summary>
        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
            System.Collections.Hashtable table;
            if (MultiLanguageUtils.ReadLanguageResource(langFile, Name, out table))
            {
                HsLangTable = table;
                Text = GetLangControlText(Name, Text);
            }
            foreach (TabPage page in tabControl_SupperDisplay.TabPages)
            {
                PageScreen(page).UpdateLanguage();
            }
        }

        public void UpdateFont(Font font)
        {
            Font = font;
            foreach (TabPage page in tabControl_SupperDisplay.TabPages)
            {
                PageScreen(page).UpdateFont(font);
            }
        }
    }
}
