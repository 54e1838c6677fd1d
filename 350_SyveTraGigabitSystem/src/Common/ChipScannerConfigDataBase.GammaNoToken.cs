namespace SyveTra.GigabitSystem.Common
{
    public partial class ChipScannerConfigDataBase
    {
        /// <summary>
        /// 生成Gamma(不带token的写法，chip parts 054 and 018 call it): the same table as the overload
        /// with the 22-bit switch and a token, which does not use the token.
        /// </summary>
        public virtual bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray)
        {
            return GenerateGammaTable(scanBoardProp, hDEnable, isOpen22Bit, out gammaArray, null);
        }
    }
}
