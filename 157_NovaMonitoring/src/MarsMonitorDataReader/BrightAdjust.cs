/*
 * Builds brightness commands for LED sender cards. It also produces the list of intermediate
 * brightness steps for a gradual change. GetBroadcastSenderAddrs groups scanner addresses by
 * serial port, then by sender index, collecting the network-port indexes under each sender.
 * GetSendBrightBySender turns each port's group into one payload through TryGetScreenBrightData.
 * Each payload is wrapped in a write request aimed at that port. GetGradualBrightValues is
 * independent of the others and yields the inclusive sequence of values between two brightness
 * levels.
 */
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.VersionInformation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    internal static class BrightAdjust
    {
        /// <summary>
        /// Returns port name → sender index → distinct port indexes. For a null or empty input it
        /// returns null rather than an empty dictionary.
        /// </summary>
        internal static Dictionary<string, Dictionary<byte, List<byte>>> GetBroadcastSenderAddrs(List<ScannerAddr> scannerAddrs)
        {
            if (scannerAddrs == null || scannerAddrs.Count == 0) { return null; }
            Dictionary<string, Dictionary<byte, List<byte>>> comBrightDic = new Dictionary<string, Dictionary<byte, List<byte>>>();

            foreach (var scanAddrItem in scannerAddrs)
            {
                if (!comBrightDic.ContainsKey(scanAddrItem.PortName))
                {
                    comBrightDic.Add(scanAddrItem.PortName, new Dictionary<byte, List<byte>>());
                }
                if (!comBrightDic[scanAddrItem.PortName].ContainsKey(scanAddrItem.SenderIndex))
                {
                    comBrightDic[scanAddrItem.PortName].Add(scanAddrItem.SenderIndex, new List<byte>());
                }
                // An address repeated in the input adds nothing, so each port index appears once
                // per sender.
                if (!comBrightDic[scanAddrItem.PortName][scanAddrItem.SenderIndex].Contains(scanAddrItem.PortIndex))
                {
                    comBrightDic[scanAddrItem.PortName][scanAddrItem.SenderIndex].Add(scanAddrItem.PortIndex);
                }
            }

            return comBrightDic;
        }
        /// <summary>
        /// 按照串口获取数据包
        /// </summary>
        /// <param name="sendPorts"></param>
        /// <param name="brightValue"></param>
        /// <param name="sendBrightBySenderData"></param>
        /// <returns></returns>
        internal static bool TryGetScreenBrightData(Dictionary<byte, List<byte>> sendPorts, byte brightValue, out byte[] sendBrightBySenderData)
        {
            if (sendPorts == null || sendPorts.Count == 0)
            {
                sendBrightBySenderData = null;
                return false;
            }

            // Payload layout: byte 0 is the brightness, bytes 1–2 are the sender count (low byte
            // first), then one 4-byte record per sender. Each record holds the sender address in
            // two bytes, then a port bitmask in two bytes. For example, brightness 200 with one
            // sender gives 7 bytes.
            int sendCount = sendPorts.Count;
            //将每个发送卡的网口索引合并到一起，8-24bit代表00-15发送卡
            sendBrightBySenderData = new byte[3 + 4 * sendCount];
            sendBrightBySenderData[0] = brightValue;
            sendBrightBySenderData[1] = (byte)(sendCount);
            // The keys are bytes, so there are at most 256 senders; this high byte is nonzero only
            // when all 256 are present.
            sendBrightBySenderData[2] = (byte)(sendCount >> 8);

            // Records are written in the dictionary's enumeration order, and tempIndex picks each
            // record's offset.
            int tempIndex = 0;
            foreach (var item in sendPorts)
            {
                byte sendAddr = item.Key;
                //目的地址
                sendBrightBySenderData[3 + 4 * tempIndex] = sendAddr;
                // sendAddr is a byte, so this second address byte is always 0.
                sendBrightBySenderData[3 + 4 * tempIndex + 1] = (byte)(sendAddr >> 8);
                sendBrightBySenderData[3 + 4 * tempIndex + 2] = 0;
                sendBrightBySenderData[3 + 4 * tempIndex + 3] = 0;
                //端口号
                for (int i = 0; i < item.Value.Count; i++)
                {
                    byte pordIndex = item.Value[i];
                    // Ports 0–7 set bits in the first mask byte and 8–15 in the second. For
                    // example, sender 2 with ports {0,3,9} gives the record 02 00 09 02.
                    if (pordIndex <= 7)
                    {
                        sendBrightBySenderData[3 + 4 * tempIndex + 2] = (byte)(sendBrightBySenderData[3 + 4 * tempIndex + 2] | (0x01 << pordIndex));
                    }
                    else
                    {
                        sendBrightBySenderData[3 + 4 * tempIndex + 3] = (byte)(sendBrightBySenderData[3 + 4 * tempIndex + 3] | (0x01 << (pordIndex - 8)));
                    }
                }

                tempIndex++;
            }


            return true;
        }

        /// <summary>
        /// Produces one write request per serial port, each carrying the payload for all senders on
        /// that port. Returns null for null or empty input. Ports whose sender dictionary is empty
        /// are skipped, so the list can be shorter than the input.
        /// </summary>
        internal static List<SpecifySendSenderData> GetSendBrightBySender(Dictionary<string, Dictionary<byte, List<byte>>> comBrightDic, byte brightValue)
        {
            if (comBrightDic == null || comBrightDic.Count == 0) { return null; }

            List<SpecifySendSenderData> sendSenderDataList = new List<SpecifySendSenderData>();

            foreach (var pordItem in comBrightDic)
            {
                byte[] sendData;
                if (TryGetScreenBrightData(pordItem.Value, brightValue, out sendData))
                {
                    SenderAddr targetAddr = new SenderAddr(pordItem.Key, 0xFF);
                    WriteDataStruct writeData = new WriteDataStruct(0x2400000, sendData, "Bri", 1000);

                    sendSenderDataList.Add(new SpecifySendSenderData(targetAddr, writeData));
                }
            }


            return sendSenderDataList;
        }
        /// <summary>
        /// 通过当前亮度值+目标亮度值，计算渐变的过程中亮度表
        /// </summary>
        /// <param name="srcBrigh"></param>
        /// <param name="desBrigh"></param>
        /// <returns></returns>
        internal static List<byte> GetGradualBrightValues(byte srcBrigh, byte desBrigh)
        {
            List<byte> valList = new List<byte>();

            //“当前亮度” :b ok
            //“期望调节到”的亮度): c
            //那么：
            //1 如果b>c 
            //则快调速度: color=b; color-- ;color>=c; 
            //然后发送color的值 (60,59,58,57.....1) 
            //2 如果b<c 
            //则快调速度: color=b; color+ +; color<=c; 
            //然后发送color的值 (60,61,62,63,.....63)
            if (srcBrigh == desBrigh)
            {
                valList.Add(desBrigh);
            }
            else if (srcBrigh > desBrigh)
            {
                // An int counter is used so the loop can step past 0 (down to -1) or past 255 (up
                // to 256) and end. A byte counter would wrap around and loop forever. For example,
                // 5→2 yields 5,4,3,2 and 2→5 yields 2,3,4,5, both ends included.
                for (int i = srcBrigh; i >= desBrigh; i--)
                {
                    if (i >= 0)
                    {
                        valList.Add((byte)i);
                    }
                }
            }
            else
            {
                for (int i = srcBrigh; i <= desBrigh; i++)
                {
                    if (i >= 0)
                    {
                        valList.Add((byte)i);
                    }
                }
            }

            return valList;
        }
    }
}
