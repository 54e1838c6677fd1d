/*
 * Splits each queued card's correction coefficients into chunks no longer than the configured
 * receiving-card length. Each chunk is wrapped in a 14-byte header and a 2-byte checksum, and the
 * card's packet list goes to CoefStoreToFile as a QueueAgreement. Producers call EnqueueTask from
 * any thread, while Run dequeues under _lockerCorrectionCofe and waits on WhEvent whenever the
 * queue is empty. GetSubcontractCount fixes how many chunks a card yields, ProtocolEncapsulation
 * cuts and addresses them, and DataAssemblyByByte with CacuRevise builds each packet. _labels and
 * contrastCountMax carry over from one card to the next, so labels keep rolling and each agreement
 * reports the largest chunk count seen so far.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.Log;
using Nova.Lct.Framework.Common.Config;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    public class ThreadCoefDissectionAndAssemble : BaseWorkThread
    {
        /// <summary>
        /// 系数存储队列
        /// </summary>
        public ThreadCoefStoreToFile CoefStoreToFile = null;

        /// <summary>
        /// 线程拆包组包结果改变事件
        /// </summary>
        public event ProtocolEncapsulationResultChangedEventHandler ProtocolEncapsulationResultChanged;

        #region To notify
        /// <summary>
        /// 线程拆包组包结果发生改变时触发
        /// </summary>
        private void OnProtocolEncapsulationResultChanged(object sender, ProtocolEncapsulationResultChangedEventArgs e)
        {
            // Raised from inside Run and ProtocolEncapsulation, so handlers run on whatever thread
            // executes Run, not necessarily the UI thread.
            if (ProtocolEncapsulationResultChanged != null)
            {
                ProtocolEncapsulationResultChanged(sender, e);
            }
        }
        #endregion To notify

        protected override void Run()
        {
            while (true)
            {
                try
                {
                    QueueCorrectionCofeOriginal queueCorrectionCofe = null;
                    lock (_lockerCorrectionCofe)
                    {
                        if (_queueCorrectionCofe.Count > 0)
                        {
                            queueCorrectionCofe = _queueCorrectionCofe.Dequeue();
                            if (queueCorrectionCofe == null)
                            {
                                // A null entry is the stop marker queued by Dispose; returning
                                // ends Run, so anything queued after it is never processed.
                                return;
                            }
                        }
                    }
                    if (queueCorrectionCofe != null)
                    {
                        //系数拆包封装
                        ProtocolEncapsulation(queueCorrectionCofe);
                    }
                    else
                    {
                        // Nothing is queued, so block until EnqueueTask signals WhEvent, then look
                        // at the queue again.
                        WhEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    // An exception from one card is reported as a failed result and logged, and
                    // the loop goes on with the next card instead of ending.
                    OnProtocolEncapsulationResultChanged(this, new ProtocolEncapsulationResultChangedEventArgs(false));
                    SystemLogCtrl.Error(ex.Message);
                }
            }
        }
        /// <summary>
        /// 加入一个任务
        /// </summary>
        public void EnqueueTask(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            lock (_lockerCorrectionCofe)
            {
                // Null is accepted here and acts as the stop marker for Run.
                _queueCorrectionCofe.Enqueue(queueCorrectionCofe);
            }
            WhEvent.Set();
        }

        /// <summary>
        /// 释放当前资源
        /// </summary>
        public void Dispose()
        {
            // The null marker goes behind any pending cards, so they are still processed before
            // the worker stops and WhEvent is closed.
            EnqueueTask(null);
            WaitJoin();
            WhEvent.Close();
        }

        /// <summary>
        /// 系数组包分发
        /// </summary>
        /// <param name="queueCorrectionCofe"></param>
        private void ProtocolEncapsulation(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            int maxContrastCount;
            GetSubcontractCount(queueCorrectionCofe, out maxContrastCount);
            // contrastCountMax only grows and is never reset, so each agreement carries the
            // maximum over every card this thread has handled, not just this one.
            if (maxContrastCount > contrastCountMax)
            {
                contrastCountMax = maxContrastCount;
            }
            int oneConnectWidth = queueCorrectionCofe.SelectedRectInScanBd.Width;
            int oneConnectHeight = queueCorrectionCofe.SelectedRectInScanBd.Height;
            int endY = queueCorrectionCofe.SelectedRectInScanBd.Y + oneConnectHeight;//到这条线为止，y值不为这个值
            List<byte[]> agreementSubcontract = new List<byte[]>();

            for (int i = 0; i < maxContrastCount; i++)
            {
                int addr = 0;
                //这个data表示截取的具体的值
                byte[] data = null;
                // Whole card selected: Coef is cut into consecutive chunks, each addressed
                // _oneConnectAbility bytes further on. For example, with 512 and 1200 bytes of
                // Coef there are three chunks of 512, 512 and 176 bytes at ScanBoardAddr, +512 and
                // +1024.
                if (oneConnectWidth.Equals(queueCorrectionCofe.Width) && oneConnectHeight.Equals(queueCorrectionCofe.Height))
                {
                    //这个是算上i的地址值
                    addr = queueCorrectionCofe.ScanBoardAddr + _oneConnectAbility * i;
                    //最后一份的长度为总数据的长度减去i*接收卡可接入的长度
                    //如果不是最后一份，直接是接收卡可接入的长度
                    if (i == maxContrastCount - 1)
                    {
                        data = new byte[queueCorrectionCofe.Coef.Length - _oneConnectAbility * i];
                    }
                    else
                    {
                        data = new byte[_oneConnectAbility];
                    }
                    Array.Copy(queueCorrectionCofe.Coef, _oneConnectAbility * i, data, 0, data.Length);

                }

                else
                {
                    // Every row of the rectangle yields the same number of chunks, so dividing the
                    // total by the row count gives the chunks per row. For example, 200 points at
                    // 3 bytes is 600 bytes per row, which is two chunks with 512; three rows give
                    // 6 in all and contrastCountY is 2.
                    int contrastCountY = maxContrastCount / oneConnectHeight;//每一行的拆包份数

                    int y = queueCorrectionCofe.SelectedRectInScanBd.Y;
                    // Chunk i falls in row i / contrastCountY and is part i % contrastCountY of
                    // that row. With contrastCountY 2, i = 3 is the second part of row Y + 1.
                    y += i / contrastCountY;
                    if (y < endY)
                    {
                        int startPointIndex = y * queueCorrectionCofe.Width + queueCorrectionCofe.SelectedRectInScanBd.X;
                        //queueCorrectionCofe.Width是在一行的宽度，+selectRect.X形成了一层笛卡尔坐标系转换，求出于落在一行的位置

                        addr = startPointIndex * queueCorrectionCofe.SinglePointByteLength + queueCorrectionCofe.ScanBoardAddr + _oneConnectAbility * (i % contrastCountY);
                        // Coef holds only the selected rectangle, row after row, so a row is
                        // copied from offset (y − Y) × width × bytes per point. The address above
                        // uses the full card width instead.
                        byte[] oneRowData = new byte[oneConnectWidth * queueCorrectionCofe.SinglePointByteLength];

                        //取出该行的系数
                        Array.Copy(queueCorrectionCofe.Coef, (y - queueCorrectionCofe.SelectedRectInScanBd.Y) * oneConnectWidth * queueCorrectionCofe.SinglePointByteLength, oneRowData, 0, oneRowData.Length);

                        // The last part of a row takes what is left of that row; in the example
                        // above the second part is 600 − 512 = 88 bytes.
                        if (i % contrastCountY == contrastCountY - 1)
                        {
                            data = new byte[oneRowData.Length - _oneConnectAbility * (i % contrastCountY)];

                        }
                        else
                        {
                            data = new byte[_oneConnectAbility];
                        }
                        Array.Copy(oneRowData, _oneConnectAbility * (i % contrastCountY), data, 0, data.Length);
                    }
                }
                // Labels run from 0 to 0xFE and then wrap, so 0xFF is never sent. The counter is a
                // field and continues across cards.
                if (_labels == 0xFF)
                {
                    _labels = 0;
                }
                // If data is still null or empty here, the call returns false and the chunk is
                // handled as a failure below.
                bool result = DataAssemblyByByte(_labels, queueCorrectionCofe.SenderIndex, queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex, addr, data, out byte[] agreementData);
                if (result)
                {
                    //重组出来完整的需要传输的需要保存起来
                    agreementSubcontract.Add(agreementData);
                }
                else
                {
                    // A failed chunk is left out of the list and reported, but the remaining
                    // chunks are still built and the card is still passed on.
                    OnProtocolEncapsulationResultChanged(this, new ProtocolEncapsulationResultChangedEventArgs(false));
                    SystemLogCtrl.Info($"系数组包失败：{queueCorrectionCofe.CommPort.ToString()}-{ queueCorrectionCofe.SenderIndex.ToString()}-{ queueCorrectionCofe.PortIndex.ToString()}-{ queueCorrectionCofe.ConnectIndex.ToString()}-{ i.ToString()}");
                }
                // Incremented for failed chunks too, so a label is used up either way.
                _labels++;
            }
            // Both last-package flags travel with the agreement. ThreadCoefStoreToFile uses
            // IsGroupLastPackage to decide when to write a file and passes IsLastPackage on to the
            // HTTP step.
            QueueAgreement queueAgreement = new QueueAgreement(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex, queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex, agreementSubcontract, contrastCountMax, queueCorrectionCofe.IsGroupLastPackage, queueCorrectionCofe.IsLastPackage);
            CoefStoreToFile.EnqueueTask(queueAgreement);
        }


        /// <summary>
        /// 获得拆包份数
        /// </summary>
        private void GetSubcontractCount(QueueCorrectionCofeOriginal queueCorrectionCofe , out int contrastCount)
        {

            contrastCount = 0;
            int singlePointByteLength = queueCorrectionCofe.SinglePointByteLength;
            int oneConnectWidth = queueCorrectionCofe.SelectedRectInScanBd.Width;
            int oneConnectHeight = queueCorrectionCofe.SelectedRectInScanBd.Height;
            // The count is a ceiling division of a byte length by _oneConnectAbility. It is taken
            // over the whole card when the selection covers it, otherwise per row and summed. For
            // example, 100 × 10 points at 3 bytes is 3000 bytes, which is 5 full chunks plus one
            // of 440, so 6.
            int endY = queueCorrectionCofe.SelectedRectInScanBd.Y + oneConnectHeight;
            //合起来就是一块扫描板的数值有多大
            if (oneConnectWidth.Equals(queueCorrectionCofe.Width) && oneConnectHeight.Equals(queueCorrectionCofe.Height))
            {
                //长宽乘以像素点个数

                contrastCount = (oneConnectWidth * oneConnectHeight * singlePointByteLength % _oneConnectAbility) == 0 ? (oneConnectWidth * oneConnectHeight * singlePointByteLength / _oneConnectAbility) : (oneConnectWidth * oneConnectHeight * singlePointByteLength / _oneConnectAbility + 1);
            }
            else
            {
                int y = 0;
                contrastCount = 0;
                y = queueCorrectionCofe.SelectedRectInScanBd.Y;
                //开始一行一行的进行录入
                for (; y < endY; y++)
                {
                    // Each row is rounded up on its own, so a chunk never spans two rows. A width
                    // of 100 at 3 bytes is 300 bytes and one chunk per row, so 10 rows give 10. A
                    // height of zero gives a count of zero.
                    int contrastCount1 = (oneConnectWidth * singlePointByteLength % _oneConnectAbility) == 0 ? (oneConnectWidth * singlePointByteLength / _oneConnectAbility) : (oneConnectWidth * singlePointByteLength / _oneConnectAbility + 1);
                    contrastCount += contrastCount1;
                }
            }
        }

        /// <summary>
        /// 数据组包
        /// </summary>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="labels">标记</param>
        /// <param name="addr">修正系数存储首地址</param>
        /// <param name="writeData">数据，系数 要上传的扫描区域修正系数</param>
        /// <param name="agreementData">协议数据</param>
        private bool DataAssemblyByByte(byte labels, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, byte[] writeData, out byte[] agreementData)
        {
            bool result = true;
            agreementData = null;
            // Null or empty data produces no packet, and the caller treats false as a failed
            // chunk.
            if (writeData == null || writeData.Length == 0)
            {
                return false;
            }
            try
            {
                //截取到的数据的长度
                int writeDataLen = writeData.Length;
                //数据的长度加上包头和包尾的长度
                int packetLen = writeDataLen + _headAndTailLength;
                //这是一个新原始包
                agreementData = new byte[packetLen];
                //把地址切开来，高16位和低16位
                ushort addrHigh = (ushort)((addr & 0xFFFF0000) >> 16);
                ushort addrLow = (ushort)(addr & 0xFFFF);
                //以下是给这个数据做具体的填充
                agreementData[0] = senderIndex;
                // The header is 14 bytes: sender, label, a fixed 1, port, the 16-bit scan board
                // index, another fixed 1, a 0, then the address and the data length. The data
                // starts at byte 14 and the last two bytes hold the checksum, hence
                // _headAndTailLength of 16.
                agreementData[1] = labels;
                agreementData[2] = 1;
                agreementData[3] = portIndex;
                // The scan board index is stored low byte first in bytes 4 and 5.
                agreementData[4] = (byte)(scanBdIndex);//需要高位和低位拆开的扫描坐标
                agreementData[5] = (byte)(scanBdIndex >> 8); ;
                agreementData[6] = 1;
                agreementData[7] = 0;//存储位
                // Bytes 8 to 11 hold the low word and then the high word, each low byte first,
                // which amounts to the 32-bit addr in little-endian order.
                agreementData[8] = (byte)addrLow;
                agreementData[9] = (byte)(addrLow >> 8);
                agreementData[10] = (byte)addrHigh;
                agreementData[11] = (byte)(addrHigh >> 8);
                //传入截取后的修正系数的数据长度
                agreementData[12] = (byte)writeDataLen;
                // The length field holds only the low 16 bits of the data length, low byte first.
                agreementData[13] = (byte)(writeDataLen >> 8);
                if (writeDataLen > 0)
                {
                    //截取后的数据附在包头之后
                    Buffer.BlockCopy(writeData, 0, agreementData, 14, writeDataLen);
                }
                // The checksum sums the bytes from 2 up to packetLen − 3, skipping sender and
                // label at the front and the checksum slot at the end. For example, 512 data bytes
                // give a 528-byte packet and a sum over 524 bytes.
                int revise = CacuRevise(agreementData, 2, packetLen - 4);

                // Only the low 16 bits of the sum are kept, low byte first.
                agreementData[packetLen - 2] = (byte)revise;
                agreementData[packetLen - 1] = (byte)(revise >> 8);
            }
            catch (Exception ex)
            {
                result = false;
                SystemLogCtrl.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// A plain byte sum as int; the caller keeps only its low 16 bits.
        /// </summary>
        private int CacuRevise(byte[] arry, int index, int dataLen)
        {
            int result = 0;
            for (int i = index; i < dataLen + index; i++)
            {
                result += arry[i];
            }

            return result;
        }

        #region Field

        /// <summary>
        /// 系数队列
        /// </summary>
        private Queue<QueueCorrectionCofeOriginal> _queueCorrectionCofe = new Queue<QueueCorrectionCofeOriginal>();

        /// <summary>
        /// Guards _queueCorrectionCofe, which EnqueueTask and Run use from different threads.
        /// </summary>
        private readonly object _lockerCorrectionCofe = new object();

        /// <summary>
        /// 标记
        /// </summary>
        private byte _labels = 0;

        /// <summary>
        /// 一个接收卡可接入的长度byte
        /// </summary>
        private int _oneConnectAbility = string.IsNullOrEmpty(Config.GetSetting("OneConnectAbility")) ? 512 : int.Parse(Config.GetSetting("OneConnectAbility"));

        /// <summary>
        /// 队列标识
        /// </summary>
        private string _queueKey = string.Empty;

        /// <summary>
        /// 最大对比数(原始包截取后最多的份数)
        /// </summary>
        private int contrastCountMax = 0;

        /// <summary>
        /// 包头和包尾长度
        /// </summary>
        private int _headAndTailLength = 16;
        #endregion Field
    }
}
