using System.Drawing;
using System.Windows.Forms;
using Nova.Control;

namespace Nova.FuncCard.UI
{
    partial class UC_CustomPLC
    {
        private System.ComponentModel.IContainer components = null;

        private ListView listView_SpecPLCControlList;
        public ColumnHeader columnHeader_WayIndex;
        public ColumnHeader columnHeader_Date;
        public ColumnHeader columnHeader_StartTime;
        public ColumnHeader columnHeader_StopTime;
        private GroupBox groupBox_CustomPLCEdit;
        private CrystalButton crystalButton_Edit;
        private CrystalButton crystalButton_LogPreview;
        private CrystalButton crystalButton_Copy;
        private ContextMenuStrip contextMenuStrip_CustomPower;
        private ToolStripMenuItem ToolStripMenuItem_Copy;
        private CrystalButton crystalButton_Paste;
        private ToolStripMenuItem ToolStripMenuItem_Paste;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView_SpecPLCControlList = new ListView();
            this.columnHeader_WayIndex = new ColumnHeader();
            this.columnHeader_Date = new ColumnHeader();
            this.columnHeader_StartTime = new ColumnHeader();
            this.columnHeader_StopTime = new ColumnHeader();
            this.contextMenuStrip_CustomPower = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Copy = new ToolStripMenuItem();
            this.ToolStripMenuItem_Paste = new ToolStripMenuItem();
            this.groupBox_CustomPLCEdit = new GroupBox();
            this.crystalButton_Edit = new CrystalButton();
            this.crystalButton_LogPreview = new CrystalButton();
            this.crystalButton_Copy = new CrystalButton();
            this.crystalButton_Paste = new CrystalButton();
            this.contextMenuStrip_CustomPower.SuspendLayout();
            this.groupBox_CustomPLCEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_SpecPLCControlList
            // 
            this.listView_SpecPLCControlList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView_SpecPLCControlList.BackColor = SystemColors.Window;
            this.listView_SpecPLCControlList.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader_WayIndex,
                this.columnHeader_Date,
                this.columnHeader_StartTime,
                this.columnHeader_StopTime});
            this.listView_SpecPLCControlList.ContextMenuStrip = this.contextMenuStrip_CustomPower;
            this.listView_SpecPLCControlList.FullRowSelect = true;
            this.listView_SpecPLCControlList.Location = new Point(3, 20);
            this.listView_SpecPLCControlList.Name = "listView_SpecPLCControlList";
            this.listView_SpecPLCControlList.Size = new Size(434, 259);
            this.listView_SpecPLCControlList.TabIndex = 1;
            this.listView_SpecPLCControlList.UseCompatibleStateImageBehavior = false;
            this.listView_SpecPLCControlList.View = View.Details;
            // 
            // columnHeader_WayIndex
            // 
            this.columnHeader_WayIndex.DisplayIndex = 3;
            this.columnHeader_WayIndex.Tag = "columnHeader_WayIndex";
            this.columnHeader_WayIndex.Text = "Way Index";
            this.columnHeader_WayIndex.Width = 0;
            // 
            // columnHeader_Date
            // 
            this.columnHeader_Date.DisplayIndex = 0;
            this.columnHeader_Date.Tag = "columnHeader_Date";
            this.columnHeader_Date.Text = "星期";
            this.columnHeader_Date.Width = 70;
            // 
            // columnHeader_StartTime
            // 
            this.columnHeader_StartTime.DisplayIndex = 1;
            this.columnHeader_StartTime.Tag = "columnHeader_StartTime";
            this.columnHeader_StartTime.Text = "启动时间";
            this.columnHeader_StartTime.Width = 100;
            // 
            // columnHeader_StopTime
            // 
            this.columnHeader_StopTime.DisplayIndex = 2;
            this.columnHeader_StopTime.Tag = "columnHeader_StopTime";
            this.columnHeader_StopTime.Text = "关闭时间";
            this.columnHeader_StopTime.Width = 100;
            // 
            // contextMenuStrip_CustomPower
            // 
            this.contextMenuStrip_CustomPower.Items.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItem_Copy,
                this.ToolStripMenuItem_Paste});
            this.contextMenuStrip_CustomPower.Name = "contextMenuStrip_CustomPower";
            this.contextMenuStrip_CustomPower.Size = new Size(155, 48);
            // 
            // ToolStripMenuItem_Copy
            // 
            this.ToolStripMenuItem_Copy.Name = "ToolStripMenuItem_Copy";
            this.ToolStripMenuItem_Copy.Size = new Size(154, 22);
            this.ToolStripMenuItem_Copy.Text = "复制自定义信息";
            this.ToolStripMenuItem_Copy.Click += new System.EventHandler(this.ToolStripMenuItem_Copy_Click);
            // 
            // ToolStripMenuItem_Paste
            // 
            this.ToolStripMenuItem_Paste.Name = "ToolStripMenuItem_Paste";
            this.ToolStripMenuItem_Paste.Size = new Size(154, 22);
            this.ToolStripMenuItem_Paste.Text = "粘贴自定义信息";
            this.ToolStripMenuItem_Paste.Click += new System.EventHandler(this.ToolStripMenuItem_Paste_Click);
            // 
            // groupBox_CustomPLCEdit
            // 
            this.groupBox_CustomPLCEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_CustomPLCEdit.Controls.Add(this.listView_SpecPLCControlList);
            this.groupBox_CustomPLCEdit.ForeColor = Color.Black;
            this.groupBox_CustomPLCEdit.Location = new Point(0, 3);
            this.groupBox_CustomPLCEdit.Name = "groupBox_CustomPLCEdit";
            this.groupBox_CustomPLCEdit.Size = new Size(441, 285);
            this.groupBox_CustomPLCEdit.TabIndex = 2;
            this.groupBox_CustomPLCEdit.TabStop = false;
            this.groupBox_CustomPLCEdit.Text = "指定序号PLC的自定义控制列表";
            // 
            // crystalButton_Edit
            // 
            this.crystalButton_Edit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_Edit.AutoEllipsis = true;
            this.crystalButton_Edit.BackColor = Color.DodgerBlue;
            this.crystalButton_Edit.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Edit.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Edit.ButtonClickColor = Color.Green;
            this.crystalButton_Edit.ButtonCornorRadius = 3;
            this.crystalButton_Edit.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Edit.ButtonSelectedColor = Color.DodgerBlue;
            this.crystalButton_Edit.ForeColor = Color.Black;
            this.crystalButton_Edit.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Edit.IsButtonFoucs = false;
            this.crystalButton_Edit.Location = new Point(337, 291);
            this.crystalButton_Edit.Name = "crystalButton_Edit";
            this.crystalButton_Edit.Size = new Size(85, 30);
            this.crystalButton_Edit.TabIndex = 48;
            this.crystalButton_Edit.Text = "编辑";
            this.crystalButton_Edit.Transparency = 50;
            this.crystalButton_Edit.UseVisualStyleBackColor = false;
            this.crystalButton_Edit.Click += new System.EventHandler(this.crystalButton_Edit_Click);
            // 
            // crystalButton_LogPreview
            // 
            this.crystalButton_LogPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_LogPreview.AutoEllipsis = true;
            this.crystalButton_LogPreview.BackColor = Color.DodgerBlue;
            this.crystalButton_LogPreview.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_LogPreview.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_LogPreview.ButtonClickColor = Color.Green;
            this.crystalButton_LogPreview.ButtonCornorRadius = 3;
            this.crystalButton_LogPreview.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_LogPreview.ButtonSelectedColor = Color.DodgerBlue;
            this.crystalButton_LogPreview.ForeColor = Color.Black;
            this.crystalButton_LogPreview.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_LogPreview.IsButtonFoucs = false;
            this.crystalButton_LogPreview.Location = new Point(236, 291);
            this.crystalButton_LogPreview.Name = "crystalButton_LogPreview";
            this.crystalButton_LogPreview.Size = new Size(85, 30);
            this.crystalButton_LogPreview.TabIndex = 98;
            this.crystalButton_LogPreview.Text = "日志查看";
            this.crystalButton_LogPreview.Transparency = 50;
            this.crystalButton_LogPreview.UseVisualStyleBackColor = false;
            this.crystalButton_LogPreview.Click += new System.EventHandler(this.crystalButton_LogPreview_Click);
            // 
            // crystalButton_Copy
            // 
            this.crystalButton_Copy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_Copy.AutoEllipsis = true;
            this.crystalButton_Copy.BackColor = Color.DodgerBlue;
            this.crystalButton_Copy.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Copy.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Copy.ButtonClickColor = Color.Green;
            this.crystalButton_Copy.ButtonCornorRadius = 3;
            this.crystalButton_Copy.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Copy.ButtonSelectedColor = Color.DodgerBlue;
            this.crystalButton_Copy.ForeColor = Color.Black;
            this.crystalButton_Copy.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Copy.IsButtonFoucs = false;
            this.crystalButton_Copy.Location = new Point(132, 291);
            this.crystalButton_Copy.Name = "crystalButton_Copy";
            this.crystalButton_Copy.Size = new Size(85, 30);
            this.crystalButton_Copy.TabIndex = 99;
            this.crystalButton_Copy.Text = "复制";
            this.crystalButton_Copy.Transparency = 50;
            this.crystalButton_Copy.UseVisualStyleBackColor = false;
            this.crystalButton_Copy.Click += new System.EventHandler(this.crystalButton_Copy_Click);
            // 
            // crystalButton_Paste
            // 
            this.crystalButton_Paste.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_Paste.AutoEllipsis = true;
            this.crystalButton_Paste.BackColor = Color.DodgerBlue;
            this.crystalButton_Paste.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Paste.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Paste.ButtonClickColor = Color.Green;
            this.crystalButton_Paste.ButtonCornorRadius = 3;
            this.crystalButton_Paste.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Paste.ButtonSelectedColor = Color.DodgerBlue;
            this.crystalButton_Paste.ForeColor = Color.Black;
            this.crystalButton_Paste.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Paste.IsButtonFoucs = false;
            this.crystalButton_Paste.Location = new Point(22, 291);
            this.crystalButton_Paste.Name = "crystalButton_Paste";
            this.crystalButton_Paste.Size = new Size(85, 30);
            this.crystalButton_Paste.TabIndex = 100;
            this.crystalButton_Paste.Text = "粘贴";
            this.crystalButton_Paste.Transparency = 50;
            this.crystalButton_Paste.UseVisualStyleBackColor = false;
            this.crystalButton_Paste.Click += new System.EventHandler(this.crystalButton_Paste_Click);
            // 
            // UC_CustomPLC
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_Copy);
            this.Controls.Add(this.crystalButton_Paste);
            this.Controls.Add(this.crystalButton_LogPreview);
            this.Controls.Add(this.crystalButton_Edit);
            this.Controls.Add(this.groupBox_CustomPLCEdit);
            this.ImeMode = ImeMode.KatakanaHalf;
            this.Name = "UC_CustomPLC";
            this.Size = new Size(444, 324);
            this.VisibleChanged += new System.EventHandler(this.UC_CustomPLC_VisibleChanged);
            this.contextMenuStrip_CustomPower.ResumeLayout(false);
            this.groupBox_CustomPLCEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
