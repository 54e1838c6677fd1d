using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // The send commands of the second, third and fourth register groups, which the group
    // interfaces ask for and no file held: each group's bytes to its parameter-table address under
    // the scanner command block (high address 0x0200).
    public partial class ChipMBI5864RGBVExtendProperty
    {
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.SecondGroup, GetSecondGroupBytes(), SecondRegisterAddr);
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.ThirdGroup, GetThirdGroupBytes(), ThirdRegisterAddr);
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return new List<RegisterCmdInfo> { GroupCmdInfo(RegisterGroupType.FourthGroup, GetFourthGroupBytes(), FourthRegisterAddr) };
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
