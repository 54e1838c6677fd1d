/*
 * Lets the user choose between the default server and a custom domain, then saves that choice
 * through PingBossPrivatization. On load it reads the saved config model, shows it in the radio
 * buttons and text box, and sets SystemConfigHelper.PingBossPrivatizationSwitch. The OK handler
 * checks the custom address, derives two addresses from it, saves the model and records the
 * outcome in the public static ChangeServerOK flag. Language resources are applied in the
 * constructor and again in UpdateLanguage.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    public class FrmPingBossServerCfg : Form, ILCTFunctionForm
    {
        private IContainer components = null;
        private RadioButton rdoPrivatization;
        private TextBox txtServerAddr;
        private CrystalButton btnOK;
        private CrystalButton btnCancel;
        private Label lblTitle;
        private RadioButton rdoCommon;
        /// <summary>
        /// Static, so all instances share it and it keeps its last value; set true only after a
        /// successful save, false after a failed one, and left unchanged on cancel.
        /// </summary>
        public static bool ChangeServerOK;
        /// <summary>
        /// Replaced on load by the saved config; the OK handler edits this same object, so the
        /// default-address fields it copies come from what was loaded.
        /// </summary>
        private PingBossPrivatizationCfgModel cfgModel = new PingBossPrivatizationCfgModel();

        public FrmPingBossServerCfg()
        {
            this.InitializeComponent();
            // The resource path is the base directory, then Lang, the language type folder, and
            // AllPingBoss2022.<LangType>.resources; UpdateLanguage builds the same path.
            MultiLanguageUtils.UpdateLanguage(AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\" + ConstValue.LangType + "\\AllPingBoss2022." + ConstValue.LangType + ".resources", this);
        }

        private void FrmPingBossServerCfg_Load(object sender, EventArgs e)
        {
            try
            {
                this.cfgModel = PingBossPrivatization.GetCfgInfo();
                SystemLogCtrl.Info("FrmPingBossServerCfg_Load 配置信息:" + JSONHelper.ToJson(cfgModel));
                if (this.cfgModel.IsPingBossPrivate)
                {
                    // The global switch follows the stored flag each time the dialog loads, before
                    // the user picks anything.
                    SystemConfigHelper.PingBossPrivatizationSwitch = true;
                    this.rdoPrivatization.Checked = true;
                    this.txtServerAddr.Enabled = true;
                    this.txtServerAddr.BackColor = Color.White;
                    this.txtServerAddr.Text = this.cfgModel.LCTCfgAddr;
                    this.txtServerAddr.Focus();
                }
                else
                {
                    SystemConfigHelper.PingBossPrivatizationSwitch = false;
                    this.rdoCommon.Checked = true;
                    this.txtServerAddr.Enabled = false;
                    this.txtServerAddr.BackColor = Color.LightGray;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("FrmPingBossServerCfg_Load Error:" + ex.ToString());
            }
        }

        /// <summary>
        /// Shared by both radio buttons' Click events; it reads rdoPrivatization.Checked, so the
        /// text box state is right whichever button fired.
        /// </summary>
        private void radioButton_configType_Clicked(object sender, EventArgs e)
        {
            if (this.rdoPrivatization.Checked)
            {
                this.txtServerAddr.Enabled = true;
                this.txtServerAddr.BackColor = Color.White;
                this.txtServerAddr.Focus();
            }
            else
            {
                this.txtServerAddr.Enabled = false;
                this.txtServerAddr.BackColor = Color.LightGray;
            }
        }

        private void txtServerAddr_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void crystalButton_sendToHW_Click(object sender, EventArgs e)
        {
            bool success = false;
            if (this.rdoCommon.Checked)
            {
                this.cfgModel.IsPingBossPrivate = false;
                // Common mode resets both addresses to the model's default fields rather than
                // clearing them.
                this.cfgModel.LCTCfgAddr = this.cfgModel.LCTCfgDefaultAddr;
                this.cfgModel.MonitorCfgAddr = this.cfgModel.MonitorCfgDefaultAddr;
                success = PingBossPrivatization.SaveCfgInfo(this.cfgModel);
            }
            else
            {
                string text = this.txtServerAddr.Text.Trim();
                // The length is measured after Trim, so whitespace-only input counts as empty;
                // accepted lengths are 1 to 128.
                if (text.Length < 1 || text.Length > 128)
                {
                    string languageInfoFrmPingBossServerCfg = PingBossHelper.GetLanguageInfo_FrmPingBossServerCfg("CheckInput", "请输入自定义域名");
                    CustomMessageBox.ShowCustomMessageBox(this, languageInfoFrmPingBossServerCfg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                this.cfgModel.IsPingBossPrivate = true;
                this.cfgModel.LCTCfgAddr = this.txtServerAddr.Text.Trim().TrimEnd('/');
                // Replace removes the scheme text wherever it appears, not only at the start.
                this.cfgModel.MonitorCfgAddr = this.txtServerAddr.Text.Trim().Replace("https://", "").Replace("http://", "").TrimEnd('/');
                success = PingBossPrivatization.SaveCfgInfo(this.cfgModel);
            }
            // The form closes only on success; after a failure it stays open so the user can edit
            // and retry.
            if (success)
            {
                string languageInfoFrmPingBossServerCfg = PingBossHelper.GetLanguageInfo_FrmPingBossServerCfg("SaveSuccess", "保存成功，重新启动SyveTra后生效");
                CustomMessageBox.ShowCustomMessageBox(this, languageInfoFrmPingBossServerCfg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                FrmPingBossServerCfg.ChangeServerOK = true;
                this.Close();
            }
            else
            {
                string languageInfoFrmPingBossServerCfg = PingBossHelper.GetLanguageInfo_FrmPingBossServerCfg("SaveFail", "保存失败");
                CustomMessageBox.ShowCustomMessageBox(this, languageInfoFrmPingBossServerCfg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                FrmPingBossServerCfg.ChangeServerOK = false;
            }
        }

        private void crystalButton_closeFrm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both arguments are ignored; resources are reloaded from ConstValue.LangType and the
        /// result is always true.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\" + ConstValue.LangType + "\\AllPingBoss2022." + ConstValue.LangType + ".resources", this);
            return true;
        }

        /// <summary>
        /// The font is ignored; the method always returns true.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// rdoCommon starts checked, so the form shows common mode until the Load handler applies
        /// the saved config.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoPrivatization = new RadioButton();
            this.txtServerAddr = new TextBox();
            this.btnOK = new CrystalButton();
            this.btnCancel = new CrystalButton();
            this.rdoCommon = new RadioButton();
            this.lblTitle = new Label();
            this.SuspendLayout();
            this.rdoPrivatization.AutoSize = true;
            this.rdoPrivatization.Location = new Point(44, 104);
            this.rdoPrivatization.Name = "rdoPrivatization";
            this.rdoPrivatization.Size = new Size(83, 16);
            this.rdoPrivatization.TabIndex = 0;
            this.rdoPrivatization.Text = "自定义域名";
            this.rdoPrivatization.UseVisualStyleBackColor = true;
            this.rdoPrivatization.Click += new EventHandler(this.radioButton_configType_Clicked);
            this.txtServerAddr.BackColor = Color.White;
            this.txtServerAddr.Location = new Point(44, 134);
            this.txtServerAddr.Name = "txtServerAddr";
            this.txtServerAddr.Size = new Size(413, 21);
            this.txtServerAddr.TabIndex = 2;
            this.txtServerAddr.KeyPress += new KeyPressEventHandler(this.txtServerAddr_KeyPress);
            this.btnOK.AutoEllipsis = true;
            this.btnOK.BackColor = Color.DodgerBlue;
            this.btnOK.BottonActivatedColor = Color.LimeGreen;
            this.btnOK.ButtonBusyBorderColor = Color.DimGray;
            this.btnOK.ButtonClickColor = Color.Green;
            this.btnOK.ButtonCornorRadius = 5;
            this.btnOK.ButtonFreeBorderColor = Color.DimGray;
            this.btnOK.ButtonSelectedColor = Color.LimeGreen;
            this.btnOK.ForeColor = Color.Black;
            this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOK.IsButtonFoucs = false;
            this.btnOK.Location = new Point(247, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(93, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Transparency = 50;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.crystalButton_sendToHW_Click);
            this.btnCancel.AutoEllipsis = true;
            this.btnCancel.BackColor = Color.DodgerBlue;
            this.btnCancel.BottonActivatedColor = Color.LimeGreen;
            this.btnCancel.ButtonBusyBorderColor = Color.DimGray;
            this.btnCancel.ButtonClickColor = Color.Green;
            this.btnCancel.ButtonCornorRadius = 5;
            this.btnCancel.ButtonFreeBorderColor = Color.DimGray;
            this.btnCancel.ButtonSelectedColor = Color.LimeGreen;
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.IsButtonFoucs = false;
            this.btnCancel.Location = new Point(364, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(93, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Transparency = 50;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.crystalButton_closeFrm_Click);
            this.rdoCommon.AutoSize = true;
            this.rdoCommon.Checked = true;
            this.rdoCommon.Location = new Point(44, 72);
            this.rdoCommon.Name = "rdoCommon";
            this.rdoCommon.Size = new Size(101, 16);
            this.rdoCommon.TabIndex = 4;
            this.rdoCommon.TabStop = true;
            this.rdoCommon.Text = "屏老板/屏博士";
            this.rdoCommon.UseVisualStyleBackColor = true;
            this.rdoCommon.Click += new EventHandler(this.radioButton_configType_Clicked);
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(20, 33);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(107, 12);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "请选择服务器地址:";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(487, 247);
            this.Controls.Add(lblTitle);
            this.Controls.Add(rdoCommon);
            this.Controls.Add(txtServerAddr);
            this.Controls.Add(rdoPrivatization);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPingBossServerCfg";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "服务器配置";
            this.Load += new EventHandler(this.FrmPingBossServerCfg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
