using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ImportCaseID
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_Msg = new System.Windows.Forms.Label();
            this.DGunrightful = new System.Windows.Forms.DataGridView();
            this.label_NotSameCabinetMsg = new System.Windows.Forms.Label();
            this.Button_Cancel = new Nova.Control.CrystalButton();
            this.Button_Import = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.DGunrightful)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Msg
            // 
            this.label_Msg.ForeColor = System.Drawing.Color.Red;
            this.label_Msg.Location = new System.Drawing.Point(5, 285);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(634, 47);
            this.label_Msg.TabIndex = 4;
            this.label_Msg.Text = "注：存在信息不一致的箱体，无法继续，请检查Excel中的箱体信息。";
            // 
            // DGunrightful
            // 
            this.DGunrightful.AllowUserToAddRows = false;
            this.DGunrightful.AllowUserToDeleteRows = false;
            this.DGunrightful.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGunrightful.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DGunrightful.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGunrightful.Location = new System.Drawing.Point(8, 24);
            this.DGunrightful.Name = "DGunrightful";
            this.DGunrightful.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGunrightful.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.DGunrightful.RowHeadersVisible = false;
            this.DGunrightful.RowTemplate.Height = 23;
            this.DGunrightful.RowTemplate.ReadOnly = true;
            this.DGunrightful.Size = new System.Drawing.Size(866, 246);
            this.DGunrightful.TabIndex = 3;
            this.DGunrightful.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.DGunrightful_DataBindingComplete);
            // 
            // label_NotSameCabinetMsg
            // 
            this.label_NotSameCabinetMsg.AutoSize = true;
            this.label_NotSameCabinetMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NotSameCabinetMsg.Location = new System.Drawing.Point(6, 9);
            this.label_NotSameCabinetMsg.Name = "label_NotSameCabinetMsg";
            this.label_NotSameCabinetMsg.Size = new System.Drawing.Size(107, 12);
            this.label_NotSameCabinetMsg.TabIndex = 1;
            this.label_NotSameCabinetMsg.Text = "信息不一致的箱体:";
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Cancel.AutoEllipsis = true;
            this.Button_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.Button_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.Button_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.Button_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.Button_Cancel.ButtonCornorRadius = 5;
            this.Button_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.Button_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.ForeColor = System.Drawing.Color.Black;
            this.Button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Cancel.IsButtonFoucs = false;
            this.Button_Cancel.Location = new System.Drawing.Point(773, 288);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(89, 30);
            this.Button_Cancel.TabIndex = 23;
            this.Button_Cancel.Text = "取消";
            this.Button_Cancel.Transparency = 50;
            this.Button_Cancel.UseVisualStyleBackColor = false;
            // 
            // Button_Import
            // 
            this.Button_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Import.AutoEllipsis = true;
            this.Button_Import.BackColor = System.Drawing.Color.DodgerBlue;
            this.Button_Import.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.Button_Import.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.Button_Import.ButtonClickColor = System.Drawing.Color.Green;
            this.Button_Import.ButtonCornorRadius = 5;
            this.Button_Import.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.Button_Import.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.Button_Import.ForeColor = System.Drawing.Color.Black;
            this.Button_Import.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Import.IsButtonFoucs = false;
            this.Button_Import.Location = new System.Drawing.Point(653, 288);
            this.Button_Import.Name = "Button_Import";
            this.Button_Import.Size = new System.Drawing.Size(89, 30);
            this.Button_Import.TabIndex = 22;
            this.Button_Import.Text = "继续导入";
            this.Button_Import.Transparency = 50;
            this.Button_Import.UseVisualStyleBackColor = false;
            this.Button_Import.Click += new System.EventHandler(this.Button_Import_Click);
            // 
            // Frm_ImportCaseID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(881, 332);
            this.Controls.Add(this.label_Msg);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.DGunrightful);
            this.Controls.Add(this.Button_Import);
            this.Controls.Add(this.label_NotSameCabinetMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ImportCaseID";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入箱体ID";
            this.Load += new System.EventHandler(this.Frm_ImportCaseID_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGunrightful)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_NotSameCabinetMsg;
        private Nova.Control.CrystalButton Button_Cancel;
        private Nova.Control.CrystalButton Button_Import;
        private System.Windows.Forms.DataGridView DGunrightful;
        private System.Windows.Forms.Label label_Msg;
    }
}
