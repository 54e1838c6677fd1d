/*
 * Supplies the GALVITRA2200 chip type and fixed RAM data strings to the special-IC base class.
 * Every property returns a constant, so repeated reads give identical text, and no member keeps
 * any state.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// GALVITRA2200芯片专用IC数据管理
    /// </summary>
    public class ChipGALVITRA2200SpecialICData : Common.ChipSpecialICDataBase
    {
        /// <summary>
        /// The constructor does nothing, since all data lives in the property getters.
        /// </summary>
        public ChipGALVITRA2200SpecialICData()
        {         
        }

        public override Common.ChipType ChipType
        {
            get
            {
                // Returns the CHIP_GALVITRA2200 member of Common.ChipType directly.
                return Common.ChipType.CHIP_GALVITRA2200;
            }
        }

        /// <summary>
        ///  RAM A区数据字符串 
        /// </summary>
        public override string RamAStr
        {
            get
            {
                return "0180800001870E28018080000591225001808000071122500180800A0288048501880041008404850000A242000002100000806F00000210";
            }
        }

        /// <summary>
        /// RAM B区数据字符串
        /// </summary>
        public override string RamBStr
        {
            get
            {
                return "0000800001870E28080080000000000608008001000001070800A222000000060800C424000000040800805F00000004";
            }
        }

        /// <summary>
        ///  RAM D区数据字符串
        /// </summary>
        public override string RamDStr
        {
            get
            {
                // The D-region text is split over two literals joined with +, and the returned
                // value is their concatenation.
                return "0180800021870E280180800025912250018080002711225001820035A288048500DA004000000114018080002711225001808009A28804850000" +
                        "A27300000A140200808000000064000080000000204c0000A2830000021001808000271122500180800AA28804850180800BA2880485000080DF20000210";
            }
        }

        /// <summary>
        /// GIC的A区数据字符串(目前没有外部GIC)
        /// </summary>
        public override string ICRamAStr
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// GIC的D区数据字符串(目前没有外部GIC)
        /// </summary>
        public override string ICRamDStr
        {
            get
            {
                return "";
            }
        }
    }
}
