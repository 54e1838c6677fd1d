/*
 * Reads a gamma table from a text file and turns integer tables into little-endian byte blocks or
 * a maximum value. LoadGammaTableForFile yields the int array. GetGammaTableValue packs that array
 * as two bytes per entry and GetGammaTable4Bytes as four. GetMaxGammaValue reports the largest
 * entry, or 65535 for null or empty input.
 */
using System;
using System.Diagnostics;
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
                // The text is split on '*', and the first part must parse as a byte. The second
                // part is split on '#', and its fifth piece (index 4) holds the comma-separated
                // table. A file with too few parts throws an index exception, which the catch
                // turns into null.
                string[] lines = File.ReadAllText(fileName).Trim('\0').Split(GAMMADIVIDE);
                byte colorCalMode = 0;
                if (byte.TryParse(lines[0], out colorCalMode))
                {
                    string[] gammaUnitArray = lines[1].Trim('\0').Split(GAMMARANGEDIVIDE);
                    string[] gammaArray = gammaUnitArray[4].Trim('\0').Split(GAMMATABLEDIVIDE);
                    int[] gammaArr = new int[gammaArray.Length];
                    for (int i = 0; i < gammaArray.Length; i++)
                    {
                        // One unparsable entry rejects the whole table rather than giving a
                        // partial array.
                        if (!int.TryParse(gammaArray[i], out gammaArr[i]))
                        {
                            return null;
                        }
                    }
                    return gammaArr;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return null;
        }

        public static byte[] GetGammaTableValue(int[] gammaArray)
        {
            if (gammaArray == null || gammaArray.Length == 0)
            {
                return null;
            }

            byte[] data = new byte[gammaArray.Length * 2];
            // i advances twice per entry, once in the body and once in the header, so entry j
            // lands at bytes 2j and 2j+1, low byte first; bits above 16 are dropped. Example:
            // 0x1234 gives 0x34 then 0x12.
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                data[i] = (byte)gammaArray[j];
                i++;
                data[i] = (byte)(gammaArray[j] >> 8);
            }
            return data;
        }

        public static byte[] GetGammaTable4Bytes(int[] gammaArray)
        {
            // Same layout with four bytes per entry, but there is no null or empty check, so a
            // null array throws.
            byte[] data = new byte[gammaArray.Length * 4];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                data[i] = (byte)gammaArray[j];
                i++;
                data[i] = (byte)(gammaArray[j] >> 8);
                i++;
                data[i] = (byte)(gammaArray[j] >> 16);
                i++;
                data[i] = (byte)(gammaArray[j] >> 24);
            }
            return data;
        }

        public static uint GetMaxGammaValue(int[] gammaArray)
        {
            if (gammaArray == null || gammaArray.Length == 0)
            {
                return 65535u;
            }

            return (uint)gammaArray.Max();
        }

        public static uint GetMaxGammaValue(uint[] gammaArray)
        {
            if (gammaArray == null || gammaArray.Length == 0)
            {
                return 65535u;
            }

            return gammaArray.Max();
        }
    }
}
