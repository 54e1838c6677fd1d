namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 系数数组的压缩扩展（动态校正无 TBS 时的老驱动方式），算法在 CorrectionAlgorithm。
    /// </summary>
    internal static class CoefCompressExtension
    {
        /// <summary>
        /// 每点 pointCount 组 R G B 系数压缩成 layers × 4 字节（与 GetCoefSize 一致）。
        /// </summary>
        public static byte[] CompressSelfAdaption(this ushort[] coefArray, int layers, int pointCount)
        {
            return CorrectionAlgorithm.CorrectionFactorDecompression.CompressSelfAdaption(coefArray, layers, pointCount);
        }
    }
}
