namespace ModuleInfo
{
    /// <summary>
    /// Shared layout constants; the negative marker coordinates can never be real pixel positions,
    /// so virtual (-1) and invalid (-5) points stay distinguishable from each other and from placed
    /// points.
    /// </summary>
    public class ModuleDrawConstant
    {
        /// <summary>
        /// 默认一个DataGroup中Driver的数量
        /// </summary>
        public const int DEFAULT_DRIVER_CHIP_NUM_PER_DATAGROUP = 2;

        /// <summary>
        /// 默认虚拟点数
        /// </summary>
        public const int DEFAULT_VIRTUAL_POINT_NUM = 1;

        /// <summary>
        /// 默认每一次扫描点数
        /// </summary>
        public const int DEFAULT_POINTS_NUM_PER_SCAN = 128;

        /// <summary>
        /// 虚拟点的坐标-X
        /// </summary>
        public const int VIRTUAL_POINT_X = -1;

        /// <summary>
        /// 虚拟点的坐标-Y
        /// </summary>
        public const int VIRTUAL_POINT_Y = -1;

        /// <summary>
        /// 无效点的坐标-X
        /// </summary>
        public const int INVALID_POINT_X = -5;

        /// <summary>
        /// 无效点的坐标-Y
        /// </summary>
        public const int INVALID_POINT_Y = -5;

        /// <summary>
        /// 切割模式的值
        /// </summary>
        public const string CUT_MODE_STR = "V";

        /// <summary>
        /// CUT Blocks的最大数量
        /// </summary>
        public const int MAX_LENGTH_OF_CUT_RECORD_LIST = 100;

        #region ModuleInfo Factory Limitation

        /// <summary>
        /// Allowed data group count per module is 1 to 8 inclusive; zero groups is below the
        /// minimum.
        /// </summary>
        public const int MINI_DATA_GROUP_NUM = 1;
        public const int MAX_DATA_GROUP_NUM = 8;

        #endregion
    }
}
