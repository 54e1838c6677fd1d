/*
 * Pairs a batch name string with a checked flag as plain settable data.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class BatchNameObj
    {
        #region  MODELS

        public string StrBatchName { get; set; }
        public bool IsCheck { get; set; }

        #endregion
    }
}
