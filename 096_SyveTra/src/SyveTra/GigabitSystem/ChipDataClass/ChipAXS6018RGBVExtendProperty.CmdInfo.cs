using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // The group command infos that no file holds. All six groups go out in the register table
    // (ToArray at FirstRegisterAddr .. SixthRegisterAddr), so, like the other chips of this kind
    // (e.g. ICND2150S, C8325, CFD955C), these give no command info.
    public partial class ChipAXS6018RGBVExtendProperty
    {
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetSixthGroupCmdInfo()
        {
            return null;
        }
    }
}
