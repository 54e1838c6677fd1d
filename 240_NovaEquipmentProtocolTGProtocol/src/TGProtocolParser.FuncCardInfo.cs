/*
 * Builds read and write request packages for scanner-board, sender and function-card registers,
 * and decodes the replies to reads. Every builder splits a register address from AddressMapping
 * into a high and a low 16-bit half. It passes those halves, routing bytes, a byte count and the
 * two callbacks to a PackageRequestReadData or PackageRequestWriteData constructor, then returns
 * the object without doing anything else with it. Most Read methods have a matching Parse method
 * that takes the same kind of read object and checks it with IsPackageIntegrated against the same
 * byte count. It then decodes Data, either by comparing the first byte with a marker value or by
 * converting it to an int through ParseData. Scanner-board calls route with 1, portAddr and
 * scanBoardAddr. Sender calls and plain function-card overloads route with 0 and zero addresses,
 * and the function-card overloads that go through a port use 2, portAddr and funcCardAddr.
 */
using System;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 读取无附加逻辑快速显示模式的使能状态 
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadClearViewEnableInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The shift keeps bits 16 to 31 and the ushort cast keeps the low 16 bits, and any
            // bits above the lowest 32 are dropped. For an address of 0x00120034, AddrH is 0x0012
            // and AddrL is 0x0034.
            ushort AddrH = (ushort)(AddressMapping.ScannerClearViewAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.ScannerClearViewAddr;
            // After the source and target addresses, the routing value is 1, followed by the port
            // and scanner-board addresses. The 0 after AddrL is passed unchanged by every builder
            // here. The byte count to read is ScannerClearViewEnable, which
            // ParseClearViewEnableInfo checks again and SetClearViewEnableInfo uses as its buffer
            // size.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, AddrH, AddrL, 0, timeout, tag, 
                AddressMapping.ScannerClearViewEnable, beginRequestEvent, recvReplyEvent);
            // Only the request object is built and returned, and the caller decides what to do
            // with it and with the two callbacks.
            return packageRequestReadData;
        }
        /// <summary>
        /// 解析读取无附加逻辑快速显示模式的使能状态 
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public static bool ParseClearViewEnableInfo(PackageRequestReadData packageRequestReadData, out Boolean enable)
        {
            // The out value is set before the check, so a caller sees false whenever the method
            // returns early on a bad package.
            enable = false;
            // IsPackageIntegrated is given the same byte count the read asked for, so the read
            // request and this parser must keep using the same constant.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.ScannerClearViewEnable) == false)
            {
                return false;
            }
            // Only the exact byte 0x05 counts as enabled. 0x00, and any other value such as 0x01
            // or 0xFF, leaves enable false while the method still returns true.
            if (packageRequestReadData.Data[0] == 0x05) enable = true;
            // A return of true only says the reply passed the check. Whether the mode is on is
            // carried in enable.
            return true;
        }
        /// <summary>
        /// 设置无附加逻辑快速显示模式的使能状态
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="enable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetClearViewEnableInfo(string portName, byte addr,byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast,  bool enable, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This writes the same register address that ReadClearViewEnableInfo reads, so a write
            // followed by a read returns the value just set.
            ushort AddrH = (ushort)(AddressMapping.ScannerClearViewAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.ScannerClearViewAddr;
            // The buffer length comes from the same constant the read uses as its byte count. A
            // new C# array is zero-filled, so any bytes after the first go out as 0x00.
            Byte[] buffer = new Byte[AddressMapping.ScannerClearViewEnable];
            // 0x05 and 0x00 are the values ParseClearViewEnableInfo recognises, so a value written
            // here parses back to the same boolean.
            if (enable==true) buffer[0] = 0x05;
            else buffer[0] = 0x00;
            // The write length is taken from buffer.Length, which matches ScannerClearViewEnable
            // because the buffer was sized from it.
            var packageRequestWriteData = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr,scanBoardAddr, AddrH,
                AddrL, 0, timeout, tag, bBroadcast, buffer, buffer.Length, beginRequestEvent, recvReplyEvent);
            return packageRequestWriteData;
        }

        /// <summary>
        /// 设置2038S的输出时钟相位差  
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="delayTime"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData Set2038SDelayTime(string portName, byte addr,byte portAddr,ushort scanBoardAddr, int timeout, 
            string tag, bool bBroadcast, int delayTime, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            Byte[] buffer;
            // PatchDataWithoutUnLockCodes fills a new buffer from delayTime using
            // DelayTimeOccupancy as the size, and that size is used again as the write length.
            PatchDataWithoutUnLockCodes(out buffer, AddressMapping.DelayTimeOccupancy, delayTime);
            // The delay register address is split in the same way as the other registers, and
            // Read2038SDelayTime reads from the same address.
            ushort addrH = (ushort)(AddressMapping.DelayTimeAddr >> 16);
            ushort addrL = (ushort)AddressMapping.DelayTimeAddr;
            // The routing value is 1 with port and scanner-board addresses, as for the other
            // scanner-board settings. The length argument is the occupancy constant, not the
            // buffer's length.
            var packageRequestWriteData = new PackageRequestWriteData(portName, ComputerAddr, addr, 1,portAddr,scanBoardAddr,
                addrH, addrL, 0, timeout, tag, bBroadcast, buffer, AddressMapping.DelayTimeOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestWriteData;
        }

        /// <summary>
        /// 读取2038S的输出时钟相位差 
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData Read2038SDelayTime(string portName, byte addr, byte portAddr,ushort scanBoardAddr, int timeout, 
            string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This reads the same address and byte count that Set2038SDelayTime writes, so
            // Parse2038SDelayTime decodes values in the form the setter patched them.
            ushort AddrH = (ushort)(AddressMapping.DelayTimeAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.DelayTimeAddr;
            // DelayTimeOccupancy here must match the count passed to IsPackageIntegrated in
            // Parse2038SDelayTime, or a valid reply would be rejected.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr,scanBoardAddr, AddrH,
                AddrL, 0, timeout, tag, AddressMapping.DelayTimeOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 解析2038S的输出时钟相位差 
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="gclkPhase"></param>
        /// <returns></returns>
        public static bool Parse2038SDelayTime(PackageRequestReadData packageRequestReadData, out int gclkPhase)
        {
            // A reply that fails the length and integrity check is rejected before any data is
            // read.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.DelayTimeOccupancy) == false)
            {
                // A failed parse sets gclkPhase to 0, the same as a real phase of 0, so callers
                // must test the return value and not the out value.
                gclkPhase = 0;
                return false;
            }
            // ParseData turns the reply bytes into the int out value. It is the same routine the
            // other numeric parsers in this class use.
            ParseData(packageRequestReadData, out gclkPhase);
            return true;
        }
     
        /// <summary>
        /// 设置记忆卡的 CustomGamma配置信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="customGammaConfigInfo"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetCustomGammaConfigInfo(string portName, byte addr,byte portAddr,ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int customGammaConfigInfo,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            Byte[] buffer;
            // The gamma value is packed into a GammaConfigInfoOccupancy-sized buffer by the same
            // helper the delay-time setter uses.
            PatchDataWithoutUnLockCodes(out buffer, AddressMapping.GammaConfigInfoOccupancy, customGammaConfigInfo);
            // CustomGammaConfigInfoAddr is split into the two 16-bit halves that the constructor
            // takes.
            ushort AddrH = (ushort)(AddressMapping.CustomGammaConfigInfoAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.CustomGammaConfigInfoAddr;
            // The write goes to a scanner board (routing value 1) and sends
            // GammaConfigInfoOccupancy bytes. It can be broadcast when bBroadcast is set.
            var packageRequestWriteData = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr,scanBoardAddr, AddrH, AddrL, 0, timeout, tag, bBroadcast, buffer, AddressMapping.GammaConfigInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestWriteData;
        }

        /// <summary>
        /// 读取记忆卡的 CustomGamma配置信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadCustomGammaConfigInfo(string portName, byte addr, byte portAddr,ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address split matches SetCustomGammaConfigInfo, so the read and the write target
            // the same register.
            ushort AddrH = (ushort)(AddressMapping.CustomGammaConfigInfoAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.CustomGammaConfigInfoAddr;
            // This reads the same address that SetCustomGammaConfigInfo writes. The requested
            // length is GammaConfigInfoOccupancy.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr,scanBoardAddr, AddrH, AddrL, 0, timeout, tag, AddressMapping.GammaConfigInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }

        /// <summary>
        /// 写双锁点寄存器
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="data"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteScannerDoubleLock(string portName, byte addr,byte portAddr,ushort scanBoardAddr, 
            int timeout, string tag, bool bBroadcast, Byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The double-lock register address is split here. ReadScannerDoubleLock and
            // WriteScannerDoubleLock use the same address.
            ushort AddrH = (ushort)(AddressMapping.ScannerDoubleLockAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.ScannerDoubleLockAddr;
            // The caller's data array is passed as given, without copying or patching, with a
            // length argument of 1 and routing value 1.
            var packageRequestWriteData = new PackageRequestWriteData(portName, ComputerAddr, addr, 1,portAddr,scanBoardAddr, AddrH, AddrL, 0, timeout, tag, bBroadcast, data, 1, beginRequestEvent, recvReplyEvent);
            return packageRequestWriteData;
        }

        /// <summary>
        /// 读取双锁点寄存器
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadScannerDoubleLock(string portName, byte addr,byte portAddr,ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The read targets the same address that WriteScannerDoubleLock writes.
            ushort AddrH = (ushort)(AddressMapping.ScannerDoubleLockAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.ScannerDoubleLockAddr;
            // The byte count here is DoubleLockPointOccupancy, and ParseScannerDoubleLock checks
            // the reply against that same constant.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr,scanBoardAddr, AddrH, AddrL, 0, timeout, tag, AddressMapping.DoubleLockPointOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }

        /// <summary>
        /// 解析双锁点寄存器线
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool ParseScannerDoubleLock(PackageRequestReadData packageRequestReadData, out int data)
        {
            // data starts at 0, so an early return leaves a defined value.
            data = 0;
            // A reply that fails IsPackageIntegrated makes the method return false, and data stays
            // 0.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.DoubleLockPointOccupancy) == false) return false;
            // On success ParseData converts the reply bytes into the int, so the caller gets the
            // register as a number.
            ParseData(packageRequestReadData, out data);
            return true;
        }

        /// <summary>
        /// 读取扫描卡低延时使能  
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadScannerLowDelayEnable(string portName, byte addr, byte portAddr,ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The scanner low-delay address is split here. SetScannerLowDelayEnable writes to the
            // same address.
            ushort AddrH = (ushort)(AddressMapping.ScannerLowDelayEnableAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.ScannerLowDelayEnableAddr;
            // The read length is ScannerLowDelayEnableOccupancy, and ParseScannerLowDelayEnable
            // checks against the same constant.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, AddrH, AddrL,
                0, timeout, tag, AddressMapping.ScannerLowDelayEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }

        /// <summary>
        /// 解析读取扫描卡低延时使能   
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="lowDelayEnable"></param>
        /// <returns></returns>
        public static bool ParseScannerLowDelayEnable(PackageRequestReadData packageRequestReadData, out Boolean lowDelayEnable)
        {
            // lowDelayEnable is cleared first, so it is false on every early return.
            lowDelayEnable = false;
            // The integrity check uses the same occupancy constant as the read request.
            if (IsPackageIntegrated(packageRequestReadData,AddressMapping.ScannerLowDelayEnableOccupancy ) == false) return false;
            // Only 0x55 in the first byte means low delay is on, and any other value is read as
            // off. For example, a reply byte of 0x78, the sender board's marker, reads as off
            // here.
            if (packageRequestReadData.Data[0] == 0x55)
                lowDelayEnable = true;
            else
                lowDelayEnable = false;

            // true means the reply was accepted. The on or off state is in lowDelayEnable.
            return true;
        }

        /// <summary>
        /// 设置扫描卡低延时使能 
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="lowDelayEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetScannerLowDelayEnable(string portName, byte addr,byte portAddr,ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, Boolean lowDelayEnable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer holds a single byte, and the length argument below is
            // ScannerLowDelayEnableOccupancy.
            Byte[] buffer = new Byte[1];
            // 0x55 turns low delay on and 0x00 turns it off, the two values
            // ParseScannerLowDelayEnable distinguishes.
            if (lowDelayEnable == true)
                buffer[0] = 0x55;
            else
                buffer[0] = 0x00;
            // The address is the same register that ReadScannerLowDelayEnable reads.
            ushort AddrH = (ushort)(AddressMapping.ScannerLowDelayEnableAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.ScannerLowDelayEnableAddr;
            // The write goes to scanner boards (routing value 1) and can be broadcast.
            var packageRequestWriteData = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr,scanBoardAddr, AddrH, AddrL, 0, timeout, tag, bBroadcast, buffer, AddressMapping.ScannerLowDelayEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestWriteData;
        }


        /// <summary>
        /// 读取发送板低延时使能    
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSenderLowDelayEnable(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // LowDelayAddr is the sender board's low-delay register, which is a different address
            // from the scanner one used above.
            ushort AddrH = (ushort)(AddressMapping.LowDelayAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.LowDelayAddr;
            // Sender requests pass 0 as the routing value and 0 for both the port and the board
            // address, because this overload takes neither.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,0, AddrH, AddrL,
                0, timeout, tag, AddressMapping.LowDelayOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }

        /// <summary>
        /// 解析读取发送板低延时使能    
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="enableLowDelay"></param>
        /// <returns></returns>
        public static bool ParseSenderLowDelayEnable(PackageRequestReadData packageRequestReadData, out Boolean enableLowDelay)
        {
            // enableLowDelay is set before the check so that it is false when the reply is
            // rejected.
            enableLowDelay = false;
            // The reply is checked against LowDelayOccupancy, the same count the read asked for.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.LowDelayOccupancy) == false) return false;
            // The sender board uses 0x78 as its on marker. For example, 0x55 (the scanner marker)
            // or 0x00 both read as off.
            if (packageRequestReadData.Data[0] == 0x78)
                enableLowDelay = true;
            else
                enableLowDelay = false;

            // Returns true for any accepted reply, whatever value the flag byte holds.
            return true;
        }
        /// <summary>
        /// 设置发送板低延时使能       
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="enableLowDelay"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSenderLowDelayEnable(string portName, byte addr, int timeout, string tag, bool bBroadcast, Boolean enableLowDelay,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A single-byte buffer, starting at zero, carries the flag.
            Byte[] buffer = new Byte[1];
            // 0x78 is on and 0x00 is off, matching what ParseSenderLowDelayEnable reads back.
            if (enableLowDelay == true)
                buffer[0] = 0x78;
            else
                buffer[0] = 0x00;
            // The write goes to the same sender register that ReadSenderLowDelayEnable reads.
            ushort AddrH = (ushort)(AddressMapping.LowDelayAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.LowDelayAddr;
            // Uses the sender routing (0, 0, 0) and LowDelayOccupancy as the length. bBroadcast is
            // passed through to the write request.
            var packageRequestWriteData = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                AddrH, AddrL, 0, timeout, tag, bBroadcast, buffer, AddressMapping.LowDelayOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestWriteData;
        }

        #region 加密卡包

        /// <summary>
        /// 读取加密卡的公司编号    
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadCompanyID(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The company-ID register address is split here. Both FuncCard_ReadCompanyID overloads
            // use the same address.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_CompanyIDAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_CompanyIDAddr;
            // This overload uses routing value 0 with zero port and card addresses, and it has no
            // port or funcCardAddr parameters.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,0, AddrH, AddrL, 
                0, timeout, tag, AddressMapping.FuncCard_CompanyIDOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
       /// <summary>
        /// 读取加密卡的公司编号    
       /// </summary>
       /// <param name="portName"></param>
       /// <param name="addr"></param>
       /// <param name="portAddr"></param>
       /// <param name="funcCardAddr"></param>
       /// <param name="timeout"></param>
       /// <param name="tag"></param>
       /// <param name="beginRequestEvent"></param>
       /// <param name="recvReplyEvent"></param>
       /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadCompanyID(string portName, byte addr, byte portAddr,ushort funcCardAddr,int timeout, string tag, 
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same register as the overload above. Only the routing differs.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_CompanyIDAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_CompanyIDAddr;
            // Routing value 2 with portAddr and funcCardAddr addresses a function card through a
            // port. The byte count is unchanged, so FuncCard_ParseCompanyId works for replies to
            // either overload.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 2,portAddr,funcCardAddr, AddrH, AddrL, 
                0, timeout, tag, AddressMapping.FuncCard_CompanyIDOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 解析加密卡的公司标识
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public static bool FuncCard_ParseCompanyId(PackageRequestReadData packageRequestReadData, out int companyId)
        {
            // The reply must pass IsPackageIntegrated with FuncCard_CompanyIDOccupancy before
            // ParseData reads anything.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.FuncCard_CompanyIDOccupancy) == false)
            {
                // companyId is 0 on failure, so callers must use the return value to tell failure
                // apart from an ID of 0.
                companyId = 0;
                return false;
            }
            // ParseData converts the reply bytes to the int company ID.
            ParseData(packageRequestReadData, out companyId);
            return true;
        }
        /// <summary>
        /// 读取加密卡的型号 
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadFuncCardModle(string portName, byte addr, int timeout, string tag, 
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The model register address is shared by both FuncCard_ReadFuncCardModle overloads
            // and by FuncCard_ParseFuncCardModle's byte count.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_ModleAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_ModleAddr;
            // This is the direct overload, with routing value 0 and zero port and card addresses.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,0, AddrH, AddrL, 
                0, timeout, tag, AddressMapping.FuncCard_ModleOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 读取加密卡的型号    
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadFuncCardModle(string portName, byte addr, byte portAddr,ushort funcCardAddr,int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same model register as the overload above.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_ModleAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_ModleAddr;
            // The port-routed overload passes routing value 2 with portAddr and funcCardAddr.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 2, portAddr, funcCardAddr,AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_ModleOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 解析加密卡的型号 
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="funcCardModle"></param>
        /// <returns></returns>
        public static bool FuncCard_ParseFuncCardModle(PackageRequestReadData packageRequestReadData, out int funcCardModle)
        {
            // The model reply is checked against FuncCard_ModleOccupancy, the count both read
            // overloads request.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.FuncCard_ModleOccupancy) == false)
            {
                funcCardModle = 0;
                return false;
            }
            // On success the model is returned as an int converted by ParseData.
            ParseData(packageRequestReadData, out funcCardModle);
            return true;
        }

        /// <summary>
        /// 读取加密卡的FPGA版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadGoldenFPGAVersion( string portName, byte addr, int timeout, 
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // FuncCard_GoldenFPGAVersionAddr is a different address from FuncCard_FPGAVersionAddr,
            // which FuncCard_ReadFuncCardFPGAVersion reads.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_GoldenFPGAVersionAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_GoldenFPGAVersionAddr;

            // The direct overload uses routing value 0 with zero port and card addresses.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0,AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_GoldenFPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 读取加密卡的FPGA版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadGoldenFPGAVersion(string portName, byte addr, byte portAddr,ushort funcCardAddr,int timeout,
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same golden-version register as the direct overload.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_GoldenFPGAVersionAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_GoldenFPGAVersionAddr;

            // The port-routed overload uses routing value 2 with portAddr and funcCardAddr, and
            // the byte count is unchanged.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 2, portAddr,funcCardAddr, AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_GoldenFPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 解析加密卡的FPGA版本
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="fpgaVersion"></param>
        /// <returns></returns>
        public static bool FuncCard_ParseGoldenFPGAVersion(PackageRequestReadData packageRequestReadData, out int fpgaVersion)
        {
            // The reply is accepted only when it matches FuncCard_GoldenFPGAVersionOccupancy.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.FuncCard_GoldenFPGAVersionOccupancy) == false)
            {
                fpgaVersion = 0;
                return false;
            }
            // The version is given as the int ParseData produces, with no further splitting into
            // fields.
            ParseData(packageRequestReadData, out fpgaVersion);
            return true;
        }

        /// <summary>
        /// 读取加密卡的监控卡是否存在
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadIsMonitorCardExist(string portName, byte addr, int timeout, 
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The monitor-card presence register address is split for the direct overload.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_IsMonitorCardExistAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_IsMonitorCardExistAddr;
            // Direct routing (0, 0, 0) with FuncCard_IsMonitorCardExistOccupancy as the byte
            // count.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_IsMonitorCardExistOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 读取加密卡的监控卡是否存在
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="tag"></param>
        /// <param name="timeout"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadIsMonitorCardExist(string portName, byte addr, byte portAddr,ushort funcCardAddr,
            string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // In this overload tag comes before timeout, the opposite of the direct overload.
            // Because the types differ, swapped arguments fail to compile.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_IsMonitorCardExistAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_IsMonitorCardExistAddr;
            // Routing value 2 with portAddr and funcCardAddr. Both overloads request the same byte
            // count.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 2, portAddr,funcCardAddr, AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_IsMonitorCardExistOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 解析加密卡的监控版是否存在
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="hasMonitorCard"></param>
        /// <returns></returns>
        public static bool FuncCard_ParseIsMonitorCardExist(PackageRequestReadData packageRequestReadData, out bool hasMonitorCard)
        {
            // A package that fails the integrity check sets hasMonitorCard to false and returns
            // false.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.FuncCard_IsMonitorCardExistOccupancy) == false)
            {
                hasMonitorCard=false;
                return false;
            }
            // The raw register value is read as an int first, so that values other than 0 and 1
            // can be detected.
            int nHasMonitorCard =0 ;
            ParseData(packageRequestReadData, out nHasMonitorCard);
            // A value of 1 means a monitor card is present and the reply is valid.
            if (nHasMonitorCard == 1) {
                hasMonitorCard=true;
                return true;
            }
            // A value of 0 means there is no monitor card, and the reply still counts as valid, so
            // the method returns true.
            if (nHasMonitorCard == 0)
            {
                hasMonitorCard = false;
                return true;
            }
            // Any other value, such as 2 or 0xFF, is treated as an unusable reply: hasMonitorCard
            // is false and the return is false, the same result as a failed integrity check.
            hasMonitorCard = false;
            return false;
        }
        /// <summary>
        /// 读取加密卡的监控版型号
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadMonitorCardModle( string portName, byte addr, int timeout, 
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The monitor-card model register address is split for the direct overload.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_MonitorCardModleAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_MonitorCardModleAddr;
            // Direct routing with zero port and card addresses and
            // FuncCard_MonitorCardModleOccupancy as the length.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_MonitorCardModleOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 读取加密卡的监控版型号
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="tag"></param>
        /// <param name="timeout"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadMonitorCardModle(string portName, byte addr, byte portAddr,ushort funcCardAddr,
            string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This overload also takes tag before timeout, unlike the direct overload.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_MonitorCardModleAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_MonitorCardModleAddr;
            // Routing value 2 reaches the card through portAddr and funcCardAddr.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 2, portAddr,funcCardAddr, AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_MonitorCardModleOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 解析加密卡的监控版型号
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="monitorCardModle"></param>
        /// <returns></returns>
        public static bool FuncCard_ParseMonitorCardModle(PackageRequestReadData packageRequestReadData, out int monitorCardModle)
        {
            // The reply must match FuncCard_MonitorCardModleOccupancy. The stray semicolon after
            // this block is an empty statement and has no effect.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.FuncCard_MonitorCardModleOccupancy) == false)
            {
                monitorCardModle = 0;
                return false;
            };
            // ParseData yields the monitor-card model as an int.
            ParseData(packageRequestReadData, out monitorCardModle);
            return true;
        }

        /// <summary>
        /// 读取加密卡的监控版FPGA版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadMonitorFPGAVersion( string portName, byte addr,int timeout, 
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The monitor FPGA version register address is split for the direct overload.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_MonitorFPGAVersionAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_MonitorFPGAVersionAddr;

            // Direct routing (0, 0, 0) with FuncCard_MonitorFPGAVersionOccupancy as the length.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_MonitorFPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 读取加密卡的监控版FPGA版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="tag"></param>
        /// <param name="timeout"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadMonitorFPGAVersion(string portName, byte addr, byte portAddr,ushort funcCardAddr,
            string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // As with the other monitor-card reads, this overload takes tag before timeout.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_MonitorFPGAVersionAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_MonitorFPGAVersionAddr;
            // Routing value 2 with portAddr and funcCardAddr, and the same byte count as the
            // direct overload.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 2, portAddr, funcCardAddr,AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_MonitorFPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
            
        }
        /// <summary>
        /// 解析加密卡的监控版FPGA版本
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="monitorFPGAVer"></param>
        /// <returns></returns>
        public static bool FuncCard_ParseMonitorFPGAVersion(PackageRequestReadData packageRequestReadData, out int monitorFPGAVer)
        {
            // The monitor FPGA version reply is checked against its occupancy constant before it
            // is decoded.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.FuncCard_MonitorFPGAVersionOccupancy) == false)
            {
                monitorFPGAVer=0;
                return false;
            }
            // The version is returned as the int from ParseData.
            ParseData(packageRequestReadData, out monitorFPGAVer);
            return true;
        }

        /// <summary>
        /// 读取加密卡FPGA长度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadFuncCardFPGALength(string portName, byte addr,int timeout, 
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The FPGA-length register is read here and written by FuncCard_SetFuncCardFPGALength.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_FPGALengthAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_FPGALengthAddr;
            // The direct overload uses zero routing and the FuncCard_FPGALengthOccupancy byte
            // count.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_FPGALengthOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 读取加密卡FPGA长度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadFuncCardFPGALength(string portName, byte addr, byte portAddr,ushort funcCardAddr,
            string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This read overload takes tag before timeout, while the matching set overload takes
            // timeout first.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_FPGALengthAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_FPGALengthAddr;
            // Port-routed read with routing value 2 and the same byte count as the direct read.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 2, portAddr,funcCardAddr, AddrH, AddrL,
                0, timeout, tag, AddressMapping.FuncCard_FPGALengthOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 解析加密卡FPGA长度 
        /// </summary>
        /// <param name="packageRequestReadData"></param>
        /// <param name="fpgaLength"></param>
        /// <returns></returns>
        public static bool FuncCard_ParseFuncCardFPGALength(PackageRequestReadData packageRequestReadData, out int fpgaLength)
        {
            // The length reply is checked against FuncCard_FPGALengthOccupancy, which the setters
            // also use as their write size.
            if (IsPackageIntegrated(packageRequestReadData, AddressMapping.FuncCard_FPGALengthOccupancy) == false)
            {
                fpgaLength = 0;
                return false;
            }
            // ParseData gives the FPGA length as an int, in the same form the setters pass to
            // PatchDataWithoutUnLockCodes.
            ParseData(packageRequestReadData, out fpgaLength);
            return true;
        }
        /// <summary>
        /// 设置加密卡的FPGA长度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="fpgaLength"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData FuncCard_SetFuncCardFPGALength(string portName, byte addr,int timeout, 
            string tag, bool bBroadcast, int fpgaLength, BeginPackageRequestEventHandler beginRequestEvent, 
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer is created by the helper, so this method does not allocate or size it
            // directly.
            Byte[] buffer;
            // fpgaLength is packed into FuncCard_FPGALengthOccupancy bytes, the same count the
            // read requests.
            PatchDataWithoutUnLockCodes(out buffer, AddressMapping.FuncCard_FPGALengthOccupancy, fpgaLength);
            ushort AddrH = (ushort)(AddressMapping.FuncCard_FPGALengthAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_FPGALengthAddr;
            // The direct write uses routing value 0 with zero port and card addresses, and
            // bBroadcast is passed through.
            var packageRequestWriteData = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, AddrH, AddrL, 0,
                timeout, tag, bBroadcast, buffer, AddressMapping.FuncCard_FPGALengthOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestWriteData;

        }
        /// <summary>
        /// 设置加密卡的FPGA长度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="fpgaLength"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData FuncCard_SetFuncCardFPGALength(string portName, byte addr, byte portAddr,ushort funcCardAddr, int timeout,
            string tag, bool bBroadcast, int fpgaLength, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The port-routed setter builds its buffer in the same way as the direct one, so both
            // send identical payloads.
            Byte[] buffer;
            PatchDataWithoutUnLockCodes(out buffer, AddressMapping.FuncCard_FPGALengthOccupancy, fpgaLength);
            ushort AddrH = (ushort)(AddressMapping.FuncCard_FPGALengthAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_FPGALengthAddr;
            // Only the routing differs from the direct setter: 2 with portAddr and funcCardAddr.
            var packageRequestWriteData = new PackageRequestWriteData(portName, ComputerAddr, addr, 2, portAddr,funcCardAddr, AddrH, AddrL, 0,
                timeout, tag, bBroadcast, buffer, AddressMapping.FuncCard_FPGALengthOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestWriteData;

        }

         /// <summary>
        /// 读取加密卡的FPGA版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadFuncCardFPGAVersion(string portName, byte addr, int timeout, 
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // FuncCard_FPGAVersionAddr is a separate register from the golden FPGA version read by
            // FuncCard_ReadGoldenFPGAVersion.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_FPGAVersionAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_FPGAVersionAddr;

            // Direct routing with zero port and card addresses, and FuncCard_FPGAVersionOccupancy
            // as the byte count.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, AddrH, AddrL, 0,
                timeout, tag, AddressMapping.FuncCard_FPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        /// <summary>
        /// 读取加密卡的FPGA版本 
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadFuncCardFPGAVersion(string portName, byte addr, byte portAddr,ushort funcCardAddr,int timeout,
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same version register as the direct overload above.
            ushort AddrH = (ushort)(AddressMapping.FuncCard_FPGAVersionAddr >> 16);
            ushort AddrL = (ushort)AddressMapping.FuncCard_FPGAVersionAddr;

            // Port-routed read with routing value 2, portAddr and funcCardAddr, and the same byte
            // count.
            var packageRequestReadData = new PackageRequestReadData(portName, ComputerAddr, addr, 2, portAddr,funcCardAddr, AddrH, AddrL, 0,
                timeout, tag, AddressMapping.FuncCard_FPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return packageRequestReadData;
        }
        
        #endregion 
    }
}
