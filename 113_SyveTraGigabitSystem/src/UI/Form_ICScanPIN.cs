/*
 * Shows a dialog grid for editing a chip's PIN register words as four-digit hex, with four IC
 * columns per row. The constructor clones the passed property, then InitRegistorList builds five
 * columns and InitalRows fills 8 rows from PINRegisterArray. GetRegValueFromUI repeats the same
 * three index ranges inline, with its own row counter, to write the cells back, so the ranges in
 * both places must match. CellEndEdit resets any cell outside 0000..FFFF to 0000 and shows a
 * warning. OK writes back and closes through its DialogResult, and Cancel closes without writing
 * back.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class Form_ICScanPIN : System.Windows.Forms.Form
    {
        #region Instanse
        /// <summary>
        /// Message lookup table filled by UpdateLanguage; CellEndEdit falls back to a built-in
        /// message when a lookup in it fails.
        /// </summary>
        public System.Collections.Hashtable LanguageTable
        {
            get
            {
                return _languageTable;
            }
            set
            {
                _languageTable = value;
            }
        }

        /// <summary>
        /// Working copy that the grid edits; the parameterised constructor swaps in a clone, so the
        /// caller's object stays unchanged unless the caller reads this field after OK.
        /// </summary>
        public ChipMBI5864RGBVExtendProperty ExtendProperty = new ChipMBI5864RGBVExtendProperty();

        /// <summary>
        /// Row index returned by the latest Rows.Add, used only inside InitalRows.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Label counter that InitRegistorList resets to 0 before adding rows, giving PIN0-1
        /// through PIN14-15 over the 8 rows.
        /// </summary>
        private int pinIndex1 = 0;

        #region Language
        private System.Collections.Hashtable _languageTable = null;
        #endregion

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_OK;
        private System.ComponentModel.IContainer components = null;
        #region 构造函数
        /// <summary>
        /// [必须加]默认构造函数，修改语言时需用到
        /// </summary>
        public Form_ICScanPIN()
        {
            // The grid stays empty here, with a default ExtendProperty.
            InitializeComponent();
        }

        public Form_ICScanPIN(ChipMBI5864RGBVExtendProperty extendProperty)
        {
            InitializeComponent();
            // Cloning before the grid is filled keeps edits on a separate object from the
            // caller's.
            ExtendProperty = (ChipMBI5864RGBVExtendProperty)extendProperty.Clone();
            InitRegistorList();
        }
        #endregion

        #region IUIParserDynamicCtrl 成员

        /// <summary>
        /// Applies the language file to the controls, then loads the "Form_ICScanOrder" section,
        /// the same one the scan-order dialog reads, so the warning text comes from that section;
        /// always returns true and ignores proxyLangName.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_ICScanOrder", out _languageTable);
            return true;
        }
        #endregion

        #region 加载寄存器列表
        /// <summary>
        /// 加载扫描PIN列表
        /// </summary>
        private void InitRegistorList()
        {
            // Integer division spreads the width right of the row headers over five columns,
            // leaving up to 4 pixels unused.
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 5;

            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn aCol = new DataGridViewTextBoxColumn();
            aCol.Name = "RegistorIndex";
            aCol.HeaderText = "IC Scan PIN";
            aCol.DataPropertyName = "RegistorIndex";
            aCol.ReadOnly = true;
            aCol.Width = columnWidth;
            aCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(aCol);

            aCol = new DataGridViewTextBoxColumn();
            aCol.Name = "IC1Registor";
            aCol.HeaderText = "IC1";
            aCol.DataPropertyName = "IC1Registor";
            aCol.ReadOnly = true;
            aCol.Width = columnWidth;
            aCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(aCol);

            aCol = new DataGridViewTextBoxColumn();
            aCol.Name = "IC2Registor";
            aCol.HeaderText = "IC2";
            aCol.DataPropertyName = "IC2Registor";
            aCol.ReadOnly = true;
            aCol.Width = columnWidth;
            aCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(aCol);

            aCol = new DataGridViewTextBoxColumn();
            aCol.Name = "IC3Registor";
            aCol.HeaderText = "IC3";
            aCol.DataPropertyName = "IC3Registor";
            aCol.ReadOnly = true;
            aCol.Width = columnWidth;
            aCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(aCol);

            aCol = new DataGridViewTextBoxColumn();
            aCol.Name = "IC4Registor";
            aCol.HeaderText = "IC4";
            aCol.DataPropertyName = "IC4Registor";
            aCol.ReadOnly = true;
            aCol.Width = columnWidth;
            aCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(aCol);

            dataGridView_RegistorList.Rows.Clear();

            // Resetting here restarts the labels at PIN0-1 each time the list is built.
            pinIndex1 = 0;

            // Three ranges, counting down: 2..0 and 18..16 give three rows each and 34..33 gives
            // two, for 8 rows with base indexes 2,1,0,18,17,16,34,33.
            InitalRows(2, 0);
            InitalRows(18, 16);
            InitalRows(34, 33);
        }

        /// <summary>
        /// 扫描行数据
        /// </summary>
        /// <param name="inital"></param>
        /// <param name="min"></param>
        private void InitalRows(int inital, int min)
        {
            // For nIndex = 2 the row shows IC1 = [14], IC2 = [10], IC3 = [6], IC4 = [2]; the last
            // row, nIndex = 33, uses [45], [41], [37], [33]. The top index read is 34 + 12 = 46,
            // so PINRegisterArray needs at least 47 entries.
            for (int nIndex = inital; nIndex >= min; nIndex--)
            {
                DataGridViewRow regRow = new DataGridViewRow();
                // The 270-pixel grid divided by 9 gives 30-pixel rows.
                regRow.Height = dataGridView_RegistorList.Height / 9;
                index = this.dataGridView_RegistorList.Rows.Add(regRow);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = "PIN" + pinIndex1.ToString() + "-" + (pinIndex1 + 1).ToString();
                pinIndex1 += 2;
                // X4 writes four uppercase hex digits, the form that CellEndEdit and
                // GetRegValueFromUI parse back with base 16.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = ExtendProperty.PINRegisterArray[nIndex + 12].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = ExtendProperty.PINRegisterArray[nIndex + 8].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = ExtendProperty.PINRegisterArray[nIndex + 4].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[4].Value = ExtendProperty.PINRegisterArray[nIndex].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[4].ReadOnly = false;
            }
        }
        #endregion

        private void GetRegValueFromUI()
        {
            if ((dataGridView_RegistorList == null) || (ExtendProperty == null))
            {
                return;
            }
            // count walks grid rows 0 to 7 while nIndex repeats the fill ranges. For example, row
            // 3 maps to nIndex 18 and writes [30], [26], [22], [18].
            int count = 0;
            for (int nIndex = 2; nIndex >= 0; nIndex--)
            {
                DataGridViewRow regRow = dataGridView_RegistorList.Rows[count];
                count++;
                // Convert.ToUInt16 with base 16 throws on non-hex text or values above FFFF;
                // CellEndEdit resets such edited cells to 0000 first.
                ExtendProperty.PINRegisterArray[nIndex + 12] = Convert.ToUInt16((regRow.Cells[1].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex + 8] = Convert.ToUInt16((regRow.Cells[2].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex + 4] = Convert.ToUInt16((regRow.Cells[3].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex] = Convert.ToUInt16((regRow.Cells[4].Value).ToString(), 16);
            }
            // The second range matches InitalRows(18, 16) and covers rows 3 to 5.
            for (int nIndex = 18; nIndex >= 16; nIndex--)
            {
                DataGridViewRow regRow = dataGridView_RegistorList.Rows[count];
                count++;
                ExtendProperty.PINRegisterArray[nIndex + 12] = Convert.ToUInt16((regRow.Cells[1].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex + 8] = Convert.ToUInt16((regRow.Cells[2].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex + 4] = Convert.ToUInt16((regRow.Cells[3].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex] = Convert.ToUInt16((regRow.Cells[4].Value).ToString(), 16);
            }
            // The last range has two rows, 34 and 33, matching InitalRows(34, 33), and leaves
            // count at 8.
            for (int nIndex = 34; nIndex >= 33; nIndex--)
            {
                DataGridViewRow regRow = dataGridView_RegistorList.Rows[count];
                count++;
                ExtendProperty.PINRegisterArray[nIndex + 12] = Convert.ToUInt16((regRow.Cells[1].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex + 8] = Convert.ToUInt16((regRow.Cells[2].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex + 4] = Convert.ToUInt16((regRow.Cells[3].Value).ToString(), 16);
                ExtendProperty.PINRegisterArray[nIndex] = Convert.ToUInt16((regRow.Cells[4].Value).ToString(), 16);
            }
        }

        #region 寄存器表格值变化后
        /// <summary>
        /// 寄存器表格值变化后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Holds the warning text, not the cell's value.
            string value = string.Empty;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            #region Language
            // Looks up the localized warning; when the lookup fails, the built-in message is used
            // instead.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out value))
            {
                value = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            #endregion
            try
            {
                // Parsing as Int32 lets out-of-range input reach the range check instead of
                // throwing: 10000 gives 65536 and FFFFFFFF gives -1, and both are rejected.
                // Non-hex text such as 12G throws into the catch.
                int tem = Convert.ToInt32((dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value).ToString(), 16);
                if ((tem < 0) || (tem > 65535))
                {
                    // Writing 0000 keeps every cell parseable when GetRegValueFromUI runs.
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = (0).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Any parse failure, such as an empty cell, gets the same reset to 0000 and the
                // same warning.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = (0).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        #endregion

        #region 确定按钮
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // Copies the grid into ExtendProperty; when the form is shown with ShowDialog, the OK
            // button's DialogResult then closes it.
            GetRegValueFromUI();
        }
        #endregion

        #region 取消按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 窗体整体代码

        #region Dispose
        /// <summary>
        /// Disposes the designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(5, 12);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(605, 270);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(525, 293);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Cancel.TabIndex = 99;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            //
            //crystalButton_OK
            //
            this.crystalButton_OK.AutoEllipsis = true;
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OK.ButtonCornorRadius = 5;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(404, 293);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_OK.TabIndex = 100;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // Form_ICScanPIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 332);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.dataGridView_RegistorList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_ICScanPIN";
            this.Text = "IC Scan PIN";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
