using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 模组编码的展开：扫描参数中数据组顺序、ABCD扫描码和RGB顺序按位段打包，
    /// 这里把打包的值展开成模组属性的数组（低位段对应下标0，与扫描板参数的打包顺序相同）。
    /// </summary>
    public static partial class CustomTransform
    {
        /// <summary>
        /// 数据组顺序：每组4位，如0x76543210展开为0,1,2,...,7。
        /// </summary>
        public static void IntToDataGroupSequence(uint value, ref byte[] dataGroupSequence)
        {
            Unpack(value, 4, MaxValue.MAX_MODULEDATAGROUP, ref dataGroupSequence);
        }

        /// <summary>
        /// ABCD扫描码：每行扫描4位，共16行。
        /// </summary>
        public static void IntToABCDCode(ulong value, ref byte[] scanABCDCode)
        {
            Unpack(value, 4, MaxValue.MAX_SCAN, ref scanABCDCode);
        }

        /// <summary>
        /// RGB顺序：每种颜色2位，如0xE4展开为0,1,2,3。
        /// </summary>
        public static void ByteToRGBCode(int value, ref byte[] rgbCode)
        {
            Unpack((ulong)(value & 0xFF), 2, MaxValue.COLOR_COUNT, ref rgbCode);
        }

        /// <summary>
        /// 模组多组工作时每组的起始行（组数上限为模组最大数据组数）。
        /// </summary>
        public static void CaculateModuleSubPartStartPos(byte dataGroup, byte[] dataGroupSequence, byte[] rowsCtrlByDataGroup, out byte[] startPositionOfDataGroup)
        {
            CaculateSubPartStartPos((byte)MaxValue.MAX_MODULEDATAGROUP, dataGroup, dataGroupSequence, rowsCtrlByDataGroup, out startPositionOfDataGroup);
        }

        /// <summary>
        /// 多组工作时每组的起始行：一组的起始行是物理顺序（dataGroupSequence给出的位置）排在它前面的
        /// 各组行数之和；dataGroup之后的项为0。
        /// </summary>
        public static void CaculateSubPartStartPos(byte maxDataGroup, byte dataGroup, byte[] dataGroupSequence, byte[] rowsCtrlByDataGroup, out byte[] startPositionOfDataGroup)
        {
            startPositionOfDataGroup = new byte[maxDataGroup];
            int[] rowsByPosition = new int[maxDataGroup];
            for (int i = 0; i < dataGroup; i++)
            {
                rowsByPosition[dataGroupSequence[i]] = rowsCtrlByDataGroup[i];
            }
            for (int i = 0; i < dataGroup; i++)
            {
                int totalRows = 0;
                for (int position = dataGroupSequence[i] - 1; position >= 0; position--)
                {
                    totalRows += rowsByPosition[position];
                }
                startPositionOfDataGroup[i] = (byte)totalRows;
            }
        }

        /// <summary>
        /// 按位段展开；数组为空或不够长时换成count长的新数组。
        /// </summary>
        private static void Unpack(ulong value, int bits, int count, ref byte[] target)
        {
            if (target == null || target.Length < count)
            {
                target = new byte[count];
            }
            ulong mask = (1UL << bits) - 1;
            for (int i = 0; i < count; i++)
            {
                target[i] = (byte)((value >> (i * bits)) & mask);
            }
        }
    }
}
