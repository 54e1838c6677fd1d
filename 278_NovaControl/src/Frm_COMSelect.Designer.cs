using Nova.Resource.Language;
using System;
using System.Windows.Forms;

namespace Nova.Control
{
    partial class Frm_COMSelect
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_ComSelect = new System.Windows.Forms.GroupBox();
            this.comboBox_ScreenList = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.crystalButton_closeFrm = new Nova.Control.CrystalButton();
            this.crystalButton_sendToHW = new Nova.Control.CrystalButton();
            this.groupBox_ComSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ComSelect
            // 
            this.groupBox_ComSelect.Controls.Add(this.comboBox_ScreenList);
            this.groupBox_ComSelect.Controls.Add(this.label_CurrentSerialPort);
            this.groupBox_ComSelect.Location = new System.Drawing.Point(12, 21);
            this.groupBox_ComSelect.Name = "groupBox_ComSelect";
            this.groupBox_ComSelect.Size = new System.Drawing.Size(483, 68);
            this.groupBox_ComSelect.TabIndex = 7;
            this.groupBox_ComSelect.TabStop = false;
            this.groupBox_ComSelect.Text = "通信口选择";
            // 
            // comboBox_ScreenList
            // 
            this.comboBox_ScreenList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScreenList.FormattingEnabled = true;
            this.comboBox_ScreenList.Location = new System.Drawing.Point(188, 29);
            this.comboBox_ScreenList.Name = "comboBox_ScreenList";
            this.comboBox_ScreenList.Size = new System.Drawing.Size(241, 20);
            this.comboBox_ScreenList.TabIndex = 3;
            this.comboBox_ScreenList.SelectedIndexChanged += new System.EventHandler(this.comboBox_ScreenList_SelectedIndexChanged);
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(12, 29);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(129, 20);
            this.label_CurrentSerialPort.TabIndex = 2;
            this.label_CurrentSerialPort.Text = "当前操作通信口:";
            this.label_CurrentSerialPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_closeFrm
            // 
            this.crystalButton_closeFrm.AutoEllipsis = true;
            this.crystalButton_closeFrm.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_closeFrm.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_closeFrm.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_closeFrm.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_closeFrm.ButtonCornorRadius = 5;
            this.crystalButton_closeFrm.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_closeFrm.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_closeFrm.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_closeFrm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_closeFrm.IsButtonFoucs = false;
            this.crystalButton_closeFrm.Location = new System.Drawing.Point(410, 111);
            this.crystalButton_closeFrm.Name = "crystalButton_closeFrm";
            this.crystalButton_closeFrm.Size = new System.Drawing.Size(85, 32);
            this.crystalButton_closeFrm.TabIndex = 10;
            this.crystalButton_closeFrm.Text = "关闭";
            this.crystalButton_closeFrm.Transparency = 50;
            this.crystalButton_closeFrm.UseVisualStyleBackColor = false;
            this.crystalButton_closeFrm.Click += new System.EventHandler(this.crystalButton_closeFrm_Click);
            // 
            // crystalButton_sendToHW
            // 
            this.crystalButton_sendToHW.AutoEllipsis = true;
            this.crystalButton_sendToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_sendToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_sendToHW.ButtonCornorRadius = 5;
            this.crystalButton_sendToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_sendToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_sendToHW.IsButtonFoucs = false;
            this.crystalButton_sendToHW.Location = new System.Drawing.Point(308, 111);
            this.crystalButton_sendToHW.Name = "crystalButton_sendToHW";
            this.crystalButton_sendToHW.Size = new System.Drawing.Size(85, 32);
            this.crystalButton_sendToHW.TabIndex = 9;
            this.crystalButton_sendToHW.Text = "下一步";
            this.crystalButton_sendToHW.Transparency = 50;
            this.crystalButton_sendToHW.UseVisualStyleBackColor = false;
            this.crystalButton_sendToHW.Click += new System.EventHandler(this.crystalButton_sendToHW_Click);
            // 
            // Frm_COMSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(522, 159);
            this.Controls.Add(this.crystalButton_closeFrm);
            this.Controls.Add(this.crystalButton_sendToHW);
            this.Controls.Add(this.groupBox_ComSelect);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_COMSelect";
            this.Text = "通讯口选择";
            this.groupBox_ComSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox               groupBox_ComSelect;
        private System.Windows.Forms.Label                  label_CurrentSerialPort;
        private Nova.Control.CrystalButton                  crystalButton_closeFrm;
        private Nova.Control.CrystalButton                  crystalButton_sendToHW;
        private Nova.Control.ComboBoxWithTooltip            comboBox_ScreenList;


    }
}
