/*
 * Builds a dialog that lists LED driver chip names in an eight-column grid and lets the user pick
 * one, closing with OK or Cancel. The constructor reads two language tables, then GetChipType
 * gathers names from four sources into one name list and an id-to-name dictionary, prunes both by
 * one-byte chip availability and a configuration file, sorts the names, buckets them by name
 * substring and fills the grid column by column. The Click and SelectionChanged handlers share
 * rowIndex and columnIndex so the selection always returns to a filled cell. After the dialog
 * closes, the caller reads the choice through GetCurrutChipType or GetCurrutChipTypeStr.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Linq;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.Chip;
using System.Collections;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipToolChainML;
using SyveTra.GigabitSystem.ChipGroupManager;
using System.IO;

namespace SyveTra.GigabitSystem.UI
{
    public class From_ChooseLEDChipType : Form
    {
        /// <summary>
        /// InitializeComponent must run first because the language update and GetChipType write
        /// into the grid and columns it creates, and both tables must be read before GetChipType,
        /// which looks up chip names in _chipInfoHashTable; chiptype is only used to preselect the
        /// matching cell.
        /// </summary>
        public From_ChooseLEDChipType(string chiptype, string _lanFileNameStr, string _proxyLangFileNameStr)
        {
            InitializeComponent();
            MultiLanguageUtils.UpdateLanguage(_lanFileNameStr, this);
            MultiLanguageUtils.ReadLanguageResource(_lanFileNameStr, "ChooseLEDChipType_String", out _remindeInfoHashTable);
            MultiLanguageUtils.ReadLanguageResource(_proxyLangFileNameStr, "ProtocolEnum_Interface", out _chipInfoHashTable);
            GetChipType(chiptype);
        }

        #region 变量定义

        /// <summary>
        /// Holds the dialog's own strings, such as the column headers, while _chipInfoHashTable
        /// holds the display names keyed by chip enum name.
        /// </summary>
        private Hashtable _remindeInfoHashTable = null;
        private Hashtable _chipInfoHashTable = null;

        /// <summary>
        /// Row and column of the last filled cell that was selected; they stay 0 unless GetChipType
        /// finds a match for the passed chip type or the user selects a cell.
        /// </summary>
        private int columnIndex;
        private int rowIndex;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView_ChipType;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_Ensure;
        private DataGridViewTextBoxColumn Column_Other;
        private DataGridViewTextBoxColumn Column_MBI;
        private DataGridViewTextBoxColumn Column_SM;
        private DataGridViewTextBoxColumn Column_SUM;
        private DataGridViewTextBoxColumn Column_MY;
        private DataGridViewTextBoxColumn Column_ICN;
        private DataGridViewTextBoxColumn Column_LS;
        private DataGridViewTextBoxColumn Column_FM;

        #endregion

        #region 公共方法

        // 获得芯片类型

        private List<string> chipTypeStrList = new List<string>();
        /// <summary>
        /// Kept in step with chipTypeStrList: every add and remove touches both, so the list holds
        /// exactly the dictionary's values and names can be mapped back to chip ids.
        /// </summary>
        private Dictionary<ChipType, string> chipTypeStrDic = new Dictionary<ChipType, string>();
        /// <summary>
        /// Each source below only adds ids not yet in the dictionary, so earlier sources win when
        /// an id has several names.
        /// </summary>
        private void GetChipType(string chiptype)
        {
            List<string> listStrMBI = new List<string>();
            List<string> listStrMY = new List<string>();
            List<string> listStrSUM = new List<string>();
            List<string> listStrSM = new List<string>();
            List<string> listStrICN = new List<string>();
            List<string> listStrLS = new List<string>();
            List<string> listStrFM = new List<string>();
            List<string> listStrOther = new List<string>();
            string chipName = "";
            // 全值枚举芯片构建芯片类,先添加枚举类型芯片
            foreach (ChipType type in SyveTra.GigabitSystem.Common.ChipTypeHelper.GetValues())
            {
                // The language table is tried first and MLCore only as a fallback; if both lookups
                // fail the chip is not added at all, and Unknown is never added.
                if (!CustomTransform.GetLanguageString(type.ToString(), _chipInfoHashTable, out chipName)
                    && !MLCore.GetChipName((int)type, out chipName))
                {
                    chipName = "缺少语言资源！";
                }
                else if (type != Common.ChipType.Unknown)
                {
                    chipTypeStrList.Add(chipName);
                    chipTypeStrDic.Add(type, chipName);

                }
            }
            // 自定义芯片
            foreach (ChipGroupMember v in ChipGroupManagerCore.GetChipMembers())
            {
                // Custom group members are shown by the part after the last underscore, e.g. a
                // name "X_Y_ABC12" is listed as "ABC12".
                if (!chipTypeStrDic.ContainsKey(v.ChipId))
                {
                    chipTypeStrDic.Add(v.ChipId, v.ChipName.Split('_').Last());
                    chipTypeStrList.Add(v.ChipName.Split('_').Last());
                }
            }

            // 利用新的加载方式添加芯片类型信息
            List<ChipType> removeChips = new List<ChipType>();
            // Chips added here, and any chip at or below Unknown from the next loop, go into
            // removeChips, which RemoveChipWithoutDll treats as the chips to keep.
            string ChipNameStr = null;
            foreach (int domainType in MLCore.GetVaildChipTypes())
            {
                if (!chipTypeStrDic.ContainsKey((ChipType)domainType) &&
                    MLCore.GetChipName(domainType, out ChipNameStr))
                {
                    chipTypeStrDic.Add((ChipType)domainType, ChipNameStr);
                    chipTypeStrList.Add(ChipNameStr);
                    removeChips.Add((ChipType)domainType);
                }
            }

            // 利用CS加载方式的剩余芯片
            foreach (ChipInfoBase chip in ChipDataMaker.GetChipInfoBaseList())
            {
                if (chip.ChipType > ChipType.Unknown)
                {
                    if (!chipTypeStrDic.ContainsKey(chip.ChipType))
                    {
                        chipTypeStrList.Add(chip.ChipName);
                        chipTypeStrDic.Add(chip.ChipType, chip.ChipName);
                    }
                }
                else
                {
                    removeChips.Add(chip.ChipType);
                }
            }

            // 处理无Dll漏包问题
            var chipDomainChips = MLCore.GetVaildChipTypes();
            // Runs before the config filter and the sort, so pruned names never reach the grid.
            RemoveChipWithoutDll(removeChips, chipDomainChips);

            // 根据配置文件决定芯片列表
            ChangeChipListWithConfig(chipDomainChips);

            // 执行排序
            chipTypeStrList.Sort((first, second) =>
            {
                // 返回0 表示相等
                if (first.CompareTo(second) == 0)
                {
                    return 0;
                }
                // 返回1表示前项比后项数值大
                else if (first.CompareTo(second) > 0)
                {
                    return 1;
                }
                // 返回-1表示前项比后项数值小
                else
                {
                    return -1;
                }
            });

            // 添加芯片类型并归类
            foreach (string chipTypeStr in chipTypeStrList)
            {
                // The first matching substring wins, so the order of these tests decides the
                // column: "MBI5153" goes to MBI even if it also contained "SM", and a name
                // containing "TLS" but none of the earlier markers falls through to Other.
                if (chipTypeStr.Contains("MBI"))
                {
                    listStrMBI.Add(chipTypeStr);
                }
                else if (chipTypeStr.Contains("MY"))
                {
                    listStrMY.Add(chipTypeStr);
                }
                else if (chipTypeStr.Contains("SM"))
                {
                    listStrSM.Add(chipTypeStr);
                }

                else if (chipTypeStr.Contains("SUM"))
                {
                    listStrSUM.Add(chipTypeStr);
                }
                else if (chipTypeStr.Contains("ICN"))
                {
                    listStrICN.Add(chipTypeStr);
                }
                else if (chipTypeStr.Contains("LS") && !chipTypeStr.Contains("TLS"))
                {
                    listStrLS.Add(chipTypeStr);
                }
                else if (chipTypeStr.Contains("FM"))
                {
                    listStrFM.Add(chipTypeStr);
                }
                else
                {
                    listStrOther.Add(chipTypeStr);
                }
            }

            // Runs after the sort, so the common chip moves to the top of the Other column and the
            // name it displaces moves to its old spot.
            SetCommonChipInFirst(ref listStrOther);

            // The number of rows follows the longest column; each column fills its cells
            // from the top as long as it has entries for that row.
            int rowCount = new[] { listStrOther.Count, listStrMBI.Count, listStrSM.Count, listStrSUM.Count,
                listStrMY.Count, listStrICN.Count, listStrLS.Count, listStrFM.Count }.Max();
            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                // Rows.Add returns the new row's index, which is then used to fill the cells; cell
                // indexes 0 to 7 follow the column order set in InitializeComponent.
                int index = dataGridView_ChipType.Rows.Add(row);
                if (listStrOther.Count > i)
                {
                    dataGridView_ChipType.Rows[index].Cells[0].Value = listStrOther[i].ToString();
                }
                if (listStrMBI.Count > i)
                {
                    dataGridView_ChipType.Rows[index].Cells[1].Value = listStrMBI[i].ToString();
                }
                if (listStrSM.Count > i)
                {
                    dataGridView_ChipType.Rows[index].Cells[2].Value = listStrSM[i].ToString();
                }
                if (listStrSUM.Count > i)
                {
                    dataGridView_ChipType.Rows[index].Cells[3].Value = listStrSUM[i].ToString();
                }
                if (listStrMY.Count > i)
                {
                    dataGridView_ChipType.Rows[index].Cells[4].Value = listStrMY[i].ToString();
                }

                if (listStrICN.Count > i)
                {
                    dataGridView_ChipType.Rows[index].Cells[5].Value = listStrICN[i].ToString();
                }
                if (listStrLS.Count > i)
                {
                    dataGridView_ChipType.Rows[index].Cells[6].Value = listStrLS[i].ToString();
                }

                if (listStrFM.Count > i)
                {
                    dataGridView_ChipType.Rows[index].Cells[7].Value = listStrFM[i].ToString();

                }
            }


            // Any cell whose text is a substring of chiptype gets selected, scanning row by row;
            // the last match found is the one stored in rowIndex and columnIndex.
            for (int i = 0; i < dataGridView_ChipType.RowCount; i++)
            {
                for (int j = 0; j < dataGridView_ChipType.ColumnCount; j++)
                {
                    if (dataGridView_ChipType.Rows[i].Cells[j].Value != null && chiptype.Contains(dataGridView_ChipType.Rows[i].Cells[j].Value.ToString()))
                    {
                        dataGridView_ChipType.Rows[i].Cells[j].Selected = true;
                        rowIndex = i;
                        columnIndex = j;
                    }
                }
            }
        }

        /// <summary>
        /// Reads lines of the form name=hexId, skipping lines that start with "//"; e.g. "ABC=1A"
        /// maps id 26 to "ABC", and a later line with the same id overwrites an earlier one.
        /// </summary>
        public Dictionary<int, string> GetChipsUsed()
        {
            Dictionary<int, string> chipsUsed = new Dictionary<int, string>();
            string fileName = Application.StartupPath + "\\" + Common.ConstValue.CHIPUSED_FILENAME;
            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);
                try
                {
                    foreach (var line in lines)
                    {
                        if (line.StartsWith("//"))
                        {
                            continue;
                        }
                        string[] items = line.Split('=');
                        int chipId = Convert.ToInt32(items[1], 16);
                        chipsUsed[chipId] = items[0];
                    }
                }
                catch (Exception)
                {

                    // A line without "=", such as an empty line, or with a value that is not hex,
                    // throws, and the whole map is dropped in favour of null; a missing file also
                    // gives null.
                    return null;
                }
                return chipsUsed;
            }
            return null;
        }
        /// <summary>
        /// A one-byte chip is removed only when it is in neither the keep list nor the MLCore valid
        /// types; removal from the list goes by display name and takes out its first occurrence.
        /// </summary>
        public void RemoveChipWithoutDll(List<ChipType> dllList, IEnumerable<int> chipDomainChips)
        {
            List<ChipType> removeChips = new List<ChipType>();
            List<ChipType> ones = ChipDataMaker.GetOneByteChips();
            foreach (var chip in ones)
            {
                if (!dllList.Contains(chip) && !chipDomainChips.Contains((int)chip))
                {
                    removeChips.Add(chip);
                }
            }

            foreach (var chip in removeChips)
            {
                if (chipTypeStrDic.ContainsKey(chip))
                {
                    chipTypeStrList.Remove(chipTypeStrDic[chip]);
                    chipTypeStrDic.Remove(chip);
                }
            }
        }
        /// <summary>
        /// A null or empty configuration leaves the list untouched; otherwise any chip whose id is
        /// in neither the configuration nor the MLCore valid types is removed.
        /// </summary>
        public void ChangeChipListWithConfig(IEnumerable<int> chipDomainChips)
        {
            string fileName = Application.StartupPath + "\\" + Common.ConstValue.CHIPUSED_FILENAME;
            var chipsUsed = ChipConfigHelper.GetChipsUsed(fileName);

            if (chipsUsed != null && chipsUsed.Count > 0)
            {
                // Ids are collected first because removing from the dictionary while enumerating
                // it would throw.
                var remove = new List<ChipType>();
                foreach (var i in chipTypeStrDic)
                {
                    if (!chipsUsed.ContainsKey((int)i.Key) && !chipDomainChips.Contains((int)i.Key))
                    {
                        remove.Add(i.Key);
                    }
                }

                // Names are removed before the dictionary entries because the name is looked up
                // through the dictionary.
                remove.ForEach(l => chipTypeStrList.Remove(chipTypeStrDic[l]));
                remove.ForEach(l => chipTypeStrDic.Remove(l));
            }
        }
        /// <summary>
        /// 把公有的的芯片放在第一位。
        /// </summary>
        /// <param name="otherChip"></param>
        private void SetCommonChipInFirst(ref List<string> otherChip)
        {
            string chipCommonText;
            if (!CustomTransform.GetLanguageString(ChipType.Chip_CommonBase.ToString(), _chipInfoHashTable, out chipCommonText))
            {
                chipCommonText = "缺少语言资源！";
            }
            if (otherChip != null && otherChip.Count > 0)
            {
                for (int i = 0; i < otherChip.Count; i++)
                {
                    if (otherChip[i] == chipCommonText)
                    {
                        if (i > 0)
                        {
                            string tmpStr = otherChip[0];
                            otherChip[0] = chipCommonText;
                            otherChip[i] = tmpStr;
                        }
                    }
                }
            }
        }

        // 给外提供选择到的芯片类型
        public ChipType GetCurrutChipType()
        {
            // The cell text is parsed back into a chip type; an empty current cell yields
            // Chip_CommonBase.
            if (this.dataGridView_ChipType.CurrentCell.Value != null)
            {
                ChipType ct = Common.ChipTypeHelper.Parse(this.dataGridView_ChipType.CurrentCell.Value.ToString());
                return ct;
            }
            else
            {
                return ChipType.Chip_CommonBase;
            }
        }

        //芯片类型
        public string GetCurrutChipTypeStr(out ChipType _chipType)
        {
            // Maps the selected name back to its id by scanning the dictionary values, taking the
            // first pair whose name matches.
            if (dataGridView_ChipType.SelectedCells != null && dataGridView_ChipType.SelectedCells[0].Value != null)
            {
                foreach (KeyValuePair<ChipType, string> dir in chipTypeStrDic)
                {
                    if (dir.Value == dataGridView_ChipType.SelectedCells[0].Value.ToString())
                    {
                        _chipType = dir.Key;
                        return dataGridView_ChipType.SelectedCells[0].Value.ToString();
                    }
                }
                // A name with no dictionary entry yields Unknown, and the text of the top-left
                // cell is returned instead of the selected one.
                _chipType = ChipType.Unknown;
                return dataGridView_ChipType.Rows[0].Cells[0].Value.ToString();
            }
            else
            {
                // With no filled selection the result is Chip_CommonBase plus the top-left cell's
                // text, which SetCommonChipInFirst normally sets to the common chip.
                _chipType = ChipType.Chip_CommonBase;
                return dataGridView_ChipType.Rows[0].Cells[0].Value.ToString();
            }
        }
        #endregion

        #region 事件


        // 点击窗口加载必走事件
        private void ChooseLEDChipType_Load(object sender, EventArgs e)
        {
            // Runs after the constructor's UpdateLanguage, so these header texts replace whatever
            // that call set.
            UpdateLanguage();
        }


        // 更新语言时使用的事件
        private void UpdateLanguage()
        {
            // Each header takes its text from the dialog's language table and keeps a built-in
            // text when the key is missing.
            string languageString = "";
            //其他系列
            if (!CustomTransform.GetLanguageString("ColumnOther", _remindeInfoHashTable, out languageString))
            {
                languageString = "其他系列！";
            }
            this.Column_Other.HeaderText = languageString;

            //MBI系列
            if (!CustomTransform.GetLanguageString("ColumnMBI", _remindeInfoHashTable, out languageString))
            {
                languageString = "MBI系列！";
            }
            this.Column_MBI.HeaderText = languageString;

            //SM
            if (!CustomTransform.GetLanguageString("ColumnSM", _remindeInfoHashTable, out languageString))
            {
                languageString = "SM系列！";
            }
            this.Column_SM.HeaderText = languageString;
            //SUM
            if (!CustomTransform.GetLanguageString("ColumnSUM", _remindeInfoHashTable, out languageString))
            {
                languageString = "SUM系列！";
            }
            this.Column_SUM.HeaderText = languageString;
            //MY
            if (!CustomTransform.GetLanguageString("ColumnMY", _remindeInfoHashTable, out languageString))
            {
                languageString = "MY系列！";
            }
            this.Column_MY.HeaderText = languageString;

            //ICN
            if (!CustomTransform.GetLanguageString("ColumnICN", _remindeInfoHashTable, out languageString))
            {
                languageString = "ICN系列！";
            }
            this.Column_ICN.HeaderText = languageString;
            //LS
            if (!CustomTransform.GetLanguageString("ColumnLS", _remindeInfoHashTable, out languageString))
            {
                languageString = "LS系列";
            }
            this.Column_LS.HeaderText = languageString;

            //FM
            if (!CustomTransform.GetLanguageString("ColumnFM", _remindeInfoHashTable, out languageString))
            {
                languageString = "FM系列";
            }
            this.Column_FM.HeaderText = languageString;

        }

        // 处理单元格空白时的渲染问题
        private void dataGridView_ChipType_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Empty cells get a transparent selection colour, so briefly selecting one shows no
            // highlight.
            if (e.Value == null)
            {
                e.CellStyle.SelectionBackColor = Color.Transparent;
            }
        }

        // 单击时对空白框进行处理
        private void dataGridView_ChipType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // If the click left an empty cell selected, the last filled cell is reselected;
            // otherwise a click on a real cell (not a header, whose index is -1) becomes the new
            // remembered position.
            if (dataGridView_ChipType.SelectedCells.Count > 0 && dataGridView_ChipType.SelectedCells[0].Value == null && dataGridView_ChipType != null)
            {
                dataGridView_ChipType.Rows[rowIndex].Cells[columnIndex].Selected = true;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                rowIndex = e.RowIndex;
                columnIndex = e.ColumnIndex;
            }
        }

        // 选择事件改变时使用的事件
        private void dataGridView_ChipType_SelectionChanged(object sender, EventArgs e)
        {
            // Same rule as the Click handler for selection changes made by keyboard or code, so
            // keys cannot park the selection on an empty cell either.
            if (dataGridView_ChipType.SelectedCells.Count > 0 && dataGridView_ChipType.SelectedCells[0].Value == null && dataGridView_ChipType != null)
            {
                dataGridView_ChipType.Rows[rowIndex].Cells[columnIndex].Selected = true;
            }
            else if (dataGridView_ChipType.SelectedCells.Count > 0)
            {
                rowIndex = dataGridView_ChipType.SelectedCells[0].RowIndex;
                columnIndex = dataGridView_ChipType.SelectedCells[0].ColumnIndex;
            }
        }
        #region 解决form窗体获得焦点后键盘回车事件无效的问题

        //重写
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Enter pressed while the grid has focus is reported as handled, so the grid never
            // receives it and does not move to the next row; every other key returns false without
            // calling the base implementation.
            if (keyData == Keys.Return && this.dataGridView_ChipType.Focused)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Releases designer components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons carry DialogResult OK and Cancel, so clicking either closes the modal dialog
        /// with that result; the order of the columns added to the grid fixes the cell indexes used
        /// in GetChipType.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView_ChipType = new DataGridView();
            this.Column_Other = new DataGridViewTextBoxColumn();
            this.Column_MBI = new DataGridViewTextBoxColumn();
            this.Column_SM = new DataGridViewTextBoxColumn();
            this.Column_SUM = new DataGridViewTextBoxColumn();
            this.Column_MY = new DataGridViewTextBoxColumn();
            this.Column_ICN = new DataGridViewTextBoxColumn();
            this.Column_LS = new DataGridViewTextBoxColumn();
            this.Column_FM = new DataGridViewTextBoxColumn();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_Ensure = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ChipType)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_ChipType
            // 
            this.dataGridView_ChipType.AllowUserToAddRows = false;
            this.dataGridView_ChipType.AllowUserToResizeColumns = false;
            this.dataGridView_ChipType.AllowUserToResizeRows = false;
            this.dataGridView_ChipType.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridView_ChipType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ChipType.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_Other,
                this.Column_MBI,
                this.Column_SM,
                this.Column_SUM,
                this.Column_MY,
                this.Column_ICN,
                this.Column_LS,
                this.Column_FM});
            this.dataGridView_ChipType.Location = new Point(3, -1);
            this.dataGridView_ChipType.MultiSelect = false;
            this.dataGridView_ChipType.Name = "dataGridView_ChipType";
            this.dataGridView_ChipType.ReadOnly = true;
            this.dataGridView_ChipType.RowHeadersVisible = false;
            this.dataGridView_ChipType.RowTemplate.Height = 23;
            this.dataGridView_ChipType.Size = new Size(713, 329);
            this.dataGridView_ChipType.TabIndex = 0;
            this.dataGridView_ChipType.CellClick += new DataGridViewCellEventHandler(this.dataGridView_ChipType_CellClick);
            this.dataGridView_ChipType.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView_ChipType_CellFormatting);
            this.dataGridView_ChipType.SelectionChanged += new EventHandler(this.dataGridView_ChipType_SelectionChanged);
            // 
            // Column_Other
            // 
            this.Column_Other.HeaderText = "其他系列";
            this.Column_Other.Name = "Column_Other";
            this.Column_Other.ReadOnly = true;
            this.Column_Other.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_Other.Width = 90;
            // 
            // Column_MBI
            // 
            this.Column_MBI.HeaderText = "MBI系列";
            this.Column_MBI.Name = "Column_MBI";
            this.Column_MBI.ReadOnly = true;
            this.Column_MBI.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_MBI.Width = 90;
            // 
            // Column_SM
            // 
            this.Column_SM.HeaderText = "SM系列";
            this.Column_SM.Name = "Column_SM";
            this.Column_SM.ReadOnly = true;
            this.Column_SM.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_SM.Width = 90;
            // 
            // Column_SUM
            // 
            this.Column_SUM.HeaderText = "SUM系列";
            this.Column_SUM.Name = "Column_SUM";
            this.Column_SUM.ReadOnly = true;
            this.Column_SUM.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_SUM.Width = 90;
            // 
            // Column_MY
            // 
            this.Column_MY.HeaderText = "MY系列";
            this.Column_MY.Name = "Column_MY";
            this.Column_MY.ReadOnly = true;
            this.Column_MY.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_MY.Width = 90;
            // 
            // Column_ICN
            // 
            this.Column_ICN.HeaderText = "ICN系列";
            this.Column_ICN.Name = "Column_ICN";
            this.Column_ICN.ReadOnly = true;
            this.Column_ICN.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_LS
            // 
            this.Column_LS.HeaderText = "LS系列";
            this.Column_LS.Name = "Column_LS";
            this.Column_LS.ReadOnly = true;
            this.Column_LS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_LS.Width = 80;
            // 
            // Column_FM
            // 
            this.Column_FM.HeaderText = "FM系列";
            this.Column_FM.Name = "Column_FM";
            this.Column_FM.ReadOnly = true;
            this.Column_FM.Width = 90;
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = AnchorStyles.Bottom;
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Cancel.DialogResult = DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = Color.Black;
            this.crystalButton_Cancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new Point(586, 334);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new Size(80, 30);
            this.crystalButton_Cancel.TabIndex = 5;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // crystalButton_Ensure
            // 
            this.crystalButton_Ensure.Anchor = AnchorStyles.Bottom;
            this.crystalButton_Ensure.AutoEllipsis = true;
            this.crystalButton_Ensure.BackColor = Color.DodgerBlue;
            this.crystalButton_Ensure.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Ensure.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Ensure.ButtonClickColor = Color.Green;
            this.crystalButton_Ensure.ButtonCornorRadius = 5;
            this.crystalButton_Ensure.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Ensure.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Ensure.DialogResult = DialogResult.OK;
            this.crystalButton_Ensure.ForeColor = Color.Black;
            this.crystalButton_Ensure.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Ensure.IsButtonFoucs = false;
            this.crystalButton_Ensure.Location = new Point(428, 334);
            this.crystalButton_Ensure.Name = "crystalButton_Ensure";
            this.crystalButton_Ensure.Size = new Size(80, 30);
            this.crystalButton_Ensure.TabIndex = 6;
            this.crystalButton_Ensure.Text = "确定";
            this.crystalButton_Ensure.Transparency = 50;
            this.crystalButton_Ensure.UseVisualStyleBackColor = false;
            // 
            // From_ChooseLEDChipType
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(717, 368);
            this.Controls.Add(this.crystalButton_Ensure);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.dataGridView_ChipType);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "From_ChooseLEDChipType";
            this.ShowInTaskbar = false;
            this.Text = "选择芯片类型";
            this.Load += new EventHandler(this.ChooseLEDChipType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ChipType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
