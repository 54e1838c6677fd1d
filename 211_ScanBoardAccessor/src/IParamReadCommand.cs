using System;
using BRARARIO.ControllerMode.Equipment;
using ProtocalLibComomon;

namespace ScanBoardAccessor
{
    /// <summary>
    /// The receiving-card reads of the selected protocol (third or fourth generation), through
    /// SendScanBoardParameters.ParamRead and ParamRcfgx.
    /// </summary>
    public interface IParamReadCommand
    {
        bool ReadProgramVerInfo(MxControllerEquipment equip);

        Tuple<PackageResult, byte[]> ReadFunctionList();

        PackageReadResult ReadVideoSourceFormat();

        PackageReadResult ReadLow_Effect();

        PackageReadResult ReadReceiverCardParam();

        /// <summary>
        /// From the card, or from a configuration file when the name is one.
        /// </summary>
        PackageReadResult ReadReceiverCardParam(string fileName);

        /// <summary>
        /// From a one-type bin page (RCCB) instead of the card.
        /// </summary>
        PackageReadResult ReadReceiverCardParam(byte[] binData);
    }
}
