using System.Collections.Generic;
using System.Drawing;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 超级屏配置界面 as FormMain opens it: the proxy, the screens of every port, the combined screens
    /// read from their file and the port-to-serial-number table; its language and font.
    /// </summary>
    public partial class Frm_ConfigCombineDisplay
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;
        private readonly List<SupperDisplayInfo> _allSupperDisplayInfoList;
        private readonly Dictionary<string, string> _commPortSNDic;

        public Frm_ConfigCombineDisplay(ILCTServerBaseProxy proxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic,
            List<SupperDisplayInfo> allSupperDisplayInfoList, Dictionary<string, string> commPortSNDic)
        {
            Name = "Frm_ConfigCombineDisplay";
            _proxy = proxy;
            _allCommPortLedDisplayDic = allCommPortLedDisplayDic;
            _allSupperDisplayInfoList = allSupperDisplayInfoList;
            _commPortSNDic = commPortSNDic;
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
        }

        public void UpdateFont(Font font)
        {
            Font = font;
        }
    }
}
