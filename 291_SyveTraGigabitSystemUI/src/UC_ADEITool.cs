/*
 * A toolbar user control with add, delete, import and export buttons, each followed by its own
 * separator. Each button click is passed on to the matching public event, with the clicked button
 * as sender and the original EventArgs. Each IsHas* setter shows or hides a button together with
 * its separator. The constructor runs InitializeComponent, so all the fields those setters use
 * exist before any caller can reach them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 采用工具条设计模式，将添加、删除、导入、导出等按钮按照设计要求组合到一起。便于管理及统一样式。
    /// </summary>
    public class UC_ADEITool : UserControl
    {
        #region event改为自定义
        /// <summary>
        /// 添加按钮Click事件
        /// </summary>
        public event EventHandler AddEvent;
        /// <summary>
        /// 删除按钮Click事件
        /// </summary>
        public event EventHandler DelEvent;
        /// <summary>
        /// 导出按钮Click事件
        /// </summary>
        public event EventHandler ExportEvent;
        /// <summary>
        /// 导入按钮Click事件
        /// </summary>
        public event EventHandler ImportEvent;
        #endregion

        #region 变量定义
        private IContainer components;//定义容器

        #region 当前页面控件的定义
        private ToolStrip toolStrip1;//定义控制条                                       
        private ToolStripButton toolStripButton_Add; //添加按钮
        private ToolStripSeparator toolStripSeparator_Add1;//添加按钮周边的分割符

        private ToolStripButton toolStripButtonDel;//删除按钮
        private ToolStripSeparator toolStripSeparator_Del1;//删除按钮周边的分割符

        private ToolStripButton toolStripButton_Import;//导入按钮
        private ToolStripSeparator toolStripSeparator_Import1;//导入按钮周边的分割符

        private ToolStripButton toolStripButton_Export;//导出按钮
        private ToolStripSeparator toolStripSeparator_Export1;//导出按钮周边的分割符
        #endregion
        #endregion

        #region  语言切换
        public void UpLoadLan()
        {

        }
        #endregion

        /// <summary>
        /// 设置添加按钮是否可见
        /// </summary>
        public bool IsHasAdd
        {
            // This property has only a setter, so callers can't read the current visibility back
            // through it. The separator is switched along with the button, so hiding the button
            // leaves no stray divider in the strip.
            set
            {
                toolStripButton_Add.Visible = value;//添加按钮可见性
                toolStripSeparator_Add1.Visible = value;//分割符可见性
            }
        }

        /// <summary>
        /// 设置删除按钮是否可见
        /// </summary>
        public bool IsHasDel
        {
            // The delete button and its separator are switched together, just like the add pair.
            set
            {
                toolStripButtonDel.Visible = value;//删除按钮可见性
                toolStripSeparator_Del1.Visible = value;//分割符可见性
            }
        }

        /// <summary>
        /// 设置导出按钮是否可见
        /// </summary>
        public bool IsHasExport
        {
            // The export pair is switched together, matching the other IsHas* setters.
            set
            {
                toolStripButton_Export.Visible = value;//导出按钮可见性
                toolStripSeparator_Export1.Visible = value;//分割符可见性
            }
        }

        /// <summary>
        /// 设置导入按钮是否可见
        /// </summary>
        public bool IsHasImport
        {
            // The import pair is switched together, matching the other IsHas* setters.
            set
            {
                toolStripButton_Import.Visible = value;//导入按钮可见性
                toolStripSeparator_Import1.Visible = value;//分割符可见性
            }
        }



        #region 构造函数，初始化界面控件
        /// <summary>
        /// 构造函数，初始化界面控件
        /// </summary>
        public UC_ADEITool()
        {
            // This creates every button and separator and wires their Click handlers. Until it
            // runs, the IsHas* setters would hit null fields.
            this.InitializeComponent();           
        }
        #endregion

        #region "工具条"按钮点击事件的处理
        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            // With no subscribers the event is null, so the click simply does nothing instead of
            // throwing.
            if (AddEvent != null)
            {
                AddEvent(sender, e);
            }
        }

        private void toolStripButtonDel_Click(object sender, EventArgs e)
        {
            // Raises DelEvent only when a handler is attached.
            if (DelEvent != null)
            {
                DelEvent(sender, e);
            }
        }

        private void toolStripButton_Import_Click(object sender, EventArgs e)
        {
            // Raises ImportEvent only when a handler is attached.
            if (ImportEvent != null)
            {
                ImportEvent(sender, e);
            }
        }

        private void toolStripButton_Export_Click(object sender, EventArgs e)
        {
            // Raises ExportEvent only when a handler is attached.
            if (ExportEvent != null)
            {
                ExportEvent(sender, e);
            }
        }
        #endregion

        #region 当窗体关闭后，释放容器
        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here, and only on an explicit dispose.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls, including toolStrip1 and its items.
            base.Dispose(disposing);
        }
        #endregion

        #region 设置控件的属性
        /// <summary>
        /// 采用工具条设计模式，将添加、删除、导入、导出等按钮按照设计要求组合到一起。便于管理及统一样式。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager _resources = new ComponentResourceManager(typeof(UC_ADEITool));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.toolStripSeparator_Add1 = new ToolStripSeparator();
            this.toolStripButtonDel = new ToolStripButton();
            this.toolStripSeparator_Del1 = new ToolStripSeparator();
            this.toolStripButton_Import = new ToolStripButton();
            this.toolStripSeparator_Import1 = new ToolStripSeparator();
            this.toolStripButton_Export = new ToolStripButton();
            this.toolStripSeparator_Export1 = new ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton_Add,
            this.toolStripSeparator_Add1,
            this.toolStripButtonDel,
            this.toolStripSeparator_Del1,
            this.toolStripButton_Import,
            this.toolStripSeparator_Import1,
            this.toolStripButton_Export,
            this.toolStripSeparator_Export1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(497, 52);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_Add
            // 
            this.toolStripButton_Add.Image = ((Image)(_resources.GetObject("toolStripButton_Add.Image")));
            this.toolStripButton_Add.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Size = new Size(36, 49);
            this.toolStripButton_Add.Text = "添加";
            this.toolStripButton_Add.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripSeparator_Add1
            // 
            this.toolStripSeparator_Add1.Name = "toolStripSeparator_Add1";
            this.toolStripSeparator_Add1.Size = new Size(6, 52);
            // 
            // toolStripButtonDel
            // 
            this.toolStripButtonDel.Image = ((Image)(_resources.GetObject("toolStripButtonDel.Image")));
            this.toolStripButtonDel.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonDel.Name = "toolStripButtonDel";
            this.toolStripButtonDel.Size = new Size(36, 49);
            this.toolStripButtonDel.Text = "删除";
            this.toolStripButtonDel.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonDel.Click += new EventHandler(this.toolStripButtonDel_Click);
            // 
            // toolStripSeparator_Del1
            // 
            this.toolStripSeparator_Del1.Name = "toolStripSeparator_Del1";
            this.toolStripSeparator_Del1.Size = new Size(6, 52);
            // 
            // toolStripButton_Import
            // 
            this.toolStripButton_Import.Image = ((Image)(_resources.GetObject("toolStripButton_Import.Image")));
            this.toolStripButton_Import.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Import.Name = "toolStripButton_Import";
            this.toolStripButton_Import.Size = new Size(36, 49);
            this.toolStripButton_Import.Text = "导入";
            this.toolStripButton_Import.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton_Import.Click += new EventHandler(this.toolStripButton_Import_Click);
            // 
            // toolStripSeparator_Import1
            // 
            this.toolStripSeparator_Import1.Name = "toolStripSeparator_Import1";
            this.toolStripSeparator_Import1.Size = new Size(6, 52);
            // 
            // toolStripButton_Export
            // 
            this.toolStripButton_Export.Image = ((Image)(_resources.GetObject("toolStripButton_Export.Image")));
            this.toolStripButton_Export.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Export.Name = "toolStripButton_Export";
            this.toolStripButton_Export.Size = new Size(36, 49);
            this.toolStripButton_Export.Text = "导出";
            this.toolStripButton_Export.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton_Export.Click += new EventHandler(this.toolStripButton_Export_Click);
            // 
            // toolStripSeparator_Export1
            // 
            this.toolStripSeparator_Export1.Name = "toolStripSeparator_Export1";
            this.toolStripSeparator_Export1.Size = new Size(6, 52);
            // 
            // UC_ADEITool
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.toolStrip1);
            this.Name = "UC_ADEITool";
            this.Size = new Size(497, 52);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
