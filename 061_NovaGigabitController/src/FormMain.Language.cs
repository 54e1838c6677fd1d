using System.Collections;
using Nova.Resource.Language;

namespace Nova.GigabitController
{
    public partial class FormMain
    {
        /// <summary>
        /// 根据语言文件更新本窗体语言 (ILCTFunctionForm): the window's texts, its string table
        /// (FormMain_String, as FrmConnectInfo reads it from the same file) and the protocol's.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);
            return true;
        }
    }
}
