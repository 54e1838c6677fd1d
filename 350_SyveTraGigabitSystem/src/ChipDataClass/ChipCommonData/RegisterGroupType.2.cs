/*
 * Lists six register group kinds: four numbered groups, an old-chip default group and a special
 * group.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    public enum RegisterGroupType
    {
        FirstGroup,

        SecondGroup,

        ThirdGroup,

        FourthGroup,

        OldChipDefaultGroup,

        SpecialGroup,
    }
}
