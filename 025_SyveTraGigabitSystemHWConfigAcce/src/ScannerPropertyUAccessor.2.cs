/*
 * Builds one byte packet from a scan board's parameter groups and returns it as a byte array.
 * GetScannerCarData first has each Organized method append one or more packs (key, physical
 * address, delay, data) to a shared list. CombinateScanBPByteToArrayByte then lays out a 256-byte
 * header, followed by an 8-byte table entry for each pack whose key is in the key array, in
 * key-array order. After the table come the packs that carry data, each written as address, length
 * and XOR-masked bytes. The lists and the running offset lastPosition pass by ref through the
 * helpers. The table step fills tampList, which the data step then reads, so the table must be
 * written before the data.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// ScannerProperty参数组包数据
    /// </summary>
    public class ScannerPropertyUAccessor
    {
        /// <summary>
        /// 获取参数组的包数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetScannerCarData(ScanBoardProperty scanBoarProperty, 
                                        int minOE,
                                        Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict, 
                                        float RefreshRate)
        {
            // Packs are appended here in the order the Organized calls run, including packs with
            // null Data and packs whose key is not in the key array.
            List<ReceiveDataUnit> scanBPByte = new List<ReceiveDataUnit>();  //每包数据保存
            // Filled only while table entries are written, with the packs that have data, in
            // key-array order; the data section is later written from this list.
            List<ReceiveDataUnit> tampList = new List<ReceiveDataUnit>();    //每包数据保存，因为scanBPByte要转换，故用临时变量保存
            // Stays null until CombinateScanBPByteToArrayByte replaces it with a new list, so
            // GetByteDataFromArrayByte must run after that step.
            List<byte> arrayByte = null;       //每包数据保存

            // Only packs whose key appears here are counted in the header and given a table entry,
            // and table and data order follow this array, not the order packs were appended. Each
            // listed key is added at most once per run, so each gets at most one entry.
            string[] key = { "ParaFreeze",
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
                             "RecaculateParameter"};

            // Starts as the offset just past the header and table, and grows by each written
            // pack's length. It ends as the offset just past the last data block.
            uint lastPosition = 0;  //参数组信息中，最后一包的结束偏移量

            // Runs before any data is gathered with minOE, false and the board property by ref, so
            // every Organized step below reads the property as it stands after this call.
            ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(minOE, false, ref scanBoarProperty);

            /*1 整理参数组数据*/
            OrganizedParaFreezeData(ref scanBPByte);                                     //参数冻结值
            // Most Organized steps add a pack even when their source has no data, passing null
            // Data; such packs still get a table entry, but with offset and length zero.
            OrganizedDataAutoData(ref scanBPByte, ref scanBoarProperty);                 //DataAuto模式
            OrganizedSmartModeData(ref scanBPByte, ref scanBoarProperty);                //SmartMode模式
            // Appends seven packs, of which only DataSend1 to DataSend4 are in the key array.
            OrganizedDataSendData(ref scanBPByte, ref scanBoarProperty);                 //DataSend1..3模式
            OrganizedRamData(ref scanBPByte, ref scanBoarProperty);                      //RAM数据
            OrganizedPointTableData1(ref scanBPByte, ref scanBoarProperty);              //模组对点表1处理
            OrganizedPointTableData2(ref scanBPByte, ref scanBoarProperty);              //模组对点表2处理
            // Adds either both OE packs with data or both with null Data, depending on whether
            // GetOEData succeeds.
            OrganizedOEData(minOE, ref scanBPByte, ref scanBoarProperty);                                //OE优化数据
            OrganizedGammaData(ref scanBPByte, ref scanBoarProperty);                    //模组Gamma表
            OrganizedLowGrayQueryData(ref scanBPByte, ref scanBoarProperty);             //模组低灰度查询表
            // Adds four packs (Mask1, chipRegConfig1, Mask2, chipRegConfig2), or none when the
            // driver chip info is null. In that case the header count is four lower, e.g. 24
            // instead of 28.
            OrganizedDriverChipCurrentGainData(ref scanBPByte, ref scanBoarProperty, chipBuildInAttributeDict);    //驱动IC 用mask和电流增益表
            OrganizedIrData(ref scanBPByte, ref scanBoarProperty);                       //红外数据
            OrganizedLightPlankFlashData(ref scanBPByte, ref scanBoarProperty);          //闪烁板数据查询表
            // SetKillMode and SetLockMode each add a single-byte pack read from
            // ScannerPropertyDataProcess.Instance.
            OrganizedSetKillModeData(ref scanBPByte);                                    //正常打Kill包
            OrganizedSetLockModeData(ref scanBPByte);                                    //正常打Lock包
            OrganizedReserved1_ModeData(ref scanBPByte);
            OrganizedReserved2_ModeData(ref scanBPByte);
            OrganizedConfig660FileIDData(ref scanBPByte);
            // Last pack in both the call order and the key array, so when all keyed packs are
            // present its table entry sits at the end of the table.
            OrganizedConfigRecaculateParameterData(ref scanBPByte);

            
            /*2 组合参数组数据*/
            CombinateScanBPByteToArrayByte(ref lastPosition, ref scanBPByte, ref tampList, ref arrayByte, RefreshRate, ref key);


            /*3 将List<byte>类型的数据转换成byte[]类型的数据，用于传输函数传输*/
            return GetByteDataFromArrayByte(ref arrayByte);
        }
        /// <summary>
        /// 组织设备参数的数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedConfigRecaculateParameterData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // Sending one zero byte rather than null makes this pack count as having data. It
            // therefore gets a real offset in the table and a block in the data section, instead
            // of an all-zero entry.
            byte[] data = new byte[1];//没数据，增加一个空的字节
            // Uses the delay overload; 3000 is written into the table entry as B8 0B, low byte
            // first.
            AddReceiveDataUnitToScanBPByte(data,
                                           "RecaculateParameter",
                                           0x01000012, 3000, ref scanBPByte);
        }
        /// <summary>
        /// 从ArrayByte中得到，成员类型为byte[]数据
        /// </summary>
        /// <param name="arrayByte"></param>
        /// <returns></returns>
        private byte[] GetByteDataFromArrayByte(ref List<byte> arrayByte)
        {
            // Copies the list into a new array of the same length and order.
            return arrayByte.ToArray();
        }
        /// <summary>
        /// 将scanBPByte中每包都组织成二维数据，存储在arrayByte变量中
        /// </summary>
        /// <param name="lastPosition"></param>
        /// <param name="scanBPByte"></param>
        /// <param name="tampList"></param>
        /// <param name="arrayByte"></param>
        private void CombinateScanBPByteToArrayByte(ref uint lastPosition, ref List<ReceiveDataUnit> scanBPByte, ref  List<ReceiveDataUnit> tampList, ref List<byte> arrayByte, float RefreshRate, ref string[] key)
        {
            // A new list replaces whatever the ref argument held, so this method always builds the
            // packet from empty.
            arrayByte = new List<byte>();

             //先赋一个256个字节空间的值，后面继续赋值
             byte[] arrayPosition = new byte[256];
             // Reserves 256 zero bytes as the header. Only bytes 0 to 2 are then overwritten (pack
             // count and refresh rate); the rest stay zero.
             arrayByte.AddRange(arrayPosition);

            // Copied to a local because a ref parameter cannot be used inside the lambda below.
            string[] keys = key;
            // Drops packs whose key is not listed, such as DataSend5 and both DataSend6 packs. The
            // count written into the header therefore matches the number of table entries.
            List<ReceiveDataUnit> keyedPacks = scanBPByte.Where(p => keys.Contains(p.Key)).ToList();
            AddScanBPByteLengthToArrayByte(ref keyedPacks, ref arrayByte);
            // Writes into the already reserved header, so it does not change arrayByte.Count or
            // the table start below.
            AddScanBPByteRefreshRateToArrayByte(RefreshRate, ref arrayByte);

             // Always 256 here, since only the reserved header has been added so far.
             int startPosition = arrayByte.Count;
             int packInfoCount = 8;//参数组信息数，每个包的起始偏移地址、长度、延时时间共8字节
            
             // Points just past the table, where the first data block will go. With all 28 keyed
             // packs present it is 256 + 28 × 8 = 480.
             lastPosition = (uint)startPosition + (uint)keyedPacks.Count * (uint)packInfoCount;
             // Receives the full pack list, not keyedPacks; it looks packs up by key array entry,
             // so unlisted packs are still skipped.
             AddScanBPByteEveryPackInfoToArrayByte(key, ref lastPosition, ref scanBPByte, ref tampList, ref arrayByte);
            
             // Must follow the table step, because that step fills tampList and sets each pack's
             // PositionByUInt32.
             AddScanBPByteEveryPackDataToArrayByte(tampList, ref arrayByte);
        }
        /// <summary>
        /// 添加刷新率
        /// </summary>
        /// <param name="RefreshRate"></param>
        /// <param name="arrayByte"></param>
        private void AddScanBPByteRefreshRateToArrayByte(float RefreshRate, ref List<byte> arrayByte)
        {
            // Only byte 2 is written, with the fractional part dropped by the cast; a rate of
            // 59.94 stores 59.
            arrayByte[2] = (byte)RefreshRate;
        }
        /// <summary>
        /// 添加每包数据的所有byte数据到arrayByte中
        /// </summary>
        /// <param name="tampList"></param>
        /// <param name="arrayByte"></param>
        private void AddScanBPByteEveryPackDataToArrayByte(List<ReceiveDataUnit> tampList, ref List<byte> arrayByte)
        {
            // tampList holds only packs with non-null Data, in key-array order, which is the same
            // order their offsets were assigned in the table.
            foreach (ReceiveDataUnit pack in tampList)
            {
                // Address and length bytes go out unmasked; only the payload written by
                // AddDataToArrayByte is XOR-masked.
                AddPhysicalAddressToArrayByte(pack, ref arrayByte);     //添加起始物理地址
                AddDataLengthToArrayByte(pack, ref arrayByte);          //添加包长
                AddDataToArrayByte(pack, ref arrayByte);                //添加包数据  
            }
        }
        /// <summary>
        /// 添加加密的Data
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="arrayByte"></param>
        private void AddDataToArrayByte(ReceiveDataUnit pack, ref List<byte> arrayByte)
        {
            // Every payload byte is masked, so the data section length equals the sum of all
            // written Data lengths plus their address and length bytes.
            foreach (byte data in pack.Data)
            {
                // XOR with 0x8A flips fixed bits, so applying it again restores the byte; for
                // example, the ParaFreeze byte 0x20 is stored as 0xAA.
                arrayByte.Add((byte)(data ^ 0x8A));
            }
        }
        /// <summary>
        /// 添加包长
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="arrayByte"></param>
        private void AddDataLengthToArrayByte(ReceiveDataUnit pack, ref List<byte> arrayByte)
        {
            // Writes whatever bytes DataLengthByByte yields for this pack, in that order, with no
            // masking.
            foreach (byte dataLength in pack.DataLengthByByte)
            {
                arrayByte.Add(dataLength);
            }
        }
        /// <summary>
        /// 添加起始物理地址
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="arrayByte"></param>
        private void AddPhysicalAddressToArrayByte(ReceiveDataUnit pack, ref List<byte> arrayByte)
        {
            // Writes whatever bytes PhysicalAddressByByte yields, in that order; this is the only
            // place a pack's physical address reaches the output, so addresses on null-data packs
            // never appear.
            foreach (byte physicalAddress in pack.PhysicalAddressByByte)
            {
                arrayByte.Add(physicalAddress);
            }
        }
        /// <summary>
        /// 添加参数包中每个包的延时时间，包起始偏移
        /// </summary>
        /// <param name="key"></param>
        /// <param name="lastPosition"></param>
        /// <param name="scanBPByte"></param>
        /// <param name="tampList"></param>
        /// <param name="arrayByte"></param>
        private void AddScanBPByteEveryPackInfoToArrayByte(string[] key, ref uint lastPosition, ref List<ReceiveDataUnit> scanBPByte, ref  List<ReceiveDataUnit> tampList, ref List<byte> arrayByte)
        {
            // Walking the key array rather than the pack list is what makes table and data order
            // follow the key array.
            for (int i = 0; i < key.Length; i++)    //key的长度表示包的个数
            {
                // A key with no matching pack, e.g. Mask1 when the driver chip info is null,
                // writes nothing, leaving no gap in the table.
                AddPackToArrayByte(key[i], ref lastPosition, ref scanBPByte, ref tampList, ref arrayByte);
            }
        }
        /// <summary>
        /// 添加每个包的信息：起始偏移地址、长度、延时时间
        /// </summary>
        /// <param name="key"></param>
        /// <param name="lastPosition"></param>
        /// <param name="scanBPByte"></param>
        /// <param name="tampList"></param>
        /// <param name="arrayByte"></param>
        private void AddPackToArrayByte(string key, ref uint lastPosition, ref List<ReceiveDataUnit> scanBPByte, ref List<ReceiveDataUnit> tampList, ref List<byte> arrayByte)
        {
            // Scans the whole pack list for each key. A pack matching the key writes one full
            // 8-byte entry: 4 bytes of offset, 2 of length and 2 of delay.
            foreach (ReceiveDataUnit pack in scanBPByte)
            {
                // The comparison is ordinal and case-sensitive, so a key must match its key array
                // entry exactly.
                if (pack.Key != key) continue;

                // This call also queues the pack in tampList when it has data, so it must run for
                // each keyed pack before the data section is written.
                AddPositionToArrayByte(pack, ref lastPosition, ref scanBPByte, ref tampList, ref arrayByte);    //起始偏移量
                // The entry's 2-byte length field follows its 4-byte offset; together with the
                // delay this makes 8 bytes.
                AddLengthToArrrayByte(pack, ref arrayByte);                                 //长度
                // The delay is written even for packs with null Data, so an empty pack can still
                // carry a delay.
                AddDelayTimeToArrrayByte(pack, ref arrayByte);                              //延时单元                
            }
        }
        /// <summary>
        /// 添加长度
        /// </summary>
        /// <param name="receiveDataUnit"></param>
        /// <param name="arrayByte"></param>
        private void AddLengthToArrrayByte(ReceiveDataUnit receiveDataUnit, ref List<byte> arrayByte)
        {
            // The table's length field is 2 bytes, so only the first two bytes of UnitLengthByByte
            // are used.
            int length = 2;

            // Null Data marks an empty pack; an empty array would still take the data branch.
            if (receiveDataUnit.Data != null)
            {
                for (int i = 0; i < length; i++)
                {
                    // Takes bytes 0 and 1 of UnitLengthByByte, so that property must yield at
                    // least two bytes.
                    arrayByte.Add(receiveDataUnit.UnitLengthByByte[i]);
                }
            }
            else
            {
                for (int i = 0; i < length; i++)
                {
                    // Shifting zero always gives zero, so empty packs get a length field of 00 00.
                    arrayByte.Add((byte)(0 >> (i * 8)));
                }
            }
        }
        /// <summary>
        /// 添加偏移位置到arrayByte
        /// </summary>
        /// <param name="receiveDataUnit"></param>
        /// <param name="lastPosition"></param>
        /// <param name="scanBPByte"></param>
        /// <param name="tampList"></param>
        /// <param name="arrayByte"></param>
        private void AddPositionToArrayByte(ReceiveDataUnit receiveDataUnit, ref uint lastPosition, ref List<ReceiveDataUnit> scanBPByte, ref List<ReceiveDataUnit> tampList, ref List<byte> arrayByte)
        {
            // Offsets are 4 bytes, written low byte first.
            int length = 4;

            // Only packs with data get a real offset and are queued for the data section.
            if (receiveDataUnit.Data != null)     //有数据
            {
                // Stores the offset on the pack before queuing it, so the pack carries the same
                // offset the table records.
                receiveDataUnit.PositionByUInt32 = lastPosition;
                // Adding here, during table writing, is what builds the data-section list in
                // key-array order.
                tampList.Add(receiveDataUnit);

                for (int i = 0; i < length; i++)
                {
                    // For the first data pack with 28 entries, 480 (0x1E0) is written as E0 01 00
                    // 00.
                    arrayByte.Add((byte)(lastPosition >> (i * 8)));
                }

                // Advances by the pack's UnitLengthByUInt32, so the next pack with data gets the
                // offset right after this one.
                lastPosition += receiveDataUnit.UnitLengthByUInt32;
            }
            else //无数据
            {
                // Empty packs get offset 0 and leave lastPosition unchanged, so they take no room
                // in the data section.
                uint temp = 0x00;
                for (int i = 0; i < length; i++)
                {
                    arrayByte.Add((byte)(temp >> (i * 8)));
                }
            }
        }
        /// <summary>
        /// 添加延时时间
        /// </summary>
        /// <param name="receiveDataUnit"></param>
        /// <param name="arrayByte"></param>
        private void AddDelayTimeToArrrayByte(ReceiveDataUnit receiveDataUnit, ref List<byte> arrayByte)
        {
            // The delay goes out as 2 bytes, low byte first; for example, 25 becomes 19 00 and
            // 3000 becomes B8 0B.
            arrayByte.Add((byte)receiveDataUnit.DelayTime);
            // Bits above the lowest 16 are dropped, so delays above 65535 wrap.
            arrayByte.Add((byte)(receiveDataUnit.DelayTime >> 8));
        }
        /// <summary>
        /// 添加参数组的长度到arrayByte
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="arrayByte"></param>
        private void AddScanBPByteLengthToArrayByte(ref List<ReceiveDataUnit> scanBPByte, ref List<byte> arrayByte)
        {
            // This counts the packs it is given, which are the ones that get a table entry.
            uint length = (uint)scanBPByte.Count;

            // Writes the count as 2 bytes, low byte first, into header bytes 0 and 1; for example,
            // 28 packs give 1C 00.
            for (int i = 0; i < 2; i++)
            {
                // `*` binds tighter than `>>`, so this shifts by i × 8 bits: 0 for byte 0, 8 for
                // byte 1.
                arrayByte[i] = (byte)(length >> i * 8);
            }
        }

        /// <summary>
        /// 添加数据集合到参数组包中
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="physicalAddress"></param>
        /// <param name="scanBPByte"></param>
        private void AddReceiveDataUnitToScanBPByte(byte[] data, string key, uint physicalAddress, ref List<ReceiveDataUnit> scanBPByte)
        {
            // Packs added through this overload get a delay of 0, so their table entry ends in 00
            // 00.
            AddReceiveDataUnitToScanBPByte(data, key, physicalAddress, 0, ref scanBPByte);
        }

        /// <summary>
        /// 添加数据集合到参数组包中,带延时
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="physicalAddress"></param>
        /// <param name="delayTime"></param>
        /// <param name="scanBPByte"></param>
        private void AddReceiveDataUnitToScanBPByte(byte[] data, string key, uint physicalAddress, int delayTime, ref List<ReceiveDataUnit> scanBPByte)
        {
            // delayTime is stored in ru.DelayTime and written to the pack table entry.
            ReceiveDataUnit ru = new ReceiveDataUnit();
            // The key decides whether and where this pack appears in the table; a key outside the
            // key array keeps the pack out of the output.
            ru.Key = key;
            ru.DelayTime = delayTime;
            ru.PhysicalAddressByUInt32 = physicalAddress;
            // Data is stored as given, including null, and null is what later marks the pack as
            // empty.
            ru.Data = data;

            // Appended at the end, so packs keep the order the Organized calls ran in.
            scanBPByte.Add(ru);
        }

        /// <summary>
        /// 整理Config660基准文件编号数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedConfig660FileIDData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // The value is cast to int and then to a single byte, so only its low 8 bits are sent;
            // an id of 0x105 would be sent as 0x05.
            int id = (int)ScannerPropertyDataProcess.Instance.Config660FileID;

            byte[] data = new byte[1];
            data[0] = (byte)id;
            
            // Delay is 0 through this overload.
            AddReceiveDataUnitToScanBPByte(data,
                                           "Config660FileID",
                                           0x02000131, ref scanBPByte);
        }

        /// <summary>
        /// 整理保留模式2数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedReserved2_ModeData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // The TestMode value is cast to a byte, keeping its low 8 bits.
            TestMode m = ScannerPropertyDataProcess.Instance.GetReserved2_ModeData;

            byte[] data = new byte[1];
            data[0] = (byte)m;

            // Uses the same physical address, 0x02000101, as Reserved1_Mode and ParaFreeze; each
            // pack still gets its own table entry and data block.
            AddReceiveDataUnitToScanBPByte(data,
                                           "Reserved2_Mode",
                                           0x02000101, ref scanBPByte);
        }

        /// <summary>
        /// 整理保留模式1数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedReserved1_ModeData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // Read from ScannerPropertyDataProcess.Instance; this step does not use the board
            // property.
            TestMode m = ScannerPropertyDataProcess.Instance.GetReserved1_ModeData;

            byte[] data = new byte[1];
            data[0] = (byte)m;

            // Shares address 0x02000101 with Reserved2_Mode and ParaFreeze.
            AddReceiveDataUnitToScanBPByte(data,
                                           "Reserved1_Mode",
                                           0x02000101, ref scanBPByte);
        }

        /// <summary>
        /// 整理SetLock模式数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedSetLockModeData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // Already a byte, so it is sent unchanged (apart from the XOR mask in the data
            // section).
            byte m = ScannerPropertyDataProcess.Instance.GetSetLockModeData;

            byte[] data = new byte[1];
            data[0] = m;

            AddReceiveDataUnitToScanBPByte(data,
                                           "SetLockMode",
                                           0x02000102, ref scanBPByte);
        }

        /// <summary>
        /// 整理SetKill模式数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedSetKillModeData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // Already a byte, so it is sent unchanged apart from the data-section mask.
            byte m = ScannerPropertyDataProcess.Instance.GetSetKillModeData;

            byte[] data = new byte[1];
            data[0] = m;

            AddReceiveDataUnitToScanBPByte(data,
                                           "SetKillMode",
                                           0x02000100, ref scanBPByte);
        }

        /// <summary>
        /// 整理灯板闪灯数据，包括闪灯配置信息，闪灯百分比
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoarProperty"></param>
        private void OrganizedLightPlankFlashData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            // Passed on without a null check; a null result gives this pack an all-zero offset and
            // length entry.
            byte[] lightPlankFlashData = ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref scanBoarProperty);

            AddReceiveDataUnitToScanBPByte(lightPlankFlashData,
                                           "lightPlankFlashData",
                                           0x03002000,
                                           ref scanBPByte);
        }

        /// <summary>
        /// 整理模组红外数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoarProperty"></param>
        private void OrganizedIrData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            // A null result makes the pack empty instead of skipping it, so irData always has a
            // table entry.
            byte[] irData = ScannerPropertyDataProcess.Instance.GetIrData(ref scanBoarProperty);

            // Both branches add an irData pack; the address differs, but an empty pack's address
            // is never written.
            if (irData != null)
            {
                AddReceiveDataUnitToScanBPByte(irData,
                                               "irData",
                                               0x03004000,
                                               ref scanBPByte);
            }
            else
            {
                // Address 0 has no effect on the output, since only packs with data write their
                // address.
                AddReceiveDataUnitToScanBPByte(null,
                                               "irData",
                                               0,
                                               ref scanBPByte);
            }
        }

        /// <summary>
        /// 整理驱动IC的Mask和电流增益表
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoarProperty"></param>
        /// <param name="chipBuildInAttributeDict"></param>
        private void OrganizedDriverChipCurrentGainData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty, Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict)
        {
            // The result decides how many of the four driver packs are added: none if null, four
            // empty ones if not successful, otherwise each part on its own.
            ScannerPropertyDataProcess.DriverChipCurrentGainInfo driverChipCurrentGainInfo = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(chipBuildInAttributeDict, ref scanBoarProperty);

            // Returning here adds no driver packs, so these four keys get no table entries and the
            // header count drops.
            if (driverChipCurrentGainInfo == null)
            {
                return;
            }

            if (driverChipCurrentGainInfo.IsSuccess)
            {
                // Each of the four parts is checked separately, so one can carry data while
                // another is empty.
                if (driverChipCurrentGainInfo.OneDriverMask.IsSuccess)            //获得驱动IC1 Mask数据成功
                {
                    /*计算物理地址*/
                    if (!driverChipCurrentGainInfo.OneDriverMask.IsExtendCfgCmd)   //如果不是扩展Cfg命令
                    {
                        // Mask1 and chipRegConfig1 use the same address choice, so in the plain
                        // case both target 0x01000019.
                        AddReceiveDataUnitToScanBPByte(driverChipCurrentGainInfo.OneDriverMask.Data,
                                               "Mask1",
                                               0x01000019,
                                               ref scanBPByte);
                    }
                    else                         //否则扩展cfg2命令
                    {
                        AddReceiveDataUnitToScanBPByte(driverChipCurrentGainInfo.OneDriverMask.Data,
                                               "Mask1",
                                               0x0100004D,
                                               ref scanBPByte);
                    }
                }
                else                      //获得驱动IC1 Mask数据失败
                {
                    // A failed part still adds an empty pack, keeping its table entry present with
                    // zero offset and length.
                    AddReceiveDataUnitToScanBPByte(null,
                                                "Mask1",
                                                0,
                                                ref scanBPByte);
                }

                if (driverChipCurrentGainInfo.OneDriverGain.IsSuccess)       //获得驱动IC1 Gain数据成功
                {
                    /*计算物理地址*/
                    if (!driverChipCurrentGainInfo.OneDriverGain.IsExtendCfgCmd)      //如果不是扩展Cfg命令
                    {
                        AddReceiveDataUnitToScanBPByte(driverChipCurrentGainInfo.OneDriverGain.Data,
                                               "chipRegConfig1",
                                               0x01000019,
                                               ref scanBPByte);
                    }
                    else                                  //否则扩展cfg2命令
                    {
                        AddReceiveDataUnitToScanBPByte(driverChipCurrentGainInfo.OneDriverGain.Data,
                                               "chipRegConfig1",
                                               0x0100004D,
                                               ref scanBPByte);
                    }

                }
                else                       //获得驱动IC1 Gain数据失败
                {
                    AddReceiveDataUnitToScanBPByte(null,
                                                "chipRegConfig1",
                                                0,
                                                ref scanBPByte);
                }

                // The second chip's parts have a single fixed address, 0x0100005E, with no
                // extended-command branch.
                if (driverChipCurrentGainInfo.TwoDriverMask.IsSuccess)       //获得驱动IC2 Mask数据成功
                {
                    AddReceiveDataUnitToScanBPByte(driverChipCurrentGainInfo.TwoDriverMask.Data,
                                               "Mask2",
                                               0x0100005E,
                                               ref scanBPByte);
                }
                else                      //获得驱动IC2 Mask数据失败
                {
                    AddReceiveDataUnitToScanBPByte(null,
                                                "Mask2",
                                                0,
                                                ref scanBPByte);
                }

                // chipRegConfig2 shares address 0x0100005E with Mask2.
                if (driverChipCurrentGainInfo.TwoDriverGain.IsSuccess)      //获得驱动IC2 Gain数据成功
                {
                    AddReceiveDataUnitToScanBPByte(driverChipCurrentGainInfo.TwoDriverGain.Data,
                                               "chipRegConfig2",
                                               0x0100005E,
                                               ref scanBPByte);
                }
                else                     //获得驱动IC2 Gain数据失败
                {

                    AddReceiveDataUnitToScanBPByte(null,
                                                "chipRegConfig2",
                                                0,
                                                ref scanBPByte);
                }
            }
            else                           //获得驱动IC Mask和电流增益数据失败
            {
                // When the overall result is not successful, all four parts are added as empty
                // packs, keeping four table entries with zero offset and length.
                AddReceiveDataUnitToScanBPByte(null,
                                                "Mask1",
                                                0,
                                                ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(null,
                                                "chipRegConfig1",
                                                0,
                                                ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(null,
                                            "Mask2",
                                            0,
                                            ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(null,
                                                "chipRegConfig2",
                                                0,
                                                ref scanBPByte);
            }
        }

        /// <summary>
        /// 整理模组低灰度查询表
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoarProperty"></param>
        private void OrganizedLowGrayQueryData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            // A null table gives an empty pack, not a skipped one.
            byte[] lowGrayQueryData = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref scanBoarProperty);

            if (lowGrayQueryData != null)
            {
                AddReceiveDataUnitToScanBPByte(lowGrayQueryData,
                                               "lowGrayQueryData",
                                               0x13000000,
                                               ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null,
                                               "lowGrayQueryData",
                                               0,
                                               ref scanBPByte);
            }
        }

        /// <summary>
        /// 整理模组Gamma数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoarProperty"></param>
        private void OrganizedGammaData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            // Called with two false flags; a null result is passed on and gives an empty table
            // entry.
            byte[] gammaData = ScannerPropertyDataProcess.Instance.GetGammaData(false, false, ref scanBoarProperty);

            AddReceiveDataUnitToScanBPByte(gammaData,
                                               "gammaTable",
                                               0x05000000,
                                               ref scanBPByte);
        }

        /// <summary>
        /// 整理OE优化数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoarProperty"></param>
        private void OrganizedOEData(int minOE, ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoarProperty)
        {
            // Filled through the out argument of GetOEData.
            byte[] newOEData = null;

            // The board property passes by ref, and scanBoarProperty.OEData is read only after
            // this call.
            bool isSuccess = ScannerPropertyDataProcess.Instance.GetOEData(minOE, false, ConstValue.TEMP_OE_FILE, ref scanBoarProperty, out newOEData);

            if (isSuccess)
            {
                // On success the old OE table comes from the board property rather than from the
                // out value; it goes to 0x06000000.
                AddReceiveDataUnitToScanBPByte(scanBoarProperty.OEData,
                                               "oldOEData",
                                               0x06000000,
                                               ref scanBPByte);

                // The new OE table from the out argument goes to 0x11000000.
                AddReceiveDataUnitToScanBPByte(newOEData,
                                               "newOEData",
                                               0x11000000,
                                               ref scanBPByte);
            }
            else
            {
                // On failure both OE packs are still added, each empty, so both keys keep table
                // entries.
                AddReceiveDataUnitToScanBPByte(null,
                                               "oldOEData",
                                               0,
                                               ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(null,
                                               "newOEData",
                                               0,
                                               ref scanBPByte);
            }
        }

        /// <summary>
        /// 整理模组对点表2
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoardProp"></param>
        private void OrganizedPointTableData2(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            byte[] pointTableData2;
            // The out value is used only when the call returns true; on false it is ignored and an
            // empty pack is added.
            if (ScannerPropertyDataProcess.Instance.GetPointTableData2(out pointTableData2, ref  scanBoardProp))   //计算对点表2数据成功
            {
                AddReceiveDataUnitToScanBPByte(pointTableData2,
                               "PointTableData2",
                               0x04000000,
                               ref scanBPByte);
            }
            else     //计算对对点表2数据失败
            {
                AddReceiveDataUnitToScanBPByte(null,
                               "PointTableData2",
                               0,
                               ref scanBPByte);
            }
        }

        /// <summary>
        /// 整理模组对点表1
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoardProp"></param>
        private void OrganizedPointTableData1(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            // Unlike point table 2, success here is judged only by a non-null result.
            byte[] pointTableData1 = ScannerPropertyDataProcess.Instance.GetPointTableData1(ref scanBoardProp);

            if (pointTableData1 != null)
            {
                AddReceiveDataUnitToScanBPByte(pointTableData1,
                               "PointTableData1",
                               0x03000000,
                               ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null,
                               "PointTableData1",
                               0,
                               ref scanBPByte);
            }
        }

        /// <summary>
        /// 整理RAM表
        /// </summary>
        /// <param name="scanBPByte"></param>
        /// <param name="scanBoardProp"></param>
        private void OrganizedRamData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            // When not null, the list must hold at least three arrays; indexes 0, 1 and 2 feed RAM
            // A, B and C.
            List<byte[]> allRamData = ScannerPropertyDataProcess.Instance.GetRamData(ref scanBoardProp);

            // A null list makes all three RAM packs empty; a non-null list passes each array on as
            // it is, even if one is null.
            if (allRamData != null)
            {
                AddReceiveDataUnitToScanBPByte(allRamData[0],
                               "ramAData",
                               0x0E000000,
                               ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(allRamData[1],
                               "ramBData",
                               0x0F000000,
                               ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(allRamData[2],
                               "ramCData",
                               0x10000000,
                               ref scanBPByte);
            }
            else
            {
                AddReceiveDataUnitToScanBPByte(null,
                               "ramAData",
                               0,
                               ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(null,
                                "ramBData",
                                0,
                                ref scanBPByte);

                AddReceiveDataUnitToScanBPByte(null,
                               "ramCData",
                               0,
                               ref scanBPByte);
            }
        }

        /// <summary>
        /// 整理模组DataSend1..3数据追加7个包
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedDataSendData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {

            // The list is not null-checked and must hold at least seven groups, since indexes 0 to
            // 6 are read.
            List<ScannerPropertyDataProcess.SendDataGroup> scanBPByteDataSend = ScannerPropertyDataProcess.Instance.GetDataSendData(false, ref  scanBoardProp);

            // DataSend1 to DataSend4 go to 0x02000000, 0x02000054, 0x0200009B and 0x02000130, and
            // each is passed on even if its Data is null.
            AddReceiveDataUnitToScanBPByte(scanBPByteDataSend[0].Data,
                                           "DataSend1",
                                           0x02000000,
                                           ref scanBPByte);

            AddReceiveDataUnitToScanBPByte(scanBPByteDataSend[1].Data,
                                           "DataSend2",
                                           0x02000054,
                                           ref scanBPByte);

            AddReceiveDataUnitToScanBPByte(scanBPByteDataSend[2].Data,
                                           "DataSend3",
                                           0x0200009B,
                                           ref scanBPByte);

            AddReceiveDataUnitToScanBPByte(scanBPByteDataSend[3].Data,
                                           "DataSend4",
                                           0x02000130,
                                           ref scanBPByte);

            // DataSend5 and DataSend6 are not in the key array. They are not counted in the header
            // and get no table entry and no data.
            AddReceiveDataUnitToScanBPByte(scanBPByteDataSend[4].Data,
                                          "DataSend5",
                                          0x020001D9,
                                          ref scanBPByte);

            AddReceiveDataUnitToScanBPByte(scanBPByteDataSend[5].Data,
                                          "DataSend6",
                                          0x02000191,
                                          ref scanBPByte);

            // The seventh group is also added under the key DataSend6, at 0x001000A7; like the
            // other unlisted packs it never reaches the output.
            AddReceiveDataUnitToScanBPByte(scanBPByteDataSend[6].Data,
                                          "DataSend6",
                                          0x001000A7,
                                          ref scanBPByte);
        }

        /// <summary>
        /// 整理模组SmartMode数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedSmartModeData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            // The board property passes by ref to GetSmartModeData together with a false flag.
            byte smartModeData = ScannerPropertyDataProcess.Instance.GetSmartModeData(false, ref scanBoardProp);

            byte[] data = new byte[1];//数据，增加一个空的字节
            // The mode byte is wrapped as a one-byte payload, so this pack always has data and a
            // real offset.
            data[0] = smartModeData;

            AddReceiveDataUnitToScanBPByte(data,
                               "SmartMode",
                               0x02000104, ref scanBPByte);
        }

        /// <summary>
        /// 整理模组dataAuto数据
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedDataAutoData(ref List<ReceiveDataUnit> scanBPByte, ref ScanBoardProperty scanBoardProp)
        {
            // The result is passed on directly; null would leave DataAuto with an empty table
            // entry.
            AddReceiveDataUnitToScanBPByte(ScannerPropertyDataProcess.Instance.GetDataAutoData(false, ref scanBoardProp),
                                           "DataAuto",
                                           0x03000800, ref scanBPByte);
        }

        /// <summary>
        /// 整理参数冻结值
        /// </summary>
        /// <param name="scanBPByte"></param>
        private void OrganizedParaFreezeData(ref List<ReceiveDataUnit> scanBPByte)
        {
            // A fixed payload 0x20 with delay 25. As the first key it always has the first table
            // entry at offset 256, and its masked byte 0xAA is the first byte of the data section
            // after its address and length.
            AddReceiveDataUnitToScanBPByte(new byte[] { 0x20 },
                                           "ParaFreeze",
                                           0x02000101,
                                           25,
                                           ref scanBPByte);
        }
    }
}
