/*
 * Shows a list of HWFileInfo items in a grid so the user can tick which files to update, and
 * writes the ticks back only when the dialog closes with OK. The DataSource setter keeps the
 * caller's list, deep-copies it through LClone and binds the grid to the copy, so edits made in
 * the grid touch only the copy until closing. When binding completes, column headers are
 * translated from the HashTable resources and every non-bool column is made read-only, leaving the
 * check column as the editable field. On an OK close each copied item's Check is written onto the
 * original item with the same FileLabel.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选择需要更新的文件列表的窗体
    /// </summary>
    public class Frm_SelectFile : Form
    {
        /// <summary>
        /// Deep copy of _dataSource that the grid is bound to; it takes the user's edits, so
        /// closing with Cancel leaves the caller's list unchanged.
        /// </summary>
        private List<HWFileInfo> _tampDataSource;
        /// <summary>
        /// 多语言的资源列表
        /// </summary>
        private Hashtable _hashTable;
        /// <summary>
        /// 文件列表的数据源
        /// </summary>
        private List<HWFileInfo> _dataSource;

        private System.ComponentModel.IContainer components = null;
        private CrystalButton button_ok;
        private CrystalButton button_cancel;
        private DataGridView dgv_SelectFile;

        /// <summary>
        /// 语言资源
        /// </summary>
        public Hashtable HashTable
        {
            set { _hashTable = value; }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public List<HWFileInfo> DataSource
        {
            set
            {
                _dataSource = value;
                // The copy must exist before binding, since the grid shows and edits
                // _tampDataSource, not _dataSource.
                SelectFileDataTampSave();
                dgv_SelectFile.DataSource = _tampDataSource;
            }
        }
        /// <summary>
        /// 将原始数据保存
        /// </summary>
        private void SelectFileDataTampSave()
        {
            _tampDataSource = LClone.GetClone<List<HWFileInfo>>(_dataSource);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_SelectFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="fileName"></param>
        public void UpdateLanguage(string fileName, Font font)
        {
            MultiLanguageUtils.UpdateLanguage(fileName, this);
            //文字大小也需要更新
            FontAdjuster.UpdateCtrlFont(this, font);
        }

        /// <summary>
        /// 窗体关闭前将所做的修改写入到源数据中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_SelectFile_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (_tampDataSource == null)
                {
                    _tampDataSource = new List<HWFileInfo>();
                }
                // Items are matched by FileLabel, not by position; e.g. a copied item with
                // FileLabel A and Check true sets Check true on the original item A. Only Check is
                // written back, and a null copy list means nothing is written.
                _tampDataSource.ForEach(s => _dataSource.Find(a => a.FileLabel == s.FileLabel).Check = s.Check);
            }
        }

        /// <summary>
        /// 数据绑定检查完成后，包括列表显示的语言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_SelectFile_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            int rowCount = dgv_SelectFile.RowCount;
            int columCount = dgv_SelectFile.ColumnCount;

            // Headers are set even when the grid has no rows, so an empty list still shows
            // translated column titles.
            UpdateLanguageTextHead(columCount);

            if (rowCount != 0 && columCount != 0)
            {
                for (int i = 0; i < columCount; i++)
                {
                    //这里的类型是bool则表示是选择关联列，设计为打钩列，需要修改数据项
                    if (dgv_SelectFile.Columns[i].ValueType != typeof(bool))
                    {
                        dgv_SelectFile.Columns[i].ReadOnly = true;
                    }

                }
            }

        }

        /// <summary>
        /// 更新标题行的语言
        /// </summary>
        /// <param name="columCount"></param>
        private void UpdateLanguageTextHead(int columCount)
        {
            if (_dataSource != null)
            {
                for (int i = 0; i < columCount; i++)
                {
                    string tag = dgv_SelectFile.Columns[i].DataPropertyName;
                    dgv_SelectFile.Columns[i].HeaderText = GetLanguageInfo(tag);

                }
            }
        }
        /// <summary>
        /// 根据对应的Key值获取对应的多语言的值　若没有则直接返回空字符串
        /// </summary>
        /// <param name="mark"></param>
        private string GetLanguageInfo(string mark)
        {
            // Keys are looked up lowercased, so the table must store lowercase keys; e.g. a column
            // bound to FileLabel is looked up as filelabel. A missing key or no table gives an
            // empty header.
            if (_hashTable != null && _hashTable.Contains(mark.ToLower()))
            {
                return (string)_hashTable[mark.ToLower()];
            }
            return "";
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_ok = new CrystalButton();
            this.button_cancel = new CrystalButton();
            this.dgv_SelectFile = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SelectFile)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_ok.AutoEllipsis = true;
            this.button_ok.BackColor = Color.DodgerBlue;
            this.button_ok.BottonActivatedColor = Color.DeepSkyBlue;
            this.button_ok.ButtonBusyBorderColor = Color.LightSlateGray;
            this.button_ok.ButtonClickColor = Color.FromArgb(0, 192, 192);
            this.button_ok.ButtonCornorRadius = 3;
            this.button_ok.ButtonFreeBorderColor = Color.LightSlateGray;
            this.button_ok.ButtonSelectedColor = Color.FromArgb(0, 192, 0);
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.ForeColor = Color.MidnightBlue;
            this.button_ok.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_ok.IsButtonFoucs = false;
            this.button_ok.Location = new Point(139, 203);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(60, 30);
            this.button_ok.TabIndex = 7;
            this.button_ok.Text = "确定";
            this.button_ok.Transparency = 50;
            this.button_ok.UseVisualStyleBackColor = false;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_cancel.AutoEllipsis = true;
            this.button_cancel.BackColor = Color.DodgerBlue;
            this.button_cancel.BottonActivatedColor = Color.DeepSkyBlue;
            this.button_cancel.ButtonBusyBorderColor = Color.LightSlateGray;
            this.button_cancel.ButtonClickColor = Color.FromArgb(0, 192, 192);
            this.button_cancel.ButtonCornorRadius = 3;
            this.button_cancel.ButtonFreeBorderColor = Color.LightSlateGray;
            this.button_cancel.ButtonSelectedColor = Color.FromArgb(0, 192, 0);
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.ForeColor = Color.MidnightBlue;
            this.button_cancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_cancel.IsButtonFoucs = false;
            this.button_cancel.Location = new Point(257, 203);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(60, 30);
            this.button_cancel.TabIndex = 8;
            this.button_cancel.Text = "取消";
            this.button_cancel.Transparency = 50;
            this.button_cancel.UseVisualStyleBackColor = false;
            // 
            // dgv_SelectFile
            // 
            this.dgv_SelectFile.AllowUserToAddRows = false;
            this.dgv_SelectFile.AllowUserToDeleteRows = false;
            this.dgv_SelectFile.AllowUserToResizeRows = false;
            this.dgv_SelectFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_SelectFile.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_SelectFile.BackgroundColor = Color.AliceBlue;
            this.dgv_SelectFile.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SelectFile.Location = new Point(12, 8);
            this.dgv_SelectFile.Name = "dgv_SelectFile";
            this.dgv_SelectFile.RowTemplate.Height = 23;
            this.dgv_SelectFile.Size = new Size(431, 181);
            this.dgv_SelectFile.TabIndex = 9;
            this.dgv_SelectFile.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgv_SelectFile_DataBindingComplete);
            // 
            // Frm_SelectFile
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(455, 252);
            this.Controls.Add(this.dgv_SelectFile);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SelectFile";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择更新文件";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.Frm_SelectFile_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SelectFile)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
