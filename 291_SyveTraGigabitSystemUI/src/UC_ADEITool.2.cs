/*
 * A toolbar user control with add, delete, import and export buttons, each exposed as a public
 * event for the host to subscribe to. Each Click handler is wired in InitializeComponent and
 * forwards its own sender and arguments to the matching event. It does nothing when no handler is
 * attached. The write-only IsHas* properties show or hide a button together with the separator
 * after it, so hiding a feature leaves no stray divider in the strip.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ADEITool : UserControl
    {
        public UC_ADEITool()
        {
            // Creates the buttons and wires their Click handlers; it must run before any IsHas*
            // setter touches those items.
            InitializeComponent();
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            // The null check skips raising when nobody has subscribed; the sender passed on is the
            // clicked ToolStripButton, not this control.
            if (AddEvent != null)
            {
                AddEvent(sender, e);
            }
        }

        private void toolStripButtonDel_Click(object sender, EventArgs e)
        {
            if (DelEvent != null)
            {
                DelEvent(sender, e);
            }
        }

        private void toolStripButton_Import_Click(object sender, EventArgs e)
        {
            if (ImportEvent != null)
            {
                ImportEvent(sender, e);
            }
        }

        private void toolStripButton_Export_Click(object sender, EventArgs e)
        {
            if (ExportEvent != null)
            {
                ExportEvent(sender, e);
            }
        }

        /// <summary>
        /// 是否有添加
        /// </summary>
        public bool IsHasAdd
        {
            // There is no getter, so callers cannot read back whether the button is shown.
            set
            {
                toolStripButton_Add.Visible = value;
                toolStripSeparator_Add1.Visible = value;
            }
        }

        /// <summary>
        /// 是否有删除
        /// </summary>
        public bool IsHasDel
        {
            set
            {
                toolStripButtonDel.Visible = value;
                toolStripSeparator_Del1.Visible = value;
            }
        }

        /// <summary>
        /// 是否有导出
        /// </summary>
        public bool IsHasExport
        {
            set
            {
                toolStripButton_Export.Visible = value;
                toolStripSeparator_Export1.Visible = value;
            }
        }

        /// <summary>
        /// 是否有导入
        /// </summary>
        public bool IsHasImport
        {
            set
            {
                toolStripButton_Import.Visible = value;
                toolStripSeparator_Import1.Visible = value;
            }
        }

        /// <summary>
        /// Handlers receive the ToolStripButton as sender, so they should not cast it to
        /// UC_ADEITool.
        /// </summary>
        public event EventHandler AddEvent = null;

        public event EventHandler DelEvent = null;

        public event EventHandler ExportEvent = null;

        public event EventHandler ImportEvent = null;

        public void UpLoadLan()
        {

        }
    }
}
