using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // The first two register groups of this chip go out in the register table (ToArray at
    // FirstRegisterAddr and SecondRegisterAddr); like the other chips of this kind (SM16259,
    // MBI5253NewB), these give no command info.
    public partial class ChipSM16380RGBVExtendProperty
    {
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }
    }
}
