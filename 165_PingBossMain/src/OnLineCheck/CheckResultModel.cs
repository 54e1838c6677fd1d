namespace PingBossMain.OnLineCheck
{
    /// <summary>
    /// The diagnosis server's reply to a result poll: status "2" means the diagnosis is done and
    /// data holds its result.
    /// </summary>
    public class CheckResultModel
    {
        public string status { get; set; }
        public object data { get; set; }
    }
}
