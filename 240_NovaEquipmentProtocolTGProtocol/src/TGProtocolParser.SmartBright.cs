/*
 * Builds read and write request packages for the Sender_ and Scaner_ registers named in
 * AddressMapping, and decodes the replies to those reads. The registers cover hardware smart and
 * automatic brightness, DVI output encryption, unlocking, usage records and encryption keys. Each
 * Read* method turns a register address and a byte count into a PackageRequestReadData. The
 * matching Parse* method checks the returned package with IsPackageIntegrated against the expected
 * occupancy, then decodes pack.Data into typed out values. Each Set* method encodes a value into a
 * byte array and wraps it in a PackageRequestWriteData for the same address. All builders share
 * ComputerAddr and split the 32-bit address into hi and lo halves the same way.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Monitor.HWAccesser.Common.SmartBright;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        //! ****************全局参数****************

        #region 亮度模块

        #region 硬件智能亮度

        #region static bool ParseSender_HWProgramAllInfo

        //! <summary>
        //! 智能亮度(成套下载)
        //! </summary>
        //! <param name="pack">待解析的数据包</param>
        //! ****入参****
        //! ****出参****
        //! <param name="isEnableProgram">标志已启用的功能类型：默认值为FALSE时候</param>
        //! <param name="isEnablePartBright">标志已启用的功能类型：是否启用分段和分区亮度，默认为FALSE</param>
        //! <param name="isEnableGamma">标志已启用的功能类型：是否启用Gamma，默认为FALSE</param>
        //! <param name="isEnableGain">标志已启用的功能类型：是否启用Gain，默认为FALSE</param>
        //! <param name="validSegement">亮度分段数，注意：0代表无分段</param>
        //! <param name="validTime">分段生效时间，已经转换DateTime格式，注意：第一段的开始时间为00：00：00</param>
        //! <param name="validPortList">分区生效时间：待控制端口的位置数组，已转换为List<List<Int32>和好分段逻辑保持一致的通道位置设置，取值范围为：从1开始的正整数，该数组和前三个参数IsEnableXXX无关:[段1][分区列表],[段2][分区列表],...[段N][分区列表]</param>
        //! <param name="validGlobalBright">整体目标亮度值数组：和分段数ValidSegement对应，范围：00~64H（小端），设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <param name="validRedBright">红色目标亮度值数组：和分段数ValidSegement对应，范围：00~64H（小端），设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <param name="validGreenBright">绿色目标亮度值数组：和分段数ValidSegement对应，范围：00~64H（小端），设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <param name="validBlueBright">蓝色目标亮度值数组：和分段数ValidSegement对应，范围：00~64H（小端），设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <param name="validVRedBright">VRed目标亮度值数组：和分段数ValidSegement对应，范围：00~64H（小端），设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <param name="validGamma">Gamma系数数组：和分段数ValidSegement对应，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <param name="validRedGain">红色Gain值数组:和分段数ValidSegement对应，范围：00-65535，设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <param name="validGreenGain">绿色Gain值数组：和分段数ValidSegement对应，范围：00-65535，设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param> 
        //! <param name="validBlueGain">蓝色Gain值数组：和分段数ValidSegement对应，范围：00-65535，设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <param name="validVRedGain">VRed Gain值数组：和分段数ValidSegement对应，范围：00-65535，设置值时候需要将小于0的数强制修改为0，该数组和前三个参数IsEnableXXX无关:[段1][亮度],[段2][亮度],...[段N][亮度]</param>
        //! <returns>处理结果，true为成功，false为发送数据包或数据库错误</returns>
        public static bool ParseSender_HWProgramAllInfo(
            PackageRequestReadData pack,
            out bool isEnableProgram, out bool isEnablePartBright, out bool isEnableGamma, out bool isEnableGain, out Int32 validSegement,
            out List<DateTime> validTime, out List<List<byte>> validPortList, out List<byte> validGlobalBright, out List<byte> validRedBright,
            out List<byte> validGreenBright, out List<byte> validBlueBright, out List<byte> validVRedBright, out List<byte> validGamma,
            out List<Int32> validRedGain, out List<Int32> validGreenGain, out List<Int32> validBlueGain, out List<Int32> validVRedGain)
        {
            //默认参数
            //01.在解析失败的情况下需要重构，用于计算的IsEnableXXX不应该被修改
            isEnableProgram = false;
            isEnablePartBright = false;
            isEnableGamma = false;
            isEnableGain = false;
            //02.在解析失败的情况下置空引用
            validSegement = 0;
            // Every list output starts as null. A caller that gets false from the integrity check
            // sees nulls. A parse that gets past the check replaces each one with a new list,
            // which may be empty.
            validTime = null;
            validPortList = null;
            validGlobalBright = null;
            validRedBright = null;
            validGreenBright = null;
            validBlueBright = null;
            validVRedBright = null;
            validGamma = null;
            validRedGain = null;
            validGreenGain = null;
            validBlueGain = null;
            validVRedGain = null;
            // Every read below indexes pack.Data at fixed offsets inside the whole program block,
            // so the package is checked first against that block's occupancy. On failure the
            // caller receives the defaults set above, with all four flags false and the segment
            // count 0.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_HWProgramAllInfoccupancy))
            {
                return false;
            }
            // index is reassigned for each field as that register's distance from
            // Sender_HWProgramAllInfoAddr, so pack.Data[0] is treated as the byte at that base
            // address. data receives each decoded Gain value in turn.
            Int32 index = 0;
            Int32 data = 0;
            //是否启用亮度开关
            index = (Int32)(AddressMapping.Sender_EnableProgramBrightAddr - AddressMapping.Sender_HWProgramAllInfoAddr);
            // Only the exact byte 0x5B turns the flag on. Any other value, including 0x00 and
            // 0xFF, leaves it false.
            if (pack.Data[index] == 0x5B)
            {
                isEnableProgram = true;
            }
            //亮度分段数
            index = AddressMapping.Sender_BrightSegemntCntAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // 0xFF in the first count byte means no segments. With zero segments every loop below
            // stops before adding anything, so all lists come back empty but non-null and the
            // method still returns true.
            if (pack.Data[index] == 0xFF)
            {
                validSegement = 0;
            }
            else
            {
                // Otherwise the count is decoded by ParseDataByLength over
                // Sender_BrightSegemntCntOccupancy bytes starting at the count's offset.
                ParseDataByLength(pack.Data, index, AddressMapping.Sender_BrightSegemntCntOccupancy, out validSegement);
                // The clamp bounds every later list, because each loop stops as soon as its list
                // holds validSegement entries. If the maximum were 8 and the decoded count were
                // 40, each list would get at most 8 entries.
                validSegement = Math.Min(validSegement, AddressMapping.Sender_BrightSegemntMaxCnt);
            }
            //是否启用分区
            index = AddressMapping.Sender_EnablePartOfBrightAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Same 0x5B test as the program flag, applied to the partitioned-brightness switch.
            // These flags are read independently of the segment count and don't affect how many
            // entries the lists below get.
            if (pack.Data[index] == 0x5B)
            {
                isEnablePartBright = true;
            }
            //是否启用Gamma
            index = AddressMapping.Sender_EnableGammaAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Same 0x5B rule for the Gamma switch. The Gamma table further down is read whether or
            // not this flag is set.
            if (pack.Data[index] == 0x5B)
            {
                isEnableGamma = true;
            }
            //是否启用Gain
            index = AddressMapping.Sender_EnableGainAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Same 0x5B rule for the Gain switch. The four Gain tables are read regardless of this
            // flag.
            if (pack.Data[index] == 0x5B)
            {
                isEnableGain = true;
            }
            //分段时间
            index = AddressMapping.Sender_CtrlTimeArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Times are stored as three parallel byte tables of Sender_CtrlInfoMaxSegementCnt
            // entries: hours, then minutes, then seconds. Segment i reads offsets i, i + max and i
            // + 2 * max from the table start. With a max of 8, segment 2 reads offsets 2, 10 and
            // 18.
            validTime = new List<DateTime>();
            for (Int32 i = 0; i < AddressMapping.Sender_CtrlInfoMaxSegementCnt; i++)
            {
                try
                {
                    // The stop test sits inside the try, so the number of collected times ends the
                    // loop once validSegement is reached. The loop counter only bounds it at the
                    // table size.
                    if (validTime.Count >= validSegement)
                    {
                        break;
                    }
                    // Each byte is converted by BCD2INT, and the result is placed on today's date
                    // taken from DateTime.Now. Only the time of day comes from the package.
                    DateTime time = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                                 BCD2INT(pack.Data[index + i]),
                                                 BCD2INT(pack.Data[index + i + AddressMapping.Sender_CtrlInfoMaxSegementCnt]),
                                                 BCD2INT(pack.Data[index + i + AddressMapping.Sender_CtrlInfoMaxSegementCnt * 2]));
                    validTime.Add(time);
                }
                catch
                {
                    // Any exception ends the loop without failing the parse. This covers an hour
                    // above 23 rejected by the DateTime constructor or an index past the end of
                    // pack.Data. validTime can therefore hold fewer entries than validSegement,
                    // and fewer than the other lists.
                    break;
                }
            }
            //分区列表
            index = AddressMapping.Sender_CtrlPortArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // The port table holds one byte per segment, and each byte is a bit mask of enabled
            // ports for that segment. portList is rebuilt for every segment.
            validPortList = new List<List<byte>>();
            List<byte> portList = null;
            for (Int32 i = 0; i < AddressMapping.Sender_CtrlPortArrayOccupancy; i++)
            {
                // Stops once one mask per segment has been read, even when the table is longer.
                if (validPortList.Count >= validSegement)
                {
                    break;
                }
                // A fresh list per segment, so no two entries of validPortList share a list
                // instance.
                portList = new List<byte>();
                // Bits are tested from least to most significant, so port numbers come out
                // ascending and counted from 0. A mask byte of 0x05 gives [0, 2], 0xFF gives
                // [0..7], and 0x00 gives an empty list.
                for (byte j = 0; j < 8; j++)
                {
                    if ((pack.Data[index + i] >> j & 0x1) == 1)
                    {
                        portList.Add(j);
                    }
                }
                // The list is added even when empty, which keeps validPortList position-aligned
                // with the brightness and Gain lists for the same segment.
                validPortList.Add(portList);
            }
            //整体目标亮度值数组
            index = AddressMapping.Sender_GlobalBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // This table and the red, green, blue, VRed and Gamma tables below share one shape:
            // one raw byte per segment, copied unchanged and cut off at validSegement entries. No
            // range check or clamping is applied here, so a byte above 0x64 is passed through as
            // it is.
            validGlobalBright = new List<byte>();
            for (Int32 i = 0; i < AddressMapping.Sender_GlobalBrightnessArrayOccupancy; i++)
            {
                if (validGlobalBright.Count >= validSegement)
                {
                    break;
                }
                // The byte at position i belongs to segment i. Index 0 is the first segment, whose
                // start time is the first entry of validTime.
                validGlobalBright.Add(pack.Data[index + i]);
            }
            //红色目标亮度值数组
            index = AddressMapping.Sender_RedBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Red brightness uses the same one-byte-per-segment copy as the global table, read
            // from the red table's own offset and bounded by its occupancy.
            validRedBright = new List<byte>();
            for (Int32 i = 0; i < AddressMapping.Sender_RedBrightnessArrayOccupancy; i++)
            {
                if (validRedBright.Count >= validSegement)
                {
                    break;
                }
                validRedBright.Add(pack.Data[index + i]);
            }
            //绿色目标亮度值数组
            index = AddressMapping.Sender_GreenBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Green brightness uses the same per-segment byte copy. If the occupancy were smaller
            // than validSegement, the loop would end at the occupancy and the list would be
            // shorter.
            validGreenBright = new List<byte>();
            for (Int32 i = 0; i < AddressMapping.Sender_GreenBrightnessArrayOccupancy; i++)
            {
                if (validGreenBright.Count >= validSegement)
                {
                    break;
                }
                validGreenBright.Add(pack.Data[index + i]);
            }
            //蓝色目标亮度值数组
            index = AddressMapping.Sender_BlueBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Blue brightness uses the same per-segment byte copy, from the blue table's offset.
            validBlueBright = new List<byte>();
            for (Int32 i = 0; i < AddressMapping.Sender_BlueBrightnessArrayOccupancy; i++)
            {
                if (validBlueBright.Count >= validSegement)
                {
                    break;
                }
                validBlueBright.Add(pack.Data[index + i]);
            }
            //VRed目标亮度值数组
            index = AddressMapping.Sender_VRedBrightnessArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // VRed brightness uses the same per-segment byte copy, from the VRed table's offset.
            validVRedBright = new List<byte>();
            for (Int32 i = 0; i < AddressMapping.Sender_VRedBrightnessArrayOccupancy; i++)
            {
                if (validVRedBright.Count >= validSegement)
                {
                    break;
                }
                validVRedBright.Add(pack.Data[index + i]);
            }
            //Gamma系数数组
            index = AddressMapping.Sender_GammaArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Gamma is also one raw byte per segment. It is not decoded further here, so any
            // scaling of the coefficient is left to the caller.
            validGamma = new List<byte>();
            for (Int32 i = 0; i < AddressMapping.Sender_GammaArrayOccupancy; i++)
            {
                if (validGamma.Count >= validSegement)
                {
                    break;
                }
                validGamma.Add(pack.Data[index + i]);
            }
            //红色Gain值数组
            index = AddressMapping.Sender_RedGainArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Gain tables use a 4-byte stride per segment. Entry k starts at offset 4k, and
            // ParseDataByLength decodes Sender_RedGainValueOccupancy bytes from there. With an
            // occupancy of 32, i takes 0, 4, …, 28, giving at most 8 entries before the
            // validSegement limit applies.
            validRedGain = new List<Int32>();
            for (Int32 i = 0; i < AddressMapping.Sender_RedGainArrayOccupancy; i += 4)
            {
                if (validRedGain.Count >= validSegement)
                {
                    break;
                }
                // data is reused across iterations. Each value is copied into the list as an
                // Int32, so reusing the variable doesn't change entries already added.
                ParseDataByLength(pack.Data, index + i, AddressMapping.Sender_RedGainValueOccupancy, out data);
                validRedGain.Add(data);
            }
            //绿色Gain值数组
            index = AddressMapping.Sender_GreenGainArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Green Gain uses the same 4-byte stride and per-entry decode as red, with its own
            // value occupancy and table size.
            validGreenGain = new List<Int32>();
            for (Int32 i = 0; i < AddressMapping.Sender_GreenGainArrayOccupancy; i += 4)
            {
                if (validGreenGain.Count >= validSegement)
                {
                    break;
                }
                ParseDataByLength(pack.Data, index + i, AddressMapping.Sender_GreenGainValueOccupancy, out data);
                validGreenGain.Add(data);
            }
            //蓝色Gain值数组
            index = AddressMapping.Sender_BlueGainArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // Blue Gain uses the same 4-byte stride, decoding Sender_BlueGainValueOccupancy bytes
            // per entry.
            validBlueGain = new List<Int32>();
            for (Int32 i = 0; i < AddressMapping.Sender_BlueGainArrayOccupancy; i += 4)
            {
                if (validBlueGain.Count >= validSegement)
                {
                    break;
                }
                ParseDataByLength(pack.Data, index + i, AddressMapping.Sender_BlueGainValueOccupancy, out data);
                validBlueGain.Add(data);
            }
            //VRed Gain值数组
            index = AddressMapping.Sender_VRedGainArrayAddr - AddressMapping.Sender_HWProgramAllInfoAddr;
            // VRed Gain uses the same 4-byte stride, decoding Sender_VRedGainValueOccupancy bytes
            // per entry.
            validVRedGain = new List<Int32>();
            for (Int32 i = 0; i < AddressMapping.Sender_VRedGainArrayOccupancy; i += 4)
            {
                if (validVRedGain.Count >= validSegement)
                {
                    break;
                }
                ParseDataByLength(pack.Data, index + i, AddressMapping.Sender_VRedGainValueOccupancy, out data);
                validVRedGain.Add(data);
            }

            // true only means the package passed the integrity check. The lists can still differ
            // in length, for example when a rejected time shortened validTime.
            return true;
        }

        #endregion

        #region static PackageRequestReadData ReadSender_EnableSmartBright

        //! <summary>
        //! 读类型-已启用的智能亮度功能
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! ****入参****
        //! <param name="dataLength">长度</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>
        //! 返回的返回包在函数ParseSender_EnableSmartBright中用来解析
        public static PackageRequestReadData ReadSender_EnableSmartBright(string portName, byte addr, int timeout, string tag, Int32 dataLength,
                                                                         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 32-bit register address is split into two 16-bit halves for the constructor: hi
            // keeps bits 16–31 and lo keeps bits 0–15. A hypothetical 0x01020304 gives hi 0x0102
            // and lo 0x0304. Every builder in this class splits addresses this way.
            UInt16 hi = (UInt16)(AddressMapping.Sender_EnableProgramBrightAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EnableProgramBrightAddr);
            // The read length is the caller's dataLength rather than an AddressMapping occupancy,
            // so the caller decides how many bytes from Sender_EnableProgramBrightAddr onward are
            // requested.
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    dataLength, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static PackageRequestWriteData SetSender_HWSmartBright
        
        //! <summary>
        //! 硬件智能亮度
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如 COM5 串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms)</param>
        //! <param name="bBroadcast">是否为广播标记</param>
        //! <param name="data">上位机返回的并经过协议解析后的数据数组</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns> 
        public static PackageRequestWriteData SetSender_HWSmartBright(string portName, byte addr, int timeout, string tag,
                                                                      bool bBoradcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same start address as the smart-brightness read. The caller's bytes are
            // written as they are, so data must already be laid out the way the device registers
            // expect.
            UInt16 hi = (UInt16)(AddressMapping.Sender_EnableProgramBrightAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EnableProgramBrightAddr);

            // The write length is data.Length. A null array throws NullReferenceException before
            // any package is built, and an empty array gives a zero-length write.
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBoradcast, data,
                                                                      data.Length, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion 

        #region static PackageRequestWriteData SetHWSmartBrightIsEnable
        
        //! <summary>
        //! 设置是否启用硬件智能亮度
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如 COM5 串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="bBroadcast">是否为广播标记</param>
        //! <param name="isEnable">标记是否启用硬件智能亮度</param>
        //! <param name="timeout">超时时间(单位:ms)</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>  
        public static PackageRequestWriteData SetHWSmartBrightIsEnable(string portName, byte addr, int timeout, string tag,bool bBoradcast, 
                                                                       bool isEnable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The target is 12 bytes past Sender_EnableProgramBrightAddr. The offset is added
            // before the split, so a carry out of the low half reaches hi: a low half of 0xFFF8
            // plus 12 gives lo 0x0004 and hi one higher.
            UInt16 hi = (UInt16)((AddressMapping.Sender_EnableProgramBrightAddr + 12) >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EnableProgramBrightAddr + 12);
            // A one-byte payload, 0x01 when enabling and 0x00 otherwise. The fixed length of 1
            // passed below matches this array.
            Byte[] data = new Byte[1];
            if (isEnable)
            {
                data[0] = 0x01;
            }
            else
            {
                data[0] = 0x00;
            }

            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBoradcast, data,
                                                                      1, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion  

        #endregion

        #region 硬件自动亮度

        #region static PackageRequestReadData ReadSender_HWBrightAdjustType

        //! <summary>
        //! 读类型-亮度调整类型
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>   
        //! 返回的返回包在函数ParseSender_HWBrightAdjustType中用来解析
        public static PackageRequestReadData ReadSender_HWBrightAdjustType(string portName, byte addr, int timeout, string tag, 
                                                                            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The read size is Sender_HWBrightAdjustTypeOccupancy. ParseSender_HWBrightAdjustType
            // checks the reply against the same size, and SetSender_HWBrightAdjustType allocates
            // its payload from it.
            UInt16 hi = (UInt16)(AddressMapping.Sender_HWBrightAdjustTypeAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_HWBrightAdjustTypeAddr);
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    AddressMapping.Sender_HWBrightAdjustTypeOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static bool ParseSender_HWBrightAdjustType

        //! <summary>
        //! 解析读到的使能自动调整亮度数据
        //! </summary>
        //! <param name="pack">待解析的数据包</param>
        //! ****入参****
        //! ****出参****
        //! <param name="enableAutoData">使能自动调整亮度类型</param>
        //! <returns>处理结果，解析成功为true,解析失败为false</returns>
        public static bool ParseSender_HWBrightAdjustType(PackageRequestReadData pack, out HWBrightAdjustType enableAutoData)
        {
            // Invalid is assigned first so the out value is defined on the early-return path too.
            enableAutoData = HWBrightAdjustType.Invalid;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_HWBrightAdjustTypeOccupancy))
            {
                return false;
            }
            // Only the first byte is decoded: 0x7D maps to IP_MANUAL and 0x5B to IP_TIMING. Any
            // other byte leaves Invalid but still returns true, so true means the package was
            // complete, not that a mode was recognised.
            if (pack.Data[0] == 0x7D)
            {
                enableAutoData = HWBrightAdjustType.IP_MANUAL;
            }
            else if (pack.Data[0] == 0x5B)
            {
                enableAutoData = HWBrightAdjustType.IP_TIMING;
            }
            return true;
        }

        #endregion

        #region static PackageRequestWriteData SetSender_HWBrightAdjustType

        //! <summary>
        //! 写类型-亮度调整类型
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="bBroadcast">是否为广播标记</param>
        //! <param name="enableAutoData">亮度调整类型</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns> 
        public static PackageRequestWriteData SetSender_HWBrightAdjustType(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                                             HWBrightAdjustType enableAutoData,BeginPackageRequestEventHandler beginRequestEvent, 
                                                                             CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_HWBrightAdjustTypeAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_HWBrightAdjustTypeAddr);
            // Sized from the occupancy. Only byte 0 is set below; any further bytes stay 0.
            Byte[] data = new Byte[AddressMapping.Sender_HWBrightAdjustTypeOccupancy];
            // The encoding mirrors ParseSender_HWBrightAdjustType: IP_MANUAL is written as 0x7D
            // and IP_TIMING as 0x5B, so a value written here parses back unchanged.
            if (enableAutoData == HWBrightAdjustType.IP_MANUAL)
            {
                data[0] = 0x7D;
            }
            else if (enableAutoData == HWBrightAdjustType.IP_TIMING)
            {
                data[0] = 0x5B;
            }
            else
            {
                // Every other value, Invalid included, is sent as 0xFF, which the parser reads
                // back as Invalid.
                data[0] = 0xFF;
            }
            // The length passed on is the array's length, so it always equals
            // Sender_HWBrightAdjustTypeOccupancy.
            Int32 datalength = data.Length;
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBroadcast, data,
                                                                      datalength, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static PackageRequestReadData ReadSender_EnableReadHWAutoBright

        //! <summary>
        //! 读类型-是否启用硬件自动亮度
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>   
        //! 返回的返回包在函数ParseSender_EnableHWAutoBright中用来解析
        public static PackageRequestReadData ReadSender_EnableReadHWAutoBright(string portName, byte addr, int timeout, string tag,
                                                                        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_EnableHWAutoBrightAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EnableHWAutoBrightAddr);
            // The read size is Sender_EnableHWAutoBrightOccupancy, the same size
            // ParseSender_EnableHWAutoBright checks and SetSender_EnableHWAutoBright allocates.
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    AddressMapping.Sender_EnableHWAutoBrightOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static bool ParseSender_EnableHWAutoBright

        //! <summary>
        //! 解析读到的使能自动调整亮度数据
        //! </summary>
        //! <param name="pack">待解析的数据包</param>
        //! ****入参****
        //! ****出参****
        //! <param name="enableAutoData">使能自动调整亮度：true为使能,false为不使能(默认值)</param>
        //! <returns>处理结果，解析成功为true,解析失败为false</returns>
        public static bool ParseSender_EnableHWAutoBright(PackageRequestReadData pack, out bool enableAutoData)
        {
            // false is the default, so a rejected package reports "not enabled".
            enableAutoData = false;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_EnableHWAutoBrightOccupancy))
            {
                return false;
            }                             
            // Only the first byte is looked at, and only 0x7D counts as enabled. Every other value
            // leaves the flag false.
            if (pack.Data[0] == 0x7D)
            {
                enableAutoData = true;
            }    
            // The flag itself is returned. false therefore covers both a package rejected by
            // IsPackageIntegrated and a complete package whose byte isn't 0x7D, and the return
            // value alone does not tell these apart.
            return enableAutoData;
        }

        #endregion

        #region static PackageRequestWriteData SetSender_EnableHWAutoBright

        //! <summary>
        //! 写类型-是否启用硬件自动亮度
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="bBroadcast">是否为广播标记</param>
        //! <param name="enableAutoData">使能自动调整亮度：true为使能,false为不使能(默认值)</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns> 
        public static PackageRequestWriteData SetSender_EnableHWAutoBright(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                                             bool enableAutoData,BeginPackageRequestEventHandler beginRequestEvent, 
                                                                             CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_EnableHWAutoBrightAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EnableHWAutoBrightAddr);
            // Sized from the occupancy. Only byte 0 is set, and any further bytes stay 0.
            Byte[] data = new Byte[AddressMapping.Sender_EnableHWAutoBrightOccupancy];
            // true writes 0x7D, the only value the parser treats as enabled. false writes 0xFF,
            // which parses back as disabled.
            if (enableAutoData)
            {
                data[0] = 0x7D;
            }
            else
            {
                data[0] = 0xFF;
            }
            Int32 datalength = data.Length;
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBroadcast, data,
                                                                      datalength, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion   

        #region static PackageRequestReadData ReadSender_ReadHWAutoBright

        //! <summary>
        //! 读类型-硬件自动亮度回读值
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>   
        //! 返回的返回包在函数ParseSender_HWAutoBright中用来解析
        public static PackageRequestReadData ReadSender_ReadHWAutoBright(string portName, byte addr, int timeout, string tag, 
                                                                          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_HWAutoBrightAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_HWAutoBrightAddr);
            // The read size is Sender_HWAutoBrightOccupancy. ParseSender_HWAutoBright checks the
            // reply against this size before decoding.
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    AddressMapping.Sender_HWAutoBrightOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static bool ParseSender_HWAutoBright

        //! <summary>
        //! 解析读到的硬件自动亮度数据
        //! </summary>
        //! <param name="pack">待解析的数据包</param>
        //! ****入参****
        //! ****出参****
        //! <param name="setBrightData">硬件自动亮度设置数据</param>
        //! <returns>处理结果，解析成功为true,解析失败为false</returns>
        public static bool ParseSender_HWAutoBright(PackageRequestReadData pack, out SetBrightData setBrightData)
        {
            // null is the result only when the package fails the integrity check.
            setBrightData = null;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_HWAutoBrightOccupancy))
            {
                return false;
            }            
            // The object is created before FromBytes runs. When FromBytes returns false, the out
            // value is still a non-null instance, so callers must go by the return value, not a
            // null test.
            setBrightData = new SetBrightData();
            // Decoding of the whole package data is left to SetBrightData.FromBytes, and its
            // result becomes this method's result.
            return setBrightData.FromBytes(pack.Data);
        }

        #endregion

        #region static PackageRequestWriteData SetSender_WriteHWAutoBright

        //! <summary>
        //! 写硬件自动亮度设置值
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="bBroadcast">是否为广播标记</param>
        //! <param name="setBrightData">硬件自动亮度设置数据</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>
        public static PackageRequestWriteData SetSender_WriteHWAutoBright(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                                           SetBrightData setBrightData,BeginPackageRequestEventHandler beginRequestEvent, 
                                                                           CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_HWAutoBrightAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_HWAutoBrightAddr);
            // ToBytes supplies both the payload and its length. A null setBrightData throws here,
            // before any package is built.
            Byte[] data = setBrightData.ToBytes();
            Int32 datalength = data.Length;
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBroadcast, data,
                                                                      datalength, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion 

        #endregion

        #endregion

        #region DVII输出加密

        #region static PackageRequestReadData ReadSender_EnableDVIEncrypt

        //! <summary>
        //! 读类型-DVI输出是否加密
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>
        //! 返回的返回包在函数ParseSender_EnableDVIEncrypt中用来解析
        public static PackageRequestReadData ReadSender_EnableDVIEncrypt(string portName, byte addr, int timeout, string tag,
                                                                            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_EnableDVIEncryptAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EnableDVIEncryptAddr);
            // The read size is Sender_EnableDVIEncryptOccupancy, the size
            // ParseSender_EnableDVIEncrypt checks and SetSender_EnableDVIEncrypt allocates.
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    AddressMapping.Sender_EnableDVIEncryptOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static bool ParseSender_EnableDVIEncrypt

        //! <summary>
        //! 解析读到的使能DVI输出加密
        //! </summary>
        //! <param name="pack">待解析的数据包</param>
        //! ****入参****
        //! ****出参****
        //! <param name="encryptType">加密类型</param>
        //! <returns>处理结果，解析成功为true,解析失败为false</returns>
        public static bool ParseSender_EnableDVIEncrypt(PackageRequestReadData pack, out DVIEncryptType encryptType)
        {
            // The out parameter must be assigned on every path, so the failure branch sets Unknown
            // itself before returning false.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_EnableDVIEncryptOccupancy))
            {
                encryptType = DVIEncryptType.Unknown;
                return false;
            }
            // Only the first byte is decoded: 0x48 maps to Plain_Text and 0x8B to Encryption. Any
            // other byte gives Unknown while still returning true.
            if (pack.Data[0] == 0x48)
            {
                encryptType = DVIEncryptType.Plain_Text;
            }
            else if (pack.Data[0] == 0x8B)
            {
                encryptType = DVIEncryptType.Encryption;
            }
            else
            {
                encryptType = DVIEncryptType.Unknown;
            }
            return true;
        }

        #endregion

        #region static PackageRequestWriteData SetSender_EnableDVIEncrypt

        //! <summary>
        //! 写类型-DVI输出是否加密
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="bBroadcast">是否为广播标记</param>
        //! <param name="encryptType">加密类型</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>
        public static PackageRequestWriteData SetSender_EnableDVIEncrypt(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                                           DVIEncryptType encryptType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The zero-filled array is sized from the occupancy, and only byte 0 is set below.
            Byte[] data = new Byte[AddressMapping.Sender_EnableDVIEncryptOccupancy];
            // Mirrors the parser's mapping, with Unknown written as 0xFF. An enum value outside
            // these three leaves byte 0 at its initial 0, which the parser would also read back as
            // Unknown.
            if (encryptType == DVIEncryptType.Plain_Text)
            {
                data[0] = 0x48;
            }
            else if (encryptType == DVIEncryptType.Encryption)
            {
                data[0] = 0x8B;
            }
            else if (encryptType == DVIEncryptType.Unknown)
            {
                data[0] = 0xFF;
            }
            UInt16 hi = (UInt16)(AddressMapping.Sender_EnableDVIEncryptAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EnableDVIEncryptAddr);
            // The fixed occupancy is passed as the length. It equals data.Length because the array
            // was sized from it.
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBroadcast, data,
                                                                      AddressMapping.Sender_EnableDVIEncryptOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion 

        #endregion

        #region 解锁控制

        #region static PackageRequestWriteData Sender_UnLock

        //! <summary>
        //! 解锁-发送卡
        //! </summary>
        //! <param name="portName">指定通讯串口名 例如COM5串口名(最好使用常用串口，以提高价格速度)</param> 
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="bBroadcast">是否为广播标记</param>  
        //! <param name="passWord">解锁密码</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>  
        public static PackageRequestWriteData Sender_UnLock(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                      int passWord, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            Byte[] data;
            //覆盖不需要加密的部分
            PatchDataWithoutUnLockCodes(out data, AddressMapping.Sender_UnLockOccupancy, passWord);
            //重构新的数据包
            UInt16 hi = (UInt16)(AddressMapping.Sender_UnLockAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_UnLockAddr);
            // The sender and Scaner unlock builders differ only in the AddressMapping address and
            // occupancy they use. The payload is produced by the same helper.
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBroadcast, data,
                                                                      AddressMapping.Sender_UnLockOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static PackageRequestWriteData Scaner_UnLock

        //! <summary>
        //! 解锁-接收卡
        //! </summary>
        //! <param name="portName">指定通讯串口名 例如COM5串口名(最好使用常用串口，以提高价格速度)</param> 
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="bBroadcast">是否为广播标记</param>  
        //! <param name="passWord">解锁密码</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns> 
        public static PackageRequestWriteData Scaner_UnLock(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                      int passWord, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            Byte[] data;
            //覆盖不需要加密的部分
            PatchDataWithoutUnLockCodes(out data, AddressMapping.Scaner_UnLockOccupancy, passWord);
            //重构新的数据包
            UInt16 hi = (UInt16)(AddressMapping.Scaner_UnLockAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Scaner_UnLockAddr);
            // Writes to Scaner_UnLockAddr with the Scaner occupancy as the length, matching the
            // array just built.
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBroadcast, data,
                                                                      AddressMapping.Scaner_UnLockOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #endregion

        #region 使用记录

        #region static PackageRequestReadData ReadUseRecordInfo

        //! <summary>
        //! 读取使用记录信息
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param> 
        //! <param name="tag">标记</param>
        //! ****入参****
        //! <param name="offaddr">偏移Flash地址</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns> 
        //! 返回的返回包在函数ParseUseRecordInfo中用来解析
        public static PackageRequestReadData ReadUseRecordInfo(string portName, byte addr, int offaddr, int timeout, string tag,
                                                               BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // offaddr is added to UseRecordInfoAddr before the split, so a carry moves into hi: a
            // base whose low half is 0xFFF0 plus offaddr 0x20 gives lo 0x0010 and hi one higher. A
            // negative offaddr reads below the base.
            UInt16 hi = (UInt16)((AddressMapping.UseRecordInfoAddr + offaddr) >> 16);
            UInt16 lo = (UInt16)(AddressMapping.UseRecordInfoAddr + offaddr);
            // The read size is fixed at UseRecordInfoOccupancy whatever offaddr is, so each call
            // fetches one record-sized block at the chosen offset.
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    AddressMapping.UseRecordInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        //! <summary>
        //! 解析使用记录数据
        //! </summary>
        //! <param name="pack">待解析的数据包</param>
        //! ****入参****
        //! ****出参****
        //! <param name="userecordinfo">历史记录信息</param>
        //! <returns>处理结果，解析成功为true,解析失败为false</returns>
        public static bool ParseUseRecordInfo(PackageRequestReadData pack, out Byte[] userecordinfo)
        {
            // null is returned only when the package fails the integrity check against
            // UseRecordInfoOccupancy.
            userecordinfo = null;
            if(!IsPackageIntegrated(pack, AddressMapping.UseRecordInfoOccupancy))
            {
                return false;
            }
            // Clone copies the byte array, so later changes to pack.Data don't reach the returned
            // record. Its length is whatever pack.Data holds.
            userecordinfo = (Byte[])pack.Data.Clone();
            return true;
        }

        #endregion

        #endregion

        #region 硬件解密
        
        #region static PackageRequestReadData ReadSender_EncryptKeyLength

        //! <summary>
        //! 读类型-加密密钥长度
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>  
        //！返回的返回包在函数ParseSender_EncryptKeyLength中用来解析
        public static PackageRequestReadData ReadSender_EncryptKeyLength(string portName, byte addr, int timeout, string tag,
                                                                             BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_EncryptKeyLengthAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EncryptKeyLengthAddr);
            // The read size is Sender_EncryptKeyLengthOccupancy. The setter builds its payload
            // with the same size, and the parser checks against it.
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    AddressMapping.Sender_EncryptKeyLengthOccupancy,  beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static bool ParseSender_EncryptKeyLength

        //! <summary>
        //! 解析返包数据
        //! </summary>
        //! <param name="pack">待解析的数据包</param>
        //! ****入参****
        //! ****出参****
        //! <param name="keyLength">解密的关键密钥长度</param>
        //! <returns>处理结果，解析成功为true,解析失败为false</returns>
        public static bool ParseSender_EncryptKeyLength(PackageRequestReadData pack, out Int32 keyLength)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_EncryptKeyLengthOccupancy))
            {
                // Set to 0 so the out parameter is assigned when the package is rejected.
                keyLength = 0;
                return false;
            }
            // ParseData decodes the package data into the integer length. Its result is not
            // checked, so this method returns true once the package is complete.
            ParseData(pack, out keyLength);
            return true;
        }

        #endregion

        #region static PackageRequestWriteData SetSender_EncryptKeyLength

        //! <summary>
        //! 写类型-加密密钥长度
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="bBroadcast">是否为广播标记</param>
        //! <param name="keyLength">解密关键密钥长度</param>
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>  
        public static PackageRequestWriteData SetSender_EncryptKeyLength(string portName, byte addr, int timeout, string tag,bool bBroadcast, 
                                                                         Int32 keyLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            Byte[] data;//发送包
            // Uses the same PatchDataWithoutUnLockCodes helper as the unlock builders to turn
            // keyLength into a payload sized by Sender_EncryptKeyLengthOccupancy.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.Sender_EncryptKeyLengthOccupancy, keyLength);
            UInt16 hi = (UInt16)(AddressMapping.Sender_EncryptKeyLengthAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EncryptKeyLengthAddr);
            // The write length is the same occupancy used to build the payload, so array size and
            // declared length agree.
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBroadcast, data,
                                                                      AddressMapping.Sender_EncryptKeyLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static PackageRequestReadData ReadSender_EncryptKey

        //! <summary>
        //! 读类型-加密密钥
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>   
        //！返回的返回包在函数ParseSender_EncryptKey中用来解析
        public static PackageRequestReadData ReadSender_EncryptKey(string portName, byte addr, int timeout, string tag, 
                                                                   BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_EncryptKeyAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EncryptKeyAddr);
            // The read size is Sender_EncryptKeyOccupancy, the same size ParseSender_EncryptKey
            // checks before copying.
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    AddressMapping.Sender_EncryptKeyOccupancy,  beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static bool ParseSender_EncryptKey

        //! <summary>
        //! 解析返包数据
        //! </summary>
        //! <param name="pack">待解析的数据包</param>
        //! ****入参****
        //! ****出参****
        //! <param name="key">获取到的密钥数组 也需要根据实际情况进行处理以后再传入</param>
        //! <returns>处理结果，解析成功为true,解析失败为false</returns>
        public static bool ParseSender_EncryptKey(PackageRequestReadData pack, out Byte[] key)
        {
            //默认参数
            key = null;
            //检查数据包是否完整
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_EncryptKeyOccupancy))
            {
                return false;
            }
            // The key is a copy of pack.Data, so the caller can keep or change it without touching
            // the package buffer.
            key = (Byte[])pack.Data.Clone();
            return true;
        }

        #endregion

        #region static PackageRequestWriteData SetSender_EncryptKey

        //! <summary>
        //! 写类型-加密密钥
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param>
        //! <param name="bBroadcast">是否为广播标记</param>
        //! <param name="key">解密关键密钥</param>
        //! ****入参****
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>  
        public static PackageRequestWriteData SetSender_EncryptKey(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                                      Byte[] key,BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_EncryptKeyAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EncryptKeyAddr);
            // The key array is passed unchanged. The declared length is Sender_EncryptKeyOccupancy
            // rather than key.Length, and this method does not compare the two.
            PackageRequestWriteData req = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag, bBroadcast, key,
                                                                      AddressMapping.Sender_EncryptKeyOccupancy,  beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #region static PackageRequestReadData ReadSender_EncryptKeyRegion

        //! <summary>
        //! 读类型-局部刷新增加解密定位
        //! </summary>
        //! <param name="portName">指定通讯串口名，例如COM5串口名(最好使用常用串口，以提高价格速度)</param>
        //! <param name="addr">从站地址(0~254)</param>
        //! <param name="timeout">超时时间(单位:ms, 推荐使用1000ms，否则可能收不到返回包)</param>
        //! <param name="tag">标记</param> 
        //! <param name="beginRequestEvent">请求发送数据包事件</param>
        //! <param name="recvReplyEvent">请求接收返回包事件</param>
        //! <returns>读取结果：true为成功，false为失败</returns>   
        //！返回的返回包在函数ParseSender_EncryptKeyRegion中用来解析
        public static PackageRequestReadData ReadSender_EncryptKeyRegion(string portName, byte addr, int timeout, string tag,
                                                                         BeginPackageRequestEventHandler beginRequestEvent, 
                                                                         CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 hi = (UInt16)(AddressMapping.Sender_EncryptKeyRegionAddr >> 16);
            UInt16 lo = (UInt16)(AddressMapping.Sender_EncryptKeyRegionAddr);
            // Requests Sender_EncryptKeyRegionOccupancy bytes starting at
            // Sender_EncryptKeyRegionAddr, using the same hi/lo split as the other key registers.
            PackageRequestReadData req = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, hi, lo, 0x00, timeout, tag,
                                                                    AddressMapping.Sender_EncryptKeyRegionOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        #endregion

        #endregion 
    }
}
