using SyveTra.GigabitSystem.Common;

namespace GammaCoreProcess
{
    public static partial class GammaDealCore
    {
        /// <summary>
        /// 生成要下发给芯片的gamma表数据：按低有效或高有效生成gamma表，每项两字节
        /// </summary>
        /// <param name="scanBoardProp">接收卡参数</param>
        /// <param name="isLow">是否低有效gamma（界面上的低有效gamma选项）</param>
        /// <param name="isLowByteFirst">每项是否低字节在前</param>
        /// <returns>gamma表数据；生成失败返回null</returns>
        public static byte[] GenerateGammaTable(ScanBoardProperty scanBoardProp, bool isLow, bool isLowByteFirst)
        {
            int[] gammaArray;
            if (!GenerateGammaTable(out gammaArray, scanBoardProp, isLow) || gammaArray == null)
            {
                return null;
            }
            byte[] data = new byte[gammaArray.Length * 2];
            for (int i = 0; i < gammaArray.Length; i++)
            {
                byte low = (byte)gammaArray[i];
                byte high = (byte)(gammaArray[i] >> 8);
                data[i * 2] = isLowByteFirst ? low : high;
                data[i * 2 + 1] = isLowByteFirst ? high : low;
            }
            return data;
        }
    }
}
