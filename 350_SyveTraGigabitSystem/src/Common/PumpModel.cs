namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 泵电模式.
    /// </summary>
    public enum PumpModel
    {
        /// <summary>
        /// 无泵电.
        /// </summary>
        NoPump = 0,

        /// <summary>
        /// 区域间顺序泵电.
        /// </summary>
        pumpByGroup = 2,

        /// <summary>
        /// 区域间间隔泵电.
        /// </summary>
        pumpByCabinet = 1,
        // Names the irregular-cabinet editor (027) uses: no pump, separate pumps per group (model 2) and one pump per cabinet (model 1).
        None = NoPump,
        SeparatePump = pumpByGroup,
        Model_2 = pumpByGroup,
        CommonCabinetPump = pumpByCabinet,
        Model_1 = pumpByCabinet
    }

}
