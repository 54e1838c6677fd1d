namespace Nova.Matrix
{
    /// <summary>
    /// 箱体像素分辨率
    /// </summary>
    public class PixelResolution
    {
    }
}
