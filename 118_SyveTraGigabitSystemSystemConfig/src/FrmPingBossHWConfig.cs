using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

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
        private IContainer components = (IContainer)null;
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
        private Button button_Save;
        private Button button_Cancel;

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

        private void button_Save_Click(object sender, EventArgs e)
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

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private CheckBox NewCheckBox(string name, string text, int x, int y)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.AutoSize = true;
            checkBox.Location = new Point(x, y);
            checkBox.Name = name;
            checkBox.Text = text;
            checkBox.UseVisualStyleBackColor = true;
            this.Controls.Add(checkBox);
            return checkBox;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // Captions: the entity's own comments.
            this.checkBox_EnablePingBossTotal = NewCheckBox("checkBox_EnablePingBossTotal", "是否启用 总开关", 20, 16);
            this.checkBox_EnablePBWhenFormClosing = NewCheckBox("checkBox_EnablePBWhenFormClosing", "是否进行软件反馈 在 LCT 窗体退出的时候", 40, 44);
            this.checkBox_EnablePBWhenFormClosing_SyncCard = NewCheckBox("checkBox_EnablePBWhenFormClosing_SyncCard", "Sync", 60, 70);
            this.checkBox_EnablePBWhenFormClosing_ASyncCard = NewCheckBox("checkBox_EnablePBWhenFormClosing_ASyncCard", "Async", 150, 70);
            this.checkBox_EnablePBWhenFormClosing_Demo = NewCheckBox("checkBox_EnablePBWhenFormClosing_Demo", "Demo", 240, 70);
            this.checkBox_EnablePBWhenSaveFileFirst = NewCheckBox("checkBox_EnablePBWhenSaveFileFirst", "是否进行软件反馈 在 保存文件成功到本地 的时候", 40, 98);
            this.checkBox_EnablePBWhenSaveFileFirst_SyncCard = NewCheckBox("checkBox_EnablePBWhenSaveFileFirst_SyncCard", "Sync", 60, 124);
            this.checkBox_EnablePBWhenSaveFileFirst_ASyncCard = NewCheckBox("checkBox_EnablePBWhenSaveFileFirst_ASyncCard", "Async", 150, 124);
            this.checkBox_EnablePBWhenSaveFileFirst_Demo = NewCheckBox("checkBox_EnablePBWhenSaveFileFirst_Demo", "Demo", 240, 124);
            this.checkBox_EnableBackUpFileRaloadFormShowAlway = NewCheckBox("checkBox_EnableBackUpFileRaloadFormShowAlway", "打开备份文件时 强制刷新加载主窗体界面", 40, 152);
            this.label_EnableSaveBackUpAfterToHW = new Label();
            this.label_EnableSaveBackUpAfterToHW.AutoSize = true;
            this.label_EnableSaveBackUpAfterToHW.Location = new Point(40, 184);
            this.label_EnableSaveBackUpAfterToHW.Name = "label_EnableSaveBackUpAfterToHW";
            this.label_EnableSaveBackUpAfterToHW.Text = "硬件写成功后是否保存备份文件 方式";
            this.Controls.Add(this.label_EnableSaveBackUpAfterToHW);
            this.comboBox_EnableSaveBackUpAfterToHW = new ComboBox();
            this.comboBox_EnableSaveBackUpAfterToHW.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_EnableSaveBackUpAfterToHW.Items.AddRange(new object[] { "AND", "NO", "OR" });
            this.comboBox_EnableSaveBackUpAfterToHW.Location = new Point(300, 180);
            this.comboBox_EnableSaveBackUpAfterToHW.Name = "comboBox_EnableSaveBackUpAfterToHW";
            this.comboBox_EnableSaveBackUpAfterToHW.Size = new Size(80, 21);
            this.Controls.Add(this.comboBox_EnableSaveBackUpAfterToHW);
            this.button_Save = new Button();
            this.button_Save.Location = new Point(200, 224);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(90, 30);
            this.button_Save.Text = "保存";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.Controls.Add(this.button_Save);
            this.button_Cancel = new Button();
            this.button_Cancel.Location = new Point(300, 224);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(90, 30);
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            this.Controls.Add(this.button_Cancel);
            this.AcceptButton = this.button_Save;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(420, 270);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmPingBossHWConfig";
            this.Text = "OEM配置";
            this.Load += new EventHandler(this.FrmPingBossHWConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
