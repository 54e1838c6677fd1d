/*
 * Dialog that edits a private copy of the first icNumber * 4 bytes of a scan array in a grid,
 * while the caller's array is left untouched. Save copies the grid values back into that copy, and
 * the caller reads it through CustomScan after the dialog closes. If the input is null or too
 * short, Init returns early, CustomScan stays null, and Save still closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Nova.Resource.Language;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自定义扫描界面
    /// </summary>
    public partial class Frm_CustomScan : Form
    {
        /// <summary>
        /// Holds the copy owned by the dialog; it is null when Init rejected the input.
        /// </summary>
        private byte[] _customScan;
        /// <summary>
        /// 自定义扫描
        /// </summary>
        public byte[] CustomScan
        {
            get { return _customScan; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="icNumber">芯片数量</param>
        /// <param name="customScan">自定义扫描数据</param>
        /// <param name="scanType">用来计算最大输入值</param>
        public Frm_CustomScan(int icNumber, byte[] customScan, int scanType)
        {
            InitializeComponent();
            Init(icNumber, customScan, scanType);
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        private void Init(int icNumber, byte[] customScan, int scanType)
        {
            // Input shorter than icNumber * 4, for example fewer than 32 bytes for 8 chips, leaves
            // the grid unloaded.
            if (customScan == null || customScan.Length < (icNumber * 4))
            {
                return;
            }
            _customScan = new byte[icNumber * 4];
            Array.Copy(customScan, _customScan, icNumber * 4);

            // The grid is sized to the copy, and input values are capped at scanType.
            chipDataGridView1.ValueArrayMaxLength = icNumber * 4;
            chipDataGridView1.MaxInput = scanType;
            chipDataGridView1.SetAllValue(_customScan);
        }

        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            byte[] value = chipDataGridView1.GetAllValue();
            if (value != null && value.Length > 0 && _customScan != null)
            {
                // Copies only the overlap, so a shorter grid result leaves the tail of the copy
                // unchanged.
                Array.Copy(value, _customScan, Math.Min(value.Length, _customScan.Length));
            }
            this.DialogResult = DialogResult.OK;
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing, but CustomScan still returns the copy as loaded, so callers
            // tell the outcome apart by DialogResult.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
