/*
 * Shows a modal, read-only table of the complex-screen hotkeys with localized text. The
 * constructor first builds the designer controls, then replaces the title, button and column
 * header text through Lang, then fills the grid with ten rows of category, action, shortcut and
 * description. ShowHelp is the static entry point that creates, shows and disposes the dialog. A
 * resize handler keeps the close button pinned to the bottom panel's right edge.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 复杂屏快捷键说明列表。
    /// </summary>
    public partial class Frm_ComplexHotkeysHelp : Form
    {
        public Frm_ComplexHotkeysHelp()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it writes to controls that exist
            // only once the designer code has created them.
            ApplyLanguage();
            BindHotkeyRows();
        }

        /// <summary>
        /// 模态弹出快捷键帮助对话框。
        /// </summary>
        public static void ShowHelp(IWin32Window owner)
        {
            // The using block disposes the form once ShowDialog returns, so each call builds a
            // fresh dialog.
            using (Frm_ComplexHotkeysHelp frm = new Frm_ComplexHotkeysHelp())
            {
                // With a null owner, the dialog is shown without an owner window.
                if (owner != null)
                {
                    frm.ShowDialog(owner);
                }
                else
                {
                    frm.ShowDialog();
                }
            }
        }

        private static string Lang(string key, string fallback)
        {
            // The second argument repeats the Chinese text set in the designer and is passed on as
            // the default for the key lookup.
            return CustomTransform.GetLanguageStringDefault(key, Form_LEDScreenConfig.HsLangTable, fallback);
        }

        private void ApplyLanguage()
        {
            Text = Lang("Complex_HotkeyTitle", "复杂屏快捷键");
            crystalButton_close.Text = Lang("Close", "关闭");
            if (colCategory != null) colCategory.HeaderText = Lang("Complex_Hotkey_ColCategory", "分类");
            if (colAction != null) colAction.HeaderText = Lang("Complex_Hotkey_ColAction", "操作");
            if (colShortcut != null) colShortcut.HeaderText = Lang("Complex_Hotkey_ColShortcut", "快捷键");
            if (colDesc != null) colDesc.HeaderText = Lang("Complex_Hotkey_ColDesc", "功能说明");
        }

        private void BindHotkeyRows()
        {
            // Clearing first means a repeat call replaces the rows instead of adding them a second
            // time.
            dataGridView_hotkeys.Rows.Clear();
            string[][] rows =
            {
                new[] { Lang("Edit", "编辑"), Lang("Complex_Undo", "撤销"), "Ctrl+Z", Lang("Complex_Hotkey_UndoDesc", "撤销上一步拓扑操作") },
                new[] { Lang("Edit", "编辑"), Lang("Complex_Redo", "重做"), "Ctrl+Y", Lang("Complex_Hotkey_RedoDesc", "恢复已撤销的操作") },
                new[] { Lang("Edit", "编辑"), Lang("Complex_Copy", "复制"), "Ctrl+C", Lang("Complex_Hotkey_CopyDesc", "复制选中的箱体拓扑") },
                new[] { Lang("Edit", "编辑"), Lang("Complex_Paste", "粘贴"), "Ctrl+V", Lang("Complex_Hotkey_PasteDesc", "粘贴到鼠标所在拓扑位置") },
                new[] { Lang("Edit", "编辑"), Lang("Delete", "删除"), "Delete", Lang("Complex_Hotkey_DeleteDesc", "删除选中箱体") },
                new[] { Lang("Complex_Hotkey_Select", "选择"), Lang("Complex_SelectAll", "全选"), "Ctrl+A", Lang("Complex_Hotkey_SelectAllDesc", "全选拓扑箱体") },
                new[] { Lang("Complex_Hotkey_Select", "选择"), Lang("Complex_Hotkey_MultiSelect", "多选"), Lang("Complex_Hotkey_CtrlClick", "Ctrl+单击"), Lang("Complex_Hotkey_MultiSelectDesc", "切换箱体选中状态") },
                new[] { Lang("Complex_Hotkey_Topology", "拓扑"), Lang("Complex_Hotkey_Nudge", "平移"), Lang("Complex_Hotkey_CtrlArrow", "Ctrl+方向键"), Lang("Complex_Hotkey_NudgeDesc", "选中箱体平移 1 逻辑像素") },
                new[] { Lang("Complex_Hotkey_Topology", "拓扑"), Lang("Complex_Hotkey_WireNav", "配线导航"), Lang("Complex_Hotkey_Arrow", "方向键"), Lang("Complex_Hotkey_WireNavDesc", "跳到相邻未配置箱体并配线") },
                new[] { Lang("Complex_Hotkey_View", "视图"), Lang("Complex_Hotkey_Zoom", "缩放"), Lang("Complex_Hotkey_CtrlWheel", "Ctrl+滚轮"), Lang("Complex_Hotkey_ZoomDesc", "放大 / 缩小拓扑视图") },
            };
            for (int i = 0; i < rows.Length; i++)
            {
                // The four entries follow the column order: category, action, shortcut,
                // description. Plain key combinations such as Ctrl+Z are not localized.
                dataGridView_hotkeys.Rows.Add(rows[i][0], rows[i][1], rows[i][2], rows[i][3]);
            }
        }

        private void panel_bottom_Resize(object sender, EventArgs e)
        {
            if (crystalButton_close == null || panel_bottom == null)
            {
                return;
            }
            // With a 560-wide panel and an 80-wide button, Left is 560 - 80 - 10 = 470, which
            // matches the designer position. It never goes below 8.
            crystalButton_close.Left = Math.Max(8, panel_bottom.ClientSize.Width - crystalButton_close.Width - 10);
            // With a 44-high panel and a 28-high button, Top is (44 - 28) / 2 = 8, centered and at
            // least 6.
            crystalButton_close.Top = Math.Max(6, (panel_bottom.ClientSize.Height - crystalButton_close.Height) / 2);
        }
    }
}
