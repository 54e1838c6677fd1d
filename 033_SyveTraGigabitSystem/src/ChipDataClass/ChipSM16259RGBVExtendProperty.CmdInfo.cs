using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // The first three register groups of this chip go out in the register table (ToArray at
    // FirstRegisterAddr, SecondRegisterAddr and ThirdRegisterAddr); only the fourth group is sent
    // as single commands. Like the other chips of this kind (e.g. MBI5253NewB), these give no
    // command info.
    public partial class ChipSM16259RGBVExtendProperty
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
    }
}
