using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace Nova.Monitoring.ColudSupport
{
    /// <summary>
    /// 智能亮度硬件配置读写 (written for the build: the tree does not hold this class; only the
    /// member its callers use). WriteHWSmartLightData writes the brightness execution type to the
    /// first byte of the sending card's program-brightness block (AddressMapping.
    /// Sender_EnableProgramBrightAddr, the block whose first byte 406's SmartBrightConfigHW reads
    /// as the execution type); sender index 0xFF reaches every sending card of the port.
    /// </summary>
    public class SmartLightAccessor
    {
        private readonly ILCTServerBaseProxy _serverProxy;

        public SmartLightAccessor(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        public bool WriteHWSmartLightData(string commPort, byte senderIndex, ReadSmartLightDataParams param,
            WriteSmartLightDataCallback callback, object userToken, string tag)
        {
            if (_serverProxy == null || param == null)
            {
                return false;
            }
            uint addr = AddressMapping.Sender_EnableProgramBrightAddr;
            byte[] data = new byte[] { (byte)param.BrightHWExecType };
            var pack = new PackageRequestWriteData(commPort, 0xFE, senderIndex, 0x00, 0, 0, (ushort)(addr >> 16), (ushort)addr, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, senderIndex == 0xFF, data, data.Length, null,
                (s, e) => { if (callback != null) { callback(new WriteSmartLightDataParams(), userToken); } });
            return _serverProxy.SendRequestWriteData(pack);
        }
    }
}
