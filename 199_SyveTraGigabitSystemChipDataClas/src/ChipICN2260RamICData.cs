/*
 * Supplies this chip's RAM data to the base class: the chip type is the value 291 shared by the
 * other ICN2260 classes, and RamAStr returns a fixed hexadecimal string unchanged.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICN2260RamICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get { return (ChipType)291; }
        }

        public override string RamAStr
        {
            get
            {
                return "090080101000204009008020000020400980803900003060290080400000204009008050100020400900806000002040098080790000306001808085000003062900809000002040090080a010002040090080b000002040098080c900003060018080d1000002852900a29220002040010080ef00004080";
            }
        }
    }
}
