/*
 * Plain data holder for a register address and the bit range within it, filled either through the
 * properties or all at once through the three-argument constructor.
 */
using Newtonsoft.Json;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
    /// <summary>
    ///  寄存器管理类
    /// </summary>
    public class RegisterAddressModel
    {
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// 起始位
        /// </summary>
        public int StartBit { get; set; }
        /// <summary>
        /// 结束位
        /// </summary>
        public int EndBit { get; set; }
        public RegisterAddressModel()
        {

        }
        /// <summary>
        /// Stores the arguments as given; nothing orders or bounds the start and end bits.
        /// </summary>
        public RegisterAddressModel(int address,int startBit,int endBit)
        {
            Address = address;
            StartBit = startBit;
            EndBit = endBit;
        }
    }
}
