using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 发送卡硬件打屏：把页面选的画面（点、块、棋盘格、回字形）做成每个接DVI的发送卡的打屏参数。
    /// The senders are those in CurruntRectDVIRectInfoList that have a DVI input (the online page
    /// fills it from the senders' replies). Each gets one 256-byte parameter block, written by the
    /// context at the card's display-parameter address (0x02A00000) and enabled with 0xA8: byte 0 is
    /// 0xA8 and byte 1 the pattern type, as in the context's black-screen block; the rest of the
    /// layout is a placeholder (little-endian): the area X, Y, width, height (4 bytes each), the
    /// red, green and blue brightness (1 byte each), the interval or cell width and height
    /// (2 bytes each), then the inner area and its colour for the return (回字形) screen and the
    /// odd/even flag for the chessboard.
    /// </summary>
    public class HardwareScreen
    {
        private const int ParamBlockLength = 256;
        private const byte ParamEnable = 0xA8;
        /// <summary>Pattern folders kept before each send (placeholder).</summary>
        private const int KeptPatternFolders = 10;

        private static readonly Lazy<HardwareScreen> _lazy = new Lazy<HardwareScreen>(() => new HardwareScreen());

        public static HardwareScreen Instance { get { return _lazy.Value; } }

        /// <summary>
        /// 当前屏上各发送卡及其是否有DVI输入
        /// </summary>
        public List<SenderDVIRectInfo> CurruntRectDVIRectInfoList { get; set; }

        /// <summary>
        /// 取选中画面在各发送卡上的打屏参数；没有接DVI的发送卡或没有画面参数时返回false
        /// </summary>
        public bool GetSelectDisplayInfoSendParameter(ScreenOperationMode screenOperationMode, HWDisplayParameterTemp hWDisplayParameter,
            out List<SenderHWScreenParam> senderHWScreenParams, SubpixelLightPointMode subpixelLightPointMode = SubpixelLightPointMode.unknow)
        {
            senderHWScreenParams = new List<SenderHWScreenParam>();
            byte[] block = hWDisplayParameter == null ? null : BuildParamBlock(hWDisplayParameter);
            if (block == null || CurruntRectDVIRectInfoList == null)
            {
                return false;
            }
            foreach (SenderDVIRectInfo sender in CurruntRectDVIRectInfoList.Where(s => s.isExsitDVI))
            {
                senderHWScreenParams.Add(new SenderHWScreenParam
                {
                    ComPort = sender.ComPort,
                    senderIndex = sender.SenderIndex,
                    PatternType = DisplayPatternType.DotCorrectionPattern,
                    DotScreenYXPParamData = (byte[])block.Clone()
                });
            }
            return senderHWScreenParams.Count > 0;
        }

        /// <summary>
        /// 颜色与灰阶对应的红绿蓝亮度：颜色的位0、1、2分别为红、绿、蓝，选中的分量取灰阶（限在0~255）
        /// </summary>
        public static byte[] GetRGBBrightness(byte color, int grayScale)
        {
            byte value = (byte)Math.Max(0, Math.Min(255, grayScale));
            return new byte[]
            {
                (color & 0x01) != 0 ? value : (byte)0,
                (color & 0x02) != 0 ? value : (byte)0,
                (color & 0x04) != 0 ? value : (byte)0
            };
        }

        /// <summary>
        /// 点屏数据按位展开（每字节高位在前），每位一个 0 或 1
        /// </summary>
        public static List<byte> ConvertToBitList(byte[] data)
        {
            List<byte> bits = new List<byte>();
            foreach (byte value in data ?? new byte[0])
            {
                for (int bit = 7; bit >= 0; bit--)
                {
                    bits.Add((byte)((value >> bit) & 0x01));
                }
            }
            return bits;
        }

        /// <summary>
        /// 清理保存的打屏画面：只留最近的若干个文件夹（文件夹名是发送时间，按名称排序）
        /// </summary>
        public static void CleanOldPatternFolders(string patternSaveBasePath)
        {
            if (!Directory.Exists(patternSaveBasePath))
            {
                return;
            }
            foreach (string folder in Directory.GetDirectories(patternSaveBasePath).OrderByDescending(f => f).Skip(KeptPatternFolders - 1))
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (IOException)
                {
                    // A folder still in use stays until the next clean.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        private static byte[] BuildParamBlock(HWDisplayParameterTemp parameter)
        {
            byte[] block = new byte[ParamBlockLength];
            block[0] = ParamEnable;
            block[1] = (byte)parameter.PatternType;
            int offset = 2;
            switch (parameter.PatternType)
            {
                case DisplayPatternType.Pattern:
                    HWDisplayParameterPattern pattern = parameter.PatternParameter;
                    if (pattern == null)
                    {
                        return null;
                    }
                    offset = PutArea(block, offset, pattern.DisplayRectInfo, pattern.RedBrightValue, pattern.GreenBrightValue, pattern.BlueBrightValue);
                    offset = PutSize(block, offset, pattern.IntervalPixelsX, pattern.IntervalPixelsY);
                    break;
                case DisplayPatternType.Block:
                    HWDisplayParameterBlock blockParameter = parameter.BlockParameter;
                    if (blockParameter == null)
                    {
                        return null;
                    }
                    offset = PutArea(block, offset, blockParameter.DisplayRectInfo, blockParameter.RedBrightValue, blockParameter.GreenBrightValue, blockParameter.BlueBrightValue);
                    offset = PutSize(block, offset, blockParameter.IntervalPixelsX, blockParameter.IntervalPixelsY);
                    offset = PutSize(block, offset, blockParameter.BlackSize.Width, blockParameter.BlackSize.Height);
                    break;
                case DisplayPatternType.ChessboardScreen:
                    HWDisplayParameterChessboard chessboard = parameter.ChessboardParameter;
                    if (chessboard == null)
                    {
                        return null;
                    }
                    SelectArea area = chessboard.SelectArea;
                    RGBComponentValue rgb = chessboard.RGBComponentValue;
                    offset = PutArea(block, offset, new Rectangle(area.BegPixelCol, area.BegPixelRow, area.PixelWidth, area.PixelHeight),
                        rgb.RedBrightValue, rgb.GreenBrightValue, rgb.BlueBrightValue);
                    offset = PutSize(block, offset, chessboard.CheckerboardSize.Width, chessboard.CheckerboardSize.Height);
                    block[offset++] = (byte)chessboard.Odevity;
                    break;
                case DisplayPatternType.ReturnScreen:
                    HWDisplayParameterReturn returnScreen = parameter.ReturnParameter;
                    if (returnScreen == null)
                    {
                        return null;
                    }
                    offset = PutArea(block, offset, returnScreen.SelectArea, returnScreen.SelectRGBValue.RedBrightValue,
                        returnScreen.SelectRGBValue.GreenBrightValue, returnScreen.SelectRGBValue.BlueBrightValue);
                    offset = PutSize(block, offset, 0, 0);
                    offset = PutArea(block, offset, returnScreen.MiddleArea, returnScreen.MiddleRGBValue.RedBrightValue,
                        returnScreen.MiddleRGBValue.GreenBrightValue, returnScreen.MiddleRGBValue.BlueBrightValue);
                    break;
                default:
                    return null;
            }
            return block;
        }

        private static int PutArea(byte[] block, int offset, Rectangle area, int red, int green, int blue)
        {
            foreach (int value in new[] { area.X, area.Y, area.Width, area.Height })
            {
                BitConverter.GetBytes(value).CopyTo(block, offset);
                offset += 4;
            }
            block[offset++] = (byte)red;
            block[offset++] = (byte)green;
            block[offset++] = (byte)blue;
            return offset;
        }

        private static int PutSize(byte[] block, int offset, int width, int height)
        {
            BitConverter.GetBytes((ushort)width).CopyTo(block, offset);
            BitConverter.GetBytes((ushort)height).CopyTo(block, offset + 2);
            return offset + 4;
        }
    }
}
