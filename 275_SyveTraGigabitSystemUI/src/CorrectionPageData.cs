using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一个像素的系数矩阵及其在屏体上的坐标（读回系数按行、再按列排序后回给客户端）。
    /// </summary>
    public class PixelCoefsMatrixInfo
    {
        public PixelCoefsMatrixInfo(int x, int y, CoefsMatrix coefs)
        {
            X = x;
            Y = y;
            Coefs = coefs;
        }

        public int X { get; set; }

        public int Y { get; set; }

        public CoefsMatrix Coefs { get; set; }
    }

    /// <summary>
    /// 一个像素的九个系数，按接收卡存放的顺序：Rr Gr Br Rg Gg Bg Rb Gb Bb。
    /// </summary>
    public struct CoefsMatrix
    {
        public ushort Rr;
        public ushort Gr;
        public ushort Br;
        public ushort Rg;
        public ushort Gg;
        public ushort Bg;
        public ushort Rb;
        public ushort Gb;
        public ushort Bb;
    }

    /// <summary>
    /// 进入校正命令要发往的一个网口：串口名、屏号、发送卡、网口、接收卡（0xFFFF 为全部）和包号。
    /// </summary>
    public class ScreenRequestParam
    {
        public string ComPort { get; set; }

        public int ScreenIndex { get; set; }

        public byte SenderIndex { get; set; }

        public byte Port { get; set; }

        public ushort RecvCardIndex { get; set; }

        public byte PackId { get; set; }
    }

    /// <summary>
    /// 进入校正命令的参数：HD 使能模式、全局亮度、接收卡参数、红色 8 位 Gamma 表，以及是否下发 Gamma 表。
    /// </summary>
    public class CorrectionEnterParam
    {
        public HDEnableMode HDEnableMode { get; set; }

        public byte GlobalBrightness { get; set; }

        public byte[] RecvCardParam { get; set; }

        public byte[] Red8BitGamma { get; set; }

        public bool IsNeedSetGammaTable { get; set; }
        /// <summary>接收卡参数表解析后的扫描板属性（光点校正工具读回）；无时为 null。</summary>
        public ScanBoardProperty ScanBdProp { get; set; }
        /// <summary>LS99XX 系列驱动芯片的 PM 数据（光点校正工具读回）；无时为 null。</summary>
        public byte[] LS99XXChipPmData { get; set; }
    }

    /// <summary>
    /// 一块接收卡的模组排布：它在屏体上的位置、大小和读回的各模组位置。
    /// </summary>
    public class ScannerModuleTopologyInfo
    {
        public string SelectedPortName { get; set; }

        public byte SenderIndex { get; set; }

        public byte PortIndex { get; set; }

        public ushort ConnectIndex { get; set; }

        public int StartX { get; set; }

        public int StartY { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public List<ModuleTopologyInfo> ModuleTopologyInfoList { get; set; }
    }

    /// <summary>
    /// 画 Flash 模组信息时一块接收卡所在的屏体区域和偏移。
    /// </summary>
    public class RectangleInfo
    {
        public Rectangle ScreenRect { get; set; }

        public Point screenOffset { get; set; }
    }

    /// <summary>
    /// 画 Flash 模组信息时的串口、屏号和虚拟像素模式。
    /// </summary>
    public class AddRectangleInfo
    {
        public string CommPort { get; set; }

        public int ScreenIndex { get; set; }

        public VirtualModeType VirModeType { get; set; }
    }
}
