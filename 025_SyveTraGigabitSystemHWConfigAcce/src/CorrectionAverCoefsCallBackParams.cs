namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取校正平均系数完成后回调的信息：读取结果与平均系数 (written for the build: the tree does
    /// not hold this class; only the members its callers use).
    /// </summary>
    public class CorrectionAverCoefsCallBackParams : ReadConfigCallBackInfo
    {
        public ushort[] CoefsData { get; set; }

        public CorrectionAverCoefsCallBackParams(ushort[] coefsData, ReadConfigRes readRes) : base(readRes)
        {
            CoefsData = coefsData;
        }
    }
}
