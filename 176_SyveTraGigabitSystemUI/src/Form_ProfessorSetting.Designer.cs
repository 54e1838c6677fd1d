namespace SyveTra.GigabitSystem.UI
{
    partial class Form_ProfessorSetting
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

        private void InitializeComponent()
        {
            this.miniToolStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_SendDataInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_SendDataPercent = new System.Windows.Forms.ToolStripProgressBar();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.panel = new System.Windows.Forms.Panel();
            this.label_ncpTip = new System.Windows.Forms.Label();
            this.crystalButton_Refresh = new Nova.Control.CrystalButton();
            this.crystalButton_LoadFile = new Nova.Control.CrystalButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_FactroySetting = new System.Windows.Forms.TabPage();
            this.panel_FactroySetting = new System.Windows.Forms.Panel();
            this.tabPage_ColorRestore = new System.Windows.Forms.TabPage();
            this.panel_ColourGamut = new System.Windows.Forms.Panel();
            this.tabPage_ColorTemp = new System.Windows.Forms.TabPage();
            this.panel_ColorTemp = new System.Windows.Forms.Panel();
            this.tabPage_AdjustColor = new System.Windows.Forms.TabPage();
            this.panel_AdjustColor = new System.Windows.Forms.Panel();
            this.crystalButton_saveFile = new Nova.Control.CrystalButton();
            this.label_noScreenInfo = new System.Windows.Forms.Label();
            this.label_Screen = new System.Windows.Forms.Label();
            this.comboBox_ScreenList = new Nova.Control.ComboBoxWithTooltip();
            this.OperInfoDisplayUC = new UC_OperInfoDisplay();
            this.tableLayoutPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_FactroySetting.SuspendLayout();
            this.tabPage_ColorRestore.SuspendLayout();
            this.tabPage_ColorTemp.SuspendLayout();
            this.tabPage_AdjustColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.Location = new System.Drawing.Point(569, 20);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(567, 19);
            this.miniToolStrip.TabIndex = 7;
            // 
            // toolStripStatusLabel_SendDataInfo
            // 
            this.toolStripStatusLabel_SendDataInfo.Name = "toolStripStatusLabel_SendDataInfo";
            this.toolStripStatusLabel_SendDataInfo.Size = new System.Drawing.Size(817, 13);
            this.toolStripStatusLabel_SendDataInfo.Spring = true;
            this.toolStripStatusLabel_SendDataInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_SendDataInfo.Visible = false;
            // 
            // toolStripProgressBar_SendDataPercent
            // 
            this.toolStripProgressBar_SendDataPercent.Name = "toolStripProgressBar_SendDataPercent";
            this.toolStripProgressBar_SendDataPercent.Size = new System.Drawing.Size(100, 12);
            this.toolStripProgressBar_SendDataPercent.Visible = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.statusStrip, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.OperInfoDisplayUC, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(934, 765);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_SendDataInfo,
            this.toolStripProgressBar_SendDataPercent});
            this.statusStrip.Location = new System.Drawing.Point(0, 747);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(934, 18);
            this.statusStrip.TabIndex = 7;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.label_ncpTip);
            this.panel.Controls.Add(this.crystalButton_Refresh);
            this.panel.Controls.Add(this.crystalButton_LoadFile);
            this.panel.Controls.Add(this.tabControl);
            this.panel.Controls.Add(this.crystalButton_saveFile);
            this.panel.Controls.Add(this.label_noScreenInfo);
            this.panel.Controls.Add(this.label_Screen);
            this.panel.Controls.Add(this.comboBox_ScreenList);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(3, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(928, 682);
            this.panel.TabIndex = 2;
            // 
            // label_ncpTip
            // 
            this.label_ncpTip.AutoEllipsis = true;
            this.label_ncpTip.AutoSize = true;
            this.label_ncpTip.ForeColor = System.Drawing.Color.Green;
            this.label_ncpTip.Location = new System.Drawing.Point(8, 661);
            this.label_ncpTip.Name = "label_ncpTip";
            this.label_ncpTip.Size = new System.Drawing.Size(395, 12);
            this.label_ncpTip.TabIndex = 0;
            this.label_ncpTip.Text = "请注意：部分接收卡只允许配置.NCP文件，无法在此回读/下发接收卡参数";
            this.label_ncpTip.Visible = false;
            // 
            // crystalButton_Refresh
            // 
            this.crystalButton_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Refresh.AutoEllipsis = true;
            this.crystalButton_Refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Refresh.ButtonCornorRadius = 3;
            this.crystalButton_Refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Refresh.IsButtonFoucs = false;
            this.crystalButton_Refresh.Location = new System.Drawing.Point(819, 9);
            this.crystalButton_Refresh.Name = "crystalButton_Refresh";
            this.crystalButton_Refresh.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_Refresh.TabIndex = 20;
            this.crystalButton_Refresh.Text = "刷新";
            this.crystalButton_Refresh.Transparency = 50;
            this.crystalButton_Refresh.UseVisualStyleBackColor = false;
            this.crystalButton_Refresh.Click += new System.EventHandler(this.crystalButton_Refresh_Click);
            // 
            // crystalButton_LoadFile
            // 
            this.crystalButton_LoadFile.AutoEllipsis = true;
            this.crystalButton_LoadFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFile.ButtonCornorRadius = 3;
            this.crystalButton_LoadFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFile.IsButtonFoucs = false;
            this.crystalButton_LoadFile.Location = new System.Drawing.Point(339, 9);
            this.crystalButton_LoadFile.Name = "crystalButton_LoadFile";
            this.crystalButton_LoadFile.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_LoadFile.TabIndex = 12;
            this.crystalButton_LoadFile.Text = "导入";
            this.crystalButton_LoadFile.Transparency = 50;
            this.crystalButton_LoadFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFile.Click += new System.EventHandler(this.crystalButton_LoadFile_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabControl.Controls.Add(this.tabPage_FactroySetting);
            this.tabControl.Controls.Add(this.tabPage_ColorRestore);
            this.tabControl.Controls.Add(this.tabPage_ColorTemp);
            this.tabControl.Controls.Add(this.tabPage_AdjustColor);
            this.tabControl.Location = new System.Drawing.Point(0, 42);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(925, 612);
            this.tabControl.TabIndex = 18;
            // 
            // tabPage_FactroySetting
            // 
            this.tabPage_FactroySetting.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_FactroySetting.Controls.Add(this.panel_FactroySetting);
            this.tabPage_FactroySetting.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FactroySetting.Name = "tabPage_FactroySetting";
            this.tabPage_FactroySetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_FactroySetting.Size = new System.Drawing.Size(917, 586);
            this.tabPage_FactroySetting.TabIndex = 0;
            this.tabPage_FactroySetting.Text = "出厂设置";
            // 
            // panel_FactroySetting
            // 
            this.panel_FactroySetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FactroySetting.Location = new System.Drawing.Point(3, 3);
            this.panel_FactroySetting.Name = "panel_FactroySetting";
            this.panel_FactroySetting.Size = new System.Drawing.Size(911, 580);
            this.panel_FactroySetting.TabIndex = 0;
            this.panel_FactroySetting.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_FactroySetting_Paint);
            // 
            // tabPage_ColorRestore
            // 
            this.tabPage_ColorRestore.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ColorRestore.Controls.Add(this.panel_ColourGamut);
            this.tabPage_ColorRestore.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ColorRestore.Name = "tabPage_ColorRestore";
            this.tabPage_ColorRestore.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ColorRestore.Size = new System.Drawing.Size(917, 586);
            this.tabPage_ColorRestore.TabIndex = 1;
            this.tabPage_ColorRestore.Text = "配置色域";
            // 
            // panel_ColourGamut
            // 
            this.panel_ColourGamut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ColourGamut.Location = new System.Drawing.Point(3, 3);
            this.panel_ColourGamut.Name = "panel_ColourGamut";
            this.panel_ColourGamut.Size = new System.Drawing.Size(911, 580);
            this.panel_ColourGamut.TabIndex = 2;
            // 
            // tabPage_ColorTemp
            // 
            this.tabPage_ColorTemp.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ColorTemp.Controls.Add(this.panel_ColorTemp);
            this.tabPage_ColorTemp.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ColorTemp.Name = "tabPage_ColorTemp";
            this.tabPage_ColorTemp.Size = new System.Drawing.Size(917, 586);
            this.tabPage_ColorTemp.TabIndex = 2;
            this.tabPage_ColorTemp.Text = "色温表";
            // 
            // panel_ColorTemp
            // 
            this.panel_ColorTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ColorTemp.Location = new System.Drawing.Point(0, 0);
            this.panel_ColorTemp.Name = "panel_ColorTemp";
            this.panel_ColorTemp.Size = new System.Drawing.Size(917, 586);
            this.panel_ColorTemp.TabIndex = 0;
            // 
            // tabPage_AdjustColor
            // 
            this.tabPage_AdjustColor.Controls.Add(this.panel_AdjustColor);
            this.tabPage_AdjustColor.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AdjustColor.Name = "tabPage_AdjustColor";
            this.tabPage_AdjustColor.Size = new System.Drawing.Size(917, 586);
            this.tabPage_AdjustColor.TabIndex = 3;
            this.tabPage_AdjustColor.Text = "调节颜色";
            this.tabPage_AdjustColor.UseVisualStyleBackColor = true;
            // 
            // panel_AdjustColor
            // 
            this.panel_AdjustColor.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_AdjustColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_AdjustColor.ForeColor = System.Drawing.Color.AliceBlue;
            this.panel_AdjustColor.Location = new System.Drawing.Point(0, 0);
            this.panel_AdjustColor.Name = "panel_AdjustColor";
            this.panel_AdjustColor.Size = new System.Drawing.Size(917, 586);
            this.panel_AdjustColor.TabIndex = 0;
            // 
            // crystalButton_saveFile
            // 
            this.crystalButton_saveFile.AutoEllipsis = true;
            this.crystalButton_saveFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveFile.ButtonCornorRadius = 3;
            this.crystalButton_saveFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveFile.IsButtonFoucs = false;
            this.crystalButton_saveFile.Location = new System.Drawing.Point(455, 9);
            this.crystalButton_saveFile.Name = "crystalButton_saveFile";
            this.crystalButton_saveFile.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_saveFile.TabIndex = 13;
            this.crystalButton_saveFile.Text = "导出";
            this.crystalButton_saveFile.Transparency = 50;
            this.crystalButton_saveFile.UseVisualStyleBackColor = false;
            this.crystalButton_saveFile.Click += new System.EventHandler(this.crystalButton_saveFile_Click);
            // 
            // label_noScreenInfo
            // 
            this.label_noScreenInfo.AutoEllipsis = true;
            this.label_noScreenInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_noScreenInfo.ForeColor = System.Drawing.Color.Green;
            this.label_noScreenInfo.Location = new System.Drawing.Point(576, 9);
            this.label_noScreenInfo.Name = "label_noScreenInfo";
            this.label_noScreenInfo.Size = new System.Drawing.Size(207, 36);
            this.label_noScreenInfo.TabIndex = 17;
            this.label_noScreenInfo.Text = "无屏体信息！";
            this.label_noScreenInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Screen
            // 
            this.label_Screen.AutoEllipsis = true;
            this.label_Screen.Location = new System.Drawing.Point(8, 16);
            this.label_Screen.Name = "label_Screen";
            this.label_Screen.Size = new System.Drawing.Size(74, 20);
            this.label_Screen.TabIndex = 16;
            this.label_Screen.Text = "屏:";
            // 
            // comboBox_ScreenList
            // 
            this.comboBox_ScreenList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScreenList.FormattingEnabled = true;
            this.comboBox_ScreenList.Location = new System.Drawing.Point(88, 14);
            this.comboBox_ScreenList.Name = "comboBox_ScreenList";
            this.comboBox_ScreenList.Size = new System.Drawing.Size(228, 20);
            this.comboBox_ScreenList.TabIndex = 14;
            this.comboBox_ScreenList.SelectedIndexChanged += new System.EventHandler(this.comboBox_ScreenList_SelectedIndexChanged);
            // 
            // OperInfoDisplayUC
            // 
            this.OperInfoDisplayUC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.OperInfoDisplayUC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OperInfoDisplayUC.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.OperInfoDisplayUC.Location = new System.Drawing.Point(3, 691);
            this.OperInfoDisplayUC.Name = "OperInfoDisplayUC";
            this.OperInfoDisplayUC.Size = new System.Drawing.Size(928, 53);
            this.OperInfoDisplayUC.TabIndex = 6;
            // 
            // Form_ProfessorSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(934, 765);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_ProfessorSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级颜色配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ProfessorSetting_FormClosing);
            this.Load += new System.EventHandler(this.Form_ProfessorSetting_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage_FactroySetting.ResumeLayout(false);
            this.tabPage_ColorRestore.ResumeLayout(false);
            this.tabPage_ColorTemp.ResumeLayout(false);
            this.tabPage_AdjustColor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.StatusStrip miniToolStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_SendDataInfo;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_SendDataPercent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private UC_OperInfoDisplay OperInfoDisplayUC;
        private System.Windows.Forms.Timer timer_SendDataPercent;
        private System.Windows.Forms.Panel panel;
        private Nova.Control.CrystalButton crystalButton_Refresh;
        private Nova.Control.CrystalButton crystalButton_LoadFile;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_FactroySetting;
        private System.Windows.Forms.Panel panel_FactroySetting;
        private System.Windows.Forms.TabPage tabPage_ColorRestore;
        private System.Windows.Forms.Panel panel_ColourGamut;
        private System.Windows.Forms.TabPage tabPage_ColorTemp;
        private System.Windows.Forms.Panel panel_ColorTemp;
        private Nova.Control.CrystalButton crystalButton_saveFile;
        private System.Windows.Forms.Label label_noScreenInfo;
        private System.Windows.Forms.Label label_Screen;
        private Nova.Control.ComboBoxWithTooltip comboBox_ScreenList;
        private System.Windows.Forms.TabPage tabPage_AdjustColor;
        private System.Windows.Forms.Panel panel_AdjustColor;
        private System.Windows.Forms.Label label_ncpTip;
    }
}
