/*
 * A WinForms side panel that lists sample batches grouped as target, processing, pending and
 * adjusted, and reports the user's actions through events. ItemsInitialize fills the list from
 * dictionaries keyed by batch number. Each item's Name holds that number as text, and every
 * handler parses it back before raising BatchSelectedEvent, BatchAddEvent, BatchDeleteEvent or
 * BatchSelectedRenameEvent. The counters itemCount and _batchCount are shared by the initialize,
 * add and delete paths. All visible strings come from GetCustomMessage, so HsLangTable should be
 * set before ItemsInitialize or UpdateLanguage, or the built-in defaults are shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using SyveTra.GigabitSystem.Common;
using Windows = Nova.Windows;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_BatchUserControl : UserControl
    {
        #region
        /// <summary>
        /// 条目数
        /// </summary>
        private int itemCount = 0;

        /// <summary>
        /// 是否通过新增按钮添加批次
        /// </summary>
        private bool _isMulAdd = false;

        /// <summary>
        /// 批次数
        /// </summary>
        private int _batchCount = 0;
        
        /// <summary>
        /// 批次数
        /// </summary>
        public int BatchCount
        {
            // Set to dicBatchs.Count by ItemsInitialize, raised by one for each batch AddItems
            // adds and lowered by one for each batch the delete button confirms.
            get { return _batchCount; }
        }

        /// <summary>
        /// 名称集合
        /// </summary>
        private List<String> _nameList = new List<string>();

        /// <summary>
        /// 语言文件
        /// </summary>
        private Hashtable _hsTable = null;

        /// <summary>
        /// 语言文件
        /// </summary>
        public Hashtable HsLangTable
        {
            // Read by GetCustomMessage on every lookup; while it holds no entry for a key, the
            // hard-coded default text is used.
            set { _hsTable = value; }
            get { return _hsTable; }
        }

        #region Property

        /// <summary>
        /// 批次listview控件
        /// </summary>
        public ListView ListView_Batchs
        {
            // Gives callers direct access to the inner list, so outside code can change items and
            // selection without going through the counters kept here.
            get { return this.listView_Batchs; }
            set { this.listView_Batchs = value; }
        }

        #region -批次处理-

        /// <summary>
        /// 批次选择事件
        /// </summary>
        public event BatchSelectedEventHandler BatchSelectedEvent;

        /// <summary>
        /// 批次列表框事件
        /// </summary>
        /// <param name="bacthName"></param>
        public delegate void BatchSelectedEventHandler(int bacthName);

        #endregion

        #region -批量重命名-

        /// <summary>
        /// 批次选择事件:重命名
        /// </summary>
        public event BatchSelectedEventHandler BatchSelectedRenameEvent;

        /// <summary>
        /// 批量重命名
        /// </summary>
        /// <param name="bacthName"></param>
        private void OnBatchSelectedRenameCompleted(int bacthName)
        {
            if (BatchSelectedRenameEvent != null)
            {
                BatchSelectedRenameEvent(bacthName);
            }
        }

        #endregion

        #region -删除项-

        /// <summary>
        /// 批次删除事件
        /// </summary>
        public event BatchDeleteEventHandler BatchDeleteEvent;

        /// <summary>
        /// 批次列表框事件
        /// </summary>
        /// <param name="bacthName"></param>
        public delegate void BatchDeleteEventHandler(int bacthName);

        #endregion

        #region -批次新增-

        /// <summary>
        /// 批次新增
        /// </summary>
        public event BatchAddEventHandler BatchAddEvent;

        /// <summary>
        /// 批次列表框事件
        /// </summary>
        /// <param name="bacthName"></param>
        public delegate void BatchAddEventHandler(int bacthName);

        #endregion

        #region -按钮选择处理-

        /// <summary>
        /// 按钮选择事件
        /// </summary>
        public event ButtonSelectedEventHandler ButtonSelectedEvent;

        /// <summary>
        /// 按钮选择事件
        /// </summary>
        /// <param name="isTarget"></param>
        public delegate void ButtonSelectedEventHandler(bool isTarget);

        #endregion

        #region -重选目标-

        /// <summary>
        /// 禁用重选目标按钮
        /// </summary>
        public bool IsEnableSelectedTarget
        {
            set
            {
                // Write-only; it just enables or disables the re-select-target button.
                this.crystalButton_SelectedTarget.Enabled = value;
            }
        }

        #endregion

        #region -导出-

        /// <summary>
        /// 导出事件
        /// </summary>
        public event ExportEventHandler ExportEvent;

        /// <summary>
        /// 导出事件
        /// </summary>
        /// <param name="fileName"></param>
        public delegate void ExportEventHandler(String fileName);

        #endregion
        #region -导入-

        /// <summary>
        /// 导入事件
        /// </summary>
        public event ImportEventHandler ImportEvent;

        /// <summary>
        /// 导入事件
        /// </summary>
        /// <param name="fileName"></param>
        public delegate void ImportEventHandler(String fileName);

        #endregion

        #endregion

        /// <summary>
        /// 批次用户控件
        /// </summary>
        public UC_BatchUserControl()
        {
            // The designer already sets MultiSelect to false; the add and delete paths later
            // switch it back to true after their own single selection.
            InitializeComponent();
            this.listView_Batchs.MultiSelect = false;
        }

        /// <summary>
        /// 初始化条目
        /// </summary>
        public void ItemsInitialize(Dictionary<int, string> dicBatchs, Dictionary<int, string> dicBatchComplete, int targetBatch, int currentBatch, bool isCurrentToPending)
        {
            //添加Groups条目

            listView_Batchs.Groups.Clear();
            listView_Batchs.Items.Clear();
            // itemCount restarts at zero and the loop below raises it to the highest batch key, so
            // new batches are numbered after it; for keys {1, 3, 7} it ends at 7 and the next
            // added batch is 8.
            _batchCount = dicBatchs.Count;
            itemCount = 0;

            // Groups are added in the order target, processing, pending, adjusted, so they appear
            // in that order in the list.
            ListViewGroup targetGroup = new ListViewGroup(GetCustomMessage("BatchUserControlTarget", "目标"));
            ListViewGroup processingGroup = new ListViewGroup(GetCustomMessage("BatchUserControlProcessing", "处理中"));
            ListViewGroup pendingGroup = new ListViewGroup(GetCustomMessage("BatchUserControlPending", "待处理"));
            ListViewGroup adjustGroup = new ListViewGroup(GetCustomMessage("BatchUserControlAdjust", "已调节"));

            listView_Batchs.Groups.Add(targetGroup);
            listView_Batchs.Groups.Add(processingGroup);
            listView_Batchs.Groups.Add(pendingGroup);
            listView_Batchs.Groups.Add(adjustGroup);

            // The target batch is added first under the target group with image 1; dicBatchs must
            // contain targetBatch or the indexer throws.
            ListViewItem targetItem = new ListViewItem(dicBatchs[targetBatch], targetGroup);
            targetItem.Name = targetBatch.ToString();
            targetItem.ImageIndex = 1;
            listView_Batchs.Items.Add(targetItem);

            // Each remaining batch lands in one group: processing (image 2) when it is the current
            // batch and isCurrentToPending is true, otherwise adjusted (image 3) when
            // dicBatchComplete has its key, otherwise pending (image 0).
            foreach (KeyValuePair<int, string> key in dicBatchs)
            {
                if (key.Key > itemCount)
                {
                    itemCount = key.Key;
                }

                // With isCurrentToPending true, the current batch goes to processing even when it
                // is also listed as complete.
                if (key.Key == currentBatch && isCurrentToPending != false)
                {
                    targetItem = new ListViewItem(key.Value, processingGroup);
                    targetItem.ImageIndex = 2;
                }
                else
                {
                    if (dicBatchComplete.ContainsKey(key.Key))
                    {
                        targetItem = new ListViewItem(key.Value, adjustGroup);
                        targetItem.ImageIndex = 3;
                    }
                    else
                    {
                        // The target batch was already added above, so it is skipped only when it
                        // would otherwise fall into the pending group.
                        if (key.Key == targetBatch)
                        {
                            continue;
                        }
                        targetItem = new ListViewItem(key.Value, pendingGroup);
                        targetItem.ImageIndex = 0;
                    }
                }

                // The key is stored as the item Name; selection, rename and delete all parse it
                // back with int.Parse.
                targetItem.Name = key.Key.ToString();
                listView_Batchs.Items.Add(targetItem);
            }
        }

        /// <summary>
        /// 开启关闭批次增删区域
        /// </summary>
        /// <param name="isEnable"></param>
        public void IsEnableGroupBox_BatchAddDel(bool isEnable)
        {
            // Hides or shows the add, delete, import and export buttons together.
            this.groupBox_BatchAddDel.Visible = isEnable;
            this.ToolStripMenuItem_Rename.Visible = this.Visible;

            if (isEnable == false)
            {
                // Disabling empties the context menu's items, so the rename entry is gone from the
                // menu after this call.
                this.listView_Batchs.ContextMenuStrip.Items.Clear();
            }
        }

        /// <summary>
        /// 设置组件是否可见
        /// </summary>
        /// <param name="isVisible"></param>
        public void IsVisibleUC_BatchUserControl(bool isVisible)
        {
            this.Visible = isVisible;
        }

        /// <summary>
        /// 设置条目为已完成图标
        /// </summary>
        /// <param name="key"></param>
        public void SetCompleteItemsBackColor(string key)
        {
            // The key is an item Name, that is, a batch number as text; image 3 is the same icon
            // ItemsInitialize uses for adjusted batches.
            this.listView_Batchs.Items[key].ImageIndex=3;
        }

        /// <summary>
        /// 选择按钮
        /// </summary>
        /// <param name="isVisible"></param>
        public void IsSelectedVisible(bool isVisible)
        {
            this.groupBox_Selected.Visible = isVisible;
        }

        /// <summary>
        /// 添加批次并获取名称
        /// </summary>
        public void AddItems()
        {
            // The next batch number is one above itemCount; for example, with itemCount 5 the new
            // batch is numbered 6.
            AddItem(itemCount);
        }

        /// <summary>
        /// 添加批次内部方法
        /// </summary>
        /// <param name="itemCountValue"></param>
        private void AddItem(int itemCountValue)
        {
            itemCountValue++;
            AddItems(itemCountValue);
        }

        /// <summary>
        /// 添加批次
        /// </summary>
        public void AddItems(int itemCountValue)
        {
            // The default name is the localized prefix followed by the number, for example the
            // prefix plus "6" for batch 6.
            String itemValue = GetCustomMessage("BatchUserControlSamplebatches", "样本批次") + itemCountValue;
            // _isMulAdd is set only by the add button, so only that path opens the rename dialog;
            // calls from outside add the default name directly.
            if (_isMulAdd)
            {
                itemValue = GatRenameStr(itemValue);
                this.listView_Batchs.MultiSelect = false;
            }

            // GatRenameStr returns an empty string when the dialog is cancelled; nothing is added
            // and no counter changes.
            if (itemValue == string.Empty)//取消，不添加样本批次
            {
                return;
            }

            // Only names added here go into _nameList; names loaded by ItemsInitialize are not put
            // into it.
            _nameList.Add(itemValue);

            ListViewItem batchItem = new ListViewItem(itemValue);
            batchItem.Name = itemCountValue.ToString();
            batchItem.ImageIndex = 0;
            this.listView_Batchs.Items.Add(batchItem);

            if (_isMulAdd)
            {
                // With MultiSelect still false, selecting the new last item makes it the only
                // selection.
                this.listView_Batchs.Items[this.listView_Batchs.Items.Count - 1].Selected = true;
            }
            // itemCount follows the number just used, so repeated adds go 6, 7, 8 and so on.
            itemCount = itemCountValue;//更新批次号
            _batchCount++;

            if (_isMulAdd)
            {
                // Multi-selection is turned on after a button add, and the flag is cleared so the
                // next external add skips the dialog.
                this.listView_Batchs.MultiSelect = true;
                _isMulAdd = false;
            }

            if (BatchAddEvent != null)
            {
                // Subscribers get the new batch number, the same value as the new item's Name.
                BatchAddEvent(itemCount);
            }

         }
        #endregion

        #region Events

        /// <summary>
        /// 条目被勾选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_Batchs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection, such as clicking blank space, leaves the highlighting unchanged.
            if (listView_Batchs.SelectedIndices.Count > 0)
            {
                // Every item is first reset to unchecked with black text on white, so only the
                // current selection keeps the blue highlight.
                for (int i = 0; i < listView_Batchs.Items.Count; i++)
                {
                    listView_Batchs.Items[i].Checked = false;
                    listView_Batchs.Items[i].ForeColor = Color.Black;
                    listView_Batchs.Items[i].BackColor = Color.White;
                }

                foreach (ListViewItem item in listView_Batchs.SelectedItems)
                {
                    item.Checked = true;
                    item.BackColor = Color.DodgerBlue;
                    item.ForeColor = Color.White;
                    item.Focused = true;

                    if (BatchSelectedEvent != null)
                    {
                        // Raised once for each selected item, passing its batch number parsed from
                        // the Name.
                        BatchSelectedEvent(int.Parse(item.Name));
                    }
                }
            }
        }

        /// <summary>
        /// 解决鼠标右击，区域不变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_Batchs_MouseUp(object sender, MouseEventArgs e)
        {
            // A left click on empty space while nothing is selected re-selects the focused item,
            // so the list is not left without a selection.
            if (e.Button == MouseButtons.Left && !(listView_Batchs.SelectedItems.Count > 0) && listView_Batchs.FocusedItem != null)
            {
                ListViewItem FocusedItem = listView_Batchs.GetItemAt(e.X, e.Y);
                if (FocusedItem == null)
                {
                    listView_Batchs.FocusedItem.Selected = true;
                }
            }
        }

        /// <summary>
        /// 阻止用户改变CheckBox选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_Batchs_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Selected items may not go from checked to unchecked; items outside the selection are
            // always forced to unchecked.
            if (listView_Batchs.SelectedIndices.IndexOf(e.Index) != -1)
            {
                if (e.CurrentValue == CheckState.Checked)
                {
                    e.NewValue = CheckState.Checked;
                }
            }
            else
            {
                e.NewValue = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 离开改变背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_Batchs_Leave(object sender, EventArgs e)
        {
            foreach (ListViewItem FocusedItem in listView_Batchs.SelectedItems)
            {
                // The old back colour is kept in Tag, and the selection is painted blue so it
                // stays visible after focus leaves the list.
                FocusedItem.Tag = FocusedItem.BackColor;
                FocusedItem.BackColor = Color.DodgerBlue;
                FocusedItem.ForeColor = Color.White; 
            }
        }

        #region crystalButton

        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            // Marks this add as coming from the button, which makes AddItems ask for a name and
            // select the new item.
            _isMulAdd = true;
            AddItems();
        }

        private void crystalButton_Del_Click(object sender, EventArgs e)
        {
            // With two or fewer items nothing is deleted and a warning is shown; Parent.Parent is
            // used as the owner form and becomes null when it is not a Form.
            if (listView_Batchs.Items.Count <= 2)
            {
                ShowCustomMessageBox(this.Parent.Parent as Form, GetCustomMessage("BatchUserControlLeastTwo", "最少存在两批次才可进行调节!"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Message_Warning);
                return;
            }

            if (listView_Batchs.SelectedItems.Count > 0)
            {
                // Deletion starts from the last selected item and asks for confirmation for each
                // one; cancelling stops the loop, and items already removed stay removed.
                int itemCountValue = listView_Batchs.SelectedItems.Count - 1;
                while (itemCountValue >= 0)
                {
                    if (ShowCustomMessageBox(this.Parent.Parent as Form, GetCustomMessage("BatchUserControlDeleteBatch", "确定要删除当前选中批次:") + listView_Batchs.SelectedItems[itemCountValue].Text, "", MessageBoxButtons.OKCancel, Windows.Forms.MessageBoxIconType.Message_Question) != DialogResult.OK)
                    {
                        return;
                    }

                    // The counter goes down and the delete event gets the batch number before the
                    // item itself is removed from the list.
                    _batchCount--;

                    if (this.BatchDeleteEvent != null)
                    {
                        this.BatchDeleteEvent(int.Parse(listView_Batchs.SelectedItems[itemCountValue].Name));
                    }

                    if (this._nameList.Contains(listView_Batchs.SelectedItems[itemCountValue].Text))
                    {
                        this._nameList.Remove(listView_Batchs.SelectedItems[itemCountValue].Text);
                    }

                    listView_Batchs.Items.Remove(this.listView_Batchs.SelectedItems[itemCountValue]);

                    // Removing an item shrinks SelectedItems, so the index is read again from the
                    // new count.
                    itemCountValue = listView_Batchs.SelectedItems.Count - 1;

                    // Deleting stops once two items remain, even if more are still selected.
                    if (listView_Batchs.Items.Count <= 2)
                    {
                        break;
                    }
                }


                // Multi-selection is turned off while the last item is selected so it becomes the
                // only selection, then turned back on.
                listView_Batchs.MultiSelect = false;
                listView_Batchs.Items[listView_Batchs.Items.Count - 1].Selected = true;
                listView_Batchs.MultiSelect = true;
            }
        }

        /// <summary>
        /// 重选目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SelectedTarget_Click(object sender, EventArgs e)
        {
            if (this.ButtonSelectedEvent != null)
            {
                // true means re-select the target; the switch-batch button below sends false
                // through the same event.
                this.ButtonSelectedEvent.Invoke(true);
            }
        }

        /// <summary>
        /// 切换批次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SelectedBatch_Click(object sender, EventArgs e)
        {
            if (this.ButtonSelectedEvent != null)
            {
                this.ButtonSelectedEvent.Invoke(false);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // Only .xml files are offered; if the dialog is cancelled, no event is raised.
                openFileDialog.Filter = "Xml|*.xml";
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    if (this.ImportEvent != null)
                    {
                        this.ImportEvent.Invoke(openFileDialog.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Xml|*.xml";
                // The chosen path is passed on as is; writing the file is left to the ExportEvent
                // subscribers.
                if (DialogResult.OK == saveFileDialog.ShowDialog())
                {
                    if (this.ExportEvent != null)
                    {
                        this.ExportEvent.Invoke(saveFileDialog.FileName);
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// 跨线程显示消息框
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="title"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        protected delegate DialogResult ShowCustomMessageBoxDele(Form parent, string msg, string title, MessageBoxButtons buttons, Windows.Forms.MessageBoxIconType icon);

        protected DialogResult ShowCustomMessageBox(Form parent, string msg, string title, MessageBoxButtons buttons, Windows.Forms.MessageBoxIconType icon)
        {
            // On the UI thread the box is shown directly; from another thread the call is
            // marshalled through Invoke, where InvokeRequired is false and the first branch runs.
            if (!this.InvokeRequired)
            {
                return Windows.Forms.CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }
            else
            {
                ShowCustomMessageBoxDele del = new ShowCustomMessageBoxDele(ShowCustomMessageBox);
                return (DialogResult)this.Invoke(del, parent, msg, title, buttons, icon);
            }
        }

        #region -重命名批次-

        /// <summary>
        /// 重命名批次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Rename_Click(object sender, EventArgs e)
        {
            if (listView_Batchs.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listView_Batchs.SelectedItems.Count; i++)
                {
                    string itemValue = listView_Batchs.SelectedItems[i].Text;

                    // Each selected item opens its own dialog; a cancel returns at once, and items
                    // renamed earlier in the loop keep their new names.
                    string currName = GatRenameStr(itemValue);

                    if (String.IsNullOrEmpty(currName))
                    {
                        return;
                    }

                    listView_Batchs.SelectedItems[i].Text = currName;

                    #region -刷新_nameList集合-

                    // Only the first entry equal to the old name is replaced; if the old name is
                    // not in the list, the list stays as it is.
                    for (int j = 0; j < _nameList.Count; j++)
                    {
                        if (_nameList[j] == itemValue)
                        {
                            _nameList[j] = listView_Batchs.SelectedItems[i].Text;
                            break;
                        }
                    }

                    #endregion

                    // Subscribers get the batch number of the renamed item, not its new text.
                    OnBatchSelectedRenameCompleted(int.Parse(listView_Batchs.SelectedItems[i].Name));
                }
            }
        }

        /// <summary>
        /// 批量重命名
        /// </summary>
        /// <param name="currName"></param>
        /// <returns></returns>
        private string GatRenameStr(string currName)
        {
            // The dialog gets localized title, label, confirm and cancel texts, plus the current
            // name list and the proposed name.
            using (Frm_Rename frmRename = new Frm_Rename(GetCustomMessage("Rename", "重命名设置"), GetCustomMessage("LabelRename", "重命名为："), GetCustomMessage("BatchScreenAreaButtonSave", "确定"), GetCustomMessage("BatchScreenAreaButtonCancel", "取消")))
            {
                frmRename.NameList = _nameList;
                frmRename.CurrentName = currName;
                frmRename.StartPosition = FormStartPosition.CenterParent;
                if (frmRename.ShowDialog() != DialogResult.OK)
                {
                    // An empty string stands for cancel; AddItems and the rename handler both stop
                    // on it.
                    return string.Empty;
                }
                currName = frmRename.CurrentName;
            }

            return currName;
        }

        #endregion

        #region update language

        /// <summary>
        /// 外部接口
        /// </summary>
        /// <param name="languageFileName"></param>
        /// <param name="parentFormName"></param>
        public void UpdateLanguage(string languageFileName, string parentFormName)
        {
            // Existing tooltips are cleared before new ones are set for the current language.
            this.toolTipHelp.RemoveAll();

            // Control texts are updated from the language file first; the tooltips and the rename
            // menu text are set by hand after that.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(languageFileName, parentFormName, this);

            //ToolTip
            this.toolTipHelp.SetToolTip(this.crystalButton_Add, GetCustomMessage("BatchUserControlAdd", "新增"));
            this.toolTipHelp.SetToolTip(this.crystalButton_Del, GetCustomMessage("BatchUserControlDel", "删除"));
            this.toolTipHelp.SetToolTip(this.crystalButton_Export, GetCustomMessage("BatchUserControlExport", "导出"));
            this.toolTipHelp.SetToolTip(this.crystalButton_Import, GetCustomMessage("BatchUserControlImport", "导入"));
            this.ToolStripMenuItem_Rename.Text = GetCustomMessage("ToolStripMenuItem_Rename", "重命名");
        }

        /// <summary>
        /// 获取字符串
        /// </summary>
        /// <param name="messageKey"></param>
        /// <param name="messageDefault"></param>
        /// <returns></returns>
        private string GetCustomMessage(string messageKey, string messageDefault)
        {
            string message = string.Empty;
            // If the key is not found in HsLangTable, the supplied default text is returned
            // instead.
            if (!CustomTransform.GetLanguageString(messageKey, this.HsLangTable, out message))
            {
                message = messageDefault;
            }
            return message;
        }

        #endregion

        #endregion

    }
}
