/*
 * Reads a gamma table from a text file into integers, packs such integers into little-endian
 * bytes, two or four per value, and finds a table's largest value. LoadGammaTableForFile produces
 * the int array that the other methods take.
 */
using Common.Log;
using System;
using System.IO;
using System.Linq;

namespace Nova.DMLayer.Object
{
    public class GammaTableInfo
    {
        private static char GAMMADIVIDE = '*';

        private static char GAMMARANGEDIVIDE = '#';

        private static char GAMMATABLEDIVIDE = ',';

        public static int[] LoadGammaTableForFile(string fileName)
        {
            try
            {
                // The text is trimmed of NUL characters and split on '*'. The first part must
                // parse as a byte, and the second part is split on '#', with its fifth field
                // holding comma-separated values. Example: "16*a#b#c#d#0,512,1023" yields {0, 512,
                // 1023}.
                string[] contents = File.ReadAllText(fileName).Trim('\0').Split(GAMMADIVIDE);
                byte bitDepth = 0;
                if (byte.TryParse(contents[0], out bitDepth))
                {
                    string[] rangeAndGammaTables = contents[1].Trim('\0').Split(GAMMARANGEDIVIDE);
                    string[] gammaTables = rangeAndGammaTables[4].Trim('\0').Split(GAMMATABLEDIVIDE);
                    int[] gammaArray = new int[gammaTables.Length];
                    for (int i = 0; i < gammaTables.Length; i++)
                    {
                        int value;
                        // Any entry that is not an integer, including an empty entry left by a
                        // trailing comma, makes the whole load return null.
                        if (!int.TryParse(gammaTables[i], out value))
                        {
                            return null;
                        }
                        gammaArray[i] = value;
                    }

                    return gammaArray;
                }
            }
            catch (Exception ex)
            {
                // A missing file, or too few '*' or '#' parts, throws and ends here. Callers then
                // get null, the same result as for a bit depth that fails to parse.
                LogHelper.WriteLog("GammaTableInfo.LoadGammaTableForFile", ex);
            }

            return null;
        }

        public static byte[] GetGammaTableValue(int[] gammaArray)
        {
            if (gammaArray == null || gammaArray.Length == 0)
            {
                return null;
            }
            // Each value takes two bytes, low byte first, and bits above 16 are dropped: 0x1234
            // becomes 0x34, 0x12. Index i advances twice per value, once inside the body and once
            // in the loop header.
            byte[] gammaValues = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaValues[i] = (byte)gammaArray[j];
                i++;
                gammaValues[i] = (byte)(gammaArray[j] >> 8);
            }
            return gammaValues;
        }

        public static byte[] GetGammaTable4Bytes(int[] gammaArray)
        {
            // Same layout with all four bytes of each value: 300 becomes 0x2C, 0x01, 0x00, 0x00.
            byte[] gammaValues = new byte[gammaArray.Length * 4];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaValues[i] = (byte)gammaArray[j];
                i++;
                gammaValues[i] = (byte)(gammaArray[j] >> 8);
                i++;
                gammaValues[i] = (byte)(gammaArray[j] >> 16);
                i++;
                gammaValues[i] = (byte)(gammaArray[j] >> 24);
            }
            return gammaValues;
        }

        public static uint GetMaxGammaValue(int[] gammaArray)
        {
            if (gammaArray == null || gammaArray.Length == 0)
            {
                // A null or empty table reports 0xFFFF as its maximum.
                return 0xFFFF;
            }
            return (uint)gammaArray.Max();
        }

        public static uint GetMaxGammaValue(uint[] gammaArray)
        {
            if (gammaArray == null || gammaArray.Length == 0)
            {
                return 0xFFFF;
            }
            return gammaArray.Max();
        }
    }
}
