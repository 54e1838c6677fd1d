/*
 * Pairs a current-gain byte array with the register group type it belongs to.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    public class CurrentGainParam
    {
        /// <summary>
        /// 电流增益
        /// </summary>
        public byte[] Gain { get; set; }

        /// <summary>
        /// 当前电流增益的参数组类型
        /// </summary>
        public RegisterGroupType CurrentGainGroupType { get; set; }
    }

}
