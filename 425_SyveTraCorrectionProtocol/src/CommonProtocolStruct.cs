/*
 * Fixed-layout value structs (sequential, 4-byte packing) whose fields keep their declaration
 * order when marshalled, describing pixel areas, checkerboard cells and RGB brightness.
 */
using System;
using System.Runtime.InteropServices;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 选择区域
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SelectArea
    {
        /// <summary>
        /// The selection's last column is BegPixelCol + PixelWidth - 1; for example, start 3 with
        /// width 4 covers columns 3 to 6.
        /// </summary>
        public int BegPixelCol;             // 起始像素点列数（从1起）
        public int BegPixelRow;             // 起始像素点行数（从1起）
        public int PixelWidth;              // 水平占用的像素点数量
        public int PixelHeight;             // 垂直占用的像素点数量
    }

    /// <summary>
    /// 区域的组成单位
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CheckerboardSize
    {
        public int Width;                   // 格子的长度
        public int Height;                  // 格子的宽度
    }

    /// <summary>
    /// 矩形区域
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CheckerboardAreaNormal
    {
        public int AreaWidth;               // 区域的格子个数（长度）
        public int AreaHeight;              // 区域的格子个数（宽度）    
    }

    /// <summary>
    /// 色彩值RGB
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RGBComponentValue
    {
        /// <summary>
        /// Pack = 4 only caps alignment, so these three bytes sit back to back with no padding
        /// between them.
        /// </summary>
        public Byte RedBrightValue;         // 红色亮度
        public Byte GreenBrightValue;       // 绿色亮度
        public Byte BlueBrightValue;        // 蓝色亮度
    }
}
