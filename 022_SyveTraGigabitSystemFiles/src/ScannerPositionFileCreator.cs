using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 接收卡坐标文件（*.sp）：the positions of the receiving cards on one port of a sender, which
    /// the screen-config accessors send to the sender as a file (written for the build: the tree
    /// does not hold this class; only the members its callers use).
    /// PLACEHOLDER layout: one record a card, X then Y, each a 16-bit value low byte first, the
    /// order of the sender's per-scanner X/Y registers (SetEthernetPortScannerXY).
    /// </summary>
    public static class ScannerPositionFileCreator
    {
        public const int RecordLength = 4;

        public static bool WriteScannerPositionFile(string fileName, List<Point> positions, bool createDirectory)
        {
            if (string.IsNullOrEmpty(fileName) || positions == null)
            {
                return false;
            }
            string dir = Path.GetDirectoryName(fileName);
            if (createDirectory && !string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            byte[] data = new byte[positions.Count * RecordLength];
            for (int i = 0; i < positions.Count; i++)
            {
                data[i * RecordLength] = (byte)positions[i].X;
                data[i * RecordLength + 1] = (byte)(positions[i].X >> 8);
                data[i * RecordLength + 2] = (byte)positions[i].Y;
                data[i * RecordLength + 3] = (byte)(positions[i].Y >> 8);
            }
            File.WriteAllBytes(fileName, data);
            return true;
        }
    }
}
