namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片编号（按芯片名取用）：callers build a chip from it as new ChipType((ushort)ChipTypeEnum.X).
    /// Each code is the one the chip's own plug-in files give.
    /// </summary>
    public enum ChipTypeEnum : ushort
    {
        /// <summary>TL3102UD (its plug-in, 323, gives 0x0107)</summary>
        TL3102UDType = 0x0107,

        /// <summary>DP3368 (its plug-in, 121, gives 319; ChipType.Chip_DP3368)</summary>
        ChipDP3368 = 319,

        /// <summary>ICND1065 (its plug-in, 381, gives 0x0126; ChipType.Chip_ICND1065)</summary>
        ICND1065 = 0x0126,

        /// <summary>HX8932 (its plug-in, 349, gives 390)</summary>
        ChipHX8932 = 390,

        /// <summary>CFD304 (its plug-in, 385, gives 401 in the RGBV extend property and scanner config)</summary>
        CFD304 = 401,

        /// <summary>MBI5864 (its plug-in, 113, names it so and as IndependentPWM_MBI5864; ChipType.Chip_MBI5864)</summary>
        MBI5864 = 268,
        IndependentPWM_MBI5864 = MBI5864,

        /// <summary>DP3265 series (its plug-in, 227, names it so; its extend page, which edits this chip's property, gives 318)</summary>
        DP3265Series = 318,
    }
}
