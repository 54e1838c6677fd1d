using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// The PingBoss hardware-config dialog FormMain shows (OEM配置 / "PingBoss Config"): the switches of
    /// SystemConfigEntity, read from and saved to PingBossHWConfig.json through SystemConfigOpt. Once it is
    /// closed FormMain reports PiontHashtable: null while nothing was done (Cancel), else the operation done
    /// (operation_type_var, the save) and its result (result_var, 成功 or 失败).
    /// </summary>
    public class FrmPingBossHWConfig : Form
    {
        private IContainer components = null;
        private CheckBox checkBox_EnablePingBossTotal;
        private CheckBox checkBox_EnablePBWhenFormClosing;
        private CheckBox checkBox_EnablePBWhenFormClosing_SyncCard;
        private CheckBox checkBox_EnablePBWhenFormClosing_ASyncCard;
        private CheckBox checkBox_EnablePBWhenFormClosing_Demo;
        private CheckBox checkBox_EnablePBWhenSaveFileFirst;
        private CheckBox checkBox_EnablePBWhenSaveFileFirst_SyncCard;
        private CheckBox checkBox_EnablePBWhenSaveFileFirst_ASyncCard;
        private CheckBox checkBox_EnablePBWhenSaveFileFirst_Demo;
        private CheckBox checkBox_EnableBackUpFileRaloadFormShowAlway;
        private Label label_EnableSaveBackUpAfterToHW;
        private ComboBox comboBox_EnableSaveBackUpAfterToHW;
        private CrystalButton crystalButton_Save;
        private CrystalButton crystalButton_Cancel;

        public Hashtable PiontHashtable { get; private set; }

        public FrmPingBossHWConfig()
        {
            this.InitializeComponent();
        }

        private void FrmPingBossHWConfig_Load(object sender, EventArgs e)
        {
            SystemConfigOpt.LoadConfigFile();
            SystemConfigEntity model = SystemConfigOpt.configModel;
            this.checkBox_EnablePingBossTotal.Checked = model.EnablePingBossTotal;
            this.checkBox_EnablePBWhenFormClosing.Checked = model.EnablePBWhenFormClosing;
            this.checkBox_EnablePBWhenFormClosing_SyncCard.Checked = model.EnablePBWhenFormClosing_SyncCard;
            this.checkBox_EnablePBWhenFormClosing_ASyncCard.Checked = model.EnablePBWhenFormClosing_ASyncCard;
            this.checkBox_EnablePBWhenFormClosing_Demo.Checked = model.EnablePBWhenFormClosing_Demo;
            this.checkBox_EnablePBWhenSaveFileFirst.Checked = model.EnablePBWhenSaveFileFirst;
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard.Checked = model.EnablePBWhenSaveFileFirst_SyncCard;
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard.Checked = model.EnablePBWhenSaveFileFirst_ASyncCard;
            this.checkBox_EnablePBWhenSaveFileFirst_Demo.Checked = model.EnablePBWhenSaveFileFirst_Demo;
            this.checkBox_EnableBackUpFileRaloadFormShowAlway.Checked = model.EnableBackUpFileRaloadFormShowAlway;
            // The three modes SystemConfigHelper reads (AND, NO, OR); a stored text that is none of them
            // leaves nothing selected.
            this.comboBox_EnableSaveBackUpAfterToHW.SelectedItem = model.EnableSaveBackUpAfterToHW;
        }

        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            SystemConfigEntity model = SystemConfigOpt.configModel;
            model.EnablePingBossTotal = this.checkBox_EnablePingBossTotal.Checked;
            model.EnablePBWhenFormClosing = this.checkBox_EnablePBWhenFormClosing.Checked;
            model.EnablePBWhenFormClosing_SyncCard = this.checkBox_EnablePBWhenFormClosing_SyncCard.Checked;
            model.EnablePBWhenFormClosing_ASyncCard = this.checkBox_EnablePBWhenFormClosing_ASyncCard.Checked;
            model.EnablePBWhenFormClosing_Demo = this.checkBox_EnablePBWhenFormClosing_Demo.Checked;
            model.EnablePBWhenSaveFileFirst = this.checkBox_EnablePBWhenSaveFileFirst.Checked;
            model.EnablePBWhenSaveFileFirst_SyncCard = this.checkBox_EnablePBWhenSaveFileFirst_SyncCard.Checked;
            model.EnablePBWhenSaveFileFirst_ASyncCard = this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard.Checked;
            model.EnablePBWhenSaveFileFirst_Demo = this.checkBox_EnablePBWhenSaveFileFirst_Demo.Checked;
            model.EnableBackUpFileRaloadFormShowAlway = this.checkBox_EnableBackUpFileRaloadFormShowAlway.Checked;
            if (this.comboBox_EnableSaveBackUpAfterToHW.SelectedItem != null)
            {
                model.EnableSaveBackUpAfterToHW = (string)this.comboBox_EnableSaveBackUpAfterToHW.SelectedItem;
            }
            try
            {
                SystemConfigOpt.SaveConfigFile();
            }
            catch (Exception ex)
            {
                // The dialog stays open on what the user set; the failed save is what is reported.
                this.PiontHashtable = new Hashtable { { "operation_type_var", "保存" }, { "result_var", "失败" } };
                LogHelper.WriteLog("FrmPingBossHWConfig Save Error:" + ex.ToString(), "SystemConfigOpt");
                MessageBox.Show(this, ex.Message, this.Text);
                return;
            }
            this.PiontHashtable = new Hashtable { { "operation_type_var", "保存" }, { "result_var", "成功" } };
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBox_EnablePingBossTotal = new CheckBox();
            this.checkBox_EnablePBWhenFormClosing = new CheckBox();
            this.checkBox_EnablePBWhenFormClosing_SyncCard = new CheckBox();
            this.checkBox_EnablePBWhenFormClosing_ASyncCard = new CheckBox();
            this.checkBox_EnablePBWhenFormClosing_Demo = new CheckBox();
            this.checkBox_EnablePBWhenSaveFileFirst = new CheckBox();
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard = new CheckBox();
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard = new CheckBox();
            this.checkBox_EnablePBWhenSaveFileFirst_Demo = new CheckBox();
            this.checkBox_EnableBackUpFileRaloadFormShowAlway = new CheckBox();
            this.label_EnableSaveBackUpAfterToHW = new Label();
            this.comboBox_EnableSaveBackUpAfterToHW = new ComboBox();
            this.crystalButton_Save = new CrystalButton();
            this.crystalButton_Cancel = new CrystalButton();
            this.SuspendLayout();
            // Captions: the entity's own comments.
            // 
            // checkBox_EnablePingBossTotal
            // 
            this.checkBox_EnablePingBossTotal.AutoSize = true;
            this.checkBox_EnablePingBossTotal.Location = new Point(20, 16);
            this.checkBox_EnablePingBossTotal.Name = "checkBox_EnablePingBossTotal";
            this.checkBox_EnablePingBossTotal.TabIndex = 0;
            this.checkBox_EnablePingBossTotal.Text = "是否启用 总开关";
            this.checkBox_EnablePingBossTotal.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnablePBWhenFormClosing
            // 
            this.checkBox_EnablePBWhenFormClosing.AutoSize = true;
            this.checkBox_EnablePBWhenFormClosing.Location = new Point(40, 44);
            this.checkBox_EnablePBWhenFormClosing.Name = "checkBox_EnablePBWhenFormClosing";
            this.checkBox_EnablePBWhenFormClosing.TabIndex = 1;
            this.checkBox_EnablePBWhenFormClosing.Text = "是否进行软件反馈 在 LCT 窗体退出的时候";
            this.checkBox_EnablePBWhenFormClosing.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnablePBWhenFormClosing_SyncCard
            // 
            this.checkBox_EnablePBWhenFormClosing_SyncCard.AutoSize = true;
            this.checkBox_EnablePBWhenFormClosing_SyncCard.Location = new Point(60, 70);
            this.checkBox_EnablePBWhenFormClosing_SyncCard.Name = "checkBox_EnablePBWhenFormClosing_SyncCard";
            this.checkBox_EnablePBWhenFormClosing_SyncCard.TabIndex = 2;
            this.checkBox_EnablePBWhenFormClosing_SyncCard.Text = "Sync";
            this.checkBox_EnablePBWhenFormClosing_SyncCard.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnablePBWhenFormClosing_ASyncCard
            // 
            this.checkBox_EnablePBWhenFormClosing_ASyncCard.AutoSize = true;
            this.checkBox_EnablePBWhenFormClosing_ASyncCard.Location = new Point(150, 70);
            this.checkBox_EnablePBWhenFormClosing_ASyncCard.Name = "checkBox_EnablePBWhenFormClosing_ASyncCard";
            this.checkBox_EnablePBWhenFormClosing_ASyncCard.TabIndex = 3;
            this.checkBox_EnablePBWhenFormClosing_ASyncCard.Text = "Async";
            this.checkBox_EnablePBWhenFormClosing_ASyncCard.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnablePBWhenFormClosing_Demo
            // 
            this.checkBox_EnablePBWhenFormClosing_Demo.AutoSize = true;
            this.checkBox_EnablePBWhenFormClosing_Demo.Location = new Point(240, 70);
            this.checkBox_EnablePBWhenFormClosing_Demo.Name = "checkBox_EnablePBWhenFormClosing_Demo";
            this.checkBox_EnablePBWhenFormClosing_Demo.TabIndex = 4;
            this.checkBox_EnablePBWhenFormClosing_Demo.Text = "Demo";
            this.checkBox_EnablePBWhenFormClosing_Demo.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnablePBWhenSaveFileFirst
            // 
            this.checkBox_EnablePBWhenSaveFileFirst.AutoSize = true;
            this.checkBox_EnablePBWhenSaveFileFirst.Location = new Point(40, 98);
            this.checkBox_EnablePBWhenSaveFileFirst.Name = "checkBox_EnablePBWhenSaveFileFirst";
            this.checkBox_EnablePBWhenSaveFileFirst.TabIndex = 5;
            this.checkBox_EnablePBWhenSaveFileFirst.Text = "是否进行软件反馈 在 保存文件成功到本地 的时候";
            this.checkBox_EnablePBWhenSaveFileFirst.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnablePBWhenSaveFileFirst_SyncCard
            // 
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard.AutoSize = true;
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard.Location = new Point(60, 124);
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard.Name = "checkBox_EnablePBWhenSaveFileFirst_SyncCard";
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard.TabIndex = 6;
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard.Text = "Sync";
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnablePBWhenSaveFileFirst_ASyncCard
            // 
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard.AutoSize = true;
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard.Location = new Point(150, 124);
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard.Name = "checkBox_EnablePBWhenSaveFileFirst_ASyncCard";
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard.TabIndex = 7;
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard.Text = "Async";
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnablePBWhenSaveFileFirst_Demo
            // 
            this.checkBox_EnablePBWhenSaveFileFirst_Demo.AutoSize = true;
            this.checkBox_EnablePBWhenSaveFileFirst_Demo.Location = new Point(240, 124);
            this.checkBox_EnablePBWhenSaveFileFirst_Demo.Name = "checkBox_EnablePBWhenSaveFileFirst_Demo";
            this.checkBox_EnablePBWhenSaveFileFirst_Demo.TabIndex = 8;
            this.checkBox_EnablePBWhenSaveFileFirst_Demo.Text = "Demo";
            this.checkBox_EnablePBWhenSaveFileFirst_Demo.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableBackUpFileRaloadFormShowAlway
            // 
            this.checkBox_EnableBackUpFileRaloadFormShowAlway.AutoSize = true;
            this.checkBox_EnableBackUpFileRaloadFormShowAlway.Location = new Point(40, 152);
            this.checkBox_EnableBackUpFileRaloadFormShowAlway.Name = "checkBox_EnableBackUpFileRaloadFormShowAlway";
            this.checkBox_EnableBackUpFileRaloadFormShowAlway.TabIndex = 9;
            this.checkBox_EnableBackUpFileRaloadFormShowAlway.Text = "打开备份文件时 强制刷新加载主窗体界面";
            this.checkBox_EnableBackUpFileRaloadFormShowAlway.UseVisualStyleBackColor = true;
            // 
            // label_EnableSaveBackUpAfterToHW
            // 
            this.label_EnableSaveBackUpAfterToHW.AutoSize = true;
            this.label_EnableSaveBackUpAfterToHW.Location = new Point(40, 184);
            this.label_EnableSaveBackUpAfterToHW.Name = "label_EnableSaveBackUpAfterToHW";
            this.label_EnableSaveBackUpAfterToHW.TabIndex = 10;
            this.label_EnableSaveBackUpAfterToHW.Text = "硬件写成功后是否保存备份文件 方式";
            // 
            // comboBox_EnableSaveBackUpAfterToHW
            // 
            this.comboBox_EnableSaveBackUpAfterToHW.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_EnableSaveBackUpAfterToHW.Items.AddRange(new object[] { "AND", "NO", "OR" });
            this.comboBox_EnableSaveBackUpAfterToHW.Location = new Point(300, 180);
            this.comboBox_EnableSaveBackUpAfterToHW.Name = "comboBox_EnableSaveBackUpAfterToHW";
            this.comboBox_EnableSaveBackUpAfterToHW.Size = new Size(80, 21);
            this.comboBox_EnableSaveBackUpAfterToHW.TabIndex = 11;
            // 
            // crystalButton_Save
            // 
            this.crystalButton_Save.BackColor = Color.DodgerBlue;
            this.crystalButton_Save.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Save.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Save.ButtonClickColor = Color.Green;
            this.crystalButton_Save.ButtonCornorRadius = 3;
            this.crystalButton_Save.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Save.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Save.ForeColor = Color.MidnightBlue;
            this.crystalButton_Save.IsButtonFoucs = false;
            this.crystalButton_Save.Location = new Point(200, 224);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new Size(90, 30);
            this.crystalButton_Save.TabIndex = 12;
            this.crystalButton_Save.Text = "保存";
            this.crystalButton_Save.Transparency = 50;
            this.crystalButton_Save.UseVisualStyleBackColor = false;
            this.crystalButton_Save.Click += new EventHandler(this.crystalButton_Save_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = Color.MidnightBlue;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new Point(300, 224);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new Size(90, 30);
            this.crystalButton_Cancel.TabIndex = 13;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new EventHandler(this.crystalButton_Cancel_Click);
            // 
            // FrmPingBossHWConfig
            // 
            this.AcceptButton = this.crystalButton_Save;
            this.CancelButton = this.crystalButton_Cancel;
            this.ClientSize = new Size(420, 270);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_Save);
            this.Controls.Add(this.comboBox_EnableSaveBackUpAfterToHW);
            this.Controls.Add(this.label_EnableSaveBackUpAfterToHW);
            this.Controls.Add(this.checkBox_EnableBackUpFileRaloadFormShowAlway);
            this.Controls.Add(this.checkBox_EnablePBWhenSaveFileFirst_Demo);
            this.Controls.Add(this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard);
            this.Controls.Add(this.checkBox_EnablePBWhenSaveFileFirst_SyncCard);
            this.Controls.Add(this.checkBox_EnablePBWhenSaveFileFirst);
            this.Controls.Add(this.checkBox_EnablePBWhenFormClosing_Demo);
            this.Controls.Add(this.checkBox_EnablePBWhenFormClosing_ASyncCard);
            this.Controls.Add(this.checkBox_EnablePBWhenFormClosing_SyncCard);
            this.Controls.Add(this.checkBox_EnablePBWhenFormClosing);
            this.Controls.Add(this.checkBox_EnablePingBossTotal);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmPingBossHWConfig";
            this.Text = "OEM配置";
            this.Load += new EventHandler(this.FrmPingBossHWConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
