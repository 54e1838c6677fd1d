namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// Helpers for NCF cabinet packages.
    /// </summary>
    public static partial class NcfPackageUtils
    {
        /// <summary>
        /// State of a cabinet file in the library. No file in the tree gives the values; 0 is the
        /// state that was never set, kept apart from both, and named so that the library list
        /// (XmlSerializer) can write it.
        /// </summary>
        public enum CabinetFileStatusNew
        {
            /// <summary>
            /// 未设置
            /// </summary>
            UnKnown = 0,
            /// <summary>
            /// 已保存
            /// </summary>
            Saved = 1,
            /// <summary>
            /// 导入成功
            /// </summary>
            ImportSuccess = 2,
        }
    }
}
