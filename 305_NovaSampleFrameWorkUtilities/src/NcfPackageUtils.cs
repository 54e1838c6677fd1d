namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// Helpers for NCF cabinet packages.
    /// </summary>
    public static partial class NcfPackageUtils
    {
        /// <summary>
        /// State of a cabinet file in the library. No file in the tree gives the values; 0 is left
        /// unused, so a state that was never set (0) stays apart from both.
        /// </summary>
        public enum CabinetFileStatusNew
        {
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
