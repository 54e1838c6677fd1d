/*
 * Splits each queued scan-board coefficient block into write packets of at most _oneConnectAbility
 * payload bytes, frames each packet with a 14-byte header and a 2-byte checksum, and passes the
 * board's packet list to CoefStoreToFile. EnqueueTask adds items under a lock and sets WhEvent;
 * Run drains the queue on the worker thread one item at a time and waits on WhEvent when the queue
 * is empty. A null item stops the thread. The label counter and the largest packet count carry
 * over from board to board.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Model;
using Nova.Lct.Framework.Common.Config;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    public class ThreadCoefDissectionAndAssemble : BaseWorkThread
    {
        public ThreadCoefStoreToFile CoefStoreToFile = null;

        private Queue<QueueCorrectionCofeOriginal> _queueCorrectionCofe = new Queue<QueueCorrectionCofeOriginal>();
        private readonly object _lockerCorrectionCofe = new object();

        /// <summary>
        /// Rolling one-byte packet label shared by all boards; it is reset to 0 before use once it
        /// reaches 255, so the labels sent run from 0 to 254.
        /// </summary>
        private byte _labels = 0;
        /// <summary>
        /// Maximum payload bytes per packet; 512 when the OneConnectAbility setting is empty.
        /// </summary>
        private int _oneConnectAbility = Config.GetSetting("OneConnectAbility") == "" ? 512 : int.Parse(Config.GetSetting("OneConnectAbility"));

        private string _queueKey = string.Empty;
        /// <summary>
        /// Largest packet count of any board this instance has processed so far; it only grows and
        /// is passed on as the group's interleave depth.
        /// </summary>
        private int contrastCountMax = 0;
        /// <summary>
        /// 14 header bytes plus the 2-byte checksum added around every payload.
        /// </summary>
        private int _headAndTailLength = 16;

        #region 事件
        public event ProtocolEncapsulationResultChangedEventHandler ProtocolEncapsulationResultChanged;
        #endregion

        #region 事件触发
        private void OnProtocolEncapsulationResultChanged(object sender, ProtocolEncapsulationResultChangedEventArgs e)
        {
            if (ProtocolEncapsulationResultChanged != null)
            {
                ProtocolEncapsulationResultChanged(sender, e);
            }
        }
        #endregion

        #region 线程处理方法
        /// <summary>
        /// An exception from one item is caught, raised as a failed result and logged, and the loop
        /// moves on to the next item.
        /// </summary>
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
                                // A queued null ends the thread, but only after every item
                                // enqueued before it has been processed.
                                return;
                            }
                        }
                    }

                    if (queueCorrectionCofe != null)
                    {
                        ProtocolEncapsulation(queueCorrectionCofe);
                    }
                    else
                    {
                        // After waking, the loop checks the queue again under the lock, so an item
                        // added between the empty check and this wait is not lost, because its Set
                        // stays pending.
                        WhEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    OnProtocolEncapsulationResultChanged(this, new ProtocolEncapsulationResultChangedEventArgs(false));
                    SystemLogCtrl.Error(ex.Message);
                }

            }
        }

        public void EnqueueTask(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            lock (_lockerCorrectionCofe)
            {
                _queueCorrectionCofe.Enqueue(queueCorrectionCofe);
            }

            WhEvent.Set();
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            // Queues the null stop signal, waits for Run to finish everything ahead of it and
            // exit, then closes the event.
            EnqueueTask(null);
            WaitJoin();
            WhEvent.Close();
        }

        private void ProtocolEncapsulation(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            int contrastCount;
            GetSubcontractCount(queueCorrectionCofe, out contrastCount);

            if (contrastCount > contrastCountMax)
            {
                contrastCountMax = contrastCount;
            }
            
            int selectWidth = queueCorrectionCofe.SelectedRectInScanBd.Width;
            int selectHeight = queueCorrectionCofe.SelectedRectInScanBd.Height;

            int endY = queueCorrectionCofe.SelectedRectInScanBd.Y + selectHeight;

            List<byte[]> queueAgreementList = new List<byte[]>();
            for (int i = 0; i < contrastCount; i++)
            {
                int addr = 0;

                byte[] writeDatas = null;

                byte[] agreementData = new byte[0];

                // A selection that matches the full board width and height is sent as one
                // contiguous stream from ScanBoardAddr. E.g. 196608 bytes in 512-byte packets make
                // 384 packets, packet i goes to ScanBoardAddr + 512*i, and the last packet takes
                // whatever remains.
                if (selectWidth.Equals(queueCorrectionCofe.Width) && selectHeight.Equals(queueCorrectionCofe.Height))
                {
                    addr = queueCorrectionCofe.ScanBoardAddr + _oneConnectAbility * i;
                    if (i == contrastCount-1)
                    {
                        writeDatas = new byte[queueCorrectionCofe.Coef.Length - _oneConnectAbility * i];
                    }
                    else
                    {
                        writeDatas = new byte[_oneConnectAbility];
                    }
                    Array.Copy(queueCorrectionCofe.Coef, _oneConnectAbility * i, writeDatas, 0, writeDatas.Length);
                }
                else
                {
                    // For a partial selection every row splits into the same number of packets, so
                    // packet i is chunk i % subcontractCount of row Y + i / subcontractCount. E.g.
                    // width 100 at 6 bytes per point gives 600-byte rows and 2 packets per row; i
                    // = 3 is row Y+1, chunk 1, 88 bytes from row offset 512.
                    int subcontractCount = contrastCount / selectHeight;
                    int line = queueCorrectionCofe.SelectedRectInScanBd.Y;
                    line += i / subcontractCount;

                    if (line < endY)
                    {
                        int sectionAddr = line * queueCorrectionCofe.Width +
                                          queueCorrectionCofe.SelectedRectInScanBd.X;

                        // The address is the point's index in the full-width board times bytes per
                        // point, plus the board base, plus the chunk's offset within the row.
                        addr = sectionAddr*queueCorrectionCofe.SinglePointByteLength + queueCorrectionCofe.ScanBoardAddr + _oneConnectAbility * (i % subcontractCount);

                        byte[] row = new byte[selectWidth*queueCorrectionCofe.SinglePointByteLength];
                        // Coef holds only the selected rectangle, packed row after row, so the
                        // source offset is computed with selectWidth rather than the board Width.
                        Array.Copy(queueCorrectionCofe.Coef, (line- queueCorrectionCofe.SelectedRectInScanBd.Y) * selectWidth * queueCorrectionCofe.SinglePointByteLength, row, 0, row.Length);

                        if (i % subcontractCount == subcontractCount - 1)
                        {
                            writeDatas = new byte[row.Length - _oneConnectAbility * (i % subcontractCount)];
                        }
                        else
                        {
                            writeDatas = new byte[_oneConnectAbility];
                        }

                        Array.Copy(row, _oneConnectAbility * (i % subcontractCount), writeDatas, 0, writeDatas.Length);
                    }
                }

                if (_labels == 255)
                {
                    _labels = 0;
                }

                // A packet that fails to assemble is logged and reported but not added, so the
                // board's list can be shorter than contrastCount; the label still advances.
                bool result = DataAssemblyByByte(_labels, queueCorrectionCofe.SenderIndex, queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex, addr, writeDatas, out agreementData);
                if (result == true)
                {
                    queueAgreementList.Add(agreementData);
                }
                else
                {
                    OnProtocolEncapsulationResultChanged(this, new ProtocolEncapsulationResultChangedEventArgs(false));
                    SystemLogCtrl.Info($"系数组包失败：{queueCorrectionCofe.CommPort.ToString()}-{queueCorrectionCofe.SenderIndex.ToString()}-{queueCorrectionCofe.PortIndex.ToString()}-{queueCorrectionCofe.ConnectIndex.ToString()}-{i.ToString()}");
                }
                _labels++;
            }

            CoefStoreToFile.EnqueueTask(new QueueAgreement(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex, queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex, queueAgreementList, contrastCountMax, queueCorrectionCofe.IsGroupLastPackage,queueCorrectionCofe.IsLastPackage));
        }

        /// <summary>
        /// Counts packets by ceiling division of the byte length by _oneConnectAbility. When the
        /// selection covers the whole board, the division is done once over all its bytes.
        /// Otherwise it is done per row and multiplied by the row count, because each row of a
        /// partial selection starts a new packet. E.g. with 600-byte rows, 600/512 rounds up to 2,
        /// so 10 rows give 20.
        /// </summary>
        private void GetSubcontractCount(QueueCorrectionCofeOriginal queueCorrectionCofe,out int contrastCount)
        {
            contrastCount = 0;

            int dotByteLength = queueCorrectionCofe.SinglePointByteLength;

            int selectWidth = queueCorrectionCofe.SelectedRectInScanBd.Width;
            int selectHeight = queueCorrectionCofe.SelectedRectInScanBd.Height;

            int endY = queueCorrectionCofe.SelectedRectInScanBd.Y + selectHeight;

            if (selectWidth.Equals(queueCorrectionCofe.Width) && selectHeight.Equals(queueCorrectionCofe.Height))
            {
                contrastCount = selectWidth * selectHeight * dotByteLength % _oneConnectAbility == 0 ? selectWidth * selectHeight * dotByteLength / _oneConnectAbility : selectWidth * selectHeight * dotByteLength / _oneConnectAbility + 1;
            }
            else
            {
                for (int y = queueCorrectionCofe.SelectedRectInScanBd.Y; y < endY; y++)
                {
                    int subcontractCount = selectWidth * dotByteLength % _oneConnectAbility == 0 ? selectWidth * dotByteLength / _oneConnectAbility : selectWidth * dotByteLength / _oneConnectAbility + 1;
                    contrastCount = contrastCount + subcontractCount;
                }
            }
        }

        /// <summary>
        /// 组包
        /// </summary>
        /// <returns></returns>
        private bool DataAssemblyByByte(byte labels, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, byte[] writeData, out byte[] agreementData)
        {
            // Layout: sender, label, 0x01, port, connect index (low, high), 0x01, 0x00, address
            // (low 16 bits then high 16 bits, each little-endian), payload length (little-endian,
            // low 16 bits only), payload, checksum.
            bool result = true;
            agreementData = null; ;

            // A null or empty payload returns false and leaves agreementData null.
            if (writeData == null || writeData.Length == 0)
            {
                return false;
            }

            try
            {
                int writeDataLen = writeData.Length;

                int allDataLen = writeDataLen + _headAndTailLength;

                agreementData = new byte[allDataLen];
                // Splits the int address into two 16-bit halves; e.g. 0x00012345 gives high 0x0001
                // and low 0x2345.
                ushort addrHight = (ushort)(((addr) & 0xffff0000) >> 16);
                ushort addrLow = (ushort)((addr) & 0xffff);

                agreementData[0] = senderIndex;
                agreementData[1] = labels;
                agreementData[2] = 0x01;
                agreementData[3] = portIndex;
                agreementData[4] = (byte)(scanBdIndex);
                agreementData[5] = (byte)(scanBdIndex >> 8);
                agreementData[6] = 0x01;
                agreementData[7] = 0x00;
                agreementData[8] = (byte)(addrLow);
                agreementData[9] = (byte)(addrLow >> 8);
                agreementData[10] = (byte)(addrHight);
                agreementData[11] = (byte)(addrHight >> 8);
                agreementData[12] = (byte)(writeDataLen);
                agreementData[13] = (byte)(writeDataLen >> 8);

                if (writeDataLen > 0)
                {
                    System.Buffer.BlockCopy(writeData, 0, agreementData, 14, writeDataLen);
                }

                // The checksum covers bytes 2 through allDataLen-3, that is everything after
                // sender and label up to the end of the payload. Its low 16 bits are stored
                // little-endian in the last two bytes.
                int revise = CacuRevise(agreementData, 2, allDataLen - 4);
                agreementData[allDataLen - 2] = (byte)revise;
                agreementData[allDataLen - 1] = (byte)(revise >> 8);
            }
            catch (Exception ex)
            {
                result = false;
                SystemLogCtrl.Error(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Plain sum of dataLen bytes starting at index, each read as a value from 0 to 255.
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
        #endregion
    }
}
