/*
 * Loads register data from a file into a buffer of fixed length, and checks whether two register
 * buffers hold identical bytes.
 */
using System.IO;

namespace SyveTra.GigabitSystem.ChipFile
{
    public static class ChipRegisterFile
    {
        public static bool ReadRegisterDataFromFile(string fileName, int registerDataLen, out byte[] data)
        {
            // The buffer is allocated before the existence check, so a missing file still yields a
            // zero-filled array of registerDataLen bytes.
            data = new byte[registerDataLen];
            if (!File.Exists(fileName)) return false;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                int readData = 0;
                int index = 0;
                readData = fs.ReadByte();
                // Copying stops at end of file or after registerDataLen bytes. For a length of 4,
                // a 6-byte file gives its first 4 bytes, and a 2-byte file leaves the last 2 bytes
                // zero and still returns true.
                while (readData != -1)
                {
                    data[index] = (byte)readData;
                    readData = fs.ReadByte();
                    index++;
                    if (index >= registerDataLen) break;
                }
                fs.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                fs.Close();
                return false;
            }
        }

        public static bool CompareGegisterData(byte[] data1, byte[] data2)
        {
            // Null or empty arrays never count as equal, not even two empty arrays.
            if (data1 == null || data1.Length == 0 || data2 == null || data2.Length == 0)
            {
                return false;
            }
            if (data1.Length != data2.Length) return false;
            for (int i = 0; i < data1.Length; i++)
            {
                if (data1[i] != data2[i]) return false;
            }
            return true;
        }
    }
}
