/*
 * Builds read and write request packages for fixed device registers, and turns the replies back
 * into values. Each Write or Set method splits a 32-bit register address from AddressMapping into
 * high and low 16-bit halves, encodes a payload and wraps it in a PackageRequestWriteData; each
 * Read method does the same with a PackageRequestReadData that carries an expected length. The
 * matching Parse method first checks the reply with IsPackageIntegrated, then decodes the bytes
 * with the shared private helpers. Multi-byte integers are little-endian in both directions, and
 * time fields use packed BCD.
 */
namespace Nova.Equipment.Protocol.TGProtocol
{
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Common;
    using Nova.Message.Common;
    using System;

    public partial class TGProtocolParser
    {
        /// <summary>
        /// Fills a time block of FuncCard_TimeOnFuncCardOccupancy bytes, one BCD byte per field,
        /// each at its own index from AddressMapping. The year is stored as an offset from
        /// YearBaseValue, so the offset must stay in 0..99 to fit in two BCD digits. DayOfWeek is
        /// shifted by one, so Sunday (0) is written as 1 and Saturday (6) as 7.
        /// </summary>
        private static void MakeTimeOnFuncCardBytes(DateTime timeOnfuncCard, out byte[] data)
        {
            data = new byte[AddressMapping.FuncCard_TimeOnFuncCardOccupancy];
            data[AddressMapping.FuncCard_TimeYearStartIndex] = INT2BCD(timeOnfuncCard.Year - YearBaseValue);
            data[AddressMapping.FuncCard_TimeMonthStartIndex] = INT2BCD(timeOnfuncCard.Month);
            data[AddressMapping.FuncCard_TimeDayStartIndex] = INT2BCD(timeOnfuncCard.Day);
            data[AddressMapping.FuncCard_TimeWeekDayStartIndex] = INT2BCD((int) (timeOnfuncCard.DayOfWeek + 1));
            data[AddressMapping.FuncCard_TimeHourStartIndex] = INT2BCD(timeOnfuncCard.Hour);
            data[AddressMapping.FuncCard_TimeMinuteStartIndex] = INT2BCD(timeOnfuncCard.Minute);
            data[AddressMapping.FuncCard_TimeSecondStartIndex] = INT2BCD(timeOnfuncCard.Second);
        }

        /// <summary>
        /// Reads a packed BCD byte as tens in the high nibble and units in the low nibble, e.g.
        /// 0x59 gives 5*10+9 = 59. A nibble above 9 is not rejected, so 0x5A gives 60.
        /// </summary>
        private static int BCD2INT(byte data)
        {
            int num = ((data >> 4) * 10) + (data & 15);
            return num;
        }

        /// <summary>
        /// Packs 0..99 into BCD, e.g. 59 gives (5&lt;&lt;4)+9 = 0x59. Values of 100 or more do not
        /// fit: 123 gives (12&lt;&lt;4)+3 = 195, i.e. 0xC3, which BCD2INT reads back as 12*10+3 =
        /// 123 only because it does not check nibbles.
        /// </summary>
        private static byte INT2BCD(int data)
        {
            byte num = (byte) (((data / 10) << 4) + (data % 10));
            return num;
        }

        /// <summary>
        /// A value counts as valid only when masking it with MonitorValueValidParamter leaves
        /// exactly 0x80; any other masked result, including zero, returns false.
        /// </summary>
        private static bool InfoIsValid(int data)
        {
            if ((data & MonitorValueValidParamter) != 0x80)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Combines dataLength bytes starting at beginIdnex into an int, least significant byte
        /// first, e.g. {0x34, 0x12} gives 0x1234. With four bytes and the top bit set the result is
        /// negative. C# masks int shift counts to five bits, so a fifth byte would be shifted by 0
        /// and added to the low byte.
        /// </summary>
        private static void ParseDataByLength(byte[] dataBytes, int beginIdnex, int dataLength, out int data)
        {
            data = 0;
            int num = 0;
            for (int i = 0; i < dataLength; i++)
            {
                // The caller must ensure beginIdnex + dataLength does not exceed the array length,
                // or indexing throws.
                data += dataBytes[i + beginIdnex] << num;
                num += 8;
            }
        }

        /// <summary>
        /// Accepts a reply only if the transport result is Ok, the device ack code is zero and the
        /// received DataLength equals the expected length. The checks run in that order, so a
        /// failed transfer is rejected before its length is looked at.
        /// </summary>
        private static bool IsPackageIntegrated(PackageRequestReadData pack, int dataLength)
        {
            if (pack.CommResult != CommResults.Ok)
            {
                return false;
            }
            if (pack.AckCode != 0)
            {
                return false;
            }
            if (dataLength != pack.DataLength)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same little-endian combination as ParseDataByLength, over the whole received payload
        /// starting at index 0, e.g. Data {0x02, 0x01} with DataLength 2 gives 0x0102 = 258.
        /// </summary>
        private static void ParseData(PackageRequestReadData pack, out int data)
        {
            data = 0;
            int num = 0;
            for (int i = 0; i < pack.DataLength; i++)
            {
                data += pack.Data[i] << num;
                num += 8;
            }
        }

        /// <summary>
        /// Returns a new array holding the first DataLength bytes of the reply, so the caller can
        /// change it without touching the package. A null Data gives a null result, not an empty
        /// array.
        /// </summary>
        private static void ParseBytes(PackageRequestReadData pack, out byte[] dataBytes)
        {
            if (pack.Data == null)
            {
                dataBytes = null;
            }
            else
            {
                dataBytes = new byte[pack.DataLength];
                Array.Copy(pack.Data, dataBytes, pack.DataLength);
            }
        }

        /// <summary>
        /// Splits an int into length bytes, least significant first, e.g. 0x1234 with length 2
        /// gives {0x34, 0x12}. With length 1 only the low byte is kept, so 0x1234 becomes {0x34}.
        /// With more than four bytes the masked shift count makes the pattern repeat from the low
        /// byte.
        /// </summary>
        private static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            bytes = new byte[length];
            int num = 0;
            for (int i = 0; i < length; i++)
            {
                bytes[i] = (byte) (data >> num);
                num += 8;
            }
        }

        /// <summary>
        /// Copies the first dataLength bytes of data into a new array; data must hold at least that
        /// many bytes or Array.Copy throws.
        /// </summary>
        private static void PatchBytesWithoutUnlockCodes(out byte[] outputBytes, byte[] data, int dataLength)
        {
            outputBytes = new byte[dataLength];
            Array.Copy(data, outputBytes, dataLength);
        }

        /// <summary>
        /// The payload is one flag byte followed by groupSwapInfo, so a 3-byte table is sent as 4
        /// bytes. The flag is 5 when enabled and 0 when disabled; ParseGroupSwapInfo reads it back
        /// with the same rule.
        /// </summary>
        public static PackageRequestWriteData WriteGroupSwapInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isEnable, byte[] groupSwapInfo, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int dataLength = groupSwapInfo.Length + 1;
            byte[] data = new byte[dataLength];
            if (isEnable)
            {
                data[0] = 5;
            }
            else
            {
                data[0] = 0;
            }
            Array.Copy(groupSwapInfo, 0, data, 1, groupSwapInfo.Length);
            // The 32-bit register address is sent as two 16-bit halves: the shift keeps the upper
            // half and the cast keeps the lower half.
            ushort addressH = (ushort) (AddressMapping.GroupSwapInfoAndEnAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.GroupSwapInfoAndEnAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, dataLength, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        /// <summary>
        /// Reverses WriteGroupSwapInfo: byte 0 is the enable flag and every later byte is returned
        /// as the swap table. The reply is checked against pack.ReplyDataLength, so the expected
        /// length is whatever the read request asked for.
        /// </summary>
        public static bool ParseGroupSwapInfo(PackageRequestReadData pack, out bool isEnable, out byte[] groupSwapInfo)
        {
            groupSwapInfo = null;
            isEnable = false;
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            byte[] dataBytes = null;
            ParseBytes(pack, out dataBytes);
            // Only the exact value 5 means enabled; any other flag byte, such as 1, is read as
            // disabled.
            if (dataBytes[0] == 5)
            {
                isEnable = true;
            }
            else
            {
                isEnable = false;
            }
            // The table is the reply minus its flag byte, e.g. a 9-byte reply yields 8 table
            // bytes.
            groupSwapInfo = new byte[dataBytes.Length - 1];
            Array.Copy(dataBytes, 1, groupSwapInfo, 0, groupSwapInfo.Length);
            return true;
        }

        /// <summary>
        /// readLength is passed straight through as the expected reply length. To get the whole
        /// table back it must be the table length plus one for the flag byte.
        /// </summary>
        public static PackageRequestReadData ReadGroupSwapInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.GroupSwapInfoAndEnAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.GroupSwapInfoAndEnAddr;
            PackageRequestReadData data = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, readLength, beginRequestEvent, recvReplyEvent);
            return data;
        }

        /// <summary>
        /// Like WriteGroupSwapInfo but with a 4-byte header at a different register: byte 0 is 5 or
        /// 0 for the enable state, and bytes 1..3 are always zero. A 16-byte table is therefore
        /// sent as 20 bytes.
        /// </summary>
        public static PackageRequestWriteData WriteMonitorDataSwapInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isEnable, byte[] groupSwapInfo, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int dataLength = groupSwapInfo.Length + 4;
            byte[] data = new byte[dataLength];
            if (isEnable)
            {
                data[0] = 5;
                data[1] = 0;
                data[2] = 0;
                data[3] = 0;
            }
            else
            {
                data[0] = 0;
                data[1] = 0;
                data[2] = 0;
                data[3] = 0;
            }
            Array.Copy(groupSwapInfo, 0, data, 4, groupSwapInfo.Length);
            ushort addressH = (ushort) (AddressMapping.MonitorGroupSwapInfoAndEnAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.MonitorGroupSwapInfoAndEnAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, dataLength, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        /// <summary>
        /// Reverses WriteMonitorDataSwapInfo: only byte 0 of the 4-byte header is examined, and
        /// bytes 1..3 are skipped. As in ParseGroupSwapInfo, only the value 5 means enabled.
        /// </summary>
        public static bool ParseMonitorDataSwapInfo(PackageRequestReadData pack, out bool isEnable, out byte[] groupSwapInfo)
        {
            groupSwapInfo = null;
            isEnable = false;
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            byte[] dataBytes = null;
            ParseBytes(pack, out dataBytes);
            if (dataBytes[0] == 5)
            {
                isEnable = true;
            }
            else
            {
                isEnable = false;
            }
            // The table starts after the 4-byte header, e.g. a 20-byte reply yields 16 table
            // bytes.
            groupSwapInfo = new byte[dataBytes.Length - 4];
            Array.Copy(dataBytes, 4, groupSwapInfo, 0, groupSwapInfo.Length);
            return true;
        }

        /// <summary>
        /// readLength must include the 4 header bytes that ParseMonitorDataSwapInfo strips.
        /// </summary>
        public static PackageRequestReadData ReadMonitorDataSwapInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.MonitorGroupSwapInfoAndEnAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.MonitorGroupSwapInfoAndEnAddr;
            PackageRequestReadData data = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, readLength, beginRequestEvent, recvReplyEvent);
            return data;
        }

        /// <summary>
        /// The gain Write methods differ only in target register and length. Each sends its fixed
        /// Occupancy constant as the data length, not data.Length, so the caller's array should
        /// hold at least that many bytes.
        /// </summary>
        public static PackageRequestWriteData WriteFifthGroupRegistorGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.FifthGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.FifthGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.FifthGroupRegistorGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteFirstGroupRegistorGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.FirstGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.FirstGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.FirstGroupRegistorGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteSecondGroupRegistorGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.SecondGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.SecondGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.SecondGroupRegistorGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteThirdGroupRegistorGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.ThirdGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.ThirdGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.ThirdGroupRegistorGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        /// <summary>
        /// Writes to the same start register as WriteFirstGroupRegistorGain but with
        /// FirstGroupRegistorRGBGainOccupancy as the length. Whether the RGB form or the plain form
        /// applies is decided only by the length sent.
        /// </summary>
        public static PackageRequestWriteData WriteFirstGroupRegistorRGBGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.FirstGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.FirstGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.FirstGroupRegistorRGBGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        /// <summary>
        /// Shares its start register with WriteSecondGroupRegistorGain and differs from it only by
        /// the SecondGroupRegistorRGBGainOccupancy length.
        /// </summary>
        public static PackageRequestWriteData WriteSecGroupRegistorRGBGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.SecondGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.SecondGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.SecondGroupRegistorRGBGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteFourthGroupRegistorGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.FourthGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.FourthGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.FourthGroupRegistorGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteSixthGroupRegistorGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.SixthGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.SixthGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.SixthGroupRegistorGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteSeventhGroupRegistorGain(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.SeventhGroupRegistorGainAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.SeventhGroupRegistorGainAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.SeventhGroupRegistorGainOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        /// <summary>
        /// WriteLowCoef and WriteHighCoef target two separate registers but use the same
        /// CoefAddrOccupancy length.
        /// </summary>
        public static PackageRequestWriteData WriteLowCoef(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.CoefLowAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.CoefLowAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.CoefAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteHighCoef(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.CoefHighAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.CoefHighAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.CoefAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteRotateAngleInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.RotateAngleAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.RotateAngleAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.RotateAngleOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        /// <summary>
        /// After the integrity check the reply bytes are copied into a second array. ParseBytes
        /// already returns a fresh copy, so either array could be returned without sharing the
        /// package's buffer.
        /// </summary>
        public static bool ParseRotateAngleInfo(PackageRequestReadData pack, out byte[] data)
        {
            data = null;
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            byte[] dataBytes = null;
            ParseBytes(pack, out dataBytes);
            // If the reply had null Data, dataBytes is null here and reading its Length throws.
            data = new byte[dataBytes.Length];
            Array.Copy(dataBytes, 0, data, 0, dataBytes.Length);
            return true;
        }

        /// <summary>
        /// Unlike the swap-info reads, the expected length is fixed at RotateAngleOccupancy rather
        /// than supplied by the caller.
        /// </summary>
        public static PackageRequestReadData ReadRotateAngle(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.RotateAngleAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.RotateAngleAddr;
            PackageRequestReadData data = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, AddressMapping.RotateAngleOccupancy, beginRequestEvent, recvReplyEvent);
            return data;
        }

        public static PackageRequestWriteData WriteCabinetInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.CabinetAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.CabinetAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.CabinetOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        /// <summary>
        /// Returns the ParseBytes copy directly. Because the check uses pack.ReplyDataLength, a
        /// reply that passes holds exactly the CabinetOccupancy bytes that ReadCabinetInfo
        /// requested.
        /// </summary>
        public static bool ParseCabinetInfo(PackageRequestReadData pack, out byte[] data)
        {
            data = null;
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            ParseBytes(pack, out data);
            return true;
        }

        public static PackageRequestReadData ReadCabinetInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.CabinetAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.CabinetAddr;
            PackageRequestReadData data = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, AddressMapping.CabinetOccupancy, beginRequestEvent, recvReplyEvent);
            return data;
        }

        /// <summary>
        /// Sends the same kind of byte payload as WriteCabinetInfo, but to the FlashCabinetAddr
        /// register with its own FlashCabinetOccupancy length.
        /// </summary>
        public static PackageRequestWriteData WriteSaveCabinetInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.FlashCabinetAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.FlashCabinetAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.FlashCabinetOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        public static PackageRequestWriteData WriteBrightPriorityMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.BrightPriorityModeAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.BrightPriorityModeAddr;
            PackageRequestWriteData data2 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.BrightPriorityModeOccupancy, beginRequestEvent, recvReplyEvent);
            return data2;
        }

        /// <summary>
        /// Checks the reply against the length its request asked for, then returns a fresh copy of
        /// the raw bytes without interpreting them.
        /// </summary>
        public static bool ParseBrightPriorityMode(PackageRequestReadData pack, out byte[] data)
        {
            data = null;
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            byte[] dataBytes = null;
            ParseBytes(pack, out dataBytes);
            data = new byte[dataBytes.Length];
            Array.Copy(dataBytes, 0, data, 0, dataBytes.Length);
            return true;
        }

        /// <summary>
        /// Reads the BrightnessModelAddr register; ParseBrightnessModel expects the reply to be
        /// exactly BrightnessModelOccupancy bytes long.
        /// </summary>
        public static PackageRequestReadData ReadBrightnessModel(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.BrightnessModelAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.BrightnessModelAddr;
            PackageRequestReadData data = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, AddressMapping.BrightnessModelOccupancy, beginRequestEvent, recvReplyEvent);
            return data;
        }

        /// <summary>
        /// Unlike most parsers here, this one checks against the fixed BrightnessModelOccupancy
        /// rather than ReplyDataLength. It then combines the bytes little-endian, so a 1-byte reply
        /// of 0x03 gives 3.
        /// </summary>
        public static bool ParseBrightnessModel(PackageRequestReadData pack, out int brightnessmodel)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.BrightnessModelOccupancy))
            {
                // The out value must be assigned on every path, so it is set to 0 before returning
                // false.
                brightnessmodel = 0;
                return false;
            }
            ParseData(pack, out brightnessmodel);
            return true;
        }

        /// <summary>
        /// Read requests carry no broadcast flag, so bBroadcast is not passed on to the package.
        /// The expected length is fixed at ScanCardFunctionOccupancy.
        /// </summary>
        public static PackageRequestReadData ReadScannerFunctionInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.ScanCardFunctionAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.ScanCardFunctionAddr;
            PackageRequestReadData data = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, AddressMapping.ScanCardFunctionOccupancy, beginRequestEvent, recvReplyEvent);
            return data;
        }

        /// <summary>
        /// Encodes the model little-endian into BrightnessModelOccupancy bytes, so
        /// ParseBrightnessModel reads back the same value. With a 1-byte occupancy, 0x103 would be
        /// sent as 0x03.
        /// </summary>
        public static PackageRequestWriteData SetBrightnessModel(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int brightnessmodel, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.BrightnessModelOccupancy, brightnessmodel);
            ushort addressH = (ushort) (AddressMapping.BrightnessModelAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.BrightnessModelAddr;
            PackageRequestWriteData data3 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.BrightnessModelOccupancy, beginRequestEvent, recvReplyEvent);
            return data3;
        }

        public static PackageRequestWriteData SetStandbyMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, StandbyMode standbyMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The enum is cast straight to one byte, so only the low 8 bits of its underlying
            // value are sent; the declared length is still StandbyModeOccupancy.
            byte[] data = new byte[] { (byte) standbyMode };
            ushort addressH = (ushort) (AddressMapping.StandbyModeAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.StandbyModeAddr;
            PackageRequestWriteData data3 = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, AddressMapping.StandbyModeOccupancy, beginRequestEvent, recvReplyEvent);
            return data3;
        }

        public static PackageRequestReadData ReadStandbyMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addressH = (ushort) (AddressMapping.StandbyModeAddr >> 0x10);
            ushort addressL = (ushort) AddressMapping.StandbyModeAddr;
            PackageRequestReadData data = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, AddressMapping.StandbyModeOccupancy, beginRequestEvent, recvReplyEvent);
            return data;
        }

        /// <summary>
        /// Decodes the reply as a little-endian int and maps it to StandbyMode, falling back to
        /// CLOSE when the number is not a defined member. CLOSE is also the out value when the
        /// integrity check fails.
        /// </summary>
        public static bool ParseStandbyMode(PackageRequestReadData pack, out StandbyMode standbyMode)
        {
            standbyMode = StandbyMode.CLOSE;
            if (!IsPackageIntegrated(pack, AddressMapping.StandbyModeOccupancy))
            {
                return false;
            }
            int data = 0;
            ParseData(pack, out data);
            // Enum.Parse accepts any numeric string and returns a StandbyMode holding that number
            // even when no member has it. The IsDefined check below is what filters such values
            // out: a reply of, say, 200 parses without error but is not defined, so the result
            // stays CLOSE.
            object parsedValue = Enum.Parse(typeof(StandbyMode), data.ToString());
            StandbyMode mode = StandbyMode.CLOSE;
            if (System.Enum.IsDefined(typeof(StandbyMode), parsedValue))
            {
                mode = (StandbyMode) parsedValue;
            }
            standbyMode = mode;
            return true;
        }
    }
}
