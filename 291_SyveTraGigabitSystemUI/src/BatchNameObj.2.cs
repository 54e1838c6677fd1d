/*
 * Pairs a batch name with a selection flag; both properties only read and write their backing
 * fields.
 */
namespace SyveTra.GigabitSystem.UI
{
    //选择批量处理接收卡配置批次信息对象
    public class BatchNameObj
    {
        //批次名称
        private string _strBatchName;
        /// <summary>
        /// Stays null until assigned, and any value, including empty, is accepted.
        /// </summary>
        public string StrBatchName
        {
            get { return _strBatchName; }
            set { _strBatchName = value; }
        }
        //是否选中
        public bool IsCheck
        {
            get { return _isCheck; }
            set { _isCheck = value; }
        }

        /// <summary>
        /// A new object starts unselected until IsCheck is set.
        /// </summary>
        private bool _isCheck = false;
    }
}
