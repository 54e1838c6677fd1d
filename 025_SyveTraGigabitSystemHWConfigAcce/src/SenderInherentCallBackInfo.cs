namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取发送卡固有信息完成后回调的信息：厂商ID、型号ID (written for the build: the tree does
    /// not hold this class; only the members its callers use).
    /// </summary>
    public class SenderInherentCallBackInfo : ReadConfigCallBackInfo
    {
        public int CompanyID { get; set; }

        public int ModelID { get; set; }

        public SenderInherentCallBackInfo(ReadConfigRes readRes) : base(readRes)
        {
        }
    }
}
