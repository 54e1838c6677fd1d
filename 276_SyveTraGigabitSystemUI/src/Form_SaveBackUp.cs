/*
 * Lets the user choose whether a backup goes to the cloud or to the local machine. On construction
 * it loads the cloud server settings and enables the cloud button only when the configured host
 * answers. Either button stores the choice in SaveCode, returns OK and closes the form, so a
 * caller using ShowDialog reads SaveCode after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 将数据保存到云端与本地窗口
    /// </summary>
    public partial class Form_SaveBackUp : Form, ILCTFunctionForm
    {
        private readonly CloudServerConfig _cloudServerConfig;
        RcfgxHttpClient _rcfgxHttp = new RcfgxHttpClient();
        public Action SetSystemToLocalHandle;
        /// <summary>
        /// 是否已经保存
        /// </summary>
        public static bool IsSaved = false;
        public BackUpSaveCode SaveCode { get; set; }

        public Form_SaveBackUp()
        {
            this.InitializeComponent();
            // IsSaved is static and shared by every instance, so each new form resets it to false.
            Form_SaveBackUp.IsSaved = false;
            // The path comes from Application.StartupPath, so the file must sit in a config folder
            // beside the executable.
            this._cloudServerConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + "\\config\\CloudServerConfig.xml");
            // The host check runs inside the constructor, so creating the form waits for it; when
            // it fails only local saving stays available.
            if (this._rcfgxHttp.GetHostStatus(this._cloudServerConfig.RcfgxHost))
            {
                this.crystalButton_SaveToCare.Enabled = true;
            }
            else
            {
                this.crystalButton_SaveToCare.Enabled = false;
            }
        }

        /// <summary>
        /// 保存到云端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SaveToCare_Click(object sender, EventArgs e)
        {
            this.SaveCode = BackUpSaveCode.SaveToCare;
            // Setting DialogResult before Close lets the caller see OK and then read SaveCode.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 保存到本地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SaveToLocal_Click(object sender, EventArgs e)
        {
            this.SaveCode = BackUpSaveCode.SaveToLocal;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region ILCTFunctionForm 成员

        /// <summary>
        /// Both interface members return false without changing the language or the font.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            return false;
        }

        public bool UpdateFont(Font windowFont)
        {
            return false;
        }

        #endregion
    }
}
