/*
 * Builds read and write request packages for the power registers of a function card and decodes
 * the replies. The registers are the per-port control table, the on/off time table, the control
 * mode, the delay time, the total power state and an output-device reading. Each builder splits a
 * register address into high and low 16-bit halves and passes them to a PackageRequestReadData or
 * PackageRequestWriteData constructor. It also passes a byte count from AddressMapping and the
 * begin and complete handlers; nothing is sent here. Most builders come in pairs: one overload
 * fills the three slots after addr with 0, 0, 0, and the other fills them with 2, portAddr and
 * funcCardAddr. Each parser checks a read package with IsPackageIntegrated against the byte count
 * its read builder requested, then decodes Data into out values and returns false on a short or
 * malformed reply.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 读所有电源端口
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadAllPowerPortCtrl(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag,
                                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读集中电源配置表
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr >> 16);
            // The cast to ushort keeps only the low 16 bits, while the line above keeps bits 16 to
            // 31. A register at 0x00012345 would become high 0x0001 and low 0x2345, and the
            // constructor gets both halves.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr);

            // The byte count covers the whole port table: per-port occupancy times port count.
            // FuncCard_ParseAllPowerPortCtrl checks the reply against this same product, so both
            // places must change together.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_PowerPortCtrlOccupancy * AddressMapping.FuncCard_PowerPortCtrlNum, beginRequestEvent, recvReplyEvent);

            // The package is only built here. Sending it and raising the two events happen
            // wherever the caller passes it.
            return package;

        }

        /// <summary>
        /// 解析所有电源端口
        /// </summary>
        public static bool FuncCard_ParseAllPowerPortCtrl(PackageRequestReadData pack, out List<PowerOperateType> powerCtrlMode)
        {
            // The list is created before the integrity check, so on failure the caller still gets
            // an empty list, not null.
            powerCtrlMode = new List<PowerOperateType>();
            // This length must match the count requested by FuncCard_ReadAllPowerPortCtrl, or
            // IsPackageIntegrated will reject every reply.
            int length = AddressMapping.FuncCard_PowerPortCtrlOccupancy * AddressMapping.FuncCard_PowerPortCtrlNum;
            // Decoding starts only after the package passes IsPackageIntegrated with the full
            // table length, so the per-port reads below stay inside the received data as far as
            // that check ensures.
            if (!IsPackageIntegrated(pack, length))
                return false;

            // The variable is shared by the loop and overwritten for each port by
            // ParseDataByLength.
            int value;
            // The list gets exactly one entry per configured port, in table order, so list index i
            // matches port i.
            for (int i = 0; i < AddressMapping.FuncCard_PowerPortCtrlNum; i++)
            {
                // Port i is read from pack.Data by passing its index and the per-port occupancy,
                // so each entry takes a fixed-width slot of the table.
                ParseDataByLength(pack.Data, i, AddressMapping.FuncCard_PowerPortCtrlOccupancy, out value);
                // Only zero maps to POWER_CTRL_BY_SERVER; any other raw value, not just one, maps
                // to POWER_CTRL_BY_SCRREN.
                if (value == 0)
                    powerCtrlMode.Add(PowerOperateType.POWER_CTRL_BY_SERVER);
                else
                    powerCtrlMode.Add(PowerOperateType.POWER_CTRL_BY_SCRREN);
            }

            // Reaching here means every port was decoded, so the list holds
            // FuncCard_PowerPortCtrlNum entries.
            return true;
        }
        /// <summary>
        /// 设置所有电源端口
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetAllPowerPortCtrl(string portName, byte addr, int timeout, string tag,
                                                                    bool bBroadcast, int powerIndex, List<PowerOperateType> powerCtrleList,
                                                                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //设置集中电源配置表
            byte[] data;
            // The byte image of the control list comes from MakeCtrlModeBytes. Unlike the
            // time-table writers, its result is not checked.
            MakeCtrlModeBytes(powerCtrleList, out data);

            // The start address moves by powerIndex slots. With an occupancy of 1 and powerIndex
            // 3, writing begins three units past FuncCard_PowerPortCtrlAddr. This line keeps the
            // upper 16 bits of that sum.
            ushort addrOffsetHigh = (ushort)((AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy) >> 16);

            // This keeps the lower 16 bits of the same shifted address, so both halves describe
            // one start point.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy);

            // The zeros fill the three routing slots that the portAddr overload fills with 2,
            // portAddr and funcCardAddr. The length argument is the whole table size whatever
            // powerIndex is.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_PowerPortCtrlOccupancy * AddressMapping.FuncCard_PowerPortCtrlNum,
                beginRequestEvent, recvReplyEvent);

            // The caller receives the unsent write package. bBroadcast is passed through unchanged
            // to the constructor.
            return package;
        }
        /// <summary>
        /// 设置所有电源端口
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetAllPowerPortCtrl(string portName, byte addr,byte portAddr, ushort funcCardAddr, int timeout, string tag,
                                                                    bool bBroadcast, int powerIndex, List<PowerOperateType> powerCtrleList,
                                                                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //设置集中电源配置表
            byte[] data;
            // Same encoding step as the other overload: the caller's list becomes the data bytes
            // through MakeCtrlModeBytes.
            MakeCtrlModeBytes(powerCtrleList, out data);

            // The offset arithmetic matches the overload without portAddr, so both overloads
            // target the same register for a given powerIndex.
            ushort addrOffsetHigh = (ushort)((AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy) >> 16);

            // The low half of the powerIndex-shifted address, truncated to 16 bits.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy);

            // This differs from the other overload only in passing 2, portAddr and funcCardAddr
            // where that one passes zeros.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_PowerPortCtrlOccupancy * AddressMapping.FuncCard_PowerPortCtrlNum,
                beginRequestEvent, recvReplyEvent);

            // The returned write package carries the encoded list and the full-table length.
            return package;
        }
        /// <summary>
        /// 读电源开关机时间配置表
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadPowerOperTime(string portName, byte addr, int timeout, string tag, 
                                                                 BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
           //读集中电源时间配置表
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerOperTimeAddr >> 16);
            // The time table is always read from its base address; there is no per-entry offset as
            // in the port-control writers.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerOperTimeAddr);

            // FuncCard_OperPowerOccupancy is the byte count for the whole time table, and
            // FuncCard_ParsePowerOperTime checks against it.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_OperPowerOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent, for the caller to issue and later pass to
            // FuncCard_ParsePowerOperTime.
            return package;
        }

        /// <summary>
        /// 读电源开关机时间配置表
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadPowerOperTime(string portName, byte addr, byte portAddr,ushort funcCardAddr,int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读集中电源时间配置表
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerOperTimeAddr >> 16);
            // The address halves are computed the same way as in the overload without portAddr.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerOperTimeAddr);

            // This passes 2, portAddr and funcCardAddr in the slots where the other overload
            // passes zeros; the register and length are the same.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_OperPowerOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent, like the other overload.
            return package;
        }
        /// <summary>
        /// 解析
        /// </summary>
        public static bool FuncCard_ParsePowerOperTime(PackageRequestReadData pack, out List<PowerOperateTime> powerOperTime)
        {
            // The list exists even when false is returned, so callers never get a null list.
            powerOperTime = new List<PowerOperateTime>();
            // A reply that fails the whole-table integrity check is rejected before any byte is
            // indexed.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_OperPowerOccupancy))
                return false;
           
            // Each entry's base offset is recomputed in the loop, so this starting value is never
            // read.
            int index = 0;
            // One instance is reused for every iteration; both time fields are overwritten before
            // each Add.
            PowerOperateTime ctrlInfo = new PowerOperateTime();
            // PowerOperateTime is a struct, so each Add stores a copy and every entry in the list
            // keeps its own times.
            for (int i = 0; i < AddressMapping.FuncCard_OperPowerNum; i++)
            {
                // The try covers both DateTime constructions, which throw if a decoded hour,
                // minute or second is out of range.
                try
                {
                    // Entries are laid out back to back, each an open block followed by a close
                    // block. With, say, 3 bytes per block, entry 2 would start at offset 12.
                    index = i * (AddressMapping.FuncCard_OpenPowerTimeOccupancy + AddressMapping.FuncCard_ClosePowerTimeOccupancy);
                    // Only the time of day comes from the device; the date is today's local date,
                    // taken from DateTime.Now. Each byte is converted by BCD2INT before being used
                    // as hour, minute and second.
                    ctrlInfo.OpenTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 
                        BCD2INT(pack.Data[index + AddressMapping.FuncCard_OpenTimeHourIndex]), 
                        BCD2INT(pack.Data[index + AddressMapping.FuncCard_OpenTimeMinuteIndex]),
                        BCD2INT(pack.Data[index + AddressMapping.FuncCard_OpenTimeSecondIndex]));

                    // The close time uses the same entry offset with the close-field indexes and
                    // the same today's-date rule as the open time.
                    ctrlInfo.CloseTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                        BCD2INT(pack.Data[index + AddressMapping.FuncCard_CloseTimeHourIndex]),
                        BCD2INT(pack.Data[index + AddressMapping.FuncCard_CloseTimeMinuteIndex]),
                        BCD2INT(pack.Data[index + AddressMapping.FuncCard_CloseTimeSecondIndex]));

                    // An entry is added only after both of its times decode, so a half-decoded
                    // entry is never stored.
                    powerOperTime.Add(ctrlInfo);
                }
                catch
                {
                    // On any exception, false is returned. Entries added before the failure stay
                    // in the out list, so callers should ignore the list when the result is false.
                    return false;
                }
            }
          
            // Success means the list holds FuncCard_OperPowerNum entries, one per table slot in
            // order.
            return true;
        }

        /// <summary>
        /// 设置开关机时间
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetPowerOperTime(string portName, byte addr, int timeout, string tag,
                                                                bool bBroadcast, List<PowerOperateTime> powerOperTime,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Start as null so the variable has a defined value if MakePowerOperTime fails.
            byte[] data = null;
            // The time list must be encoded before any package is built. If encoding fails,
            // nothing is created.
            if(!MakePowerOperTime(powerOperTime,out data))
            {
                // Callers must check for null here, since a failed encoding returns no package
                // instead of throwing.
                return null ;
            }

            // The whole time table is written from its base address, mirroring
            // FuncCard_ReadPowerOperTime.
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerOperTimeAddr >> 16);

            // The low 16 bits of the time-table address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerOperTimeAddr);

            // Zeros in the three routing slots, and the full table length
            // FuncCard_OperPowerOccupancy with the encoded bytes.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_OperPowerOccupancy,
                beginRequestEvent, recvReplyEvent);

            // Reached only when encoding succeeded, so the returned package is never null on this
            // path.
            return package;
        }

        /// <summary>
        /// 设置开关机时间
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetPowerOperTime(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag,
                                                                bool bBroadcast, List<PowerOperateTime> powerOperTime,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // As in the other overload, data stays null if encoding fails.
            byte[] data = null;
            // Encoding is checked first. A false result ends the method before any address work.
            if (!MakePowerOperTime(powerOperTime, out data))
            {
                // Null again signals failed encoding, so callers of both overloads need the same
                // null check.
                return null;
            }

            // The address split is the same as in the overload without portAddr.
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerOperTimeAddr >> 16);

            // The low 16 bits of the time-table base address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerOperTimeAddr);

            // This passes 2, portAddr and funcCardAddr instead of zeros; the data and length are
            // the same as in the other overload.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_OperPowerOccupancy,
                beginRequestEvent, recvReplyEvent);

            // The encoded time table is ready to be sent through the given route.
            return package;
        }


        /// <summary>
        /// 读电源模式
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadPowerCtrlMode(string portName, byte addr, int timeout, string tag, 
                                                                 BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读电源模式
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerCtrlModeAddr >> 16);
            // The control-mode register is a single value at its own address, split here into low
            // and high halves.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerCtrlModeAddr);

            // FuncCard_PowerCtrlModeOccupancy is the byte count that FuncCard_ParsePowerCtrlMode
            // also checks against.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_PowerCtrlModeOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }

        /// <summary>
        /// 读电源模式
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadPowerCtrlMode(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读电源模式
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerCtrlModeAddr >> 16);
            // The low 16 bits of the same mode register used by the other overload.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerCtrlModeAddr);

            // This passes 2, portAddr and funcCardAddr in the three slots the other overload
            // leaves at zero.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_PowerCtrlModeOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }

        /// <summary>
        /// 解析
        /// </summary>
        public static bool FuncCard_ParsePowerCtrlMode(PackageRequestReadData pack, out PowerCtrlMode powerCtrlMode)
        {
            // Master is the value the caller sees when the integrity check fails and false is
            // returned.
            powerCtrlMode = PowerCtrlMode.Master;
            // The reply must hold the full mode-register length before ParseData reads it.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_PowerCtrlModeOccupancy))
                return false;

            // The raw register value, filled from the whole package by ParseData.
            int value;
            // ParseData reads the package's data into one integer; how many bytes it reads is
            // decided inside ParseData.
            ParseData(pack, out value);

            // Only zero is Master; every nonzero raw value, whatever its size, becomes Slave.
            if (value == 0)
                powerCtrlMode = PowerCtrlMode.Master;
            else
                powerCtrlMode = PowerCtrlMode.Slave;

            // True means powerCtrlMode was decoded from the reply, not left at its default.
            return true;
        }

        /// <summary>
        /// 设置电源模式
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetPowerCtrlMode(string portName, byte addr, int timeout, string tag,
                                                                bool bBroadcast, PowerCtrlMode powerCtrlMode,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The enum's integer value is packed into the data buffer by
            // PatchDataWithoutUnLockCodes at the mode register's byte count. The parser then reads
            // zero back as Master and anything else as Slave.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_PowerCtrlModeOccupancy, (int)powerCtrlMode);

            // The write goes to the same address that FuncCard_ReadPowerCtrlMode reads.
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerCtrlModeAddr >> 16);

            // The low 16 bits of the mode address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerCtrlModeAddr);

            // Zeros in the routing slots; the length is the mode register's occupancy.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_PowerCtrlModeOccupancy,
                beginRequestEvent, recvReplyEvent);

            // The write package is returned unsent.
            return package;
        }

        /// <summary>
        /// 设置电源模式
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetPowerCtrlMode(string portName, byte addr,  byte portAddr, ushort funcCardAddr, int timeout, string tag,
                                                                bool bBroadcast, PowerCtrlMode powerCtrlMode,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The same encoding as the other overload: the enum cast to int, packed to the
            // register width.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_PowerCtrlModeOccupancy, (int)powerCtrlMode);

            // Same high-half calculation for the mode address.
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerCtrlModeAddr >> 16);

            // The low 16 bits of the mode address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerCtrlModeAddr);

            // This passes 2, portAddr and funcCardAddr instead of zeros; the register and payload
            // are unchanged.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_PowerCtrlModeOccupancy,
                beginRequestEvent, recvReplyEvent);

            // The write package is returned unsent.
            return package;
        }


        /// <summary>
        /// 读延时时间
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadDelayTime(string portName, byte addr, int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读延时时间
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_DelayTimeAddr >> 16);
            // The delay-time register is read whole from its base address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_DelayTimeAddr);

            // FuncCard_DelayTimeOccupancy is the byte count that FuncCard_ParseDelayTime also
            // verifies.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_DelayTimeOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }

        /// <summary>
        /// 读延时时间
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadDelayTime(string portName, byte addr, byte portAddr,ushort funcCardAddr,int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读延时时间
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_DelayTimeAddr >> 16);
            // The low half of the delay-time address, the same as in the other overload.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_DelayTimeAddr);

            // This passes 2, portAddr and funcCardAddr in the routing slots.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 2,
                portAddr,funcCardAddr,addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_DelayTimeOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }
        /// <summary>
        /// 解析
        /// </summary>
        public static bool FuncCard_ParseDelayTime(PackageRequestReadData pack, out int  delayTime)
        {
            // Zero is what callers see on failure, so a zero delay alone does not show that
            // decoding succeeded; check the return value.
            delayTime = 0;
            // Reject replies shorter than the delay register before decoding.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_DelayTimeOccupancy))
                return false;

            // The raw integer from the reply is returned as is, with no scaling or unit conversion
            // here.
            ParseData(pack,out delayTime);

            // True means delayTime came from the reply.
            return true;
        }

        /// <summary>
        /// 设置延时时间
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetDelayTime(string portName, byte addr, int timeout, string tag,
                                                                bool bBroadcast, int delayTime,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The caller's delay value is packed unchanged into a buffer of the register's width.
            // FuncCard_ParseDelayTime returns the same raw integer.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_DelayTimeOccupancy, delayTime);

            // The write goes to the address that FuncCard_ReadDelayTime reads.
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_DelayTimeAddr >> 16);

            // The low 16 bits of the delay address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_DelayTimeAddr);

            // Zeros in the routing slots; the delay register's occupancy is the length.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_DelayTimeOccupancy,
                beginRequestEvent, recvReplyEvent);

            // The write package is returned unsent.
            return package;
        }

        /// <summary>
        /// 设置延时时间
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetDelayTime(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag,
                                                                bool bBroadcast, int delayTime,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Same packing of delayTime as the other overload.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_DelayTimeOccupancy, delayTime);

            // Same high-half calculation for the delay address.
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_DelayTimeAddr >> 16);

            // The low 16 bits of the delay address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_DelayTimeAddr);

            // This passes 2, portAddr and funcCardAddr instead of zeros.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_DelayTimeOccupancy,
                beginRequestEvent, recvReplyEvent);

            // The write package is returned unsent.
            return package;
        }
        /// <summary>
        /// 读总电源开关机状态（在电源序列未启动时读到的是最近一次操作状态，此时可不考虑。若以控制序列启动，其他都不受控制）
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadPowerPortCtrlTotal(string portName, byte addr, int timeout, string tag, 
                                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
         {
            //读总电源开关机状态
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerPortCtrlTotalAddr >> 16);
            // The total power state register is read whole from its base address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerPortCtrlTotalAddr);

            // FuncCard_PowerPortCtrlTotalOccupancy is also the length
            // FuncCard_ParsePowerPortCtrlTotal checks.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_PowerPortCtrlTotalOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }

         /// <summary>
         /// The same read of the total power state, sent with 2, portAddr and funcCardAddr in the
         /// routing slots instead of zeros.
         /// </summary>
         public static PackageRequestReadData FuncCard_ReadPowerPortCtrlTotal(string portName, byte addr,byte portAddr, ushort funcCardAddr, int timeout, string tag,
                                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
         {
             //读总电源开关机状态
             ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerPortCtrlTotalAddr >> 16);
             // The low 16 bits of the total-state address.
             ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerPortCtrlTotalAddr);

             // Here the routing values share a line with addr, but the argument order is the same
             // as in the other 2-route builders.
             PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 2, portAddr, funcCardAddr,
                 addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                 AddressMapping.FuncCard_PowerPortCtrlTotalOccupancy, beginRequestEvent, recvReplyEvent);

             // The package is returned unsent.
             return package;
         }

        /// <summary>
        /// 解析
        /// </summary>
        public static bool FuncCard_ParsePowerPortCtrlTotal(PackageRequestReadData pack, out PowerOperateType powerCtrlType)
        {
            // The failure default here is POWER_CTRL_BY_SCRREN, unlike the mode parser, whose
            // default maps to zero.
            powerCtrlType = PowerOperateType.POWER_CTRL_BY_SCRREN;
            // Decoding happens only when the reply holds the full register length.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_PowerPortCtrlTotalOccupancy))
                return false;

            // Raw register value before mapping.
            int value;
            // ParseData fills value from the package's data.
            ParseData(pack, out value);
            // Zero maps to POWER_CTRL_BY_SERVER and every other value to POWER_CTRL_BY_SCRREN, the
            // same rule as the per-port table.
            if (value == 0)
                powerCtrlType = PowerOperateType.POWER_CTRL_BY_SERVER;
            else
                powerCtrlType = PowerOperateType.POWER_CTRL_BY_SCRREN;

            // True means powerCtrlType reflects the reply.
            return true;
        }

        /// <summary>
        /// 设置电源开关机状态（在电源序列未启动（时间表模式）时，需要由此命令执行总电源的开关机状态，同时到了延时时间会执行时间表；
        /// 若电源序列启动，其他都不受控制）
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetPowerPortCtrlTotal(string portName, byte addr, int timeout, string tag,
                                                                bool bBroadcast, PowerOperateType operType,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The enum's integer value is written as the register's contents. On reading back,
            // only zero becomes POWER_CTRL_BY_SERVER.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_PowerPortCtrlTotalOccupancy, (int)operType);

            // The write goes to the address FuncCard_ReadPowerPortCtrlTotal reads.
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerPortCtrlTotalAddr >> 16);

            // The low 16 bits of that address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerPortCtrlTotalAddr);

            // Zeros in the routing slots; the length is the total-state occupancy.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_PowerPortCtrlTotalOccupancy,
                beginRequestEvent, recvReplyEvent);

            // The write package is returned unsent.
            return package;
        }

        /// <summary>
        /// 设置电源开关机状态
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetPowerPortCtrlTotal(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag,
                                                                bool bBroadcast, PowerOperateType operType,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The same enum-to-int packing as the other overload.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_PowerPortCtrlTotalOccupancy, (int)operType);

            // Same high-half calculation.
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_PowerPortCtrlTotalAddr >> 16);

            // The low 16 bits of the total-state address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_PowerPortCtrlTotalAddr);

            // This passes 2, portAddr and funcCardAddr instead of zeros.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag, bBroadcast,
                data, AddressMapping.FuncCard_PowerPortCtrlTotalOccupancy,
                beginRequestEvent, recvReplyEvent);

            // The write package is returned unsent.
            return package;
        }

        /// <summary>
        /// 读输出设备电压值
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadOutDeviceValue(string portName, byte addr, int timeout, string tag, byte outDeviceAddr,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr >> 16);
            // The output-device reading comes from a fixed register address whichever overload is
            // used.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr);

            // The fixed FuncCard_ReadOutDeviceOccupancy length is the one
            // FuncCard_ParseOutDeviceValue expects.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_ReadOutDeviceOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }

        /// <summary>
        /// 读输出设备电压值
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadOutDeviceValue(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, byte outDeviceAddr,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr >> 16);
            // The low 16 bits of the output-device address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr);

            // This passes 2, portAddr and funcCardAddr in the routing slots; the length is the
            // same fixed occupancy.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_ReadOutDeviceOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }

        /// <summary>
        /// 读输出设备电压
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadOutDeviceValue(string portName, byte addr, int timeout, string tag, byte outDeviceAddr, int dataLength,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr >> 16);
            // The same address as the fixed-length overloads; only the byte count differs.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr);

            // The caller chooses the byte count. FuncCard_ParseOutDeviceValue still checks against
            // FuncCard_ReadOutDeviceOccupancy.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                dataLength, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }
        /// <summary>
        /// 读输出设备电压
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadOutDeviceValue(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, byte outDeviceAddr, int dataLength,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr >> 16);
            // The low 16 bits of the output-device address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr);

            // The caller's dataLength with 2, portAddr and funcCardAddr routing.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                dataLength, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }

        /// <summary>
        /// 解析
        /// </summary>
        public static bool FuncCard_ParseOutDeviceValue(PackageRequestReadData pack, out ValueInfo outDeviceValue)
        {
            // A fresh ValueInfo is returned even on failure, so callers must test the return value
            // before trusting it.
            outDeviceValue = new ValueInfo();

            // The reply must be at least the fixed output-device length before any header byte is
            // indexed.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_ReadOutDeviceOccupancy))
                return false;

            // The frame must start with byte 0x01 then 0x02; anything else is rejected before the
            // checksum is computed.
            if (pack.Data[0] != 0x1 || pack.Data[1] != 0x02)
                return false;

            // The checksum sums bytes 1 through DataLength-2. Byte 0 and the final checksum byte
            // are left out.
            int sum = 0;
            // The loop stops one short of the end so the stored checksum is not added to itself.
            for (int i = 1; i < pack.DataLength-1; i++)
            {
                sum += pack.Data[i];
            }
            // Only the low 8 bits are kept, so the sum wraps like a byte. For data 01 02 85 10 97,
            // 0x02+0x85+0x10 = 0x97, which matches the last byte.
            sum &= 0xFF;

            // A mismatch rejects the frame without touching outDeviceValue beyond its default.
            if (sum != pack.Data[pack.DataLength - 1])
                return false;

            // The top bit of byte 2 is the validity flag; only when it is set is a value decoded.
            if ((pack.Data[2] >> 7) != 0x1)
            {
                // A cleared flag still returns true: the frame was well formed, but Value stays at
                // its default.
                outDeviceValue.IsValid = false;
            }
            else
            {
                outDeviceValue.IsValid = true;
                // The flag bit is masked off, and the remaining 7 bits form the high byte of a
                // 15-bit value. For 0x85 0x10, that gives (0x05 << 8) + 0x10 = 1296.
                outDeviceValue.Value = ((pack.Data[2] & ~0x80) << 8) + (pack.Data[3]);
                // The raw count is doubled, so the example's 1296 becomes 2592.
                outDeviceValue.Value *= 2;
            }

            // True means a well-formed frame; IsValid tells whether it carried a measurement.
            return true;
        }

        /// <summary>
        /// 读输出设备温湿度值
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadOutTAndHumValue(string portName, byte addr, int timeout, string tag, byte outDeviceAddr,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr >> 16);
            // The temperature and humidity read uses the same register address as the
            // output-device reading, but a different length.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr);

            // FuncCard_ReadTemAndHumOccupancy sets how many bytes are requested from that shared
            // address.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0,
                addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_ReadTemAndHumOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }

        /// <summary>
        /// 读输出设备温湿度值
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadOutTAndHumValue(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, byte outDeviceAddr,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读
            ushort addrOffsetHigh = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr >> 16);
            // The low 16 bits of the shared output-device address.
            ushort addrOffsetLow = (ushort)(AddressMapping.FuncCard_ReadOutDeviceAddr);

            // This passes 2, portAddr and funcCardAddr in the routing slots, with the temperature
            // and humidity length.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 2,
                portAddr, funcCardAddr, addrOffsetHigh, addrOffsetLow, 0, timeout, tag,
                AddressMapping.FuncCard_ReadTemAndHumOccupancy, beginRequestEvent, recvReplyEvent);

            // The package is returned unsent.
            return package;
        }
    }
}
