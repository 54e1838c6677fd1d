using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // All four register groups of this chip go out in the register table (ToArray at
    // FirstRegisterAddr .. FourthRegisterAddr); like the other chips of this kind (e.g. C8325, SM16259,
    // CFD955C), these give no command info.
    public partial class ChipICND2150SRGBVExtendProperty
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

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }
    }
}
