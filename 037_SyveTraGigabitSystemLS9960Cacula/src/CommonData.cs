/*
 * Holds shared data: a struct pairing an integer clock count with byte minimum and maximum values
 * for two-phase and four-phase cases.
 */
#region CommonData类声明

namespace SyveTra.GigabitSystem.LS9960Caculater
{
    public class CommonData
    {
        #region 变量声明
        // 公共的数据类型声明
        public struct ClockAndPhaseValue
        {
            public int Clock;   // 时钟数
            /// <summary>
            /// Each phase bound is a byte, limited to 0 through 255.
            /// </summary>
            public byte MinInTwoPhase;
            public byte MaxInTwoPhase;
            public byte MinInFourPhase;
            public byte MaxInFourPhase;
        }
        #endregion
    }
}
#endregion
