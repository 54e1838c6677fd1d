using System.Runtime.InteropServices;
using SyveTra.CorrectionProtocol;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 动态区域系数文件头
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DynamicAreaCoefFileHeader
    {
        /// <summary>
        /// 多层灰度个数
        /// </summary>
        public int MultiLayerNumber;
        /// <summary>
        /// 多层灰度列表
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public uint[] GrayScaleListMultiLayer;
        /// <summary>
        /// 多层灰度区间列表
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] GrayIntervalListMultiLayer;
        /// <summary>
        /// 动态灰度个数
        /// </summary>
        public int DynamicNumber;
        /// <summary>
        /// 动态灰度列表
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public uint[] GrayScaleListDynamic;
        /// <summary>
        /// 动态灰度区间列表
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] GrayIntervalListDynamic;
        /// <summary>
        /// 动态灰度校正颜色模式
        /// </summary>
        public CorrectionColorMode DynamicCorrectionColorMode;
        /// <summary>
        /// 像素区域
        /// </summary>
        public PixelArea2 PixelArea;
    }
}
