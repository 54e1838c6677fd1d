/*
 * Prepares register data for a receiver card that drives this chip. IReplacecbbData patches fixed
 * offsets of a configuration byte package with scan, PWM and blank-time counts taken from the
 * card's capability and decode parameters. GetBadPoint and GetONPower pack the card's 16-bit
 * Red/Green/Blue chip register groups into 8-byte records. SetBadPointRegiser and
 * SetONPointRegiser hand those record lists to WriteRegisterHelper together with a target array on
 * the card. The two list builders read the shared CommonConstValue receiver card instance, not an
 * argument, so that instance must be set up with at least 16 register groups before either Set
 * method runs.
 */
using System;
using System.Collections.Generic;
using Nova.DMLayer.Object.RegValue;
using Nova.PDLayer.Plugins.ChipCommon;
using ChipCommon.Helper;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;

namespace Chip_MBI5762A_ND_Pro
{
    /// <summary>
    /// Static helper with no instance state; its only mutable state is the public
    /// chipRegisterGroups array, which the methods below neither read nor write.
    /// </summary>
    static class ChipHelper
    {
        /// <summary>
        /// Slot count for chipRegisterGroups. It has the same value as the literal written to
        /// data[56] in IReplacecbbData, but the two are not linked, so changing one leaves the
        /// other unchanged.
        /// </summary>
        private const int PoweronRegisterNum = 34;

        /// <summary>
        /// Holds 34 null slots until SetChipRegisterGroups runs. Callers that index it before then
        /// get null entries.
        /// </summary>
        public static RegValueGroup[] chipRegisterGroups = new RegValueGroup[PoweronRegisterNum];

        /// <summary>
        /// Replaces every slot with a new, empty RegValueGroup. A second call discards the previous
        /// objects and any values they held.
        /// </summary>
        public static void SetChipRegisterGroups()
        {
            // The loop is bounded by the array length, not by PoweronRegisterNum, so it stays
            // correct if the field is ever reassigned to an array of another size.
            for (int i = 0; i < chipRegisterGroups.Length; i++)
            {
                chipRegisterGroups[i] = new RegValueGroup();
            }
        }

        /// <summary>
        /// 解析cbb配置图包
        /// </summary>
        public static void IReplacecbbData(byte[] data, ReceiverCard receiverCard)
        {
            // A null or short package returns silently and is left untouched. The highest offset
            // written below is 230, so any array of at least 1016 bytes has room for every write.
            // receiverCard is dereferenced without a check and must be non-null.
            if (data == null || data.Length < 1016)
            {
                return;
            }

            // A new calculator is created on each call. Its only use here is the per-scan line
            // count that is written to offsets 93, 94 and 105.
            var caculator = new SupportFrequency2_1.Chip_MBI5762A_ND_Caculator();
            // This value is stored little-endian as two bytes at 93/94. At 105 only its low byte
            // is written.
            int _ORLineNumPerScan = caculator.GetLineOpUnitNumPerScan(receiverCard);

            // Every write below changes one byte at a fixed offset. Bytes that are not listed keep
            // whatever the package already held, so the method overlays values rather than
            // building a package.
            data[56] = 34;                                                       //开灯功能寄存器组数
            // ShiftUnitCount is split little-endian across 62/63: the cast keeps the low 8 bits
            // and the shift by 8 supplies the next byte. For example, 320 (0x140) gives 0x40 at 62
            // and 0x01 at 63. The same pair is repeated at 76/77.
            data[62] = (byte)receiverCard.ConstData.CapabilityParam.ShiftUnitCount;                         //D_Phy_Row_Scan_Line
            data[63] = (byte)(receiverCard.ConstData.CapabilityParam.ShiftUnitCount >>  8);                     //D_Phy_Row_Scan_Line
            // Blank time in DCLK units is ceil(2 × BlankTime / DclkUnitCycle). For example,
            // BlankTime 48 on a card with DclkUnitCycle 1 gives 96, and with DclkUnitCycle 2 gives
            // 48. The cast to double makes the division fractional, so the ceiling rounds up any
            // remainder.
            data[64] = (byte)Math.Ceiling((double)(2 * receiverCard.ConstData.DecodeParamCBB.BlankTime) / receiverCard.ConstData.CapabilityParam.DclkUnitCycle);                   //空白时间9.6
            // The high byte is taken by converting the ceiling to int and shifting. The same
            // formula is computed again for 57/58, so both copies stay equal only if the two
            // expressions are kept identical.
            data[65] = (byte)((int)Math.Ceiling((double)(2 * receiverCard.ConstData.DecodeParamCBB.BlankTime) / receiverCard.ConstData.CapabilityParam.DclkUnitCycle) >> 8);                 //空白时间9.6
            // Offsets 66 and 67 get fixed literals that do not depend on the card.
            data[66] = 40;
            data[67] = 40;
            data[76] = (byte)receiverCard.ConstData.CapabilityParam.ShiftUnitCount;                        //D_Phy_Row_Scan_Line
            data[77] = (byte)(receiverCard.ConstData.CapabilityParam.ShiftUnitCount >> 8);                    //D_Phy_Row_Scan_Line
            // Offsets 80, 82 and 84 receive the same fixed literal. The odd offsets between them
            // are not touched.
            data[80] = 37;
            data[82] = 37;
            data[84] = 37;
            // TotalGclkUintCountPerScan is split little-endian across 91/92, and again across
            // 111/112, using the same low-byte and shift-by-8 pattern.
            data[91] = (byte)receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan;                        //pwm周期，每段是10.24ms
            data[92] = (byte)(receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan >> 8);                      //pwm周期，每段是10.24ms
            // The per-scan line count from the calculator is stored low byte first.
            data[93] = (byte)(_ORLineNumPerScan);             //t4区域总行数
            data[94] = (byte)(_ORLineNumPerScan >> 8);        //t4区域总行数
            // Count = (bits 9..0 of group 2 Green) / ((bits 10..8 of group 0 Blue) + 1) +
            // TotalGclkUintCountPerScan. The +1 keeps the divisor at least 1 when the field is
            // zero. For example, a field of 600 and a divisor field of 1 give 600 / 2 = 300.
            // Adding 1024 gives 1324 (0x52C), so 0x2C goes here and 0x05 goes to 96.
            data[95] = (byte)(UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Green, 9, 0) / (UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Blue, 10, 8) + 1) + receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan);                  //HRST下降沿到LAT上升沿总计数
            // The high byte of the same sum is shifted by 8. The expression is recomputed in full
            // here and again at 115/116, so an edit must be applied to all four copies.
            data[96] = (byte)((UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Green, 9, 0) / (UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Blue, 10, 8) + 1) + receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan) >> 8); //HRST下降沿到LAT上升沿总计数
            // This is the second copy of the blank-time count, using the same ceiling formula as
            // offsets 64/65.
            data[97] = (byte)Math.Ceiling((double)(2 * receiverCard.ConstData.DecodeParamCBB.BlankTime) / receiverCard.ConstData.CapabilityParam.DclkUnitCycle);                   //空白时间9.6
            data[98] = (byte)((int)Math.Ceiling((double)(2 * receiverCard.ConstData.DecodeParamCBB.BlankTime) / receiverCard.ConstData.CapabilityParam.DclkUnitCycle) >> 8);                 //空白时间9.6
            // Only the low byte of the per-scan line count is stored at this offset. Offset 106
            // keeps its incoming value.
            data[105] = (byte)(_ORLineNumPerScan);            //t4区域总行数
            // This is the second copy of the per-scan GCLK total, matching offsets 91/92.
            data[111] = (byte)receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan;                       //pwm周期，每段是10.24ms
            data[112] = (byte)(receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan >> 8);                     //pwm周期，每段是10.24ms
            // This is the second copy of the HRST-to-LAT count, matching offsets 95/96.
            data[115] = (byte)(UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Green, 9, 0) / (UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Blue, 10, 8) + 1) + receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan);                 //HRST下降沿到LAT上升沿总计数
            data[116] = (byte)((UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Green, 9, 0) / (UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Blue, 10, 8) + 1) + receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan) >> 8);//HRST下降沿到LAT上升沿总计数
            // Offsets 123 through 140 are fixed row counts that do not depend on the card
            // parameters.
            data[123] = 16;         //正常工作开的行数
            data[124] = 3;          //关灯去鬼影的行数
            data[125] = 16;         //开灯的行数
            data[134] = 3;          //开灯去鬼影的行数
            data[140] = 7;          //刷新目标灰度需要的行数
            // DclkUnitCycle is truncated to one byte. It is also the divisor in the blank-time
            // formula above, so both uses need the same value.
            data[159] = (byte)(receiverCard.ConstData.CapabilityParam.DclkUnitCycle); //DCLK单位计数600M接收卡为1，800M接收卡为2
            /* PWM三相下降沿 */
            data[161] = 0;        //PWM相位3
            // The three PWM phase values sit in byte pairs. Only offset 164 is non-zero; every
            // other listed phase byte is cleared, along with 161.
            data[164] = 1;        //PWM相位1
            data[165] = 0;        //PWM相位1
            data[166] = 0;        //PWM相位2
            data[167] = 0;        //PWM相位2
            data[168] = 0;        //PWM相位3
            data[169] = 0;        //PWM相位3
            // Offsets 184/185 get fixed literals, and so do 229/230 below. None of them depends on
            // the card.
            data[184] = 0xff;
            data[185] = 0x3;
            data[229] = 8;
            data[230] = 35;
        }


        /// <summary>
        /// 设置坏点信息到芯片里面的相关寄存器
        /// </summary>
        /// <param name="receiverCard"></param>
        public static void SetBadPointRegiser(ReceiverCard receiverCard)
        {
            // Either a null card or a null target array makes this a no-op. ConstData itself is
            // not checked, so the card must carry it.
            if (receiverCard == null || receiverCard.ConstData.ChipRegisterBadPoint == null)
            {
                return;
            }
            // The card argument supplies only the destination array. The ten records come from
            // GetBadPoint, which reads the shared CommonConstValue instance, so the two must
            // describe the same card for the write to match.
            WriteRegisterHelper.ConvertByteArraysToRegValueGroups(receiverCard.ConstData.ChipRegisterBadPoint, GetBadPoint());
        }

        /// <summary>
        /// 设置开启点33寄存器
        /// </summary>
        /// <param name="receiverCard"></param>
        public static void SetONPointRegiser(ReceiverCard receiverCard)
        {
            // Same guard pattern as SetBadPointRegiser, but it checks the LAT-power target array
            // instead.
            if (receiverCard == null || receiverCard.ConstData.ChipRegisterLatPower == null)
            {
                return;
            }
            // The destination is the card's ChipRegisterLatPower. The 33 records come from
            // GetONPower, which reads the shared instance rather than this argument.
            WriteRegisterHelper.ConvertByteArraysToRegValueGroups(receiverCard.ConstData.ChipRegisterLatPower, GetONPower());
        }

        /// <summary>
        /// Returns ten 8-byte records in a fixed order. First comes group 1, then groups 0, 2 and
        /// 3. Next are groups 4, 8 and 12 with bit 15 of Red and Green cleared, and last are the
        /// same three groups with that bit set. Nothing inside a record names its group, so list
        /// position is the only identifier and reordering changes what each slot carries.
        /// </summary>
        public static List<byte[]> GetBadPoint()
        {
            // The card is taken from the shared singleton. An unset instance, or fewer than 13
            // register groups, throws here or at the first index.
            var receiverCardConstData = CommonConstValue.Instance.ReceiverCardInstance.ConstData;

            List<byte[]> listData = new List<byte[]>();

            #region 坏点矫正
            // Each 16-bit colour value is split into the field (7,0) and the field (15,8) and cast
            // to byte, giving low/high byte pairs.
            byte RCBDValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Red, 7, 0);
            byte RCBDValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Red, 15, 8);
            byte GCBDValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Green, 7, 0);
            byte GCBDValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Green, 15, 8);
            byte BCBDValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Blue, 7, 0);
            byte BCBDValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Blue, 15, 8);
            // Record layout: Red low, Red high, Green low, Green high, Blue low, Blue high, then
            // two zero padding bytes. Every record built in this file uses this 8-byte shape.
            byte[] data1 = new byte[] { RCBDValue1, RCBDValue2, GCBDValue1, GCBDValue2, BCBDValue1, BCBDValue2, 0x00, 0x00 };
            listData.Add(data1);

            // Groups 0, 2 and 3 are copied unchanged and follow group 1 in the list. Group 1 comes
            // first because it was added before this loop.
            foreach (int groupIndex in new int[] { 0, 2, 3 })
            {
                byte redValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Red, 7, 0);
                byte redValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Red, 15, 8);
                byte greenValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Green, 7, 0);
                byte greenValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Green, 15, 8);
                byte blueValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Blue, 7, 0);
                byte blueValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Blue, 15, 8);
                listData.Add(new byte[] { redValue1, redValue2, greenValue1, greenValue2, blueValue1, blueValue2, 0x00, 0x00 });
            }

            // First pass over groups 4, 8 and 12. It yields three records whose Red and Green high
            // bytes have bit 7 forced to 0.
            foreach (int groupIndex in new int[] { 4, 8, 12 })
            {
                byte redValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Red, 7, 0);
                byte redValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Red, 15, 8);
                // Masking with 0x7f clears bit 7 of the high byte, which is bit 15 of the Red
                // value. For example, a high byte of 0x92 becomes 0x12. Blue is copied as read.
                redValue2 &= 0x7f;
                byte greenValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Green, 7, 0);
                byte greenValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Green, 15, 8);
                greenValue2 &= 0x7f;
                byte blueValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Blue, 7, 0);
                byte blueValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Blue, 15, 8);
                listData.Add(new byte[] { redValue1, redValue2, greenValue1, greenValue2, blueValue1, blueValue2, 0x00, 0x00 });
            }

            // Second pass over the same three groups. Each group therefore appears twice, and the
            // two records differ only in bit 15 of Red and Green.
            foreach (int groupIndex in new int[] { 4, 8, 12 })
            {
                byte redValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Red, 7, 0);
                byte redValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Red, 15, 8);
                // OR with 0x80 sets bit 7 of the high byte. For example, 0x12 becomes 0x92, and
                // 0x92 stays 0x92. Green gets the same treatment, and Blue is again left alone.
                redValue2 |= 0x80;
                byte greenValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Green, 7, 0);
                byte greenValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Green, 15, 8);
                greenValue2 |= 0x80;
                byte blueValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Blue, 7, 0);
                byte blueValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Blue, 15, 8);
                listData.Add(new byte[] { redValue1, redValue2, greenValue1, greenValue2, blueValue1, blueValue2, 0x00, 0x00 });
            }
            #endregion
            // The list always holds 1 + 3 + 3 + 3 = 10 records.
            return listData;
        }



        /// <summary>
        /// 设置开启点33寄存器
        /// </summary>
        public static List<byte[]> GetONPower()
        {
            // The card comes from the shared singleton, as in GetBadPoint. The reads below index
            // groups 0 through 15, so the card needs at least 16 register groups.
            ReceiverCardConstData receiverCardConstData = CommonConstValue.Instance.ReceiverCardInstance.ConstData;
            #region 开启点灯功 New 6.9 扫面增加第13,14,15,16行可以点指定的灯
            // The list ends with 17 explicitly built records followed by 16 records from the loop,
            // 33 in all. Only the first three records carry bit changes, and the rest copy the
            // group values as read.
            List<byte[]> listData = new List<byte[]>();
            #region 参考坏点矫正设置开灯功

            // Record 1 is group 1, with two bits forced off and every other bit copied.
            byte LATPowerRedValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Red, 7, 0);
            byte LATPowerRedValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Red, 15, 8);
            byte LATPowerGreenValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Green, 7, 0);
            // Masking with 0xfe clears bit 0 of the Green low byte. For example, 0x35 becomes
            // 0x34.
            LATPowerGreenValue1 &= 0xfe;//不开第1行
            byte LATPowerGreenValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Green, 15, 8);
            byte LATPowerBlueValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Blue, 7, 0);
            byte LATPowerBlueValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Blue, 15, 8);
            // Masking with 0xcf (1100 1111) clears bits 4 and 5 of the Blue high byte, which are
            // bits 12 and 13 of the 16-bit Blue value. For example, 0x3F becomes 0x0F.
            LATPowerBlueValue2 &= 0xcf;//不开第13行
            // The masked values go only into this record. The group register values themselves are
            // not modified.
            byte[] LATPowerData1 = new byte[] { LATPowerRedValue1, LATPowerRedValue2, LATPowerGreenValue1, LATPowerGreenValue2, LATPowerBlueValue1, LATPowerBlueValue2, 0x00, 0x00 };
            listData.Add(LATPowerData1);            
            #endregion

            #region 参考坏点矫正设置开灯功
            // Record 2 is group 3, with one bit of Red cleared.
            byte LATPowerRedValue11 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Red, 7, 0);
            byte LATPowerRedValue22 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Red, 15, 8);
            // Masking with 0xef clears bit 4 of the Red low byte. For example, 0x1F becomes 0x0F.
            LATPowerRedValue11 &= 0xef;
            byte LATPowerGreenValue11 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Green, 7, 0);
            byte LATPowerGreenValue22 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Green, 15, 8);
            byte LATPowerBlueValue11 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Blue, 7, 0);
            byte LATPowerBlueValue22 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Blue, 15, 8);
            byte[] LATPowerData2 = new byte[] { LATPowerRedValue11, LATPowerRedValue22, LATPowerGreenValue11, LATPowerGreenValue22, LATPowerBlueValue11, LATPowerBlueValue22, 0x00, 0x00 };
            listData.Add(LATPowerData2);
            #endregion

            #region 参考坏点矫正设置开灯功能

            // Record 3 reads group 1 again, this time setting a bit instead of clearing one.
            // Records 1 and 3 therefore differ from the stored group 1 in different bits.
            byte LATPowerRedValue111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Red, 7, 0);
            byte LATPowerRedValue222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Red, 15, 8);
            byte LATPowerGreenValue111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Green, 7, 0);
            byte LATPowerGreenValue222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Green, 15, 8);
            // OR with 0x01 sets bit 0 of the Green high byte, which is bit 8 of the 16-bit Green
            // value. For example, 0x40 becomes 0x41.
            LATPowerGreenValue222 |= 0x01;//开第2行
            byte LATPowerBlueValue111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Blue, 7, 0);
            byte LATPowerBlueValue222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[1].Blue, 15, 8);
            byte[] LATPowerData3 = new byte[] { LATPowerRedValue111, LATPowerRedValue222, LATPowerGreenValue111, LATPowerGreenValue222, LATPowerBlueValue111, LATPowerBlueValue222, 0x00, 0x00 };
            listData.Add(LATPowerData3);

            #endregion

            #region 参考坏点矫正设置开灯功能第三行
            // Record 4 is group 0, copied unchanged.
            byte LATPowerRedValue1111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[0].Red, 7, 0);
            byte LATPowerRedValue2222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[0].Red, 15, 8);
            byte LATPowerGreenValue1111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[0].Green, 7, 0);
            byte LATPowerGreenValue2222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[0].Green, 15, 8);
            byte LATPowerBlueValue1111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[0].Blue, 7, 0);
            byte LATPowerBlueValue2222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[0].Blue, 15, 8);
            byte[] LATPowerData4 = new byte[] { LATPowerRedValue1111, LATPowerRedValue2222, LATPowerGreenValue1111, LATPowerGreenValue2222, LATPowerBlueValue1111, LATPowerBlueValue2222, 0x00, 0x00 };
            listData.Add(LATPowerData4);
            #endregion

            #region  第四行
            // Record 5 is group 2, copied unchanged.
            byte LATPowerRedValue11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[2].Red, 7, 0);
            byte LATPowerRedValue22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[2].Red, 15, 8);
            byte LATPowerGreenValue11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[2].Green, 7, 0);
            byte LATPowerGreenValue22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[2].Green, 15, 8);
            byte LATPowerBlueValue11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[2].Blue, 7, 0);
            byte LATPowerBlueValue22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[2].Blue, 15, 8);
            byte[] LATPowerData5 = new byte[] { LATPowerRedValue11111, LATPowerRedValue22222, LATPowerGreenValue11111, LATPowerGreenValue22222, LATPowerBlueValue11111, LATPowerBlueValue22222, 0x00, 0x00 };
            listData.Add(LATPowerData5);
            #endregion

            #region 第三组寄存器
            // Record 6 is group 3 unchanged. It is the same group as record 2, but without the
            // bit-4 mask.
            byte LATPowerRedValueG3Low = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Red, 7, 0);
            byte LATPowerRedValueG3High = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Red, 15, 8);
            byte LATPowerGreenValueG3Low = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Green, 7, 0);
            byte LATPowerGreenValueG3High = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Green, 15, 8);
            byte LATPowerBlueValueG3Low = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Blue, 7, 0);
            byte LATPowerBlueValueG3High = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[3].Blue, 15, 8);
            byte[] LATPowerDataG3 = new byte[] { LATPowerRedValueG3Low, LATPowerRedValueG3High, LATPowerGreenValueG3Low, LATPowerGreenValueG3High, LATPowerBlueValueG3Low, LATPowerBlueValueG3High, 0x00, 0x00 };
            listData.Add(LATPowerDataG3);
            #endregion

            #region  第五行
            // Record 7 is group 4. From here through record 17, each block copies group k
            // unchanged, for k = 4 to 15.
            byte LATPowerRedValue111111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[4].Red, 7, 0);
            byte LATPowerRedValue222222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[4].Red, 15, 8);
            byte LATPowerGreenValue111111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[4].Green, 7, 0);
            byte LATPowerGreenValue222222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[4].Green, 15, 8);
            byte LATPowerBlueValue111111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[4].Blue, 7, 0);
            byte LATPowerBlueValue222222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[4].Blue, 15, 8);
            byte[] LATPowerData6 = new byte[] { LATPowerRedValue111111, LATPowerRedValue222222, LATPowerGreenValue111111, LATPowerGreenValue222222, LATPowerBlueValue111111, LATPowerBlueValue222222, 0x00, 0x00 };
            listData.Add(LATPowerData6);
            #endregion

            #region 第六行
            // Record 8 is group 5, copied unchanged.
            byte LATPowerRedValue1A11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[5].Red, 7, 0);
            byte LATPowerRedValue2A22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[5].Red, 15, 8);
            byte LATPowerGreenValue1A11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[5].Green, 7, 0);
            byte LATPowerGreenValue2A22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[5].Green, 15, 8);
            byte LATPowerBlueValue1A11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[5].Blue, 7, 0);
            byte LATPowerBlueValue2A22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[5].Blue, 15, 8);
            byte[] LATPowerData7 = new byte[] { LATPowerRedValue1A11111, LATPowerRedValue2A22222, LATPowerGreenValue1A11111, LATPowerGreenValue2A22222, LATPowerBlueValue1A11111, LATPowerBlueValue2A22222, 0x00, 0x00 };
            listData.Add(LATPowerData7);
            #endregion

            #region 第七行
            // Record 9 is group 6, copied unchanged.
            byte LATPowerRedValue1C11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[6].Red, 7, 0);
            byte LATPowerRedValue2B22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[6].Red, 15, 8);
            byte LATPowerGreenValue1C11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[6].Green, 7, 0);
            byte LATPowerGreenValue2B22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[6].Green, 15, 8);
            byte LATPowerBlueValue1C11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[6].Blue, 7, 0);
            byte LATPowerBlueValue2B22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[6].Blue, 15, 8);
            byte[] LATPowerData8 = new byte[] { LATPowerRedValue1C11111, LATPowerRedValue2B22222, LATPowerGreenValue1C11111, LATPowerGreenValue2B22222, LATPowerBlueValue1C11111, LATPowerBlueValue2B22222, 0x00, 0x00 };
            listData.Add(LATPowerData8);
            #endregion

            #region 第八行
            // Record 10 is group 7, copied unchanged.
            byte LATPowerRedValue1Z11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[7].Red, 7, 0);
            byte LATPowerRedValue2Z22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[7].Red, 15, 8);
            byte LATPowerGreenValue1Z11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[7].Green, 7, 0);
            byte LATPowerGreenValue2Z22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[7].Green, 15, 8);
            byte LATPowerBlueValue1Z11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[7].Blue, 7, 0);
            byte LATPowerBlueValue2Z22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[7].Blue, 15, 8);
            byte[] LATPowerData9 = new byte[] { LATPowerRedValue1Z11111, LATPowerRedValue2Z22222, LATPowerGreenValue1Z11111, LATPowerGreenValue2Z22222, LATPowerBlueValue1Z11111, LATPowerBlueValue2Z22222, 0x00, 0x00 };
            listData.Add(LATPowerData9);
            #endregion

            #region 第九行
            // Record 11 is group 8, copied unchanged.
            byte LATPowerRedValue1OP11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[8].Red, 7, 0);
            byte LATPowerRedValue2OP22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[8].Red, 15, 8);
            byte LATPowerGreenValue1OP11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[8].Green, 7, 0);
            byte LATPowerGreenValue2OP22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[8].Green, 15, 8);
            byte LATPowerBlueValue1OP11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[8].Blue, 7, 0);
            byte LATPowerBlueValue2OP22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[8].Blue, 15, 8);
            byte[] LATPowerData10 = new byte[] { LATPowerRedValue1OP11111, LATPowerRedValue2OP22222, LATPowerGreenValue1OP11111, LATPowerGreenValue2OP22222, LATPowerBlueValue1OP11111, LATPowerBlueValue2OP22222, 0x00, 0x00 };
            listData.Add(LATPowerData10);
            #endregion


            #region 第十行
            // Record 12 is group 9, copied unchanged.
            byte LATPowerRedValueA1OP11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[9].Red, 7, 0);
            byte LATPowerRedValue2AA22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[9].Red, 15, 8);
            byte LATPowerGreenValueA1OP11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[9].Green, 7, 0);
            byte LATPowerGreenValue2AA22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[9].Green, 15, 8);
            byte LATPowerBlueValueA1OP11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[9].Blue, 7, 0);
            byte LATPowerBlueValue2AA22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[9].Blue, 15, 8);
            byte[] LATPowerData11 = new byte[] { LATPowerRedValueA1OP11111, LATPowerRedValue2AA22222, LATPowerGreenValueA1OP11111, LATPowerGreenValue2AA22222, LATPowerBlueValueA1OP11111, LATPowerBlueValue2AA22222, 0x00, 0x00 };
            listData.Add(LATPowerData11);
            #endregion

            #region 第十一行
            // Record 13 is group 10, copied unchanged.
            byte LATPowerRedValue11OP11111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[10].Red, 7, 0);
            byte LATPowerRedValue22OP22222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[10].Red, 15, 8);
            byte LATPowerGreenValue1OP1111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[10].Green, 7, 0);
            byte LATPowerGreenValue2OP2222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[10].Green, 15, 8);
            byte LATPowerBlueValue1OP1111 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[10].Blue, 7, 0);
            byte LATPowerBlueValue2OP2222 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[10].Blue, 15, 8);
            byte[] LATPowerData12 = new byte[] { LATPowerRedValue11OP11111, LATPowerRedValue22OP22222, LATPowerGreenValue1OP1111, LATPowerGreenValue2OP2222, LATPowerBlueValue1OP1111, LATPowerBlueValue2OP2222, 0x00, 0x00 };
            listData.Add(LATPowerData12);
            #endregion

            #region 第十二行
            // Record 14 is group 11, copied unchanged.
            byte LATPowerRedValue1OP112211 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[11].Red, 7, 0);
            byte LATPowerRedValue2OP222233 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[11].Red, 15, 8);
            byte LATPowerGreenValue1OP11234 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[11].Green, 7, 0);
            byte LATPowerGreenValue2OP22245 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[11].Green, 15, 8);
            byte LATPowerBlueValue1OP11256 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[11].Blue, 7, 0);
            byte LATPowerBlueValue2OP22267 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[11].Blue, 15, 8);
            byte[] LATPowerData13 = new byte[] { LATPowerRedValue1OP112211, LATPowerRedValue2OP222233, LATPowerGreenValue1OP11234, LATPowerGreenValue2OP22245, LATPowerBlueValue1OP11256, LATPowerBlueValue2OP22267, 0x00, 0x00 };
            listData.Add(LATPowerData13);
            #endregion

            #region 第十三行
            // Record 15 is group 12, copied unchanged.
            byte LATPowerRedValue1OP112D11 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[12].Red, 7, 0);
            byte LATPowerRedValue2OP222DD33 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[12].Red, 15, 8);
            byte LATPowerGreenValue1OP11A234 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[12].Green, 7, 0);
            byte LATPowerGreenValue2OP22A245 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[12].Green, 15, 8);
            byte LATPowerBlueValue1OP11Z256 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[12].Blue, 7, 0);
            byte LATPowerBlueValue2OP22A267 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[12].Blue, 15, 8);
            byte[] LATPowerData14 = new byte[] { LATPowerRedValue1OP112D11, LATPowerRedValue2OP222DD33, LATPowerGreenValue1OP11A234, LATPowerGreenValue2OP22A245, LATPowerBlueValue1OP11Z256, LATPowerBlueValue2OP22A267, 0x00, 0x00 };
            listData.Add(LATPowerData14);
            #endregion

            #region 第十四行
            // Record 16 is group 13, copied unchanged.
            byte LATPowerRedValue1OP112G11 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[13].Red, 7, 0);
            byte LATPowerRedValue2OP222GR33 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[13].Red, 15, 8);
            byte LATPowerGreenValue1OP11R234 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[13].Green, 7, 0);
            byte LATPowerGreenValue2OP22R245 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[13].Green, 15, 8);
            byte LATPowerBlueValue1OP11Z256D = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[13].Blue, 7, 0);
            byte LATPowerBlueValue2OP22R267 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[13].Blue, 15, 8);
            byte[] LATPowerData15 = new byte[] { LATPowerRedValue1OP112G11, LATPowerRedValue2OP222GR33, LATPowerGreenValue1OP11R234, LATPowerGreenValue2OP22R245, LATPowerBlueValue1OP11Z256D, LATPowerBlueValue2OP22R267, 0x00, 0x00 };
            listData.Add(LATPowerData15);
            #endregion

            #region 第十五行
            // Record 17 is group 14, copied unchanged.
            byte LATPowerRedValue1OP112GG11 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[14].Red, 7, 0);
            byte LATPowerRedValue2OP222GG33 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[14].Red, 15, 8);
            byte LATPowerGreenValue1OP11GR234 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[14].Green, 7, 0);
            byte LATPowerGreenValue2OP22GR245 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[14].Green, 15, 8);
            byte LATPowerBlueValue1OP11GR256 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[14].Blue, 7, 0);
            byte LATPowerBlueValue2OP22GR267 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[14].Blue, 15, 8);
            byte[] LATPowerData16 = new byte[] { LATPowerRedValue1OP112GG11, LATPowerRedValue2OP222GG33, LATPowerGreenValue1OP11GR234, LATPowerGreenValue2OP22GR245, LATPowerBlueValue1OP11GR256, LATPowerBlueValue2OP22GR267, 0x00, 0x00 };
            listData.Add(LATPowerData16);
            #endregion

            #region 第十六行
            // Record 18 in the reading order so far is group 15. It is the seventeenth explicit
            // block, and it ends the hand-written sequence.
            byte LATPowerRedValue1OP112HH11 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[15].Red, 7, 0);
            byte LATPowerRedValue2OP222HH33 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[15].Red, 15, 8);
            byte LATPowerGreenValue1OP11HH234 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[15].Green, 7, 0);
            byte LATPowerGreenValue2OP22HH245 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[15].Green, 15, 8);
            byte LATPowerBlueValue1OP11HH256 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[15].Blue, 7, 0);
            byte LATPowerBlueValue2OP22HH2567 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[15].Blue, 15, 8);
            byte[] LATPowerData17 = new byte[] { LATPowerRedValue1OP112HH11, LATPowerRedValue2OP222HH33, LATPowerGreenValue1OP11HH234, LATPowerGreenValue2OP22HH245, LATPowerBlueValue1OP11HH256, LATPowerBlueValue2OP22HH2567, 0x00, 0x00 };
            listData.Add(LATPowerData17);
            #endregion

            #region 全部16组寄存器原值
            // Appends all 16 groups again, in index order and unmodified, as records 18 to 33 of
            // the list. This is why groups 0 to 15 each appear at least twice in the result.
            for (int groupIndex = 0; groupIndex < 16; groupIndex++)
            {
                byte groupRedValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Red, 7, 0);
                byte groupRedValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Red, 15, 8);
                byte groupGreenValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Green, 7, 0);
                byte groupGreenValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Green, 15, 8);
                byte groupBlueValue1 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Blue, 7, 0);
                byte groupBlueValue2 = (byte)UIntOperation.GetBitsValue(receiverCardConstData.ChipRegisterGroups[groupIndex].Blue, 15, 8);
                // Same 8-byte layout as above, with two trailing zero bytes.
                listData.Add(new byte[] { groupRedValue1, groupRedValue2, groupGreenValue1, groupGreenValue2, groupBlueValue1, groupBlueValue2, 0x00, 0x00 });
            }
            #endregion

            #endregion

            // The returned list holds 33 records, none of them null. It is rebuilt on every call
            // from the current register values.
            return listData;
        }
    }
}
