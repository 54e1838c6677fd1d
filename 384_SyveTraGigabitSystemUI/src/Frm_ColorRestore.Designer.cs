namespace SyveTra.GigabitSystem.UI
{
	partial class Frm_ColorRestore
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ColorRestore));
			this.comboBox_SerilPort = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel_serialPort = new System.Windows.Forms.Panel();
			this.label_noScreenInfo = new System.Windows.Forms.Label();
			this.label_serialPort = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.crystalButton_clearLog = new Nova.Control.CrystalButton();
			this.dataGridView_msgContent = new System.Windows.Forms.DataGridView();
			this.msgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.msgLevelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsMsgContent = new System.Windows.Forms.BindingSource(this.components);
			this.tabCtrl_CRTab = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel_serialPort.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_msgContent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMsgContent)).BeginInit();
			this.tabCtrl_CRTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBox_SerilPort
			// 
			this.comboBox_SerilPort.DisplayMember = "Text";
			this.comboBox_SerilPort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SerilPort.FormattingEnabled = true;
			this.comboBox_SerilPort.Location = new System.Drawing.Point(134, 7);
			this.comboBox_SerilPort.Name = "comboBox_SerilPort";
			this.comboBox_SerilPort.Size = new System.Drawing.Size(121, 22);
			this.comboBox_SerilPort.TabIndex = 2;
			this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.panel_serialPort, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tabCtrl_CRTab, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(948, 702);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// panel_serialPort
			// 
			this.panel_serialPort.Controls.Add(this.label_noScreenInfo);
			this.panel_serialPort.Controls.Add(this.label_serialPort);
			this.panel_serialPort.Controls.Add(this.comboBox_SerilPort);
			this.panel_serialPort.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_serialPort.Location = new System.Drawing.Point(3, 3);
			this.panel_serialPort.Name = "panel_serialPort";
			this.panel_serialPort.Size = new System.Drawing.Size(942, 34);
			this.panel_serialPort.TabIndex = 1;
			// 
			// label_noScreenInfo
			// 
			this.label_noScreenInfo.AutoEllipsis = true;
			this.label_noScreenInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
			this.label_noScreenInfo.ForeColor = System.Drawing.Color.Green;
			this.label_noScreenInfo.Location = new System.Drawing.Point(354, 3);
			this.label_noScreenInfo.Name = "label_noScreenInfo";
			this.label_noScreenInfo.Size = new System.Drawing.Size(145, 24);
			this.label_noScreenInfo.TabIndex = 4;
			this.label_noScreenInfo.Text = "无屏体信息！";
			this.label_noScreenInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_serialPort
			// 
			this.label_serialPort.AutoSize = true;
			this.label_serialPort.Location = new System.Drawing.Point(21, 12);
			this.label_serialPort.Name = "label_serialPort";
			this.label_serialPort.Size = new System.Drawing.Size(41, 12);
			this.label_serialPort.TabIndex = 3;
			this.label_serialPort.Text = "串口：";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.crystalButton_clearLog);
			this.panel1.Controls.Add(this.dataGridView_msgContent);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 625);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(942, 74);
			this.panel1.TabIndex = 2;
			// 
			// crystalButton_clearLog
			// 
			this.crystalButton_clearLog.AutoEllipsis = true;
			this.crystalButton_clearLog.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_clearLog.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_clearLog.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_clearLog.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_clearLog.ButtonCornorRadius = 5;
			this.crystalButton_clearLog.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_clearLog.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_clearLog.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_clearLog.Image = ((System.Drawing.Image)(resources.GetObject("crystalButton_clearLog.Image")));
			this.crystalButton_clearLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_clearLog.IsButtonFoucs = false;
			this.crystalButton_clearLog.Location = new System.Drawing.Point(888, 25);
			this.crystalButton_clearLog.Name = "crystalButton_clearLog";
			this.crystalButton_clearLog.Size = new System.Drawing.Size(40, 40);
			this.crystalButton_clearLog.TabIndex = 12;
			this.crystalButton_clearLog.Transparency = 50;
			this.crystalButton_clearLog.UseVisualStyleBackColor = false;
			this.crystalButton_clearLog.Click += new System.EventHandler(this.crystalButton_clearLog_Click);
			// 
			// dataGridView_msgContent
			// 
			this.dataGridView_msgContent.AutoGenerateColumns = false;
			this.dataGridView_msgContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_msgContent.ColumnHeadersVisible = false;
			this.dataGridView_msgContent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.msgDataGridViewTextBoxColumn,
			this.msgLevelDataGridViewTextBoxColumn});
			this.dataGridView_msgContent.DataSource = this.bsMsgContent;
			this.dataGridView_msgContent.Dock = System.Windows.Forms.DockStyle.Left;
			this.dataGridView_msgContent.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_msgContent.Name = "dataGridView_msgContent";
			this.dataGridView_msgContent.RowHeadersVisible = false;
			this.dataGridView_msgContent.RowTemplate.Height = 23;
			this.dataGridView_msgContent.Size = new System.Drawing.Size(872, 74);
			this.dataGridView_msgContent.TabIndex = 0;
			this.dataGridView_msgContent.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_msgContent_RowPostPaint);
			// 
			// msgDataGridViewTextBoxColumn
			// 
			this.msgDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.msgDataGridViewTextBoxColumn.DataPropertyName = "Msg";
			this.msgDataGridViewTextBoxColumn.HeaderText = "Msg";
			this.msgDataGridViewTextBoxColumn.Name = "msgDataGridViewTextBoxColumn";
			this.msgDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// msgLevelDataGridViewTextBoxColumn
			// 
			this.msgLevelDataGridViewTextBoxColumn.DataPropertyName = "MsgLevel";
			this.msgLevelDataGridViewTextBoxColumn.HeaderText = "MsgLevel";
			this.msgLevelDataGridViewTextBoxColumn.Name = "msgLevelDataGridViewTextBoxColumn";
			this.msgLevelDataGridViewTextBoxColumn.ReadOnly = true;
			this.msgLevelDataGridViewTextBoxColumn.Visible = false;
			// 
			// bsMsgContent
			// 
			this.bsMsgContent.DataSource = typeof(OutPutCommunicateInfoEventArgs);
			// 
			// tabCtrl_CRTab
			// 
			this.tabCtrl_CRTab.Controls.Add(this.tabPage1);
			this.tabCtrl_CRTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCtrl_CRTab.Location = new System.Drawing.Point(3, 43);
			this.tabCtrl_CRTab.Name = "tabCtrl_CRTab";
			this.tabCtrl_CRTab.SelectedIndex = 0;
			this.tabCtrl_CRTab.Size = new System.Drawing.Size(942, 576);
			this.tabCtrl_CRTab.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(934, 550);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "显示屏1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// Frm_ColorRestore
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(948, 702);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "Frm_ColorRestore";
			this.Text = "色彩还原";
			this.Load += new System.EventHandler(this.Frm_ColorRestore_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ColorRestore_FormClosed);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel_serialPort.ResumeLayout(false);
			this.panel_serialPort.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_msgContent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMsgContent)).EndInit();
			this.tabCtrl_CRTab.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_SerilPort;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel_serialPort;
		private System.Windows.Forms.Label label_serialPort;
		private System.Windows.Forms.Label label_noScreenInfo;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tabCtrl_CRTab;
		private System.Windows.Forms.TabPage tabPage1;
		private UC_OneScr_ColorRestore uC_OneScr_ColorRestore1;
		private System.Windows.Forms.DataGridView dataGridView_msgContent;
		private System.Windows.Forms.DataGridViewTextBoxColumn msgDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn msgLevelDataGridViewTextBoxColumn;
		private System.Windows.Forms.BindingSource bsMsgContent;
		private Nova.Control.CrystalButton crystalButton_clearLog;
	}
}
