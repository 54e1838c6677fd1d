/*
 * Builds request objects that read or write single device registers. Each static method takes a
 * fixed 32-bit register address and a length ("occupancy") from AddressMapping, splits the address
 * into two 16-bit halves, and builds a payload. Most methods pass an int through
 * PatchDataWithoutUnLockCodes to get the payload; a few take raw bytes or use a literal byte. The
 * method returns a PackageRequestWriteData or PackageRequestReadData carrying the caller's routing
 * arguments, timeout, tag and two event handlers. The methods keep no state of their own: they
 * read only their parameters, the class-level ComputerAddr and AddressMapping constants, so they
 * can be called in any order.
 */
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using System.Drawing.Imaging;

namespace Nova.Equipment.Protocol.TGProtocol
{
  public partial class TGProtocolParser
  {
    /// <summary>
    /// Builds a write request that stores coefficientReloadFromIIcFlash in the register at
    /// CoefficientReloadFromIIcFlashAddr. Most int-valued setters below follow the same pattern:
    /// encode the value at the register's occupancy, split the address, then wrap everything with
    /// PackageType.SetTgProtocol and TYPE_PARAM_RW.
    /// </summary>
    public static PackageRequestWriteData

      SetCoefficientReloadFromIIcFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int coefficientReloadFromIIcFlash,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The occupancy is used twice: it sizes the payload encoding and is passed to the request
        // as the data length. The two agree only because both read the same constant, so a copied
        // method must change both references together.
        int OccVal = AddressMapping.CoefficientReloadFromIIcFlashOccupancy;
        byte[] Value;
        // Value is an out parameter and is unassigned until this call returns, so this call must
        // come before the constructor that reads Value.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.CoefficientReloadFromIIcFlashOccupancy, coefficientReloadFromIIcFlash);
        // The 32-bit register address is sent as two 16-bit words. The shift keeps the high half
        // and the ushort cast keeps the low half, so an address of 0x12345678 gives upperVal
        // 0x1234 and uerVal 0x5678. In the default unchecked context the cast truncates rather
        // than throwing.
        ushort upperVal = (ushort)(AddressMapping.CoefficientReloadFromIIcFlashAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.CoefficientReloadFromIIcFlashAddr;
        // The constructor takes its arguments by position in this order: routing (port name,
        // ComputerAddr, card address, package type, network port, scan board), then the two
        // address halves and the access type, then timeout, tag, broadcast flag, payload and
        // payload length. The two callbacks come last and are passed through unchanged.
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// Same build as the reload request above, aimed at CoefficientInSpiFlashEraseAddr with its own
    /// occupancy. The int argument is not range-checked here, so it reaches the encoder exactly as
    /// given.
    /// </summary>
    public static PackageRequestWriteData

      SetCoefficientInSpiFlashErase(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int coefficientInSpiFlashErase,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.CoefficientInSpiFlashEraseOccupancy;
        byte[] Value;
        // Nothing in the code marks an erase apart from an ordinary parameter write except the
        // target address. The erase value is encoded the same way as every other setter's value.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.CoefficientInSpiFlashEraseOccupancy, coefficientInSpiFlashErase);
        ushort upperVal = (ushort)(AddressMapping.CoefficientInSpiFlashEraseAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.CoefficientInSpiFlashEraseAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// The parameter name coefficientErase is generic, but the address and the occupancy both come
    /// from the BrightDarkLineCoefsInSpiFlashErase constants. Reusing this method for another erase
    /// register therefore needs a different method, not a different argument.
    /// </summary>
    public static PackageRequestWriteData

    SetBrightDarkLineCoefsErase(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

      int timeout, string tag, bool bBroadcast, int coefficientErase,

      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.BrightDarkLineCoefsInSpiFlashEraseOccupancy;
        byte[] Value;
        // The occupancy named here and the one stored in OccVal are the same constant, so the
        // encoded payload and the declared length match.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.BrightDarkLineCoefsInSpiFlashEraseOccupancy, coefficientErase);
        ushort upperVal = (ushort)(AddressMapping.BrightDarkLineCoefsInSpiFlashEraseAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.BrightDarkLineCoefsInSpiFlashEraseAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }



    /// <summary>
    /// 读取亮暗线/校正是否有值
    /// 0X0138 读取亮暗线是否有值
    /// </summary>
    public static PackageRequestReadData

      ReadBrightDarkLineFixState(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Read requests carry no payload and no broadcast flag. They use TYPE_PARAM_READ instead
        // of TYPE_PARAM_RW, and they pass the register's occupancy where write requests pass their
        // payload length.
        ushort upperVal = (ushort)(AddressMapping.BrightDarkLineFixStateAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.BrightDarkLineFixStateAddr;
        // The reply data is not parsed here. It reaches the caller through recvReplyEvent, which
        // is handed to the request unchanged.
        PackageRequestReadData packReadData = new PackageRequestReadData
            (portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol
                , portAddr, scanBoardAddr,
                upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_READ, timeout,
                tag, AddressMapping.BrightDarkLineFixStateOccupancy, beginRequestEvent, recvReplyEvent);

        return packReadData;
    }


    /// <summary>
    /// 读取校正是否使能
    /// 0X0132 校正使能
    /// </summary>
    public static PackageRequestReadData

      ReadCorrectionState(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Same shape as ReadBrightDarkLineFixState; the only difference is the register address,
        // whose halves are taken from CorrectionOnAddr.
        ushort upperVal = (ushort)(AddressMapping.CorrectionOnAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.CorrectionOnAddr;
        PackageRequestReadData packReadData = new PackageRequestReadData
            (portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol
                , portAddr, scanBoardAddr,
                upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_READ, timeout,
                tag, AddressMapping.BrightDarkLineFixStateOccupancy, beginRequestEvent, recvReplyEvent);

        return packReadData;
    }



    /// <summary>
    /// Unlike the int-valued setters, the caller supplies the payload bytes directly, and the
    /// request length is taken from the array. A 4-byte array gives a length of 4, and an empty
    /// array gives 0. A null array throws NullReferenceException when Length is read.
    /// </summary>
    public static PackageRequestWriteData

      SetLowlumCoefficientErase(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, byte[] coefficientErase,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Targets the same register as SetCoefficientInIIcFlashErase below. That method encodes an
        // int at the register's fixed occupancy, whereas this one sends whatever bytes and length
        // the caller provides.
        ushort upperVal = (ushort)(AddressMapping.CoefficientInIIcFlashEraseAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.CoefficientInIIcFlashEraseAddr;
        // There is no PatchDataWithoutUnLockCodes step here. The bytes are passed on as given, so
        // their order and content are entirely up to the caller.
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, coefficientErase, coefficientErase.Length, beginRequestEvent, recvReplyEvent);
        return packWrData;

    }



    /// <summary>
    /// Int-valued erase for the register at CoefficientInIIcFlashEraseAddr. The payload length is
    /// always CoefficientInIIcFlashEraseOccupancy, whatever value is passed.
    /// </summary>
    public static PackageRequestWriteData
      SetCoefficientInIIcFlashErase(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int coefficientInIIcFlashErase,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.CoefficientInIIcFlashEraseOccupancy;
        byte[] Value;
        // The encoder receives the same occupancy that is later passed as the length, so the
        // payload it builds is expected to match that size.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.CoefficientInIIcFlashEraseOccupancy, coefficientInIIcFlashErase);
        ushort upperVal = (ushort)(AddressMapping.CoefficientInIIcFlashEraseAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.CoefficientInIIcFlashEraseAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }






    /// <summary>
    /// Writes rebootGoldenFPGAProgram to RebootGoldenFPGAProgramAddr. The method only constructs
    /// and returns the request object; nothing in its body touches the port.
    /// </summary>
    public static PackageRequestWriteData
      SetRebootGoldenFPGAProgram(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int rebootGoldenFPGAProgram,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.RebootGoldenFPGAProgramOccupancy;
        byte[] Value;
        // The caller's int is passed through unchanged; no particular value is required or
        // substituted here.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.RebootGoldenFPGAProgramOccupancy, rebootGoldenFPGAProgram);
        ushort upperVal = (ushort)(AddressMapping.RebootGoldenFPGAProgramAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.RebootGoldenFPGAProgramAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }



    /// <summary>
    /// Counterpart of SetRebootGoldenFPGAProgram that uses the RebootWorkFPGAProgram address and
    /// occupancy. The two methods differ only in those constants.
    /// </summary>
    public static PackageRequestWriteData
      SetRebootWorkFPGAProgram(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int rebootWorkFPGAProgram,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.RebootWorkFPGAProgramOccupancy;
        byte[] Value;
        // Each reboot and program-store setter names its own Occupancy constant twice and its own
        // Addr constant twice. All four references must be changed together when one of these
        // methods is copied for a new register.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.RebootWorkFPGAProgramOccupancy, rebootWorkFPGAProgram);
        ushort upperVal = (ushort)(AddressMapping.RebootWorkFPGAProgramAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.RebootWorkFPGAProgramAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }


    /// <summary>
    /// Writes FPGAWorkProgramStore to FPGAWorkProgramStoreAddr, using the same encode, split and
    /// wrap sequence as the reboot setters.
    /// </summary>
    public static PackageRequestWriteData
      SetFPGAWorkProgramStore(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int FPGAWorkProgramStore,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.FPGAWorkProgramStoreOccupancy;
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.FPGAWorkProgramStoreOccupancy, FPGAWorkProgramStore);
        ushort upperVal = (ushort)(AddressMapping.FPGAWorkProgramStoreAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.FPGAWorkProgramStoreAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// MCU version of the work-program reboot setter, bound to the RebootWorkMCUProgram address and
    /// occupancy.
    /// </summary>
    public static PackageRequestWriteData
      SetRebootWorkMCUProgram(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int rebootWorkMCUProgram,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.RebootWorkMCUProgramOccupancy;
        byte[] Value;
        // As in every setter here that uses PatchDataWithoutUnLockCodes, the encoder's output
        // array becomes the payload without further change.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.RebootWorkMCUProgramOccupancy, rebootWorkMCUProgram);
        ushort upperVal = (ushort)(AddressMapping.RebootWorkMCUProgramAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.RebootWorkMCUProgramAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// Writes MCUWorkProgramStore to MCUWorkProgramStoreAddr. Its structure matches
    /// SetFPGAWorkProgramStore apart from the constants.
    /// </summary>
    public static PackageRequestWriteData
      SetMCUWorkProgramStore(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int MCUWorkProgramStore,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.MCUWorkProgramStoreOccupancy;
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.MCUWorkProgramStoreOccupancy, MCUWorkProgramStore);
        ushort upperVal = (ushort)(AddressMapping.MCUWorkProgramStoreAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.MCUWorkProgramStoreAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// Writes FPGAGoldenProgramStore to FPGAGoldenProgramStoreAddr, sized by
    /// FPGAGoldenProgramStoreOccupancy.
    /// </summary>
    public static PackageRequestWriteData
    SetFPGAGoldenProgramStore(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

      int timeout, string tag, bool bBroadcast, int FPGAGoldenProgramStore,

      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.FPGAGoldenProgramStoreOccupancy;
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.FPGAGoldenProgramStoreOccupancy, FPGAGoldenProgramStore);
        ushort upperVal = (ushort)(AddressMapping.FPGAGoldenProgramStoreAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.FPGAGoldenProgramStoreAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }

    #region 多参数的

    /// <summary>
    /// Writes parameterReloadFromSpiFlash to ParameterReloadFromSpiFlashAddr. The setters in this
    /// region each target a register that takes one int value.
    /// </summary>
    public static PackageRequestWriteData
      SetParameterReloadFromSpiFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int parameterReloadFromSpiFlash,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.ParameterReloadFromSpiFlashOccupancy;
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.ParameterReloadFromSpiFlashOccupancy, parameterReloadFromSpiFlash);
        ushort upperVal = (ushort)(AddressMapping.ParameterReloadFromSpiFlashAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.ParameterReloadFromSpiFlashAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// Writes parameterStore2SpiFlash to ParameterStore2SpiFlashAddr, with the payload sized by
    /// ParameterStore2SpiFlashOccupancy.
    /// </summary>
    public static PackageRequestWriteData
      SetParameterStore2SpiFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int parameterStore2SpiFlash,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.ParameterStore2SpiFlashOccupancy;
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.ParameterStore2SpiFlashOccupancy, parameterStore2SpiFlash);
        ushort upperVal = (ushort)(AddressMapping.ParameterStore2SpiFlashAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.ParameterStore2SpiFlashAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }

    /// <summary>
    /// Encodes parameterSender3D with the ParameterStore2SpiFlash occupancy and address. It is the
    /// only builder in this file that passes PackageType.Rsb485 instead of
    /// PackageType.SetTgProtocol.
    /// </summary>
    public static PackageRequestWriteData
      SetParameterSender3D(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int parameterSender3D,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.ParameterStore2SpiFlashOccupancy;
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.ParameterStore2SpiFlashOccupancy, parameterSender3D);
        ushort upperVal = (ushort)(AddressMapping.ParameterStore2SpiFlashAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.ParameterStore2SpiFlashAddr;
        // Apart from the package type, the arguments are passed in the same order and positions as
        // in the other write builders.
        PackageRequestWriteData packWrData = 
          new PackageRequestWriteData(portName, ComputerAddr, addr, 
            (byte)PackageType.Rsb485, portAddr, scanBoardAddr,
                upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }

    /// <summary>
    /// The address halves come from CorrectCoefficientComponent, which is paired with
    /// CorrectCoefficientComponentOccupancy for both encoding and length.
    /// </summary>
    public static PackageRequestWriteData
      SetParameterCorrectCoefficientComponent(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int parameterChromaOrBrightness,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        int OccVal = AddressMapping.CorrectCoefficientComponentOccupancy;
        byte[] Value;
        // The value passed as parameterChromaOrBrightness is encoded as given; choosing between
        // components is left entirely to the caller's int.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.CorrectCoefficientComponentOccupancy, parameterChromaOrBrightness);
        ushort upperVal = (ushort)(AddressMapping.CorrectCoefficientComponent >> 16);
        ushort uerVal = (ushort)AddressMapping.CorrectCoefficientComponent;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, OccVal, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// This method has no OccVal local; it reads the occupancy constant directly in the two places
    /// it is needed. The request it builds has the same structure as those from the setters that
    /// cache the occupancy.
    /// </summary>
    public static PackageRequestWriteData
      SetRecaculateParameter(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int recaculateParameter,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        byte[] Value;
        // RecaculateParameterOccupancy sizes the encoding here and is passed again as the length
        // in the constructor below, so both uses refer to the same register width.
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.RecaculateParameterOccupancy, recaculateParameter);
        ushort upperVal = (ushort)(AddressMapping.RecaculateParameterAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.RecaculateParameterAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, AddressMapping.RecaculateParameterOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }

    /// <summary>
    /// Writes genLinearTable to GenLinearScanBoardRunLineTableAddr, and passes the same occupancy
    /// constant for encoding and for length.
    /// </summary>
    public static PackageRequestWriteData
      SetGenLinearScanBoardRunLineTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int genLinearTable,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.GenLinearScanBoardRunLineTableOccupancy, genLinearTable);
        ushort upperVal = (ushort)(AddressMapping.GenLinearScanBoardRunLineTableAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.GenLinearScanBoardRunLineTableAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, AddressMapping.GenLinearScanBoardRunLineTableOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }


    /// <summary>
    /// Writes coefficienceFromDvi to WriteCoefficienceFromDviAddr, sized by
    /// WriteCoefficienceFromDviOccupancy.
    /// </summary>
    public static PackageRequestWriteData
      SetCoefficienceFromDvi(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int coefficienceFromDvi,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.WriteCoefficienceFromDviOccupancy, coefficienceFromDvi);
        ushort upperVal = (ushort)(AddressMapping.WriteCoefficienceFromDviAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.WriteCoefficienceFromDviAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, AddressMapping.WriteCoefficienceFromDviOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// Takes no value parameter. It always sends the one-byte payload 0x01 to
    /// WriteCommonCoefficienceFromDviAddr.
    /// </summary>
    public static PackageRequestWriteData
      SetCoefficienceFromDviCommon(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {

        ushort upperVal = (ushort)(AddressMapping.WriteCommonCoefficienceFromDviAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.WriteCommonCoefficienceFromDviAddr;
        // The array is always one byte long, but the length passed below is
        // WriteCommonCoefficienceFromDviOccupancy, not val.Length, so that constant decides the
        // declared size.
        byte[] val = new byte[1] { 0x01 };
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, val, AddressMapping.WriteCommonCoefficienceFromDviOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }

    /// <summary>
    /// Sends the caller's single byte to SaveCommonCoefficienceAddr. In this signature val comes
    /// before bBroadcast, whereas SetReadColorCoef takes bBroadcast first, so positional calls must
    /// follow each method's own order.
    /// </summary>
    public static PackageRequestWriteData SaveCoefficienceCommon(string portName, byte addr, byte portAddr,
        ushort scanBoardAddr,
       int timeout, string tag, byte val, bool bBroadcast,
       BeginPackageRequestEventHandler beginRequestEvent,
       CompletePackageRequestEventHandler recvReplyEvent)
    {
        ushort upperVal = (ushort)(AddressMapping.SaveCommonCoefficienceAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.SaveCommonCoefficienceAddr;
        // The byte is wrapped without encoding, so all 256 byte values are passed through as-is.
        byte[] data = new byte[1] { val };

        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr,
            (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, data, AddressMapping.SaveCommonCoefficienceOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }


    /// <summary>
    /// 设置启动图片
    /// </summary>
    public static PackageRequestWriteData
      SetStoreStartingLogoImage(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int storeStartingLogoImage,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Same encode, split and wrap sequence as the other int setters, bound to
        // StoreStartingLogoImageAddr and StoreStartingLogoImageOccupancy.
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.StoreStartingLogoImageOccupancy, storeStartingLogoImage);
        ushort upperVal = (ushort)(AddressMapping.StoreStartingLogoImageAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.StoreStartingLogoImageAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, AddressMapping.StoreStartingLogoImageOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }

    /// <summary>
    /// 保存待机图片
    /// </summary>
    public static PackageRequestWriteData
      SetStoreNoSignalLogoImage(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int storeNoSignalLogoImage,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Uses the StoreNoSignalLogoImage address and occupancy constants; otherwise it matches
        // SetStoreStartingLogoImage step for step.
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.StoreNoSignalLogoImageOccupancy, storeNoSignalLogoImage);
        ushort upperVal = (ushort)(AddressMapping.StoreNoSignalLogoImageAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.StoreNoSignalLogoImageAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, AddressMapping.StoreNoSignalLogoImageOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    /// <summary>
    /// Writes startLedCheck to StartLedCheckAddr, with the payload sized by StartLedCheckOccupancy.
    /// </summary>
    public static PackageRequestWriteData
      SetStartLedCheck(string portName, byte addr, byte portAddr, ushort scanBoardAddr,

        int timeout, string tag, bool bBroadcast, int startLedCheck,

        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        byte[] Value;
        PatchDataWithoutUnLockCodes(out Value, AddressMapping.StartLedCheckOccupancy, startLedCheck);
        ushort upperVal = (ushort)(AddressMapping.StartLedCheckAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.StartLedCheckAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, Value, AddressMapping.StartLedCheckOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }


    /// <summary>
    /// Wraps the caller's byte into a one-element array without encoding. The declared length is
    /// SetReadColorCoefAddrOccupancy rather than the array's length.
    /// </summary>
    public static PackageRequestWriteData SetReadColorCoef(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr,
       int timeout, string tag, bool bBroadcast, byte val,
       BeginPackageRequestEventHandler beginRequestEvent,
       CompletePackageRequestEventHandler recvReplyEvent)
    {
        ushort upperVal = (ushort)(AddressMapping.SetReadColorCoefAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.SetReadColorCoefAddr;
        byte[] data = new byte[1];
        data[0] = val;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, data, AddressMapping.SetReadColorCoefAddrOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }


    /// <summary>配置寄存器协议</summary>
    /// <param name="portName">当前端口名称</param>
    /// <param name="addr">地址 (卡地址)</param>
    /// <param name="portAddr">网口号</param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时</param>
    /// <param name="tag">标识</param>
    /// <param name="bBroadcast">是否广播</param>
    /// <param name="data">配置寄存器的数据</param>
    /// <param name="beginRequestEvent">开始发送时的事件</param>
    /// <param name="recvReplyEvent">收到协议返回时的回调事件</param>
    public static PackageRequestWriteData
      SetConfigRegister(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
        int timeout, string tag, bool bBroadcast, byte[] data,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {

        // The caller's bytes are passed as they are, with the fixed length
        // WriteConfigRegisterOccupancy. data.Length is never consulted and null is not checked in
        // this method.
        ushort upperVal = (ushort)(AddressMapping.WriteConfigRegisterAddr >> 16);
        ushort uerVal = (ushort)AddressMapping.WriteConfigRegisterAddr;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, data, AddressMapping.WriteConfigRegisterOccupancy, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }

    #region 17年寄存器命令,当11.21日之前的需要加在设置之前的
    /// <summary>
    /// Same as SetConfigRegister except that the address and the fixed length come from the 2017TD
    /// constants.
    /// </summary>
    public static PackageRequestWriteData
       SetConfigRegister2017(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
         int timeout, string tag, bool bBroadcast, byte[] data,
         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        ushort upperVal = (ushort)(AddressMapping.WriteConfigRegisterAddr2017TD >> 16);
        ushort uerVal = (ushort)AddressMapping.WriteConfigRegisterAddr2017TD;
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, data, AddressMapping.WriteConfigRegisterOccupancy2017TD, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    #endregion

    public static PackageRequestWriteData
      SetConfigRegisterFor2200(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
        int timeout, string tag, bool bBroadcast, byte[] data,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Null data makes the method return null instead of a request, so callers must check the
        // result. This is the only builder in the file with an input guard.
        if (data == null)
            return null;

        ushort upperVal = (ushort)(AddressMapping.WriteConfigRegisterAddrFor2200 >> 16);
        ushort uerVal = (ushort)AddressMapping.WriteConfigRegisterAddrFor2200;
        // The length follows the caller's array, so one method serves register blocks of any size.
        // A 16-byte array gives a length of 16, and an empty array gives 0.
        PackageRequestWriteData packWrData = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)PackageType.SetTgProtocol, portAddr, scanBoardAddr,
                            upperVal, uerVal, ProtocolConstDefine.TYPE_PARAM_RW, timeout, tag,
                            bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
        return packWrData;
    }
    #endregion
  }
}
