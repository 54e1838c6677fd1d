/*
 * A UC_Master control that adds only a read-write CurrentBatchName property backed by the
 * protected _currentBatchName field.
 */
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_BalanceMaster : UC_Master
    {
        public UC_BalanceMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前批次名
        /// </summary>
        public string CurrentBatchName
        {
            get { return _currentBatchName; }
            set { _currentBatchName = value; }
        }
    }
}
