/*
 * Plain data holder that pairs a gain byte array with the register group it targets; it has two
 * settable properties and no logic.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    public class CurrentGainParam
    {
        #region Property

        /// <summary>
        /// 电流信息
        /// </summary>
        public byte[] Gain { get; set; }
        /// <summary>
        /// 电流设置类型   驱动芯片1/2/3
        /// </summary>
        public RegisterGroupType CurrentGainGroupType { get; set; }

        #endregion

    }
}
