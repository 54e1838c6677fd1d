namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 0x00寄存器 正常扫速的灰度时钟数
    /// </summary>
    public enum MultiplierGrade
    {
        /// <summary>
        /// 一个增长等级
        /// </summary>
        OneGrade = 0x00,

        /// <summary>
        /// 四个增长等级
        /// </summary>
        TwoGrade = 0x02,

        /// <summary>
        /// 八个增长等级
        /// </summary>
        ThreeGrade = 0x03,

        /// <summary>
        /// 16个增长等级
        /// </summary>
        FourGrade = 0x04,

        /// <summary>
        /// 128个增长等级
        /// </summary>
        SevenGrade = 0x05,

        /// <summary>
        /// 256个增长等级
        /// </summary>
        EightGrade = 0x06
    }

    /// <summary>
    /// PWM灰度模式
    /// </summary>
    public enum PWMModel
    {
        /// <summary>
        /// 单倍最大模式
        /// </summary>
        OneModel = 0x00,

        /// <summary>
        /// 双倍最大模式
        /// </summary>
        TwoModel = 0x01,
    }

    /// <summary>
    /// 开路检测电压档位
    /// </summary>
    public enum OpenTestVoltageGrade
    {
        /// <summary>
        /// 一挡
        /// </summary>
        OneVoltageGrade = 0x00,

        /// <summary>
        /// 二挡
        /// </summary>
        TwoVoltageGrade = 0x01,

        /// <summary>
        /// 三挡
        /// </summary>
        ThreeVoltageGrade = 0x02,

        /// <summary>
        /// 四挡
        /// </summary>
        FourVoltageGrade = 0x03
    }

    /// <summary>
    /// 消除电容充放电目标值
    /// </summary>
    public enum LowAshGrade
    {
        /// <summary>
        /// 固定模式下该模式不生效
        /// </summary>
        NotEffective = 0x00,

        /// <summary>
        /// 一挡
        /// </summary>
        OneGrade = 0x01,

        /// <summary>
        /// 二挡
        /// </summary>
        TwoGrade = 0x02,

        /// <summary>
        /// 三挡
        /// </summary>
        ThreeGrade = 0x03
    }
}
