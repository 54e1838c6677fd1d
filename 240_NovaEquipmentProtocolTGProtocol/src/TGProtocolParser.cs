/*
 * Builds request packages that read or write fixed registers on a TG controller addressed by
 * `addr` on `portName`, and decodes the replies to those reads. A Read method turns a 32-bit
 * `AddressMapping` address into a pair of 16-bit register values and wraps them, with a byte
 * count, in a `PackageRequestReadData`. The caller sends the package, and once the reply is in,
 * hands the same package to the matching Parse method. That method checks its integrity against a
 * byte count and then extracts an `int`, a `bool` or a byte array. Set methods build a
 * `PackageRequestWriteData` whose payload is encoded from an int by `PatchDataWithoutUnLockCodes`,
 * taken from caller bytes, or built from a single byte. Nothing here keeps state between calls;
 * every method only reads the static `ComputerAddr` and the `AddressMapping` constants.
 */
using System;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// TG控制器协议解析
    /// </summary>
    public partial class TGProtocolParser
    {
        /// <summary>
        /// ReadDeviceType
        /// </summary>
        public static PackageRequestReadData ReadDeviceType(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Each `AddressMapping` address holds two 16-bit register values in one number: the
            // upper 16 bits become `fromReg` and the lower 16 bits become `toReg`, and the casts
            // keep only 16 bits of each half. For example, an address of 0x00120034 gives
            // `fromReg` 0x0012 and `toReg` 0x0034. Every builder in this class repeats this split,
            // so a Read and a Set on the same constant address the same register pair.
            UInt16 fromReg = (UInt16)(AddressMapping.DeviceTypeAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.DeviceTypeAddr & 0xffff);

            // The request carries `ComputerAddr` as the sender, `addr` as the target device, and
            // zeros in the other numeric slots. The length slot here is
            // `AddressMapping.CompanyIdOccupancy`, while `ParsDeviceType` checks
            // `DecodeTypeOccupancy` and `ParsDeviceType2Byte` checks `DriverTypeOccupancy2Byte`,
            // so a change to any of these sizes has to be weighed against both parsers.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.CompanyIdOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Decodes the device type from a package returned by `ReadDeviceType` after its reply has
        /// arrived; the byte count used for the integrity check is `DecodeTypeOccupancy`.
        /// </summary>
        public static bool ParsDeviceType(PackageRequestReadData pack, out int deviceType)
        {
            // When the check fails, the output is set to 0 and `false` is returned. A genuine
            // device type of 0 can therefore only be told apart from a failed read by the return
            // value.
            if (!IsPackageIntegrated(pack,AddressMapping.DecodeTypeOccupancy ))
            {
                deviceType = 0;
                return false;
            }
               
            // `ParseData` is reached only after the integrity check passes, so `true` always comes
            // with a value taken from the package.
            ParseData(pack, out deviceType);
            return true;
               
        }
        /// <summary>
        /// Same flow as `ParsDeviceType`, but the integrity check expects
        /// `DriverTypeOccupancy2Byte` bytes. The caller picks the variant that matches the reply
        /// length it expects from the device.
        /// </summary>
        public static bool ParsDeviceType2Byte(PackageRequestReadData pack, out int deviceType)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.DriverTypeOccupancy2Byte))
            {
                // Failure yields 0 and `false`, exactly as in the other integer parsers.
                deviceType = 0;
                return false;
            }

            ParseData(pack, out deviceType);
            return true;

        }

        /// <summary>
        /// 读取厂商ID
        /// </summary>
        public static PackageRequestReadData ReadCompanyID(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The company ID register pair comes from `CompanyIdAddr` by the same upper/lower
            // 16-bit split.
            UInt16 fromReg = (UInt16)(AddressMapping.CompanyIdAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.CompanyIdAddr & 0xffff);

            // The requested length `CompanyIdOccupancy` is the same count `ParseCompanyId` later
            // checks, so the reply to this package is sized for that parser.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.CompanyIdOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析厂商ID
        /// </summary>
        public static bool ParseCompanyId(PackageRequestReadData pack, out int companyId)
        {
            // The integrity check uses the same occupancy the request asked for. A reply of
            // another size makes the method return `false` with `companyId` 0.
            if (!IsPackageIntegrated(pack, AddressMapping.CompanyIdOccupancy))
            {
                companyId = 0;
                return false;
            }

            ParseData(pack, out companyId);
            return true;
        }
        /// <summary>
        /// 读取ControllerModelId
        /// </summary>
        public static PackageRequestReadData ReadControllerModelId(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // `ControllerModelIdAddr` supplies both register values for the model ID read.
            UInt16 fromReg = (UInt16)(AddressMapping.ControllerModelIdAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.ControllerModelIdAddr & 0xffff);

            // The length slot `ControllerModelIdOccupancy` pairs with the check in
            // `ParseControllerModelId`.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.ControllerModelIdOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析ControllerModelId
        /// </summary>
        public static bool ParseControllerModelId(PackageRequestReadData pack, out int controllerModelId)
        {
            // If the package fails the integrity check for `ControllerModelIdOccupancy`, the model
            // ID is reported as 0 together with `false`.
            if (!IsPackageIntegrated(pack, AddressMapping.ControllerModelIdOccupancy))
            {
                controllerModelId = 0;
                return false;
            }

            ParseData(pack, out controllerModelId);
            return true;
        }
        /// <summary>
        /// 读取通讯协议
        /// </summary>
        public static PackageRequestReadData ReadCommunicationProtocol(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The communication protocol value lives at `CommunicationProtocolAddr`, split into
            // `fromReg` and `toReg` as above.
            UInt16 fromReg = (UInt16)(AddressMapping.CommunicationProtocolAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.CommunicationProtocolAddr & 0xffff);

            // The request length `CommunicationProtocolOccupancy` is the count that
            // `ParseCommunicationProtocol` checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.CommunicationProtocolOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析通讯协议
        /// </summary>
        public static bool ParseCommunicationProtocol(PackageRequestReadData pack, out int communicationProtocol)
        {
            // Checks the returned package against the same occupancy; on mismatch the protocol
            // value is 0 and the result is `false`.
            if (!IsPackageIntegrated(pack, AddressMapping.CommunicationProtocolOccupancy))
            {
                communicationProtocol = 0;
                return false;
            }

            // The raw integer is passed to the caller as-is; no mapping to protocol names happens
            // here.
            ParseData(pack, out communicationProtocol);
            return true;
        }

        /// <summary>
        /// 读取多国语言的情况
        /// </summary>
        public static PackageRequestReadData ReadLanguageLibraryFlag(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The language library flag is read from `LanguageLibraryFlagAddr`.
            UInt16 fromReg = (UInt16)(AddressMapping.LanguageLibraryFlagAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.LanguageLibraryFlagAddr & 0xffff);

            // The requested length `LanguageLibraryFlagOccupancy` matches the check in
            // `ParseLanguageLibraryFlag`.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.LanguageLibraryFlagOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Turns the flag register into a bool. `isSupport` is set to `false` before anything else,
        /// so a failed read and an unsupported library both leave it `false`; only the return value
        /// tells them apart.
        /// </summary>
        public static bool ParseLanguageLibraryFlag(PackageRequestReadData pack, out bool isSupport)
        {
            isSupport = false;
            // A package that fails the check returns `false` without calling `ParseData`.
            if (!IsPackageIntegrated(pack, AddressMapping.LanguageLibraryFlagOccupancy))
                return false;
            int value = 0;
            ParseData(pack, out value);
            // Only the exact value 168 sets `isSupport`; any other decoded value, including 0,
            // leaves it `false` while the method still returns `true`.
            if (value == 168)
                isSupport = true;

            return true;
        }

        /// <summary>
        /// 读取控制器SN
        /// </summary>
        public static PackageRequestReadData ReadControllerSnHigh(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The controller SN block starts at `ControllerSnHighAddr`; `SetControllerSnHigh`
            // writes the same register pair.
            UInt16 fromReg = (UInt16)(AddressMapping.ControllerSnHighAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.ControllerSnHighAddr & 0xffff);

            // The request asks for `ControllerSnHighOccupancy` bytes, the same count
            // `ParseControllerSnHigh` checks and reports as the length.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.ControllerSnHighOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析控制器SN
        /// </summary>
        public static bool ParseControllerSnHigh(PackageRequestReadData pack, out byte[] controllerSnHigh, out int length)
        {
            // Both outputs are cleared first, so on failure the caller gets a null array and
            // length 0.
            controllerSnHigh = null;
            length = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.ControllerSnHighOccupancy))
                return false;

            // `ParseBytes` supplies the raw SN bytes rather than an integer, since this value is
            // handled as a byte block.
            ParseBytes(pack, out controllerSnHigh);
            // The reported length is the occupancy constant, not read from the array `ParseBytes`
            // produced.
            length = AddressMapping.ControllerSnHighOccupancy;
            return true;
        }

        /// <summary>
        /// 设置控制器SN
        /// </summary>
        public static PackageRequestWriteData SetControllerSnHigh(string portName, byte addr, int timeout, string tag, byte[] controllerSnHigh, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes go to the same register pair that `ReadControllerSnHigh` reads.
            UInt16 fromReg = (UInt16)(AddressMapping.ControllerSnHighAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.ControllerSnHighAddr & 0xffff);

            // The declared length is the fixed `ControllerSnHighOccupancy` rather than
            // `controllerSnHigh.Length`, so the array size and that constant have to agree. The
            // broadcast argument is fixed at `false`, so this write always targets the single
            // `addr`.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, false, controllerSnHigh, AddressMapping.ControllerSnHighOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取许可证信息
        /// </summary>
        public static PackageRequestReadData ReadLicenseInfo(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // License information is read from `LicenseInfoAddr` using the usual 16-bit split.
            UInt16 fromReg = (UInt16)(AddressMapping.LicenseInfoAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.LicenseInfoAddr & 0xffff);

            // The requested length is `LicenseInfoOccupancy`, which `ParseLicenseInfo` both checks
            // and returns as `length`.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.LicenseInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析许可证信息
        /// </summary>
        public static bool ParseLicenseInfo(PackageRequestReadData pack, out byte[] licenseInfo, out int length)
        {
            // Outputs start as null and 0, which is what the caller sees when the integrity check
            // fails.
            licenseInfo = null;
            length = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.LicenseInfoOccupancy))
                return false;

            // The license data is returned as a raw byte array; its interpretation is left to the
            // caller.
            ParseBytes(pack, out licenseInfo);
            // As with the SN, the length comes from the occupancy constant, not from
            // `licenseInfo.Length`.
            length = AddressMapping.LicenseInfoOccupancy;
            return true;
        }

        /// <summary>
        /// 读取接收卡播放顺序
        /// </summary>
        public static PackageRequestReadData ReadSortOrder(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The sort order register pair comes from `SortOrderAddr`, which `SetSortOrder` also
            // writes.
            UInt16 fromReg = (UInt16)(AddressMapping.SortOrderAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SortOrderAddr & 0xffff);

            // The length slot `SortOrderOccupancy` matches the check in `ParseSortOrder`.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.SortOrderOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析接收卡播放顺序
        /// </summary>
        public static bool ParseSortOrder(PackageRequestReadData pack, out int sortOrder)
        {
            // A mismatched package yields `sortOrder` 0 and `false`.
            if (!IsPackageIntegrated(pack, AddressMapping.SortOrderOccupancy))
            {
                sortOrder = 0;
                return false;
            }

            ParseData(pack, out sortOrder);
            return true;
        }

        /// <summary>
        /// 设置接收卡播放顺序
        /// </summary>
        public static PackageRequestWriteData SetSortOrder(string portName, byte addr, int timeout, string tag, int sortOrder, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The same occupancy sizes both the encoded payload and the declared write length
            // below, so the two stay consistent.
            int occupancy = AddressMapping.SortOrderOccupancy;
            byte[] data;
            // `PatchDataWithoutUnLockCodes` turns the int into the payload bytes for this
            // occupancy. Because `data` is an out parameter, it is always assigned once the call
            // returns normally.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SortOrderOccupancy, sortOrder);

            UInt16 fromReg = (UInt16)(AddressMapping.SortOrderAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SortOrderAddr & 0xffff);

            // `bBroadcast` is passed through, so the same package can target one device or be
            // marked for broadcast.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, data, occupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取保存 发送卡的参数状态
        /// </summary>
        public static PackageRequestReadData ReadSaveSendCardsParameters(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The save-parameters state is read from `SaveSendCardsParametersAddr`, the same
            // register the matching Set writes.
            UInt16 fromReg = (UInt16)(AddressMapping.SaveSendCardsParametersAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SaveSendCardsParametersAddr & 0xffff);

            // The request length `SaveSendCardsParametersOccupancy` is the count the matching
            // parser checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.SaveSendCardsParametersOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析保存 发送卡的参数状态
        /// </summary>
        public static bool ParseSaveSendCardsParameters(PackageRequestReadData pack, out int saveSendCardsParameters)
        {
            // A failed integrity check reports the state as 0 with `false`.
            if (!IsPackageIntegrated(pack, AddressMapping.SaveSendCardsParametersOccupancy))
            {
                saveSendCardsParameters = 0;
                return false;
            }

            ParseData(pack, out saveSendCardsParameters);
            return true;
        }

        /// <summary>
        /// 设置 保存 发送卡的参数状态
        /// </summary>
        public static PackageRequestWriteData SetSaveSendCardsParameters(string portName, byte addr, int timeout, string tag, bool bBroadcast, int saveSendCardsParameters, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The occupancy is kept in a local so that the payload size and the declared write
            // length come from one value.
            int occupancy = AddressMapping.SaveSendCardsParametersOccupancy;
            byte[] data;
            // The int is encoded by the same helper as the other integer writes, so reads and
            // writes of this register share the occupancy width.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SaveSendCardsParametersOccupancy, saveSendCardsParameters);

            UInt16 fromReg = (UInt16)(AddressMapping.SaveSendCardsParametersAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SaveSendCardsParametersAddr & 0xffff);

            // The package carries `bBroadcast`, the encoded payload and its occupancy. Unlike
            // `SetSortOrder`, the broadcast flag comes before the value in this method's parameter
            // list.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, data, occupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取恢复出厂
        /// </summary>
        public static PackageRequestReadData ReadReturnFactoryValues(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The factory-restore register pair is taken from `ReturnFactoryValuesAddr`.
            UInt16 fromReg = (UInt16)(AddressMapping.ReturnFactoryValuesAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.ReturnFactoryValuesAddr & 0xffff);

            // The length slot `ReturnFactoryValuesOccupancy` matches `ParseReturnFactoryValues`.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.ReturnFactoryValuesOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析恢复出厂
        /// </summary>
        public static bool ParseReturnFactoryValues(PackageRequestReadData pack, out int returnFactoryValues)
        {
            // A package that fails the check yields 0 and `false`, exactly like the other integer
            // parsers.
            if (!IsPackageIntegrated(pack, AddressMapping.ReturnFactoryValuesOccupancy))
            {
                returnFactoryValues = 0;
                return false;
            }

            ParseData(pack, out returnFactoryValues);
            return true;
        }

        /// <summary>
        /// 设置恢复出厂
        /// </summary>
        public static PackageRequestWriteData SetReturnFactoryValues(string portName, byte addr, int timeout, string tag, bool bBroadcast, int returnFactoryValues, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The occupancy local feeds the declared length of the write package below.
            int occupancy = AddressMapping.ReturnFactoryValuesOccupancy;
            byte[] data;
            // The data buffer is sized from AddressMapping.ReturnFactoryValuesOccupancy.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ReturnFactoryValuesOccupancy, returnFactoryValues);

            UInt16 fromReg = (UInt16)(AddressMapping.ReturnFactoryValuesAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.ReturnFactoryValuesAddr & 0xffff);

            // The factory-restore write follows the same layout as the other integer setters: the
            // register pair from one address constant, plus the broadcast flag, payload and
            // occupancy.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, data, occupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取电源测试点
        /// </summary>
        public static PackageRequestReadData ReadTestPoint(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The power test point register pair comes from `TestPointAddr`, which `SetTestPoint`
            // also writes.
            UInt16 fromReg = (UInt16)(AddressMapping.TestPointAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.TestPointAddr & 0xffff);

            // The request asks for `TestPointOccupancy` bytes, the count `ParseTestPoint` checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.TestPointOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析电源测试点
        /// </summary>
        public static bool ParseTestPoint(PackageRequestReadData pack, out int testPoint)
        {
            // A size mismatch yields `testPoint` 0 and `false`.
            if (!IsPackageIntegrated(pack, AddressMapping.TestPointOccupancy))
            {
                testPoint = 0;
                return false;
            }

            ParseData(pack, out testPoint);
            return true;
        }

        /// <summary>
        /// 设置电源测试点
        /// </summary>
        public static PackageRequestWriteData SetTestPoint(string portName, byte addr, int timeout, string tag, bool bBroadcast, int testPoint, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int occupancy = AddressMapping.TestPointOccupancy;
            byte[] data;
            // `testPoint` is encoded to the `TestPointOccupancy` width before the package is
            // built.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TestPointOccupancy, testPoint);

            UInt16 fromReg = (UInt16)(AddressMapping.TestPointAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.TestPointAddr & 0xffff);

            // The same occupancy is declared as the write length, matching the encoded payload.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, data, occupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取发送端功能信息
        /// </summary>
        public static PackageRequestReadData ReadSenderFunctionInfo(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The sender function info is read from `SenderFunctionAddr`; decoding the reply is
            // left to the caller.
            UInt16 fromReg = (UInt16)(AddressMapping.SenderFunctionAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SenderFunctionAddr & 0xffff);

            // The request length is `SenderFunctionOccupancy`.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.SenderFunctionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取发送端自动亮度矫正亮度
        /// </summary>
        public static PackageRequestReadData ReadSenderABLInfo(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The auto-brightness info is read from `SenderABLtionAddr`, the register
            // `SetSenderABLParmsState` writes.
            UInt16 fromReg = (UInt16)(AddressMapping.SenderABLtionAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SenderABLtionAddr & 0xffff);

            // The read length is the fixed `SenderABLOccupancy`, whereas the matching write takes
            // its length from the caller's array.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.SenderABLOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 设置发送端自动亮度矫正亮度
        /// </summary>
        public static PackageRequestWriteData SetSenderABLParmsState(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] info, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes to the same register pair that `ReadSenderABLInfo` reads.
            UInt16 fromReg = (UInt16)(AddressMapping.SenderABLtionAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SenderABLtionAddr & 0xffff);

            // The declared length is `info.Length`, so the caller's array sets the write size; a
            // null `info` throws `NullReferenceException` here before any package exists.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, info, info.Length, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 设置屏幕峰值亮度
        /// </summary>
        public static PackageRequestWriteData SetSenderScrenPeakLum(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] info, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The peak brightness value goes to the register pair from `ScrenPeakLumAddr`.
            UInt16 fromReg = (UInt16)(AddressMapping.ScrenPeakLumAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.ScrenPeakLumAddr & 0xffff);

            // As in `SetSenderABLParmsState`, the payload and its length come entirely from the
            // caller's array, with no occupancy constant applied.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, info, info.Length, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 打开或关闭图像处理功能
        /// </summary>
        public static PackageRequestWriteData SetSender_ImageEnState(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte info, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The image-processing switch is written to the register pair from
            // `SenderABLOpreationAddr`.
            UInt16 fromReg = (UInt16)(AddressMapping.SenderABLOpreationAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SenderABLOpreationAddr & 0xffff);
            // A new byte array is zero-filled, so every byte but the first is 0. For example, with
            // an occupancy of 4 and `info` 1 the payload is {1,0,0,0}. An occupancy of 0 would
            // make the next line throw `IndexOutOfRangeException`.
            byte[] data = new byte[AddressMapping.SenderABLOpreationOccupancy];
            // Only the first byte carries the caller's on/off value.
            data[0] = info;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, data, AddressMapping.SenderABLOpreationOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 打开屏幕环境探测
        /// </summary>
        public static PackageRequestWriteData SetSender_EDEState(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte info, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The environment-detection switch uses the register pair from
            // `SenderEDEOpreationAddr`.
            UInt16 fromReg = (UInt16)(AddressMapping.SenderEDEOpreationAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SenderEDEOpreationAddr & 0xffff);
            // The same single-byte pattern applies: a zero-filled buffer of
            // `SenderEDEOpreationOccupancy` bytes whose first byte is `info`.
            byte[] data = new byte[AddressMapping.SenderEDEOpreationOccupancy];
            data[0] = info;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, data, AddressMapping.SenderEDEOpreationOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取HUB75E接口的第1~4个接口物理连接状态
        /// </summary>
        public static PackageRequestReadData ReadControllerPhysical(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The physical connection state of the output interfaces is read from
            // `ControllerPhysicalAddr`.
            UInt16 fromReg = (UInt16)(AddressMapping.ControllerPhysicalAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.ControllerPhysicalAddr & 0xffff);

            // The request length `ControllerPhysicalOccupancy` matches `ParseControllerPhysical`.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.ControllerPhysicalOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析HUB75E接口的第1~4个接口物理连接状态
        /// </summary>
        public static bool ParseControllerPhysical(PackageRequestReadData pack, out int controllerPhysical)
        {
            // A mismatched package yields 0 and `false`; otherwise the state comes back as one raw
            // integer for the caller to interpret.
            if (!IsPackageIntegrated(pack, AddressMapping.ControllerPhysicalOccupancy))
            {
                controllerPhysical = 0;
                return false;
            }

            ParseData(pack, out controllerPhysical);
            return true;
        }



        /// <summary>
        /// 读取控制器温度
        /// </summary>
        public static PackageRequestReadData ReadTemperature(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The temperature register pair comes from `TemperatureAddr`.
            UInt16 fromReg = (UInt16)(AddressMapping.TemperatureAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.TemperatureAddr & 0xffff);

            // The requested length `TemperatureOccupancy` pairs with the check in
            // `ParseTemperature`.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.TemperatureOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析控制器温度
        /// </summary>
        public static bool ParseTemperature(PackageRequestReadData pack, out int temperature)
        {
            // On a failed check the temperature is 0 with `false`. On success the raw integer from
            // `ParseData` is returned with no scaling applied here.
            if (!IsPackageIntegrated(pack, AddressMapping.TemperatureOccupancy))
            {
                temperature = 0;
                return false;
            }

            ParseData(pack, out temperature);
            return true;
        }
        /// <summary>
        /// 读取控制器湿度
        /// </summary>
        public static PackageRequestReadData ReadHumidity(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The humidity register pair comes from `HumidityAddr`.
            UInt16 fromReg = (UInt16)(AddressMapping.HumidityAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.HumidityAddr & 0xffff);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.HumidityOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析控制器湿度
        /// </summary>
        public static bool ParseHumidity(PackageRequestReadData pack, out int humidity)
        {
            // Same pattern as temperature: 0 and `false` on a size mismatch, otherwise the raw
            // decoded integer.
            if (!IsPackageIntegrated(pack, AddressMapping.HumidityOccupancy))
            {
                humidity = 0;
                return false;
            }

            ParseData(pack, out humidity);
            return true;
        }

        /// <summary>
        /// 读取风扇转速
        /// </summary>
        public static PackageRequestReadData ReadFan(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Fan speed is read from `FanAddr` with the `FanOccupancy` length.
            UInt16 fromReg = (UInt16)(AddressMapping.FanAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.FanAddr & 0xffff);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.FanOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析风扇转速
        /// </summary>
        public static bool ParseFan(PackageRequestReadData pack, out int fan)
        {
            // A failed check reports the fan value as 0 with `false`, so a stopped fan and a bad
            // reply differ only in the return value.
            if (!IsPackageIntegrated(pack, AddressMapping.FanOccupancy))
            {
                fan = 0;
                return false;
            }

            ParseData(pack, out fan);
            return true;
        }

        /// <summary>
        /// 设置场频切换模式
        /// </summary>
        public static PackageRequestWriteData SetFieldRateMode(string portName, byte addr, int timeout, string tag, bool bBroadcast, int fieldRateMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This setter has no occupancy local; `FieldRateModeOccupancy` is used directly both
            // for encoding and as the declared length.
            byte[] data;
            // `fieldRateMode` is encoded to the occupancy width by the shared helper.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FieldRateModeOccupancy, fieldRateMode);

            UInt16 fromReg = (UInt16)(AddressMapping.FieldRateModeAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.FieldRateModeAddr & 0xffff);

            // The write targets the same register pair that `ReadFieldRateMode` reads.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, data, AddressMapping.FieldRateModeOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取场频切换模式
        /// </summary>
        public static PackageRequestReadData ReadFieldRateMode(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The field rate mode is read back from `FieldRateModeAddr`, the register
            // `SetFieldRateMode` writes.
            UInt16 fromReg = (UInt16)(AddressMapping.FieldRateModeAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.FieldRateModeAddr & 0xffff);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.FieldRateModeOccupancy, beginRequestEvent, recvReplyEvent);
            
            return pack;
        }

        /// <summary>
        /// 解析场频切换模式
        /// </summary>
        public static bool ParseFieldRateMode(PackageRequestReadData pack, out int fieldRateMode)
        {
            // Checks the reply against `FieldRateModeOccupancy`; failure yields 0 and `false`.
            if (!IsPackageIntegrated(pack, AddressMapping.FieldRateModeOccupancy))
            {
                fieldRateMode = 0;
                return false;
            }
                
            ParseData(pack, out fieldRateMode);
            return true;
        }

        /// <summary>
        /// 读取设置的场频
        /// </summary>
        public static PackageRequestReadData ReadFieldRate(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // `ReadFieldRate` uses `SetFieldRateAddr`, the same register pair that `SetFieldRate`
            // writes.
            UInt16 fromReg = (UInt16)(AddressMapping.SetFieldRateAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SetFieldRateAddr & 0xffff);

            // The request length `SetFieldRateOccupancy` is the same count `ParseFieldRate` checks
            // and `SetFieldRate` encodes to.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout, tag, AddressMapping.SetFieldRateOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析设置的场频
        /// </summary>
        public static bool ParseFieldRate(PackageRequestReadData pack, out int setFieldRate)
        {
            // A package of the wrong size yields `setFieldRate` 0 and `false`.
            if (!IsPackageIntegrated(pack, AddressMapping.SetFieldRateOccupancy))
            {
                setFieldRate = 0;
                return false;
            }

            ParseData(pack, out setFieldRate);
            return true;
        }

        /// <summary>
        /// 设置设置的场频
        /// </summary>
        public static PackageRequestWriteData SetFieldRate(string portName, byte addr, int timeout, string tag, bool bBroadcast, int setFieldRate, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // `setFieldRate` is encoded to `SetFieldRateOccupancy` bytes, the width the read path
            // expects back from this register.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SetFieldRateOccupancy, setFieldRate);

            UInt16 fromReg = (UInt16)(AddressMapping.SetFieldRateAddr >> 16);
            UInt16 toReg = (UInt16)(AddressMapping.SetFieldRateAddr & 0xffff);

            // The declared length reuses `SetFieldRateOccupancy`, so the payload size and the
            // package length match.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, fromReg, toReg, 0, timeout,
                tag, bBroadcast, data, AddressMapping.SetFieldRateOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }
    }
}
