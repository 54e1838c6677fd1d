/*
 * Builds request packages that read or write module and driver configuration values on a device,
 * and decodes the values from completed read packages. The device is reached through a port name,
 * device address, port address and scan-board address. Almost every setting has three static
 * methods: a Read builder, a Parse method and a Set builder; the gray depth setting has only the
 * first two. All of them take a register address and an occupancy from AddressMapping and the
 * sender address ComputerAddr, and keep no other state between calls. A Parse call only makes
 * sense on the package its matching Read builder produced, after that package has been sent and
 * has received its reply.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 读模组行数包生成
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadModuelRows(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The 32-bit register address is split into two 16-bit halves for the package. The
            // right shift by 16 leaves the upper half. For a hypothetical address 0x00120034,
            // addrH becomes 0x0012.
            ushort addrH = (ushort)(AddressMapping.ModuleRowsAddr >> 16);
            // Casting to ushort keeps only the low 16 bits, so with the hypothetical 0x00120034
            // addrL becomes 0x0034. Together with addrH this gives back the full address.
            ushort addrL = (ushort)(AddressMapping.ModuleRowsAddr);
            // Every read builder in this file passes the same fixed 1 and 0 arguments in the same
            // positions. The occupancy passed near the end is the same constant its matching Parse
            // method later checks against, so the two must change together.
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.ModuleRowsOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析模组行数包
        /// </summary>
        /// <param name="pack">数据包</param>
        public static bool ParseModuelRows(PackageRequestReadData pack, out int moduelRows)
        {
            // The reply is judged against ModuleRowsOccupancy, the same size ReadModuelRows asked
            // for. A package built for a different register should not be passed here, because it
            // would be checked against the wrong size.
            if (!IsPackageIntegrated(pack, AddressMapping.ModuleRowsOccupancy))
            {
                // On failure the out value is 0. The bool return, not this value, tells a real
                // zero apart from a rejected package.
                moduelRows = 0;
                return false;
            }
            else
            {
                // The int is filled by ParseData from the package only after the integrity check
                // has passed, so it is never asked to read an incomplete reply.
                ParseData(pack, out moduelRows);
                return true;
            }
        }

        /// <summary>
        /// 写模组行数包生成
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="moduleRows">需要写入的数量</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetModuelRows(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int moduleRows, 
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // PatchDataWithoutUnLockCodes allocates and fills the payload from moduleRows, sized
            // by ModuleRowsOccupancy. The payload and the occupancy passed to the package below
            // come from the same constant.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ModuleRowsOccupancy, moduleRows);
            // The address is split the same way as in ReadModuelRows, so the write lands on the
            // register the read fetches from.
            ushort addrH = (ushort)(AddressMapping.ModuleRowsAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ModuleRowsAddr);
            // Unlike the read package, the write package also carries bBroadcast and the encoded
            // data. The positional argument order must match the PackageRequestWriteData
            // constructor exactly, because several neighbouring parameters share the same types
            // and would silently swap.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.ModuleRowsOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 读port0的控制宽度
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadControlWidth(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The control width uses its own AddressMapping entry, split into halves exactly as
            // for the module rows register.
            ushort addrH = (ushort)(AddressMapping.ControlWidthAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ControlWidthAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.ControlWidthOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析control的控制宽度包
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="controlWidth">控制宽度</param>
        public static bool ParseControlWidth(PackageRequestReadData pack, out int controlWidth)
        {
            // The check uses ControlWidthOccupancy, pairing this parser with ReadControlWidth
            // only.
            if (!IsPackageIntegrated(pack, AddressMapping.ControlWidthOccupancy))
            {
                // A rejected package yields width 0 and false; callers should test the return
                // value before using the width.
                controlWidth = 0;
                return false;
            }
            else
            {
                // Reaching this branch means the reply passed the integrity check for the control
                // width size.
                ParseData(pack, out controlWidth);
                return true;
            }
        }

        /// <summary>
        /// 写控制宽度包生成
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="controlWidth">需要写入的控制宽度</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetControlWidth(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int controlWidth, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The width is encoded into a byte array whose size comes from ControlWidthOccupancy,
            // and that array becomes the write payload.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ControlWidthOccupancy, controlWidth);
            // The same address halves as ReadControlWidth are used, so a value written here can be
            // read back with that builder and ParseControlWidth.
            ushort addrH = (ushort)(AddressMapping.ControlWidthAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ControlWidthAddr);
            // bBroadcast is passed through unchanged; this builder does not alter addr or
            // scanBoardAddr when it is true.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.ControlWidthOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 生成读port0的控制高度包
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadControlHeight(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The control height register address is split into high and low 16-bit halves for the
            // read package.
            ushort addrH = (ushort)(AddressMapping.ControlHeightAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ControlHeightAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.ControlHeightOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析control的控制高度包
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="controlHeight">控制高度</param>
        public static bool ParseControlHeight(PackageRequestReadData pack, out int controlHeight)
        {
            // Only a package built by ReadControlHeight matches ControlHeightOccupancy here.
            if (!IsPackageIntegrated(pack, AddressMapping.ControlHeightOccupancy))
            {
                // The fallback height is 0 together with a false return.
                controlHeight = 0;
                return false;
            }
            else
            {
                // The height is taken from the package by ParseData once the integrity check has
                // succeeded.
                ParseData(pack, out controlHeight);
                return true;
            }
        }
        /// <summary>
        /// 生成写控制高度包
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="controlHeight">控制高度</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetControlHeight(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int controlHeight, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The height value is encoded to a ControlHeightOccupancy-sized payload before the
            // package is built.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ControlHeightOccupancy, controlHeight);
            ushort addrH = (ushort)(AddressMapping.ControlHeightAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ControlHeightAddr);
            // The data array and the occupancy passed here come from the same constant, so they
            // stay consistent in size.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.ControlHeightOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }


        /// <summary>
        /// Builds the read request for the physical total data group number. It follows the same
        /// pattern as the other read builders: split address halves, fixed arguments, and the
        /// occupancy that ParsePhysicalTotalDataGroupNum later checks.
        /// </summary>
        public static PackageRequestReadData ReadPhysicalTotalDataGroupNum(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The high half of PhysicalTotalDataGroupNumAddr is obtained by shifting right 16
            // bits.
            ushort addrH = (ushort)(AddressMapping.PhysicalTotalDataGroupNumAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.PhysicalTotalDataGroupNumAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.PhysicalTotalDataGroupNumOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析物理分组数包
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="totalDataGroupNum">物理分组数</param>
        public static bool ParsePhysicalTotalDataGroupNum(PackageRequestReadData pack, out int totalDataGroupNum)
        {
            // The reply must pass the integrity check for PhysicalTotalDataGroupNumOccupancy
            // before any value is read.
            if (!IsPackageIntegrated(pack, AddressMapping.PhysicalTotalDataGroupNumOccupancy))
            {
                // On a rejected package the group number is reported as 0.
                totalDataGroupNum = 0;
                return false;
            }
            else
            {
                // The group number is filled by ParseData only on the accepted path.
                ParseData(pack, out totalDataGroupNum);
                return true;
            }
        }
        /// <summary>
        /// 生成写物理分组数包
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="totalDataGroupNum">物理分组数</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPhysicalTotalDataGroupNum(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int totalDataGroupNum, 
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The group number is encoded with PatchDataWithoutUnLockCodes at the size
            // PhysicalTotalDataGroupNumOccupancy gives.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.PhysicalTotalDataGroupNumOccupancy, totalDataGroupNum);
            ushort addrH = (ushort)(AddressMapping.PhysicalTotalDataGroupNumAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.PhysicalTotalDataGroupNumAddr);
            // This write package targets the same register halves and occupancy as
            // ReadPhysicalTotalDataGroupNum.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.PhysicalTotalDataGroupNumOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读IC数量
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadICNumber(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, 
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The IC number register address is split into 16-bit halves. This read builder lays
            // out its arguments across more lines but passes the same sequence as the others.
            ushort addrH = (ushort)(AddressMapping.ICNumberAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ICNumberAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.ICNumberOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析模组IC数量包
        /// </summary>
        /// <param name="pack">数据包</param>
        public static bool ParseICNumber(PackageRequestReadData pack, out int iCNumber)
        {
            // The reply is checked against ICNumberOccupancy, matching ReadICNumber.
            if (!IsPackageIntegrated(pack, AddressMapping.ICNumberOccupancy))
            {
                // Unlike the other parsers in this file, a rejected package yields 1 here rather
                // than 0. A caller that ignores the return value therefore sees one IC instead of
                // zero.
                iCNumber = 1;
                return false;
            }
            else
            {
                // An accepted reply's value comes straight from ParseData, with no range check on
                // the IC count.
                ParseData(pack, out iCNumber);
                return true;
            }
        }

        /// <summary>
        /// 写IC数量
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="iCNumber">IC数量</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetICNumber(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int iCNumber,
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The IC count is encoded at ICNumberOccupancy size; no range check is applied to
            // iCNumber before encoding.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ICNumberOccupancy, iCNumber);
            ushort addrH = (ushort)(AddressMapping.ICNumberAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ICNumberAddr);
            // The write package reuses the ICNumberAddr halves and ICNumberOccupancy, mirroring
            // ReadICNumber.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.ICNumberOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读半频输出模式
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadHalfFreqSetMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The half-frequency mode register address is split into upper and lower 16 bits.
            ushort addrH = (ushort)(AddressMapping.HalfFreqSetModeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.HalfFreqSetModeAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.HalfFreqSetModeOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析半频输出模式
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="totalDataGroupNum">半频输出模式</param>
        public static bool ParseHalfFreqSetMode(PackageRequestReadData pack, out int totalDataGroupNum)
        {
            // The reply must pass the integrity check for HalfFreqSetModeOccupancy; packages from
            // other read builders do not match this size.
            if (!IsPackageIntegrated(pack, AddressMapping.HalfFreqSetModeOccupancy))
            {
                // The out parameter named totalDataGroupNum carries the half-frequency mode here;
                // on failure it is 0.
                totalDataGroupNum = 0;
                return false;
            }
            else
            {
                // The mode is returned as a raw int, with no mapping to named values, so any
                // number the device reports is passed through.
                ParseData(pack, out totalDataGroupNum);
                return true;
            }
        }
        /// <summary>
        /// 写半频输出模式
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="totalDataGroupNum">半频输出模式</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetHalfFreqSetMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int totalDataGroupNum,
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The mode, named totalDataGroupNum in this method, is encoded at
            // HalfFreqSetModeOccupancy size.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.HalfFreqSetModeOccupancy, totalDataGroupNum);
            ushort addrH = (ushort)(AddressMapping.HalfFreqSetModeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.HalfFreqSetModeAddr);
            // The write package targets the HalfFreqSetModeAddr halves, so ReadHalfFreqSetMode
            // reads back what this writes.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.HalfFreqSetModeOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读级联方向
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadCascadeDiretion(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The cascade direction register address is split into halves exactly like the
            // integer-valued registers; only the parsing differs.
            ushort addrH = (ushort)(AddressMapping.CascadeDiretionAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.CascadeDiretionAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.CascadeDiretionOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析级联方向
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="cascadeDiretion">cascade方向</param>
        public static bool ParseCascadeDiretion(PackageRequestReadData pack, out ModuleCascadeDiretion cascadeDiretion)
        {
            // The integrity check uses CascadeDiretionOccupancy before any enum conversion is
            // tried.
            if (!IsPackageIntegrated(pack, AddressMapping.CascadeDiretionOccupancy))
            {
                // On failure the out value is DeviceAddress.UnknownAddr cast to
                // ModuleCascadeDiretion, reinterpreting that numeric value as the enum. The false
                // return is the reliable failure signal.
                cascadeDiretion = (ModuleCascadeDiretion)DeviceAddress.UnknownAddr;
                return false;
            }
            else
            {
                // The raw number is read into an int first because ParseData fills an int, not the
                // enum type.
                int cascadeDiretionInt;
                ParseData(pack, out cascadeDiretionInt);
                // Enum.Parse accepts the number's decimal string and returns an enum value even
                // when no member has that number. For example, a raw 7 with no member equal to 7
                // still gives (ModuleCascadeDiretion)7. It throws OverflowException if the number
                // does not fit the enum's underlying type.
                Object cascadeDiretionTmp = Enum.Parse(typeof(ModuleCascadeDiretion), cascadeDiretionInt.ToString());
                // Because Enum.Parse does not reject undefined numbers, Enum.IsDefined is what
                // filters them. Only values equal to a declared member pass.
                if (Enum.IsDefined(typeof(ModuleCascadeDiretion), cascadeDiretionTmp))
                {
                    // A defined member is unboxed from the object that Enum.Parse returned and
                    // reported with true.
                    cascadeDiretion = (ModuleCascadeDiretion)cascadeDiretionTmp;
                    return true;
                }
                else
                {
                    // An undefined number takes the same fallback as a rejected package: the
                    // UnknownAddr value reinterpreted as the enum, with false.
                    cascadeDiretion = (ModuleCascadeDiretion)DeviceAddress.UnknownAddr;
                    return false;
                }
            }
        }

        /// <summary>
        /// 写级联方向
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="cascadeDiretion">级联方向</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetCascadeDiretion(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, ModuleCascadeDiretion cascadeDiretion,
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The enum is cast to its int value before encoding, so the payload holds the member's
            // number. ParseCascadeDiretion turns that number back into the enum.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.CascadeDiretionOccupancy, (int)cascadeDiretion);
            ushort addrH = (ushort)(AddressMapping.CascadeDiretionAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.CascadeDiretionAddr);
            // The write package uses the same CascadeDiretionAddr halves and occupancy as the read
            // builder, keeping a write/read/parse round trip consistent.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.CascadeDiretionOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读1级驱动总点数
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadTotalPointInTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The total point count register address is split into two 16-bit halves.
            ushort addrH = (ushort)(AddressMapping.TotalPointInTableAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.TotalPointInTableAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.TotalPointInTableOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析1级驱动总点数
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="totalPointInTable">1级驱动总点数</param>
        public static bool ParseTotalPointInTable(PackageRequestReadData pack, out int totalPointInTable)
        {
            // Only replies to ReadTotalPointInTable match TotalPointInTableOccupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.TotalPointInTableOccupancy))
            {
                // A rejected package gives a point count of 0.
                totalPointInTable = 0;
                return false;
            }
            else
            {
                // The count is read with ParseData after the integrity check has passed.
                ParseData(pack, out totalPointInTable);
                return true;
            }
        }
        /// <summary>
        /// 写1级驱动总点数
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="totalPointInTable">1级驱动总点数</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetTotalPointInTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int totalPointInTable, 
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The point count is encoded at TotalPointInTableOccupancy size. How values wider than
            // that size are handled is up to PatchDataWithoutUnLockCodes.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TotalPointInTableOccupancy, totalPointInTable);
            ushort addrH = (ushort)(AddressMapping.TotalPointInTableAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.TotalPointInTableAddr);
            // The write package mirrors the read builder's address halves and occupancy.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.TotalPointInTableOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读驱动点数
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadPointNumPerDrive(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The per-drive point count register address is split into upper and lower halves.
            ushort addrH = (ushort)(AddressMapping.PointNumPerDriveAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.PointNumPerDriveAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.PointNumPerDriveOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析驱动点数
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="pointNumPerDrive">驱动点数</param>
        public static bool ParsePointNumPerDrive(PackageRequestReadData pack, out int pointNumPerDrive)
        {
            // The reply is checked against PointNumPerDriveOccupancy, pairing this parser with
            // ReadPointNumPerDrive.
            if (!IsPackageIntegrated(pack, AddressMapping.PointNumPerDriveOccupancy))
            {
                // A rejected package yields 0 and false.
                pointNumPerDrive = 0;
                return false;
            }
            else
            {
                // Accepted replies are decoded directly into the out int by ParseData.
                ParseData(pack, out pointNumPerDrive);
                return true;
            }
        }
        /// <summary>
        /// 写驱动点数
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="pointNumPerDrive">驱动点数</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPointNumPerDrive(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int pointNumPerDrive, 
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The per-drive point count is encoded at PointNumPerDriveOccupancy size.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.PointNumPerDriveOccupancy, pointNumPerDrive);
            ushort addrH = (ushort)(AddressMapping.PointNumPerDriveAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.PointNumPerDriveAddr);
            // The write uses the same register halves as the read builder, so written values can
            // be verified by reading back.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.PointNumPerDriveOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读异型屏驱动
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadIrregularScreenDrive(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The irregular screen drive flag register address is split into high and low halves.
            ushort addrH = (ushort)(AddressMapping.IrregularScreenDriveAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.IrregularScreenDriveAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.IrregularScreenDriveOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析异型屏驱动
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="isIrregularScreenDrive">异型屏驱动</param>
        public static bool ParseIrregularScreenDrive(PackageRequestReadData pack, out bool isIrregularScreenDrive)
        {
            // The integrity check uses IrregularScreenDriveOccupancy, the same size
            // SetIrregularScreenDrive uses for its payload array.
            if (!IsPackageIntegrated(pack, AddressMapping.IrregularScreenDriveOccupancy))
            {
                // On failure the flag is false, which a caller cannot tell apart from a real false
                // without checking the return value.
                isIrregularScreenDrive = false;
                return false;
            }
            else
            {
                // The flag is stored on the device as a number, so it is read into an int first.
                int tempIrregularScreenDrive;
                ParseData(pack, out tempIrregularScreenDrive);
                // Only exactly 1 maps to true; 0, 2 or any other number maps to false.
                isIrregularScreenDrive = tempIrregularScreenDrive == 1 ? true : false;

                // The method returns true for any accepted reply, including values other than 0
                // and 1 that were mapped to false.
                return true;
            }
        }
        /// <summary>
        /// 写异型屏驱动
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="isIrregularScreenDrive">异型屏驱动</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetIrregularScreenDrive(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isIrregularScreenDrive, 
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // This builder encodes the flag itself instead of calling PatchDataWithoutUnLockCodes.
            // The array is sized by the occupancy and starts all zero.
            byte[] data = new byte[AddressMapping.IrregularScreenDriveOccupancy];
            // Only the first byte carries the flag, and the remaining bytes stay zero. For
            // example, an occupancy of 2 with true gives {1, 0}. An occupancy of 0 would make
            // data[0] throw IndexOutOfRangeException.
            if (isIrregularScreenDrive)
                data[0] = 1;
            else
                data[0] = 0;

            // The address halves match ReadIrregularScreenDrive, so the flag written here is what
            // that reader fetches.
            ushort addrH = (ushort)(AddressMapping.IrregularScreenDriveAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.IrregularScreenDriveAddr);
            // The hand-built data array is passed with the same occupancy it was sized from.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.IrregularScreenDriveOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读2级驱动芯片个数
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadLogicalTotalDataGroupNum(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The logical total data group number register address is split into 16-bit halves.
            ushort addrH = (ushort)(AddressMapping.LogicalTotalDataGroupNumAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.LogicalTotalDataGroupNumAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.LogicalTotalDataGroupNumOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析2级驱动芯片个数
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="logicalDataGroupNum">2级驱动芯片个数</param>
        public static bool ParseLogicalTotalDataGroupNum(PackageRequestReadData pack, out int logicalDataGroupNum)
        {
            // The reply is checked against LogicalTotalDataGroupNumOccupancy, separate from the
            // physical group number register.
            if (!IsPackageIntegrated(pack, AddressMapping.LogicalTotalDataGroupNumOccupancy))
            {
                // A rejected package reports a group number of 0.
                logicalDataGroupNum = 0;
                return false;
            }
            else
            {
                // The value is decoded by ParseData only after the check succeeds.
                ParseData(pack, out logicalDataGroupNum);
                return true;
            }
        }
        /// <summary>
        /// 写2级驱动芯片个数
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播地址码</param>
        /// <param name="logicalDataGroupNum">2级驱动芯片个数</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetLogicalTotalDataGroupNum(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int logicalDataGroupNum, 
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The logical group number is encoded at LogicalTotalDataGroupNumOccupancy size.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.LogicalTotalDataGroupNumOccupancy, logicalDataGroupNum);
            ushort addrH = (ushort)(AddressMapping.LogicalTotalDataGroupNumAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.LogicalTotalDataGroupNumAddr);
            // The write targets the LogicalTotalDataGroupNumAddr halves, mirroring
            // ReadLogicalTotalDataGroupNum.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.LogicalTotalDataGroupNumOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读驱动功能
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadDriverFucntion(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The driver function register address is split into upper and lower 16 bits.
            ushort addrH = (ushort)(AddressMapping.DriverFucntionAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.DriverFucntionAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.DriverFucntionOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析驱动功能
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="driverFunc">驱动功能</param>
        public static bool ParseDriverFucntion(PackageRequestReadData pack, out int driverFunc)
        {
            // Only packages from ReadDriverFucntion match DriverFucntionOccupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.DriverFucntionOccupancy))
            {
                // On failure the driver function value is 0.
                driverFunc = 0;
                return false;
            }
            else
            {
                // The driver function is returned as a raw int with no decoding into named
                // functions.
                ParseData(pack, out driverFunc);
                return true;
            }
        }
        /// <summary>
        /// 写驱动功能
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="driverFunc">驱动功能</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetDriverFucntion(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int driverFunc,
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The driver function value is encoded unchanged at DriverFucntionOccupancy size.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.DriverFucntionOccupancy, driverFunc);
            ushort addrH = (ushort)(AddressMapping.DriverFucntionAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.DriverFucntionAddr);
            // The write package reuses the read builder's address halves and occupancy.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.DriverFucntionOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }

        /// <summary>
        /// 读D扩展模式
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadDExtendMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The D extend mode register address is split into high and low 16-bit halves.
            ushort addrH = (ushort)(AddressMapping.DExtendModeAddr >> 16); 
            ushort addrL = (ushort)(AddressMapping.DExtendModeAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.DExtendModeOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析D扩展模式
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="extendMode">D口扩展模式</param>       
        public static bool ParseDExtendMode(PackageRequestReadData pack, out int extendMode)
        {
            // The integrity check uses DExtendModeOccupancy, matching ReadDExtendMode.
            if (!IsPackageIntegrated(pack, AddressMapping.DExtendModeOccupancy))
            {
                // A rejected package yields extend mode 0 and false.
                extendMode = 0;
                return false;
            }
            else
            {
                // The extend mode is read as a raw int by ParseData, with no enum mapping.
                ParseData(pack, out extendMode);
                return true;
            }
        }
        /// <summary>
        /// 写D扩展模式
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="extendMode">D口扩展模式</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetDExtendMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int extendMode,
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The extend mode is encoded at DExtendModeOccupancy size before building the write
            // package.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.DExtendModeOccupancy, extendMode);
            ushort addrH = (ushort)(AddressMapping.DExtendModeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.DExtendModeAddr);
            // The write targets the same register halves as ReadDExtendMode.
            return new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr, 1, portAddr,
                scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                AddressMapping.DExtendModeOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 读灰度级设定
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">转发请求事件</param>
        /// <param name="recvReplyEvent">接收答复事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadGrayDepth(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The gray depth register address is split into 16-bit halves; unlike the other
            // settings here, this setting has only a read builder and a parser.
            ushort addrH = (ushort)(AddressMapping.GrayDepthAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GrayDepthAddr);
            return new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrH,
                addrL,
                0,
                timeout,
                tag,
                AddressMapping.GrayDepthOccupancy,
                beginRequestEvent,
                recvReplyEvent
                );
        }
        /// <summary>
        /// 解析灰度级
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="grayDepth">灰度级设置</param>       
        public static bool ParseGrayDepth(PackageRequestReadData pack, out int grayDepth)
        {
            // The reply is checked against GrayDepthOccupancy, pairing this parser with
            // ReadGrayDepth.
            if (!IsPackageIntegrated(pack, AddressMapping.GrayDepthOccupancy))
            {
                // A rejected package yields gray depth 0, which callers must tell apart from a
                // real value through the false return.
                grayDepth = 0;
                return false;
            }
            else
            {
                // The gray depth is returned as the raw int that ParseData extracts, with no range
                // or mapping applied.
                ParseData(pack, out grayDepth);
                return true;
            }
        }
    }
}
