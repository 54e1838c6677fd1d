/*
 * Shows a small success dialog with an image and a message. The label and close button start
 * hidden in the designer setup and are made visible on Load, when the form's texts are also
 * replaced from a language resource file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public class FrmSaveLocalSuccessTip : Form
    {
        private IContainer components;
        private Label lblInfoSuccessNew;
        private PictureBox picFile;
        private CrystalButton btnClose;
        private Panel pnlInfo;

        public FrmSaveLocalSuccessTip()
        {
            InitializeComponent();
        }

        private void FrmReloadSuccessTip_Load(object sender, EventArgs e)
        {
            this.picFile.Image = UI.Properties.Resources.sucess;
            this.lblInfoSuccessNew.Visible = true;
            this.btnClose.Visible = true;
            // The path uses the application base directory and ConstValue.LangType and names the
            // FrmLEDScreenReload resources, not this form.
            MultiLanguageUtils.UpdateLanguage(AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\" + ConstValue.LangType + "\\" + "FrmLEDScreenReload."
                                                    + ConstValue.LangType + ".resources", this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose also carries DialogResult.OK, so a ShowDialog caller gets OK.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInfoSuccessNew = new Label();
            this.picFile = new PictureBox();
            this.btnClose = new CrystalButton();
            this.pnlInfo = new Panel();
            ((ISupportInitialize)this.picFile).BeginInit();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfoSuccessNew
            // 
            this.lblInfoSuccessNew.AutoSize = true;
            this.lblInfoSuccessNew.Dock = DockStyle.Fill;
            this.lblInfoSuccessNew.Location = new Point(0, 0);
            this.lblInfoSuccessNew.Name = "lblInfoSuccessNew";
            this.lblInfoSuccessNew.Size = new Size(341, 12);
            this.lblInfoSuccessNew.TabIndex = 0;
            this.lblInfoSuccessNew.Text = "电脑联网可将系统配置文件备份到屏老板，存储、使用更方便！";
            this.lblInfoSuccessNew.TextAlign = ContentAlignment.TopCenter;
            this.lblInfoSuccessNew.Visible = false;
            // 
            // picFile
            // 
            this.picFile.Image = UI.Properties.Resources.sucess;
            this.picFile.Location = new Point(193, 32);
            this.picFile.Name = "picFile";
            this.picFile.Size = new Size(63, 50);
            this.picFile.SizeMode = PictureBoxSizeMode.Zoom;
            this.picFile.TabIndex = 1;
            this.picFile.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.AutoEllipsis = true;
            this.btnClose.BackColor = Color.DodgerBlue;
            this.btnClose.BottonActivatedColor = Color.LimeGreen;
            this.btnClose.ButtonBusyBorderColor = Color.DimGray;
            this.btnClose.ButtonClickColor = Color.Green;
            this.btnClose.ButtonCornorRadius = 5;
            this.btnClose.ButtonFreeBorderColor = Color.DimGray;
            this.btnClose.ButtonSelectedColor = Color.LimeGreen;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.IsButtonFoucs = false;
            this.btnClose.Location = new Point(172, 145);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(97, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Transparency = 50;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.AutoScroll = true;
            this.pnlInfo.Controls.Add(this.lblInfoSuccessNew);
            this.pnlInfo.Location = new Point(46, 104);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.RightToLeft = RightToLeft.No;
            this.pnlInfo.Size = new Size(335, 31);
            this.pnlInfo.TabIndex = 2;
            // 
            // FrmSaveLocalSuccessTip
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(428, 198);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.picFile);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSaveLocalSuccessTip";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            this.Load += new EventHandler(this.FrmReloadSuccessTip_Load);
            ((ISupportInitialize)this.picFile).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
