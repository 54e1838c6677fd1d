using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片是否支持生成Gamma的相关参数
    /// </summary>
    public interface IChipGammaGenerate
    {
        /// <summary>
        /// 芯片是否支持生成自定义的Gamma表
        /// </summary>
        bool IsSupportSpecialGamma { get;}

        /// <summary>
        /// 针对5041L等种芯片支持 1.8 2.2 2.6参数生成Gamma
        /// </summary>
        bool IsSupportTwoTypeGamma { get;}

        /// <summary>
        /// 生成Gamma表的对应值
        /// </summary>
        CustomGammaType GammaType { get; set; }

        /// <summary>
        /// 生成Gamma表
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="maxGammaY">Gamma最大值</param>
        /// <param name="hDEnable">HD模式</param>
        /// <param name="isOpen22Bit">是否启用2.2 Gamma位宽（5041L)</param>
        /// <param name="gammaArray">生成Gamma表</param>
        /// <param name="token">校正传递参数的token 当Proto接收到该参数为token时实现需要处理(仅支持5041L芯片通过值映射方式实现)</param>
        /// <returns>成功与否</returns>
        bool GenerateGammaTable(ScanBoardProperty scanBoardProp, int maxGammaY, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token);

        /// <summary>
        /// 生成Gamma表
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="hDEnable">HD模式</param>
        /// <param name="isOpen22Bit">是否启用2.2 Gamma位宽（5041L)</param>
        /// <param name="gammaArray">生成Gamma表</param>
        /// <param name="token">校正传递参数的token 当Proto接收到该参数为token时实现需要处理(仅支持5041L芯片通过值映射方式实现)</param>
        /// <returns>成功与否</returns>
        bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token);
    }
}
