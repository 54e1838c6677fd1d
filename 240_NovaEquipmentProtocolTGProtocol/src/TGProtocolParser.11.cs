/*
 * Builds read and write request packages for a sender's hardware-program settings, and decodes the
 * read replies. Each 32-bit register address from AddressMapping is split into a high-word
 * extension and a low-word begin address. Single-byte enable flags are written as 0x5B for on and
 * 0xFF for off. When reading, a flag counts as on only if its byte equals 91, which is 0x5B. The
 * combined blocks are laid out in one byte buffer, using each field's address minus the block's
 * start address as its offset. Slots left unused are padded with 0xFF, except port masks, which
 * are padded with 0.
 */
namespace Nova.Equipment.Protocol.TGProtocol
{
using Nova.Message.Common;
using System;
using System.Collections.Generic;

public partial class TGProtocolParser
{
    /// <summary>
    /// Builds a read request covering the whole enable-and-segment block, so a single reply holds
    /// every field that ParseSender_EnableAndSegementOfHWPro decodes. The request runs from
    /// ComputerAddr to the device at addr, with subnet, token and length type all set to zero.
    /// </summary>
    public static PackageRequestReadData ReadSender_EnableAndSegementOfHWPro(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        PackageRequestReadData data1;
        // The high 16 bits go to addrExt and the low 16 bits to beginAddr; for example, 0x00120340
        // splits into addrExt 0x0012 and beginAddr 0x0340.
        ushort num1 = (ushort)(AddressMapping.Sender_EnableAndSegemntAddr >> 16);
        ushort num2 = (ushort)AddressMapping.Sender_EnableAndSegemntAddr;
        // destLength sets how many bytes are read from beginAddr. The two handlers are handed to
        // the request unchanged, to run when it starts and when the reply arrives.
        data1 = new PackageRequestReadData(portName: portName, sourceAddr: ComputerAddr, destAddr: addr, subNetAddr: 0, deviceSubNetAddr: 0, token: 0, addrExt: num1, beginAddr: num2, lengthType: 0, timeout: timeout, tag: tag, destLength: AddressMapping.Sender_EnableAndSegemntOccupancy,beginRequestEvent:beginRequestEvent,recvReplyEvent:recvReplyEvent);
        return data1;
    }

    /// <summary>
    /// Builds a read request for just the gain enable byte; ParseSender_EnableGainOfHWPro decodes
    /// the reply.
    /// </summary>
    public static PackageRequestReadData ReadSender_EnableGainOfHWPro(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        PackageRequestReadData data1;
        ushort num1 = (ushort)(AddressMapping.Sender_EnableGainAddr >> 16);
        ushort num2 = (ushort)AddressMapping.Sender_EnableGainAddr;
        data1 = new PackageRequestReadData(portName: portName, sourceAddr: ComputerAddr, destAddr: addr, subNetAddr: 0, deviceSubNetAddr: 0, token: 0, addrExt: num1, beginAddr: num2, lengthType: 0, timeout: timeout, tag: tag, destLength: AddressMapping.Sender_EnableGainOccupancy,beginRequestEvent:beginRequestEvent,recvReplyEvent:recvReplyEvent);
        return data1;
    }

    /// <summary>
    /// Builds a read request for the full hardware-program info region, with the same address split
    /// and zeroed routing fields as the other readers.
    /// </summary>
    public static PackageRequestReadData ReadSender_HWProgramAllInfo(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        PackageRequestReadData data1;
        ushort num1 = (ushort)(AddressMapping.Sender_HWProgramAllInfoAddr >> 16);
        ushort num2 = (ushort)AddressMapping.Sender_HWProgramAllInfoAddr;
        data1 = new PackageRequestReadData(portName: portName, sourceAddr: ComputerAddr, destAddr: addr, subNetAddr: 0, deviceSubNetAddr: 0, token: 0, addrExt: num1, beginAddr: num2, lengthType: 0, timeout: timeout, tag: tag, destLength: AddressMapping.Sender_HWProgramAllInfoccupancy,beginRequestEvent:beginRequestEvent,recvReplyEvent:recvReplyEvent);
        return data1;
    }

    /// <summary>
    /// Decodes the four enable flags and the bright segment count from a reply to
    /// ReadSender_EnableAndSegementOfHWPro. Each field is found by subtracting the block start
    /// address from that field's address. Returns false when the package fails the integrity check.
    /// </summary>
    public static bool ParseSender_EnableAndSegementOfHWPro(PackageRequestReadData pack, out bool isEnableProgram, out bool isEnablePartBright, out bool isEnableGamma, out bool isEnableGain, out int validSegement)
    {
        bool flag1;
        // Defaults are set before the integrity check so that every out value is defined even on a
        // false return: all flags off and the count zero.
        isEnableProgram = false;
        isEnablePartBright = false;
        isEnableGamma = false;
        isEnableGain = false;
        validSegement = 0;
        // IsPackageIntegrated is checked against the block occupancy before any pack.Data indexing
        // is done; on failure no byte is read.
        if (!IsPackageIntegrated(pack: pack, maxLength: AddressMapping.Sender_EnableAndSegemntOccupancy))
        {
            flag1 = false;
        }
        else
        {
            int num1 = 0;
            // A field's address minus the block's base address gives its byte index within the
            // reply; a field located 2 bytes past the base reads pack.Data[2].
            num1 = (int)(AddressMapping.Sender_EnableProgramBrightAddr - AddressMapping.Sender_EnableAndSegemntAddr);
            // Only 91 (0x5B, the value the setters write) means enabled; 0xFF, 0 and any other
            // value leave the flag false.
            if ((pack.Data[num1] == 91))
            {
                isEnableProgram = true;
            }
            // The segment count can span several bytes, Sender_BrightSegemntCntOccupancy of them,
            // beginning at this offset.
            num1 = (int)(AddressMapping.Sender_BrightSegemntCntAddr - AddressMapping.Sender_EnableAndSegemntAddr);
            // A first reply byte of 0xFF makes the count zero; otherwise the count is parsed from
            // its own offset.
            if ((pack.Data[0] == 0xFF))
            {
                validSegement = 0;
            }
            else
            {
                ParseDataByLength(data: pack.Data, index: num1, length: AddressMapping.Sender_BrightSegemntCntOccupancy, val: out validSegement);
                // The parsed count is capped at Sender_BrightSegemntMaxCnt, so callers never get
                // more segments than the device layout holds.
                validSegement = Math.Min(val1: validSegement, val2: AddressMapping.Sender_BrightSegemntMaxCnt);
            }
            num1 = (int)(AddressMapping.Sender_EnablePartOfBrightAddr - AddressMapping.Sender_EnableAndSegemntAddr);
            if ((pack.Data[num1] == 91))
            {
                isEnablePartBright = true;
            }
            num1 = (int)(AddressMapping.Sender_EnableGammaAddr - AddressMapping.Sender_EnableAndSegemntAddr);
            if ((pack.Data[num1] == 91))
            {
                isEnableGamma = true;
            }
            num1 = (int)(AddressMapping.Sender_EnableGainAddr - AddressMapping.Sender_EnableAndSegemntAddr);
            if ((pack.Data[num1] == 91))
            {
                isEnableGain = true;
            }
            flag1 = true;
        }
        return flag1;
    }

    /// <summary>
    /// Decodes the gain enable byte at index 0 of a reply to ReadSender_EnableGainOfHWPro. isEnable
    /// is true only for 91 and stays false when the integrity check fails.
    /// </summary>
    public static bool ParseSender_EnableGainOfHWPro(PackageRequestReadData pack, out bool isEnable)
    {
        bool flag1;
        isEnable = false;
        // The reply must pass IsPackageIntegrated for the gain field's occupancy before Data[0] is
        // read.
        if (!IsPackageIntegrated(pack: pack, maxLength: AddressMapping.Sender_EnableGainOccupancy))
        {
            flag1 = false;
        }
        else
        {
            // Index 0 is used because this reply begins right at the gain field's address, not at
            // a larger block.
            if ((pack.Data[0] == 91))
            {
                isEnable = true;
            }
            flag1 = true;
        }
        return flag1;
    }

    /// <summary>
    /// Decodes a single gamma enable byte in the same way, checking the package against
    /// Sender_EnableGammaOccupancy and testing Data[0] for 91.
    /// </summary>
    public static bool ParseSender_EnableGammaOfHWPro(PackageRequestReadData pack, out bool isEnable)
    {
        bool flag1;
        isEnable = false;
        if (!IsPackageIntegrated(pack: pack, maxLength: AddressMapping.Sender_EnableGammaOccupancy))
        {
            flag1 = false;
        }
        else
        {
            if ((pack.Data[0] == 91))
            {
                isEnable = true;
            }
            flag1 = true;
        }
        return flag1;
    }

    /// <summary>
    /// Writes the whole enable-and-segment block in one request. Its layout mirrors what
    /// ParseSender_EnableAndSegementOfHWPro reads back: four flag bytes, plus a segment count
    /// encoded by PatchDataWithoutUnLockCodes. bBroadcast is passed to the write request unchanged.
    /// </summary>
    public static PackageRequestWriteData SetSender_EnableAndSegementOfHWPro(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool isEnableProgram, bool isEnablePartBright, bool isEnableGamma, bool isEnableGain, int validSegement, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        PackageRequestWriteData data1;
        // The new array starts all zero. Every byte not covered by a flag or the count field is
        // sent as 0.
        byte[] buffer1 = new byte[AddressMapping.Sender_EnableAndSegemntOccupancy];
        int num1 = 0;
        num1 = (int)(AddressMapping.Sender_EnableProgramBrightAddr - AddressMapping.Sender_EnableAndSegemntAddr);
        // Enabled is 0x5B and disabled is 0xFF, the two values the parser tells apart.
        buffer1[num1] = (byte)(isEnableProgram ? 0x5B : 0xFF);
        num1 = (int)(AddressMapping.Sender_EnablePartOfBrightAddr - AddressMapping.Sender_EnableAndSegemntAddr);
        buffer1[num1] = (byte)(isEnablePartBright ? 0x5B : 0xFF);
        num1 = (int)(AddressMapping.Sender_EnableGammaAddr - AddressMapping.Sender_EnableAndSegemntAddr);
        buffer1[num1] = (byte)(isEnableGamma ? 0x5B : 0xFF);
        num1 = (int)(AddressMapping.Sender_EnableGainAddr - AddressMapping.Sender_EnableAndSegemntAddr);
        buffer1[num1] = (byte)(isEnableGain ? 0x5B : 0xFF);
        byte[] buffer2 = null;
        // PatchDataWithoutUnLockCodes creates a new out buffer holding validSegement in
        // Sender_BrightSegemntCntOccupancy bytes. Array.Copy then places that buffer at the count
        // field's offset.
        PatchDataWithoutUnLockCodes(buffer: out buffer2, length: AddressMapping.Sender_BrightSegemntCntOccupancy, data: validSegement);
        num1 = (int)(AddressMapping.Sender_BrightSegemntCntAddr - AddressMapping.Sender_EnableAndSegemntAddr);
        Array.Copy(sourceArray: buffer2, sourceIndex: 0, destinationArray: buffer1, destinationIndex: num1, length: AddressMapping.Sender_BrightSegemntCntOccupancy);
        // The write goes to the block's start address, split into high and low words in the same
        // way as the read request.
        ushort num2 = (ushort)(AddressMapping.Sender_EnableAndSegemntAddr >> 16);
        ushort num3 = (ushort)AddressMapping.Sender_EnableAndSegemntAddr;
        data1 = new PackageRequestWriteData(portName: portName, sourceAddr: ComputerAddr, destAddr: addr, subNetAddr: 0, deviceSubNetAddr: 0, token: 0, addrExt: num2, beginAddr: num3, lengthType: 0, timeout: timeout, tag: tag, bBroadcast: bBroadcast, data: buffer1, dataLength: AddressMapping.Sender_EnableAndSegemntOccupancy,beginRequestEvent:beginRequestEvent,recvReplyEvent:recvReplyEvent);
        return data1;
    }

    /// <summary>
    /// Writes only the gain enable byte, as 0x5B or 0xFF, to Sender_EnableGainAddr.
    /// </summary>
    public static PackageRequestWriteData SetSender_EnableGainOfHWPro(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool isEnable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        PackageRequestWriteData data1;
        byte[] buffer1 = new byte[AddressMapping.Sender_EnableGainOccupancy];
        // The byte sits at index 0 because the buffer covers just this field's occupancy.
        buffer1[0] = (byte)(isEnable ? ((byte)0x5B) : 0xFF);
        ushort num1 = (ushort)(AddressMapping.Sender_EnableGainAddr >> 16);
        ushort num2 = (ushort)AddressMapping.Sender_EnableGainAddr;
        data1 = new PackageRequestWriteData(portName: portName, sourceAddr: ComputerAddr, destAddr: addr, subNetAddr: 0, deviceSubNetAddr: 0, token: 0, addrExt: num1, beginAddr: num2, lengthType: 0, timeout: timeout, tag: tag, bBroadcast: bBroadcast, data: buffer1, dataLength: AddressMapping.Sender_EnableGainOccupancy,beginRequestEvent:beginRequestEvent,recvReplyEvent:recvReplyEvent);
        return data1;
    }

    /// <summary>
    /// Writes only the gamma enable byte, as 0x5B or 0xFF, to Sender_EnableGammaAddr.
    /// </summary>
    public static PackageRequestWriteData SetSender_EnableGammaOfHWPro(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool isEnable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        PackageRequestWriteData data1;
        byte[] buffer1 = new byte[AddressMapping.Sender_EnableGammaOccupancy];
        buffer1[0] = (byte)(isEnable ? ((byte)0x5B) : 0xFF);
        ushort num1 = (ushort)(AddressMapping.Sender_EnableGammaAddr >> 16);
        ushort num2 = (ushort)AddressMapping.Sender_EnableGammaAddr;
        data1 = new PackageRequestWriteData(portName: portName, sourceAddr: ComputerAddr, destAddr: addr, subNetAddr: 0, deviceSubNetAddr: 0, token: 0, addrExt: num1, beginAddr: num2, lengthType: 0, timeout: timeout, tag: tag, bBroadcast: bBroadcast, data: buffer1, dataLength: AddressMapping.Sender_EnableGammaOccupancy,beginRequestEvent:beginRequestEvent,recvReplyEvent:recvReplyEvent);
        return data1;
    }

    /// <summary>
    /// Packs time, port, brightness, gamma and gain lists for every control segment into one
    /// buffer, Sender_HWProgramAllCtrlInfoccupancy bytes long, and sends it as a single write. Each
    /// array is placed at its address minus Sender_HWProgramAllCtrlInfoAddr. Element i of every
    /// list describes segment i, and slots past a list's Count are padded.
    /// </summary>
    public static PackageRequestWriteData SetSender_HWProgramAllCtrlInfo(string portName, byte addr, int timeout, string tag, bool bBroadcast, List<DateTime> validTime, List<List<byte>> validPortList, List<byte> validGlobalBright, List<byte> validRedBright, List<byte> validGreenBright, List<byte> validBlueBright, List<byte> validVRedBright, List<byte> validGamma, List<int> validRedGain, List<int> validGreenGain, List<int> validBlueGain, List<int> validVRedGain, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        PackageRequestWriteData data1;
        // buffer2 is reused as the out target of each PatchDataWithoutUnLockCodes call in the gain
        // sections.
        byte[] buffer1 = new byte[AddressMapping.Sender_HWProgramAllCtrlInfoccupancy];
        int num1 = 0;
        byte[] buffer2 = null;
        // Times use three planes, each Sender_CtrlInfoMaxSegementCnt bytes long: all hours, then
        // all minutes, then all seconds.
        num1 = (int)(AddressMapping.Sender_CtrlTimeArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num2 = 0; (num2 < validTime.Count); num2++)
        {
            // With a maximum of 8 segments, segment 2 at 14:30:05 puts INT2BCD(14) at offset+2,
            // INT2BCD(30) at offset+10 and INT2BCD(5) at offset+18.
            buffer1[(num1 + num2)] = INT2BCD(num: validTime[num2].Hour);
            buffer1[((num1 + num2) + AddressMapping.Sender_CtrlInfoMaxSegementCnt)] = INT2BCD(num: validTime[num2].Minute);
            buffer1[((num1 + num2) + (AddressMapping.Sender_CtrlInfoMaxSegementCnt * 2))] = INT2BCD(num: validTime[num2].Second);
        }
        // Unused segments get 0xFF in all three planes. If validTime already fills every slot,
        // this loop does nothing.
        for (int num3 = validTime.Count; (num3 < AddressMapping.Sender_CtrlInfoMaxSegementCnt); num3++)
        {
            buffer1[(num1 + num3)] = 0xFF;
            buffer1[((num1 + num3) + AddressMapping.Sender_CtrlInfoMaxSegementCnt)] = 0xFF;
            buffer1[((num1 + num3) + (AddressMapping.Sender_CtrlInfoMaxSegementCnt * 2))] = 0xFF;
        }
        // Each segment gets one port byte, a bitmask built from its list of port numbers.
        num1 = (int)(AddressMapping.Sender_CtrlPortArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        byte num4 = 0;
        for (int num5 = 0; (num5 < validPortList.Count); num5++)
        {
            num4 = 0;
            // A null inner list leaves the mask at 0, so that segment selects no port.
            if ((validPortList[num5] != null))
            {
                for (int num6 = 0; (num6 < validPortList[num5].Count); num6++)
                {
                    // Each port number p sets bit 2^p. For example, ports {0, 3} give 1 | 8 = 9,
                    // and a repeated port sets the same bit again without changing the mask.
                    num4 = (byte)(num4 | ((byte)Math.Pow(x: 2, y: validPortList[num5][num6])));
                }
            }
            buffer1[(num1 + num5)] = num4;
        }
        // Port slots past the list are padded with 0, unlike the 0xFF padding used for time,
        // brightness and gamma.
        for (int num7 = validPortList.Count; (num7 < AddressMapping.Sender_CtrlPortArrayOccupancy); num7++)
        {
            buffer1[(num1 + num7)] = 0;
        }
        // The five brightness arrays and the gamma array each hold one byte per segment, copied
        // directly, with unused slots set to 0xFF.
        num1 = (int)(AddressMapping.Sender_GlobalBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num8 = 0; (num8 < validGlobalBright.Count); num8++)
        {
            buffer1[(num1 + num8)] = validGlobalBright[num8];
        }
        // Padding continues up to this array's own occupancy, not the segment maximum, so the
        // array's full span is always written.
        for (int num9 = validGlobalBright.Count; (num9 < AddressMapping.Sender_GlobalBrightnessArrayOccupancy); num9++)
        {
            buffer1[(num1 + num9)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_RedBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num10 = 0; (num10 < validRedBright.Count); num10++)
        {
            buffer1[(num1 + num10)] = validRedBright[num10];
        }
        for (int num11 = validRedBright.Count; (num11 < AddressMapping.Sender_RedBrightnessArrayOccupancy); num11++)
        {
            buffer1[(num1 + num11)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_GreenBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num12 = 0; (num12 < validGreenBright.Count); num12++)
        {
            buffer1[(num1 + num12)] = validGreenBright[num12];
        }
        for (int num13 = validGreenBright.Count; (num13 < AddressMapping.Sender_GreenBrightnessArrayOccupancy); num13++)
        {
            buffer1[(num1 + num13)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_BlueBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num14 = 0; (num14 < validBlueBright.Count); num14++)
        {
            buffer1[(num1 + num14)] = validBlueBright[num14];
        }
        for (int num15 = validBlueBright.Count; (num15 < AddressMapping.Sender_BlueBrightnessArrayOccupancy); num15++)
        {
            buffer1[(num1 + num15)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_VRedBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num16 = 0; (num16 < validVRedBright.Count); num16++)
        {
            buffer1[(num1 + num16)] = validVRedBright[num16];
        }
        for (int num17 = validVRedBright.Count; (num17 < AddressMapping.Sender_VRedBrightnessArrayOccupancy); num17++)
        {
            buffer1[(num1 + num17)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_GammaArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num18 = 0; (num18 < validGamma.Count); num18++)
        {
            buffer1[(num1 + num18)] = validGamma[num18];
        }
        for (int num19 = validGamma.Count; (num19 < AddressMapping.Sender_GammaArrayOccupancy); num19++)
        {
            buffer1[(num1 + num19)] = 0xFF;
        }
        // Gain values take several bytes each. Value i begins at offset + i *
        // Sender_RedGainValueOccupancy.
        num1 = (int)(AddressMapping.Sender_RedGainArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num20 = 0; (num20 < validRedGain.Count); num20++)
        {
            // Each gain is turned into bytes by PatchDataWithoutUnLockCodes and then copied into
            // its slot.
            PatchDataWithoutUnLockCodes(buffer: out buffer2, length: AddressMapping.Sender_RedGainValueOccupancy, data: validRedGain[num20]);
            Array.Copy(sourceArray: buffer2, sourceIndex: 0, destinationArray: buffer1, destinationIndex: (num1 + (num20 * AddressMapping.Sender_RedGainValueOccupancy)), length: AddressMapping.Sender_RedGainValueOccupancy);
        }
        // Padding starts after the last written gain byte. With a 2-byte value size and 3 gains,
        // bytes 0 to 5 hold data and 0xFF fills from byte 6 to the end of the array.
        for (int num21 = (validRedGain.Count * AddressMapping.Sender_RedGainValueOccupancy); (num21 < AddressMapping.Sender_RedGainArrayOccupancy); num21++)
        {
            buffer1[(num1 + num21)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_GreenGainArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num22 = 0; (num22 < validGreenGain.Count); num22++)
        {
            PatchDataWithoutUnLockCodes(buffer: out buffer2, length: AddressMapping.Sender_GreenGainValueOccupancy, data: validGreenGain[num22]);
            Array.Copy(sourceArray: buffer2, sourceIndex: 0, destinationArray: buffer1, destinationIndex: (num1 + (num22 * AddressMapping.Sender_GreenGainValueOccupancy)), length: AddressMapping.Sender_GreenGainValueOccupancy);
        }
        for (int num23 = (validGreenGain.Count * AddressMapping.Sender_GreenGainValueOccupancy); (num23 < AddressMapping.Sender_GreenGainArrayOccupancy); num23++)
        {
            buffer1[(num1 + num23)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_BlueGainArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num24 = 0; (num24 < validBlueGain.Count); num24++)
        {
            PatchDataWithoutUnLockCodes(buffer: out buffer2, length: AddressMapping.Sender_BlueGainValueOccupancy, data: validBlueGain[num24]);
            Array.Copy(sourceArray: buffer2, sourceIndex: 0, destinationArray: buffer1, destinationIndex: (num1 + (num24 * AddressMapping.Sender_BlueGainValueOccupancy)), length: AddressMapping.Sender_GreenGainValueOccupancy);
        }
        for (int num25 = (validBlueGain.Count * AddressMapping.Sender_BlueGainValueOccupancy); (num25 < AddressMapping.Sender_BlueGainArrayOccupancy); num25++)
        {
            buffer1[(num1 + num25)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_VRedGainArrayAddr - AddressMapping.Sender_HWProgramAllCtrlInfoAddr);
        for (int num26 = 0; (num26 < validVRedGain.Count); num26++)
        {
            PatchDataWithoutUnLockCodes(buffer: out buffer2, length: AddressMapping.Sender_VRedGainValueOccupancy, data: validVRedGain[num26]);
            Array.Copy(sourceArray: buffer2, sourceIndex: 0, destinationArray: buffer1, destinationIndex: (num1 + (num26 * AddressMapping.Sender_VRedGainValueOccupancy)), length: AddressMapping.Sender_GreenGainValueOccupancy);
        }
        for (int num27 = (validVRedGain.Count * AddressMapping.Sender_VRedGainValueOccupancy); (num27 < AddressMapping.Sender_VRedGainArrayOccupancy); num27++)
        {
            buffer1[(num1 + num27)] = 0xFF;
        }
        // The write targets the start of the whole control-info block, so every array above lands
        // at its mapped address.
        ushort num28 = (ushort)(AddressMapping.Sender_HWProgramAllCtrlInfoAddr >> 16);
        ushort num29 = (ushort)AddressMapping.Sender_HWProgramAllCtrlInfoAddr;
        // The data length is the full block occupancy, so padded and untouched bytes are sent
        // along with the filled ones.
        data1 = new PackageRequestWriteData(portName: portName, sourceAddr: ComputerAddr, destAddr: addr, subNetAddr: 0, deviceSubNetAddr: 0, token: 0, addrExt: num28, beginAddr: num29, lengthType: 0, timeout: timeout, tag: tag, bBroadcast: bBroadcast, data: buffer1, dataLength: AddressMapping.Sender_HWProgramAllCtrlInfoccupancy,beginRequestEvent:beginRequestEvent,recvReplyEvent:recvReplyEvent);
        return data1;
    }

    /// <summary>
    /// Builds the time, port and brightness part of the control info, using the same layout rules
    /// as SetSender_HWProgramAllCtrlInfo, and leaves out gamma and gain. Offsets are measured from
    /// Sender_HWProgramBrightInfoAddr, and the buffer is Sender_HWProgramBrightInfoccupancy bytes
    /// long.
    /// </summary>
    public static PackageRequestWriteData SetSender_HWProgramBrightInfo(string portName, byte addr, int timeout, string tag, bool bBroadcast, List<DateTime> validTime, List<List<byte>> validPortList, List<byte> validGlobalBright, List<byte> validRedBright, List<byte> validGreenBright, List<byte> validBlueBright, List<byte> validVRedBright, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
    {
        PackageRequestWriteData data1;
        byte[] buffer1 = new byte[AddressMapping.Sender_HWProgramBrightInfoccupancy];
        int num1 = 0;
        // The time planes and their 0xFF padding follow the same hour, minute and second layout as
        // the full control-info writer.
        num1 = (int)(AddressMapping.Sender_CtrlTimeArrayAddr - AddressMapping.Sender_HWProgramBrightInfoAddr);
        for (int num2 = 0; (num2 < validTime.Count); num2++)
        {
            buffer1[(num1 + num2)] = INT2BCD(num: validTime[num2].Hour);
            buffer1[((num1 + num2) + AddressMapping.Sender_CtrlInfoMaxSegementCnt)] = INT2BCD(num: validTime[num2].Minute);
            buffer1[((num1 + num2) + (AddressMapping.Sender_CtrlInfoMaxSegementCnt * 2))] = INT2BCD(num: validTime[num2].Second);
        }
        for (int num3 = validTime.Count; (num3 < AddressMapping.Sender_CtrlInfoMaxSegementCnt); num3++)
        {
            buffer1[(num1 + num3)] = 0xFF;
            buffer1[((num1 + num3) + AddressMapping.Sender_CtrlInfoMaxSegementCnt)] = 0xFF;
            buffer1[((num1 + num3) + (AddressMapping.Sender_CtrlInfoMaxSegementCnt * 2))] = 0xFF;
        }
        // Port bitmasks are built in the same way: bit 2^p for each port, 0 for a null list, and 0
        // padding.
        num1 = (int)(AddressMapping.Sender_CtrlPortArrayAddr - AddressMapping.Sender_HWProgramBrightInfoAddr);
        byte num4 = 0;
        for (int num5 = 0; (num5 < validPortList.Count); num5++)
        {
            num4 = 0;
            if ((validPortList[num5] != null))
            {
                for (int num6 = 0; (num6 < validPortList[num5].Count); num6++)
                {
                    num4 = (byte)(num4 | ((byte)Math.Pow(x: 2, y: validPortList[num5][num6])));
                }
            }
            buffer1[(num1 + num5)] = num4;
        }
        for (int num7 = validPortList.Count; (num7 < AddressMapping.Sender_CtrlPortArrayOccupancy); num7++)
        {
            buffer1[(num1 + num7)] = 0;
        }
        // Each brightness array takes one byte per segment, with 0xFF filling the slots up to its
        // occupancy.
        num1 = (int)(AddressMapping.Sender_GlobalBrightnessArrayAddr - AddressMapping.Sender_HWProgramBrightInfoAddr);
        for (int num8 = 0; (num8 < validGlobalBright.Count); num8++)
        {
            buffer1[(num1 + num8)] = validGlobalBright[num8];
        }
        for (int num9 = validGlobalBright.Count; (num9 < AddressMapping.Sender_GlobalBrightnessArrayOccupancy); num9++)
        {
            buffer1[(num1 + num9)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_RedBrightnessArrayAddr - AddressMapping.Sender_HWProgramBrightInfoAddr);
        for (int num10 = 0; (num10 < validRedBright.Count); num10++)
        {
            buffer1[(num1 + num10)] = validRedBright[num10];
        }
        for (int num11 = validRedBright.Count; (num11 < AddressMapping.Sender_RedBrightnessArrayOccupancy); num11++)
        {
            buffer1[(num1 + num11)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_GreenBrightnessArrayAddr - AddressMapping.Sender_HWProgramBrightInfoAddr);
        for (int num12 = 0; (num12 < validGreenBright.Count); num12++)
        {
            buffer1[(num1 + num12)] = validGreenBright[num12];
        }
        for (int num13 = validGreenBright.Count; (num13 < AddressMapping.Sender_GreenBrightnessArrayOccupancy); num13++)
        {
            buffer1[(num1 + num13)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_BlueBrightnessArrayAddr - AddressMapping.Sender_HWProgramBrightInfoAddr);
        for (int num14 = 0; (num14 < validBlueBright.Count); num14++)
        {
            buffer1[(num1 + num14)] = validBlueBright[num14];
        }
        for (int num15 = validBlueBright.Count; (num15 < AddressMapping.Sender_BlueBrightnessArrayOccupancy); num15++)
        {
            buffer1[(num1 + num15)] = 0xFF;
        }
        num1 = (int)(AddressMapping.Sender_VRedBrightnessArrayAddr - AddressMapping.Sender_HWProgramBrightInfoAddr);
        for (int num16 = 0; (num16 < validVRedBright.Count); num16++)
        {
            buffer1[(num1 + num16)] = validVRedBright[num16];
        }
        for (int num17 = validVRedBright.Count; (num17 < AddressMapping.Sender_VRedBrightnessArrayOccupancy); num17++)
        {
            buffer1[(num1 + num17)] = 0xFF;
        }
        // The write starts at the brightness-info block address and covers its whole occupancy in
        // one request.
        ushort num18 = (ushort)(AddressMapping.Sender_HWProgramBrightInfoAddr >> 16);
        ushort num19 = (ushort)AddressMapping.Sender_HWProgramBrightInfoAddr;
        data1 = new PackageRequestWriteData(portName: portName, sourceAddr: ComputerAddr, destAddr: addr, subNetAddr: 0, deviceSubNetAddr: 0, token: 0, addrExt: num18, beginAddr: num19, lengthType: 0, timeout: timeout, tag: tag, bBroadcast: bBroadcast, data: buffer1, dataLength: AddressMapping.Sender_HWProgramBrightInfoccupancy,beginRequestEvent:beginRequestEvent,recvReplyEvent:recvReplyEvent);
        return data1;
    }
}
}
