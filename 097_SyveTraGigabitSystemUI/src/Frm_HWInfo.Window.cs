using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The window 061's 硬件信息 menu opens as a dialog for the selected port: the port and the
    /// modulation of each sender read for it, one a row. UpdateLanguage fills the shared string
    /// table the authorisation dialogs read; in demo mode or without hardware nothing is read.
    /// </summary>
    public partial class Frm_HWInfo : Form, ILCTFunctionForm
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _selectedPortName;
        private readonly UserLoginInfo _userLoginInfo;
        private readonly ListBox listBox_HWInfo = new ListBox { Name = "listBox_HWInfo", Dock = DockStyle.Fill };
        private Dictionary<string, List<SenderModulationInfo>> _senderModulationInfoDic;

        /// <summary>The hardware-version page's language file.</summary>
        public string HWInfoLangFile { get; set; }
        public bool IsDemoMode { get; set; }
        public bool IsNoHardware { get; set; }

        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
        {
            get { return _senderModulationInfoDic; }
            set
            {
                _senderModulationInfoDic = value;
                listBox_HWInfo.Items.Clear();
                listBox_HWInfo.Items.Add(_selectedPortName);
                if (value != null && _selectedPortName != null && value.ContainsKey(_selectedPortName))
                {
                    foreach (SenderModulationInfo info in value[_selectedPortName])
                    {
                        listBox_HWInfo.Items.Add(info);
                    }
                }
            }
        }

        public Frm_HWInfo(ILCTServerBaseProxy proxy, string selectedPortName, UserLoginInfo userLoginInfo)
        {
            _proxy = proxy;
            _selectedPortName = selectedPortName;
            _userLoginInfo = userLoginInfo;
            Name = "Frm_HWInfo";
            Text = "Frm_HWInfo";
            ClientSize = new Size(480, 320);
            Controls.Add(listBox_HWInfo);
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            LangFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_HWInfo_String", out HsLangTable);
            return true;
        }

        /// <summary>This window's font, and that of the dialogs attached to the shared adjuster.</summary>
        public bool UpdateFont(Font windowFont)
        {
            Font = windowFont;
            return FontAdjuster.UpdateFont(windowFont);
        }
    }
}
