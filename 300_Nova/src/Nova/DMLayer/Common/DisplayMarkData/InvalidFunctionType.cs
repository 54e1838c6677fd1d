namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 无效功能类型
    /// </summary>
    public enum InvalidFunctionType
    {
        /// <summary>
        /// 程序绑定
        /// </summary>
        ProgramBinding = 0,

        /// <summary>
        /// 箱体结构
        /// </summary>
        CabinetStruct,

        /// <summary>
        /// 效果调试
        /// </summary>
        EffectDebug,

        /// <summary>
        /// 箱体灰阶色温
        /// </summary>
        CabinetGrayscaleColoremperature,

        /// <summary>
        /// 校正对应色域亮度
        /// </summary>
        CalibrationColorGamutBrightness,

        // What the chip pages (158) mark invalid when the gamma table or the frequency table
        // changes; no codes in the tree, numbered on (placeholders).
        Gamma,
        Frequlency,
        MultiCreateBtn_Click,
    }
}
