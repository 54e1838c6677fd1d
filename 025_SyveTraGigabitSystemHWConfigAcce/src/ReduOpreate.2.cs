/*
 * Splits a byte array of up to 28 bytes into as many as three chunks: the first 4 bytes, the next
 * 8 or fewer, and the rest, up to 16. Each chunk goes to the selected port through the server
 * proxy as its own write request, using a separate TGProtocolParser builder with address 0xFF and
 * the simple-command timeout. Data longer than 28 bytes matches no branch, so nothing is sent.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 为了兼容不同芯片的写数据量
    /// 作用是给根据不同长度写数据判断，应该使用什么命令 2016.08.17
    /// </summary>
    public class ReduOpreate
    {
        public static void WriteReduData(string selectedPortName, ILCTServerBaseProxy serverProxy, byte[] data)
        {
            PackageRequestWriteData write;
            bool hasHead = false;
            bool hasNew16 = false;
            bool hasNew32 = false;
            // The head buffer is always 4 bytes, so shorter data leaves its trailing bytes zero;
            // for example, 3 bytes of data leave the fourth byte zero.
            byte[] headBuffer = new byte[4];
            byte[] new16Buffer = null;
            byte[] new32Buffer = null;
            // Empty data also takes this branch, so a head of four zero bytes is still sent.
            if (data.Length <= 4)
            {
                hasHead = true;
                Array.Copy(data, headBuffer, data.Length);
            }
            else if (data.Length <= 12)
            {
                hasHead = true;
                hasNew16 = true;
                Array.Copy(data, headBuffer, headBuffer.Length);
                // For 10 bytes of data, this buffer holds the 6 bytes starting at index 4.
                new16Buffer = new byte[data.Length - 4];
                Array.Copy(data, 4, new16Buffer, 0, new16Buffer.Length);
            }
            else if (data.Length <= 28)
            {
                hasHead = true;
                hasNew16 = true;
                hasNew32 = true;
                Array.Copy(data, headBuffer, headBuffer.Length);
                new16Buffer = new byte[8];
                Array.Copy(data, 4, new16Buffer, 0, 8);
                // For 20 bytes of data, the head takes bytes 0 to 3, new16 takes bytes 4 to 11,
                // and this buffer takes the last 8 bytes.
                new32Buffer = new byte[data.Length - 12];
                Array.Copy(data, 12, new32Buffer, 0, new32Buffer.Length);
            }
            //写数据
            if (hasHead)
            {
                write = TGProtocolParser.SetMasterOrSlaveNext(selectedPortName, 0xFF,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, headBuffer, null, null);
                serverProxy.SendRequestWriteData(write); //写入请求数据
            }
            if (hasNew16)
            {
                write = TGProtocolParser.SetMasterOrSlaveNew16Addr(selectedPortName, 0xFF,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, new16Buffer, null, null);
                serverProxy.SendRequestWriteData(write); //写入请求数据
            }
            if (hasNew32)
            {
                write = TGProtocolParser.SetMasterOrSlaveNew32Addr(selectedPortName, 0xFF,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, new32Buffer, null, null);
                serverProxy.SendRequestWriteData(write); //写入请求数据
            }

        }
    }
}
