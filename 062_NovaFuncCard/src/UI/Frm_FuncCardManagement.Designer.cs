namespace Nova.FuncCard.UI
{
    partial class Frm_FuncCardManagement
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_FuncCardMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddFCForCommMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddFCForPortMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RenameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CommPortOper = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ModifyCommMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ExchangeCommMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_Oper = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton_AddFC = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMenuItem_AddFCForCommStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddFCForPortStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Rename = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton_CommPortOper = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMenuItem_ModifyCommStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ExchangeCommStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView_AllFuncCard = new System.Windows.Forms.TreeView();
            this.imageList_Tree = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip_Tree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_AddFCForCommContext = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddFCForPortContext = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Rename = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ModifyCommPort = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ExchangeCommPort = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ExpendList = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CloseList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_Pages = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_PowerManage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PeripheralSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MonitorData = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LoadProgram = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AudioManagement = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_monitor = new System.Windows.Forms.ToolStripButton();
            this.doubleBufferPanel_OperateUC = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.groupBox_SelectNotice = new System.Windows.Forms.GroupBox();
            this.label_SelectNotice = new System.Windows.Forms.Label();
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.timer_Percent = new System.Windows.Forms.Timer(this.components);
            this.timer_DeleteLogAndNoticeFC = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel_Main.SuspendLayout();
            this.menuStrip_Main.SuspendLayout();
            this.toolStrip_Oper.SuspendLayout();
            this.contextMenuStrip_Tree.SuspendLayout();
            this.toolStrip_Pages.SuspendLayout();
            this.doubleBufferPanel_OperateUC.SuspendLayout();
            this.groupBox_SelectNotice.SuspendLayout();
            this.statusStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_FuncCardMenu, this.ToolStripMenuItem_CommPortOper });
            this.menuStrip_Main.Name = "menuStrip_Main";
            this.ToolStripMenuItem_FuncCardMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_AddFCForCommMenu, this.ToolStripMenuItem_AddFCForPortMenu, this.ToolStripMenuItem_RenameMenu });
            this.ToolStripMenuItem_CommPortOper.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_ModifyCommMenu, this.ToolStripMenuItem_ExchangeCommMenu });
            this.ToolStripMenuItem_FuncCardMenu.Name = "ToolStripMenuItem_FuncCardMenu";
            this.ToolStripMenuItem_FuncCardMenu.Text = "多功能卡";
            this.ToolStripMenuItem_AddFCForCommMenu.Name = "ToolStripMenuItem_AddFCForCommMenu";
            this.ToolStripMenuItem_AddFCForCommMenu.Text = "添加串口多功能卡";
            this.ToolStripMenuItem_AddFCForCommMenu.Click += new System.EventHandler(this.ToolStripMenuItem_AddFCForCommMenu_Click);
            this.ToolStripMenuItem_AddFCForPortMenu.Name = "ToolStripMenuItem_AddFCForPortMenu";
            this.ToolStripMenuItem_AddFCForPortMenu.Text = "添加网口多功能卡";
            this.ToolStripMenuItem_AddFCForPortMenu.Click += new System.EventHandler(this.ToolStripMenuItem_AddFCForPortMenu_Click);
            this.ToolStripMenuItem_RenameMenu.Name = "ToolStripMenuItem_RenameMenu";
            this.ToolStripMenuItem_RenameMenu.Text = "重命名";
            this.ToolStripMenuItem_RenameMenu.Click += new System.EventHandler(this.ToolStripMenuItem_RenameMenu_Click);
            this.ToolStripMenuItem_CommPortOper.Name = "ToolStripMenuItem_CommPortOper";
            this.ToolStripMenuItem_CommPortOper.Text = "串口";
            this.ToolStripMenuItem_ModifyCommMenu.Name = "ToolStripMenuItem_ModifyCommMenu";
            this.ToolStripMenuItem_ModifyCommMenu.Text = "修改串口";
            this.ToolStripMenuItem_ModifyCommMenu.Click += new System.EventHandler(this.ToolStripMenuItem_ModifyCommMenu_Click);
            this.ToolStripMenuItem_ExchangeCommMenu.Name = "ToolStripMenuItem_ExchangeCommMenu";
            this.ToolStripMenuItem_ExchangeCommMenu.Text = "互换串口";
            this.ToolStripMenuItem_ExchangeCommMenu.Click += new System.EventHandler(this.ToolStripMenuItem_ExchangeCommMenu_Click);
            // 
            // toolStrip_Oper
            // 
            this.toolStrip_Oper.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripDropDownButton_AddFC, this.toolStripButton_Rename, this.toolStripDropDownButton_CommPortOper });
            this.toolStrip_Oper.Name = "toolStrip_Oper";
            this.toolStripDropDownButton_AddFC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton_AddFC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_AddFCForCommStrip, this.ToolStripMenuItem_AddFCForPortStrip });
            this.toolStripButton_Rename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton_CommPortOper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton_CommPortOper.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_ModifyCommStrip, this.ToolStripMenuItem_ExchangeCommStrip });
            this.toolStripDropDownButton_AddFC.Name = "toolStripDropDownButton_AddFC";
            this.toolStripDropDownButton_AddFC.Text = "添加";
            this.ToolStripMenuItem_AddFCForCommStrip.Name = "ToolStripMenuItem_AddFCForCommStrip";
            this.ToolStripMenuItem_AddFCForCommStrip.Text = "添加串口多功能卡";
            this.ToolStripMenuItem_AddFCForCommStrip.Click += new System.EventHandler(this.ToolStripMenuItem_AddFCForCommStrip_Click);
            this.ToolStripMenuItem_AddFCForPortStrip.Name = "ToolStripMenuItem_AddFCForPortStrip";
            this.ToolStripMenuItem_AddFCForPortStrip.Text = "添加网口多功能卡";
            this.ToolStripMenuItem_AddFCForPortStrip.Click += new System.EventHandler(this.ToolStripMenuItem_AddFCForPortStrip_Click);
            this.toolStripButton_Rename.Name = "toolStripButton_Rename";
            this.toolStripButton_Rename.Text = "重命名";
            this.toolStripButton_Rename.Click += new System.EventHandler(this.toolStripButton_Rename_Click);
            this.toolStripDropDownButton_CommPortOper.Name = "toolStripDropDownButton_CommPortOper";
            this.toolStripDropDownButton_CommPortOper.Text = "串口";
            this.ToolStripMenuItem_ModifyCommStrip.Name = "ToolStripMenuItem_ModifyCommStrip";
            this.ToolStripMenuItem_ModifyCommStrip.Text = "修改串口";
            this.ToolStripMenuItem_ModifyCommStrip.Click += new System.EventHandler(this.ToolStripMenuItem_ModifyCommStrip_Click);
            this.ToolStripMenuItem_ExchangeCommStrip.Name = "ToolStripMenuItem_ExchangeCommStrip";
            this.ToolStripMenuItem_ExchangeCommStrip.Text = "互换串口";
            this.ToolStripMenuItem_ExchangeCommStrip.Click += new System.EventHandler(this.ToolStripMenuItem_ExchangeCommStrip_Click);
            // 
            // imageList_Tree
            // 
            this.imageList_Tree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_Tree.ImageSize = new System.Drawing.Size(16, 16);
            // Blank placeholders for the seven node icons (ImageIndex: sender, port, card, error, player, comm port, comm port error).
            for (int i = 0; i < 7; i++)
            {
                this.imageList_Tree.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
            // 
            // contextMenuStrip_Tree
            // 
            this.contextMenuStrip_Tree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_AddFCForCommContext, this.ToolStripMenuItem_AddFCForPortContext, this.ToolStripMenuItem_Rename, this.ToolStripMenuItem_ModifyCommPort, this.ToolStripMenuItem_ExchangeCommPort, this.ToolStripMenuItem_ExpendList, this.ToolStripMenuItem_CloseList });
            this.contextMenuStrip_Tree.Name = "contextMenuStrip_Tree";
            this.ToolStripMenuItem_AddFCForCommContext.Name = "ToolStripMenuItem_AddFCForCommContext";
            this.ToolStripMenuItem_AddFCForCommContext.Text = "添加串口多功能卡";
            this.ToolStripMenuItem_AddFCForCommContext.Click += new System.EventHandler(this.ToolStripMenuItem_AddFCForCommContext_Click);
            this.ToolStripMenuItem_AddFCForPortContext.Name = "ToolStripMenuItem_AddFCForPortContext";
            this.ToolStripMenuItem_AddFCForPortContext.Text = "添加网口多功能卡";
            this.ToolStripMenuItem_AddFCForPortContext.Click += new System.EventHandler(this.ToolStripMenuItem_AddFCForPortContext_Click);
            this.ToolStripMenuItem_Rename.Name = "ToolStripMenuItem_Rename";
            this.ToolStripMenuItem_Rename.Text = "重命名";
            this.ToolStripMenuItem_Rename.Click += new System.EventHandler(this.ToolStripMenuItem_Rename_Click);
            this.ToolStripMenuItem_ModifyCommPort.Name = "ToolStripMenuItem_ModifyCommPort";
            this.ToolStripMenuItem_ModifyCommPort.Text = "修改串口";
            this.ToolStripMenuItem_ModifyCommPort.Click += new System.EventHandler(this.ToolStripMenuItem_ModifyCommPort_Click);
            this.ToolStripMenuItem_ExchangeCommPort.Name = "ToolStripMenuItem_ExchangeCommPort";
            this.ToolStripMenuItem_ExchangeCommPort.Text = "互换串口";
            this.ToolStripMenuItem_ExchangeCommPort.Click += new System.EventHandler(this.ToolStripMenuItem_ExchangeCommPort_Click);
            this.ToolStripMenuItem_ExpendList.Name = "ToolStripMenuItem_ExpendList";
            this.ToolStripMenuItem_ExpendList.Text = "展开";
            this.ToolStripMenuItem_ExpendList.Click += new System.EventHandler(this.ToolStripMenuItem_ExpendList_Click);
            this.ToolStripMenuItem_CloseList.Name = "ToolStripMenuItem_CloseList";
            this.ToolStripMenuItem_CloseList.Text = "折叠";
            this.ToolStripMenuItem_CloseList.Click += new System.EventHandler(this.ToolStripMenuItem_CloseList_Click);
            // 
            // treeView_AllFuncCard
            // 
            this.treeView_AllFuncCard.ContextMenuStrip = this.contextMenuStrip_Tree;
            this.treeView_AllFuncCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_AllFuncCard.HideSelection = false;
            this.treeView_AllFuncCard.ImageList = this.imageList_Tree;
            this.treeView_AllFuncCard.Name = "treeView_AllFuncCard";
            this.treeView_AllFuncCard.ShowNodeToolTips = true;
            this.treeView_AllFuncCard.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AllFuncCard_AfterSelect);
            this.treeView_AllFuncCard.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_AllFuncCard_NodeMouseClick);
            // 
            // toolStrip_Pages
            // 
            this.toolStrip_Pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_Pages.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Pages.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip_Pages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton_PowerManage, this.toolStripButton_PeripheralSetting, this.toolStripButton_MonitorData, this.toolStripButton_LoadProgram, this.toolStripButton_AudioManagement, this.toolStripButton_monitor });
            this.toolStrip_Pages.Name = "toolStrip_Pages";
            this.toolStripButton_PowerManage.Checked = true;
            this.toolStripButton_monitor.Visible = false;
            this.toolStripButton_PowerManage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_PowerManage.Name = "toolStripButton_PowerManage";
            this.toolStripButton_PowerManage.Text = "电源管理";
            this.toolStripButton_PowerManage.Click += new System.EventHandler(this.toolStripButton_PowerManage_Click);
            this.toolStripButton_PeripheralSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_PeripheralSetting.Name = "toolStripButton_PeripheralSetting";
            this.toolStripButton_PeripheralSetting.Text = "外设配置";
            this.toolStripButton_PeripheralSetting.Click += new System.EventHandler(this.toolStripButton_PeripheralSetting_Click);
            this.toolStripButton_MonitorData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MonitorData.Name = "toolStripButton_MonitorData";
            this.toolStripButton_MonitorData.Text = "监控数据";
            this.toolStripButton_MonitorData.Click += new System.EventHandler(this.toolStripButton_MonitorData_Click);
            this.toolStripButton_LoadProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_LoadProgram.Name = "toolStripButton_LoadProgram";
            this.toolStripButton_LoadProgram.Text = "加载程序";
            this.toolStripButton_LoadProgram.Click += new System.EventHandler(this.toolStripButton_LoadProgram_Click);
            this.toolStripButton_AudioManagement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AudioManagement.Name = "toolStripButton_AudioManagement";
            this.toolStripButton_AudioManagement.Text = "音频管理";
            this.toolStripButton_AudioManagement.Click += new System.EventHandler(this.toolStripButton_AudioManagement_Click);
            this.toolStripButton_monitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_monitor.Name = "toolStripButton_monitor";
            this.toolStripButton_monitor.Text = "温湿度";
            this.toolStripButton_monitor.Click += new System.EventHandler(this.toolStripButton_monitor_Click);
            // 
            // doubleBufferPanel_OperateUC
            // 
            this.doubleBufferPanel_OperateUC.Controls.Add(this.groupBox_SelectNotice);
            this.doubleBufferPanel_OperateUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel_OperateUC.Name = "doubleBufferPanel_OperateUC";
            // 
            // groupBox_SelectNotice
            // 
            this.groupBox_SelectNotice.Controls.Add(this.label_SelectNotice);
            this.groupBox_SelectNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_SelectNotice.Name = "groupBox_SelectNotice";
            this.groupBox_SelectNotice.Visible = false;
            this.label_SelectNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SelectNotice.Name = "label_SelectNotice";
            this.label_SelectNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_Main: tree | page buttons | page
            // 
            this.tableLayoutPanel_Main.ColumnCount = 3;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.RowCount = 1;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.treeView_AllFuncCard, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.toolStrip_Pages, 1, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.doubleBufferPanel_OperateUC, 2, 0);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatus, this.toolStripProgressBar });
            this.statusStrip_Main.Name = "statusStrip_Main";
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Maximum = 100;
            // 
            // timer_Percent, timer_DeleteLogAndNoticeFC
            // 
            this.timer_Percent.Interval = 500;
            this.timer_Percent.Tick += new System.EventHandler(this.timer_Percent_Tick);
            this.timer_DeleteLogAndNoticeFC.Interval = 2000;
            this.timer_DeleteLogAndNoticeFC.Tick += new System.EventHandler(this.timer_DeleteLogAndNoticeFC_Tick);
            // 
            // Frm_FuncCardManagement
            // 
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Controls.Add(this.toolStrip_Oper);
            this.Controls.Add(this.menuStrip_Main);
            this.Controls.Add(this.statusStrip_Main);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip_Main;
            this.Name = "Frm_FuncCardManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多功能卡管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_FuncCardManagement_FormClosing);
            this.Load += new System.EventHandler(this.Frm_FuncCardManagement_Load);
            this.VisibleChanged += new System.EventHandler(this.Frm_FuncCardManagement_VisibleChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Frm_FuncCardManagement_KeyPress);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.tableLayoutPanel_Main.PerformLayout();
            this.menuStrip_Main.ResumeLayout(false);
            this.menuStrip_Main.PerformLayout();
            this.toolStrip_Oper.ResumeLayout(false);
            this.toolStrip_Oper.PerformLayout();
            this.contextMenuStrip_Tree.ResumeLayout(false);
            this.toolStrip_Pages.ResumeLayout(false);
            this.toolStrip_Pages.PerformLayout();
            this.doubleBufferPanel_OperateUC.ResumeLayout(false);
            this.groupBox_SelectNotice.ResumeLayout(false);
            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.MenuStrip menuStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_FuncCardMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFCForCommMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFCForPortMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RenameMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CommPortOper;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ModifyCommMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ExchangeCommMenu;
        private System.Windows.Forms.ToolStrip toolStrip_Oper;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton_AddFC;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFCForCommStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFCForPortStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_Rename;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton_CommPortOper;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ModifyCommStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ExchangeCommStrip;
        private System.Windows.Forms.TreeView treeView_AllFuncCard;
        private System.Windows.Forms.ImageList imageList_Tree;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Tree;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFCForCommContext;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFCForPortContext;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rename;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ModifyCommPort;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ExchangeCommPort;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ExpendList;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CloseList;
        private System.Windows.Forms.ToolStrip toolStrip_Pages;
        private System.Windows.Forms.ToolStripButton toolStripButton_PowerManage;
        private System.Windows.Forms.ToolStripButton toolStripButton_PeripheralSetting;
        private System.Windows.Forms.ToolStripButton toolStripButton_MonitorData;
        private System.Windows.Forms.ToolStripButton toolStripButton_LoadProgram;
        private System.Windows.Forms.ToolStripButton toolStripButton_AudioManagement;
        private System.Windows.Forms.ToolStripButton toolStripButton_monitor;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_OperateUC;
        private System.Windows.Forms.GroupBox groupBox_SelectNotice;
        private System.Windows.Forms.Label label_SelectNotice;
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.Timer timer_Percent;
        private System.Windows.Forms.Timer timer_DeleteLogAndNoticeFC;
    }
}
