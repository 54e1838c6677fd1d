namespace Nova.Matrix
{
    /// <summary>
    /// 箱体一个像素的亮度
    /// </summary>
    public class CabinetPixelLum
    {
    }
}
