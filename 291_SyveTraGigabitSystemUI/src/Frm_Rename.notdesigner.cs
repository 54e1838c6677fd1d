/*
 * Declares the rename dialog's controls and lays them out in a 349 by 119 window centred on its
 * parent: label and name box on top, OK and Cancel at the bottom right, wired to
 * crystalButton_Ok_Click, crystalButton_Cancel_Click and Frm_Rename_Load.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System;

    public partial class Frm_Rename
    {
        private IContainer components = null;

        private Nova.Control.CrystalButton crystalButton_Cancel;

        private Nova.Control.CrystalButton crystalButton_Ok;

        private TextBox textBox_Name;

        private Label label_Rename;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 加载窗体
        /// </summary>

        private void InitializeComponent()
        {
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_Ok = new Nova.Control.CrystalButton();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Rename = new System.Windows.Forms.Label();
            this.SuspendLayout();
          
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(244, 82);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_Cancel.TabIndex = 6;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_Ok
            // 
            this.crystalButton_Ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Ok.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Ok.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Ok.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Ok.ButtonCornorRadius = 3;
            this.crystalButton_Ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Ok.IsButtonFoucs = false;
            this.crystalButton_Ok.Location = new System.Drawing.Point(145, 82);
            this.crystalButton_Ok.Name = "crystalButton_Ok";
            this.crystalButton_Ok.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_Ok.TabIndex = 5;
            this.crystalButton_Ok.Text = "确定";
            this.crystalButton_Ok.Transparency = 50;
            this.crystalButton_Ok.UseVisualStyleBackColor = false;
            this.crystalButton_Ok.Click += new System.EventHandler(this.crystalButton_Ok_Click);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(150, 31);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.MaxLength = 65536;
            this.textBox_Name.Size = new System.Drawing.Size(143, 21);
            this.textBox_Name.TabIndex = 3;
            // 
            // label_Rename
            // 
            this.label_Rename.AutoEllipsis = true;
            this.label_Rename.Location = new System.Drawing.Point(23, 24);
            this.label_Rename.Name = "label_Rename";
            this.label_Rename.Size = new System.Drawing.Size(121, 28);
            this.label_Rename.TabIndex = 4;
            this.label_Rename.Text = "重命名为：";
            this.label_Rename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Frm_Rename
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(349, 119);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_Ok);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label_Rename);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Rename";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_Rename";
            this.Load += new System.EventHandler(this.Frm_Rename_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
