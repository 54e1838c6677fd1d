using System;
using System.Collections.Generic;
using System.IO;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正客户端按区域读取系数（数据操作组 2、命令 0）的应答数据：逐像素的坐标和九个系数。
    /// 字节格式（树中没有，占位）：小端 int32 像素数，其后每像素 int32 X、int32 Y 和九个 ushort
    /// （Rr Gr Br Rg Gg Bg Rb Gb Bb），共 26 字节。LowGrayPackageData 读同样的格式。
    /// </summary>
    public class CoefsPackageData
    {
        /// <summary>一个像素记录的字节数</summary>
        internal const int PixelRecordLength = 4 + 4 + 9 * 2;

        public List<PixelCoefsMatrixInfo> PixelCoefsMatrixList { get; } = new List<PixelCoefsMatrixInfo>();

        public byte[] ToByte()
        {
            return WritePixels(PixelCoefsMatrixList);
        }

        internal static byte[] WritePixels(List<PixelCoefsMatrixInfo> pixels)
        {
            using (MemoryStream stream = new MemoryStream(4 + pixels.Count * PixelRecordLength))
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(pixels.Count);
                foreach (PixelCoefsMatrixInfo pixel in pixels)
                {
                    CoefsMatrix m = pixel.Coefs;
                    writer.Write(pixel.X);
                    writer.Write(pixel.Y);
                    foreach (ushort value in new[] { m.Rr, m.Gr, m.Br, m.Rg, m.Gg, m.Bg, m.Rb, m.Gb, m.Bb })
                    {
                        writer.Write(value);
                    }
                }
                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 读像素记录；长度与像素数不符（或为空）返回 false。
        /// </summary>
        internal static bool ReadPixels(byte[] data, out List<PixelCoefsMatrixInfo> pixels)
        {
            pixels = new List<PixelCoefsMatrixInfo>();
            if (data == null || data.Length < 4)
            {
                return false;
            }
            int count = BitConverter.ToInt32(data, 0);
            if (count < 0 || (long)count * PixelRecordLength != data.Length - 4)
            {
                return false;
            }
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data, 4, data.Length - 4)))
            {
                for (int i = 0; i < count; i++)
                {
                    int x = reader.ReadInt32();
                    int y = reader.ReadInt32();
                    CoefsMatrix m = new CoefsMatrix
                    {
                        Rr = reader.ReadUInt16(), Gr = reader.ReadUInt16(), Br = reader.ReadUInt16(),
                        Rg = reader.ReadUInt16(), Gg = reader.ReadUInt16(), Bg = reader.ReadUInt16(),
                        Rb = reader.ReadUInt16(), Gb = reader.ReadUInt16(), Bb = reader.ReadUInt16()
                    };
                    pixels.Add(new PixelCoefsMatrixInfo(x, y, m));
                }
            }
            return true;
        }
    }
}
