/*
 * Builds read and write request packages for single registers on a scan board and decodes the
 * replies, covering line correction switches, bright/dark line state, the coefficient source, the
 * display modes used when a cable or signal is lost, the blank-group code, the line offset, the
 * 2-bit colour codes and the per-colour gains. Each builder splits a 32-bit AddressMapping address
 * into high and low 16-bit halves, sizes the payload or read length from the matching Occupancy
 * constant, and returns the package without sending it. Each Parse method takes the reply to its
 * matching Read request, checks it with IsPackageIntegrated against the same occupancy, and only
 * then decodes Data. On failure a Parse method returns false and leaves a 0xFF enum sentinel, a
 * zero or a null in its outputs. All methods are static and this file keeps no state of its own
 * beyond reading ComputerAddr and AddressMapping.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 设置亮灭线校正开

        /// <summary>
        /// 设置亮灭线修正开/关，仅设置修正开/关，不影响设置的类型和是否保留修正开关前的清初信息（清初信息可为零）
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">子网地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">等待超时时间</param>
        /// <param name="tag">自定义字驶瘩</param>
        /// <param name="bBroadcast">是否为广播包</param>
        /// <param name="isOpenCorrect">是否开启亮暗线校正</param>
        /// <param name="type">CorrectType枚举类型-校正类型，</param>
        /// <param name="beginRequestEvent">发送开始事件</param>
        /// <param name="recvReplyEvent">收到回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetLowlumCorrectionOn(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            bool isOpenCorrect,
            CorrectType type,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload length is the register's occupancy. New byte arrays start zeroed, so
            // only byte 0 is set below and any further bytes go out as zero.
            byte[] dataBytes = new byte[AddressMapping.LowlumCorrectionOnOccupancy];

            dataBytes[0] = 0x01;       //此处按论坛要求改为一直开启8行修正模式

            // The 32-bit register address is split into two 16-bit halves for the package. For
            // example, 0x00120034 gives high 0x0012 and low 0x0034. Every builder in this file
            // uses the same split.
            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.LowlumCorrectionOnAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.LowlumCorrectionOnAddr;
            // The packet length passed here is LowlumCorrectionOnOccupancy, the same size the
            // buffer was allocated with.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.LowlumCorrectionOnOccupancy, beginRequestEvent, recvReplyEvent);

            // Nothing is transmitted here. The caller decides when to send the returned request.
            return request;
        }

        #endregion

        #region 设置亮灭线修正开关
        /// <summary>
        /// 设置亮灭线修正开关
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">子网地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">等待超时时间</param>
        /// <param name="tag">自定义字驶瘩</param>
        /// <param name="bBroadcast">是否为广播包</param>
        /// <param name="isOpenCorrect">是否开启亮暗线校正</param>
        /// <param name="type">CorrectType枚举类型-校正类型，</param>
        /// <param name="retainClrInfo">是否保留清初当中信息</param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetCorrectionOnROE(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            bool isOpenCorrect,
            CorrectType type,
            bool retainClrInfo,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // One status byte carries several flags, so it is built by OR-ing bits into a zeroed
            // byte 0.
            byte[] dataBytes = new byte[AddressMapping.CorrectionOnOccupancy];
            dataBytes[0] = 0x00;
            // Bit 0 is the on/off switch.
            dataBytes[0] |= (byte)((isOpenCorrect ? 1 : 0) << 0);
            // The type's numeric value is shifted to start at bit 1. Only values 0 and 1 stay
            // clear of bit 2, which holds the retain flag.
            dataBytes[0] |= (byte)(((int)type) << 1);
            // Bit 2 is inverted: it is set when retainClrInfo is false and clear when the cleared
            // information should be kept.
            dataBytes[0] |= (byte)((retainClrInfo ? 0 : 1) << 2);
            // Bit 7 is set only when correction is turned on. Example: on, type value 1 and
            // retainClrInfo false give 0x01 | 0x02 | 0x04 | 0x80 = 0x87. Off, type value 0 and
            // retainClrInfo true give 0x00.
            if (isOpenCorrect)
            {
                dataBytes[0] |= 1 << 7;       //相关8行标志位
            }

            // This writes to CorrectionOnAddr, the same register and length that
            // SetCorrectionOnROELine uses. The two methods differ only in the flag bit they add
            // when correction is on.
            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.CorrectionOnAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.CorrectionOnAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.CorrectionOnOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }
        #endregion

        /// <summary>
        /// R-OE 亮暗线修正行数是1024行 新增20120827
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isOpenCorrect"></param>
        /// <param name="type"></param>
        /// <param name="retainClrInfo"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetCorrectionOnROELine(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            bool isOpenCorrect,
            CorrectType type,
            bool retainClrInfo,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Bits 0 to 2 are built exactly as in SetCorrectionOnROE, OR-ed into a zeroed byte.
            byte[] dataBytes = new byte[AddressMapping.CorrectionOnOccupancy];
            dataBytes[0] = 0x00;
            dataBytes[0] |= (byte)((isOpenCorrect ? 1 : 0) << 0);
            dataBytes[0] |= (byte)(((int)type) << 1);
            dataBytes[0] |= (byte)((retainClrInfo ? 0 : 1) << 2);
            // Bit 6 is used here in place of SetCorrectionOnROE's bit 7. Example: on, type value 1
            // and retainClrInfo false give 0x01 | 0x02 | 0x04 | 0x40 = 0x47.
            if (isOpenCorrect)
            {
                dataBytes[0] |= 1 << 6;       // ROE 8行相关标志位
            }

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.CorrectionOnAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.CorrectionOnAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.CorrectionOnOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }
        #region 设置亮暗线校正状态
        /// <summary>
        /// The caller's stateByte goes unchanged into byte 0 of the bright/dark line state
        /// register. No bits are composed or checked, so the caller owns the whole byte layout.
        /// </summary>
        public static PackageRequestWriteData SetBrightDarkLineFixState(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, bool bBroadcast, byte stateByte, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes = new byte[AddressMapping.BrightDarkLineFixStateOccupancy];
            dataBytes[0] = stateByte;
            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.BrightDarkLineFixStateAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.BrightDarkLineFixStateAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.BrightDarkLineFixStateOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// The payload and length match SetBrightDarkLineFixState, but the target is
        /// BrightDarkLineFixStateExAddr. The length comes from the shared
        /// BrightDarkLineFixStateOccupancy, not a separate Ex constant.
        /// </summary>
        public static PackageRequestWriteData SetBrightDarkLineFixStateEx(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, bool bBroadcast, byte stateByte, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes = null;

            #region 新增20120824 OE性能改造扩充亮暗线校正功能到1024行 Y
            dataBytes = new byte[AddressMapping.BrightDarkLineFixStateOccupancy];
            dataBytes[0] = stateByte;
            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.BrightDarkLineFixStateExAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.BrightDarkLineFixStateExAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.BrightDarkLineFixStateOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
            #endregion
        }
        #endregion



        #region 读取&设置色温矫正系数来源类型
        public static PackageRequestReadData ReadCoefficientSource(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.CoefficientSourceAddr >> 16);
            UInt16 readStatusAddrLow = (UInt16)AddressMapping.CoefficientSourceAddr;
            // Read requests carry no payload and no broadcast flag. The length to read is
            // CoefficientSourceOccupancy, the same value ParseCoefficientSource checks the reply
            // against.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, readStatusAddrHigh, readStatusAddrLow, 0x00, timeout, tag, AddressMapping.CoefficientSourceOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        public static bool ParseCoefficientSource(PackageRequestReadData pack, out CoefficientSourceType coefficientSource)
        {
            // A reply that IsPackageIntegrated rejects for this occupancy yields the 0xFF sentinel
            // cast to the enum and false.
            if (!IsPackageIntegrated(pack, AddressMapping.CoefficientSourceOccupancy))
            {
                coefficientSource = (CoefficientSourceType)0xFF;
                return false;
            }
            int source;
            // ParseData turns the register bytes into one int before it is mapped to the enum.
            ParseData(pack, out source);
            // Enum.Parse on the decimal text of a number accepts any numeric value, defined or
            // not, so a raw 7 becomes (CoefficientSourceType)7. IsDefined below is the step that
            // rejects values with no named member.
            object enum1 = System.Enum.Parse(typeof(CoefficientSourceType), source.ToString());
            if (System.Enum.IsDefined(typeof(CoefficientSourceType), enum1))
            {
                coefficientSource = (CoefficientSourceType)enum1;
                return true;
            }
            // Undefined values get the same 0xFF sentinel as a rejected reply, so only the return
            // value tells success from failure.
            coefficientSource = (CoefficientSourceType)0xFF;
            return false;
        }

        /// <summary>
        /// 设置色温矫正系数来源类型
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">子网地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">等待超时时间</param>
        /// <param name="tag">自定义字驶瘩</param>
        /// <param name="bBroadcast">是否为广播包</param>
        /// <param name="coefficienceSource">系数来源类型</param>
        /// <param name="beginRequestEvent">发送开始事件</param>
        /// <param name="recvReplyEvent">收到回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetCoefficientSource(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            CoefficientSourceType coefficienceSource,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes;
            // The enum's numeric value is passed to PatchDataWithoutUnLockCodes, which produces
            // dataBytes at CoefficientSourceOccupancy length. ParseCoefficientSource reads the
            // value back through ParseData.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.CoefficientSourceOccupancy, (int)coefficienceSource);

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.CoefficientSourceAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.CoefficientSourceAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.CoefficientSourceOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }
        #endregion

		#region Read-Modify-Write User Area
		/// <summary>
		/// R-OE性能改造新增掉线模式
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
		public static PackageRequestReadData ReadShowLastFrameWhenCableNotConected(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
		{
			UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.ShowLastFrameWhenCableNotConectedAddr >> 16);
			UInt16 readStatusAddrLow = (UInt16)AddressMapping.ShowLastFrameWhenCableNotConectedAddr;
			// This reads the register at ShowLastFrameWhenCableNotConectedAddr, the same address
			// and length as ReadDisplayModeWhenNoSignal. The two methods differ only in how the
			// reply is parsed.
			PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, readStatusAddrHigh, readStatusAddrLow, 0x00, timeout, tag, AddressMapping.ShowLastFrameWhenCableNotConectedOccupancy, beginRequestEvent, recvReplyEvent);

			return request;
		}

		/// <summary>
		/// The whole register value is decoded as one ShowTypeWhenPortDisconnected.
		/// ParseDisplayModeWhenNoSignal instead reads two modes out of byte 0 of the same register.
		/// </summary>
		public static bool ParseShowLastFrameWhenCableNotConected(PackageRequestReadData pack, out ShowTypeWhenPortDisconnected showMode)
		{
			if (!IsPackageIntegrated(pack, AddressMapping.ShowLastFrameWhenCableNotConectedOccupancy))
			{
				showMode = (ShowTypeWhenPortDisconnected)0xFF;
				return false;
			}
			int indexInt;
			ParseData(pack, out indexInt);
			// As in ParseCoefficientSource, Parse accepts undefined numbers and IsDefined decides.
			// Any failure leaves showMode as the 0xFF sentinel and returns false.
			object enum1 = System.Enum.Parse(typeof(ShowTypeWhenPortDisconnected), indexInt.ToString());
			if (System.Enum.IsDefined(typeof(ShowTypeWhenPortDisconnected), enum1))
			{
				showMode = (ShowTypeWhenPortDisconnected)enum1;
				return true;
			}
			showMode = (ShowTypeWhenPortDisconnected)0xFF;
			return false;
		}

		public static PackageRequestWriteData SetShowLastFrameWhenCableNotConected(String portName,
			byte addr,
			byte portAddr,
			UInt16 scanBoardAddr,
			int timeout, String tag, bool bBroadcast,
			ShowTypeWhenPortDisconnected showMode,
			BeginPackageRequestEventHandler beginRequestEvent,
			CompletePackageRequestEventHandler recvReplyEvent)
		{
			byte[] dataBytes;
			// One enum value is encoded over the full ShowLastFrameWhenCableNotConectedOccupancy
			// span at this address. SetDisplayModeWhenNoSignal writes two modes to that same span.
			PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.ShowLastFrameWhenCableNotConectedOccupancy, (int)showMode);

			UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.ShowLastFrameWhenCableNotConectedAddr >> 16);
			UInt16 writeStatusAddrLow = (UInt16)AddressMapping.ShowLastFrameWhenCableNotConectedAddr;
			PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.ShowLastFrameWhenCableNotConectedOccupancy, beginRequestEvent, recvReplyEvent);

			return request;
		}

		/// <summary>
		/// R-OE无信号时屏幕显示模式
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
		public static PackageRequestReadData ReadDisplayModeWhenNoSignal(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
		{
			UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.ShowLastFrameWhenCableNotConectedAddr >> 16);
			UInt16 readStatusAddrLow = (UInt16)AddressMapping.ShowLastFrameWhenCableNotConectedAddr;
			// This request is identical to the one from ReadShowLastFrameWhenCableNotConected;
			// pass its reply to ParseDisplayModeWhenNoSignal.
			PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr,
				addr, 0x01, portAddr, scanBoardAddr, readStatusAddrHigh, readStatusAddrLow,
				0x00, timeout, tag, AddressMapping.ShowLastFrameWhenCableNotConectedOccupancy, beginRequestEvent, recvReplyEvent);

			return request;
		}

		public static bool ParseDisplayModeWhenNoSignal(PackageRequestReadData pack, out DisplayModeType offLineStatusType, out DisplayModeType noDVIStatusType)
		{
			// Both outputs start at the 0xFF sentinel, so every early return leaves them assigned.
			offLineStatusType = (DisplayModeType)0xFF;
			noDVIStatusType = (DisplayModeType)0xFF;
			if (!IsPackageIntegrated(pack, AddressMapping.ShowLastFrameWhenCableNotConectedOccupancy))
			{
				return false;
			}
			// Both modes come from byte 0 of the reply, with 0 and 2 passed as the index to
			// ParseDisplayModeByIndex. If the first succeeds and the second fails,
			// offLineStatusType keeps its parsed value while the method returns false. Check the
			// return value before using either output.
			if (!ParseDisplayModeByIndex(pack.Data[0], 0, out offLineStatusType))
			{
				return false;
			}
			if (!ParseDisplayModeByIndex(pack.Data[0], 2, out noDVIStatusType))
			{
				return false;
			}
			return true;
		}

		public static PackageRequestWriteData SetDisplayModeWhenNoSignal(String portName,
			byte addr,
			byte portAddr,
			UInt16 scanBoardAddr,
			int timeout, String tag, bool bBroadcast,
			DisplayModeType offLineStatusType,
			DisplayModeType noDVIStatusType,
			BeginPackageRequestEventHandler beginRequestEvent,
			CompletePackageRequestEventHandler recvReplyEvent)
		{

			// The 0xFF sentinel that a failed ParseDisplayModeWhenNoSignal leaves behind is
			// refused here with a null request, so callers must handle null. Other values are
			// passed on without a range check.
			if (offLineStatusType == (DisplayModeType)0xFF)
			{
				return null;
			}
			if (noDVIStatusType == (DisplayModeType)0xFF)
			{
				return null;
			}

			byte[] dataBytes = null;
			// MakeDisplayModeBytes builds the payload from both modes. The write then sends
			// ShowLastFrameWhenCableNotConectedOccupancy bytes, the length the parse side checks.
			MakeDisplayModeBytes(offLineStatusType, noDVIStatusType, out dataBytes);

			UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.ShowLastFrameWhenCableNotConectedAddr >> 16);
			UInt16 writeStatusAddrLow = (UInt16)AddressMapping.ShowLastFrameWhenCableNotConectedAddr;
			PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr,
				addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow,
				0x00, timeout, tag, bBroadcast, dataBytes,
				AddressMapping.ShowLastFrameWhenCableNotConectedOccupancy, beginRequestEvent, recvReplyEvent);

			return request;
		}
		#endregion Read-Modify-Write User Area

        #region 倒空白
        /// <summary>
        /// 读取倒空白编组数据
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">子网地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">等待超时时间</param>
        /// <param name="tag">自定义字驶瘩</param>
        /// <param name="beginRequestEvent">发送开始事件</param>
        /// <param name="recvReplyEvent">收到回应事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadABCDCode(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.ABCDCodeAddr >> 16);
            UInt16 readStatusAddrLow = (UInt16)AddressMapping.ABCDCodeAddr;
            // This reads the packed blank-group register. ParseABCDCode expands the reply into one
            // entry per 4-bit code.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, readStatusAddrHigh, readStatusAddrLow, 0x00, timeout, tag, AddressMapping.ABCDCodeOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析倒空白编组数据
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="aBCDCode"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool ParseABCDCode(PackageRequestReadData pack, out byte[] aBCDCode, out int length)
        {
            aBCDCode = null;
            length = 0;

            // On a rejected reply, aBCDCode stays null and length stays 0.
            if (!IsPackageIntegrated(pack, AddressMapping.ABCDCodeOccupancy))
            {
                return false;
            }

            byte[] abcdBuf = new byte[AddressMapping.ABCDCodeOccupancy];
            // ParseBytes supplies the raw register bytes through its out parameter.
            ParseBytes(pack, out abcdBuf);
            // Each register byte holds two 4-bit codes, so the output is twice the occupancy long.
            aBCDCode = new byte[AddressMapping.ABCDCodeOccupancy*2];
            for (int i = 0; i < AddressMapping.ABCDCodeOccupancy; i++)
            {
                // The low nibble comes first, then the high nibble. Example: register byte 0x3A
                // gives entries 0x0A and 0x03. With two register bytes 0x3A 0x51, the result is
                // 0x0A, 0x03, 0x01, 0x05.
                aBCDCode[i * 2] = (byte)(abcdBuf[i] & 0x0F);
                aBCDCode[i * 2 + 1] = (byte)((abcdBuf[i] & 0xF0)>>4);
            }

            // On success, length equals aBCDCode.Length.
            length = AddressMapping.ABCDCodeOccupancy*2;

            return true;
        }

        /// <summary>
        /// 设置倒空白编组数据
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">子网地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">等待超时时间</param>
        /// <param name="tag">自定义字驶瘩</param>
        /// <param name="bBroadcast">是否为广播包</param>
        /// <param name="aBCDCode">倒空白编组数据数组</param>
        /// <param name="beginRequestEvent">发送开始事件</param>
        /// <param name="recvReplyEvent">收到回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetABCDCode(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            byte[] aBCDCode,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {

            // The input must hold exactly two entries per register byte, matching ParseABCDCode's
            // output length. Any other length returns null instead of a request.
            if (aBCDCode.Length != AddressMapping.ABCDCodeOccupancy*2)
            {
                return null;
            }

            byte[] writeBuffer = new byte[AddressMapping.ABCDCodeOccupancy];
            for (int i = 0; i < AddressMapping.ABCDCodeOccupancy; i++)
            {
                // This is the inverse of ParseABCDCode: entry 2i becomes the low nibble and entry
                // 2i+1 the high nibble, each masked to 4 bits. So 0x0A and 0x03 pack to 0x3A, and
                // an entry such as 0x1F contributes only 0xF.
                writeBuffer[i] = (byte)(((aBCDCode[i * 2] & 0x0F)) + ((aBCDCode[i * 2 + 1]&0x0F)<<4));
            }

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.ABCDCodeAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.ABCDCodeAddr;
            // The payload is writeBuffer, the packed half-length array, not the caller's aBCDCode.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow,
                0x00, timeout, tag, bBroadcast, writeBuffer,
                AddressMapping.ABCDCodeOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }
        #endregion

        #region 设置行数
        /// <summary>
        /// 读取偏移行数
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
        public static PackageRequestReadData ReadLineBias(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.LineBiasAddr >> 16);
            UInt16 readStatusAddrLow = (UInt16)AddressMapping.LineBiasAddr;
            // This reads the line offset register; ParseLineBias decodes the reply.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                                                                             scanBoardAddr, readStatusAddrHigh,
                                                                             readStatusAddrLow, 0x00, timeout, tag,
                                                                             AddressMapping.LineBiasOccupancy,
                                                                             beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析偏移行数
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="linesBias"></param>
        /// <returns></returns>
        public static bool ParseLineBias(PackageRequestReadData pack, out int linesBias)
        {
            // On a rejected reply, linesBias is 0, which is also a plausible offset. The bool
            // return is the only failure signal.
            if (!IsPackageIntegrated(pack, AddressMapping.LineBiasOccupancy))
            {
                linesBias = 0;
                return false;
            }

            // ParseData turns the register bytes into the int. SetLineBias writes values back
            // through PatchDataWithoutUnLockCodes at the same occupancy.
            ParseData(pack, out linesBias);
            return true;
        }

        /// <summary>
        /// 设置偏移行数
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">子网地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">等待超时时间</param>
        /// <param name="tag">自定义字驶瘩</param>
        /// <param name="bBroadcast">是否为广播包</param>
        /// <param name="lineBias">偏移行数</param>
        /// <param name="beginRequestEvent">发送开始事件</param>
        /// <param name="recvReplyEvent">收到回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetLineBias(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            int lineBias,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes;
            // The int is encoded by PatchDataWithoutUnLockCodes at LineBiasOccupancy. There is no
            // range check here, so the caller must keep lineBias within what that many bytes hold.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.LineBiasOccupancy, lineBias);

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.LineBiasAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.LineBiasAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.LineBiasOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }
        #endregion

        #region 普屏下的RGB码值读写方法

        /// <summary>
        /// 读取RGB码值
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">子网地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">等待超时时间</param>
        /// <param name="tag">自定义字驶瘩</param>
        /// <param name="beginRequestEvent">发送开始事件</param>
        /// <param name="recvReplyEvent">收到回应事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadRgbCode(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.RgbCodeAddr >> 16);
            UInt16 readStatusAddrLow = (UInt16)AddressMapping.RgbCodeAddr;
            // This reads the packed colour code register that ParseRgbCode splits into four 2-bit
            // fields.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                                                                             scanBoardAddr, readStatusAddrHigh,
                                                                             readStatusAddrLow, 0x00, timeout, tag,
                                                                             AddressMapping.RgbCodeOccupancy,
                                                                             beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析RGB码值
        /// </summary>
        /// <param name="pack">写的数据包</param>
        /// <param name="red">第一个字节红色码值</param>
        /// <param name="green">第二个字节绿色码值</param>
        /// <param name="blue">第三个字节蓝色码值</param>
        /// <param name="virtualRed">第四个字节虚拟红色码值</param>
        /// <returns></returns>
        public static bool ParseRgbCode(PackageRequestReadData pack, out byte red, out byte green, out byte blue, out byte virtualRed)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.RgbCodeOccupancy))
            {
                red = 0;
                green = 0;
                blue = 0;
                virtualRed = 0;
                return false;
            }
            int rgbCode;
            // The register value is read as one int and then split into bit fields.
            ParseData(pack, out rgbCode);

            // Bits 0-1 are red, 2-3 green, 4-5 blue, and everything from bit 6 up is virtualRed.
            // Example: 0xE4 (binary 1110 0100) gives red 0, green 1, blue 2 and virtualRed 3.
            red = Convert.ToByte(rgbCode & 0x03);
            green = Convert.ToByte((rgbCode & 0x0C) >> 2);
            blue = Convert.ToByte((rgbCode & 0x30) >> 4);
            virtualRed = Convert.ToByte(rgbCode >> 6);

            return true;
        }

        /// <summary>
        /// 设置RGB码值
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">子网地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">等待超时时间</param>
        /// <param name="tag">自定义字驶瘩</param>
        /// <param name="bBroadcast">是否为广播包</param>
        /// <param name="red">第一个字节红色码值</param>
        /// <param name="green">第二个字节绿色码值</param>
        /// <param name="blue">第三个字节蓝色码值</param>
        /// <param name="virtualRed">第四个字节虚拟红色码值</param>
        /// <param name="beginRequestEvent">发送开始事件</param>
        /// <param name="recvReplyEvent">收到回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetRgbCode(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            byte red,
            byte green,
            byte blue,
            byte virtualRed,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes;
            // The four codes are packed into bits 0-1, 2-3, 4-5 and 6 upward, the inverse of
            // ParseRgbCode. Example: red 0, green 1, blue 2 and virtualRed 3 give 0 | 4 | 32 | 192
            // = 228 (0xE4). Values are not masked, so each must be 0 to 3; a red of 4 would set
            // bit 2 and read back as green 1.
            int rgbCode = red | (green << 2) | (blue << 4) | (virtualRed << 6);
            // The packed int is encoded at RgbCodeOccupancy, the same length ParseRgbCode checks
            // on read.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.RgbCodeOccupancy, rgbCode);

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.RgbCodeAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.RgbCodeAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.RgbCodeOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        #endregion

        #region 设置增益
        public static PackageRequestReadData ReadRgain(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.RgainAddr >> 16);
            UInt16 readStatusAddrLow = (UInt16)AddressMapping.RgainAddr;
            // The red, green, blue and virtual red gains each have their own AddressMapping
            // address and occupancy. Their read, parse and write methods are otherwise identical
            // and differ only in those constants.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                                                                             scanBoardAddr, readStatusAddrHigh,
                                                                             readStatusAddrLow, 0x00, timeout, tag,
                                                                             AddressMapping.RgainOccupancy,
                                                                             beginRequestEvent, recvReplyEvent);

            return request;
        }

        public static bool ParseRgain(PackageRequestReadData pack, out int rgain)
        {
            // A rejected reply gives rgain 0 and false. Only the return value separates that from
            // a real zero gain.
            if (!IsPackageIntegrated(pack, AddressMapping.RgainOccupancy))
            {
                rgain = 0;
                return false;
            }

            // ParseData decodes the register bytes into the int, the inverse of the encoding
            // SetRgain uses.
            ParseData(pack, out rgain);
            return true;
        }

        public static PackageRequestWriteData SetRgain(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            int rgain,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes;
            // The gain is written as an int through PatchDataWithoutUnLockCodes at RgainOccupancy.
            // There is no range check here, so values must fit that many bytes.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.RgainOccupancy, rgain);

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.RgainAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.RgainAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.RgainOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        public static PackageRequestReadData ReadGgain(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.GgainAddr >> 16);
            UInt16 readStatusAddrLow = (UInt16)AddressMapping.GgainAddr;
            // This follows the red gain pattern, using the green gain address and occupancy.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                                                                             scanBoardAddr, readStatusAddrHigh,
                                                                             readStatusAddrLow, 0x00, timeout, tag,
                                                                             AddressMapping.GgainOccupancy,
                                                                             beginRequestEvent, recvReplyEvent);

            return request;
        }

        public static bool ParseGgain(PackageRequestReadData pack, out int ggain)
        {
            // As in ParseRgain, a 0 on failure is told apart from a real zero gain only by the
            // return value.
            if (!IsPackageIntegrated(pack, AddressMapping.GgainOccupancy))
            {
                ggain = 0;
                return false;
            }

            ParseData(pack, out ggain);
            return true;
        }

        public static PackageRequestWriteData SetGgain(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            int ggain,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes;
            // The green gain is encoded at GgainOccupancy with no range check, the same as the red
            // gain.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.GgainOccupancy, ggain);

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.GgainAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.GgainAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.GgainOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        public static PackageRequestReadData ReadBgain(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.BgainAddr >> 16);
            UInt16 readStatusAddrLow = (UInt16)AddressMapping.BgainAddr;
            // This follows the same pattern, using the blue gain address and occupancy.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                                                                             scanBoardAddr, readStatusAddrHigh,
                                                                             readStatusAddrLow, 0x00, timeout, tag,
                                                                             AddressMapping.BgainOccupancy,
                                                                             beginRequestEvent, recvReplyEvent);

            return request;
        }

        public static bool ParseBgain(PackageRequestReadData pack, out int bgain)
        {
            // A rejected reply gives bgain 0 and false.
            if (!IsPackageIntegrated(pack, AddressMapping.BgainOccupancy))
            {
                bgain = 0;
                return false;
            }

            ParseData(pack, out bgain);
            return true;
        }

        public static PackageRequestWriteData SetBgain(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            int bgain,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes;
            // The blue gain is encoded at BgainOccupancy with no range check.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.BgainOccupancy, bgain);

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.BgainAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.BgainAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.BgainOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        public static PackageRequestReadData ReadVRgain(String portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, String tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 readStatusAddrHigh = (UInt16)(AddressMapping.VRgainAddr >> 16);
            UInt16 readStatusAddrLow = (UInt16)AddressMapping.VRgainAddr;
            // This follows the same pattern, using the virtual red gain address and occupancy. It
            // is separate from the 2-bit virtualRed field packed by SetRgbCode.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr,
                                                                             scanBoardAddr, readStatusAddrHigh,
                                                                             readStatusAddrLow, 0x00, timeout, tag,
                                                                             AddressMapping.VRgainOccupancy,
                                                                             beginRequestEvent, recvReplyEvent);

            return request;
        }

        public static bool ParseVRgain(PackageRequestReadData pack, out int vRgain)
        {
            // A rejected reply gives vRgain 0 and false.
            if (!IsPackageIntegrated(pack, AddressMapping.VRgainOccupancy))
            {
                vRgain = 0;
                return false;
            }

            ParseData(pack, out vRgain);
            return true;
        }

        public static PackageRequestWriteData SetVRgain(String portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            int timeout, String tag, bool bBroadcast,
            int vRgain,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBytes;
            // The virtual red gain is encoded at VRgainOccupancy with no range check; ParseVRgain
            // reads it back with ParseData.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.VRgainOccupancy, vRgain);

            UInt16 writeStatusAddrHigh = (UInt16)(AddressMapping.VRgainAddr >> 16);
            UInt16 writeStatusAddrLow = (UInt16)AddressMapping.VRgainAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, writeStatusAddrHigh, writeStatusAddrLow, 0x00, timeout, tag, bBroadcast, dataBytes, AddressMapping.VRgainOccupancy, beginRequestEvent, recvReplyEvent);

            // As with every builder here, the request is returned unsent, and the reply event is
            // whatever the caller supplied.
            return request;
        }
        #endregion
    }
}
