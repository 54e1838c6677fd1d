/*
 * Decodes and builds register-level request packages for scan-board monitoring and configuration:
 * hub-monitor environment data, the auto-correct upload flag, scan-card status, the A/B/C/D and IC
 * RAM blocks, and the 2038S blanking level. Each Read/Set method splits a 32-bit register address
 * into high and low 16-bit halves and wraps it, with the port, board addresses, timeout, tag and
 * callbacks, in a read or write package object. The matching Parse method takes the completed
 * package, checks it with IsPackageIntegrated against the expected length, and only then decodes
 * pack.Data into out values. Every Parse method assigns all of its out parameters on every path,
 * so callers get defaults on failure. A caller sends the Read or Set package it gets back and
 * passes the same package to the Parse method once the reply has arrived.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.IO;
using Nova.Message.Common;
namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// Decodes a raw hub-monitor block whose first byte sits at Scanner_HubMonitorAllDataAddr.
        /// Each field's index is its own register address minus that base address, so the layout is
        /// set entirely by AddressMapping. The bytes are not checked here;
        /// ParseHubMonitorStatusByPackage does the integrity check before calling this.
        /// </summary>
        public static bool ParseHubMonitorDataByBytes(byte[] hubMonitorData, out ValueInfo tempInfoInHubMonitor,
            out ValueInfo humidityInfoInHubMonitor, out bool isConnectHubMonitor, out SmokeAlarmInfo smokeWarnInfo,
            out List<ValueInfo> fanSpeedInfoListHubMonitor, out List<ValueInfo> valtageInfoListHubMonitor, out byte generalStatus)
        {
            // All out parameters are given fresh values first, so each one is set before any field
            // is decoded.
            tempInfoInHubMonitor = new ValueInfo();
            humidityInfoInHubMonitor = new ValueInfo();
            fanSpeedInfoListHubMonitor = new List<ValueInfo>();
            valtageInfoListHubMonitor = new List<ValueInfo>();
            smokeWarnInfo = new SmokeAlarmInfo();
            generalStatus = 0;

            int value = 0;
            int offset = 0;

            //is connect
            offset = AddressMapping.Scanner_HubMCIsConnectDataAddr - AddressMapping.Scanner_HubMonitorAllDataAddr;
            // The connection byte is compared whole, not masked.
            value = hubMonitorData[offset];
            // Only the exact value 5 counts as connected; 0 and every other byte give false.
            if (value == 5)
            {
                isConnectHubMonitor = true;
            }
            else
            {
                isConnectHubMonitor = false;
            }

            //temperature
            offset = AddressMapping.Scanner_TempInfoOfHubMonitorDataAddr - AddressMapping.Scanner_HubMonitorAllDataAddr;
            // Bit 7 of the flag byte carries validity for the temperature, humidity, smoke, fan
            // and voltage fields alike.
            value = hubMonitorData[offset] & 0x80;
            if (value == 0x80)
            {
                tempInfoInHubMonitor.IsValid = true;
            }
            else
            {
                tempInfoInHubMonitor.IsValid = false;
            }
            // Bit 0 of the flag byte is the sign, and the magnitude is in the next byte in
            // half-degree steps. For example, flag 0x81 and magnitude 0x14 (20) give valid = true
            // and Value = -10.0; flag 0x80 with the same magnitude gives +10.0.
            if ((hubMonitorData[offset] & 0x01) == 0)
            {
                tempInfoInHubMonitor.Value = hubMonitorData[offset + 1] * 0.5f;
            }
            else
            {
                // The byte is promoted to int before the multiply, so a zero magnitude still gives
                // 0.
                tempInfoInHubMonitor.Value = -1 * hubMonitorData[offset + 1] * 0.5f;
            }

            //humidity
            offset = AddressMapping.Scanner_HumiOfHubMonitorDataAddr - AddressMapping.Scanner_HubMonitorAllDataAddr;
            value = hubMonitorData[offset] & 0x80;
            if (value == 0x80)
            {
                humidityInfoInHubMonitor.IsValid = true;
            }
            else
            {
                humidityInfoInHubMonitor.IsValid = false;
            }
            // Humidity has no sign and no extra scaling: the low seven bits are the value, so the
            // range is 0 to 127. For example, 0xBC gives valid = true and Value = 60.
            humidityInfoInHubMonitor.Value = (hubMonitorData[offset] & 0x7f) * 1f;

            //smoke
            offset = AddressMapping.Scanner_SmokeWarningOfHubMonitorDataAddr - AddressMapping.Scanner_HubMonitorAllDataAddr;
            value = hubMonitorData[offset] & 0x80;
            if (value == 0x80)
            {
                smokeWarnInfo.IsValid = true;
            }
            else
            {
                smokeWarnInfo.IsValid = false;
            }
            // The alarm bit is read whether or not the validity bit is set, so a caller should
            // check IsValid before trusting IsSmokeAlarm.
            if ((hubMonitorData[offset] & 0x01) == 0x01)
            {
                smokeWarnInfo.IsSmokeAlarm = true;
            }
            else
            {
                smokeWarnInfo.IsSmokeAlarm = false;
            }


            //fanSpeed
            offset = AddressMapping.Scanner_FanSpeedOfHubMonitorDataAddr - AddressMapping.Scanner_HubMonitorAllDataAddr;
            // One ValueInfo is produced per byte, and the list order follows the byte order in the
            // block.
            int fanSpeedReadLength = AddressMapping.Scanner_FanSpeedOfHubMonitorNum;

            for (int i = 0; i < fanSpeedReadLength; i++)
            {
                ValueInfo sorief = new ValueInfo();
                // Bit 7 gives validity and the low seven bits give the speed in steps of 50.
                value = hubMonitorData[offset + i] & 0x80;
                if (value == 0x80)
                {
                    sorief.IsValid = true;
                }
                else
                {
                    sorief.IsValid = false;
                }
                // For example, 0x8A gives valid = true and Value = 10 * 50 = 500; the largest
                // value a byte can give is 127 * 50 = 6350.
                sorief.Value = (hubMonitorData[offset + i] & 0x7f) * 50;
                fanSpeedInfoListHubMonitor.Add(sorief);
            }

            //valtage
            int valtageValueAll = 0;
            // Voltage bytes use the same bit 7 validity layout as the fan bytes, one entry per
            // byte.
            offset = AddressMapping.Scanner_VoltageOfHubMonitorDataAddr - AddressMapping.Scanner_HubMonitorAllDataAddr;
            int valtageReadLength = AddressMapping.Scanner_VoltageOfHubMonitorNum;

            for (int j = 0; j < valtageReadLength; j++)
            {
                ValueInfo orief = new ValueInfo();
                valtageValueAll = hubMonitorData[offset + j] & 0x80;
                if (valtageValueAll == 0x80)
                {
                    orief.IsValid = true;
                }
                else
                {
                    orief.IsValid = false;
                }
                // Voltage is in tenths: 0xB2 gives valid = true and Value = 50 * 0.1 = 5.0, and
                // the largest is 12.7.
                orief.Value = (hubMonitorData[offset + j] & 0x7f) * 0.1f;
                valtageInfoListHubMonitor.Add(orief);
            }

            //generalStatus
            offset = AddressMapping.Scanner_GeneralStatusOfHubMonitorDataAddr - AddressMapping.Scanner_HubMonitorAllDataAddr;
            // The general status is returned as the raw byte, with no bits masked.
            generalStatus = hubMonitorData[offset];

            // This method returns true on every path, so the only failure signal comes from the
            // integrity check in the caller.
            return true;
        }

        /// <summary>
        /// Checks that the reply is complete, then hands the data to ParseHubMonitorDataByBytes.
        /// </summary>
        public static bool ParseHubMonitorStatusByPackage(PackageRequestReadData pack, out ValueInfo tempInfoInHubMonitor, out ValueInfo humidityInfoInHubMonitor,
            out bool isConnectHubMonitor, out SmokeAlarmInfo smokeWarnInfo, out List<ValueInfo> fanSpeedInfoListHubMonitor, out List<ValueInfo> valtageInfoListHubMonitor, out byte generalStatusIsClose)
        {
            

            // The reply must cover Scanner_HubMonitorDataOccupancy bytes, because the byte decoder
            // indexes up to the fan and voltage blocks without its own length check.
            if (IsPackageIntegrated(pack, AddressMapping.Scanner_HubMonitorDataOccupancy) == false)
            {
                // On a failed check every out value is defaulted (not connected, status 0) and
                // false is returned.
                tempInfoInHubMonitor = new ValueInfo();
                humidityInfoInHubMonitor = new ValueInfo();
                fanSpeedInfoListHubMonitor = new List<ValueInfo>();
                valtageInfoListHubMonitor = new List<ValueInfo>();
                smokeWarnInfo = new SmokeAlarmInfo();
                generalStatusIsClose = 0;
                isConnectHubMonitor = false;
                return false;
            }
            return ParseHubMonitorDataByBytes(pack.Data, out tempInfoInHubMonitor, out humidityInfoInHubMonitor, out isConnectHubMonitor, out smokeWarnInfo,
                out fanSpeedInfoListHubMonitor, out valtageInfoListHubMonitor, out generalStatusIsClose);
        }
        /// <summary>
        /// Builds the read request for the auto-correct upload flag; the reply is decoded by
        /// ParseAutoCorrectUpload.
        /// </summary>
        public static PackageRequestReadData ReadAutoCorrectUpload(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // The 32-bit register address is split into halves: the high word comes from the shift
            // and the low word from truncation. For example, 0x00021234 gives addrH 0x0002 and
            // addrL 0x1234.
            UInt16 addrH = (UInt16)(AddressMapping.AutoCorrectUploadAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.AutoCorrectUploadAddr);

            // The expected reply length is AutoCorrectUploadOccupancy, the same length
            // ParseAutoCorrectUpload checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, AddressMapping.AutoCorrectUploadOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Decodes the flag byte written by SetAutoCorrectUpload.
        /// </summary>
        public static bool ParseAutoCorrectUpload(PackageRequestReadData pack, out bool AutoCorrect)
        {
            

            // On an incomplete reply the flag is reported as false and the method returns false,
            // so a caller has to look at the return value to tell "off" from "unknown".
            if (IsPackageIntegrated(pack, AddressMapping.AutoCorrectUploadOccupancy) == false)
            {
                AutoCorrect = false;
                return false;
            }
            // Only 0x55 means enabled; 0x05 and every other byte read back as disabled.
            if (pack.Data[0] == 0x55)
            {
                AutoCorrect = true;
            }
            else
            {
                AutoCorrect = false;
            }

            return true;
        }

        /// <summary>
        /// Builds a one-byte write to the auto-correct register, with bBroadcast passed through to
        /// the package.
        /// </summary>
        public static PackageRequestWriteData SetAutoCorrectUpload(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, bool bBroadcast, bool AutoCorrect, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = new byte[1];
            // The encoding mirrors ParseAutoCorrectUpload: true writes 0x55 and false writes 0x05,
            // so a written value reads back the same way.
            if (AutoCorrect)
            {
                data[0] = 0x55;
            }
            else
            {
                data[0] = 0x05;
            }
            UInt16 addrH = (UInt16)(AddressMapping.AutoCorrectUploadAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.AutoCorrectUploadAddr);
            // The write length given is AutoCorrectUploadOccupancy while the buffer holds one
            // byte, so the two agree only while that occupancy is 1.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, bBroadcast, data, AddressMapping.AutoCorrectUploadOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Builds a read of the whole scan-card status block; ParseScanCardAllStatus splits the
        /// reply into temperature, humidity and voltage.
        /// </summary>
        public static PackageRequestReadData ReadScanCardAllStatus(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_ScanCardAllStatusAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_ScanCardAllStatusAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr,
                addrH, addrL, 0x00, timeout, tag, AddressMapping.Scanner_ScanCardAllStatusOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Decodes the scan-card status block with the helpers ParseDataByLength and InfoIsValid,
        /// which take field widths from AddressMapping rather than fixed one-byte reads.
        /// </summary>
        public static bool ParseScanCardAllStatus(PackageRequestReadData pack, out ValueInfo tempInfo, out ValueInfo humidityInfo, out ValueInfo voltageInfo)
        {
            // The out values are created before the integrity check, so a failed check returns
            // false with default ValueInfo objects.
            tempInfo = new ValueInfo();
            humidityInfo = new ValueInfo();
            voltageInfo = new ValueInfo();

            if (IsPackageIntegrated(pack, AddressMapping.Scanner_ScanCardAllStatusOccupancy) == false)
            {
                return false;
            }

            int offset = 0;
            int tempValid = 0;
            int tempValue = 0;
            // As in the hub-monitor decoder, each field's index is its register address minus the
            // block base address.
            offset = AddressMapping.Scanner_TempInfoOfScanCardhAddr - AddressMapping.Scanner_ScanCardAllStatusAddr;
            ParseDataByLength(pack.Data, offset, AddressMapping.Scanner_TempValidOfScanCardOccupancy, out tempValid);
            // The temperature value field starts straight after the validity field, so its offset
            // is the validity offset plus the validity width.
            ParseDataByLength(pack.Data, offset + AddressMapping.Scanner_TempValidOfScanCardOccupancy, AddressMapping.Scanner_TempValueOfScanCardOccupancy, out tempValue);
            tempInfo.IsValid = InfoIsValid(tempValid);
            tempInfo.Value = tempValue * 0.5f;  //扫描板温度的精度为0.5
            if ((tempValid & DeleteSymbolsParamter) == 1)//判断扫描板温度是否带符号，带符号则低位为"1"，反之为""0
            {
                // The sign is applied after the 0.5 scaling, so a magnitude of 20 with the sign
                // bit set becomes -10.0.
                tempInfo.Value = -tempInfo.Value;
            }

            int humiValid = 0;
            offset = AddressMapping.Scanner_HumiOfScanCardAddr - AddressMapping.Scanner_ScanCardAllStatusAddr;
            // Humidity validity and value share one field: InfoIsValid reads the validity and
            // DeleteValidParamter masks it off to leave the value.
            ParseDataByLength(pack.Data, offset, AddressMapping.Scanner_HumiOfScanCardOccupancy, out humiValid);
            humidityInfo.IsValid = InfoIsValid(humiValid);
            humidityInfo.Value = (humiValid & DeleteValidParamter);

            int voltageValid = 0;
            offset = AddressMapping.Scanner_VoltageOfScanCardAddr - AddressMapping.Scanner_ScanCardAllStatusAddr;
            ParseDataByLength(pack.Data, offset, AddressMapping.Scanner_VoltageOfScanCardOccupancy, out voltageValid);
            voltageInfo.IsValid = InfoIsValid(voltageValid);
            // Voltage uses the same shared field with the validity masked off, and is then scaled
            // by 0.1, so a masked value of 50 gives 5.0.
            voltageInfo.Value = (voltageValid & DeleteValidParamter) * 0.1f;
            return true;
        }

        #region 亮度更正数据
        /// <summary>
        /// Builds a read of RAM block A for a caller-chosen number of bytes, which becomes the
        /// expected reply length.
        /// </summary>
        public static PackageRequestReadData ReadScanner_MutiChipRamA(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
                string tag, int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamAAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamAAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// The reply is checked against the package's own ReplyDataLength, so any read length
        /// passes as long as the reply matches what was requested.
        /// </summary>
        public static bool ParseScanner_MutiChipRamA(PackageRequestReadData pack, out byte[] mutiChipRamA, out int length)
        {
            // Null and zero are the failure values the caller sees when the check fails.
            mutiChipRamA = null;
            length = 0;
            if (IsPackageIntegrated(pack, pack.ReplyDataLength) == false)
            {
                return false;
            }
            // ParseBytes fills the array from the package, and length reports ReplyDataLength
            // alongside it.
            ParseBytes(pack, out mutiChipRamA);
            length = pack.ReplyDataLength;
            return true;
        }

        /// <summary>
        /// Builds a write of raw bytes to RAM block A; the write length is taken from the array
        /// itself.
        /// </summary>
        public static PackageRequestWriteData SetScanner_MutiChipRamA(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag,bool bBroadcast, byte[] mutiChipRamA, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int actualLengh = 0;
            // A null array gives a length of 0, and the null reference is still passed to the
            // package constructor unchanged.
            if (mutiChipRamA == null)
            {
                actualLengh = 0;
            }
            else
            {
                actualLengh = mutiChipRamA.Length;
            }
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamAAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamAAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, bBroadcast, mutiChipRamA, actualLengh, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// This overload reads block A into a file instead of memory: fileLength sets how many
        /// bytes to read and fileName names the target.
        /// </summary>
        public static PackageRequestReadFile ReadScanner_MutiChipRamA(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
                string tag, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamAAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamAAddr);
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        /// <summary>
        /// Success here means only that the package's FileNameWithPath exists on disk; the file's
        /// size and contents are not checked.
        /// </summary>
        public static bool ParseScanner_MutiChipRamA(PackageRequestReadFile pack, out string fileName)
        {
            // On failure the caller receives an empty string, not null.
            fileName = "";
            string fileNameWithPath = pack.FileNameWithPath;
            if (File.Exists(fileNameWithPath) == false)
            {
                return false;
            }
            // The full path is returned, not the short name passed to the Read method.
            fileName = fileNameWithPath;
            return true;
        }

        /// <summary>
        /// Writes block A from a file; offset is passed to the package unchanged along with the
        /// file name.
        /// </summary>
        public static PackageRequestWriteFile SetScanner_MutiChipRamA(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
             string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamAAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamAAddr);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL,
                0x00, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Block B requests use the same layout as block A and differ only in the register address
        /// Scanner_MutiChipRamBAddr.
        /// </summary>
        public static PackageRequestReadData ReadScanner_MutiChipRamB(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
                string tag, int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamBAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamBAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Block B has the same integrity rule as block A: the reply must match the requested
        /// ReplyDataLength.
        /// </summary>
        public static bool ParseScanner_MutiChipRamB(PackageRequestReadData pack, out byte[] mutiChipRamB, out int length)
        {
            mutiChipRamB = null;
            length = 0;
            if (IsPackageIntegrated(pack, pack.ReplyDataLength) == false)
            {
                return false;
            }
            ParseBytes(pack, out mutiChipRamB);
            length = pack.ReplyDataLength;
            return true;
        }

        /// <summary>
        /// A null array again gives a write length of 0.
        /// </summary>
        public static PackageRequestWriteData SetScanner_MutiChipRamB(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, bool bBroadcast, byte[] mutiChipRamB, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int actualLengh = 0;
            if (mutiChipRamB == null)
            {
                actualLengh = 0;
            }
            else
            {
                actualLengh = mutiChipRamB.Length;
            }
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamBAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamBAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, bBroadcast, mutiChipRamB, actualLengh, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// File-based read of block B; its reply is checked by the PackageRequestReadFile overload
        /// of ParseScanner_MutiChipRamB.
        /// </summary>
        public static PackageRequestReadFile ReadScanner_MutiChipRamB(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
                string tag, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamBAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamBAddr);
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        /// <summary>
        /// As with block A, success means only that the target file exists.
        /// </summary>
        public static bool ParseScanner_MutiChipRamB(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            string fileNameWithPath = pack.FileNameWithPath;
            if (File.Exists(fileNameWithPath) == false)
            {
                return false;
            }
            fileName = fileNameWithPath;
            return true;
        }

        /// <summary>
        /// File-based write of block B, starting from the given offset.
        /// </summary>
        public static PackageRequestWriteFile SetScanner_MutiChipRamB(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
             string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamBAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamBAddr);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr,addrH, addrL,
                0x00, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Block C follows the same read, parse and write pattern at Scanner_MutiChipRamCAddr.
        /// </summary>
        public static PackageRequestReadData ReadScanner_MutiChipRamC(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
                string tag, int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamCAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamCAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Same integrity rule as blocks A and B.
        /// </summary>
        public static bool ParseScanner_MutiChipRamC(PackageRequestReadData pack, out byte[] mutiChipRamC, out int length)
        {
            mutiChipRamC = null;
            length = 0;
            if (IsPackageIntegrated(pack, pack.ReplyDataLength) == false)
            {
                return false;
            }
            ParseBytes(pack, out mutiChipRamC);
            length = pack.ReplyDataLength;
            return true;
        }

        /// <summary>
        /// In-memory write of block C; null data gives a length of 0.
        /// </summary>
        public static PackageRequestWriteData SetScanner_MutiChipRamC(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, bool bBroadcast, byte[] mutiChipRamC, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int actualLengh = 0;
            if (mutiChipRamC == null)
            {
                actualLengh = 0;
            }
            else
            {
                actualLengh = mutiChipRamC.Length;
            }
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamCAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamCAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, bBroadcast, mutiChipRamC, actualLengh, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Block D has only this in-memory write here; it targets Scanner_MutiChipRamDAddr with the
        /// same null-to-zero length rule.
        /// </summary>
        public static PackageRequestWriteData SetScanner_MutiChipRamD(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag,bool bBroadcast, byte[] mutiChipRamD, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int actualLengh = 0;
            if (mutiChipRamD == null)
            {
                actualLengh = 0;
            }
            else
            {
                actualLengh = mutiChipRamD.Length;
            }
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamDAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamDAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, bBroadcast, mutiChipRamD, actualLengh, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// File-based read of block C.
        /// </summary>
        public static PackageRequestReadFile ReadScanner_MutiChipRamC(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
                string tag, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamCAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamCAddr);
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        /// <summary>
        /// Reports success only when the file named by the package exists.
        /// </summary>
        public static bool ParseScanner_MutiChipRamC(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            string fileNameWithPath = pack.FileNameWithPath;
            if (File.Exists(fileNameWithPath) == false)
            {
                return false;
            }
            fileName = fileNameWithPath;
            return true;
        }

        /// <summary>
        /// File-based write of block C from the given offset.
        /// </summary>
        public static PackageRequestWriteFile SetScanner_MutiChipRamC(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
             string tag,bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipRamCAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipRamCAddr);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL,
                0x00, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Writes to the IC RAM A register, Scanner_MutiChipICRamAAddr, which is separate from the
        /// block A address used above; the byte handling is the same.
        /// </summary>
        public static PackageRequestWriteData SetScanner_MutiChipICRamA(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, bool bBroadcast, byte[] mutiChipRamA, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int actualLengh = 0;
            if (mutiChipRamA == null)
            {
                actualLengh = 0;
            }
            else
            {
                actualLengh = mutiChipRamA.Length;
            }
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipICRamAAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipICRamAAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, bBroadcast, mutiChipRamA, actualLengh, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Writes to the IC RAM D register, with the same null-to-zero length rule as the other
        /// array writes.
        /// </summary>
        public static PackageRequestWriteData SetScanner_MutiChipICRamD(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, bool bBroadcast, byte[] mutiChipRamD, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int actualLengh = 0;
            if (mutiChipRamD == null)
            {
                actualLengh = 0;
            }
            else
            {
                actualLengh = mutiChipRamD.Length;
            }
            UInt16 addrH = (UInt16)(AddressMapping.Scanner_MutiChipICRamDAddr >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.Scanner_MutiChipICRamDAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00,
                timeout, tag, bBroadcast, mutiChipRamD, actualLengh, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 2038S消隐优化

        /// <summary>
        /// 修改扫描板2038S消隐优化 SystemRunBlankLevel1
        /// </summary>
        public static PackageRequestWriteData Set2038SBlankOptimizationLevel1(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer is sized to the full register occupancy, but only the first byte is set;
            // any further bytes stay 0.
            byte[] data = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
            // In C#'s default unchecked context the cast keeps only the low eight bits, so 300
            // would be written as 44.
            data[0] = (byte)blankLevelValue;
            // Read2038SBlankOptimizationLevel1 and Parse2038SBlankOptimizationLevel1 use the same
            // register and the same length.
            UInt16 AddrH = (UInt16)(AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1 >> 16);
            UInt16 AddrL = (UInt16)(AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, AddrH, AddrL, 0x00,
                timeout, tag, bBroadcast, data, AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取2038S消隐优化 SystemRunBlankLevel1
        /// </summary>
        public static PackageRequestReadData Read2038SBlankOptimizationLevel1(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout,
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The read length is the same occupancy used by the write, so a value written by
            // Set2038SBlankOptimizationLevel1 comes back in the first byte.
            UInt16 AddrH = (UInt16)(AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1 >> 16);
            UInt16 AddrL = (UInt16)(AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, AddrH, AddrL, 0x00,
                timeout, tag, AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        /// <summary>
        /// 解析2038S消隐优化 SystemRunBlankLevel1
        /// </summary>
        public static bool Parse2038SBlankOptimizationLevel1(PackageRequestReadData pack, out byte BlankLevelValue)
        {
            // The reply must cover the whole occupancy before its first byte is trusted.
            if (IsPackageIntegrated(pack, AddressMapping.Scanner_BlankOptimizationLevelOccupancy) == false)
            {
                // On failure the out value is 1 rather than 0, so the return value, not the level,
                // shows whether the read succeeded.
                BlankLevelValue = 1;
                return false;
            }
            // Only the first byte is returned, matching the single byte the Set method fills.
            BlankLevelValue = pack.Data[0];
            return true;
        }
        #endregion

    }
}
