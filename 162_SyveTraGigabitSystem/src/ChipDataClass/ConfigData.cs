/*
 * Holds shared constants: the chip type number that ChipICND1065LExtendProperty passes to its
 * ChipType, and a lookup table of PMNRStruct entries.
 */
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class ConfigData
    {
       public static int ChipType { get; } = 386;

       /// <summary>
       /// The table has sixteen rows in ascending R from 0.5 to 10. In each row R equals P divided
       /// by M, M being 2 for the half-step rows and 1 otherwise, and N is 0 throughout.
       /// </summary>
       public static readonly PMNRStruct[] PMNRStruct8Data =
       {
        new PMNRStruct() { R = 0.5f, P = 1, M = 2, N = 0 },
        new PMNRStruct() { R = 1f,   P = 1, M = 1, N = 0 },
        new PMNRStruct() { R = 1.5f, P = 3, M = 2, N = 0 },
        new PMNRStruct() { R = 2f,   P = 2, M = 1, N = 0 },
        new PMNRStruct() { R = 2.5f, P = 5, M = 2, N = 0 },
        new PMNRStruct() { R = 3f,   P = 3, M = 1, N = 0 },
        new PMNRStruct() { R = 3.5f, P = 7, M = 2, N = 0 },
        new PMNRStruct() { R = 4f,   P = 4, M = 1, N = 0 },
        new PMNRStruct() { R = 4.5f, P = 9, M = 2, N = 0 },
        new PMNRStruct() { R = 5f,   P = 5, M = 1, N = 0 },
        new PMNRStruct() { R = 5.5f, P = 11, M = 2, N = 0 },
        new PMNRStruct() { R = 6f,   P = 6, M = 1, N = 0 },
        new PMNRStruct() { R = 7f,   P = 7, M = 1, N = 0 },
        new PMNRStruct() { R = 8f,   P = 8, M = 1, N = 0 },
        new PMNRStruct() { R = 9f,   P = 9, M = 1, N = 0 },
        new PMNRStruct() { R = 10f,  P = 10, M = 1, N = 0},
    };
}
}
