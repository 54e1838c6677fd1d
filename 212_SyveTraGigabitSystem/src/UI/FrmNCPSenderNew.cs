/*
 * Hosts one NCPSenderNew control docked to fill the form and forwards configuration into it. The
 * constructor hands over the server proxy and port name, and the LEDDisplayInfo, scanBoardProperty
 * and CurSenderRedundancyDic setters push their values on to the control. On load the form raises
 * UpdateHardwareFromLoad and subscribes to the control's exit and update events, relaying update
 * begin and end through its own events. Language changes reach the control first, and the window
 * title is then read back from it. Closing raises UpdateHardwareFromClosed, reports the end of the
 * update for the selected port, disposes the control and resumes monitor data sending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Nova.Windows.Forms;  // 全局消息MessageBox
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
namespace SyveTra.GigabitSystem.UI
{
    public class FrmNCPSenderNew : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; UpdateLanguage fills it from the
        /// "LoadProgramsForm_String" resource section.
        /// </summary>
        public static Hashtable InfoTable = null; //字符串TABLE

        public static string LanguageFileName = "";//语言文件全路径。

        public static string ProxyLangName = "";

        public string HWInfoLangFileName = "";
        public static Font SoftwareFont;
        /// <summary>
        /// Each constructor replaces this static adjuster, so UpdateFont acts on the adjuster of
        /// the most recently constructed form.
        /// </summary>
        public static Nova.Drawing.FontAdjuster FontAdjuster = null;
        private SyveTra.Message.Client.LCTServerMessageProxy _serverProxy;

        private List<ILEDDisplayInfo> _ledDisplayInfoList = null;
        private ScanBoardProperty _scanBoardProperty = null;
        public NCPSenderNew ncpSenderNew;
        private Dictionary<string, List<SenderRedundancyInfo>> _curSenderRedundancyDic = null;
        private string SelectedPortName = "";
        public event FromChangeEventHandle UpdateHardwareFromClosed;
        public event FromChangeEventHandle UpdateHardwareFromLoad;

        #region 属性访问器

        /// <summary>
        /// The setter casts to LCTServerMessageProxy, so a proxy of any other ILCTServerBaseProxy
        /// type throws InvalidCastException.
        /// </summary>
        public ILCTServerBaseProxy LCTServerProxy
        {
            set
            {
                this._serverProxy = (LCTServerMessageProxy)value;
            }
            get
            {
                return this._serverProxy;
            }
        }

        public List<ILEDDisplayInfo> LEDDisplayInfo
        {
            get
            {
                return this._ledDisplayInfoList;
            }

            set
            {
                // The control receives the same list reference, so changes made to the list's
                // contents are seen by both.
                this._ledDisplayInfoList = value;
                if (ncpSenderNew != null)
                {
                    ncpSenderNew.LEDDisplayInfo = this._ledDisplayInfoList;
                }
            }
        }

        public ScanBoardProperty scanBoardProperty
        {
            get
            {
                return this._scanBoardProperty;
            }

            set
            {
                this._scanBoardProperty = value;

                if (ncpSenderNew != null)
                {
                    ncpSenderNew.scanBoardProperty = this._scanBoardProperty;
                }
            }
        }

        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic
        {
            get { return _curSenderRedundancyDic; }
            set
            {
                _curSenderRedundancyDic = value;
                if (ncpSenderNew != null)
                {
                    ncpSenderNew.CurSenderRedundancyDic = _curSenderRedundancyDic;
                }
            }
        }

        #endregion
        private string _langFileName ="";
        private string titleStr = "NCP下发";
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first because it creates ncpSenderNew, which the last two
        /// lines use; the cast throws if serverProxy is not an LCTServerMessageProxy.
        /// </summary>
        public FrmNCPSenderNew(ILCTServerBaseProxy serverProxy, string _SelectedPortName)
        {
            InitializeComponent();
            FontAdjuster = new Nova.Drawing.FontAdjuster();
            FontAdjuster.Attach(this);
            _serverProxy = (LCTServerMessageProxy)serverProxy;
            SelectedPortName = _SelectedPortName;
            ncpSenderNew.SelectedPortName = _SelectedPortName;
            ncpSenderNew.LCTServerProxy = serverProxy;
        }

        private void Frm_ProProgramLoader_Load(object sender, EventArgs e)
        {
            if (UpdateHardwareFromLoad != null)
            {
                UpdateHardwareFromLoad(this, new EventArgs());
            }
            // These subscriptions are made at load time, so anything the control raises before the
            // form loads is not relayed.
            ncpSenderNew.ServerExitEvent += new ServerExitEventHandle(ServerExitEvent);
            ncpSenderNew.BegainUpdateProgramEvent += new UpdateProgramChangeEventHandle(BegainUpdateProgram);
            ncpSenderNew.EndUpdateProgramEvent += new UpdateProgramChangeEventHandle(EndUpdateProgram);
        }

        /// <summary>
        /// Also stores the font in the static SoftwareFont; always returns true.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            FontAdjuster.UpdateFont(font);
            SoftwareFont = font;
            return true;
        }

        /// <summary>
        /// HWInfoLangFileName must be set before this call because it is copied into the control.
        /// The control is updated first so that ParentFormTitle already holds the translated title
        /// when it is read below.
        /// </summary>
        public bool UpdateLanguage(string langFileName,string proxyLangName)
        {
            _langFileName = langFileName;
            ncpSenderNew.HWInfoLangFileName = HWInfoLangFileName;
            ncpSenderNew.UpdateLanguage(_langFileName, null);

            ProxyLangName = proxyLangName;
            LanguageFileName = langFileName;
            MultiLanguageUtils.ReadLanguageResource(langFileName, "LoadProgramsForm_String", out InfoTable);
            MultiLanguageUtils.UpdateLanguage(_langFileName, this);
            titleStr = ncpSenderNew.ParentFormTitle;
            this.Text = titleStr;
            return true;
        }

        private void BegainUpdateProgram(object sender, UpdateProgramArgs args)
        {
            if (BegainUpdateProgramEvent != null)
            {
                BegainUpdateProgramEvent(sender, args);
            }
        }

        private void EndUpdateProgram(object sender, UpdateProgramArgs args)
        {
            if (EndUpdateProgramEvent != null)
            {
                EndUpdateProgramEvent(sender, args);
            }
        }

        /// <summary>
        /// Raised when the control reports that the server has exited; it notifies listeners, then
        /// disposes both the control and this form.
        /// </summary>
        private void ServerExitEvent(object sender, EventArgs args)
        {
            if (UpdateHardwareFromClosed != null)
            {
                UpdateHardwareFromClosed(this, new EventArgs());
            }
            ncpSenderNew.Dispose();
            this.Dispose();
        }

        private void Frm_ProProgramLoader_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// These events are raised only through the BegainUpdateProgram and EndUpdateProgram
        /// relays, which do nothing when no handler is attached.
        /// </summary>
        public event UpdateProgramChangeEventHandle BegainUpdateProgramEvent;
        public event UpdateProgramChangeEventHandle EndUpdateProgramEvent;

        private void Frm_ProProgramLoader_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (UpdateHardwareFromClosed != null)
                {
                    UpdateHardwareFromClosed(this, new EventArgs());
                }
                // Subscribers receive an end-of-update notice for SelectedPortName whenever the
                // form closes.
                EndUpdateProgram(this, new UpdateProgramArgs() { Comport = SelectedPortName });
                ncpSenderNew.Dispose();
                SyveTra.GigabitSystem.MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("LoadProgram");
            }
            catch (Exception ex)
            {
                // If a step throws, the remaining steps are skipped and only the message is
                // logged; the exception is not rethrown.
                SystemLogCtrl.Error(ex.Message.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control at 822×725 docked to fill a fixed-size 822×725 client area;
        /// KeyPreview lets the form see key presses before the child control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.ncpSenderNew = new NCPSenderNew();
            this.SuspendLayout();
            // 
            // ncpSenderNew
            // 
            this.ncpSenderNew.BackColor = System.Drawing.Color.AliceBlue;
            this.ncpSenderNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ncpSenderNew.DistributorLangFile = "";
            this.ncpSenderNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ncpSenderNew.LCTServerProxy = null;
            this.ncpSenderNew.LEDDisplayInfo = null;
            this.ncpSenderNew.Location = new System.Drawing.Point(0, 0);
            this.ncpSenderNew.Name = "ncpSenderNew";
            this.ncpSenderNew.ScanBoardProp = null;
            this.ncpSenderNew.scanBoardProperty = null;
            this.ncpSenderNew.SelectedPortName = null;
            this.ncpSenderNew.Sender3DLangFile = "";
            this.ncpSenderNew.SenderProp = null;
            this.ncpSenderNew.Size = new System.Drawing.Size(822, 725);
            this.ncpSenderNew.TabIndex = 3;
            // 
            // FrmNCPSenderNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(822, 725);
            this.Controls.Add(this.ncpSenderNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FrmNCPSenderNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NCP管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ProProgramLoader_FormClosed);
            this.Load += new System.EventHandler(this.Frm_ProProgramLoader_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Frm_ProProgramLoader_KeyPress);
            this.ResumeLayout(false);

        }
    }
}
