/*
 * Supplies fixed register A, B and D configuration strings for special driver-chip initialization,
 * filed under the CFD_8385 chip type.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// C8385芯片特殊初始化驱动芯片数据（后添加）
    /// </summary>
    public class ChipMBI5759BBSpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new chip type object is built on each read.
            get { return new ChipType((int)GammaEnum.CFD_8385, false); }
        }

        /// <summary>
        /// 寄存器A配置数据
        /// </summary>
        public override string RamAStr
        {
            // A fixed hexadecimal string that is returned unchanged on every read.
            get{return "01808010010504140180802007111C4401808035440B04850180804007111C4401808059450D04850180806007111C440180807A460F04850180808007111C440180809B49150485018080A007111C44018080BC4A170485018080C007111C44018080DD4B190485018800D1008404850000A2D2008204080000800F00820408";}
        }
        
        /// <summary>
        /// 寄存器B配置数据
        /// </summary>
        public override string RamBStr
        {
            // A fixed hexadecimal string that is returned unchanged on every read.
            get{return "0000801000000420000080200000000600008021000000070000A222000000060000C424000000040000805F00000004";}
        }

        /// <summary>
        /// 寄存器D配置数据
        /// </summary>
        public override string RamDStr{
            // A fixed hexadecimal string that is returned unchanged on every read.
            get { return "8000A2032082041801808020218606200180803027921e4801808045A50D028500008051208103870200A24320810418000444442081040800018600208104080000800F20810408"; }
        }
    }
}
