/*
 * Supplies fixed special-IC data for chip type code 0x199, the same code that
 * ChipMBS7752ScannerConfigData reports. Each RAM property returns a constant hex-digit string, and
 * the same literal comes back on every read.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;

    public class ChipMBS7752SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType value is built on each read rather than cached in a field.
                return new ChipType(0x199, false);
            }
        }

        public override string RamAStr
        {
            // Constant text; the table strings below follow the same pattern and never change at
            // run time.
            get { return "01808010010604240180802006911C501980803542E8C48501880031008404850000A232008204080000805F00820408"; }
        }

        public override string RamBStr
        {
            get { return "0000801001010324000080100C010201000080302201020600008031020103070000A232020102060000C434020102040000805F02010204"; }
        }

        public override string RamDStr
        {
            get { return "018080102D1D34780180802026921A480182021AA771DCD10180804020C3821F00A980400083027801808050208202100000A233208202100180807026921A480181027AA771DCD10000800F20820208"; }
        }

        public override string RamA_100Str
        {
            get { return "088500000000002f018080001D1D347C018080000D1D34780180804006901A48118904356267C8AD018080601D1D347C0180807006901A48118904656267C8AD0080800F00030218"; }
        }

        public override string ICRamAStr
        {
            get { return "070605040b0a0908100f0e0c1413121100001615"; }
        }
    }
}
