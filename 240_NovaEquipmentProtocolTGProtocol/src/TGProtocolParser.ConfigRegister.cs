/*
 * Builds request packages that read or write fixed register blocks on a device, and parses the
 * replies to completed reads. Each builder takes a 32-bit register address and splits it into high
 * and low 16-bit halves. The address comes from AddressMapping, a literal, the caller, or a
 * per-unit offset. The builder then passes the halves to a PackageRequestReadData,
 * PackageRequestWriteData or PackageRequestReadFile constructor, with ComputerAddr, 0x01 and 0x00
 * always in the same argument slots. The caller receives the returned package and later hands a
 * completed read package to the matching Parse method. Most parsers first call IsPackageIntegrated
 * with the byte count they expect and report failure through their bool result. ParseTest instead
 * checks that a file exists.
 */
using System;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region ReadWriteRegister

        //读取2200行寄存器数据
        public static PackageRequestReadData Read2200RegisterData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort RegisterAddrH = (ushort)(AddressMapping.WriteConfigRegisterAddrFor2200 >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(AddressMapping.WriteConfigRegisterAddrFor2200);

            // The high half comes from shifting right by 16, and the low half from a plain ushort
            // cast, which keeps only the bottom 16 bits. For example, 0x12345678 would give 0x1234
            // and 0x5678. This read uses the address and byte count stored under the
            // WriteConfig…For2200 names, so the reply length is fixed by
            // WriteConfigRegisterOccupancyFor2200 and not chosen by the caller.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH,
                RegisterAddrL, 0x00, timeout, tag, AddressMapping.WriteConfigRegisterOccupancyFor2200, beginRequestEvent,
               recvReplyEvent);
            return pack;
        }

        //2020读取设置行寄存器数据
        public static PackageRequestWriteData SetConfigRegisterFor2020(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort RegisterAddrH = (ushort)(AddressMapping.WriteConfigRegisterAddrFor2020 >> 16);
            //写地址低16位
            ushort RegisterAddrL = (ushort)(AddressMapping.WriteConfigRegisterAddrFor2020);

            // The length argument is the literal 1, so this request declares one byte whatever
            // data.Length is. data itself is passed on as given.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout, tag, bBroadcast, data, 1,
                beginRequestEvent, recvReplyEvent);

            return pack;

        }

        /// <summary>
        /// Set5359RegAddress
        /// </summary>
        public static PackageRequestWriteData Set5359RegAddress(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort RegisterAddrH = (ushort)(AddressMapping.Register5359Addres >> 16);
            //写地址低16位
            ushort RegisterAddrL = (ushort)(AddressMapping.Register5359Addres);

            // Here the byte count is data.Length, so the write size follows the caller's buffer. A
            // null data throws NullReferenceException on this statement before any package is
            // created.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return pack;

        }

        /// <summary>
        /// Read5359RegAddress
        /// </summary>
        public static PackageRequestReadData Read5359RegAddress(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, int dataLength, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort RegisterAddrH = (ushort)(AddressMapping.Register5359Addres >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(AddressMapping.Register5359Addres);

            // The caller picks dataLength instead of an occupancy constant. A parser checking this
            // reply should be given the same count.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH,
                RegisterAddrL, 0x00, timeout, tag, dataLength, beginRequestEvent,
               recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 不位移;读取统一芯片
        /// </summary>
        public static PackageRequestWriteData Write6867RegData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort RegisterAddrH = (ushort)(AddressMapping.Register6867RegAddress >> 16);
            //写地址低16位
            ushort RegisterAddrL = (ushort)(AddressMapping.Register6867RegAddress);

            // Write6867RegData and Read6867RegData address the same Register6867RegAddress. A
            // read-back of what was written here should therefore ask for data.Length bytes.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 不位移;读取统一芯片
        /// </summary>
        public static PackageRequestReadData Read6867RegData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, int dataLength, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort RegisterAddrH = (ushort)(AddressMapping.Register6867RegAddress >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(AddressMapping.Register6867RegAddress);

            // Like Read5359RegAddress, the reply length is left to the caller rather than taken
            // from an AddressMapping occupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH,
                RegisterAddrL, 0x00, timeout, tag, dataLength, beginRequestEvent,
               recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Set AreaCoefs Operate
        /// </summary>
        public static PackageRequestWriteData SetAreaCoefsOperate(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.AreaCoefsOperateAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.AreaCoefsOperateAddr);

            // The byte count is AreaCoefsOperateOccupancy, not data.Length, so the declared size
            // does not follow the buffer the caller passes.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.AreaCoefsOperateOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 配置寄存器 不保存，可回读
        /// </summary>
        public static PackageRequestWriteData SetConfigRegisterWriteType2(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.ConfigRegisterWriteType2Addr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.ConfigRegisterWriteType2Addr);

            //如果要设置的长度大于此配置器的长度，则只设置配置寄存器长度的数据
            int dataLen = data.Length;
            // Clamps the count to the register size. If the occupancy were 16, a 20-byte data
            // gives dataLen 16 and a 10-byte data keeps 10. The equal case gives the same result
            // either way, and a null data throws when its Length is read.
            if (dataLen >= AddressMapping.ConfigRegisterWriteType2Occupancy)
            {
                dataLen = AddressMapping.ConfigRegisterWriteType2Occupancy;
            }

            // data goes over whole, while dataLen tells the package how many of its bytes to use.
            // After the clamp, dataLen is never more than ConfigRegisterWriteType2Occupancy.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data, dataLen,
                beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 配置寄存器 可保存，不可回读
        /// </summary>
        public static PackageRequestWriteData SetConfigRegisterWrite3(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.ConfigRegisterWrite3Addr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.ConfigRegisterWrite3Addr);

            // The count is ConfigRegisterWrite3Occupancy regardless of data.Length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.ConfigRegisterWrite3Occupancy,
                beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 配置寄存器初始配置数据操作
        /// </summary>
        public static PackageRequestWriteData SetIntialRegConfigData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.IntialRegConfigAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.IntialRegConfigAddr);

            // As with the other fixed-size setters, IntialRegConfigOccupancy sets the declared
            // length and data.Length is not consulted.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.IntialRegConfigOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 矫正矩阵使能
        /// </summary>
        public static PackageRequestWriteData SetUseColorAdjustMatrix(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, bool isEnableClrMatrix, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A new byte array is zero-filled, so every byte after index 0 goes out as 0x00. Only
            // the first byte carries the choice.
            byte[] data = new byte[AddressMapping.UseColorAdjustMatrixOccupancy];
            // true puts 0x05 and false puts 0xFF into the first byte. These are the only two
            // values this method ever sends there.
            if (isEnableClrMatrix)
            {
                data[0] = 0x05;
            }
            else
            {
                data[0] = 0xFF;
            }

            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.UseColorAdjustMatrixAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.UseColorAdjustMatrixAddr);


            // The buffer and the declared length both come from UseColorAdjustMatrixOccupancy, so
            // they always agree.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.UseColorAdjustMatrixOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;

        }

        /// <summary>
        /// 配置寄存器3 只读 设置使用的振镜扫描板个数
        /// </summary>
        public static PackageRequestReadData ReadConfigRegiste3rRead(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort regAddrH = (ushort)(AddressMapping.Config3RegisterWriteAddr >> 16);
            //读地址低16位
            ushort regAddrL = (ushort)(AddressMapping.Config3RegisterWriteAddr);

            // Reads Config3RegisterOccupancy bytes from Config3RegisterWriteAddr.
            // ParseConfig4Register checks replies against the same count, and
            // SetConfigRegisterWrite4 writes the same address and count, so the three form a read,
            // parse and write set.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, regAddrH,
                regAddrL, 0x00, timeout, tag, AddressMapping.Config3RegisterOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析配置寄存器
        /// </summary>
        public static bool ParseConfig4Register(PackageRequestReadData pack, out byte[] configRegister)
        {
            // The integrity check uses Config3RegisterOccupancy, so the package should come from a
            // read of that length, such as ReadConfigRegiste3rRead.
            if (IsPackageIntegrated(pack, AddressMapping.Config3RegisterOccupancy))
            {
                // Clone hands the caller its own byte array, so editing configRegister afterwards
                // leaves pack.Data unchanged.
                configRegister = (byte[])pack.Data.Clone();//解析配置寄存器3
                return true;
            }
            else
            {
                // On failure the out value is null rather than an empty array, so callers must
                // test the bool before indexing it.
                configRegister = null;
                return false;
            }
        }

        /// <summary>
        ///写配置寄存器4
        /// </summary>
        public static PackageRequestWriteData SetConfigRegisterWrite4(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.Config3RegisterWriteAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.Config3RegisterWriteAddr);

            // Same address and same count as ReadConfigRegiste3rRead, so what this writes matches
            // the block that reader requests.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.Config3RegisterOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 设置使用的振镜扫描板个数
        /// </summary>
        public static PackageRequestWriteData SetConfigRegisterWrite4_1(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.ConfigRegisterWriteAddr4 >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.ConfigRegisterWriteAddr4);

            // Differs from SetConfigRegisterWrite4 only in the address, ConfigRegisterWriteAddr4.
            // The byte count still comes from Config3RegisterOccupancy.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.Config3RegisterOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 保存横纵坐标
        /// </summary>
        public static PackageRequestWriteData SetConfigRegisterWrite5(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.ConfigRegisterWriteAddr5 >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.ConfigRegisterWriteAddr5);

            // Same length rule as SetConfigRegisterWrite4_1, aimed at ConfigRegisterWriteAddr5.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.Config3RegisterOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 禁止控制板水平翻转
        /// </summary>
        public static PackageRequestWriteData SetConfigRegisterWrite6(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.ConfigRegisterWriteAddr6 >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.ConfigRegisterWriteAddr6);

            // Aimed at ConfigRegisterWriteAddr6. Changing Config3RegisterOccupancy changes the
            // declared size of all four writes from SetConfigRegisterWrite4 through this one, as
            // well as the read and parse that use it.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.Config3RegisterOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 特殊配置寄存器
        /// </summary>
        public static PackageRequestWriteData SetConfigSpecialRegisterWrite(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.ConfigSpecialRegisterAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.ConfigSpecialRegisterAddr);

            // ConfigSpecialRegisterOccupancy fixes the declared length. The caller's data.Length
            // is not checked against it here.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.ConfigSpecialRegisterOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }


        //设置2055板子寄存器
        public static PackageRequestWriteData Set2055RegisterWrite(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.Config2055RegisterAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.Config2055RegisterAddr);

            // Writes the whole 2055 block at Config2055RegisterAddr with
            // Config2055RegisterOccupancy bytes. Set2055UnitRegisterWrite writes one slice of the
            // same area.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.Config2055RegisterOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }


        //读取2055板子矩阵寄存器数据
        public static PackageRequestReadData Read2055RegisterData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort RegisterAddrH = (ushort)(AddressMapping.Config2055RegisterAddr >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(AddressMapping.Config2055RegisterAddr);

            // Reads the same whole block. Parse2055RegisterData checks the reply against the same
            // occupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout,
                 tag, AddressMapping.Config2055RegisterOccupancy,
                beginRequestEvent, recvReplyEvent);

            return pack;
        }

        //解析2055矩阵寄存器
        public static bool Parse2055RegisterData(PackageRequestReadData pack, out byte[] data)
        {
            // The out array is allocated first, so a failed check still yields
            // Config2055RegisterOccupancy zero bytes. This differs from the parsers here that
            // return null, so only the bool tells success apart.
            data = new byte[AddressMapping.Config2055RegisterOccupancy];
            int DataLength = pack.Data.Length;
            if (!IsPackageIntegrated(pack, AddressMapping.Config2055RegisterOccupancy))
            {
                return false;
            }
            else
            {
                // On success the out value is set from pack.Data directly, with no Clone or
                // Array.Copy. Its length is whatever pack.Data holds.
                data = pack.Data;
                return true;
            }
        }

        //设置2055板子寄存器
        public static PackageRequestWriteData Set2055UnitRegisterWrite(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, int unit, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址
            uint region = (uint)(AddressMapping.Config2055RegisterAddr + unit * 8);
            //写地址高16位
            ushort regAddrH = (ushort)(region >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(region);

            // The unit address is the 2055 base plus unit * 8, added before the split. For unit 3
            // the offset is 24 (0x18). If the base's low half were 0xFFF8, unit 1 would carry into
            // the high half and leave the low half 0x0000. Each unit steps 8 addresses and writes
            // Config2055UnitRegisterOccupancy bytes.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.Config2055UnitRegisterOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }


        //读取2055板子矩阵寄存器数据
        public static PackageRequestReadData Read2055UnitRegisterData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, int unit, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址
            uint region = (uint)(AddressMapping.Config2055RegisterAddr + unit * 8);
            //读地址高16位
            ushort RegisterAddrH = (ushort)(region >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(region);

            // Uses the same unit address formula as Set2055UnitRegisterWrite. Note that unit comes
            // before tag in this parameter list, while the writer takes it after data.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout,
                 tag, AddressMapping.Config2055UnitRegisterOccupancy,
                beginRequestEvent, recvReplyEvent);

            return pack;
        }

        //解析2055矩阵寄存器
        public static bool Parse2055UnitRegisterData(PackageRequestReadData pack, out byte[] data)
        {
            // Eight zero bytes are allocated up front so a failed check still returns a non-null
            // array. The integrity check itself uses Config2055UnitRegisterOccupancy, not this 8.
            data = new byte[8];
            int DataLength = pack.Data.Length;
            if (!IsPackageIntegrated(pack, AddressMapping.Config2055UnitRegisterOccupancy))
            {
                return false;
            }
            else
            {
                // On success the out value is pack.Data as returned, so its length follows the
                // reply rather than the 8 allocated above.
                data = pack.Data;
                return true;
            }
        }

        //通用包获取文件数据
        public static PackageRequestReadFile ReadTest(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int registerAddr, int readCount, int timeout, string tag, string fileName, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort RegisterAddrH = (ushort)(registerAddr >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(registerAddr);
            // Takes a caller-supplied address and readCount instead of an AddressMapping entry. It
            // builds a PackageRequestReadFile that also carries fileName, and ParseTest then works
            // from that package's FileNameWithPath.
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout,
                tag, readCount, fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Success depends only on a file existing at pack.FileNameWithPath. No IsPackageIntegrated
        /// or size test is applied to the package here.
        /// </summary>
        public static bool ParseTest(PackageRequestReadFile pack, out string fileName)
        {
            // fileName is assigned before the branch because an out parameter must be set on every
            // return path.
            fileName = "";
            if (!System.IO.File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            else
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(pack.FileNameWithPath);
                // The out value is the full FileNameWithPath from the package, not the fileName
                // argument given to ReadTest.
                fileName = pack.FileNameWithPath;
                return true;
            }
        }

        /// <summary>
        /// Reads GeneralPurposeRegisterOccupancy bytes from GeneralPurposeRegisterAddr.
        /// ParseWheelReadingCureParameterToFactoryAreaData checks replies against the same count.
        /// </summary>
        public static PackageRequestReadData ReadWheelReadingCureParameterToFactoryAreaData(string portName, byte addr,
            byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort RegisterAddrH = (ushort)(AddressMapping.GeneralPurposeRegisterAddr >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(AddressMapping.GeneralPurposeRegisterAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout,
                tag, AddressMapping.GeneralPurposeRegisterOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Turns a completed general-purpose register read into a single ushort.
        /// </summary>
        public static bool ParseWheelReadingCureParameterToFactoryAreaData(PackageRequestReadData pack, out ushort data)
        {
            // 0 is what callers see when the integrity check fails.
            data = 0;
            int DataLength = pack.Data.Length;
            if (!IsPackageIntegrated(pack, AddressMapping.GeneralPurposeRegisterOccupancy))
            {
                return false;
            }
            else
            {
                // Only the first byte is used, widened to ushort, so the result lies between 0 and
                // 255 and any further bytes are ignored. A first byte of 0xC8 yields 200.
                data = pack.Data[0];
                return true;
            }
        }

        /// <summary>
        /// 读取参数块通道
        /// </summary>
        public static PackageRequestReadData ReadOnePackageSBParameters(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The parameter block sits at the fixed address 0x02000000, which splits into a high
            // half of 0x0200 and a low half of 0x0000.
            uint RegisterAddr = 0x02000000u;
            //读地址高16位
            ushort RegisterAddrH = (ushort)(RegisterAddr >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(RegisterAddr);

            // The length comes from MAX_PARAMETER_TABLE_LEN, so this overload always asks for a
            // full table.
            int dataLen = SyveTra.GigabitSystem.Common.MaxValueInfo.MAX_PARAMETER_TABLE_LEN;

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout, tag, dataLen, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Overload for the same 0x02000000 address with a caller-chosen dataLength. Pair it with
        /// the ParseOnePackageSBParameters overload that takes dataLength, so both sides expect the
        /// same count.
        /// </summary>
        public static PackageRequestReadData ReadOnePackageSBParameters(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, int dataLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint RegisterAddr = 0x02000000u;
            //读地址高16位
            ushort RegisterAddrH = (ushort)(RegisterAddr >> 16);
            //读地址低16位
            ushort RegisterAddrL = (ushort)(RegisterAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout, tag, dataLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Checks the reply against MAX_PARAMETER_TABLE_LEN, matching the
        /// ReadOnePackageSBParameters overload without a length argument.
        /// </summary>
        public static bool ParseOnePackageSBParameters(PackageRequestReadData pack, out byte[] data)
        {
            int dataLen = SyveTra.GigabitSystem.Common.MaxValueInfo.MAX_PARAMETER_TABLE_LEN;
            if (!IsPackageIntegrated(pack, dataLen))
            {
                data = null;
                return false;
            }
            else
            {
                data = new byte[dataLen];
                // A fresh array of exactly dataLen bytes is filled from offset 0. The caller gets
                // storage separate from pack.Data, and any bytes past dataLen are left out.
                Array.Copy(pack.Data, 0, data, 0, dataLen);
                return true;
            }
        }

        /// <summary>
        /// Same as the overload above, but the expected count is dataLength. It should equal the
        /// value given to the matching reader.
        /// </summary>
        public static bool ParseOnePackageSBParameters(PackageRequestReadData pack, int dataLength, out byte[] data)
        {
            if (!IsPackageIntegrated(pack, dataLength))
            {
                data = null;
                return false;
            }
            else
            {
                // Copies exactly dataLength bytes from offset 0 into a new array owned by the
                // caller.
                data = new byte[dataLength];
                Array.Copy(pack.Data, 0, data, 0, dataLength);
                return true;
            }
        }

        /// <summary>
        /// Writes MAX_PARAMETER_TABLE_LEN bytes from data to 0x02000000, the same address and
        /// full-table count the length-free reader and parser use. data.Length is not consulted.
        /// </summary>
        public static PackageRequestWriteData SetOnePackageSBParameters(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint RegisterAddr = 0x02000000u;
            //写地址高16位
            ushort RegisterAddrH = (ushort)(RegisterAddr >> 16);
            //写地址低16位
            ushort RegisterAddrL = (ushort)(RegisterAddr);

            int dataLen = SyveTra.GigabitSystem.Common.MaxValueInfo.MAX_PARAMETER_TABLE_LEN;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr,
                scanBoardAddr, RegisterAddrH, RegisterAddrL, 0x00, timeout, tag, bBroadcast, data, dataLen, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 配置寄存器3 低噪声漂移补偿
        /// </summary>
        public static PackageRequestReadData ReadLowAshCompensation(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort regAddrH = (ushort)(AddressMapping.LowAshCompensationAddr >> 16);
            //读地址低16位
            ushort regAddrL = (ushort)(AddressMapping.LowAshCompensationAddr);

            // LowAshCompensationAddr and LowAshCompensationOccupancy are shared by this reader,
            // ParseLowAshCompensation and SetLowAshCompensation, so changing either constant moves
            // all three together.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, regAddrH,
                regAddrL, 0x00, timeout, tag, AddressMapping.LowAshCompensationOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static bool ParseLowAshCompensation(PackageRequestReadData pack, out byte[] data)
        {
            // The array allocated here is kept only on success. The failure branch replaces it
            // with null.
            data = new byte[AddressMapping.LowAshCompensationOccupancy];
            if (!IsPackageIntegrated(pack, AddressMapping.LowAshCompensationOccupancy))
            {
                data = null;
                return false;
            }
            else
            {
                // Copies exactly LowAshCompensationOccupancy bytes from offset 0 into the caller's
                // own array.
                Array.Copy(pack.Data, 0, data, 0, AddressMapping.LowAshCompensationOccupancy);
                return true;
            }
        }

        public static PackageRequestWriteData SetLowAshCompensation(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
           int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.LowAshCompensationAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.LowAshCompensationAddr);

            // The declared byte count is the occupancy constant, independent of data.Length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.LowAshCompensationOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 降低高对比度
        /// </summary>
        public static PackageRequestReadData ReadReduceHighContrast(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            //读地址高16位
            ushort regAddrH = (ushort)(AddressMapping.ReduceHighContrastAddr >> 16);
            //读地址低16位
            ushort regAddrL = (ushort)(AddressMapping.ReduceHighContrastAddr);

            // Same pattern as the low-noise pair: ReduceHighContrastAddr and
            // ReduceHighContrastOccupancy are shared with ParseReduceHighContrast and
            // SetReduceHighContrast.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, regAddrH,
                regAddrL, 0x00, timeout, tag, AddressMapping.ReduceHighContrastOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static bool ParseReduceHighContrast(PackageRequestReadData pack, out byte[] data)
        {
            data = new byte[AddressMapping.ReduceHighContrastOccupancy];
            if (!IsPackageIntegrated(pack, AddressMapping.ReduceHighContrastOccupancy))
            {
                data = null;
                return false;
            }
            else
            {
                // Success yields a separate array holding exactly ReduceHighContrastOccupancy
                // bytes, and failure yields null.
                Array.Copy(pack.Data, 0, data, 0, AddressMapping.ReduceHighContrastOccupancy);
                return true;
            }
        }

        /// <summary>
        /// Unlike the other setters in this file, this one takes an int, reduceHighData, and builds
        /// the byte buffer itself instead of receiving one.
        /// </summary>
        public static PackageRequestWriteData SetReduceHighContrast(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
           int timeout, string tag, bool bBroadcast, int reduceHighData, BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // PatchDataWithoutUnLockCodes receives the occupancy count and reduceHighData and
            // returns the buffer through out. The same count is then passed as the write length,
            // so buffer size and declared length both come from one constant.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ReduceHighContrastOccupancy, reduceHighData);

            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.ReduceHighContrastAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.ReduceHighContrastAddr);

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01,
                portAddr, scanBoardAddr, regAddrH, regAddrL, 0x00, timeout, tag, bBroadcast, data,
                AddressMapping.ReduceHighContrastOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 开启除尘自适应功能 （扫描缺陷自检）
        /// </summary>

        public static bool ParseEnSwipErrorPoint(PackageRequestReadData pack, out byte[] data)
        {
            // EnSwipErrorPointOccupancy is both the count this parser expects and the count
            // SetEnSwipErrorPoint writes to EnSwipErrorPointAddr. As in the other copy-based
            // parsers, failure yields null.
            data = new byte[AddressMapping.EnSwipErrorPointOccupancy];
            if (!IsPackageIntegrated(pack, AddressMapping.EnSwipErrorPointOccupancy))
            {
                data = null;
                return false;
            }
            else
            {
                // Copies exactly EnSwipErrorPointOccupancy bytes from offset 0, so the caller's
                // array does not share storage with pack.Data.
                Array.Copy(pack.Data, 0, data, 0, AddressMapping.EnSwipErrorPointOccupancy);
                return true;
            }
        }

        public static PackageRequestWriteData SetEnSwipErrorPoint(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
           int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            //写地址高16位
            ushort regAddrH = (ushort)(AddressMapping.EnSwipErrorPointAddr >> 16);
            //写地址低16位
            ushort regAddrL = (ushort)(AddressMapping.EnSwipErrorPointAddr);

            // The declared length is EnSwipErrorPointOccupancy, not data.Length, matching the
            // count the parser above checks.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, regAddrH,
                regAddrL, 0x00, timeout, tag, bBroadcast, data, AddressMapping.EnSwipErrorPointOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        #endregion
    }
}
