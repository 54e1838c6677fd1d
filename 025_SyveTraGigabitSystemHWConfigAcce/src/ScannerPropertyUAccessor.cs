/*
 * Builds one byte image of a scan board's parameters. Each parameter block is fetched from
 * ScannerPropertyDataProcess.Instance and wrapped in a ReceiveDataUnit with a key, a target
 * physical address and a start delay, and the units are collected in one list. GetScannerCarData
 * runs the Organized builders in turn. CombinateScanBPByteToArrayByte then lays the units out as a
 * 256-byte header, a lookup table of eight bytes per keyed unit, and a data section holding
 * address, length and masked payload for each unit that has data. The key array fixes the table
 * order and decides which units are included; a unit with null data still gets a table entry, with
 * position and length zero.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 智能卡扫描板属性读写操作
    /// </summary>
    public class ScannerPropertyUAccessor
    {
        /// <summary>
        /// Returns the finished image; minOE feeds both the property exchange and the OE blocks,
        /// and RefreshRate ends up in header byte 2.
        /// </summary>
        public byte[] GetScannerCarData(ScanBoardProperty scanBoarProperty, int minOE, Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict, float RefreshRate)
        {
            List<ReceiveDataUnit> scanBPByte = new List<ReceiveDataUnit>();
            List<ReceiveDataUnit> tampList = new List<ReceiveDataUnit>();
            List<byte> arrayByte = null;
            // The order of this array is the order of entries in the lookup table and of blocks in
            // the data section. A unit whose key is absent here is left out of the image, and a
            // key held by several units gets one table entry per unit.
            string[] key = new string[]{
                "ParaFreeze",
                "DataAuto",
                "SmartMode",
                "DataSend1",
                "DataSend2",
                "DataSend3",
                "DataSend4",
                "ramAData",
                "ramBData",
                "ramCData",
                "PointTableData1",
                "PointTableData2",
                "oldOEData",
                "newOEData",
                "gammaTable",
                "lowGrayQueryData",
                "Mask1",
                "chipRegConfig1",
                "Mask2",
                "chipRegConfig2",
                "irData",
                "lightPlankFlashData",
                "SetKillMode",
                "SetLockMode",
                "Reserved1_Mode",
                "Reserved2_Mode",
                "Config660FileID",
                "RecaculateParameter",
               
            };

            uint lastPosition = 0;

            // Runs before any builder, so every block is read from the property as this call
            // leaves it.
            ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(minOE, false, ref scanBoarProperty);

            //get scanbprop bytedata
            OrganizedParaFreezeData(ref scanBPByte);
            // The order of these calls only sets list order; output order comes from the key
            // array, so reordering them matters only for units that share a key.
            OrganizedDataAutoData(ref scanBPByte, ref scanBoarProperty);
            OrganizedSmartModeData(ref scanBPByte, ref scanBoarProperty);
            OrganizedDataSendData(ref scanBPByte, ref scanBoarProperty);
            OrganizedRamData(ref scanBPByte, ref scanBoarProperty);
            OrganizedPointTableData1(ref scanBPByte, ref scanBoarProperty);
            OrganizedPointTableData2(ref scanBPByte, ref scanBoarProperty);
            OrganizedOEData(minOE, ref scanBPByte, ref scanBoarProperty);
            OrganizedGammaData(ref scanBPByte, ref scanBoarProperty);
            OrganizedLowGrayQueryData(ref scanBPByte, ref scanBoarProperty);
            // May add no units at all when gain info is null, which removes four entries from both
            // the table and the header count.
            OrganizedDriverChipCurrentGainData(ref scanBPByte, ref scanBoarProperty, chipBuildInAttributeDict);
            OrganizedIrData(ref scanBPByte, ref scanBoarProperty);
            OrganizedLightPlankFlashData(ref scanBPByte, ref scanBoarProperty);
            OrganizedSetKillModeData(ref scanBPByte);
            OrganizedSetLockModeData(ref scanBPByte);
            OrganizedReserved1_ModeData(ref scanBPByte);
            OrganizedReserved2_ModeData(ref scanBPByte);
            OrganizedConfig660FileIDData(ref scanBPByte);
            OrganizedConfigRecaculateParameterData(ref scanBPByte);
            //sort data
            CombinateScanBPByteToArrayByte(ref lastPosition, ref scanBPByte, ref tampList, ref arrayByte, RefreshRate, ref key);
            //combinate scanbptable
            return GetByteDataFromArrayByte(ref arrayByte);
        }

        /// <summary>
        /// A single zero byte with a 3000 start delay, which the table stores as 0xB8 0x0B.
        /// </summary>
        private void OrganizedConfigRecaculateParameterData(ref List<ReceiveDataUnit> scanBPByte)
        {
            byte[] reCaculateparam = new byte[1];
            AddReceiveDataUnitToScanBPByte(reCaculateparam, "RecaculateParameter", 0x1000012, 3000, ref scanBPByte);
        }
        private byte[] GetByteDataFromArrayByte(ref List<byte> arrayByte)
        {
            return arrayByte.ToArray();
        }
        /// <summary>
        /// Layout example with 28 keyed units: bytes 0 and 1 hold the count 0x1C 0x00 and byte 2
        /// the refresh rate, and the rest of the 256-byte header stays zero. The table then fills
        /// bytes 256 to 479, and the first data block starts at 480.
        /// </summary>
        private void CombinateScanBPByteToArrayByte(ref uint lastPosition, ref List<ReceiveDataUnit> scanBPByte, ref List<ReceiveDataUnit> tampList, ref List<byte> arrayByte, float RefreshRate, ref string[] key)
        {
            arrayByte = new List<byte>();

            //add scanbp head
            byte[] tampHeadData = new byte[256];
            arrayByte.AddRange(tampHeadData);
            //first two bytes, pack count of scanbp
            string[] keys = key;
            // The header count and the table size both come from this filtered list, so they match
            // the entries written later, which are produced per key from the same units.
            List<ReceiveDataUnit> keyedPacks = scanBPByte.Where(p => keys.Contains(p.Key)).ToList();
            AddScanBPByteLengthToArrayByte(ref keyedPacks, ref arrayByte);
            //refresh rate
            AddScanBPByteRefreshRateToArrayByte(RefreshRate, ref arrayByte);
            //position
            int scanbptableIndex = arrayByte.Count;
            // Each table entry is 4 + 2 + 2 = 8 bytes, so lastPosition starts right after the
            // table.
            int positionlength = sizeof(uint) + sizeof(ushort) + sizeof(ushort);
            lastPosition = (uint)(scanbptableIndex + keyedPacks.Count * positionlength);

            //add scanbp look-up table eight byte every pack,first four byte for positon,two byte for length,two byte for delaytime
            AddScanBPByteEveryPackInfoToArrayByte(key, ref lastPosition, ref scanBPByte, ref tampList, ref arrayByte);
            //add scanbp pack data one by one
            AddScanBPByteEveryPackDataToArrayByte(tampList, ref arrayByte);
        }

        private void AddScanBPByteRefreshRateToArrayByte(float RefreshRate, ref List<byte> arrayByte)
        {
            // Overwrites the third zero header byte; the cast drops the fraction, e.g. 59.94
            // becomes 59.
            arrayByte[2] = (byte)RefreshRate;
        }

        /// <summary>
        /// tampList holds only units with data, in the order their positions were assigned, so
        /// blocks are appended in that same order.
        /// </summary>
        private void AddScanBPByteEveryPackDataToArrayByte(List<ReceiveDataUnit> tampList, ref List<byte> arrayByte)
        {
            foreach (var pack in tampList)
            {
                AddPhysicalAddressToArrayByte(pack, ref arrayByte);
                AddDataLengthToArrayByte(pack, ref arrayByte);
                AddDataToArrayByte(pack, ref arrayByte);
            }
        }

        private void AddDataToArrayByte(ReceiveDataUnit pack, ref List<byte> arrayByte)
        {
            foreach (byte b in pack.Data)
            {
                // Only the payload is XORed with 0x8A; the address and length bytes before it are
                // written as they are. Example: 0x20 becomes 0xAA.
                arrayByte.Add((byte)(b ^ 0x8A));
            }
        }

        private void AddDataLengthToArrayByte(ReceiveDataUnit pack, ref List<byte> arrayByte)
        {
            foreach (byte lengthByte in pack.DataLengthByByte)
            {
                arrayByte.Add(lengthByte);
            }
        }

        private void AddPhysicalAddressToArrayByte(ReceiveDataUnit pack, ref List<byte> arrayByte)
        {
            foreach (byte addressByte in pack.PhysicalAddressByByte)
            {
                arrayByte.Add(addressByte);
            }
        }

        private void AddScanBPByteEveryPackInfoToArrayByte(string[] key, ref uint lastPosition, ref List<ReceiveDataUnit> scanBPByte, ref List<ReceiveDataUnit> tampList, ref List<byte> arrayByte)
        {
            for (int i = 0; i < key.Length; i++)
            {
                // Runs once per key, so table order follows the key array and not the order in
                // which units were added.
                AddPackToArrayByte(key[i], ref lastPosition, ref scanBPByte, ref tampList, ref arrayByte);
            }
        }

        private void AddPackToArrayByte(string key, ref uint lastPosition, ref List<ReceiveDataUnit> scanBPByte, ref List<ReceiveDataUnit> tampList, ref List<byte> arrayByte)
        {
            // Every unit matching the key adds an entry; a key with no unit adds nothing.
            foreach (ReceiveDataUnit receiveDataUnit in scanBPByte)
            {
                if (receiveDataUnit.Key == key)
                {
                    AddPositionToArrayByte(receiveDataUnit, ref lastPosition, ref scanBPByte, ref tampList, ref arrayByte);
                    AddLengthToArrrayByte(receiveDataUnit, ref arrayByte);
                    AddDelayTimeToArrrayByte(receiveDataUnit, ref arrayByte);
                }
            }
        }

        /// <summary>
        /// 在smarty U的地址表中添加启动延时
        /// </summary>
        /// <param name="receiveDataUnit"></param>
        /// <param name="arrayByte"></param>
        private void AddDelayTimeToArrrayByte(ReceiveDataUnit receiveDataUnit, ref List<byte> arrayByte)
        {
            // Little-endian 16-bit delay that keeps only the low 16 bits of the int, e.g. 25 gives
            // 0x19 0x00.
            arrayByte.Add((byte)receiveDataUnit.DelayTime);
            arrayByte.Add((byte)(receiveDataUnit.DelayTime >> 8));
        }

        private void AddLengthToArrrayByte(ReceiveDataUnit receiveDataUnit, ref List<byte> arrayByte)
        {
            // Units with data get the first two bytes of UnitLengthByByte; empty units get two
            // zero bytes.
            int length = 2;
            if (receiveDataUnit.Data != null)
            {
                for (int i = 0; i < length; i++)
                {
                    arrayByte.Add(receiveDataUnit.UnitLengthByByte[i]);
                }
            }
            else
            {
                for (int i = 0; i < length; i++)
                {
                    // Shifting zero always gives 0, so both bytes are zero.
                    arrayByte.Add((byte)((uint)0 >> (i * 8)));
                }
            }
        }

        private void AddPositionToArrayByte(ReceiveDataUnit receiveDataUnit, ref uint lastPosition, ref List<ReceiveDataUnit> scanBPByte, ref List<ReceiveDataUnit> tampList, ref List<byte> arrayByte)
        {
            int length = sizeof(uint);
            if (receiveDataUnit.Data != null)
            {
                // The unit takes the running offset and is queued for the data section. The offset
                // then grows by the unit's UnitLengthByUInt32, so with a position of 480 and a
                // length of 10, the next unit is placed at 490.
                receiveDataUnit.PositionByUInt32 = lastPosition;
                tampList.Add(receiveDataUnit);

                for (int i = 0; i < length; i++)
                {
                    // Position is written little-endian, e.g. 480 gives 0xE0 0x01 0x00 0x00.
                    arrayByte.Add((byte)(lastPosition >> (i * 8)));
                }

                lastPosition += receiveDataUnit.UnitLengthByUInt32;
            }
            else
            {
                // Empty units get position zero and do not advance lastPosition, so they take no
                // space in the data section.
                uint zero = 0;
                for (int i = 0; i < length; i++)
                {
                    arrayByte.Add((byte)(zero >> (i * 8)));
                }
            }
        }

        private void AddScanBPByteLengthToArrayByte(ref List<ReceiveDataUnit> scanBPByte, ref List<byte> arrayByte)
        {
            // Writes the unit count little-endian into header bytes 0 and 1; a count above 65535
            // keeps only its low 16 bits.
            uint totalLength = (uint)scanBPByte.Count;
            for (int j = 0; j < 2; j++)
            {
                arrayByte[j] = (byte)(totalLength >> (j * 8));
            }
        }

        private void AddReceiveDataUnitToScanBPByte(byte[] data, string key, uint physicalAddress, ref List<ReceiveDataUnit> scanBPByte)
        {
            // Overload for blocks with no start delay.
            AddReceiveDataUnitToScanBPByte(data, key, physicalAddress, 0, ref scanBPByte);
        }


        private void AddReceiveDataUnitToScanBPByte(byte[] data, string key, uint physicalAddress, int delayTime, ref List<ReceiveDataUnit> scanBPByte)
        {
            // Null data is accepted here and marks the unit as an empty table entry later.
            ReceiveDataUnit unit = new ReceiveDataUnit();
            unit.Key = key;
            unit.PhysicalAddressByUInt32 = physicalAddress;
            unit.Data = data;
            unit.DelayTime = delayTime;

            scanBPByte.Add(unit);
        }

        private void OrganizedConfig660FileIDData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // The file ID is cast to int and then to byte, keeping only its low 8 bits.
            int fileID = (int)ScannerPropertyDataProcess.Instance.Config660FileID;
            byte[] fileData = new byte[1] { (byte)fileID };
            AddReceiveDataUnitToScanBPByte(fileData, "Config660FileID", 0x2000131, ref scanBPByte);
        }
        private void OrganizedReserved2_ModeData(ref List<ReceiveDataUnit> scanBPByte)
        {

            // Reserved1_Mode and Reserved2_Mode both target SelfTestModeAddr, and each gets its
            // own table entry in key order.
            TestMode mode = ScannerPropertyDataProcess.Instance.GetReserved2_ModeData;
            byte[] modeData = new byte[1];
            modeData[0] = (byte)(int)mode;
            AddReceiveDataUnitToScanBPByte(modeData, "Reserved2_Mode", Nova.Equipment.Protocol.TGProtocol.AddressMapping.SelfTestModeAddr, ref scanBPByte);
        }
        private void OrganizedReserved1_ModeData(ref List<ReceiveDataUnit> scanBPByte)
        {

            TestMode mode = ScannerPropertyDataProcess.Instance.GetReserved1_ModeData;
            byte[] modeData = new byte[1];
            modeData[0] = (byte)(int)mode;
            AddReceiveDataUnitToScanBPByte(modeData, "Reserved1_Mode", Nova.Equipment.Protocol.TGProtocol.AddressMapping.SelfTestModeAddr, ref scanBPByte);
        }
        private void OrganizedSetLockModeData(ref List<ReceiveDataUnit> scanBPByte)
        {

            // Like the kill mode below, this byte comes from ScannerPropertyDataProcess state and
            // not from the scan board property.
            byte mode = ScannerPropertyDataProcess.Instance.GetSetLockModeData;
            byte[] setModeData = new byte[1] { mode };
            AddReceiveDataUnitToScanBPByte(setModeData, "SetLockMode", 0x2000102, ref scanBPByte);
        }
        private void OrganizedSetKillModeData(ref List<ReceiveDataUnit> scanBPByte)
        {

            byte mode = ScannerPropertyDataProcess.Instance.GetSetKillModeData;
            byte[] setModeData = new byte[1] { mode };
            AddReceiveDataUnitToScanBPByte(setModeData, "SetKillMode", 0x2000100, ref scanBPByte);
        }
        private void OrganizedLightPlankFlashData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {

            // Added even when the returned array is null, in which case its table entry has zero
            // position and length.
            byte[] lightPlankData = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref scanBoarProperty);
            AddReceiveDataUnitToScanBPByte(lightPlankData, "lightPlankFlashData", 0x3002000, ref scanBPByte);
        }

        private void OrganizedIrData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            byte[] irData = ScannerPropertyDataProcess.Instance.GetIrData(ref scanBoarProperty);
            // A null block is still recorded under its key, so the table keeps an entry with zero
            // position and length.
            if (irData != null)
            {
                AddReceiveDataUnitToScanBPByte(irData, "irData", 0x3004000, ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null, "irData", 0, ref scanBPByte);
            }
        }

        private void OrganizedDriverChipCurrentGainData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty, Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict)
        {
            ScannerPropertyDataProcess.DriverChipCurrentGainInfo driverInfo = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(chipBuildInAttributeDict, ref scanBoarProperty);

            // Null gain info adds no units for Mask1, chipRegConfig1, Mask2 or chipRegConfig2, so
            // none of those keys appears in the table. A failed result instead adds four empty
            // units.
            if (driverInfo == null)
            {
                return;
            }

            if (driverInfo.IsSuccess)
            {
                if (driverInfo.OneDriverMask.IsSuccess)
                {
                    // The extended configuration flag selects one of two register addresses for
                    // the first driver, and its mask and gain use the same selected address.
                    if (!driverInfo.OneDriverMask.IsExtendCfgCmd)
                    {
                        AddReceiveDataUnitToScanBPByte(driverInfo.OneDriverMask.Data, "Mask1", 0x1000019, ref scanBPByte);
                    }
                    else
                    {
                        AddReceiveDataUnitToScanBPByte(driverInfo.OneDriverMask.Data, "Mask1", 0x100004D, ref scanBPByte);
                    }
                }
                else
                {
                    AddReceiveDataUnitToScanBPByte(null, "Mask1", 0, ref scanBPByte);
                }

                if (driverInfo.OneDriverGain.IsSuccess)
                {
                    if (!driverInfo.OneDriverGain.IsExtendCfgCmd)
                    {
                        AddReceiveDataUnitToScanBPByte(driverInfo.OneDriverGain.Data, "chipRegConfig1", 0x1000019, ref scanBPByte);
                    }
                    else
                    {
                        AddReceiveDataUnitToScanBPByte(driverInfo.OneDriverGain.Data, "chipRegConfig1", 0x100004D, ref scanBPByte);
                    }
                }
                else
                {
                    AddReceiveDataUnitToScanBPByte(null, "chipRegConfig1", 0, ref scanBPByte);
                }

                if (driverInfo.TwoDriverMask.IsSuccess)
                {
                    // The second driver uses one address for both mask and gain, with no
                    // extended-flag choice.
                    AddReceiveDataUnitToScanBPByte(driverInfo.TwoDriverMask.Data, "Mask2", 0x100005E, ref scanBPByte);
                }
                else
                {
                    AddReceiveDataUnitToScanBPByte(null, "Mask2", 0, ref scanBPByte);
                }

                if (driverInfo.TwoDriverGain.IsSuccess)
                {
                    AddReceiveDataUnitToScanBPByte(driverInfo.TwoDriverGain.Data, "chipRegConfig2", 0x100005E, ref scanBPByte);
                }
                else
                {
                    AddReceiveDataUnitToScanBPByte(null, "chipRegConfig2", 0, ref scanBPByte);
                }
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null, "Mask1", 0, ref scanBPByte);
                AddReceiveDataUnitToScanBPByte(null, "chipRegConfig1", 0, ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(null, "Mask2", 0, ref scanBPByte);
                AddReceiveDataUnitToScanBPByte(null, "chipRegConfig2", 0, ref scanBPByte);
            }
        }


        private void OrganizedLowGrayQueryData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            byte[] lgqData = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref scanBoarProperty);
            if (lgqData != null)
            {
                AddReceiveDataUnitToScanBPByte(lgqData, "lowGrayQueryData", 0x13000000, ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null, "lowGrayQueryData", 0, ref scanBPByte);
            }
        }

        private void OrganizedGammaData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            byte[] gammaData = ScannerPropertyDataProcess.Instance.GetGammaData(false, false, ref scanBoarProperty);
            AddReceiveDataUnitToScanBPByte(gammaData, "gammaTable", 0x5000000, ref scanBPByte);
        }

        private void OrganizedOEData(int minOE, ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            byte[] newOEData = null;

            // GetOEData receives the property by ref, and oldOEData takes the property's OEData
            // after that call. On failure, both OE keys get empty entries.
            if (ScannerPropertyDataProcess.Instance.GetOEData(minOE, false, ConstValue.TEMP_OE_FILE, ref scanBoarProperty, out newOEData))
            {
                AddReceiveDataUnitToScanBPByte(scanBoarProperty.OEData, "oldOEData", 0x6000000, ref scanBPByte);
                AddReceiveDataUnitToScanBPByte(newOEData, "newOEData", 0x11000000, ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null, "oldOEData", 0, ref scanBPByte);
                AddReceiveDataUnitToScanBPByte(null, "newOEData", 0, ref scanBPByte);
            }
        }

        private void OrganizedPointTableData2(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            byte[] pointTableData2;
            if (ScannerPropertyDataProcess.Instance.GetPointTableData2(out pointTableData2, ref scanBoardProp))
            {
                AddReceiveDataUnitToScanBPByte(pointTableData2, "PointTableData2", 0x4000000, ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null, "PointTableData2", 0, ref scanBPByte);
            }
        }

        private void OrganizedPointTableData1(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            byte[] pointTableData1 = ScannerPropertyDataProcess.Instance.GetPointTableData1(ref scanBoardProp);
            if (pointTableData1 != null)
            {
                AddReceiveDataUnitToScanBPByte(pointTableData1, "PointTableData1", 0x3000000, ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null, "PointTableData1", 0, ref scanBPByte);
            }
        }

        private void OrganizedRamData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            // A non-null result is read at indexes 0 to 2, so it must hold at least three arrays;
            // null gives three empty entries.
            List<byte[]> ramData = ScannerPropertyDataProcess.Instance.GetRamData(ref scanBoardProp);

            if (ramData != null)
            {
                AddReceiveDataUnitToScanBPByte(ramData[0], "ramAData", 0xE000000, ref scanBPByte);
                AddReceiveDataUnitToScanBPByte(ramData[1], "ramBData", 0xF000000, ref scanBPByte);
                AddReceiveDataUnitToScanBPByte(ramData[2], "ramCData", 0x10000000, ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null, "ramAData", 0, ref scanBPByte);
                AddReceiveDataUnitToScanBPByte(null, "ramBData", 0, ref scanBPByte);
                AddReceiveDataUnitToScanBPByte(null, "ramCData", 0, ref scanBPByte);
            }
        }

        private void OrganizedDataSendData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            // Indexes 0 to 6 are read without a length check, so the returned list must hold at
            // least seven groups.
            List<ScannerPropertyDataProcess.SendDataGroup> dataSendData = ScannerPropertyDataProcess.Instance.GetDataSendData(false, ref scanBoardProp);
            AddReceiveDataUnitToScanBPByte(dataSendData[0].Data, "DataSend1", 0x2000000, ref scanBPByte);
            AddReceiveDataUnitToScanBPByte(dataSendData[1].Data, "DataSend2", 0x2000054, ref scanBPByte);
            AddReceiveDataUnitToScanBPByte(dataSendData[2].Data, "DataSend3", 0x200009B, ref scanBPByte);
            AddReceiveDataUnitToScanBPByte(dataSendData[3].Data, "DataSend4", 0x2000130, ref scanBPByte);
            AddReceiveDataUnitToScanBPByte(dataSendData[4].Data, "DataSend5", 0x20001D9, ref scanBPByte);
            AddReceiveDataUnitToScanBPByte(dataSendData[5].Data, "DataSend6", 0x2000191, ref scanBPByte);
            AddReceiveDataUnitToScanBPByte(dataSendData[6].Data, "DataSend6", 0x1000A7, ref scanBPByte);
        }

        private void OrganizedSmartModeData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            // The single mode byte is wrapped in a one-byte array so it passes through the same
            // unit path as the larger blocks.
            byte smartMode = ScannerPropertyDataProcess.Instance.GetSmartModeData(false, ref scanBoardProp);
            byte[] smartModeData = new byte[1] { smartMode };
            AddReceiveDataUnitToScanBPByte(smartModeData, "SmartMode", 0x2000104, ref scanBPByte);
        }

        private void OrganizedDataAutoData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            byte[] dataAutoData = ScannerPropertyDataProcess.Instance.GetDataAutoData(false, ref scanBoardProp);
            AddReceiveDataUnitToScanBPByte(dataAutoData, "DataAuto", 0x3000800, ref scanBPByte);
        }

        private void OrganizedParaFreezeData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // A fixed 0x20 byte with a start delay of 25; RecaculateParameter is the only other
            // block built with a nonzero delay.
            byte[] paraFreezeData = new byte[1] { 0x20 };
            AddReceiveDataUnitToScanBPByte(paraFreezeData, "ParaFreeze", 0x2000101, 25, ref scanBPByte);
        }
    }
}
