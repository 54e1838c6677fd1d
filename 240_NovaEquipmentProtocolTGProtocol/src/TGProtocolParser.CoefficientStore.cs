/*
 * Builds the request packets that read or write scan board registers, plus parsers for the flash
 * check replies. Every builder follows one path. It takes a 32-bit register address from
 * AddressMapping, splits it into a high and a low 16-bit half, and passes these to a
 * PackageRequestWriteData or PackageRequestReadData constructor. The port name, sender and
 * receiver addresses, port and scan board addresses, timeout, tag and event handlers go with them.
 * Nothing is sent here; the caller gets the packet back. The parsers take a read packet, run
 * IsPackageIntegrated on it and only then decode its Data.
 */
using System;
using System.Collections.Generic;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Equipment;

namespace Nova.Equipment.Protocol.TGProtocol;

public partial class TGProtocolParser
{
    /// <summary>
    /// 设置3208扫描板64组输出信息
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="data"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="addr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="data"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SetCabinetData64GroupOutputInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The packet takes the register address as two ushorts, so shifting right by 16 keeps bits
        // 16 to 31. A hypothetical address 0x0A001200 gives 0x0A00 here.
        ushort nHighPartAddr = (ushort)(AddressMapping.Data64GroupOutputInfoAddr >> 16);
        // The cast alone keeps only the lower 16 bits, so the same hypothetical 0x0A001200 gives
        // 0x1200. Each builder in this class repeats this high and low pair for its own address.
        ushort nLowPartAddr = (ushort)(AddressMapping.Data64GroupOutputInfoAddr);
        // The byte count sent is data.Length, not an occupancy constant, so the caller's buffer
        // decides how much is written. A null data throws here, before any packet exists. Every
        // builder in this class passes the same fixed 0x01 and 0 arguments.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
        // Only the finished packet is returned; the caller must still hand it on to be sent.
        return pack;
    }

    /// <summary>
    /// 光衰采集基址
    /// </summary>
    /// <param name="portName"></param>
    /// <param name="addr"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="addr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="data"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SetRemoveChipChannelData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The write here and ReadRemoveChipChannelData below split the same
        // Module_RemoveChipChannelAddr, so both address one register block.
        ushort nHighPartAddr = (ushort)(AddressMapping.Module_RemoveChipChannelAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.Module_RemoveChipChannelAddr);
        // As with the 64-group writer, the length is data.Length, so the caller's array sets the
        // size of the write.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 光衰采集基址
    /// </summary>
    /// <param name="portName"></param>
    /// <param name="addr"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="addr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="dataLength"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestReadData ReadRemoveChipChannelData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, int dataLength,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Same address split as SetRemoveChipChannelData, so a read after a write returns what was
        // written there.
        ushort nHighPartAddr = (ushort)(AddressMapping.Module_RemoveChipChannelAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.Module_RemoveChipChannelAddr);
        // The read size is the caller's dataLength, not an occupancy constant. Nothing here checks
        // it against the size of the register block.
        PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, dataLength, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 设置扫描板主动除湿开关
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="bBroadcast">是否广播</param>
    /// <param name="data">数据包的数据部分</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>写数据包对象</returns>
    public static PackageRequestWriteData SetScannerDehumidPara(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // DehumidParaAddr is shared with ReadScannerDehumidPara, so a set and a later read address
        // the same register.
        ushort nHighPartAddr = (ushort)(AddressMapping.DehumidParaAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.DehumidParaAddr);
        // The declared length is DehumidParaAddrOccupancy, not data.Length, so the register size
        // is fixed here whatever length the caller's buffer has.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DehumidParaAddrOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 读扫描板主动除湿开关
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestReadData ReadScannerDehumidPara(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Splits the same address as SetScannerDehumidPara above.
        ushort nHighPartAddr = (ushort)(AddressMapping.DehumidParaAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.DehumidParaAddr);
        // Reads exactly DehumidParaAddrOccupancy bytes, the same count the matching writer
        // declares. The reply therefore covers the whole dehumidify parameter register.
        PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, AddressMapping.DehumidParaAddrOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 设置扫描板主动除湿调节时间
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="bBroadcast">是否广播</param>
    /// <param name="data">数据包的数据部分</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>写数据包对象</returns>
    public static PackageRequestWriteData SetDehumidAdjustTime(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // DehumidAdjustTimeAddr is a separate register from DehumidParaAddr, though both are split
        // the same way.
        ushort nHighPartAddr = (ushort)(AddressMapping.DehumidAdjustTimeAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.DehumidAdjustTimeAddr);
        // The length is the fixed DehumidAdjustTimeOccupancy, so a caller buffer of any length is
        // still declared at the register's size.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DehumidAdjustTimeOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 读扫描板主动除湿调节时间
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestReadData ReadDehumidAdjustTime(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Same address as SetDehumidAdjustTime, so a set followed by this read pairs up.
        ushort nHighPartAddr = (ushort)(AddressMapping.DehumidAdjustTimeAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.DehumidAdjustTimeAddr);
        // Reads DehumidAdjustTimeOccupancy bytes, the count its writer declares.
        PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, AddressMapping.DehumidAdjustTimeOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }
        
    /// <summary>
    /// 写扫描板加密开关寄存器
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="screenEncrypt"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SetScreenEncrypt(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, int screenEncrypt, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Unlike the byte-array writers above, this one takes an int and builds its own buffer.
        byte[] dataWithoutUlockCodes;
        // PatchDataWithoutUnLockCodes turns screenEncrypt into the out buffer, using
        // ScreenEncryptOccupancy. The packet below is given that same occupancy as its length.
        PatchDataWithoutUnLockCodes(out dataWithoutUlockCodes, AddressMapping.ScreenEncryptOccupancy, screenEncrypt);
        ushort nHighPartAddr = (ushort)(AddressMapping.ScreenEncryptAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.ScreenEncryptAddr);
        // The patched buffer is sent, not the raw int, with the length tied to
        // ScreenEncryptOccupancy.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUlockCodes, AddressMapping.ScreenEncryptOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 写扫描板加密开关寄存器
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="screenDecrypt"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SetScreenDecrypt(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, int screenDecrypt, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {

        // Same steps as SetScreenEncrypt but with the ScreenDecrypt address and occupancy, so
        // encrypt and decrypt are written through two separate registers.
        byte[] dataWithoutUlockCodes;
        // screenDecrypt goes through the same helper as the encrypt flag, sized by
        // ScreenDecryptOccupancy.
        PatchDataWithoutUnLockCodes(out dataWithoutUlockCodes, AddressMapping.ScreenDecryptOccupancy, screenDecrypt);
        ushort nHighPartAddr = (ushort)(AddressMapping.ScreenDecryptAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.ScreenDecryptAddr);
        // The declared length is ScreenDecryptOccupancy, matching the constant used for the buffer
        // above.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUlockCodes, AddressMapping.ScreenDecryptOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 存储校正系数到SpiFlash寄存器设置,在修正好系数后,会触发扫描板重新录入超大系数到RAM中
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="coefficientStore2SpiFlash"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SetCoefficientStore2SpiFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, int coefficientStore2SpiFlash, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // occupancy is read once here for the packet length; the helper call below reads the same
        // constant again for the buffer.
        int occupancy = AddressMapping.CoefficientStore2SpiFlashOccupancy;

        byte[] dataWithoutUnLockCodes;
        // The int value goes through PatchDataWithoutUnLockCodes rather than being copied in
        // directly, as in every int-valued writer in this class.
        PatchDataWithoutUnLockCodes(out dataWithoutUnLockCodes, AddressMapping.CoefficientStore2SpiFlashOccupancy, coefficientStore2SpiFlash);
        // CoefficientStore2SpiFlashAddr is also the target of SaveBrightDarkLineFixCoefsToFlash.
        ushort nHighPartAddr = (ushort)(AddressMapping.CoefficientStore2SpiFlashAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.CoefficientStore2SpiFlashAddr);
        // The buffer and the declared length both come from CoefficientStore2SpiFlashOccupancy.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUnLockCodes, occupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 触发扫描板电平校正系数保存到Flash操作
    /// </summary>
    /// <param name="portName"></param>
    /// <param name="addr"></param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="coefficientStore2SpiFlash"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SaveBrightDarkLineFixCoefsToFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, byte coefficientStore2SpiFlash, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Uses the same register, occupancy and steps as SetCoefficientStore2SpiFlash; only the
        // value parameter is a byte instead of an int.
        int occupancy = AddressMapping.CoefficientStore2SpiFlashOccupancy;

        byte[] dataWithoutUnLockCodes;
        // The byte value is handed to the same helper the int-valued writers use, so the buffer is
        // built the same way.
        PatchDataWithoutUnLockCodes(out dataWithoutUnLockCodes, AddressMapping.CoefficientStore2SpiFlashOccupancy, coefficientStore2SpiFlash);
        ushort nHighPartAddr = (ushort)(AddressMapping.CoefficientStore2SpiFlashAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.CoefficientStore2SpiFlashAddr);
        // The packet built here targets the same address and length as
        // SetCoefficientStore2SpiFlash.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUnLockCodes, occupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 恢复扫描板电平校正系数默认值,在修正好系数后还会触发扫描板重新录入超大系数到RAM中
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="coefficientStore2SpiFlash"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData RecoveryCoefficientStore2SpiFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, int coefficientStore2SpiFlash, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The recovery register has its own address and occupancy constants, separate from the
        // store register's.
        int occupancy = AddressMapping.RecoveryCoefficientStore2SpiFlashOccupancy;

        byte[] dataWithoutUnLockCodes;
        PatchDataWithoutUnLockCodes(out dataWithoutUnLockCodes, AddressMapping.CoefficientStore2SpiFlashOccupancy, coefficientStore2SpiFlash);
        // The address comes from RecoveryCoefficientStore2SpiFlashAddr, so this write goes to a
        // different register than SetCoefficientStore2SpiFlash.
        ushort nHighPartAddr = (ushort)(AddressMapping.RecoveryCoefficientStore2SpiFlashAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.RecoveryCoefficientStore2SpiFlashAddr);
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUnLockCodes, occupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 存储校正系数到IIc寄存器设置,在修正好系数后,会触发扫描板重新录入到IIC-人眼敏感的RAM中
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="coefficientStore2IIcFlash"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SetCoefficientStore2IIcFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
         bool bBroadcast, int coefficientStore2IIcFlash, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The IIc store register has its own address and occupancy, apart from the SpiFlash store
        // register.
        int occupancy = AddressMapping.CoefficientStore2IIcFlashOccupancy;
        byte[] dataWithoutUnLockCodes;

        // coefficientStore2IIcFlash is patched into a buffer with the same occupancy that is
        // passed as the packet length below.
        PatchDataWithoutUnLockCodes(out dataWithoutUnLockCodes, AddressMapping.CoefficientStore2IIcFlashOccupancy, coefficientStore2IIcFlash);

        ushort nHighPartAddr = (ushort)(AddressMapping.CoefficientStore2IIcFlashAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.CoefficientStore2IIcFlashAddr);
        // The packet is built only from the patched buffer; the raw int is not sent.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUnLockCodes, occupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 触发扫描板从SpiFlash中加载系数到SDRAM操作
    /// </summary>
    /// <param name="portName"></param>
    /// <param name="addr"></param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="coefficientReloadFromSpiFlash"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SetCoefficientReloadFromSpiFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, int coefficientReloadFromSpiFlash, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The reload register is its own address; the int value written there goes through the
        // same patching helper as the store commands.
        int occupancy = AddressMapping.CoefficientReloadFromSpiFlashOccupancy;
        byte[] dataWithoutUnLockCodes;
        PatchDataWithoutUnLockCodes(out dataWithoutUnLockCodes, AddressMapping.CoefficientReloadFromSpiFlashOccupancy, coefficientReloadFromSpiFlash);
        ushort nHighPartAddr = (ushort)(AddressMapping.CoefficientReloadFromSpiFlashAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.CoefficientReloadFromSpiFlashAddr);
        // Length and buffer both follow CoefficientReloadFromSpiFlashOccupancy.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUnLockCodes, occupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 检查扫描板SDRam重载标记，检测age和it8951的闪存器件
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="checkModuleFlashCmd"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData SetCheckModuleFlashCmd(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
         bool bBroadcast, int checkModuleFlashCmd, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The command register is written here; the result is read from a different address,
        // CheckModuleFlashResultAddr, by the ReadCheckModuleFlashResult overloads.
        int occupancy = AddressMapping.CheckModuleFlashCmdOccupancy;
        byte[] dataWithoutUnLockCodes;

        // checkModuleFlashCmd is patched into the buffer with CheckModuleFlashCmdOccupancy, the
        // same constant used as the length.
        PatchDataWithoutUnLockCodes(out dataWithoutUnLockCodes, AddressMapping.CheckModuleFlashCmdOccupancy, checkModuleFlashCmd);

        ushort nHighPartAddr = (ushort)(AddressMapping.CheckModuleFlashCmdAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.CheckModuleFlashCmdAddr);
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUnLockCodes, occupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 读取扫描板SDRam重载标记，获取age和it8951的检测结果
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestReadData ReadCheckModuleFlashResult(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
        int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // This overload reads from the start of the result register.
        ushort nHighPartAddr = (ushort)(AddressMapping.CheckModuleFlashResultAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.CheckModuleFlashResultAddr);
        // Reads CheckModuleFlashResultOccupancy bytes. The single-result
        // ParseCheckModuleFlashResult checks the reply against that same occupancy and reads
        // offsets 2, 4 and 5.
        PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout, tag, AddressMapping.CheckModuleFlashResultOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    //主要采集扫描板代码执行flash数据检查结果
    public static PackageRequestReadData ReadCheckModuleFlashResult(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
     int timeout, string tag, int readDataLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The high part comes from the base address without the 0x10 offset applied.
        ushort nHighPartAddr = (ushort)(AddressMapping.CheckModuleFlashResultAddr >> 16);
        // The 0x10 is added before the cast, so a base whose low half is 0x1200 starts this read
        // at low 0x1210 under an unchanged high part. A carry past 16 bits would be dropped by the
        // cast and not reach the high half.
        ushort nLowPartAddr = (ushort)(AddressMapping.CheckModuleFlashResultAddr + 0x10);
        // The caller picks readDataLength. ParseCheckModuleFlashResult with a rows argument walks
        // data in 4-byte records, so a multiple of 4 lines up with it.
        PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, readDataLength, beginRequestEvent, recvReplyEvent);
        return pack;
    }
    /// <summary>
    /// Decodes a list of per-flash check records and gives each a row and a column by counting
    /// records down one column before moving to the next.
    /// </summary>
    public static bool ParseCheckModuleFlashResult(PackageRequestReadData pack, int rows, out List<FlashCheckResultInfo> flashCheckResultInfos)
    {
        // The list is created before the integrity check, so on failure the caller gets an empty
        // list, not null.
        flashCheckResultInfos = new List<FlashCheckResultInfo>();
        // Integrity is checked against the packet's own DataLength rather than a fixed occupancy,
        // because the read length here is chosen by the caller.
        if (!IsPackageIntegrated(pack, pack.DataLength))
        {
            return false; //执行失败，不返回查询结果
        }

        // i walks the data 4 bytes at a time, j is the row within the current column and k is the
        // column. With rows = 2 and DataLength = 16, the four records come out as (column 0, row
        // 0), (column 0, row 1), (column 1, row 0) and (column 1, row 1).
        for (int i = 0, j = 0, k = 0; i < pack.DataLength; i += 4)
        {
            // The wrap is tested before each record is built, so every column except possibly the
            // last holds exactly rows entries. With rows = 0 the test holds on the first pass
            // only, putting every record in column 1 with rows counting up from 0.
            if (j == rows)
            {
                j = 0;
                k++;
            }
            FlashCheckResultInfo flashCheckResultInfo = new FlashCheckResultInfo();

            // k and j are copied as they stand at this point, after any wrap above.
            flashCheckResultInfo.FlashCol = k;
            flashCheckResultInfo.FlashRow = j;
            // Byte 0 of each record is the check result and byte 1 is the flash type; both are
            // stored without change.
            flashCheckResultInfo.FlashCheckResult = pack.Data[i];
            flashCheckResultInfo.FlashType = pack.Data[i + 1];
            // Bytes 2 and 3 form a little-endian value, so 0x34 then 0x12 give 0x1234. The + gives
            // the same result as | because the shifted byte leaves the low 8 bits zero.
            flashCheckResultInfo.CheckCodeValue = (ushort)((pack.Data[i + 3] << 8) + pack.Data[i + 2]);


            flashCheckResultInfos.Add(flashCheckResultInfo);
            // The row advances after the record is added, and the wrap test at the top of the next
            // pass moves to a new column when needed.
            j += 1;
        }
        // True only means the integrity check passed; the list length follows from DataLength
        // divided by 4, rounded up.
        return true;
    }

    /// <summary>
    /// Decodes the fixed-size reply of the length-less ReadCheckModuleFlashResult into a pass flag
    /// and a 16-bit correction code.
    /// </summary>
    public static bool ParseCheckModuleFlashResult(PackageRequestReadData pack, out CheckModuleFlashResultInfo checkModuleFlashResultInfo)
    {
        int iResult = 0;
        checkModuleFlashResultInfo = new CheckModuleFlashResultInfo();
        // The check uses CheckModuleFlashResultOccupancy, the same count the matching read
        // requests.
        if (!IsPackageIntegrated(pack, AddressMapping.CheckModuleFlashResultOccupancy))
        {
            // On failure the out object is still returned, set to not-passed with code 0, so
            // callers can read it without testing for null.
            checkModuleFlashResultInfo.IsCheckResult = false;
            checkModuleFlashResultInfo.CorrectionCode = 0;
            return false; //执行失败，不返回查询结果
        }
        // Offset 2 holds the status byte.
        iResult = Convert.ToInt32(pack.Data[0x02]);
        // Only the exact value 0x05 counts as passed; 0x00, 0x04 or any other byte is read as not
        // passed.
        checkModuleFlashResultInfo.IsCheckResult = iResult == 0x05 ? true : false;
        // Offsets 4 and 5 form the correction code, low byte first: 0xCD at offset 4 and 0xAB at
        // offset 5 give 0xABCD.
        checkModuleFlashResultInfo.CorrectionCode = (ushort)((pack.Data[0x05] << 8) + pack.Data[0x04]);
        return true;
    }

    /// <summary>
    /// Builds a write of the flash check result register from a result object. A passed check is
    /// written as 0x05 and a failed one as 0x00, at offset 2. The correction code goes to offsets 4
    /// and 5, low byte first. Bytes not set here stay 0 in the 15-byte buffer.
    /// </summary>
    public static PackageRequestWriteData SetCheckModuleFlashResult(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
         bool bBroadcast, CheckModuleFlashResultInfo checkModuleFlashResultInfo, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        byte[] bytes = new byte[15];
        // The layout mirrors the single-result parser, so writing an object and reading it back
        // with ParseCheckModuleFlashResult gives the same flag and code.
        bytes[2] = (byte)((checkModuleFlashResultInfo.IsCheckResult) ? 0x05 : 0x00);
        // The cast keeps the low 8 bits and the shift on the next line supplies the high 8, so
        // 0xABCD puts 0xCD here and 0xAB at offset 5.
        bytes[4] = (byte)(checkModuleFlashResultInfo.CorrectionCode);
        bytes[5] = (byte)((checkModuleFlashResultInfo.CorrectionCode) >> 8);
        ushort nHighPartAddr = (ushort)(AddressMapping.CheckModuleFlashResultAddr >> 16);
        // The write targets the base of the result register, the same start as the length-less
        // read, not the area 0x10 bytes further on.
        ushort nLowPartAddr = (ushort)(AddressMapping.CheckModuleFlashResultAddr);
        // The declared length is CheckModuleFlashResultOccupancy, independent of the 15-byte size
        // of bytes.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, bBroadcast, bytes, AddressMapping.CheckModuleFlashResultOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    //
    // 摘要:
    //     更新模组校正系统Cmd命令（Run命令）
    //
    // 参数:
    //   portName:
    //     网络适配器名
    //
    //   addr:
    //     屏体地址
    //
    //   portAddr:
    //     端口地址
    //
    //   scanBoardAddr:
    //     扫描板地址
    //
    //   timeout:
    //     超时时间
    //
    //   tag:
    //     附加标志
    //
    //   bBroadcast:
    //     是否为广播指令
    //
    //   valueFlag:
    //     模组校正系统Cmd命令的值
    //
    //   beginRequestEvent:
    //
    //   recvReplyEvent:
    public static PackageRequestWriteData SetUpdateCorrectionCoefficientCmd(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int valueFlag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // valueFlag goes through PatchDataWithoutUnLockCodes with
        // UpdateCorrectionCoefficientCmdOccupancy, the same constant later passed as the packet
        // length.
        byte[] dataWithoutUnLockCodes;
        PatchDataWithoutUnLockCodes(out dataWithoutUnLockCodes, AddressMapping.UpdateCorrectionCoefficientCmdOccupancy, valueFlag);
        ushort highPartAddr = (ushort)(AddressMapping.UpdateCorrectionCoefficientCmdAddr >> 16);
        ushort lowPartAddr = (ushort)(AddressMapping.UpdateCorrectionCoefficientCmdAddr);
        // Only the patched buffer is sent, at the fixed length of the command register.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, highPartAddr, lowPartAddr, 0, timeout, tag, bBroadcast, dataWithoutUnLockCodes, AddressMapping.UpdateCorrectionCoefficientCmdOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 查询视频处理板函数表版本
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestReadData GetScanerFunctionTable(string portName, byte addr, byte Sender, byte portAddr, ushort Scan, int timeout, string tag,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The read length is fixed by ScannerFunctionTableOccupancy, so the caller cannot choose
        // how much of the table comes back.
        ushort nHighPartAddr = (ushort)(AddressMapping.ScannerFunctionTableAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.ScannerFunctionTableAddr);
        // Unlike the builders that pass ComputerAddr, this one takes both leading addresses from
        // its caller: addr fills the slot the others give ComputerAddr, Sender fills the next one,
        // and Scan is the scan board address.
        PackageRequestReadData pack = new PackageRequestReadData(portName, addr, Sender, 0x01, portAddr, Scan, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, AddressMapping.ScannerFunctionTableOccupancy, null, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 查询硬件灰度系数是否写过
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestReadData GetGrayCoefficientEN(string portName, byte addr, byte Sender, byte portAddr, ushort Scan, int timeout, string tag,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // GrayCoefficientENAddr is shared with SetGrayCoefficientEN below.
        ushort nHighPartAddr = (ushort)(AddressMapping.GrayCoefficientENAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.GrayCoefficientENAddr);
        // Uses the same caller-supplied address pair as GetScanerFunctionTable and reads
        // GrayCoefficientENAddrOccupancy bytes.
        PackageRequestReadData pack = new PackageRequestReadData(portName, addr, Sender, 0x01, portAddr, Scan, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, AddressMapping.GrayCoefficientENAddrOccupancy, null, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 设置硬件灰度系数是否写过
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="data"></param>
    /// <param name="bBroadcast">是否广播</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestWriteData SetGrayCoefficientEN(string portName, byte Sender, byte portAddr, ushort scanBoardAddr, int timeout, string tag, byte data, bool bBroadcast,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Same address as GetGrayCoefficientEN, so a set and a later get address one register.
        ushort nHighPartAddr = (ushort)(AddressMapping.GrayCoefficientENAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.GrayCoefficientENAddr);

        // The single data byte is wrapped in a one-element array, while the declared length is
        // GrayCoefficientENAddrOccupancy rather than the array's length of 1.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, Sender, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, bBroadcast, new byte[1] { data }, AddressMapping.GrayCoefficientENAddrOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 模组开关操作
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="data"></param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestWriteData SetMaskOpreation(string portName, byte Sender, byte portAddr, ushort scanBoardAddr, int timeout, string tag, byte[] data,
        bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Writes to MaskAddr, with Sender as the receiver address and ComputerAddr as the sender.
        ushort nHighPartAddr = (ushort)(AddressMapping.MaskAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.MaskAddr);
        // The length follows data.Length, so the caller's buffer decides how much of the mask area
        // is written; a null data throws here.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, Sender, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 查询扫描板SPI速率系数
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestReadData GetScannerSpiSpeedAdjust(string portName, byte addr, byte Sender, byte portAddr, ushort Scan, int timeout, string tag,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Same caller-supplied address pair as the other getters that take Sender and Scan.
        ushort nHighPartAddr = (ushort)(AddressMapping.ScannerSpiSpeedAdjustAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.ScannerSpiSpeedAdjustAddr);
        // Reads ScannerSpiSpeedAdjustOccupancy bytes from the SPI speed register.
        PackageRequestReadData pack = new PackageRequestReadData(portName, addr, Sender, 0x01, portAddr, Scan, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, AddressMapping.ScannerSpiSpeedAdjustOccupancy, null, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 设置扫描板SPI速率系数
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="bBroadcast">是否广播</param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestWriteData SetScannerSpiSpeedAdjust(string portName, byte Sender, byte portAddr, ushort scanBoardAddr, int timeout, string tag, byte[] speed,
        bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // Same address as GetScannerSpiSpeedAdjust, so the setter and getter pair up.
        ushort nHighPartAddr = (ushort)(AddressMapping.ScannerSpiSpeedAdjustAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.ScannerSpiSpeedAdjustAddr);

        // speed is sent with the fixed length ScannerSpiSpeedAdjustOccupancy rather than
        // speed.Length, so both directions cover the same byte count.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, Sender, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, bBroadcast, speed, AddressMapping.ScannerSpiSpeedAdjustOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 设置软粗系数模式
    /// </summary>
    /// <param name="portName">端口名</param>
    /// <param name="addr">地址</param>
    /// <param name="portAddr"></param>
    /// <param name="scanBoardAddr">扫描板地址</param>
    /// <param name="timeout">超时时间</param>
    /// <param name="tag">自定义Tag</param>
    /// <param name="bBroadcast">是否广播</param>
    /// <param name="data"></param>
    /// <param name="beginRequestEvent">请求发送之前所调用的方法</param>
    /// <param name="recvReplyEvent">请求结果的回调方法</param>
    /// <returns>读数据包对象</returns>
    public static PackageRequestWriteData SetSoftwareCoefficientAccelerateFlag(string portName, byte Sender, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool Is3x3,
        bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // The payload is always one byte, and only two values are ever produced here: 0x02 when
        // Is3x3 is true, 0x00 otherwise.
        byte[] data = new byte[1];
        if (Is3x3)
        {
            //2022.9.28使用3x3硬件除湿时，也需要写该寄存器为2
            data[0] = 0x02;
        }
        else
        {
            // Any call with Is3x3 false writes 0x00.
            data[0] = 0x00;
        }
        // The address constant is AddressMapping.SoftwareCoefficientAccelerateFlag, split the same
        // way as every other register address in this class.
        ushort nHighPartAddr = (ushort)(AddressMapping.SoftwareCoefficientAccelerateFlag >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.SoftwareCoefficientAccelerateFlag);
        // The declared length is SoftwareCoefficientOccupancy, independent of the one-byte data
        // array.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, Sender, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, bBroadcast, data, AddressMapping.SoftwareCoefficientOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// 模组上下电开关巡台操作
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="portName"></param>
    /// <param name="scanBoardAddr"></param>
    /// <param name="portAddr"></param>
    /// <param name="timeout"></param>
    /// <param name="tag"></param>
    /// <param name="bBroadcast"></param>
    /// <param name="data"></param>
    /// <param name="beginRequestEvent"></param>
    /// <param name="recvReplyEvent"></param>
    /// <returns></returns>
    public static PackageRequestWriteData ModuleOperCmd(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
      bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        // ModuleOperCmdAddr is the register for the module command written below.
        ushort nHighPartAddr = (ushort)(AddressMapping.ModuleOperCmdAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.ModuleOperCmdAddr);
        // The caller's data is sent with the fixed length ModuleOperCmdOccupancy, not data.Length.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, bBroadcast, data, AddressMapping.ModuleOperCmdOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// Reads the whole light plank flash topology block, LightPlankFlashTopologyOccupancy bytes,
    /// from its base address.
    /// </summary>
    public static PackageRequestReadData ReadLightPlankFlashTopology(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
    int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        ushort nHighPartAddr = (ushort)(AddressMapping.LightPlankFlashTopologyAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.LightPlankFlashTopologyAddr);
        // The matching writer below targets the same address, so a read and a write back address
        // one block.
        PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr, 0, timeout,
            tag, AddressMapping.LightPlankFlashTopologyOccupancy, beginRequestEvent, recvReplyEvent);
        return pack;
    }

    /// <summary>
    /// Returns the raw topology bytes without decoding them.
    /// </summary>
    public static bool ParseLightPlankFlashTopology(PackageRequestReadData pack, out byte[] checkModuleFlashResultInfo)
    {
        // The check uses the same occupancy the read requested. Both branches assign pack.Data, so
        // only the bool return tells a good reply from a bad one; callers must test it before
        // using the bytes.
        if (!IsPackageIntegrated(pack, AddressMapping.LightPlankFlashTopologyOccupancy))
        {
            checkModuleFlashResultInfo = pack.Data;
            return false; //执行失败，不返回查询结果
        }
        // The out value is pack.Data itself as exposed by the packet, not a new array built here.
        checkModuleFlashResultInfo = pack.Data;
        return true;
    }

    /// <summary>
    /// Writes topology bytes to the register that ReadLightPlankFlashTopology reads.
    /// </summary>
    public static PackageRequestWriteData SetLightPlankFlashTopology(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
        bool bBroadcast, byte[] LightPlankFlashTopologyBytes, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        ushort nHighPartAddr = (ushort)(AddressMapping.LightPlankFlashTopologyAddr >> 16);
        ushort nLowPartAddr = (ushort)(AddressMapping.LightPlankFlashTopologyAddr);
        // The length is LightPlankFlashTopologyBytes.Length, so the array's own size decides how
        // much is written, and a null array throws here.
        PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, nHighPartAddr, nLowPartAddr,
            0, timeout, tag, bBroadcast, LightPlankFlashTopologyBytes, LightPlankFlashTopologyBytes.Length, beginRequestEvent, recvReplyEvent);
        return pack;
    }
}
