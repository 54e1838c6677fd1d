using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    public partial class FormMain
    {
        /// <summary>
        /// Lite版本中可用的控件名 (as FormMain.2.2.cs, left out as a repeat, declares it)
        /// </summary>
        private readonly string[] _liteEnableControlNames = new string[] { "menuStrip_Main", "toolStrip_Main", "groupBox_connectInfo", "statusStrip_Main", "toolStripMenuItem_system", "ToolStripMenuItem_language" };

        /// <summary>
        /// 精简版: the language menu offers only the zh-CN and en folders (FormMain.5.2.cs's body; that file
        /// stays out of the build as a repeat of FormMainGlobalVar.cs, which lacks this member).
        /// </summary>
        private void AddLaguaageItemLite()
        {
            this.ToolStripMenuItem_language.DropDownItems.Clear();
            if (!Directory.Exists(APPLICATION_LANG_PATH))
            {
                Directory.CreateDirectory(APPLICATION_LANG_PATH);
            }
            foreach (string langPath in Directory.GetDirectories(APPLICATION_LANG_PATH))
            {
                string tag = Path.GetFileName(langPath);
                if (tag.Equals("zh-CN") || tag.Equals("en"))
                {
                    CultureInfo culture = new CultureInfo(tag);
                    ToolStripMenuItem item = new ToolStripMenuItem(culture.NativeName + "(" + tag + ")");
                    item.Tag = tag;
                    item.Click += new EventHandler(OnLanguageItemClick);
                    item.Font = tag.ToLower() == STR_LANG_ZHCN.ToLower() ? _zhchFont : _enFont;
                    this.ToolStripMenuItem_language.DropDownItems.Add(item);
                }
            }
            if (this.ToolStripMenuItem_language.DropDownItems.Count == 0)
            {
                this.ToolStripMenuItem_language.DropDownItems.Add(new ToolStripMenuItem("No Language File"));
            }
        }

        /// <summary>
        /// 初始化启动位置: the main window starts centred in the working area of the screen it is on,
        /// no larger than that area.
        /// </summary>
        private void MainStartPosition()
        {
            Rectangle area = Screen.GetWorkingArea(this);
            this.Size = new Size(Math.Min(this.Width, area.Width), Math.Min(this.Height, area.Height));
            this.Location = new Point(area.X + (area.Width - this.Width) / 2, area.Y + (area.Height - this.Height) / 2);
        }

        /// <summary>
        /// The pop-ups placed beside the device-info link (connection info, scan-board list) are closed
        /// when the main window's place changes, and when it is disposed (called with null arguments).
        /// </summary>
        private void FormMain_LocationUpdateChanged(object sender, EventArgs e)
        {
            if (_frmConnectInfo != null && !_frmConnectInfo.IsDisposed)
            {
                _frmConnectInfo.Close();
            }
            if (_frm_ComplexScanBoardList != null && !_frm_ComplexScanBoardList.IsDisposed)
            {
                _frm_ComplexScanBoardList.Close();
            }
        }

        /// <summary>
        /// After a language change: the open self-test window (which UpdateLanguage leaves out) takes
        /// the main window's language file.
        /// </summary>
        private void SetTestLang()
        {
            if (_selfTestFrm != null && !_selfTestFrm.IsDisposed)
            {
                _selfTestFrm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
            }
        }

        /// <summary>组合屏配置文件监视: ports of the sender SNs kept in the combined-display files.</summary>
        private void StartCombineDisplayFileMonitor()
        {
            _combineFileMonitorWatcher = new CombineDisplayFileWatcher(_proxy, ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, ConfigFile.SENDERSNMATCH_CONFIGFILE);
            _combineFileMonitorWatcher.StartWatcher();
        }

        private void StopCombineDisplayFileMonitor()
        {
            if (_combineFileMonitorWatcher != null)
            {
                _combineFileMonitorWatcher.StopWatcher();
            }
        }

        /// <summary>自定义串口配对服务: LCT's serial-port match files.</summary>
        private void StartSerilaPortMatch()
        {
            _serialPortMatch = new SerialPortMatch(_proxy, ConfigFile.LCT_SERIALMATCH_CONFIGFILE, ConfigFile.LCT_SENDERSNLIST_CONFIGFILE);
            _serialPortMatch.Initalize();
        }

        private void StopSerilaPortMatch()
        {
            if (_serialPortMatch != null)
            {
                _serialPortMatch.Terminate();
            }
        }

        /// <summary>
        /// The light tool's menu item (shown after a professional reads the screens): PLACEHOLDER condition,
        /// no part tells which devices it serves; shown while a professional is logged in and a controller is connected.
        /// </summary>
        private bool isVisbleLightToolStripMenuItem()
        {
            return _userLoginInfo?.UserLoginType == UserLoginType.Professional && _proxy?.EquipmentTable != null && _proxy.EquipmentTable.Count > 0;
        }
    }
}
