using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The screen-control window FormMain's tool bar opens over the physical screens it read:
    /// the screens are listed one a row; ReLoadUI lists them again.
    /// </summary>
    public class Frm_ScreenCtrl : Form, ILCTFunctionForm
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly NSCardType _hwCardType;
        private readonly Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;
        private readonly ListBox _listBoxScreens = new ListBox { Dock = DockStyle.Fill, Name = "listBox_Screens" };

        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList { get; set; }

        public Frm_ScreenCtrl(ILCTServerBaseProxy proxy, NSCardType hwCardType, List<PhysicalDisplayInfo> phyDisplayInfoList,
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
        {
            _proxy = proxy;
            _hwCardType = hwCardType;
            PhysicalDisplayInfoList = phyDisplayInfoList;
            _senderRedundancyDic = senderRedundancyDic;
            Name = "Frm_ScreenCtrl";
            Text = "Frm_ScreenCtrl";
            ClientSize = new Size(480, 320);
            Controls.Add(_listBoxScreens);
            ReLoadUI();
        }

        public void ReLoadUI()
        {
            _listBoxScreens.Items.Clear();
            if (PhysicalDisplayInfoList == null)
            {
                return;
            }
            foreach (PhysicalDisplayInfo info in PhysicalDisplayInfoList)
            {
                _listBoxScreens.Items.Add(info);
            }
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            Font = windowFont;
            return true;
        }
    }
}
