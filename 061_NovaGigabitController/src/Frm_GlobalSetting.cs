using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The global-setting window FormMain opens for the screens of the selected port; in demo
    /// mode (no hardware) it sends nothing.
    /// </summary>
    public class Frm_GlobalSetting : Form, ILCTFunctionForm
    {
        private readonly List<ILEDDisplayInfo> _ledDisplayInfoList;
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _selectedPortName;

        public bool IsDemoMode { get; set; }

        public Frm_GlobalSetting(List<ILEDDisplayInfo> ledDisplayInfoList, ILCTServerBaseProxy proxy, string selectedPortName)
        {
            _ledDisplayInfoList = ledDisplayInfoList;
            _proxy = proxy;
            _selectedPortName = selectedPortName;
            Name = "Frm_GlobalSetting";
            Text = "Frm_GlobalSetting";
            ClientSize = new Size(480, 320);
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
