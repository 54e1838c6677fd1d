/*
 * Shows a dialog grid where the user picks an LED chip type, with the ChipType values grouped into
 * six columns by the text of their display names. GetChipType fills the grid: it looks up each
 * enum value's display text, sorts the texts and splits them into groups by substring. It lays the
 * groups out as parallel columns and selects the cell whose text appears in the given current-type
 * string. The rowIndex/columnIndex fields hold the last cell that had a name, and the click and
 * selection handlers reselect that cell whenever an empty cell would become selected. After the OK
 * or Cancel button closes the dialog, callers read the choice through GetCurrutChipType or
 * GetCurrutChipTypeStr.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public class ChooseLEDChipType : Form
    {
        /// <summary>
        /// Language table for the column headers, read by UpdateLanguage through
        /// CustomTransform.GetLanguageString; the fixed series names in UpdateLanguage are used
        /// when a key is missing.
        /// </summary>
        Hashtable _remindeInfoHashTable;
        /// <summary>
        /// Language table that maps each ChipType name to the text shown in the grid.
        /// </summary>
        Hashtable _chipInfoHashTable;
        /// <summary>
        /// Display texts of every ChipType except Unknown that has a language entry; GetChipType
        /// sorts this list and splits it into groups.
        /// </summary>
        List<string> chipTypeStrList = new List<string>();
        /// <summary>
        /// Maps each listed ChipType to its display text, so GetCurrutChipTypeStr can turn the
        /// selected cell's text back into an enum value. Entries are added with Add, so a second
        /// GetChipType call on the same form throws on the first repeated key.
        /// </summary>
        Dictionary<ChipType, string> chipTypeStrDic = new Dictionary<ChipType, string>();

        /// <summary>
        /// Row and column of the last selected cell that held a name, used to restore the selection
        /// when an empty cell is picked; both start at 0, the top-left cell.
        /// </summary>
        int columnIndex = 0;
        int rowIndex = 0;

        private IContainer components = null;
        private DataGridView dataGridView_ChipType;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_Ensure;
        private DataGridViewTextBoxColumn Column_Other;
        private DataGridViewTextBoxColumn Column_MBI;
        private DataGridViewTextBoxColumn Column_SM;
        private DataGridViewTextBoxColumn Column_SUM;
        private DataGridViewTextBoxColumn Column_MY;
        private DataGridViewTextBoxColumn Column_ICN;

        /// <summary>
        /// Fills the grid from the language table and selects the cell or cells whose text occurs
        /// in chiptype.
        /// </summary>
        private void GetChipType(string chiptype)
        {
            List<string> mbiChipTypeStrList = new List<string>();
            List<string> shChipTypeStrList = new List<string>();
            List<string> smChipTypeStrList = new List<string>();
            List<string> shmChipTypeStrList = new List<string>();
            List<string> icnChipTypeStrList = new List<string>();
            List<string> otherChipTypeStrList = new List<string>();
            string valueStr = "";
            foreach (ChipType chipType in Enum.GetValues(typeof(ChipType)))
            {
                // Values without a language entry get the placeholder text but skip the else
                // branch, so they are never added to the list, the dictionary or the grid.
                if (!CustomTransform.GetLanguageString(chipType.ToString(), _chipInfoHashTable, out valueStr))
                {
                    valueStr = "缺少语言资源！";
                }
                else
                {
                    // Unknown is left out of the grid even when it has a display text.
                    if (chipType == ChipType.Unknown)
                    {
                        continue;
                    }
                    chipTypeStrList.Add(valueStr);
                    chipTypeStrDic.Add(chipType, valueStr);
                }
            }
            // Orders by the sign of string.CompareTo, a culture-aware comparison; the order within
            // each column comes from this sort.
            chipTypeStrList.Sort(delegate(string first, string second)
                {
                    if (first.CompareTo(second) == 0)
                    {
                        return 0;
                    }
                    else if (first.CompareTo(second) > 0)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                });
            // Each text goes to the first matching series in the test order MBI, MY, SM, SUM, ICN,
            // so a name containing both "MY" and "SM" lands in the MY list; texts matching none go
            // to the Other list.
            foreach (string chipTypeStr in chipTypeStrList)
            {
                if (chipTypeStr.Contains("MBI"))
                {
                    mbiChipTypeStrList.Add(chipTypeStr);
                    continue;
                }
                else if (chipTypeStr.Contains("MY"))
                {
                    shChipTypeStrList.Add(chipTypeStr);
                    continue;
                }
                else if (chipTypeStr.Contains("SM"))
                {
                    smChipTypeStrList.Add(chipTypeStr);
                    continue;
                }
                else if (chipTypeStr.Contains("SUM"))
                {
                    shmChipTypeStrList.Add(chipTypeStr);
                    continue;
                }
                else if (chipTypeStr.Contains("ICN"))
                {
                    icnChipTypeStrList.Add(chipTypeStr);
                    continue;
                }
                else
                {
                    otherChipTypeStrList.Add(chipTypeStr);
                    continue;
                }
            }

            // Puts the None entry's text at the head of the Other column and keeps the sorted
            // order of the rest; with fewer than two Other entries nothing is moved. Row 0, column
            // 0 then holds this text, which GetCurrutChipTypeStr returns as its fallback.
            if (chipTypeStrDic.ContainsKey(ChipType.None))          //第一个是“选择芯片型号”
            {
                string select = chipTypeStrDic[ChipType.None];
                if (otherChipTypeStrList.Count >= 2)
                {
                    List<string> tempList = new List<string>();
                    foreach (string str in otherChipTypeStrList)
                    {
                        string temp = str;
                        tempList.Add(temp);
                    }
                    otherChipTypeStrList.Clear();
                    otherChipTypeStrList.Add(select);
                    tempList.Remove(select);
                    foreach (string str in tempList)
                    {
                        string temp = str;
                        otherChipTypeStrList.Add(temp);
                    }
                }
            }

            // The longest series sets the number of rows, so every entry gets a cell.
            int maxCount = Math.Max(Math.Max(Math.Max(otherChipTypeStrList.Count, mbiChipTypeStrList.Count), Math.Max(smChipTypeStrList.Count, shmChipTypeStrList.Count)), Math.Max(shChipTypeStrList.Count, icnChipTypeStrList.Count));
            // Cell indexes follow the designer column order: 0 Other, 1 MBI, 2 SM, 3 SUM, 4 MY, 5
            // ICN. Shorter lists leave their lower cells null; for example, 3 Other and 5 MBI
            // texts give 5 rows, and the Other cells in rows 3 and 4 stay empty.
            for (int i = 0; i < maxCount; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                // This local rowIndex shadows the field, which is why the selection loop below
                // writes through this.
                int rowIndex = dataGridView_ChipType.Rows.Add(row);

                if (otherChipTypeStrList.Count > i)
                {
                    dataGridView_ChipType.Rows[rowIndex].Cells[0].Value = otherChipTypeStrList[i].ToString();
                }
                if (mbiChipTypeStrList.Count > i)
                {
                    dataGridView_ChipType.Rows[rowIndex].Cells[1].Value = mbiChipTypeStrList[i].ToString();
                }
                if (smChipTypeStrList.Count > i)
                {
                    dataGridView_ChipType.Rows[rowIndex].Cells[2].Value = smChipTypeStrList[i].ToString();
                }
                if (shmChipTypeStrList.Count > i)
                {
                    dataGridView_ChipType.Rows[rowIndex].Cells[3].Value = shmChipTypeStrList[i].ToString();
                }
                if (shChipTypeStrList.Count > i)
                {
                    dataGridView_ChipType.Rows[rowIndex].Cells[4].Value = shChipTypeStrList[i].ToString();
                }
                if (icnChipTypeStrList.Count > i)
                {
                    dataGridView_ChipType.Rows[rowIndex].Cells[5].Value = icnChipTypeStrList[i].ToString();
                }
            }

            // Marks every cell whose text occurs inside chiptype, and the fields end up holding
            // the last match in row-then-column order. The test is a substring match, so a short
            // name contained in a longer one also matches.
            for (int i = 0; i < dataGridView_ChipType.RowCount; i++)
            {
                for (int j = 0; j < dataGridView_ChipType.ColumnCount; j++)
                {
                    if (dataGridView_ChipType.Rows[i].Cells[j].Value != null)
                    {
                        if (chiptype.Contains(dataGridView_ChipType.Rows[i].Cells[j].Value.ToString()))
                        {
                            dataGridView_ChipType.Rows[i].Cells[j].Selected = true;
                            this.rowIndex = i;
                            this.columnIndex = j;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the current cell's displayed text as a ChipType member name, so it yields a value
        /// only when the display text equals the enum name, and Enum.Parse throws when it does not.
        /// An empty current cell gives None.
        /// </summary>
        public ChipType GetCurrutChipType()
        {
            if (dataGridView_ChipType.CurrentCell.Value != null)
            {
                ChipType curruntChipType = (ChipType)Enum.Parse(typeof(ChipType), dataGridView_ChipType.CurrentCell.Value.ToString());
                return curruntChipType;
            }
            else
            {
                return ChipType.None;
            }
        }

        /// <summary>
        /// Looks up the selected cell's text among the dictionary values and returns that text with
        /// its ChipType. If the text matches no entry, or the selected cell is empty, it returns
        /// the top-left cell's text with None. Reading SelectedCells[0] requires at least one
        /// selected cell.
        /// </summary>
        public string GetCurrutChipTypeStr(out ChipType _chipType)
        {
            if (dataGridView_ChipType.SelectedCells != null && dataGridView_ChipType.SelectedCells[0].Value != null)
            {
                foreach (KeyValuePair<ChipType, string> chipType in chipTypeStrDic)
                {
                    if (chipType.Value == dataGridView_ChipType.SelectedCells[0].Value.ToString())
                    {
                        _chipType = chipType.Key;
                        return dataGridView_ChipType.SelectedCells[0].Value.ToString();
                    }
                }
                _chipType = ChipType.None;
                return dataGridView_ChipType.Rows[0].Cells[0].Value.ToString();
            }
            else
            {
                _chipType = ChipType.None;
                return dataGridView_ChipType.Rows[0].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// Runs UpdateLanguage on Load, after InitializeComponent has set the built-in headers, so
        /// the language-table headers replace them.
        /// </summary>
        private void ChooseLEDChipType_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
        }

        private void UpdateLanguage()
        {
            string str = "";
            // Each header falls back to a fixed series name when its key is missing from the
            // table.
            if (!CustomTransform.GetLanguageString("ColumnOther", _remindeInfoHashTable, out str))
            {
                str = "其他系列！";
            }
            Column_Other.HeaderText = str;
            if (!CustomTransform.GetLanguageString("ColumnMBI", _remindeInfoHashTable, out str))
            {
                str = "MBI系列！";
            }
            Column_MBI.HeaderText = str;
            if (!CustomTransform.GetLanguageString("ColumnSM", _remindeInfoHashTable, out str))
            {
                str = "SM系列！";
            }
            Column_SM.HeaderText = str;
            if (!CustomTransform.GetLanguageString("ColumnSUM", _remindeInfoHashTable, out str))
            {
                str = "SUM系列！";
            }
            Column_SUM.HeaderText = str;
            if (!CustomTransform.GetLanguageString("ColumnMY", _remindeInfoHashTable, out str))
            {
                str = "MY系列！";
            }
            Column_MY.HeaderText = str;
            if (!CustomTransform.GetLanguageString("ColumnICN", _remindeInfoHashTable, out str))
            {
                str = "ICN系列！";
            }
            Column_ICN.HeaderText = str;
        }

        /// <summary>
        /// Only empty cells are changed; cells with text keep the grid's normal selection colour.
        /// </summary>
        private void dataGridView_ChipType_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //屏蔽空白表格选色特效
            if (e.Value == null)
            {
                e.CellStyle.SelectionBackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// When a click leaves an empty cell selected, the last valid cell is reselected and the
        /// stored position is kept; otherwise the clicked cell becomes the stored position.
        /// </summary>
        private void dataGridView_ChipType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView_ChipType.SelectedCells.Count > 0 && dataGridView_ChipType.SelectedCells[0].Value == null && dataGridView_ChipType != null)
            {
                dataGridView_ChipType.Rows[rowIndex].Cells[columnIndex].Selected = true;
                return;
            }
            DataGridView dgv = (DataGridView)sender;
            rowIndex = e.RowIndex;
            columnIndex = e.ColumnIndex;
        }

        /// <summary>
        /// Same guard as the click handler, but for selection changes from the keyboard or from
        /// code; with no selection at all the stored position stays unchanged.
        /// </summary>
        private void dataGridView_ChipType_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView_ChipType.SelectedCells.Count > 0 && dataGridView_ChipType.SelectedCells[0].Value == null && dataGridView_ChipType != null)
            {
                dataGridView_ChipType.Rows[rowIndex].Cells[columnIndex].Selected = true;
                return;
            }
            if (dataGridView_ChipType.SelectedCells.Count == 0)
            {
                return;
            }
            rowIndex = dataGridView_ChipType.SelectedCells[0].RowIndex;
            columnIndex = dataGridView_ChipType.SelectedCells[0].ColumnIndex;
        }

        /// <summary>
        /// Enter is consumed while the grid has focus, so it does not move the grid's selection;
        /// every other key, and Enter anywhere else, returns false without being handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                if (dataGridView_ChipType.Focused)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with six read-only, unsortable columns in the order GetChipType's cell
        /// indexes assume, with single-cell selection. The two buttons carry DialogResult OK and
        /// Cancel, so clicking either one closes the dialog with that result.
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
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_Ensure = new Nova.Control.CrystalButton();
            ((ISupportInitialize)(this.dataGridView_ChipType)).BeginInit();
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
                this.Column_ICN});
            this.dataGridView_ChipType.Location = new Point(0, 0);
            this.dataGridView_ChipType.MultiSelect = false;
            this.dataGridView_ChipType.Name = "dataGridView_ChipType";
            this.dataGridView_ChipType.ReadOnly = true;
            this.dataGridView_ChipType.RowHeadersVisible = false;
            this.dataGridView_ChipType.RowTemplate.Height = 23;
            this.dataGridView_ChipType.Size = new Size(622, 329);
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
            // 
            // Column_MBI
            // 
            this.Column_MBI.HeaderText = "MBI系列";
            this.Column_MBI.Name = "Column_MBI";
            this.Column_MBI.ReadOnly = true;
            this.Column_MBI.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_SM
            // 
            this.Column_SM.HeaderText = "SM系列";
            this.Column_SM.Name = "Column_SM";
            this.Column_SM.ReadOnly = true;
            this.Column_SM.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_SUM
            // 
            this.Column_SUM.HeaderText = "SUM系列";
            this.Column_SUM.Name = "Column_SUM";
            this.Column_SUM.ReadOnly = true;
            this.Column_SUM.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_MY
            // 
            this.Column_MY.HeaderText = "MY系列";
            this.Column_MY.Name = "Column_MY";
            this.Column_MY.ReadOnly = true;
            this.Column_MY.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_ICN
            // 
            this.Column_ICN.HeaderText = "ICN系列";
            this.Column_ICN.Name = "Column_ICN";
            this.Column_ICN.ReadOnly = true;
            this.Column_ICN.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.crystalButton_Cancel.Location = new Point(360, 334);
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
            this.crystalButton_Ensure.Location = new Point(146, 334);
            this.crystalButton_Ensure.Name = "crystalButton_Ensure";
            this.crystalButton_Ensure.Size = new Size(80, 30);
            this.crystalButton_Ensure.TabIndex = 6;
            this.crystalButton_Ensure.Text = "确定";
            this.crystalButton_Ensure.Transparency = 50;
            this.crystalButton_Ensure.UseVisualStyleBackColor = false;
            // 
            // ChooseLEDChipType
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(622, 368);
            this.Controls.Add(this.crystalButton_Ensure);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.dataGridView_ChipType);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseLEDChipType";
            this.ShowInTaskbar = false;
            this.Text = "选择芯片类型";
            this.Load += new EventHandler(this.ChooseLEDChipType_Load);
            ((ISupportInitialize)(this.dataGridView_ChipType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
