/*
 * Declares the contract for exchanging protocol packages with devices. Data is read and written by
 * a 32-bit protocol tag, with optional offset, destination MAC, group, device index, timeout and
 * tunnel. It can travel as strings, as byte arrays cut into blocks, or as whole files. Only the
 * signatures are here, so what each member does on the wire is set by the class that implements
 * it. Callers can subscribe to an event to see each package as it is sent.
 */
using Nova.SampleFrameWork.Common;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
using System;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities.Converter;
using System.Net.NetworkInformation;
using Nova.SampleFrameWork.Utilities;
using BRARARIO.ControllerMode;


namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    /// <summary>
    /// Receives the cabinet name, the write tag, whether the package is written at an offset, the
    /// raw package bytes and a delay time for that send.
    /// </summary>
    public delegate void OnSendProtocolPackageHandler(string cabinetName, uint writeTag, bool isOffset, byte[] packageData, int delayTime); // 发送数据的时候触发

    /// <summary>
    /// Offline has the value 1 because members count on from Default = 0.
    /// </summary>
    public enum NetworkLayerWorkMode
    {
        Default = 0,
        Offline,
    }


    #region 以太协议包解释服务
    public interface FourthGenerationNetworkLayerService
    {
        event OnSendProtocolPackageHandler OnSendProtocolPackageEvent; // 发送数据的时候触发

        CmdPackage ReadDataCmd(uint protocolTag, int offset = -1, UInt16 length = 0, byte group = 0, UInt16 deviceIndex = 0, int timeout = 500, string dstmac = "", byte tunnel = 0);

        bool SendDataCmd(uint protocolTag, int offset = -1, string data = "", string dstMac = "", byte group = 0, UInt16 deviceIndex = 0, int timeout = 500, bool readback = true);



        bool SendDataCmdWithTunnel(uint protocolTag, int offset = -1, string data = "", string dstMac = "", byte group = 0, UInt16 deviceIndex = 0, int timeout = 500, bool readback = true, byte tunnel = 0,bool isPublic = true);


        int SendDataWithoutOffset(byte[] data, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, UInt16 deviceIndex = 0);

        int SendData(byte[] data, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0);

        int SendDataWithTunnel(byte[] data, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0, byte tunnel = 0,bool isPublic = true);


        bool SendFile(string fileName, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0);

        bool SendFileWithoutOffset(string fileName, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, UInt16 deviceIndex = 0);

        bool ReadFileWidthoutOffset(string fileName, int length, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, UInt16 deviceIndex = 0);

        bool ReadFile(string fileName, int length, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0);


        byte[] ReadData(int length, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0);


        /// <summary>
        /// This ReadData overload is told apart by the tunnel byte, which sits before dstMac, so
        /// callers of this overload must always pass it.
        /// </summary>
        byte[] ReadData(int length, uint protocolTag, int block,byte tunnel, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0);


        /// <summary>
        /// Takes separate write and read tags, plus one offset and one data string.
        /// </summary>
        bool SendCmdCompare(uint protocolWriteTag, uint protocolReadTag, int offset = -1, string dataStr = "", byte group = 0, UInt16 deviceIndex = 0);
    }
    #endregion
}
