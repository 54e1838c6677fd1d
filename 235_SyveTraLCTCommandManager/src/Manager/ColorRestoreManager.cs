/*
 * Sends and reads the colour-restore settings of receiving cards: a mode byte plus correction
 * matrix at 0x02000130 and a restore block at 0x12008000. SendScreenRestoreInfo turns a
 * ColorRestoreComand into two register writes through GetSetColorAdjustMatrixAndEnable and sends
 * both to every scanner broadcast address, while SendScreenRestoreEnable writes only the mode
 * byte. ReadScreenRestoreInfo reads both regions from the first linked scanner, parses them with
 * TGProtocolParser and returns a ColorRestoreComand inside ColorRestoreArgs. Results go to the
 * caller's handler: from the caller's thread for early failures and from a thread-pool task
 * otherwise.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTra.LCTCommandManager.ServerProxy;

namespace SyveTra.LCTCommandManager.Manager
{
    public class ColorRestoreComand
    {
        /// <summary>
        /// Chooses the mode byte of the matrix write: true writes 0x02, false writes 0xFF.
        /// </summary>
        public bool IsUseColorRestorePWOn { get; set; }

        public GigabitSystem.Common.ColorRestoreInfo ColorRestore { get; set; }
        public ColorRestoreComand(bool isUseColorRestorePWOn, GigabitSystem.Common.ColorRestoreInfo colorRestore)
        {
            IsUseColorRestorePWOn = isUseColorRestorePWOn;
            ColorRestore = colorRestore;
        }
    }

    public class ColorRestoreArgs : BaseArgs
    {
        /// <summary>
        /// Null whenever the result is not Success.
        /// </summary>
        public readonly ColorRestoreComand colorRestoreComand;
        public ColorRestoreArgs(OrderResults results, ColorRestoreComand colorRestoreComand = null)
            : base(results)
        {
            this.colorRestoreComand = colorRestoreComand;
        }
    }

    internal class ColorRestoreManager : ManagerBase
    {
        const UInt32 ColorAdjustEnableAddr = 0x02000130;
        /// <summary>
        /// Length of the enable read; the matrix write to the same address carries 10 bytes, so
        /// this length covers only the leading mode byte.
        /// </summary>
        public const int ColorAdjustEnableOccupancy = 1;

        public const UInt32 ColorRestoreAddr = 0x12008000;
        /// <summary>
        /// Full size requested when reading the restore block; FormByte later parses whatever this
        /// read returns.
        /// </summary>
        public const int ColorRestoreOccupancy = 256;


        readonly ReadDataStruct r_ReadColorAdjustEnable = new ReadDataStruct(ColorAdjustEnableAddr, ColorAdjustEnableOccupancy, "r_ReadColorAdjustEnable");
        readonly ReadDataStruct r_ReadScanner_ColorRestore = new ReadDataStruct(ColorRestoreAddr, ColorRestoreOccupancy, "r_ReadScanner_ColorRestore");
        
        internal ColorRestoreManager(ILCTServerBaseProxy serverProxy, ManagerBaseInfo managerBaseInfo)
            : base(serverProxy, managerBaseInfo)
        { }

        public void SendScreenRestoreInfo(ColorRestoreComand colorRestore, CompleteOrderEventHandler completeOrderEventHandler)
        {
            try
            {
                List<WriteDataStruct> tempList = GetSetColorAdjustMatrixAndEnable(colorRestore);
                // A null command or an empty matrix makes the helper return null, reported as Fail
                // before any address is looked at.
                if (tempList == null || tempList.Count == 0)
                {
                    completeOrderEventHandler(OrderResults.Fail);
                    return;
                }

                // Pairs every address with both writes, enable block first: two addresses give
                // four sends, (a1, enable), (a1, restore), (a2, enable), (a2, restore), in that
                // order.
                var specifySendScannerDatas = (from addr in ScannersBcastAddrs
                                              from data in tempList
                                              select new SpecifySendScannerData(addr, data)).ToList();
                // Reached only when there are no broadcast addresses, since tempList is known to
                // hold two entries at this point.
                if (specifySendScannerDatas.Count == 0)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }
                Task.Factory.StartNew(() =>
                {
                    if (SendScannerData(specifySendScannerDatas))
                        completeOrderEventHandler(OrderResults.Success);
                    else
                        completeOrderEventHandler(OrderResults.Fail);
                });
            }
            catch (Exception ex)
            {
                ex.ToString();
                completeOrderEventHandler(OrderResults.Exception);
            }
        }

        /// <summary>
        /// Enable/DisAble not save
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="completeOrderEventHandler"></param>
        public void SendScreenRestoreEnable(bool enable, CompleteOrderEventHandler completeOrderEventHandler)
        {
            try
            {
                byte[] enableValue = new byte[1];
                // Same mode codes as the first byte of the matrix write, 0x02 on and 0xFF off;
                // only this one byte is sent, and the matrix bytes after it are not part of this
                // write.
                if (enable)
                    enableValue[0] = 0x02;
                else
                    enableValue[0] = 0xFF;

                WriteDataStruct colorAdjustEnableAddr = new WriteDataStruct(ColorAdjustEnableAddr, enableValue, "colorAdjustEnableAddr");

                var specifySendScannerDatas = (from oneScanner in ScannersBcastAddrs
                                              select new SpecifySendScannerData(oneScanner, colorAdjustEnableAddr)).ToList();
                if (specifySendScannerDatas.Count == 0)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }
                Task.Factory.StartNew(() =>
                {
                    if (SendScannerData(specifySendScannerDatas))
                        completeOrderEventHandler(OrderResults.Success);
                    else
                        completeOrderEventHandler(OrderResults.Fail);
                });
            }
            catch (Exception ex)
            {
                ex.ToString();
                completeOrderEventHandler(OrderResults.Exception);
            }
        }

        /// <summary>
        /// read from receive card:
        ///     1. Correct mode, set up color-corrected mode enable. 
        ///     2. ColorCorrect matrix.
        /// </summary>
        public void ReadScreenRestoreInfo(CompleteReadColorRestoreEventHandler completeReadColorRestoreEventHandler)
        {
            try
            {
                Task.Factory.StartNew(() =>
                {
                    var firstScanner = FirstLinkedScanner();
                    if (null != firstScanner)
                    {
                        // Set on the returned copy, as in the brightness read.
                        firstScanner.ScanIndex = 0;
                        // Both reads are issued every time; the second is not skipped when the
                        // first one fails.
                        var response = _serverProxy.ReadScannerData(firstScanner, r_ReadColorAdjustEnable);
                        var response2 = _serverProxy.ReadScannerData(firstScanner, r_ReadScanner_ColorRestore);

                        bool enable = false;
                        byte[] bytes = null;
                        // The && keeps ParseScanner_ColorRestore from running unless the enable
                        // parse succeeded, so bytes is used only after both parses return true.
                        if (TGProtocolParser.ParseColorAdjustEnable((PackageRequestReadData)response, out enable)
                            && TGProtocolParser.ParseScanner_ColorRestore((PackageRequestReadData)response2, out bytes))
                        {
                            GigabitSystem.Common.ColorRestoreInfo colorRestore = new GigabitSystem.Common.ColorRestoreInfo();
                            // FormByte fills the info from the raw block read at ColorRestoreAddr,
                            // while the enable flag comes from the separate register read.
                            colorRestore.FormByte(bytes);
                            ColorRestoreComand args = new ColorRestoreComand(enable, colorRestore);
                            completeReadColorRestoreEventHandler(new ColorRestoreArgs(OrderResults.Success, args));
                        }
                        else
                            completeReadColorRestoreEventHandler(new ColorRestoreArgs(OrderResults.Fail, null));
                    }
                    else
                        completeReadColorRestoreEventHandler(new ColorRestoreArgs(OrderResults.Fail, null));
                });
            }
            catch (Exception)
            {
                completeReadColorRestoreEventHandler(new ColorRestoreArgs(OrderResults.Exception, null));
            }
        }

        /// <summary>
        /// get write modle and matrix
        /// </summary>
        /// <param name="colorRestoreArgs"></param>
        /// <returns></returns>
        private List<WriteDataStruct> GetSetColorAdjustMatrixAndEnable(ColorRestoreComand colorRestoreArgs)
        {
            // Only the command and its matrix are null-checked; a null ColorRestore makes this
            // dereference throw, which SendScreenRestoreInfo's catch reports as Exception.
            if (null == colorRestoreArgs || null == colorRestoreArgs.ColorRestore.AdjustMatrix || colorRestoreArgs.ColorRestore.AdjustMatrix.Length == 0)
                return null;

            UInt16[] colorAdjustMatrix = colorRestoreArgs.ColorRestore.AdjustMatrix;
            // num red green blue XYZ red green blue XYZ red green blue XYZ
            byte[] writeValue = new byte[10];
            if (colorRestoreArgs.IsUseColorRestorePWOn)
                writeValue[0] = 0x02;
            else
                writeValue[0] = 0xFF;

            // 10 types of need to be converted to byte
            for (int i = 1, j = 0; j < colorAdjustMatrix.Length; j++)
            {
                // Positions 3 and 7 and anything past index 10 are skipped, so an 11-entry matrix
                // copies indices 0, 1, 2, 4, 5, 6, 8, 9, 10 into bytes 1 to 9; a shorter matrix
                // leaves the remaining bytes at 0.
                if (j != 3 && j != 7 && j < 11)
                {
                    // The cast keeps only the low 8 bits, so a stored 300 is sent as 44.
                    writeValue[i] = (byte)colorAdjustMatrix[j];
                    i++;
                }
            }
            List<WriteDataStruct> listWriteDataStruct = new List<WriteDataStruct>();
            // The mode-plus-matrix write goes first in the list, ahead of the restore block.
            listWriteDataStruct.Add(new WriteDataStruct(ColorAdjustEnableAddr, writeValue, "GetSetColorAdjustMatrixAndEnable"));
            // The restore block as serialized by ColorRestoreInfo.ToArray is written at
            // ColorRestoreAddr.
            listWriteDataStruct.Add(new WriteDataStruct(ColorRestoreAddr, colorRestoreArgs.ColorRestore.ToArray(), "GetSetScanner_ColorRestore"));
            return listWriteDataStruct;
        }
    }
}
