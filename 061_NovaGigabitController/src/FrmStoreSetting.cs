using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The picture-prestore (store setting) window FormMain opens: the screens of every port and
    /// the prestore settings kept in the program's config; it may always be closed.
    /// </summary>
    public class FrmStoreSetting : Form, ILCTFunctionForm
    {
        public ILCTServerBaseProxy ServerProxy { get; set; }
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic { get; set; }
        public Nova.Xml.Serialization.SerializableDictionary<string, PicturePrestoreConfig> PicturePrestoreConfigDict { get; set; }
        public bool IsDemoMode { get; set; }
        public bool IsAllowCloseWin { get { return true; } }

        public FrmStoreSetting()
        {
            Name = "FrmStoreSetting";
            Text = "FrmStoreSetting";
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
