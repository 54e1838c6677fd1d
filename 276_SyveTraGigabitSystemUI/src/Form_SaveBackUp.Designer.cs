using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class Form_SaveBackUp
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_title = new System.Windows.Forms.Label();
            this.crystalButton_SaveToCare = new Nova.Control.CrystalButton();
            this.crystalButton_SaveToLocal = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Location = new System.Drawing.Point(126, 83);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(209, 12);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "保存系统配置文件到云端，管理更方便";
            // 
            // crystalButton_SaveToCare
            // 
            this.crystalButton_SaveToCare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SaveToCare.AutoEllipsis = true;
            this.crystalButton_SaveToCare.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToCare.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToCare.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToCare.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveToCare.ButtonCornorRadius = 3;
            this.crystalButton_SaveToCare.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToCare.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToCare.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveToCare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveToCare.IsButtonFoucs = false;
            this.crystalButton_SaveToCare.Location = new System.Drawing.Point(123, 174);
            this.crystalButton_SaveToCare.Name = "crystalButton_SaveToCare";
            this.crystalButton_SaveToCare.Size = new System.Drawing.Size(96, 30);
            this.crystalButton_SaveToCare.TabIndex = 54;
            this.crystalButton_SaveToCare.Text = "保存到云端";
            this.crystalButton_SaveToCare.Transparency = 50;
            this.crystalButton_SaveToCare.UseVisualStyleBackColor = false;
            this.crystalButton_SaveToCare.Click += new System.EventHandler(this.crystalButton_SaveToCare_Click);
            // 
            // crystalButton_SaveToLocal
            // 
            this.crystalButton_SaveToLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SaveToLocal.AutoEllipsis = true;
            this.crystalButton_SaveToLocal.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToLocal.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToLocal.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToLocal.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveToLocal.ButtonCornorRadius = 3;
            this.crystalButton_SaveToLocal.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToLocal.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToLocal.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveToLocal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveToLocal.IsButtonFoucs = false;
            this.crystalButton_SaveToLocal.Location = new System.Drawing.Point(239, 174);
            this.crystalButton_SaveToLocal.Name = "crystalButton_SaveToLocal";
            this.crystalButton_SaveToLocal.Size = new System.Drawing.Size(96, 30);
            this.crystalButton_SaveToLocal.TabIndex = 55;
            this.crystalButton_SaveToLocal.Text = "保存到本地";
            this.crystalButton_SaveToLocal.Transparency = 50;
            this.crystalButton_SaveToLocal.UseVisualStyleBackColor = false;
            this.crystalButton_SaveToLocal.Click += new System.EventHandler(this.crystalButton_SaveToLocal_Click);
            // 
            // Form_SaveBackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(439, 264);
            this.Controls.Add(this.crystalButton_SaveToLocal);
            this.Controls.Add(this.crystalButton_SaveToCare);
            this.Controls.Add(this.label_title);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SaveBackUp";
            this.Text = "关闭";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label_title;
        private Nova.Control.CrystalButton crystalButton_SaveToCare;
        private Nova.Control.CrystalButton crystalButton_SaveToLocal;
    }
}
