namespace Nova.Control.MergeDataGridViewEx
{
    /// <summary>
    /// 视频信源镜像方式
    /// </summary>
    public enum SourceSelectMirrorMode
    {
        /// <summary>
        /// 平行镜像
        /// </summary>
        Parallel,

        /// <summary>
        /// 垂直镜像
        /// </summary>
        Vertical,
        
        /// <summary>
        /// 空
        /// </summary>
        None
    }
}
