namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 相机缝隙
    /// </summary>
    public class CameraSeam
    {
        /// <summary>
        /// 拼接缝隙条数
        /// </summary>
        public int SeamNumber { get; set; }

        /// <summary>
        /// 缝隙的间隔
        /// </summary>
        public string GapsDate { get; set; }
    }
}
