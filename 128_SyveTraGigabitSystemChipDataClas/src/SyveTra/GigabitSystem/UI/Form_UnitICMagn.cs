/*
 * Dialog for editing one count per pin, shown in a two-column grid bound to a list of RowsData. On
 * load, and when the unit count, chip count or self-mode box changes, AddList rebuilds the rows
 * from the stored order string. The row count is the chip count, or the unit count times the chip
 * count in self mode. The confirm button packs every row into a new order string, reads back the
 * counts and mode, and raises OrdersChangeEvent. The _icChange flag keeps the change handlers
 * quiet while Load fills the controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class Form_UnitICMagn : Form
    {
        public bool IsSelfMode { get { return _isSelfMode; } set { _isSelfMode = value; } }
        public ChipType DriveChipType { get; set; }
        public int IcCount { get { return _icCount; } set { _icCount = value; } }
        public int UnitCount { get { return _unitCount; } set { _unitCount = value; } }
        public string IcOrder { get { return _icOrder; } set { _icOrder = value; } }

        /// <summary>
        /// Language file name passed to MultiLanguageUtils for both the control texts and the
        /// string table; it is static, so every instance shares it.
        /// </summary>
        public static string _NewlangFileName = "";

        private bool _isSelfMode = false;
        private int _icCount = 8;
        private int _unitCount = 1;

        private string _icOrder;
        private BindingSource _bindingSource = new BindingSource();
        private List<RowsData> _rowsList = new List<RowsData>();
        /// <summary>
        /// True only while Load fills the text boxes and check box, so the handlers those
        /// assignments fire return early instead of rebuilding the list.
        /// </summary>
        private bool _icChange = false;

        /// <summary>
        /// String table filled by UpdateLanguage; InitializeDataGrid reads column headers from it,
        /// so UpdateLanguage must run first.
        /// </summary>
        private Hashtable _remindeInfoHashTable = null;

        private IContainer components = null;
        private Label label6;
        private TextBox textBox_IcCount;
        private Label label5;
        private TextBox textBox_SerialConnectModualNum;
        private DataGridView dataGridView_IcOrder;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        private CheckBox checkBox_SelfMode;

        public Form_UnitICMagn()
        {
            InitializeComponent();
        }

        public event EventHandler OrdersChangeEvent;

        /// <summary>
        /// The event is raised with this form as sender, not the sender passed in.
        /// </summary>
        public void OnOrdersChanged(object sender, EventArgs e)
        {
            if (OrdersChangeEvent != null)
            {
                OrdersChangeEvent(this, e);
            }
        }

        #region 初始化dataGridView_IcMode
        private void InitializeDataGrid()
        {
            // Each of the two columns gets half of the width left after the row header and a
            // 2-pixel margin; e.g. a client width of 350 and a header of 40 give 154 per column.
            int colWidth = (dataGridView_IcOrder.ClientSize.Width - dataGridView_IcOrder.RowHeadersWidth - 2) / 2;

            DataGridViewTextBoxColumn txtBoxColumn = new DataGridViewTextBoxColumn();
            txtBoxColumn.Name = "IcCount";
            String str;
            // If the key is not in the string table, the built-in header text is used.
            if (!CustomTransform.GetLanguageString("guanjiao", this._remindeInfoHashTable, out str))
                str = "管脚";
            txtBoxColumn.HeaderText = str;
            txtBoxColumn.DataPropertyName = "IcCount";
            txtBoxColumn.ReadOnly = true;
            txtBoxColumn.Width = colWidth;
            this.dataGridView_IcOrder.Columns.Add(txtBoxColumn);

            txtBoxColumn = new DataGridViewTextBoxColumn();
            txtBoxColumn.Name = "Order";
            if (!CustomTransform.GetLanguageString("geshu", this._remindeInfoHashTable, out str))
                str = "个数";
            txtBoxColumn.HeaderText = str;
            // Binds to Order16, so the user sees and types the value in hex while Order keeps the
            // integer.
            txtBoxColumn.DataPropertyName = "Order16";
            txtBoxColumn.Width = colWidth;
            this.dataGridView_IcOrder.Columns.Add(txtBoxColumn);

            // This must be off before DataSource is set below, or the grid would add its own
            // columns for the RowsData properties next to these two.
            dataGridView_IcOrder.AutoGenerateColumns = false;
            dataGridView_IcOrder.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_IcOrder.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            _bindingSource.DataSource = _rowsList;
            dataGridView_IcOrder.DataSource = this._bindingSource;
        }
        #endregion

        private void Form_UnitICMagn_Load(object sender, EventArgs e)
        {
            // Runs before InitializeDataGrid because the column headers are looked up in the table
            // it loads.
            UpdateLanguage();

            this._icChange = true;

            this.textBox_IcCount.Text = Convert.ToString(_icCount);
            this.textBox_SerialConnectModualNum.Text = _unitCount.ToString();
            this.checkBox_SelfMode.Checked = _isSelfMode;

            this.InitializeDataGrid();
            if (_isSelfMode)
            {
                // In self mode every chip of every unit gets a row; e.g. 2 units of 8 chips give
                // 16 rows.
                int count = this._unitCount * this._icCount;
                this.AddList(count, _icOrder);
            }
            else
                this.AddList(_icCount, _icOrder);

            // Makes the grid show the rows AddList just built.
            this._bindingSource.ResetBindings(false);
            this._icChange = false;
        }

        /// <summary>
        /// Clears and refills _rowsList with Count rows numbered from 1.
        /// </summary>
        private void AddList(int Count, string IcOrder)
        {
            _rowsList.Clear();
            for (int i = 0; i < Count; i++)
            {
                RowsData newRow = new RowsData();
                newRow.IcCount = i + 1;
                // Row i takes characters 2i and 2i+1 as two decimal digits, so "0312" gives 3 and
                // 12. When IcOrder is null or too short for a row, that row gets 0.
                if (IcOrder == null || (2 * i + 2) > IcOrder.Length)
                    newRow.Order = 0;
                else
                    newRow.Order = (ushort)(IcOrder[2 * i + 1] - 0x30 + (IcOrder[2 * i] - 0x30) * 10);
                _rowsList.Add(newRow);
            }
        }

        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            // Each row is written as two decimal digits, e.g. 3 and 12 become "0312", which is the
            // form AddList reads back.
            _icOrder = string.Empty;

            foreach (RowsData r in _rowsList)
            {
                _icOrder += r.Order.ToString("00");
            }

            int count;
            // A count that does not parse keeps its previous value.
            if (int.TryParse(this.textBox_IcCount.Text, out count))
                _icCount = count;
            if (int.TryParse(this.textBox_SerialConnectModualNum.Text, out count))
                _unitCount = count;
            _isSelfMode = this.checkBox_SelfMode.Checked;

            if (OrdersChangeEvent != null)
            {
                OrdersChangeEvent(this, e);
            }
        }


        private void textBox_SerialConnectModualNum_TextChanged(object sender, EventArgs e)
        {
            // Empty text, for example while the box is being retyped, leaves the rows unchanged.
            if (this.textBox_SerialConnectModualNum.Text == "")
                return;
            if (this._icChange)
                return;
            // The unit count affects the rows only in self mode. Otherwise only the binding is
            // refreshed.
            if (this.checkBox_SelfMode.Checked)
            {
                int unitCount, chipCount;
                if (!int.TryParse(this.textBox_SerialConnectModualNum.Text, out unitCount) || !int.TryParse(this.textBox_IcCount.Text, out chipCount))
                    return;
                int icCount = unitCount * chipCount;
                this.AddList(icCount, _icOrder);
            }
            this._bindingSource.ResetBindings(false);
        }

        private void checkBox_SelfMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this._icChange)
                return;
            // The mode is stored at once, while the counts are stored only on confirm.
            this._isSelfMode = this.checkBox_SelfMode.Checked;
            if (this._isSelfMode)
            {
                int icCount = Convert.ToInt32(this.textBox_SerialConnectModualNum.Text) * Convert.ToInt32(this.textBox_IcCount.Text);
                this.AddList(icCount, _icOrder);
            }
            else
                this.AddList(Convert.ToInt32(this.textBox_IcCount.Text), _icOrder);
            this._bindingSource.ResetBindings(false);
        }

        private void textBox_IcCount_TextChanged(object sender, EventArgs e)
        {
            if (this._icChange)
                return;
            int chipCount, unitCount;
            if (!int.TryParse(this.textBox_IcCount.Text, out chipCount))
                return;
            // The stored mode flag decides the row count here, not the check box.
            if (this._isSelfMode)
            {
                if (!int.TryParse(this.textBox_SerialConnectModualNum.Text, out unitCount))
                    return;
                int icCount = unitCount * chipCount;
                this.AddList(icCount, _icOrder);
            }
            else
                this.AddList(chipCount, _icOrder);
            this._bindingSource.ResetBindings(false);
        }

        private void dataGridView_IcOrder_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the value column of real rows is checked.
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                if (e.FormattedValue == null)
                    e.Cancel = true;
                int iOut = 0;
                // At most two hex digits with a value from 0 to 32 are accepted; "1F" (31) passes,
                // while "21" (33) and "100" keep the cell in edit.
                if (e.FormattedValue.ToString().Length > 2)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (!Int32.TryParse(e.FormattedValue.ToString(), System.Globalization.NumberStyles.HexNumber, null, out iOut))
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if (iOut > 32)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        #region 多语言支持
        public void UpdateLanguage()
        {
            // Control texts are applied first, then the string table for this form is read into
            // _remindeInfoHashTable.
            MultiLanguageUtils.UpdateLanguage(_NewlangFileName, this);

            // Read Language file
            MultiLanguageUtils.ReadLanguageResource(_NewlangFileName, "Form_UnitICMagn_String", out _remindeInfoHashTable);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and connects the Load, TextChanged, CheckedChanged, CellValidating and
        /// Click handlers above. The confirm and cancel buttons carry DialogResult OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_IcCount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_SerialConnectModualNum = new System.Windows.Forms.TextBox();
            this.dataGridView_IcOrder = new System.Windows.Forms.DataGridView();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.checkBox_SelfMode = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_IcOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(10, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 20);
            this.label6.TabIndex = 261;
            this.label6.Text = "单元IC个数:";
            // 
            // textBox_IcCount
            // 
            this.textBox_IcCount.Location = new System.Drawing.Point(127, 36);
            this.textBox_IcCount.Name = "textBox_IcCount";
            this.textBox_IcCount.Size = new System.Drawing.Size(120, 21);
            this.textBox_IcCount.TabIndex = 262;
            this.textBox_IcCount.TextChanged += new System.EventHandler(this.textBox_IcCount_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.Location = new System.Drawing.Point(11, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 259;
            this.label5.Text = "串接单元个数:";
            // 
            // textBox_SerialConnectModualNum
            // 
            this.textBox_SerialConnectModualNum.Location = new System.Drawing.Point(127, 9);
            this.textBox_SerialConnectModualNum.Name = "textBox_SerialConnectModualNum";
            this.textBox_SerialConnectModualNum.Size = new System.Drawing.Size(120, 21);
            this.textBox_SerialConnectModualNum.TabIndex = 260;
            this.textBox_SerialConnectModualNum.TextChanged += new System.EventHandler(this.textBox_SerialConnectModualNum_TextChanged);
            // 
            // dataGridView_IcOrder
            // 
            this.dataGridView_IcOrder.AllowUserToAddRows = false;
            this.dataGridView_IcOrder.AllowUserToDeleteRows = false;
            this.dataGridView_IcOrder.AllowUserToResizeColumns = false;
            this.dataGridView_IcOrder.AllowUserToResizeRows = false;
            this.dataGridView_IcOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_IcOrder.Location = new System.Drawing.Point(12, 63);
            this.dataGridView_IcOrder.Name = "dataGridView_IcOrder";
            this.dataGridView_IcOrder.RowTemplate.Height = 23;
            this.dataGridView_IcOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_IcOrder.Size = new System.Drawing.Size(356, 273);
            this.dataGridView_IcOrder.TabIndex = 263;
            this.dataGridView_IcOrder.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_IcOrder_CellValidating);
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(288, 362);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Cancel.TabIndex = 265;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // crystalButton_nextStep
            // 
            this.crystalButton_nextStep.AutoEllipsis = true;
            this.crystalButton_nextStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_nextStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_nextStep.ButtonCornorRadius = 5;
            this.crystalButton_nextStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_nextStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_nextStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_nextStep.IsButtonFoucs = false;
            this.crystalButton_nextStep.Location = new System.Drawing.Point(156, 362);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_nextStep.TabIndex = 264;
            this.crystalButton_nextStep.Text = "确定";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // checkBox_SelfMode
            // 
            this.checkBox_SelfMode.AutoSize = true;
            this.checkBox_SelfMode.Location = new System.Drawing.Point(291, 11);
            this.checkBox_SelfMode.Name = "checkBox_SelfMode";
            this.checkBox_SelfMode.Size = new System.Drawing.Size(60, 16);
            this.checkBox_SelfMode.TabIndex = 266;
            this.checkBox_SelfMode.Text = "自定义";
            this.checkBox_SelfMode.UseVisualStyleBackColor = true;
            this.checkBox_SelfMode.CheckedChanged += new System.EventHandler(this.checkBox_SelfMode_CheckedChanged);
            // 
            // Form_UnitICMagn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(382, 420);
            this.Controls.Add(this.checkBox_SelfMode);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.dataGridView_IcOrder);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox_IcCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_SerialConnectModualNum);
            this.Name = "Form_UnitICMagn";
            this.ShowIcon = false;
            this.Text = "Ic管脚自定义";
            this.Load += new System.EventHandler(this.Form_UnitICMagn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_IcOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One grid row: a pin number and a single value, exposed both as an int (Order) and as
        /// lowercase hex text (Order16); e.g. Order 26 reads as "1a".
        /// </summary>
        public class RowsData
        {
            private int _icCount;
            private int _order;

            public int IcCount { get { return _icCount; } set { _icCount = value; } }
            public String Order16
            {
                get { return _order.ToString("x"); }
                // Parses the edited cell text as base 16, which the CellValidating handler has
                // already limited to 0 to 32.
                set { _order = Convert.ToInt32(value, 16); }
            }
            public int Order
            {
                get { return _order; }
                set { _order = value; }
            }
        }
    }
}
