namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 读回的扩展伽玛表是否可用：有 MaxValue.GAMMAVALUE_COUNT 个字节（与扫描板属性中的扩展伽玛表同长），
        /// 且不全为 0（全 0 表示板上没有写过扩展伽玛）。
        /// </summary>
        public static bool CheckExtendGammaIsValid(byte[] gammaTable)
        {
            if (gammaTable == null || gammaTable.Length != MaxValue.GAMMAVALUE_COUNT)
            {
                return false;
            }
            foreach (byte value in gammaTable)
            {
                if (value != 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
