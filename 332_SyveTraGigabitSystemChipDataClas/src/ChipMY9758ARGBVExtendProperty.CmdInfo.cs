using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // The send commands of the first three register groups, which the group interfaces ask for and
    // no file held: each group's bytes to its parameter-table address under the scanner command
    // block (high address 0x0200, as its gain and scan-parameter commands use).
    public partial class ChipMY9758ARGBVExtendProperty
    {
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.FirstGroup, GetFirstGroupBytes(), FirstRegisterAddr);
        }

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
                Address = new RegisterAddress() { HightAddress = 0x0200, LowAddress = (ushort)registerAddr }
            };
        }
    }
}
