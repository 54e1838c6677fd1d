/*
 * Shows the outcome of a reload as a dialog. The constructor stores a success flag, and the Load
 * handler uses it to pick the image, the message label and whether the two buttons appear, then
 * loads localized text. On success the caller can read the ShowDialog result, OK or Cancel, from
 * the button pressed. On failure no button is shown, so the dialog is closed from its title bar.
 */
using System.Drawing;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public class FrmReloadSuccessTip : Form
    {
        /// <summary>
        /// 是否加载成功
        /// </summary>
        private bool reloadSuccess;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblInfoSuccess;
        private PictureBox picFile;
        private Nova.Control.CrystalButton btnSaveToHW2;
        private Nova.Control.CrystalButton btnSaveToHW;
        private Label lblInfoFail;
        private Panel panel1;

        public FrmReloadSuccessTip(bool _reloadSuccess)
        {
            InitializeComponent();

            // Set after InitializeComponent but read only in Load, so it applies when the dialog
            // is first shown.
            reloadSuccess = _reloadSuccess;
        }
        private void FrmReloadSuccessTip_Load(object sender, EventArgs e)
        {
            if (reloadSuccess)
            {
                picFile.Image = Properties.Resources.sucess;
                this.lblInfoSuccess.Visible = true;
                this.lblInfoFail.Visible = false;
                this.btnSaveToHW.Visible = true;
                this.btnSaveToHW2.Visible = true;
            }
            else
            {
                // Failure leaves both buttons hidden as the designer set them.
                picFile.Image = Properties.Resources.savefail;
                this.lblInfoSuccess.Visible = false;
                this.lblInfoFail.Visible = true;
            }

            // The resource path is the base directory plus Lang, then the language folder, then a
            // file named with the same language suffix.
            MultiLanguageUtils.UpdateLanguage(AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\" + ConstValue.LangType + "\\" +
                                   "FrmLEDScreenReload." + ConstValue.LangType + ".resources", this);
        }
        private void btnSaveToHW_Click(object sender, EventArgs e)
        {
            // DialogResult OK comes from the button's designer setting and is kept by Close.
            this.Close();
        }
        private void btnSaveToHW2_Click(object sender, EventArgs e)
        {
            // This button returns DialogResult Cancel to the caller.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfoSuccess = new System.Windows.Forms.Label();
            this.picFile = new System.Windows.Forms.PictureBox();
            this.btnSaveToHW2 = new Nova.Control.CrystalButton();
            this.btnSaveToHW = new Nova.Control.CrystalButton();
            this.lblInfoFail = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfoSuccess
            // 
            this.lblInfoSuccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoSuccess.Location = new System.Drawing.Point(0, 0);
            this.lblInfoSuccess.Name = "lblInfoSuccess";
            this.lblInfoSuccess.Size = new System.Drawing.Size(376, 36);
            this.lblInfoSuccess.TabIndex = 0;
            this.lblInfoSuccess.Text = "还原成功，是否固化？";
            this.lblInfoSuccess.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblInfoSuccess.Visible = false;
            // 
            // picFile
            // 
            this.picFile.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.sucess;
            this.picFile.Location = new System.Drawing.Point(160, 34);
            this.picFile.Name = "picFile";
            this.picFile.Size = new System.Drawing.Size(63, 50);
            this.picFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFile.TabIndex = 1;
            this.picFile.TabStop = false;
            // 
            // btnSaveToHW2
            // 
            this.btnSaveToHW2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSaveToHW2.AutoEllipsis = true;
            this.btnSaveToHW2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnSaveToHW2.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnSaveToHW2.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnSaveToHW2.ButtonClickColor = System.Drawing.Color.Green;
            this.btnSaveToHW2.ButtonCornorRadius = 5;
            this.btnSaveToHW2.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnSaveToHW2.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnSaveToHW2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSaveToHW2.ForeColor = System.Drawing.Color.Black;
            this.btnSaveToHW2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveToHW2.IsButtonFoucs = false;
            this.btnSaveToHW2.Location = new System.Drawing.Point(84, 132);
            this.btnSaveToHW2.Name = "btnSaveToHW2";
            this.btnSaveToHW2.Size = new System.Drawing.Size(102, 28);
            this.btnSaveToHW2.TabIndex = 8;
            this.btnSaveToHW2.Text = "不固化";
            this.btnSaveToHW2.Transparency = 50;
            this.btnSaveToHW2.UseVisualStyleBackColor = false;
            this.btnSaveToHW2.Visible = false;
            this.btnSaveToHW2.Click += new System.EventHandler(this.btnSaveToHW2_Click);
            // 
            // btnSaveToHW
            // 
            this.btnSaveToHW.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSaveToHW.AutoEllipsis = true;
            this.btnSaveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSaveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnSaveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnSaveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.btnSaveToHW.ButtonCornorRadius = 5;
            this.btnSaveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnSaveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnSaveToHW.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSaveToHW.ForeColor = System.Drawing.Color.Black;
            this.btnSaveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveToHW.IsButtonFoucs = false;
            this.btnSaveToHW.Location = new System.Drawing.Point(192, 132);
            this.btnSaveToHW.Name = "btnSaveToHW";
            this.btnSaveToHW.Size = new System.Drawing.Size(102, 28);
            this.btnSaveToHW.TabIndex = 1;
            this.btnSaveToHW.Text = "固化";
            this.btnSaveToHW.Transparency = 50;
            this.btnSaveToHW.UseVisualStyleBackColor = false;
            this.btnSaveToHW.Visible = false;
            this.btnSaveToHW.Click += new System.EventHandler(this.btnSaveToHW_Click);
            // 
            // lblInfoFail
            // 
            this.lblInfoFail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoFail.Location = new System.Drawing.Point(0, 0);
            this.lblInfoFail.Name = "lblInfoFail";
            this.lblInfoFail.Size = new System.Drawing.Size(376, 36);
            this.lblInfoFail.TabIndex = 10;
            this.lblInfoFail.Text = "还原失败";
            this.lblInfoFail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInfoFail.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.panel1.Controls.Add(this.lblInfoFail);
            this.panel1.Controls.Add(this.lblInfoSuccess);
            this.panel1.Location = new System.Drawing.Point(1, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 36);
            this.panel1.TabIndex = 11;
            // 
            // FrmReloadSuccessTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 178);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSaveToHW);
            this.Controls.Add(this.btnSaveToHW2);
            this.Controls.Add(this.picFile);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReloadSuccessTip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.Load += new System.EventHandler(this.FrmReloadSuccessTip_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
