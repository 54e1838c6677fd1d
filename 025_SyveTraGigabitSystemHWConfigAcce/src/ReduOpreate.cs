/*
 * Splits a byte buffer of up to 28 bytes into three parts: a 4-byte head, a middle block of up to
 * 8 bytes and a tail of up to 16 bytes. Each part that is present is written through the server
 * proxy, using a different TGProtocolParser request builder for each part. All requests use the
 * same port, target value 255 and simple-command timeout, and they go out in fixed order: head,
 * middle, tail. A buffer longer than 28 bytes sends nothing.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class ReduOpreate
    {
        /// <summary>
        /// The data argument must not be null, because its Length is read before anything else. The
        /// length checks set three flags, and each flag decides whether one request is built and
        /// sent.
        /// </summary>
        public static void WriteReduData(string selectedPortName, ILCTServerBaseProxy serverProxy, byte[] data)
        {
            Nova.Message.Common.PackageRequestWriteData packageRequestWriteData;
            bool bBelow28 = false;
            bool bIsSendHead = false;
            bool bIsSendReg32 = false;
            
            // headData is always 4 bytes long. A shorter input fills only its first bytes and
            // leaves the rest zero.
            byte[] headData = new byte[4];
            byte[] data28 = null;
            byte[] data32 = null;

            if (data.Length <= 4)
            {
                // For example, a 3-byte input copies bytes 0 to 2 into headData, and only the head
                // request is sent.
                bBelow28 = true;
                System.Array.Copy(data, headData, data.Length);
            }
            else if (data.Length <= 12)
            {
                // For example, a 10-byte input gives headData bytes 0 to 3 and a 6-byte data28
                // from bytes 4 to 9, so two requests are sent.
                bBelow28 = true;
                bIsSendHead = true;
                System.Array.Copy(data, headData, headData.Length);
                data28 = new byte[data.Length - 4];
                System.Array.Copy(data, 4, data28, 0, data28.Length);
            }
            else if (data.Length <= 28)
            {
                // For example, a 20-byte input gives headData bytes 0 to 3, data28 bytes 4 to 11,
                // and an 8-byte data32 from bytes 12 to 19, so three requests are sent.
                bBelow28 = true;
                bIsSendHead = true;
                bIsSendReg32 = true;
                System.Array.Copy(data, headData, headData.Length);
                data28 = new byte[8];
                System.Array.Copy(data, 4, data28, 0, 8);
                data32 = new byte[data.Length - 12];
                System.Array.Copy(data, 12, data32, 0, data32.Length);
            }

            // When the input is over 28 bytes, no flag is set and the method returns without
            // sending anything.
            if (bBelow28)
            {
                packageRequestWriteData = TGProtocolParser.SetMasterOrSlaveNext(selectedPortName,  // 设置串口对象             
                                                                             255,
                                                                             SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                             "",
                                                                             false,                 // 是否正常发送
                                                                             headData,
                                                                             null,
                                                                             null);
                serverProxy.SendRequestWriteData(packageRequestWriteData);
            }
            
            // Although the flag is named bIsSendHead, it governs the send of data28 (the middle
            // block) through the 16-address builder; the head itself was already sent above.
            if (bIsSendHead)
            {
                packageRequestWriteData = TGProtocolParser.SetMasterOrSlaveNew16Addr(selectedPortName,  // 设置串口对象             
                                                                             255,
                                                                             SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                             "",
                                                                             false,                 // 是否正常发送
                                                                             data28,
                                                                             null,
                                                                             null);
                serverProxy.SendRequestWriteData(packageRequestWriteData);
            }
                
            // The tail goes last, after the head and middle blocks.
            if (bIsSendReg32)
            {
                packageRequestWriteData = TGProtocolParser.SetMasterOrSlaveNew32Addr(selectedPortName,  // 设置串口对象             
                                                                             255,
                                                                             SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                             "",
                                                                             false,                 // 是否正常发送
                                                                             data32,
                                                                             null,
                                                                             null);
                serverProxy.SendRequestWriteData(packageRequestWriteData);
            }
        }
    }
}
