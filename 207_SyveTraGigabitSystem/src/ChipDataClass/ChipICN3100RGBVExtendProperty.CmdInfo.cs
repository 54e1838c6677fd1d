using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // The send command of each register group: the group's bytes to the register address the
    // group is written at, under the high address 0x0200 that GetCurrentGainSendCmds uses for the
    // second group.
    public partial class ChipICN3100RGBVExtendProperty
    {
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.SecondGroup, GetSecondGroupBytes(), SecondRegisterAddr);
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.ThirdGroup, GetThirdGroupBytes(), ThirdRegisterAddr);
        }

        private static RegisterCmdInfo GroupCmdInfo(RegisterGroupType groupType, byte[] data, int registerAddr)
        {
            return new RegisterCmdInfo
            {
                RegisterType = groupType,
                RegisterData = data,
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = (ushort)registerAddr }
            };
        }
    }
}
