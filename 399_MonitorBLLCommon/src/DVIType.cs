/*
 * Names the video input kinds, VGA through Android, numbered 0 to 6.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// DVI类型
    /// </summary>
    public enum DVIType
    {
        VGA,
        DP,
        HDMI,
        DVI,
        Dual_DVI,
        Single_DVI,
        Android
    }
}
