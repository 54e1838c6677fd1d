/*
 * Groups a sender's address, numeric ModelID and SenderName in one record.
 */
namespace Monitor.BLL.Common
{
    public class SystemSenderInfo
    {
        public Monitor.HWAccesser.Common.SenderAddress Address { get; set; }

        public int ModelID { get; set; }

        public string SenderName { get; set; }
    }
}
