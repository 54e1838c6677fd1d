namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片类型ICND3069
    /// </summary>
    public static class ChipCoreICND3069
    {
        /// <summary>
        /// 芯片配置寄存器个数 每个寄存器16位
        /// </summary>
        internal const int RegisterCount = 96;

        #region "GAMMA调试"

        /// <summary>
        /// "GAMMA曲线","线性系数",
        /// </summary>
        [System.Runtime.InteropServices.DllImport("IcnGamma.dll",
              EntryPoint = "GammaV3_Variable_BitWidth_Exponent",
              CharSet = System.Runtime.InteropServices.CharSet.Ansi,
              CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]       
        unsafe internal static extern int GammaV3_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        #endregion
    }
}
