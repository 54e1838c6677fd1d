namespace Nova.Correction.UI
{
    /// <summary>
    /// 设置亮度调节的最大值
    /// </summary>
    public interface ISetLumMaxmum
    {
        void SetIntensityMaxmum(int maximum);
    }
}
