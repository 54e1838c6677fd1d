namespace Nova.Control.MergeDataGridViewEx
{
    /// <summary>
    /// Paint state for one cell, built by RowMergeView.UpdataUI and looked up by column and row
    /// when painting.
    /// </summary>
    public class DataGridState
    {
        /// <summary>
        /// 列索引
        /// </summary>
        private int _columnIndex = 0;
        
        /// <summary>
        /// 行号
        /// </summary>
        private int _rowIndex = 0;
        
        /// <summary>
        /// 是否显示CheckBox
        /// </summary>
        private bool _isShowCheckBox = false;

        /// <summary>
        /// CheckBox是否选中
        /// </summary>
        private bool _checkBoxState = false;
        
        /// <summary>
        /// 是否合并
        /// </summary>
        private bool _isMerge = false;

        /// <summary>
        /// 上边
        /// </summary>
        private int _upRows = 1;

        /// <summary>
        /// 下边
        /// </summary>
        private int _downRows = 1;

        /// <summary>
        /// 总共要合并的行数
        /// </summary>
        private int _rowsCount = 1;

        #region Get Set

        /// <summary>
        /// 获取或设置列索引
        /// </summary>
        /// <value>
        /// 列索引
        /// </value>
        public int ColumnIndex
        {
            get
            {
                return _columnIndex;
            }

            set
            {
                _columnIndex = value;
            }
        }

        /// <summary>
        /// 行号
        /// </summary>
        /// <value>
        /// The row index.
        /// </value>
        public int RowIndex
        {
            get
            {
                return _rowIndex;
            }

            set
            {
                _rowIndex = value;
            }
        }

        /// <summary>
        /// 获取或设置是否显示CheckBox
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is show check box]; otherwise, <c>false</c>.
        /// </value>
        public bool IsShowCheckBox
        {
            get
            {
                return _isShowCheckBox;
            }

            set
            {
                _isShowCheckBox = value;
            }
        }

        /// <summary>
        /// 获取或设置CheckBox是否选中
        /// </summary>
        /// <value>
        /// CheckBox状态
        /// </value>
        public bool CheckBoxState
        {
            get
            {
                return _checkBoxState;
            }

            set
            {
                _checkBoxState = value;
            }
        }

        /// <summary>
        /// 获取或设置是否合并。
        /// </summary>
        /// <value>
        /// 是否合并。
        /// </value>
        public bool IsMerge
        {
            get
            {
                return _isMerge;
            }

            set
            {
                _isMerge = value;
            }
        }

        /// <summary>
        /// 获取或设置上边合并。
        /// </summary>
        /// <value>
        /// 上边。
        /// </value>
        public int UpRows
        {
            get
            {
                return _upRows;
            }

            set
            {
                _upRows = value;
            }
        }

        /// <summary>
        /// 获取或设置下边。
        /// </summary>
        /// <value>
        /// 下边。
        /// </value>
        public int DownRows
        {
            get
            {
                return _downRows;
            }

            set
            {
                _downRows = value;
            }
        }

        /// <summary>
        /// 获取或设置总共要合并的行数。
        /// </summary>
        /// <value>
        /// 总共要合并的行数。
        /// </value>
        public int RowsCount
        {
            get
            {
                return _rowsCount;
            }

            set
            {
                _rowsCount = value;
            }
        }
        #endregion
    }
}
