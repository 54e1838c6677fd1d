using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // The group commands the register interfaces ask for: each group's bytes to its register in
    // the chip block 0x0200 (FirstStartIndex), as the MY9758A's (332).
    public partial class ChipNT27002SRGBVExtendProperty
    {
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.FirstGroup, GetFirstGroupBytes(), FirstRegisterAddr);
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.SecondGroup, GetSecondGroupBytes(), SecondRegisterAddr);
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
