/*
 * Builds read and write request packages for clock-timing, sub-field, row-control and correction
 * registers, and decodes the data that completed reads return. Most registers follow the same
 * three-step pattern. A Read method makes a PackageRequestReadData for the register's
 * AddressMapping address and byte occupancy. A Parse method checks the completed package against
 * that same occupancy before decoding it. A Set method encodes a value into bytes and wraps them
 * in a PackageRequestWriteData. The expected order is Read, complete the request elsewhere, then
 * Parse on that same package; besides their arguments, the methods read only AddressMapping
 * constants and ComputerAddr.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.IO.Port;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// Decodes a completed read of the light-time-per-sub-field register. It uses
        /// LightTimePerSubFieldOccupancy, the same byte count that SetLightTimePerSubField writes,
        /// so a package that fails IsPackageIntegrated yields false instead of a partly decoded
        /// value.
        /// </summary>
        public static bool ParseLightTimePerSubField(PackageRequestReadData pack, out int lightTimePerSubField)
        {
            if (IsPackageIntegrated(pack, AddressMapping.LightTimePerSubFieldOccupancy) == false)
            {
                // The out value must be assigned on every path; when false is returned this 0
                // carries no meaning, so callers must test the return value and not the number.
                lightTimePerSubField = 0;
                return false;
            }

            // ParseData is reached only after the integrity check has passed, so it always works
            // on a package of the expected size.
            ParseData(pack, out lightTimePerSubField);

            return true;
        }

        /// <summary>
        /// Encodes lightTimePerSubField into LightTimePerSubFieldOccupancy bytes and aims them at
        /// LightTimePerSubFieldAddr. bBroadcast, timeout, tag and both event handlers go into the
        /// package unchanged, and the built package is returned.
        /// </summary>
        public static PackageRequestWriteData SetLightTimePerSubField(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int lightTimePerSubField,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            // The encoded buffer is created with the same occupancy that is later passed to the
            // constructor as the data length, so the payload and its declared size agree.
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.LightTimePerSubFieldOccupancy, lightTimePerSubField);

            // The register address is split into two 16-bit halves for the package. For an address
            // of 0x00120034, the right shift by 16 gives 0x0012 here.
            ushort regAddrHigh = (ushort)(AddressMapping.LightTimePerSubFieldAddr >> 16);
            // The ushort cast keeps only the low 16 bits, so the same example address gives
            // 0x0034.
            ushort regAddrLow = (ushort)(AddressMapping.LightTimePerSubFieldAddr);

            // ComputerAddr, addr and the literal 1 appear in the same positions in every package
            // built in this class. Only the register halves, the size and the payload differ from
            // one register to the next.
            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.LightTimePerSubFieldOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Requests DclkUnitCycleOccupancy bytes starting at DclkUnitCycleAddr. ParseDclkUnitCycle
        /// checks against the same occupancy, so if the register width changes, both methods must
        /// change together.
        /// </summary>
        public static PackageRequestReadData ReadDclkUnitCycle(string portName,
                byte addr,
                byte portAddr,
                ushort scanBoardAddr,
                int timeout,
                string tag,
                BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort regAddrHigh = (ushort)(AddressMapping.DclkUnitCycleAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.DclkUnitCycleAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.DclkUnitCycleOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Returns false with dclkUnitCycle set to 0 when the package fails the integrity check.
        /// Otherwise ParseData fills the value and the method returns true, so a true result with 0
        /// is a real register value.
        /// </summary>
        public static bool ParseDclkUnitCycle(PackageRequestReadData pack, out int dclkUnitCycle)
        {
            if (IsPackageIntegrated(pack, AddressMapping.DclkUnitCycleOccupancy) == false)
            {
                dclkUnitCycle = 0;
                return false;
            }

            ParseData(pack, out dclkUnitCycle);

            return true;
        }

        /// <summary>
        /// Uses the same address and occupancy as ReadDclkUnitCycle, so a value written here is the
        /// one that read returns. PatchDataWithoutUnLockCodes turns the int into exactly the
        /// occupancy's number of bytes.
        /// </summary>
        public static PackageRequestWriteData SetDclkUnitCycle(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int dclkUnitCycle,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.DclkUnitCycleOccupancy, dclkUnitCycle);

            ushort regAddrHigh = (ushort)(AddressMapping.DclkUnitCycleAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.DclkUnitCycleAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.DclkUnitCycleOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Same read pattern for the Dclk phase register: its own address is split into halves, and
        /// DclkPhaseOccupancy sets the number of bytes requested.
        /// </summary>
        public static PackageRequestReadData ReadDclkPhase(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort regAddrHigh = (ushort)(AddressMapping.DclkPhaseAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.DclkPhaseAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.DclkPhaseOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// The check uses DclkPhaseOccupancy. If it is passed a package built by a different Read
        /// method with another size, it can return false even though that read succeeded.
        /// </summary>
        public static bool ParseDclkPhase(PackageRequestReadData pack, out int dclkPhase)
        {
            if (IsPackageIntegrated(pack, AddressMapping.DclkPhaseOccupancy) == false)
            {
                dclkPhase = 0;
                return false;
            }

            ParseData(pack, out dclkPhase);

            return true;
        }

        /// <summary>
        /// Writes the Dclk phase register that ReadDclkPhase and ParseDclkPhase read, using
        /// DclkPhaseOccupancy for both the buffer and the declared length.
        /// </summary>
        public static PackageRequestWriteData SetDclkPhase(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int dclkPhase,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.DclkPhaseOccupancy, dclkPhase);

            ushort regAddrHigh = (ushort)(AddressMapping.DclkPhaseAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.DclkPhaseAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.DclkPhaseOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Reads the Dclk high register; decode the completed package with ParseDclkHigh.
        /// </summary>
        public static PackageRequestReadData ReadDclkHigh(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort regAddrHigh = (ushort)(AddressMapping.DclkHighAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.DclkHighAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.DclkHighOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Same guard-then-decode steps as the other int parsers: 0 and false on a failed check,
        /// ParseData and true otherwise.
        /// </summary>
        public static bool ParseDclkHigh(PackageRequestReadData pack, out int dclkHigh)
        {
            if (IsPackageIntegrated(pack, AddressMapping.DclkHighOccupancy) == false)
            {
                dclkHigh = 0;
                return false;
            }

            ParseData(pack, out dclkHigh);

            return true;
        }

        /// <summary>
        /// Encodes dclkHigh into DclkHighOccupancy bytes for DclkHighAddr. Keep this occupancy
        /// equal to the one used by ReadDclkHigh so that write and read cover the same bytes.
        /// </summary>
        public static PackageRequestWriteData SetDclkHigh(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int dclkHigh,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.DclkHighOccupancy, dclkHigh);

            ushort regAddrHigh = (ushort)(AddressMapping.DclkHighAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.DclkHighAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.DclkHighOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Reads the Gclk unit cycle register at GclkUnitCycleAddr, sized by
        /// GclkUnitCycleOccupancy.
        /// </summary>
        public static PackageRequestReadData ReadGclkUnitCycle(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort regAddrHigh = (ushort)(AddressMapping.GclkUnitCycleAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.GclkUnitCycleAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.GclkUnitCycleOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Decodes a completed ReadGclkUnitCycle package. The out value is 0 only on the failure
        /// path or when the register really holds 0.
        /// </summary>
        public static bool ParseGclkUnitCycle(PackageRequestReadData pack, out int gclkUnitCycle)
        {
            if (IsPackageIntegrated(pack, AddressMapping.GclkUnitCycleOccupancy) == false)
            {
                gclkUnitCycle = 0;
                return false;
            }

            ParseData(pack, out gclkUnitCycle);

            return true;
        }

        /// <summary>
        /// Writes the Gclk unit cycle register. Because the encoding width comes from
        /// GclkUnitCycleOccupancy, any bits of gclkUnitCycle that do not fit that width depend on
        /// how PatchDataWithoutUnLockCodes handles them.
        /// </summary>
        public static PackageRequestWriteData SetGclkUnitCycle(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int gclkUnitCycle,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.GclkUnitCycleOccupancy, gclkUnitCycle);

            ushort regAddrHigh = (ushort)(AddressMapping.GclkUnitCycleAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.GclkUnitCycleAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.GclkUnitCycleOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Reads the Gclk phase register, sized by GclkPhaseOccupancy.
        /// </summary>
        public static PackageRequestReadData ReadGclkPhase(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort regAddrHigh = (ushort)(AddressMapping.GclkPhaseAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.GclkPhaseAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.GclkPhaseOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Decodes a completed ReadGclkPhase package with the same integrity-check-then-ParseData
        /// steps.
        /// </summary>
        public static bool ParseGclkPhase(PackageRequestReadData pack, out int gclkPhase)
        {
            if (IsPackageIntegrated(pack, AddressMapping.GclkPhaseOccupancy) == false)
            {
                gclkPhase = 0;
                return false;
            }

            ParseData(pack, out gclkPhase);

            return true;
        }

        /// <summary>
        /// Writes gclkPhase to GclkPhaseAddr. It pairs with ReadGclkPhase through the shared
        /// address and occupancy.
        /// </summary>
        public static PackageRequestWriteData SetGclkPhase(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int gclkPhase,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.GclkPhaseOccupancy, gclkPhase);

            ushort regAddrHigh = (ushort)(AddressMapping.GclkPhaseAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.GclkPhaseAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.GclkPhaseOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Reads the Gclk high register, sized by GclkHighOccupancy.
        /// </summary>
        public static PackageRequestReadData ReadGclkHigh(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort regAddrHigh = (ushort)(AddressMapping.GclkHighAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.GclkHighAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.GclkHighOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Decodes a completed ReadGclkHigh package; returns false and 0 when the integrity check
        /// fails.
        /// </summary>
        public static bool ParseGclkHigh(PackageRequestReadData pack, out int gclkHigh)
        {
            if (IsPackageIntegrated(pack, AddressMapping.GclkHighOccupancy) == false)
            {
                gclkHigh = 0;
                return false;
            }

            ParseData(pack, out gclkHigh);

            return true;
        }

        /// <summary>
        /// Writes gclkHigh to GclkHighAddr as GclkHighOccupancy bytes.
        /// </summary>
        public static PackageRequestWriteData SetGclkHigh(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int gclkHigh,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.GclkHighOccupancy, gclkHigh);

            ushort regAddrHigh = (ushort)(AddressMapping.GclkHighAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.GclkHighAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.GclkHighOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Reads one block: the sub-field count followed by SubFieldNum sub-field entries. The size
        /// is PartNumPerRefOccupancy + SubFieldNum * SubFieldOccupancy; for example, if those were
        /// 1, 16 and 1, the request would cover 17 bytes.
        /// </summary>
        public static PackageRequestReadData ReadSubField(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The block starts at PartNumPerRefAddr because the count comes first and the
            // sub-field entries follow it in the same read.
            ushort regAddrHigh = (ushort)(AddressMapping.PartNumPerRefAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.PartNumPerRefAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.PartNumPerRefOccupancy + AddressMapping.SubFieldNum * AddressMapping.SubFieldOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Returns the count and only the sub-field entries that count says are in use. The size
        /// checked must stay equal to the size ReadSubField requests.
        /// </summary>
        public static bool ParseSubField(PackageRequestReadData pack, out int partNumPerRef, out byte[] subFields)
        {
            // The count is taken from Data[0] before the integrity check. It is therefore set even
            // when false is returned, and Data must hold at least one byte or this index throws.
            partNumPerRef = pack.Data[0];
            if (IsPackageIntegrated(pack, AddressMapping.PartNumPerRefOccupancy + AddressMapping.SubFieldNum * AddressMapping.SubFieldOccupancy) == false)
            {
                subFields = null;
                return false;
            }

            // Only partNumPerRef entries are copied, starting at Data[1]. For example, if Data[0]
            // is 3, the result holds Data[1], Data[2] and Data[3]; Data must hold partNumPerRef +
            // 1 bytes, otherwise Array.Copy throws.
            subFields = new byte[partNumPerRef];
            Array.Copy(pack.Data, 1, subFields, 0, partNumPerRef);

            return true;
        }

        /// <summary>
        /// Overload that returns only the count. It runs the same integrity check but does not copy
        /// the sub-field bytes.
        /// </summary>
        public static bool ParseSubField(PackageRequestReadData pack, out int partNumPerRef)
        {
            // As in the other overload, the count is read before the check, so it is set on both
            // return paths.
            partNumPerRef = pack.Data[0];
            if (IsPackageIntegrated(pack, AddressMapping.PartNumPerRefOccupancy + AddressMapping.SubFieldNum * AddressMapping.SubFieldOccupancy) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lays out the buffer in the order ReadSubField reads it back: the encoded count first,
        /// then the full sub-field sequence.
        /// </summary>
        public static PackageRequestWriteData SetSubField(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int partNumPerRef,
            byte[] subFields,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            // iSize is both the buffer length and the data length declared to the package, and it
            // equals the size ReadSubField requests.
            int iSize = AddressMapping.PartNumPerRefOccupancy + AddressMapping.SubFieldNum * AddressMapping.SubFieldOccupancy;
            aDate = new byte[iSize];

            byte[] tmp;

            // The count is encoded into its own temporary buffer and copied to the front of aDate,
            // so the sub-field bytes can start right after PartNumPerRefOccupancy.
            PatchDataWithoutUnLockCodes(out tmp, AddressMapping.PartNumPerRefOccupancy, partNumPerRef);
            // The following copy always takes SubFieldNum * SubFieldOccupancy bytes from
            // subFields, whatever partNumPerRef says. subFields must be at least that long, or
            // Array.Copy throws, and entries beyond the count are still written.
            Array.Copy(tmp, aDate, AddressMapping.PartNumPerRefOccupancy);

            // 有效的数据是: 
            // 1  PartNumPerRef   ：  扫描每场含有的子场数
            // 2  SubFields       ：  扫描子场序列
            Array.Copy(subFields, 0, aDate, AddressMapping.PartNumPerRefOccupancy, AddressMapping.SubFieldNum * AddressMapping.SubFieldOccupancy);

            ushort regAddrHigh = (ushort)(AddressMapping.PartNumPerRefAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.PartNumPerRefAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                iSize,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        // 指示扫描板一场内有效行的偏移
        public static PackageRequestReadData ReadRowsCtrlByDataGroup(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Request size is RowsCtrlByDataGroupOccupancy * RowsCtrlByDataGroupNum, so every data
            // group's entry is read as one block starting at RowsCtrlByDataGroupAddr.
            ushort regAddrHigh = (ushort)(AddressMapping.RowsCtrlByDataGroupAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.RowsCtrlByDataGroupAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.RowsCtrlByDataGroupOccupancy * AddressMapping.RowsCtrlByDataGroupNum,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Returns the raw per-group bytes through ParseBytes, with no conversion to numbers. On a
        /// failed check the array is null, not empty.
        /// </summary>
        public static bool ParseRowsCtrlByDataGroup(PackageRequestReadData pack, out byte[] countCtrlByDataGroup)
        {
            if (IsPackageIntegrated(pack, AddressMapping.RowsCtrlByDataGroupOccupancy * AddressMapping.RowsCtrlByDataGroupNum) == false)
            {
                countCtrlByDataGroup = null;
                return false;
            }

            ParseBytes(pack, out countCtrlByDataGroup);

            return true;
        }

        /// <summary>
        /// A null countCtrlByDataGroup yields a null package rather than an exception, so callers
        /// must check the result before using it.
        /// </summary>
        public static PackageRequestWriteData SetRowsCtrlByDataGroup(string portName,
                byte addr,
                byte portAddr,
                ushort scanBoardAddr,
                int timeout,
                string tag,
                bool bBroadcast,
                byte[] countCtrlByDataGroup,
                BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            if (countCtrlByDataGroup == null)
            {
                return null;
            }

            byte[] aDate = new byte[AddressMapping.RowsCtrlByDataGroupOccupancy * AddressMapping.RowsCtrlByDataGroupNum];

            // aDate is assigned by PatchBytesWithoutUnlockCodes from countCtrlByDataGroup for the
            // whole block size, which is also the declared length below.
            PatchBytesWithoutUnlockCodes(out aDate, countCtrlByDataGroup, AddressMapping.RowsCtrlByDataGroupOccupancy * AddressMapping.RowsCtrlByDataGroupNum);

            ushort regAddrHigh = (ushort)(AddressMapping.RowsCtrlByDataGroupAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.RowsCtrlByDataGroupAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.RowsCtrlByDataGroupOccupancy * AddressMapping.RowsCtrlByDataGroupNum,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /******* 
         * 
         * 声明计算所得的校正Gclk单元数
         * 
         * ******/
        public static PackageRequestReadData ReadTotalGclkUnitNumPerScan(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the total Gclk unit count per scan from TotalGclkUnitNumPerScanAddr, sized by
            // TotalGclkUnitNumPerScanOccupancy.
            ushort regAddrHigh = (ushort)(AddressMapping.TotalGclkUnitNumPerScanAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.TotalGclkUnitNumPerScanAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                TGProtocolParser.readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.TotalGclkUnitNumPerScanOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
        public static bool ParseTotalGclkUnitNumPerScan(PackageRequestReadData pack, out int totalGclk)
        {
            // Setting the out value before the check means both return paths leave it defined
            // without a separate assignment in the failure branch.
            totalGclk = 0;
            if (IsPackageIntegrated(pack, AddressMapping.TotalGclkUnitNumPerScanOccupancy) == false)
            {
                return false;
            }

            ParseData(pack, out totalGclk);

            return true;
        }

        /// <summary>
        /// Writes totalGclk to the same register and width that ReadTotalGclkUnitNumPerScan reads.
        /// </summary>
        public static PackageRequestWriteData SetTotalGclkUnitNumPerScan(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int totalGclk,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.TotalGclkUnitNumPerScanOccupancy, totalGclk);

            ushort regAddrHigh = (ushort)(AddressMapping.TotalGclkUnitNumPerScanAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.TotalGclkUnitNumPerScanAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                TGProtocolParser.readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.TotalGclkUnitNumPerScanOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Reads the correction control byte at CorrectionOnAddr. Either ParseCorrectionOn overload
        /// can decode the result; the two read the bits differently.
        /// </summary>
        public static PackageRequestReadData ReadCorrectionOn(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort regAddrHigh = (ushort)(AddressMapping.CorrectionOnAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.CorrectionOnAddr);

            PackageRequestReadData package = new PackageRequestReadData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                AddressMapping.CorrectionOnOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// correctionInfo becomes the payload directly, with CorrectionOnOccupancy as its declared
        /// length. It is neither checked nor re-encoded here, so the caller must supply bytes
        /// already in the register's layout.
        /// </summary>
        public static PackageRequestWriteData SetCorrectionOnROELine(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            byte[] correctionInfo,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort regAddrHigh = (ushort)(AddressMapping.CorrectionOnAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.CorrectionOnAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                correctionInfo,
                AddressMapping.CorrectionOnOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Simple on/off view of the correction byte. Use the three-output overload to see the type
        /// and colour-retention bits.
        /// </summary>
        public static bool ParseCorrectionOn(PackageRequestReadData pack, out bool correctionOn)
        {
            if (IsPackageIntegrated(pack, AddressMapping.CorrectionOnOccupancy) == false)
            {
                correctionOn = false;
                return false;
            }

            // Only an exact value of 1 counts as on. A byte such as 0x03 or 0x05 gives false here,
            // even though the other overload reads its bit 0 as enabled.
            if(pack.Data[0] == 1)
            {
                correctionOn = true;
            }
            else
            {
                correctionOn = false;
            }


            return true;
        }

        /// <summary>
        /// Splits the first data byte into three fields: bit 0 is isOpenCorrect, bit 1 is the
        /// CorrectType value, and bit 2 is an inverted retainClrInfo flag. For example, 0x05
        /// decodes to open, type 0 and not retaining.
        /// </summary>
        public static bool ParseCorrectionOn(PackageRequestReadData pack,
            out bool isOpenCorrect, out CorrectType type, out bool retainClrInfo)
        {
            // Defaults are set first so every early return leaves all three outputs defined; on a
            // failed check, type reports BOTH.
            isOpenCorrect = false;
            type = CorrectType.BOTH;
            retainClrInfo = false;

            if (IsPackageIntegrated(pack, AddressMapping.CorrectionOnOccupancy) == false)
            {
                return false;
            }

            if ((pack.Data[0] & 0x01) == 0x01)
            {
                isOpenCorrect = true;
            }
            else
            {
                isOpenCorrect = false;
            }

            // Masking bit 1 and shifting it down leaves nType as 0 or 1, so only those two enum
            // values can ever come from this field.
            int nType = (pack.Data[0] & 0x02) >> 1;
            // Enum.Parse accepts a numeric string and returns a value even if no member has that
            // number, which is why IsDefined is checked next.
            Object objTMP = Enum.Parse(typeof(CorrectType), nType.ToString());
            if (Enum.IsDefined(typeof(CorrectType), objTMP))
            {
                type = (CorrectType)objTMP;
            }
            else
            {
                // This return happens after isOpenCorrect has already been set from bit 0, so that
                // output can be true even though the method reports failure.
                return false;
            }

            // The bit is inverted: 0 means retain. A byte of 0x02 therefore decodes to not open,
            // type 1 and retaining.
            if ((pack.Data[0] & 0x04) >> 2 == 0)
            {
                retainClrInfo = true;
            }
            else
            {
                retainClrInfo = false;
            }
 
            return true;
        }

        /// <summary>
        /// Targets a separate register, CorrectionOnExAddr. When on it writes 0x05 (bits 0 and 2
        /// set); when off it writes 0.
        /// </summary>
        public static PackageRequestWriteData SetCorrectionOnEx(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            bool bCorrectionOn,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate = null;
            // Only the first byte is set below; any further bytes of CorrectionOnExOccupancy stay
            // 0 from the array allocation.
            aDate = new byte[AddressMapping.CorrectionOnExOccupancy];
            if (bCorrectionOn)
                aDate[0] = 0x05;
            else
                aDate[0] = 0x00;

            ushort regAddrHigh = (ushort)(AddressMapping.CorrectionOnExAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.CorrectionOnExAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                TGProtocolParser.readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.CorrectionOnExOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Sets only bit 0. Read back through the three-output ParseCorrectionOn, 0x01 means open,
        /// type 0 and, because bit 2 is clear, retaining colour info.
        /// </summary>
        public static PackageRequestWriteData SetCorrectionOn(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            bool bCorrectionOn,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate = null;
            aDate = new byte[AddressMapping.CorrectionOnOccupancy];
            if (bCorrectionOn)
            {
                aDate[0] = 0x01;
            }
            else
            {
                aDate[0] = 0x00;
            }

            ushort regAddrHigh = (ushort)(AddressMapping.CorrectionOnAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.CorrectionOnAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                TGProtocolParser.readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.CorrectionOnOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// 配置校正功能
        /// </summary>
        public static PackageRequestWriteData SetCorrectionOn(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            bool isOpenCorrect,
            CorrectType type,
            bool retainClrInfo,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The byte is built by OR-ing three fields into it, in the same layout the
            // three-output ParseCorrectionOn reads.
            byte[] aDate = new byte[AddressMapping.CorrectionOnOccupancy];

            aDate[0] = 0x00;

            aDate[0] = (byte)(aDate[0] | (isOpenCorrect == true ? 0x01 : 0));
            // The type goes into bit 1. ParseCorrectionOn reads the type back from bit 1 alone, so
            // only type values 0 and 1 read back the same as they were written.
            aDate[0] = (byte)(aDate[0] | (((int)type) << 1));
            // Bit 2 is set when retainClrInfo is false. For example, open, type 1 and no retain
            // gives 0x01 | 0x02 | 0x04 = 0x07.
            aDate[0] = (byte)(aDate[0] | (retainClrInfo == true ? 0x00 : 0x04));


            ushort regAddrHigh = (ushort)(AddressMapping.CorrectionOnAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.CorrectionOnAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                TGProtocolParser.readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.CorrectionOnOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Writes a caller-built raw byte, with every bit under the caller's control. The C#
        /// compiler picks this overload over the bool one by the argument's static type, so a bool
        /// argument never reaches it.
        /// </summary>
        public static PackageRequestWriteData SetCorrectionOn(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            byte data,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate = new byte[AddressMapping.CorrectionOnOccupancy];
            
            // Only the first byte carries data; any further bytes of CorrectionOnOccupancy are
            // left 0.
            aDate[0] = data;

            ushort regAddrHigh = (ushort)(AddressMapping.CorrectionOnAddr >> 16);
            ushort regAddrLow = (ushort)(AddressMapping.CorrectionOnAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                regAddrHigh,
                regAddrLow,
                TGProtocolParser.readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.CorrectionOnOccupancy,
                beginRequestEvent,
                recvReplyEvent);

            return package;
        }
    }
}
