/*
 * Holds coordinate constants for a virtual point: -1 for X and Y, with 255 as an alternative value
 * for each.
 */
namespace Nova.DMLayer.Common
{
    public class ModuleConstant
    {
        /// <summary>
        /// 虚拟点的坐标
        /// </summary>
        public const int VIRTUAL_POINT_X = -1;
        public const int VIRTUAL_POINT_Y = -1;
        public const int VIRTUAL_POINT_X_ANOTHER_VALUE = 255;
        public const int VIRTUAL_POINT_Y_ANOTHER_VALUE = 255;
    }
}
