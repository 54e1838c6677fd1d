/*
 * Dialog offered at closing that asks where to save the configuration. The cloud button is enabled
 * only if the cloud host reports reachable during construction. Either button sets SaveCode, sets
 * DialogResult to OK and closes, so the caller reads SaveCode after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager;
namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_SaveClosing : Form, Common.ILCTFunctionForm
    {
        public Form_SaveClosing()
        {
            InitializeComponent();
            // The path is the config subfolder of the application's startup folder.
            _cloudServerConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + @"\config\CloudServerConfig.xml");
            if (_rcfgxHttp.GetHostStatus(_cloudServerConfig.RcfgxHost))
            {
                this.crystalButton_InportFile.Enabled = true;
            }
            else
            {
                this.crystalButton_InportFile.Enabled = false;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this client exists when the host
        /// check uses it.
        /// </summary>
        RcfgxHttpClient _rcfgxHttp = new RcfgxHttpClient();
        private readonly CloudServerConfig _cloudServerConfig;
        public BackUpSaveCode SaveCode { get; set; }

        public System.Action SetSystemToLocalHandle;

        private void crystalButton_InportFile_Click(object sender, EventArgs e)
        {
SaveCode=BackUpSaveCode.SaveToCare;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void crystalButton1_Click(object sender, EventArgs e)
        {
SaveCode=BackUpSaveCode.SaveToLocal;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region ILCTFunctionForm 成员

        /// <summary>
        /// Language and font updates are declined by returning false.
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
