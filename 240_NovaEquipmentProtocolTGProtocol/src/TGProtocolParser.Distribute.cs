#pragma warning disable 1591
using System.IO; 
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 通用协议解析类
    /// </summary>
    public partial class TGProtocolParser
    {
        #region 功能卡参数配置寄存器

        /// <summary>
        /// 读保存分接机参数包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>保存分接机参数包</returns>
        public static PackageRequestReadData ReadSaveDistributeParameters(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {          
            // Shifting right by 16 keeps the upper half of the 32-bit register address. For
            // example, an address of 0x00A50010 gives hi 0x00A5 and low 0x0010. Every builder in
            // this file splits its address this way.
            ushort hi = (ushort)(AddressMapping.SaveDistributeParameterAddr >> 16);
            // Casting to ushort drops the upper 16 bits, so only the low half of the same address
            // is left.
            ushort low = (ushort)AddressMapping.SaveDistributeParameterAddr;
            // The occupancy sets how many bytes the read asks for. ParseSaveDistributeParameters
            // checks the reply against the same constant, so both must name the same occupancy.
            // The fixed 3 and 0 arguments are the same in every builder in this file.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.SaveDistributeParameterOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析保存分接机参数包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="saveSendCardsParameters">保存分接机参数</param>
        /// <returns>解析是否成功</returns>
        public static bool ParseSaveDistributeParameters(PackageRequestReadData pack, out int saveSendCardsParameters)
        {
            // The reply is checked against the occupancy the request asked for before any byte of
            // it is decoded.
            if (!IsPackageIntegrated(pack, AddressMapping.SaveDistributeParameterOccupancy))
            {
                // An out parameter must be set on every path, so a failed check reports 0. Per the
                // write method's doc, 0 also means "do not save", so only the bool result tells
                // failure apart from a real 0.
                saveSendCardsParameters = 0;
                return false;
            }

            // ParseData runs only after the integrity check has passed, and turns the reply
            // payload into an int.
            ParseData(pack, out saveSendCardsParameters);

            return true;
        }

        /// <summary>
        /// 写当前配置为默认参数包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="saveSendCardsParameters">保存分接机参数(0为不保存)</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写当前配置为默认参数包</returns>
        public static PackageRequestWriteData SetSaveDistributeParameters(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, int saveSendCardsParameters, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The array is exactly the register's occupancy in bytes and starts out all zero, so
            // every byte after the first is sent as 0. The next line indexes [0], so the occupancy
            // must be at least 1.
            byte[] binaryDatas = new byte[AddressMapping.SaveDistributeParameterOccupancy]; //占用字节数
            // Only the low 8 bits of the int survive the cast: 1 is sent as 0x01, 256 wraps to
            // 0x00 and 257 to 0x01. Unlike the other value writes, this one fills its buffer by
            // hand instead of calling PatchDataWithoutUnLockCodes.
            binaryDatas[0] = (byte)saveSendCardsParameters; //保存分接机参数(0为不保存)
            // The split uses the same address as ReadSaveDistributeParameters, so the read and the
            // write target one register.
            ushort
            hi = (ushort)(AddressMapping.SaveDistributeParameterAddr >> 16),
            low = (ushort)AddressMapping.SaveDistributeParameterAddr;
            // The occupancy passed as the length equals binaryDatas.Length, because the array was
            // sized from that same constant.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.SaveDistributeParameterOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 读恢复默认配置参数包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读恢复默认配置参数包</returns>
        public static PackageRequestReadData ReadDistributeReturnFactoryValues(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same high/low split as the save-parameter builders, applied to the factory-values
            // register address.
            ushort
            hi = (ushort)(AddressMapping.DistributeReturnFactoryValuesAddr >> 16),
            low = (ushort)AddressMapping.DistributeReturnFactoryValuesAddr;
            // The byte count comes from DistributeReturnFactoryOccupancy.
            // ParseDistributeReturnFactoryValues and SetDistributeReturnFactoryValues use the same
            // constant, so changing it affects all three.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.DistributeReturnFactoryOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析恢复默认配置参数包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="returnFactoryValues">恢复默认配置参数</param>
        /// <returns>解析是否成功</returns>
        public static bool ParseDistributeReturnFactoryValues(PackageRequestReadData pack, out int returnFactoryValues)
        {
            // Checks the reply against the same factory occupancy that
            // ReadDistributeReturnFactoryValues requested.
            if (!IsPackageIntegrated(pack, AddressMapping.DistributeReturnFactoryOccupancy))
            {
                // A failed check reports 0, so callers must test the bool result before using the
                // value.
                returnFactoryValues = 0;
                return false;
            }

            // Decodes the payload into an int, only after the integrity check has passed.
            ParseData(pack, out returnFactoryValues);

            return true;
        }

        /// <summary>
        /// 写恢复默认配置参数包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="returnFactoryValues">恢复默认配置参数</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写恢复默认配置参数包</returns>
        public static PackageRequestWriteData SetDistributeReturnFactoryValues(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, int returnFactoryValues, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Held in a local only to pass as the write length below. It equals the size that
            // PatchDataWithoutUnLockCodes is asked to fill.
            int length = AddressMapping.DistributeReturnFactoryOccupancy; //占用字节数
            byte[] binaryDatas;
            // PatchDataWithoutUnLockCodes creates binaryDatas at the occupancy size and encodes
            // returnFactoryValues into it. The byte order and how many bytes the value takes are
            // decided in that helper, not here.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.DistributeReturnFactoryOccupancy, returnFactoryValues);
            ushort
            hi = (ushort)(AddressMapping.DistributeReturnFactoryValuesAddr >> 16),
            low = (ushort)AddressMapping.DistributeReturnFactoryValuesAddr;
            // The request carries the patched buffer with the factory-values address halves, so it
            // writes the same register the read above queries.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, length, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 读功能卡公司ID包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡公司ID包</returns>
        public static PackageRequestReadData Distribute_ReadCompanyID(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Company ID register. It has a read builder and a parser here, but no write builder
            // in this file.
            ushort
              hi = (ushort)(AddressMapping.Distribute_CompanyIDAddr >> 16),
              low = (ushort)AddressMapping.Distribute_CompanyIDAddr;
            // The Distribute_CompanyIDOccupancy passed here must match the one
            // Distribute_ParseCompanyId checks.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_CompanyIDOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡公司ID寄存器数据包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="companyId">公司ID</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseCompanyId(PackageRequestReadData pack, out int companyId)
        {
            // The reply must have the byte count the company ID read requested, or the parse stops
            // with companyId 0.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_CompanyIDOccupancy))
            {
                companyId = 0;
                return false;
            }

            // The company ID is decoded as an int through the same ParseData path as the other
            // scalar registers.
            ParseData(pack, out companyId);

            return true;
        }

        /// <summary>
        /// 读功能卡型号包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡型号包</returns>
        public static PackageRequestReadData Distribute_ReadDistributeModle(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Model register address. Like the company ID, it is only read and parsed in this
            // file.
            ushort
              hi = (ushort)(AddressMapping.Distribute_ModleAddr >> 16),
              low = (ushort)AddressMapping.Distribute_ModleAddr;
            // Distribute_ModleOccupancy sets the requested byte count, and
            // Distribute_ParseDistributeModle checks against the same constant.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_ModleOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡型号寄存器包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="funcCardModle">功能卡型号</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseDistributeModle(PackageRequestReadData pack, out int funcCardModle)
        {
            // A reply that fails the model occupancy check leaves funcCardModle at 0 and returns
            // false.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_ModleOccupancy))
            {
                funcCardModle = 0;
                return false;
            }

            // The model value is decoded as an int by ParseData.
            ParseData(pack, out funcCardModle);

            return true;
        }

        /// <summary>
        /// 读功能卡引导FPGA版本包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡引导FPGA版本包</returns>
        public static PackageRequestReadData Distribute_ReadGoldenFPGAVersion(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Golden FPGA version register address. It is read and parsed here, with no write
            // builder in this file.
            ushort
             hi = (ushort)(AddressMapping.Distribute_GoldenFPGAVersionAddr >> 16),
             low = (ushort)AddressMapping.Distribute_GoldenFPGAVersionAddr;
            // Distribute_GoldenFPGAVersionOccupancy sets the requested size, and
            // Distribute_ParseGoldenFPGAVersion checks against it.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_GoldenFPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡引导FPGA版本寄存器包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="fpgaVersion">FPGA版本</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseGoldenFPGAVersion(PackageRequestReadData pack, out int fpgaVersion)
        {
            // The golden version reply is checked against its own occupancy, not the one for the
            // application FPGA version read further down.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_GoldenFPGAVersionOccupancy))
            {
                fpgaVersion = 0;
                return false;
            }

            // Decodes the golden FPGA version into an int, only after the check has passed.
            ParseData(pack, out fpgaVersion);

            return true;
        }

        /// <summary>
        /// 读功能卡FPGA长度包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡FPGA长度包</returns>
        public static PackageRequestReadData Distribute_ReadDistributeFPGALength(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This builder's signature takes tag before timeout, unlike the save, factory, company
            // ID, model and version reads above, though the constructor call below still passes
            // timeout then tag. Callers passing arguments by position must follow this order.
            ushort
              hi = (ushort)(AddressMapping.Distribute_FPGALengthAddr >> 16),
              low = (ushort)AddressMapping.Distribute_FPGALengthAddr;
            // Distribute_FPGALengthOccupancy is used by this read, by its parser and by
            // Distribute_SetDistributeFPGALength, so all three cover the same byte range.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_FPGALengthOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡FPGA长度寄存器数据包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="fpgaLength">FPGA长度</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseDistributeFPGALength(PackageRequestReadData pack, out int fpgaLength)
        {
            // Checks the FPGA length reply against the length register's occupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_FPGALengthOccupancy))
            {
                fpgaLength = 0;
                return false;
            }

            // The FPGA length comes back as an int from ParseData.
            ParseData(pack, out fpgaLength);

            return true;
        }

        /// <summary>
        /// 写功能卡FPGA长度包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="fpgaLength">FPGA长度</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写功能卡FPGA长度包</returns>
        public static PackageRequestWriteData Distribute_SetDistributeFPGALength(string portName, byte addr, byte portAddr, ushort distributAddr,
            int timeout, string tag, bool bBroadcast, int fpgaLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // Filled by PatchDataWithoutUnLockCodes on the next line, so it needs no allocation
            // here.
            byte[] binaryDatas;
            // Encodes fpgaLength into a buffer sized by the length register's occupancy, the same
            // size the read of this register requests.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.Distribute_FPGALengthOccupancy, fpgaLength);
            ushort
              hi = (ushort)(AddressMapping.Distribute_FPGALengthAddr >> 16),
              low = (ushort)AddressMapping.Distribute_FPGALengthAddr;
            // The distribute address parameter is spelled distributAddr in this method, and that
            // value is what gets passed on.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.Distribute_FPGALengthOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 读功能卡FPGA版本包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡FPGA版本包</returns>
        public static PackageRequestReadData Distribute_ReadFuncCardFPGAVersion(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Application FPGA version register, separate from the golden version register read
            // above.
            ushort
            hi = (ushort)(AddressMapping.Distribute_FPGAVersionAddr >> 16),
            low = (ushort)AddressMapping.Distribute_FPGAVersionAddr;
            // Distribute_FPGAVersionOccupancy is shared by this read,
            // Distribute_ParseFuncCardFPGAVersion and Distribute_SetFuncCardFPGAVersion.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_FPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡FPGA版本寄存器包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="fpgaVersion">FPGA版本</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseFuncCardFPGAVersion(PackageRequestReadData pack, out int fpgaVersion)
        {
            // The reply must match the application FPGA version occupancy, or the parse fails with
            // fpgaVersion 0.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_FPGAVersionOccupancy))
            {
                fpgaVersion = 0;
                return false;
            }

            // The version is decoded as an int. How the int maps onto a displayed version is not
            // decided here.
            ParseData(pack, out fpgaVersion);

            return true;
        }

        /// <summary>
        /// 写功能卡FPGA版本包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播包</param>
        /// <param name="fpgaVersion">FPGA版本</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写功能卡FPGA版本包</returns>
        public static PackageRequestWriteData Distribute_SetFuncCardFPGAVersion(string portName, byte addr, byte portAddr, ushort distributeAddr,
            int timeout, string tag, bool bBroadcast, int fpgaVersion, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // Assigned by the patch helper below, like the other int writes.
            byte[] binaryDatas;
            // Encodes fpgaVersion into an occupancy-sized buffer through the same helper as the
            // length and factory-value writes.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.Distribute_FPGAVersionOccupancy, fpgaVersion);
            ushort
            hi = (ushort)(AddressMapping.Distribute_FPGAVersionAddr >> 16),
            low = (ushort)AddressMapping.Distribute_FPGAVersionAddr;
            // The buffer and its occupancy length go to the same register address that
            // Distribute_ReadFuncCardFPGAVersion reads.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.Distribute_FPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 读功能卡FPGA功能描述包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡FPGA功能描述包</returns>
        public static PackageRequestReadData Distribute_ReadDistributeFPGADescription(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // FPGA description register. Unlike the scalar registers, it is parsed as raw bytes.
            ushort
              hi = (ushort)(AddressMapping.Distribute_FPGADescriptionAddr >> 16),
              low = (ushort)AddressMapping.Distribute_FPGADescriptionAddr;
            // The byte count comes from Distribute_FPGADescriptionnOccupancy (spelled with a
            // double n). The parser and the writer reference the same constant.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_FPGADescriptionnOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡FPGA功能描述寄存器包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="distribute_FPGADescription">分接机FPGA功能描述</param>
        /// <param name="length">字节长度</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseFuncCardFPGADescription(PackageRequestReadData pack, out byte[] distribute_FPGADescription, out int length)
        {
            // Both outputs are set before the check, so a failed parse hands back a null array and
            // length 0.
            distribute_FPGADescription = null;
            length = 0;

            // The description reply is checked against the description occupancy before its bytes
            // are taken.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_FPGADescriptionnOccupancy))
            {
                return false;
            }

            // ParseBytes returns the payload as a byte array instead of an int, because the
            // description is a block of bytes.
            ParseBytes(pack, out distribute_FPGADescription);
            // The length reported is the occupancy constant; it is not measured from the array
            // that ParseBytes returned.
            length = AddressMapping.Distribute_FPGADescriptionnOccupancy;
            return true;
        }

        /// <summary>
        /// 写功能卡FPGA功能描述包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="distribute_FPGADescription">分接机FPGA功能描述</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写功能卡FPGA功能描述包</returns>
        public static PackageRequestWriteData Distribute_SetFuncCardFPGADescription(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, byte[] distribute_FPGADescription, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address split as the description read, so this write targets the register that
            // read returns.
            ushort
            hi = (ushort)(AddressMapping.Distribute_FPGADescriptionAddr >> 16),
            low = (ushort)AddressMapping.Distribute_FPGADescriptionAddr;
            // The caller's array goes in unchanged, with the occupancy as its length. Nothing here
            // checks or pads distribute_FPGADescription, so how its size compares with the
            // occupancy is left to the caller and to PackageRequestWriteData.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, distribute_FPGADescription, AddressMapping.Distribute_FPGADescriptionnOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 读功能卡FPGA数据包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="fileName">文件名包括路径名称</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡FPGA数据包</returns>
        public static PackageRequestReadFile Distribute_ReadDistributeFPGAData(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            string tag, int timeout, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // FPGA program data register. It is read into a file instead of a fixed-size buffer,
            // and this signature also takes tag before timeout.
            ushort
             hi = (ushort)(AddressMapping.Distribute_FPGADataAddr >> 16),
             low = (ushort)AddressMapping.Distribute_FPGADataAddr;
            // No occupancy constant is used here. The caller's fileLength and fileName go into
            // PackageRequestReadFile, and Distribute_ParseDistributeFPGAData later checks that
            // same path through pack.FileNameWithPath.
            PackageRequestReadFile stream = new PackageRequestReadFile(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡FPGA数据寄存器包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseDistributeFPGAData(PackageRequestReadFile pack, out string fileName)
        {
            // Set to an empty string first, so the out parameter is assigned even when the method
            // returns false.
            fileName = "";
            // Success depends only on a file existing at pack.FileNameWithPath. Neither the file's
            // size nor any integrity of the package is checked.
            if (!File.Exists(pack.FileNameWithPath))
                return false;

            // The path is returned as the result, not the data; callers read the file themselves.
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 写功能卡FPGA数据包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="fileName">文件名包括路径名称</param>
        /// <param name="offset">偏移量</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写功能卡FPGA数据包</returns>
        public static PackageRequestWriteFile Distribute_SetDistributeFPGAData(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes to the same FPGA data address that Distribute_ReadDistributeFPGAData reads
            // from.
            ushort
            hi = (ushort)(AddressMapping.Distribute_FPGADataAddr >> 16),
            low = (ushort)AddressMapping.Distribute_FPGADataAddr;
            // fileName and offset are passed straight to PackageRequestWriteFile. This method
            // opens no file and checks neither value.
            PackageRequestWriteFile stream = new PackageRequestWriteFile(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 读功能卡MCU长度包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡MCU长度包</returns>
        public static PackageRequestReadData Distribute_ReadDistributeMCULength(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // MCU program length register. Like the FPGA length read, this signature takes tag
            // before timeout.
            ushort
              hi = (ushort)(AddressMapping.Distribute_MCUProgramLengthAddr >> 16),
              low = (ushort)AddressMapping.Distribute_MCUProgramLengthAddr;
            // Distribute_MCUProgramLengthOccupancy is shared with
            // Distribute_ParseDistributeMCULength and Distribute_SetDistributeMCULength.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_MCUProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡MCU长度寄存器数据包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="mcuLength">MCU长度</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseDistributeMCULength(PackageRequestReadData pack, out int mcuLength)
        {
            // Checks the MCU length reply against the MCU program length occupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_MCUProgramLengthOccupancy))
            {
                mcuLength = 0;
                return false;
            }

            // Decodes the MCU length into an int once the check has passed.
            ParseData(pack, out mcuLength);

            return true;
        }

        /// <summary>
        /// 写功能卡MCU长度包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="mcuLength">MCU长度</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写功能卡MCU长度包</returns>
        public static PackageRequestWriteData Distribute_SetDistributeMCULength(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, int mcuLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // Assigned by PatchDataWithoutUnLockCodes on the next line.
            byte[] binaryDatas;
            // Encodes mcuLength into a buffer whose size matches what the MCU length read
            // requests.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.Distribute_MCUProgramLengthOccupancy, mcuLength);
            ushort
              hi = (ushort)(AddressMapping.Distribute_MCUProgramLengthAddr >> 16),
              low = (ushort)AddressMapping.Distribute_MCUProgramLengthAddr;
            // The patched buffer and the MCU length address halves make up the write request.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.Distribute_MCUProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }


        /// <summary>
        /// 读功能卡MCU版本包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡MCU版本包</returns>
        public static PackageRequestReadData Distribute_ReadDistributeMCUVersion(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // MCU version register. Tag again comes before timeout in this signature, while the
            // constructor call keeps timeout before tag.
            ushort
              hi = (ushort)(AddressMapping.Distribute_MCUVersionAddr >> 16),
              low = (ushort)AddressMapping.Distribute_MCUVersionAddr;
            // Distribute_MCUVersionOccupancy sets the requested size and is also used by the
            // matching parser and setter.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_MCUVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡MCU版本寄存器包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="mcuVersion">MCU版本</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseDistributeMCUVersion(PackageRequestReadData pack, out int mcuVersion)
        {
            // A reply that fails the MCU version occupancy check leaves mcuVersion at 0.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_MCUVersionOccupancy))
            {
                mcuVersion = 0;
                return false;
            }

            // The MCU version is decoded as an int through ParseData.
            ParseData(pack, out mcuVersion);

            return true;
        }

        /// <summary>
        /// 写功能卡MCU版本包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="mcuVersion">MCU版本</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写功能卡MCU版本包</returns>
        public static PackageRequestWriteData Distribute_SetDistributeMCUVersion(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, int mcuVersion, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Filled by the patch helper below.
            byte[] binaryDatas;
            // Encodes mcuVersion into an MCU-version-sized buffer, in the same way as the other
            // int writes.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.Distribute_MCUVersionOccupancy, mcuVersion);
            ushort
            hi = (ushort)(AddressMapping.Distribute_MCUVersionAddr >> 16),
            low = (ushort)AddressMapping.Distribute_MCUVersionAddr;
            // Targets the same address that Distribute_ReadDistributeMCUVersion reads.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.Distribute_MCUVersionOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 读功能卡MCU功能描述包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡MCU功能描述包</returns>
        public static PackageRequestReadData Distribute_ReadDistributeMCUDescription(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // MCU description register. This signature also takes tag before timeout.
            ushort
              hi = (ushort)(AddressMapping.Distribute_MCUDescriptionAddr >> 16),
              low = (ushort)AddressMapping.Distribute_MCUDescriptionAddr;
            // Distribute_MCUDescriptionOccupancy sets the requested byte count. The parser reports
            // that same constant as the length.
            PackageRequestReadData stream = new PackageRequestReadData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, AddressMapping.Distribute_MCUDescriptionOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡MCU功能描述寄存器包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <param name="mcuDescription">分接机MCU功能描述</param>
        /// <param name="length">字节长度</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseDistributeMCUDescription(PackageRequestReadData pack, out byte[] mcuDescription, out int length)
        {
            // Outputs are preset so that a failed check returns null and 0.
            mcuDescription = null;
            length = 0;

            // The reply must pass the MCU description occupancy check before its bytes are
            // returned.
            if (!IsPackageIntegrated(pack, AddressMapping.Distribute_MCUDescriptionOccupancy))
            {
                return false;
            }

            // The MCU description is returned as raw bytes, as with the FPGA description.
            ParseBytes(pack, out mcuDescription);
            // The reported length is the occupancy constant, not the returned array's Length.
            length = AddressMapping.Distribute_MCUDescriptionOccupancy;
            return true;
        }

        /// <summary>
        /// 写功能卡MCU功能描述包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="mcuDescription">分接机MCU功能描述</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写功能卡MCU功能描述包</returns>
        public static PackageRequestWriteData Distribute_SetDistributeMCUDescription(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, byte[] mcuDescription, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as the MCU description read.
            ushort
            hi = (ushort)(AddressMapping.Distribute_MCUDescriptionAddr >> 16),
            low = (ushort)AddressMapping.Distribute_MCUDescriptionAddr;
            // mcuDescription is sent as given, with the occupancy as its length. No resizing
            // happens in this method.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, mcuDescription, AddressMapping.Distribute_MCUDescriptionOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 读功能卡MCU数据包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="fileName">文件名包括路径名称</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>读功能卡MCU数据包</returns>
        public static PackageRequestReadFile Distribute_ReadDistributeMCUData(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            string tag, int timeout, string fileName, int fileLength
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // MCU program data register, handled through a file in the same way as the FPGA data
            // read, with tag before timeout.
            ushort
             hi = (ushort)(AddressMapping.Distribute_MCUDataAddr >> 16),
             low = (ushort)AddressMapping.Distribute_MCUDataAddr;
            // The caller's fileLength and fileName replace an occupancy constant. The parser
            // checks the path stored in the package.
            PackageRequestReadFile stream = new PackageRequestReadFile(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 解析功能卡MCU数据寄存器包
        /// </summary>
        /// <param name="pack">读取包</param>
        /// <returns>解析是否成功</returns>
        public static bool Distribute_ParseDistributeMCUData(PackageRequestReadFile pack, out string fileName)
        {
            // An empty string on failure keeps the out parameter assigned.
            fileName = "";
            // As with the FPGA data parse, only the existence of the file at pack.FileNameWithPath
            // decides the result.
            if (!File.Exists(pack.FileNameWithPath))
                return false;
            // The returned value is the path held by the package, not the caller's original
            // argument.
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 写功能卡MCU数据包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="fileName">文件名包括路径名称</param>
        /// <param name="offset">偏移量</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写功能卡MCU数据包</returns>
        public static PackageRequestWriteFile Distribute_SetDistributeMCUData(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes to the same MCU data address that Distribute_ReadDistributeMCUData reads.
            ushort
            hi = (ushort)(AddressMapping.Distribute_MCUDataAddr >> 16),
            low = (ushort)AddressMapping.Distribute_MCUDataAddr;
            // fileName and offset pass straight through to PackageRequestWriteFile without being
            // checked here.
            PackageRequestWriteFile stream = new PackageRequestWriteFile(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 写重新启动FPGA引导程序包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="funcCardModle">功能卡型号</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写重新启动FPGA引导程序包</returns>
        public static PackageRequestWriteData Distribute_SetRebootBootFpgaProgram(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Assigned by the patch helper on the next line.
            byte[] binaryDatas;
            // The funcCardModle argument is encoded into the boot-FPGA reboot register like any
            // other value write. This method does not check it. No read or parse for this register
            // exists in this file.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.Distribute_RebootBootFpgaProgramOccupancy, funcCardModle);
            ushort
              hi = (ushort)(AddressMapping.Distribute_RebootBootFpgaProgramAddr >> 16),
              low = (ushort)AddressMapping.Distribute_RebootBootFpgaProgramAddr;
            // The buffer length and the address both come from the
            // Distribute_RebootBootFpgaProgram constants.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.Distribute_RebootBootFpgaProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 写重新启动FPGA应用程序包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="distributeModle">分接机型号</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写重新启动FPGA应用程序包</returns>
        public static PackageRequestWriteData Distribute_SetRebootAppFpgaProgram(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, int distributeModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Filled by the patch helper below.
            byte[] binaryDatas;
            // distributeModle is encoded into the application-FPGA reboot register, with the size
            // given by its own occupancy constant.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.Distribute_RebootAppFpgaProgramOccupancy, distributeModle);
            ushort
              hi = (ushort)(AddressMapping.Distribute_RebootAppFpgaProgramAddr >> 16),
              low = (ushort)AddressMapping.Distribute_RebootAppFpgaProgramAddr;
            // Uses the RebootAppFpgaProgram address and occupancy, which are separate from the
            // boot-program reboot command above.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.Distribute_RebootAppFpgaProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 写烧录FPGA引导程序包
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="funcCardModle">功能卡型号</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写烧录FPGA引导程序包</returns>
        public static PackageRequestWriteData Distribute_SetStoreFpgaBootProgram(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Filled by the patch helper below.
            byte[] binaryDatas;
            // funcCardModle is encoded into the store-boot-program register through the same
            // helper as the reboot commands.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.Distribute_StoreFpgaBootProgramOccupancy, funcCardModle);
            ushort
              hi = (ushort)(AddressMapping.Distribute_StoreFpgaBootProgramAddr >> 16),
              low = (ushort)AddressMapping.Distribute_StoreFpgaBootProgramAddr;
            // The address and length come from the Distribute_StoreFpgaBootProgram constants. No
            // matching read exists in this file.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.Distribute_StoreFpgaBootProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        /// <summary>
        /// 写烧录FPGA应用程序
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址(不区分大小写)</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="timeout">读取超时</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否是广播</param>
        /// <param name="distributeModle">分接机型号</param>
        /// <param name="beginRequestEvent">请求开始时触发的事件</param>
        /// <param name="recvReplyEvent">收到返回时触发的事件</param>
        /// <returns>写烧录FPGA应用程序</returns>
        public static PackageRequestWriteData Distribute_SetStoreFpgaAppProgram(string portName, byte addr, byte portAddr, ushort distributeAddr, 
            int timeout, string tag, bool bBroadcast, int distributeModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Filled by the patch helper below.
            byte[] binaryDatas;
            // distributeModle is encoded at the size of the store-application-program register.
            PatchDataWithoutUnLockCodes(out binaryDatas, AddressMapping.Distribute_StoreFpgaAppProgramOccupancy, distributeModle);
            ushort
              hi = (ushort)(AddressMapping.Distribute_StoreFpgaAppProgramAddr >> 16),
              low = (ushort)AddressMapping.Distribute_StoreFpgaAppProgramAddr;
            // Uses the StoreFpgaAppProgram address and occupancy, which are separate from the
            // boot-program store command above.
            PackageRequestWriteData stream = new PackageRequestWriteData(portName, ComputerAddr, addr, 3, portAddr, distributeAddr, hi, low, 0, timeout, tag, bBroadcast, binaryDatas, AddressMapping.Distribute_StoreFpgaAppProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return stream;
        }

        #endregion
    }
}
