using System.Text;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace BaseDataManager.DataManager
{
    /// <summary>
    /// Reads a receiving card's program version (written for the build from its caller in 061; the
    /// layout is that of 273's version reader).
    /// </summary>
    public class ScanBoardVersionManager
    {
        /// <summary>
        /// The card's module ID (two bytes, low first) and its FPGA program information: the version
        /// in bytes 4-7 (lowest part first, shown as "1.0.A.2"), a 122-byte remark after it. Null when
        /// either read fails.
        /// </summary>
        public ScanBoardProgramVersion GetScanBoardCardVer(ILCTServerBaseProxy proxy, ScanBoardPositionNew position)
        {
            byte[] id = MarsDataSend.ReceiveCommandByScanner(proxy, position, AddressMapping.ScanModuleIdAddr, "GetScanBoardId", 2);
            byte[] info = MarsDataSend.ReceiveCommandByScanner(proxy, position, AddressMapping.Scanner_FPGAProgramInfoAddr,
                                                              "GetScanBoardCardVer", AddressMapping.Scanner_FPGAProgramInfoOccupancy);
            if (id == null || id.Length < 2 || info == null || info.Length < AddressMapping.Scanner_FPGAProgramInfoOccupancy)
            {
                return null;
            }
            string[] parts = new string[4];
            for (int i = 0; i < 4; i++)
            {
                parts[i] = info[4 + i].ToString(info[4 + i] <= 15 ? "X1" : "X2");
            }
            return new ScanBoardProgramVersion
            {
                ScanBoardID = id[0] | (id[1] << 8),
                ProgramVersion = string.Join(".", parts),
                ProgramRemark = Encoding.UTF8.GetString(info, 8, 122).Trim('\0'),
                ReadResult = ReadScanBoardVerResult.Sucess
            };
        }
    }
}
