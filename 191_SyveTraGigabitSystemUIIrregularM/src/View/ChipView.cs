/*
 * Drives a chip-type combo box for an LED module. It fills the box with chips named in a protocol
 * language file, selects the module's driver chip, filters the list as the user types, and lets a
 * chooser dialog pick a chip. The full list is kept in _chipListOnit, and filtered subsets replace
 * the Items of the caller's combo box. The calls are expected in this order: UpdateLanguage stores
 * the file names, InitChipData loads the items, and InitParameters selects the module's chip.
 * ChipSource is the item type, and CommonFunc builds the item list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using System.Collections;

namespace SyveTra.GigabitSystem.UI.IrregularModule.View
{
    public class ChipView
    {
        /// <summary>
        /// 父窗口
        /// </summary>
        private Form _parentForm = null;
        /// <summary>
        /// The caller's combo box. Its Items collection is replaced whenever the list is filtered
        /// or restored.
        /// </summary>
        private ComboBox _comboBoxChip = null;
        /// <summary>
        /// 语言文件名称
        /// </summary>
        string _lanFileNameStr = null;
        /// <summary>
        /// 协议语言文件名称
        /// </summary>
        string _proxyLangFileNameStr = null;

        // 判断是否清除了扫描时候的chip名称
        private bool _isClearChipName = false;

        /// <summary>
        /// 模组属性
        /// </summary>
        LEDModuleProperty _moduleProperty = null;

        // 芯片列表
        private List<ChipSource> _chipListOnit = new List<ChipSource>();
        // 搜索特定名称的芯片列表
        private List<ChipSource> _chipListNew = new List<ChipSource>();

        // 屏幕芯片
        private BindingSource _chipTypeBs = new BindingSource();

        /// <summary>
        /// Only stores references; nothing is loaded until InitChipData runs.
        /// </summary>
        public ChipView(Form parentForm, LEDModuleProperty moduleProperty, ComboBox comboBoxChip)
        {
            _parentForm = parentForm;
            _comboBoxChip = comboBoxChip;
            _moduleProperty = moduleProperty;
        }

        #region 语言更新
        /// <summary>
        /// Stores the file names that InitChipData and the chooser dialog use, then renames each
        /// entry in _chipTypeBs. ResetBindings(false) tells bound controls that item values changed
        /// while the list shape stayed the same.
        /// </summary>
        public void UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            _lanFileNameStr = lanFileName;
            _proxyLangFileNameStr = proxyLangFileName;

            for (int i = 0; i < _chipTypeBs.Count; i++)
            {
                ComboBoxDataSet set = (ComboBoxDataSet)_chipTypeBs[i];
                set.Name = this.ChipTypeToString((ChipType)set.Data);
            }
            _chipTypeBs.ResetBindings(false);
        }

        /// <summary>
        /// 获取芯片名称，从资源文件中获取
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        private string ChipTypeToString(ChipType chipType)
        {
            string str = string.Empty;
            // Looks up the enum name in _hsProtocalTable. When there is no entry, the enum name
            // itself is shown, e.g. "Chip_MBI5153".
            str = CustomTransform.GetLanguageString(chipType.ToString(), _hsProtocalTable, out str) ? str : chipType.ToString();
            return str;
        }
        #endregion


        #region 芯片

        protected Hashtable _hsProtocalTable = null;

        #region 事件回调
        /// <summary>
        /// 芯片名称改变无效时候返回共有基础芯片
        /// </summary>
        public void ComboBoxChip_TextChanged(object sender, EventArgs e)
        {
            // Only an emptied text triggers the restore below.
            if (_comboBoxChip.Text == "")
            {
                // 扫描可能会清除chip的选项列表, 恢复之
                int count = _comboBoxChip.Items.Count;
                // Runs only when the first item, read as a ChipSource, is Chip_CommonBase.
                if (count > 0 && (_comboBoxChip.Items[0] as ChipSource).ChipType == ChipType.Chip_CommonBase)
                {
                    _comboBoxChip.Items.AddRange(this._chipListOnit.ToArray());
                    // The flag is raised only around the programmatic close.
                    // ComboBoxChip_DropDownClosed returns at once while it is set, so that close
                    // does not reset the selection.
                    _isClearChipName = true;
                    _comboBoxChip.DroppedDown = false;
                    _isClearChipName = false;
                    // Puts the caret at the end of the text and reopens the list so the restored
                    // items are shown.
                    _comboBoxChip.SelectionStart = _comboBoxChip.Text.Length;
                    _comboBoxChip.DroppedDown = true;
                }
            }
        }
        #endregion

        #region 芯片
        /// <summary>
        /// 初始化芯片数据列表
        /// </summary>
        public void InitChipData()
        {
            // Reads from the protocol file name set by UpdateLanguage, so that call must come
            // first. If no chips are found, _chipListOnit is empty and the box gets no items.
            CommonFunc.GetChipsFromLanguageResource(_proxyLangFileNameStr, "ProtocolEnum_Interface", out _chipListOnit);
            // These names bind the display text and the value to ChipSource.ChipTypeStr and
            // ChipSource.ChipType.
            this._comboBoxChip.DisplayMember = "ChipTypeStr";
            this._comboBoxChip.ValueMember = "ChipType";
            this._comboBoxChip.Items.AddRange(this._chipListOnit.ToArray());

        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        public void InitParameters()
        {
            /// 这里是为了兼容两种芯片的PRO，0为常规型，1为速度优先型
            ChipType chipType = _moduleProperty.DriverChipType;
            // Example: a module stored as Chip_SM16237 with DriverTypePro 1 is shown as
            // Chip_SM16237DS. With PRO 0, or with any chip not listed here, the stored type is
            // shown unchanged.
            if ((_moduleProperty.DriverChipType == ChipType.Chip_SM16237) && (_moduleProperty.DriverTypePro == 1))            // PRO为1时，是SM16237DS芯片
            {
                chipType = ChipType.Chip_SM16237DS;
            }
            else if (_moduleProperty.DriverChipType == ChipType.Chip_MBI5153 && (_moduleProperty.DriverTypePro == 1))	    // MBI5153常规型PRO为0，速度优先型PRO为1
            {
                chipType = ChipType.Chip_FM6153;
            }
            else if (_moduleProperty.DriverChipType == ChipType.Chip_ICN2038A && (_moduleProperty.DriverTypePro == 1))	    // ICN2038A常规型PRO为0，速度优先型PRO为1
            {
                chipType = ChipType.Chip_FM6142;
            }
            else if (_moduleProperty.DriverChipType == ChipType.Chip_ICN2053 && (_moduleProperty.DriverTypePro == 1))	    // ICN2053常规型PRO为0，速度优先型PRO为1
            {
                chipType = ChipType.Chip_ICND2153;
            }
            else if (_moduleProperty.DriverChipType == ChipType.Chip_ICN2050 && (_moduleProperty.DriverTypePro == 1))	    // ICN2050常规型PRO为0，速度优先型PRO为1
            {
                chipType = ChipType.Chip_ICND2150;
            }
            else if (_moduleProperty.DriverChipType == ChipType.Chip_CNS7153 && (_moduleProperty.DriverTypePro == 1))	    // CNS7153常规型PRO为0，速度优先型PRO为1
            {
                chipType = ChipType.Chip_HX8055;
            }
            else if (_moduleProperty.DriverChipType == ChipType.Chip_SUM2035 && (_moduleProperty.DriverTypePro == 1))	    // SUM2035常规型PRO为0，速度优先型PRO为1
            {
                chipType = ChipType.Chip_SUM2036;
            }
            else if (_moduleProperty.DriverChipType == ChipType.Chip_GW6205 && (_moduleProperty.DriverTypePro == 2))	    // GW6205 PRO为2
            {
                // This variant is chosen by PRO value 2, not 1.
                chipType = ChipType.Chip_UCS512C;
            }
            // If the mapped type is not among the items, nothing is selected and the box keeps its
            // current state.
            this.SetCurruntChipType(chipType);
        }
        #endregion

        #region 事件处理
        public void ButtonChiptype_Click(object sender, EventArgs e)
        {
            ChipType chipType;

            // The current text is passed to the chooser dialog.
            string chipStr = _comboBoxChip.Text;

            using (var from = new From_ChooseLEDChipType(chipStr, _lanFileNameStr, this._proxyLangFileNameStr))
            {
                from.ShowInTaskbar = false;
                from.StartPosition = FormStartPosition.CenterParent;

                // Any result other than OK leaves the combo box untouched.
                if (from.ShowDialog(_parentForm) != DialogResult.OK) return;

                from.GetCurrutChipTypeStr(out chipType);
            }

            // The chosen type can be missing from a filtered item list. In that case the full list
            // is restored and Chip_CommonBase is selected instead of the chosen type.
            bool result = this.SetCurruntChipType(chipType);
            if (result == false)
            {
                this._comboBoxChip.Items.Clear();
                this._comboBoxChip.Items.AddRange(this._chipListOnit.ToArray());
                this.SetCurruntChipType(ChipType.Chip_CommonBase);
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// Scans the items in order and selects the first ChipSource with a matching type, writing
        /// its display name into the text. It returns false and changes nothing when no item
        /// matches. Every item must be a ChipSource for the as-cast to work.
        /// </summary>
        public bool SetCurruntChipType(ChipType type)
        {
            bool bRtvFlag = false;
            for (int i = 0; i < _comboBoxChip.Items.Count; i++)
            {
                object item = _comboBoxChip.Items[i];
                ChipSource src = item as ChipSource;

                if (src.ChipType == type)
                {
                    bRtvFlag = true;
                    _comboBoxChip.SelectedItem = src;
                    _comboBoxChip.Text = src.ChipTypeStr;

                    break;
                }
            }
            return bRtvFlag;
        }

        /// <summary>
        /// Maps the text back to a chip by exact match against the display names. Partly typed or
        /// unlisted text gives ChipType.Unknown.
        /// </summary>
        public ChipType GetCurrentChipType()
        {
            ChipType type = ChipType.Unknown;
            for (int i = 0; i < _comboBoxChip.Items.Count; i++)
            {
                object item = _comboBoxChip.Items[i];
                ChipSource sourceItem = item as ChipSource;
                if (sourceItem.ChipTypeStr == _comboBoxChip.Text)
                {
                    type = sourceItem.ChipType;
                    break;
                }
            }

            return type;
        }

        #region 下拉列表输入框
        /// <summary>
        /// Rebuilds the items from the full list, keeping each name that contains the typed text as
        /// a case-sensitive substring. For example, typing "2053" keeps every name containing
        /// "2053", and an empty text keeps them all.
        /// </summary>
        public void ComboBoxChip_TextUpdate(object sender, EventArgs e)
        {
            // 清除当前可以选择的选项列表
            this._comboBoxChip.Items.Clear();
            // 移除上次芯片的选项
            this._chipListNew.Clear();
            foreach (var item in this._chipListOnit)
            {
                if (item.ChipTypeStr.Contains(_comboBoxChip.Text))
                {
                    this._chipListNew.Add(item);
                }
            }
            _comboBoxChip.Items.AddRange(this._chipListNew.ToArray());
            // Moves the caret to the end so typing continues after the existing text, and opens
            // the list to show the matches.
            _comboBoxChip.SelectionStart = _comboBoxChip.Text.Length;
            _comboBoxChip.DroppedDown = true;
        }

        /// <summary>
        /// Settles the choice when the list closes. A selected item is applied again so the text
        /// shows its full name. With items but no selection, the first item is taken. With no items
        /// at all, for example when nothing matched the filter, the full list is restored and
        /// Chip_CommonBase is selected. Nothing happens while _isClearChipName is set.
        /// </summary>
        public void ComboBoxChip_DropDownClosed(object sender, EventArgs e)
        {
            if (_isClearChipName)
            {
                return;
            }
            else if (_comboBoxChip.Items != null && _comboBoxChip.Items.Count > 0 && _comboBoxChip.SelectedItem != null)
            {
                this.SetCurruntChipType((_comboBoxChip.SelectedItem as ChipSource).ChipType);
            }
            // 清除查询芯片名称后，进行恢复到上次其通搜索芯片类型
            else if (_comboBoxChip.Items != null && _comboBoxChip.Items.Count > 0 && _comboBoxChip.SelectedItem != null && this.SetCurruntChipType((_comboBoxChip.SelectedItem as ChipSource).ChipType))
            {
            }
            else
            {
                // 清除当前可以选择的选项列表
                if (_comboBoxChip.Items.Count > 0 && _comboBoxChip.SelectedItem == null)
                {
                    // 有边框，会导致文本框为空，但是并没有选中任一项
                    _comboBoxChip.SelectedItem = _comboBoxChip.Items[0];
                    // When the first item is applied successfully the method stops. The reset
                    // below runs only if that fails or there are no items.
                    if (SetCurruntChipType((_comboBoxChip.SelectedItem as ChipSource).ChipType))
                    {
                        return;
                    }
                }
                _comboBoxChip.Items.Clear();
                _comboBoxChip.Items.AddRange(this._chipListOnit.ToArray());
                this.SetCurruntChipType(ChipType.Chip_CommonBase);
            }
        }

        /// <summary>
        /// While the list is closed, Up and Down are marked handled so the arrow keys do not step
        /// through chips. With the list open they navigate as usual.
        /// </summary>
        public void ComboBoxChip_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (_comboBoxChip.DroppedDown == true)
            {
                return;
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
        }
        #endregion

    }


    /// <summary>
    /// One combo box entry: the chip enum value and its localized display name. DisplayMember and
    /// ValueMember refer to these property names.
    /// </summary>
    public class ChipSource
    {
        public ChipType ChipType { get; set; }

        public string ChipTypeStr { get; set; }
    }

    public class CommonFunc
    {
        #region 从语言文件中获取芯片
        /// <summary>
        /// 从多语言资源文件中获取芯片数据
        /// </summary>
        /// <param name="langResFile"></param>
        /// <param name="frmName"></param>
        /// <param name="chips"></param>
        /// <returns></returns>
        public static bool GetChipsFromLanguageResource(string langResFile, string frmName, out List<ChipSource> chips)
        {
            // chips is assigned before anything else, so the out list exists even when no chip is
            // found.
            chips = new List<ChipSource>();
            Hashtable _hsProtocalTable = null;
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langResFile, frmName, out _hsProtocalTable);

            // 获取数据
            List<ChipType> chipTypeList = ChipTypeHelper.GetValues();
            List<ChipType> chipTypeList2 = ChipTypeHelper.GetValues2Byte();
            // The second helper list is appended after the first, so the output keeps that order.
            chipTypeList.AddRange(chipTypeList2);
            foreach (var item in chipTypeList)
            {
                string strTemp;
                // A chip is kept only if the language table has an entry for its enum name, and
                // Unknown is skipped even when it has an entry.
                if (CustomTransform.GetLanguageString(item.ToString(), _hsProtocalTable, out strTemp) && item != ChipType.Unknown)
                {
                    chips.Add(new ChipSource
                    {
                        ChipType = item,
                        ChipTypeStr = strTemp
                    });
                }
            }

            // Returns true when at least one chip was named.
            return chips.Count > 0;
        }
        #endregion
    }
}
