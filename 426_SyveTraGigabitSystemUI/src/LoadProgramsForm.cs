using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Resource.Language;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 程序加载窗体：hosts the program loader for the server's ports (the main form's program
    /// upgrade button and BLL.ProgramUpgrade open it). Its statics are what the loader and its
    /// dialogs read: the language table, the language files and the font.
    /// Only UC_LoadPrograms is built; the Pro loaders (TargetUC's other two) are not in the build.
    /// </summary>
    public class LoadProgramsForm : Form
    {
        public static Hashtable InfoTable = null;
        public static string LanguageFileName = "";
        public static string ProxyLangName = "";
        public static Font SoftwareFont = null;
        public static FontAdjuster FontAdjuster = new FontAdjuster();
        public static string CurPortName = "";

        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly string _selectedPortName;
        private UC_LoadPrograms _loader;

        public event FromChangeEventHandle UpdateHardwareFromLoad;
        public event FromChangeEventHandle UpdateHardwareFromClosed;
        public event UpdateProgramChangeEventHandle BegainUpdateProgramEvent;
        public event UpdateProgramChangeEventHandle EndUpdateProgramEvent;

        public string DistributorLangFile { get; set; }
        public string Sender3DLangFile { get; set; }
        public string HWInfoLangFileName { get; set; }
        public bool IsEnableSender { get; set; }

        /// <summary>
        /// The driver and decoding chip (as text or as codes) go to the Pro loaders; the old loader
        /// does not read them.
        /// </summary>
        public LoadProgramsForm(ILCTServerBaseProxy serverProxy, string driverIC, string decodeIC, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
            Text = "Load programs";
            Name = "LoadProgramsForm";
            ClientSize = new Size(720, 560);
            _loader = new UC_LoadPrograms { Dock = DockStyle.Fill };
            _loader.ComPortChangeEvent += port => CurPortName = port;
            Controls.Add(_loader);
        }

        public LoadProgramsForm(ILCTServerBaseProxy serverProxy, int driverIC, int decodeIC, string selectedPortName)
            : this(serverProxy, driverIC.ToString(), decodeIC.ToString(), selectedPortName)
        {
        }

        /// <summary>
        /// Reads the form's strings (section LoadProgramsForm_String) that the loader and its
        /// dialogs look up, and the protocol language file their result texts come from.
        /// </summary>
        public void UpdateLanguage(string langFileName, string protocalLangFile)
        {
            LanguageFileName = langFileName;
            ProxyLangName = protocalLangFile;
            Hashtable table;
            InfoTable = MultiLanguageUtils.ReadLanguageResource(langFileName, "LoadProgramsForm_String", out table) ? table : null;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }

        public void UpdateFont(Font font)
        {
            SoftwareFont = font;
            if (font != null)
            {
                FontAdjuster.UpdateCtrlFont(this, font);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            UpdateHardwareFromLoad?.Invoke(this, EventArgs.Empty);
            _loader.LCTServerProxy = _serverProxy;
            if (!string.IsNullOrEmpty(_selectedPortName))
            {
                _loader.PortName = _selectedPortName;
            }
            CurPortName = _loader.PortName;
            base.OnLoad(e);
        }

        /// <summary>
        /// A running load asks the user first (UC_LoadPrograms.IsExist); a "no" keeps the form open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_loader.IsExist())
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            UpdateHardwareFromClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
