using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// Every overload fills gammaArray as an out parameter. The bool result tells the caller
    /// whether that array is usable.
    /// </summary>
    public interface IChipGammaGenerate
    {
        bool IsSupportSpecialGamma
        {
            get;
        }

        bool IsSupportTwoTypeGamma
        {
            get;
        }

        /// <summary>
        /// gammaType
        /// </summary>
        CustomGammaType GammaType
        {
            get;
            set;
        }

    /// <summary>
    /// 根据扫描板内容属性生成Gamma表
    /// </summary>
    /// <param name="scanBoardProp">扫描板属性</param>
    /// <param name="gammaArray">返回生成的Gamma表</param>
    /// <param name="maxGammaY">Gamma系数</param>
    /// <param name="hDEnable">高清开关</param>
    /// <param name="token">TokenInfo对象，记录smartset传入的GammaGroupIndex信息</param>
        bool GenerateGammaTable(ScanBoardProperty scanBoardProp, int maxGammaY, HDEnableMode hDEnable, out int[] gammaArray,object token);

        /// <summary>
        /// 根据扫描板内容属性生成Gamma表(全刷新带非线性矫正屏体使用)
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="hDEnable">高清开关</param>
        /// <param name="gammaArray">返回生成的Gamma表</param>
        bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, out int[] gammaArray);

    /// <summary>
    /// 根据扫描板内容属性生成Gamma表
    /// </summary>
    /// <param name="scanBoardProp">扫描板属性</param>
    /// <param name="gammaArray">返回生成的Gamma表</param>
    /// <param name="maxGammaY">Gamma系数</param>
    /// <param name="hDEnable">高清开关</param>
    /// <param name="isOpen22Bit">是否打开高灰</param>
    /// <param name="token">TokenInfo对象，记录smartset传入的GammaGroupIndex信息</param>
        bool GenerateGammaTable(ScanBoardProperty scanBoardProp, int maxGammaY, HDEnableMode hDEnable, bool isOpen22Bit,out int[] gammaArray,object token);

    /// <summary>
    /// 根据扫描板内容属性生成Gamma表(全刷新带非线性矫正屏体使用)
    /// </summary>
    /// <param name="scanBoardProp">扫描板属性</param>
    /// <param name="hDEnable">高清开关</param>
    /// <param name="isOpen22Bit">是否打开高灰</param>
    /// <param name="gammaArray">返回生成的Gamma表</param>
        bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray,object token);

        /// <summary>
        /// Separate entry point that takes gray depth, video source, maximum gamma and the
        /// effective level explicitly rather than reading them from scanBoardProp.
        /// </summary>
        bool GenerateTBSGammaTable(ScanBoardProperty scanBoardProp, int graydepth, int videoSource, int maxgamma, ChipEffectiveType EffectiveType, out int[] gammaArray);
    }
}
