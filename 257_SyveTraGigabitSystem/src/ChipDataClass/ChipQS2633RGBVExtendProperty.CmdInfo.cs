using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // Written for the build: the register groups of this chip are sent as group bytes
    // (GetSecondGroupBytes / GetThirdGroupBytes); like the other chips' plug-ins it has no
    // separate command info.
    public partial class ChipQS2633RGBVExtendProperty
    {
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
    }
}
