using System.Collections.Generic;
using ChipCommon.Model;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// The parameter set of one frequency of a chip page (an entry of ChipAbstract.CardParam),
    /// as ChipAbstract drives it: bind it to the chip's registers and frequency, move it to and
    /// from the receiving card, update the derived capability, and build the frequency block
    /// headers. Written from Chip_CapabilityBase, which implements it, and from the callers.
    /// </summary>
    public interface ICapabilityBase
    {
        // The flag is named R here, as ChipAbstract2 passes it by that name (Chip_CapabilityBase calls it isFirst).
        void Init(object chipTemp, List<Register> regs, AddFrequencyModel frequencyModel, bool R = true);

        void SaveUIParamToReceiverCard();

        void UpdateCapability(float vsfreq = -1);

        void SetParamStatus();

        void SetControlStatus();

        void UpdateDecodeParamRange();

        void UpdateDecodeRamTable();

        void SetScanCountToRegister(List<Register> registers, ushort index = 0, byte startBit = 5, byte endBit = 0);

        AddFrequencyModel GetFrequencyModel();

        byte[] HeadToArray(int index);

        byte[] CbbHeadToArray(float fre);

        byte[] CbbHeadToArrayOf3_1(int index);

        void ClearReference();
    }
}
