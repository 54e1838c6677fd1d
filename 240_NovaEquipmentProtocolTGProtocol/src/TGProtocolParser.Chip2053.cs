/*
 * Builds request packages that read or write individual scanner-board registers and decodes the
 * replies to those reads. The registers cover reset control, IP and linear-table switching, gamma
 * maximum, enhanced mode, signal delay, colour support, RGB, 18-bit grayscale tables and two raw
 * memory areas. Every builder splits a 32-bit AddressMapping constant into a 16-bit class id and a
 * 16-bit register address. It then combines these with the port, receiver, scan board, timeout,
 * tag, payload, length and the caller's begin and reply handlers into a PackageRequestWriteData or
 * PackageRequestReadData. Writes always carry OperateType.SystemSet and reads
 * OperateType.SystemRead, both in a FrameType.Finale frame sent from ComputerAddr. A Parse method
 * takes a completed read package and checks it with IsPackageIntegrated against the register's
 * occupancy before it unpacks bytes or bits from pack.Data.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Math = System.Math;


namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region Write Methods


        #region Protocol函数描述

        //Save Scanner library to Flash
        public static PackageRequestWriteData SaveScannerFontLibToFlash(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is the fixed single byte 0x05, so no caller value reaches this frame.
            // The frame length comes from SaveScannerFontLibOccupancy, not from data.Length.
            byte[] data = new byte[1] { 0x05 };
            // The upper 16 bits of the 32-bit register constant are the class id. Shifting right
            // by 16 and casting to ushort keeps exactly those bits, so 0x12345678 gives 0x1234.
            // Every builder in this class repeats this split.
            ushort class_id = (ushort)(AddressMapping.SaveScannerFontLibAddr >> 16);
            // The ushort cast drops the upper half and keeps the low 16 bits as the register
            // address within the class, so 0x12345678 gives 0x5678.
            ushort addr1 = (ushort)(AddressMapping.SaveScannerFontLibAddr);
            // The argument order is the same in every write builder: port name, source
            // ComputerAddr, receiver addr, frame type, port, scan board, class id, register,
            // operation, timeout, tag, broadcast flag, payload, length, handlers. bBroadcast is
            // passed through unchanged.
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.SaveScannerFontLibOccupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }


        //Write Scanner resetEN Color
        public static PackageRequestWriteData WriteScannerResetEn(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, bool isOpen, int length,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The value starts at 0, but both branches below overwrite it, so only 4 or 5 is ever
            // written.
            int value = 0;
            byte[] data = null;
            // isOpen true writes 5 and false writes 4. No other value can leave this method.
            if (isOpen)
            {
                value = 5;
            }
            else
            {
                value = 4;
            }
            // data starts as null and is assigned only through this out parameter.
            // PatchDataWithoutUnLockCodes builds the bytes from value at the width given by
            // ResetEnPointOccupancy.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ResetEnPointOccupancy, value);
            ushort class_id = (ushort)(AddressMapping.ScannerResetEnAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ScannerResetEnAddr);
            // The frame length here is the caller's length argument, not the ResetEnPointOccupancy
            // used to build data. Callers must pass a length that matches that width. The read
            // side always asks for ResetEnPointOccupancy bytes.
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  length,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;

        }

        /// <summary>
        /// This builds a read of the same ResetEn register. The expected reply size is
        /// ResetEnPointOccupancy, the same occupancy that ParseScannerResetEn later checks.
        /// </summary>
        public static PackageRequestReadData ReadScannerResetEn(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort class_id = (ushort)(AddressMapping.ScannerResetEnAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ScannerResetEnAddr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    AddressMapping.ResetEnPointOccupancy,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Pass this the package from a ReadScannerResetEn request once it has completed. It
        /// returns false, with data left at 0, when the reply is incomplete.
        /// </summary>
        public static bool ParseScannerResetEn(PackageRequestReadData pack, out int data)
        {
            // data is set to 0 before the check, so a failed check still returns a defined out
            // value.
            data = 0;
            // The check uses the same occupancy the read request asked for. When it fails, the
            // method returns before reading pack.Data.
            if (!IsPackageIntegrated(pack, AddressMapping.ResetEnPointOccupancy))
            {
                return false;
            }
            // ParseData, shared with the other integer registers, turns the reply bytes into the
            // integer.
            ParseData(pack, out data);
            return true;
        }

        //----------------------------------------------------------------------------
        //Write Scanner reset cycle num
        public static PackageRequestWriteData WriteScannerResetCycleNum(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, int cycleNum, int length,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The cycle count is not range-checked here. PatchDataWithoutUnLockCodes packs
            // cycleNum at the ResetCycleNumPointOccupancy width.
            byte[] data = null;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ResetCycleNumPointOccupancy, cycleNum);
            ushort class_id = (ushort)(AddressMapping.ScannerResetCycleNumAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ScannerResetCycleNumAddr);
            // As in WriteScannerResetEn, the frame length is the caller's length argument rather
            // than the occupancy used to build data, so the two must agree.
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  length,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;

        }

        /// <summary>
        /// This is the read counterpart for the reset cycle count register. It asks for
        /// ResetCycleNumPointOccupancy bytes, which ParseScannerResetCycleNum then verifies.
        /// </summary>
        public static PackageRequestReadData ReadScannerResetCycleNum(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort class_id = (ushort)(AddressMapping.ScannerResetCycleNumAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ScannerResetCycleNumAddr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    AddressMapping.ResetCycleNumPointOccupancy,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Decodes a completed ReadScannerResetCycleNum package. data stays 0 and the result is
        /// false when the reply is incomplete.
        /// </summary>
        public static bool ParseScannerResetCycleNum(PackageRequestReadData pack, out int data)
        {
            data = 0;
            // This is the same integrity check as for ResetEn, but against the cycle count
            // occupancy. Using the wrong occupancy here would reject correct replies or accept
            // short ones.
            if (!IsPackageIntegrated(pack, AddressMapping.ResetCycleNumPointOccupancy))
            {
                return false;
            }
            // ParseData produces the integer from the verified reply bytes.
            ParseData(pack, out data);
            return true;
        }
        //----------------------------------------------------------------------------
        //Write Scanner reset command
        public static PackageRequestWriteData WriteScannerResetCommand(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, ResetAndSwitchCommandType resetType,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The command always fits in one byte. The frame length below is the literal 1 to
            // match.
            byte[] data = new byte[1];
            // Casting the enum to byte sends only the low 8 bits of its underlying value, so every
            // ResetAndSwitchCommandType member sent this way must lie in 0–255.
            data[0] = (byte)resetType;
            // Reset and switch commands share the ScannerResetAndSwitchAddr register. The command
            // byte chooses the action.
            ushort class_id = (ushort)(AddressMapping.ScannerResetAndSwitchAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ScannerResetAndSwitchAddr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  1,
                  beginRequestEvent,
                  recvReplyEvent);
            return req;
        }

        //----------------------------------------------------------------------------

        //2053IP选择

        public static PackageRequestWriteData Switch2053IP(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, bool switchIP2053Enable,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The value starts at 0 and stays 0 when the switch is enabled.
            int value = 0;
            // The mapping is inverted relative to the flag: switchIP2053Enable true writes 0,
            // false writes 5.
            if (!switchIP2053Enable)
            {
                value = 5;
            }
            // The payload width and the frame length below both use SwitchIP2053Occupancy, so they
            // stay consistent.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SwitchIP2053Occupancy, value);
            ushort class_id = (ushort)(AddressMapping.SwitchIP2053Addr >> 16);
            ushort addr1 = (ushort)(AddressMapping.SwitchIP2053Addr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.SwitchIP2053Occupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }


        //“0”表示切换为很据特定格式生成的数据;“1”表示切换为根据“Scan LCT String Command（0x00540021）”生成的数据
        public static PackageRequestWriteData SwitchAutoOrManualLinearTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, bool switchAutoOrManualEnable,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The initial 0 is also the value the false branch assigns, so the if/else only
            // matters for the true case.
            int value = 0;
            // Per the comment above, false writes 0 to select data generated from the fixed
            // format, and true writes 1 to select data generated by the LCT string command.
            if (!switchAutoOrManualEnable)
            {
                value = 0;
            }
            else
            {
                value = 1;
            }
            // The value is packed at SwitchAutoOrManualLinearTableOccupancy width, the same length
            // passed to the request, so payload and frame agree.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SwitchAutoOrManualLinearTableOccupancy, value);
            ushort class_id = (ushort)(AddressMapping.SwitchAutoOrManualLinearTableAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.SwitchAutoOrManualLinearTableAddr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.SwitchAutoOrManualLinearTableOccupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        /// <summary>
        /// No parameter affects the payload: the constant 1 is always written to the
        /// StartAutoLinearTable register, so the only variables are routing, timeout, tag and
        /// broadcast.
        /// </summary>
        public static PackageRequestWriteData StartAutoLinearTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            int value = 1;
            // The constant is packed at StartAutoLinearTableOccupancy width. That width is also
            // the frame length below.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.StartAutoLinearTableOccupancy, value);
            ushort class_id = (ushort)(AddressMapping.StartAutoLinearTableAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.StartAutoLinearTableAddr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.StartAutoLinearTableOccupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        //----------------------------------------------------------
        //FirstRowChangePoint等等特殊参数设置
        public static PackageRequestWriteData SetSpecialParam(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, int rowChangePoint,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // rowChangePoint is packed without a range check at the width given by
            // RowChangePointOccupancy.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.RowChangePointOccupancy, rowChangePoint);
            ushort class_id = (ushort)(AddressMapping.StartAutoLinearTableAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.StartAutoLinearTableAddr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.StartAutoLinearTableOccupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        //----------------------------------------------------------
        //2053灰度
        public static PackageRequestReadData ReadGammaMaxValue2053(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Asks for GammaMaxValue2053Occupancy bytes from the gamma maximum register.
            // ReadGammaMaxValue below builds an identical request, and ParseGammaMaxValue decodes
            // the reply of either.
            ushort class_id = (ushort)(AddressMapping.GammaMaxValue2053Addr >> 16);
            ushort addr1 = (ushort)(AddressMapping.GammaMaxValue2053Addr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    AddressMapping.GammaMaxValue2053Occupancy,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Decodes a completed gamma maximum read into a float made of a whole part and hundredths.
        /// </summary>
        public static bool ParseGammaMaxValue(PackageRequestReadData pack, out float GammaMaxValue2053)
        {
            // The integrity check runs before pack.Data is indexed, so a reply shorter than the
            // occupancy never reaches Data[0] or Data[1].
            if (!IsPackageIntegrated(pack, AddressMapping.GammaMaxValue2053Occupancy))
            {
                // On failure the out value is 0 and the method returns false.
                GammaMaxValue2053 = 0;
                return false;
            }
            // Data[0] holds the whole part and Data[1] the hundredths, so bytes 2 and 35 give 2 +
            // 35/100f = 2.35. The float literal forces float division; an integer 100 would
            // truncate the hundredths to 0.
            GammaMaxValue2053 = pack.Data[0] + pack.Data[1] / 100.00f;
            return true;
        }
        //----------------------------------------------------------------------------

        public static PackageRequestWriteData SetGammaMaxValue2053(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, float GammaMaxValue2053,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This is the inverse of ParseGammaMaxValue's layout: two bytes, whole part first,
            // then hundredths.
            byte[] data = new byte[2];
            // The byte cast truncates toward zero, so 2.35f puts 2 in data[0].
            data[0] = (byte)GammaMaxValue2053;
            // Subtracting the whole byte leaves the fractional remainder. For 2.35f, float error
            // can make this about 0.3500001 or 0.3499999 rather than exactly 0.35.
            float twoBitsData = GammaMaxValue2053 - data[0];
            // Multiplying by 100 and rounding to one decimal absorbs that float noise, so 34.99999
            // becomes 35.0 and is stored as 35. The byte cast then truncates any tenth that
            // remains, so 2.357 gives 35.7 and is stored as 35. Only two decimal places survive
            // the round trip.
            data[1] = (byte)Math.Round(twoBitsData * 100, 1);

            ushort class_id = (ushort)(AddressMapping.GammaMaxValue2053Addr >> 16);
            ushort addr1 = (ushort)(AddressMapping.GammaMaxValue2053Addr);
            // The frame length is GammaMaxValue2053Occupancy, the same occupancy
            // ParseGammaMaxValue checks before reading the two bytes back.
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.GammaMaxValue2053Occupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        //----------------------------------------------------------
        public static PackageRequestReadData ReadGammaMaxValue(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same class id, register, operation and reply length as ReadGammaMaxValue2053, so the
            // two methods produce identical requests.
            ushort class_id = (ushort)(AddressMapping.GammaMaxValue2053Addr >> 16);
            ushort addr1 = (ushort)(AddressMapping.GammaMaxValue2053Addr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    AddressMapping.GammaMaxValue2053Occupancy,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }

        //----------------------------------------------------------
        //2053灰度

       

        public static PackageRequestWriteData SetGammaMaxValue(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, int GammaMaxValue2053,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This integer overload has no whole/hundredths split. The int is passed as is to
            // PatchDataWithoutUnLockCodes at GammaMaxValue2053Occupancy width, and that helper
            // decides the byte layout.
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.GammaMaxValue2053Occupancy, GammaMaxValue2053);
            ushort class_id = (ushort)(AddressMapping.GammaMaxValue2053Addr >> 16);
            ushort addr1 = (ushort)(AddressMapping.GammaMaxValue2053Addr);
            // The frame length is the register occupancy, as in the float overload above.
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.GammaMaxValue2053Occupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        //----------------------------------------------------------------------------
        //增强模式选择
        public static PackageRequestReadData ReadEnhancedMode2053(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // One read of this register serves both ParseEnhancedModeSwitch2053 and
            // ParseEnhancedMode2053, since each decodes a different part of the same first reply
            // byte.
            ushort class_id = (ushort)(AddressMapping.EnhancedMode2053Addr >> 16);
            ushort addr1 = (ushort)(AddressMapping.EnhancedMode2053Addr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    AddressMapping.EnhancedMode2053Occupancy,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Extracts only the on/off flag from the enhanced mode byte. The mode number comes from
        /// ParseEnhancedMode2053.
        /// </summary>
        public static bool ParseEnhancedModeSwitch2053(PackageRequestReadData pack, out bool enhancedMode2053Switch)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.EnhancedMode2053Occupancy))
            {
                enhancedMode2053Switch = false;
                return false;
            }
            // Bit 7 (0x80) is the switch, so a reply byte of 0x82 gives true and 0x02 gives false.
            // The other bits are ignored here.
            if ((pack.Data[0] & 0x80) == 0x80)
            {
                enhancedMode2053Switch = true;
            }
            else
            {
                enhancedMode2053Switch = false;
            }
            return true;
        }

        /// <summary>
        /// Extracts only the mode number from the same reply byte that ParseEnhancedModeSwitch2053
        /// reads.
        /// </summary>
        public static bool ParseEnhancedMode2053(PackageRequestReadData pack, out byte enhancedMode2053)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.EnhancedMode2053Occupancy))
            {
                enhancedMode2053 = 0;
                return false;
            }

            // Masking with 0x03 keeps bits 0–1, so 0x82 gives mode 2. Bits 2–6 and the switch bit
            // are dropped, which means only modes 0–3 read back unchanged.
            enhancedMode2053 = (byte)(pack.Data[0] & 0x03);
            return true;
        }


        public static PackageRequestWriteData SetEnhancedMode2053(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, bool EnhancedModeSwitch2053, byte EnhancedMode2053,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = new byte[1];
            // The byte starts at 0, so every bit not set below goes out cleared.
            data[0] = 0x00;
            if (EnhancedModeSwitch2053)
            {
                // The switch occupies bit 7, matching the mask in ParseEnhancedModeSwitch2053.
                data[0] |= 0x80;
            }
            // The mode is added onto the byte after the switch bit. Switch on with mode 2 gives
            // 0x80 + 2 = 0x82, which parses back as true and 2.
            data[0] += EnhancedMode2053;
            ushort class_id = (ushort)(AddressMapping.EnhancedMode2053Addr >> 16);
            ushort addr1 = (ushort)(AddressMapping.EnhancedMode2053Addr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.EnhancedMode2053Occupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        //----------------------------------------------------------------------------


        //设置扫描板2000内存区
        public static PackageRequestWriteData SetScanBoardDataTo2000(string portName, byte addr, byte portIndex, ushort scanIndex, int length, byte[] data
                                                                   , string tag, int timeout,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes a caller-supplied raw block to the memory area behind SDKReadOrWriteAddr. The
            // parameter order differs from the register setters: length and data come before tag
            // and timeout. Broadcast is fixed to false, so each request targets one port and scan
            // board index.
            ushort class_id = (ushort)(AddressMapping.SDKReadOrWriteAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.SDKReadOrWriteAddr);
            // Both data and length are passed through unchanged, so the caller alone keeps them
            // consistent. No occupancy constant limits the block here.
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portIndex, scanIndex,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, false,
                  data,
                  length,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }


        //读扫描板2000内存区
        public static PackageRequestReadData ReadScanBoardDataTo2000(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int length, int timeout, string tag,
                                                       BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads a caller-chosen number of bytes from the SDKReadOrWriteAddr area. No parse
            // step is applied here; the caller reads the raw bytes from the completed package.
            ushort class_id = (ushort)(AddressMapping.SDKReadOrWriteAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.SDKReadOrWriteAddr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    length,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }

        //设置扫描板2500内存区
        public static PackageRequestWriteData SetScanBoardDataTo2500(string portName, byte addr, byte portIndex, ushort scanIndex, int length, byte[] data
                                                                   , string tag, int timeout,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This is the same raw block write as SetScanBoardDataTo2000, but aimed at the area
            // behind SDKNewReadOrWriteAddr. Broadcast is again fixed to false, and the same
            // length-before-tag parameter order applies.
            ushort class_id = (ushort)(AddressMapping.SDKNewReadOrWriteAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.SDKNewReadOrWriteAddr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portIndex, scanIndex,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, false,
                  data,
                  length,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        //读扫描板2500内存区
        public static PackageRequestReadData ReadScanBoardDataTo2500(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int length, int timeout, string tag,
                                                       BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This is the raw read counterpart for the SDKNewReadOrWriteAddr area. Its reply size
            // is the caller's length, not a fixed occupancy.
            ushort class_id = (ushort)(AddressMapping.SDKNewReadOrWriteAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.SDKNewReadOrWriteAddr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    length,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }
        public static PackageRequestReadData ReadABCDESignalDelay(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the single register whose byte packs both delay enables and the delay time,
            // all decoded by ParseABCDESignalDelay.
            ushort class_id = (ushort)(AddressMapping.ABCDESignalDelayAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ABCDESignalDelayAddr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    AddressMapping.ABCDESignalDelayOccupancy,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }
        /// <summary>
        /// Splits one reply byte into three fields: bit 4 is the ABC enable, bit 5 the DE enable,
        /// and bits 0–3 the delay time. For example, 0x35 gives true, true and 5.
        /// </summary>
        public static bool ParseABCDESignalDelay(PackageRequestReadData pack, out bool ABCSignalDelayEnable, out bool DESignalDelayEnable, out byte ABCDESignalDelayTime)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.ABCDESignalDelayOccupancy))
            {
                // On an incomplete reply, all three outputs are cleared and false is returned, so
                // callers never see partial values.
                ABCSignalDelayEnable = false;
                DESignalDelayEnable = false;
                ABCDESignalDelayTime = 0;
                return false;
            }

            // The byte is promoted to a non-negative int, so shifting right by 4 and taking the
            // remainder mod 2 isolates bit 4 as 0 or 1. For 0x35, 0x35 >> 4 is 3, which is odd, so
            // ABC is enabled.
            if ((pack.Data[0] >> 4) % 2 == 1)
            {
                ABCSignalDelayEnable = true;
            }
            else
            {
                ABCSignalDelayEnable = false;
            }
            // The same test one position higher reads bit 5. For 0x35, 0x35 >> 5 is 1, so DE is
            // enabled.
            if ((pack.Data[0] >> 5) % 2 == 1)
            {
                DESignalDelayEnable = true;
            }
            else
            {
                DESignalDelayEnable = false;
            }
            // The low nibble gives a delay time in the range 0–15.
            ABCDESignalDelayTime = (byte)(pack.Data[0] & 0x0f);
            return true;
        }

        public static PackageRequestWriteData SetABCDESignalDelay(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, byte ABCDESignalDelay,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The caller must pre-pack the byte in the layout ParseABCDESignalDelay reads: ABC on,
            // DE off and delay 5 is 0x10 | 0x05 = 0x15. No bits are assembled here.
            byte[] data = new byte[1];
            data[0] = ABCDESignalDelay;

            ushort class_id = (ushort)(AddressMapping.ABCDESignalDelayAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ABCDESignalDelayAddr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data,
                  AddressMapping.ABCDESignalDelayOccupancy,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        //支持能力信息
        public static PackageRequestReadData ReadScannerColorSupportInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                      BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Asks for ScannerColorSupportInfoOccupancy bytes. ParseScannerColorSupportInfo
            // returns only the first of them.
            ushort class_id = (ushort)(AddressMapping.ScannerColorSupportInfoAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ScannerColorSupportInfoAddr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                                                                    class_id,
                                                                    addr1,
                                                                    (byte)(OperateType.SystemRead),
                                                                    timeout, tag,
                                                                    AddressMapping.ScannerColorSupportInfoOccupancy,
                                                                    beginRequestEvent,
                                                                    recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Returns the first reply byte undecoded, leaving interpretation of its bits to the
        /// caller. data is 0 and the result is false when the reply is incomplete.
        /// </summary>
        public static bool ParseScannerColorSupportInfo(PackageRequestReadData pack, out byte data)
        {
            data = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerColorSupportInfoOccupancy))
            {
                return false;
            }

            data = pack.Data[0];
            return true;
        }

        //Write Scanner RGB
        public static PackageRequestWriteData SetScannerRGBColor(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, byte[] data,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // The caller's buffer is sent as is, and its length is taken from data.Length. A null
            // buffer therefore throws when the argument list is evaluated, before any request
            // exists.
            ushort class_id = (ushort)(AddressMapping.ScannerRGBColorAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.ScannerRGBColorAddr);
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data, data.Length,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;

        }


        //Write Scanner GrayScale
        public static PackageRequestWriteData SetScanner18bitGrayScale(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, byte[] data, int colorType, bool isLow,
                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // These initial values are overwritten by every branch of the switch below, including
            // the default.
            ushort class_id = (ushort)(AddressMapping.Scanner_18lowGrayScaleRedAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScaleRedAddr);
            // colorType 0, 1 and 2 pick the red, green and blue 18-bit tables, and isLow then
            // chooses the low or high register of that colour. For example, colorType 1 with isLow
            // false targets Scanner_18HighGrayScaleGreenAddr.
            switch (colorType)
            {
                case 0:
                    if (isLow)
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18lowGrayScaleRedAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScaleRedAddr);
                    }
                    else
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18HighGrayScaleRedAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18HighGrayScaleRedAddr);
                    }
                    break;
                case 1:
                    if (isLow)
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18lowGrayScaleGreenAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScaleGreenAddr);
                    }
                    else
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18HighGrayScaleGreenAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18HighGrayScaleGreenAddr);
                    }
                    break;
                case 2:
                    if (isLow)
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18lowGrayScaleBlueAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScaleBlueAddr);
                    }
                    else
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18HighGrayScaleBlueAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18HighGrayScaleBlueAddr);
                    }
                    break;
                default:
                    // Any other colorType, such as 3 or -1, goes to Scanner_GrayScaleRedAddr,
                    // which is not one of the 18-bit registers above. isLow is ignored in this
                    // case.
                    class_id = (ushort)(AddressMapping.Scanner_GrayScaleRedAddr >> 16);
                    addr1 = (ushort)(AddressMapping.Scanner_GrayScaleRedAddr);
                    break;
            }

            // The length comes from data.Length, so the caller's buffer size determines how much
            // of the chosen table is written.
            PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data, data.Length,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }

        /// <summary>
        /// Uses the same colorType and isLow selection as SetScanner18bitGrayScale, but over the
        /// register set whose names carry the 22 suffix. Only the default case differs.
        /// </summary>
        public static PackageRequestWriteData SetScanner18bitWhiteGrayScale(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                 bool bBroadcast, byte[] data, int colorType, bool isLow,
                                                 BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort class_id = (ushort)(AddressMapping.Scanner_18lowGrayScale22RedAddr >> 16);
            ushort addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScale22RedAddr);
            // colorType 0, 1 and 2 pick red, green and blue, and isLow picks the low or high 22
            // register, mirroring the mapping in SetScanner18bitGrayScale.
            switch (colorType)
            {
                case 0:
                    if (isLow)
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18lowGrayScale22RedAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScale22RedAddr);
                    }
                    else
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18HighGrayScale22RedAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18HighGrayScale22RedAddr);
                    }
                    break;
                case 1:
                    if (isLow)
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18lowGrayScale22GreenAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScale22GreenAddr);
                    }
                    else
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18HighGrayScale22GreenAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18HighGrayScale22GreenAddr);
                    }
                    break;
                case 2:
                    if (isLow)
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18lowGrayScale22BlueAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScale22BlueAddr);
                    }
                    else
                    {
                        class_id = (ushort)(AddressMapping.Scanner_18HighGrayScale22BlueAddr >> 16);
                        addr1 = (ushort)(AddressMapping.Scanner_18HighGrayScale22BlueAddr);
                    }
                    break;
                default:
                    // Unlike SetScanner18bitGrayScale, an unknown colorType here falls back to the
                    // low red 22 register, the same one the initial values chose. isLow is again
                    // ignored.
                    class_id = (ushort)(AddressMapping.Scanner_18lowGrayScale22RedAddr >> 16);
                    addr1 = (ushort)(AddressMapping.Scanner_18lowGrayScale22RedAddr);
                    break;
            }

           // As with the other grayscale and RGB writers, the length is data.Length, so a null
           // buffer throws before the request is built.
           PackageRequestWriteData req = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)FrameType.Finale, portAddr, scanBoardAddr,
                  class_id,
                  addr1,
                  (byte)(OperateType.SystemSet),
                  timeout, tag, bBroadcast,
                  data, data.Length,
                  beginRequestEvent,
                  recvReplyEvent);

            return req;
        }
        #endregion

        #endregion
    }
}
