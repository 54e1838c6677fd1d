/*
 * Drives the decode-chip combo box for an LED module. It loads localized decode chips from the
 * protocol language file, selects the module's DecType, filters the list while typing, and opens a
 * chooser dialog. The full list lives in _decodeChipListOnit, and filtered subsets replace the
 * combo box items. When ComboBoxCode_SelectedIndexChanged runs, it writes the selection back to
 * the module's DecType. UpdateLanguage must run before InitParameters, because loading reads the
 * protocol file name it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI.Chip;
using System.Collections;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI.IrregularModule.View
{
    public class DecodeView
    {
        /// <summary>
        /// 父窗口
        /// </summary>
        private Form _parentForm = null;
        /// <summary>
        /// The caller's combo box. Both filtering and restoring replace its Items.
        /// </summary>
        private ComboBoxWithTooltip _comboBoxCode = null;
        /// <summary>
        /// 模组属性
        /// </summary>
        LEDModuleProperty _moduleProperty = null;
        /// <summary>
        /// 解码芯片列表
        /// </summary>
        protected List<DecodeChipSource> _decodeChipListOnit { get; set; } = new List<DecodeChipSource>();

        /// <summary>
        /// 搜索特定名称的解码芯片列表
        /// </summary>
        protected List<DecodeChipSource> _decodeChipListNew { get; set; } = new List<DecodeChipSource>();

        /// <summary>
        /// 语言文件名称
        /// </summary>
        string _lanFileNameStr = null;
        /// <summary>
        /// 协议语言文件名称
        /// </summary>
        string _proxyLangFileNameStr = null;
        // 判断是否清除了扫描时候的chip名称
        protected bool _isClearChipName { get; set; } = false;

        /// <summary>
        /// Only stores references; nothing is loaded here.
        /// </summary>
        public DecodeView(Form parentForm, LEDModuleProperty moduleProperty, ComboBoxWithTooltip comboBoxCode)
        {
            _parentForm = parentForm;
            _comboBoxCode = comboBoxCode;
            _moduleProperty = moduleProperty;
        }

        #region 语言更新
        /// <summary>
        /// Only stores the file names. Items already in the box keep their names until
        /// InitDecodeChipData reloads them.
        /// </summary>
        public void UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            _lanFileNameStr = lanFileName;
            _proxyLangFileNameStr = proxyLangFileName;
        }

        protected Hashtable _hsProtocalTable = null;
        #endregion

        /// <summary>
        /// Loading must come before selecting, since SetCurrentDecodeType finds only types already
        /// among the items. A DecType that is not in the list leaves no item selected.
        /// </summary>
        public void InitParameters()
        {
            InitDecodeChipData(_comboBoxCode);
            this.SetCurrentDecodeType(_comboBoxCode, _moduleProperty.DecType);
        }

        #region 解码芯片索引与列表框索引不匹配
        /// <summary>
        /// 获取归类后的索引
        /// </summary>
        /// <param name="decodeTyoe"></param>
        /// <returns></returns>
        private int getDecodeType(DecodeType decodeTyoe)
        {
            // Maps each listed decode type to a fixed position from 0 to 11; for example, Chip5138
            // gives 7. Any other type falls back to 0, the same position as Chip5026.
            int iRtvValue;
            switch (decodeTyoe)
            {
                case DecodeType.Chip5026:
                    iRtvValue = 0;
                    break;
                case DecodeType.Chip5028:
                    iRtvValue = 1;
                    break;
                case DecodeType.Chip5038AS:
                    iRtvValue = 2;
                    break;
                case DecodeType.ChipMBI5153:
                    iRtvValue = 3;
                    break;
                case DecodeType.Chip451X:
                    iRtvValue = 4;
                    break;
                case DecodeType.Chip431X:
                    iRtvValue = 5;
                    break;
                case DecodeType.ChipPT7608:
                    iRtvValue = 6;
                    break;
                case DecodeType.Chip5138:
                    iRtvValue = 7;
                    break;
                case DecodeType.ChipALL:
                    iRtvValue = 8;
                    break;
                case DecodeType.Chip5328:
                    iRtvValue = 9;
                    break;
                case DecodeType.Chip5058:
                    iRtvValue = 10;
                    break;
                case DecodeType.Chip5046:
                    iRtvValue = 11;
                    break;                
                default:
                    iRtvValue = 0;
                    break;
            }

            return iRtvValue;
        }

        /// <summary>
        /// 获取Decode类型
        /// </summary>
        /// <returns>解码芯片类型</returns>
        public DecodeType GetDecodeType()
        {
            // With no selection (index -1), Chip5026 is returned as the default.
            if (this._comboBoxCode.SelectedIndex != -1)
            {
                return (_comboBoxCode.SelectedItem as DecodeChipSource).DecodeChipType;
            }
            else
                return DecodeType.Chip5026;
        }

        /// <summary>
        /// 通过解码芯片索引设置解码芯片列表索引
        /// </summary>
        /// <param name="type"></param>
        private void setDecodeControl(DecodeType type)
        {
            _comboBoxCode.SelectedValue = type;
        }
        #endregion

        /// <summary>
        /// 初始化解码芯片数据列表
        /// </summary>
        public void InitDecodeChipData(ComboBoxWithTooltip comboBox)
        {
            List<DecodeChipSource> decodeChipListOnit;
            // Uses the protocol file name stored by UpdateLanguage. The loaded list replaces
            // _decodeChipListOnit even when the combo box argument is null.
            SyveTra.GigabitSystem.UI.NewChip.CommonFunc.GetDecodeChipsFromLanguageResource(this._proxyLangFileNameStr, "ProtocolEnum_Interface", out decodeChipListOnit);
            this._decodeChipListOnit = decodeChipListOnit;

            if (comboBox != null && comboBox.Items != null)
            {
                // Clears the items before adding, so repeated calls do not duplicate entries.
                comboBox.Items.Clear();
                comboBox.DisplayMember = "DecodeChipTypeStr";
                comboBox.ValueMember = "DecodeChipType";
                comboBox.Items.AddRange(this._decodeChipListOnit.ToArray());
            }

        }

        /// <summary>
        /// 设置当前解码芯片
        /// </summary>
        /// <param name="combox">选项框</param>
        /// <param name="type">解码芯片</param>
        /// <returns>搜索结果，找到解码芯片返回true</returns>
        public bool SetCurrentDecodeType(ComboBox combox, DecodeType type)
        {
            // Scans in order for the first item of the given type. On a match it selects the item
            // and writes its display name into the text; otherwise it returns false and leaves the
            // box unchanged.
            bool bRtvFlag = false;
            for (int i = 0; i < combox.Items.Count; i++)
            {
                var item = combox.Items[i];
                DecodeChipSource sourceItem = item as DecodeChipSource;
                if (sourceItem.DecodeChipType == type)
                {
                    bRtvFlag = true;
                    combox.SelectedItem = sourceItem;
                    combox.Text = sourceItem.DecodeChipTypeStr;
                    break;
                }
            }
            return bRtvFlag;
        }
        /// <summary>
        /// Same search, applied to the view's own combo box.
        /// </summary>
        public bool SetCurrentDecodeType(DecodeType type)
        {
            bool bRtvFlag = false;
            for (int i = 0; i < _comboBoxCode.Items.Count; i++)
            {
                object item = _comboBoxCode.Items[i];
                DecodeChipSource sourceItem = item as DecodeChipSource;
                if (sourceItem.DecodeChipType == type)
                {
                    bRtvFlag = true;
                    _comboBoxCode.SelectedItem = sourceItem;
                    _comboBoxCode.Text = sourceItem.DecodeChipTypeStr;
                    break;
                }
            }
            return bRtvFlag;
        }


        public void ComboBoxCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            DecodeType currenttype = this.GetDecodeType();
            // If nothing is selected when this runs, for example right after the items are
            // cleared, DecType becomes Chip5026 through the fallback in GetDecodeType.
            this._moduleProperty.DecType = currenttype;
        }

        public void ButtonDecodeType_Click(object sender, EventArgs e)
        {
            string decodeChipStr = this._comboBoxCode.Text;
            // Chip5026 is only a starting value; the dialog's output replaces it.
            DecodeType type = DecodeType.Chip5026;

            using (var from = new Form_ChooseDecodeType(decodeChipStr, this._lanFileNameStr, this._proxyLangFileNameStr))
            {
                from.ShowInTaskbar = false;
                from.StartPosition = FormStartPosition.CenterParent;

                // Any result other than OK leaves the selection alone.
                if (from.ShowDialog(_parentForm) != DialogResult.OK) return;

                from.GetCurrutDecodeTypeStr(out type);
            }

            // If the chosen type is missing from a filtered list, the full list is restored and
            // the same type is looked up again.
            bool bResult = SetCurrentDecodeType(_comboBoxCode, type);
            if (bResult == false)
            {
                this._comboBoxCode.Items.Clear();
                this._comboBoxCode.Items.AddRange(this._decodeChipListOnit.ToArray());
                this.SetCurrentDecodeType(_comboBoxCode, type);
            }
        }

        #region 下拉列表框更新输入
        public void ComboBoxCode_TextUpdate(object sender, EventArgs e)
        {
            // 移除上次解码芯片的选项
            this._decodeChipListNew.Clear();

            // Keeps each full-list name that contains the typed text as a case-sensitive
            // substring. For example, "50" keeps every name containing "50", and an empty text
            // keeps all.
            foreach (var item in this._decodeChipListOnit)
            {
                if (item.DecodeChipTypeStr.Contains(_comboBoxCode.Text))
                {
                    this._decodeChipListNew.Add(item);
                }
            }
            // 清除当前可以选择的选项列表
            _comboBoxCode.Items.Clear();
            _comboBoxCode.Items.AddRange(this._decodeChipListNew.ToArray());
            // Moves the caret to the end so typing continues after the existing text, and opens
            // the list to show the matches.
            _comboBoxCode.SelectionStart = _comboBoxCode.Text.Length;
            _comboBoxCode.DroppedDown = true;
        }

        /// <summary>
        /// While the list is closed, Up and Down are marked handled so the arrow keys do not change
        /// the decode chip.
        /// </summary>
        public void ComboBoxCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (_comboBoxCode.DroppedDown == true)
            {
                return;
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Settles the choice when the list closes. A selected item is applied again; with items
        /// but no selection, the first item is taken; otherwise the full list is restored and its
        /// first item is selected. Nothing happens while _isClearChipName is set.
        /// </summary>
        public void ComboBoxCode_DropDownClosed(object sender, EventArgs e)
        {
            if (_isClearChipName)
            {
                return;
            }
            else if (_comboBoxCode.Items != null && _comboBoxCode.Items.Count > 0 && _comboBoxCode.SelectedItem != null)
            {
                this.SetCurrentDecodeType(_comboBoxCode, (_comboBoxCode.SelectedItem as DecodeChipSource).DecodeChipType);
            }
            // 清除查询芯片名称后，进行恢复到上次其通搜索芯片类型
            else if (_comboBoxCode.Items != null && _comboBoxCode.Items.Count > 0 && _comboBoxCode.SelectedItem != null && this.SetCurrentDecodeType(_comboBoxCode, (_comboBoxCode.SelectedItem as DecodeChipSource).DecodeChipType))
            {
            }
            else
            {
                // 清除当前可以选择的选项列表
                if (_comboBoxCode.Items.Count > 0 && _comboBoxCode.SelectedItem == null)
                {
                    // 有边框，会导致文本框为空，但是并没有选中任一项
                    _comboBoxCode.SelectedItem = _comboBoxCode.Items[0];
                    this.SetCurrentDecodeType(_comboBoxCode, (_comboBoxCode.SelectedItem as DecodeChipSource).DecodeChipType);
                }
                else
                {
                    _comboBoxCode.Items.Clear();
                    _comboBoxCode.Items.AddRange(this._decodeChipListOnit.ToArray());
                    // After a restore, the first item of the full list is chosen rather than a
                    // fixed decode type.
                    _comboBoxCode.SelectedItem = _comboBoxCode.Items[0];
                    this.SetCurrentDecodeType(_comboBoxCode, (_comboBoxCode.SelectedItem as DecodeChipSource).DecodeChipType);
                }
            }
        }

        public void ComboBoxCode_TextChanged(object sender, EventArgs e)
        {
            // An emptied text triggers the restore only when the first item's type equals
            // default(DecodeType), the enum's zero value.
            if (_comboBoxCode.Text == "")
            {
                // 扫描可能会清除chip的选项列表, 恢复之
                int count = _comboBoxCode.Items.Count;
                if (count > 0 && (_comboBoxCode.Items[0] as DecodeChipSource).DecodeChipType == default(DecodeType))
                {
                    _comboBoxCode.Items.Clear();
                    _comboBoxCode.Items.AddRange(this._decodeChipListOnit.ToArray());
                    // The flag is raised only around the programmatic close so
                    // ComboBoxCode_DropDownClosed returns early instead of choosing an item.
                    _isClearChipName = true;
                    _comboBoxCode.DroppedDown = false;
                    _isClearChipName = false;
                    _comboBoxCode.SelectionStart = _comboBoxCode.Text.Length;
                    _comboBoxCode.DroppedDown = true;
                }
            }
        }
        #endregion
    }

}
