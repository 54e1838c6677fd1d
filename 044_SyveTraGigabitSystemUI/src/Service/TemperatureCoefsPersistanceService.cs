/*
 * Saves and loads coefficient grids as binary files with three bytes per pixel, converting to and
 * from the four-byte-per-pixel buffers that RectTemperatureCoefs uses. Export writes a fixed
 * header (defaultCabinetID, broadcast flag 1, rgtBitLength) followed by the grid size. Import
 * reads that header back into a RectTemperatureCoefsOfFile.
 */
using SyveTra.GigabitSystem.UI.Model;
using System;
using System.Text;

namespace SyveTra.GigabitSystem.UI.Service
{
    public class TemperatureCoefsPersistanceService
    {
        /// <summary>
        /// The cabinet ID's length is counted in bytes of the default encoding, the same encoding
        /// Import uses to decode it.
        /// </summary>
        private int GetByteLength(string s)
        {
            return defaultEncoding.GetByteCount(s);
        }

        Encoding defaultEncoding = Encoding.Default;
        Encoding utf8 = Encoding.UTF8;
        public readonly int rgtBitLength = 8;
        public readonly int PixelLengthFromFile = 3;
        public readonly int ResultOK = 0;
        string defaultCabinetID = "1";

        // File layout (a placeholder: the tree gives only the constants above): the cabinet ID's
        // byte count (Int32) and its bytes in the default encoding, the broadcast flag (one byte),
        // the bit depth, width and height (Int32 each), then PixelLengthFromFile bytes (R, G, B)
        // per pixel, row by row. Numbers are little-endian.

        /// <summary>
        /// 从文件读温度系数；文件不完整时返回null
        /// </summary>
        public RectTemperatureCoefsOfFile Import(string filePath)
        {
            using (var reader = new System.IO.BinaryReader(System.IO.File.OpenRead(filePath), defaultEncoding))
            {
                // A file shorter than the header makes BinaryReader throw EndOfStreamException
                // here rather than returning null.
                int idLength = reader.ReadInt32();
                string cabinetID = defaultEncoding.GetString(reader.ReadBytes(idLength));
                bool isBroadCast = reader.ReadByte() != 0;
                int bit = reader.ReadInt32();
                int width = reader.ReadInt32();
                int height = reader.ReadInt32();
                // ReadBytes returns fewer bytes at end of file instead of throwing, and the length
                // check below turns that into null.
                byte[] fileData = reader.ReadBytes(width * height * PixelLengthFromFile);
                if (fileData.Length != width * height * PixelLengthFromFile)
                {
                    return null;
                }
                // Widens to four bytes per pixel. Width 2 and height 1 read 6 bytes into an 8-byte
                // array, leaving bytes 3 and 7 at 0.
                byte[] data = new byte[width * height * RectTemperatureCoefs.PixBitLength];
                for (int i = 0; i < width * height; i++)
                {
                    Array.Copy(fileData, i * PixelLengthFromFile, data, i * RectTemperatureCoefs.PixBitLength, PixelLengthFromFile);
                }
                return new RectTemperatureCoefsOfFile(cabinetID, isBroadCast, bit, width, height, data);
            }
        }

        /// <summary>
        /// 把温度系数写到文件（箱体ID为默认ID，广播，rgtBitLength 位）；成功返回true
        /// </summary>
        public bool Export(RectTemperatureCoefs coefs, string filePath)
        {
            if (coefs == null || string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            // ToData gives four bytes per pixel, and only the first three of each pixel are
            // written below: pixel i writes data[i*4] through data[i*4+2].
            byte[] data = coefs.ToData();
            using (var writer = new System.IO.BinaryWriter(System.IO.File.Create(filePath), defaultEncoding))
            {
                writer.Write(GetByteLength(defaultCabinetID));
                writer.Write(defaultEncoding.GetBytes(defaultCabinetID));
                writer.Write((byte)1);
                writer.Write(rgtBitLength);
                writer.Write(coefs.Width);
                writer.Write(coefs.Height);
                for (int i = 0; i < coefs.Width * coefs.Height; i++)
                {
                    writer.Write(data, i * RectTemperatureCoefs.PixBitLength, PixelLengthFromFile);
                }
            }
            // File.Create replaces an existing file, and I/O failures throw rather than returning
            // false.
            return true;
        }
    }
}
