/*
 * Base page for the balance-adjustment wizard steps, holding a selected index and the current and
 * reference batch names for subclasses; only the current batch name is exposed publicly.
 */
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 平衡调试向导UserControl基类
    /// </summary>
    public partial class UC_BalanceMaster : UC_Master
    {
        protected int _currentSelectIndex = 0;
        protected string _currentBatchName;
        protected string _currentReferenceBatchName = "";

        public UC_BalanceMaster()
        {
            InitializeComponent();
        }

        public string CurrentBatchName
        {
            get { return _currentBatchName; }
            set { _currentBatchName = value; }
        }
    }
}
