/*
 * Reads and writes a smart-brightness configuration block at Sender_EnableProgramBrightAddr. The
 * read happens in two stages. SmartBrightConfigHW first asks for 3 bytes, whose bytes 1–2 hold the
 * total block length, then asks for that many bytes and hands them to
 * DisplaySmartBrightEasyConfigBase.FromArray. Callers must alternate GetReadData and FromArray,
 * since the private stage field advances Level2 → Level1 → Level_OK only on a successful parse.
 * Writing goes the other way. ToArray builds a 256-byte header followed by four count-prefixed
 * sections: light sensors, time schedules, brightness mappings and the optical-failure fallback.
 * It records each section's offset and the total length in the header, and GetWriteData wraps the
 * result as one write request.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace Monitor.HWAccesser.Common.SmartBright
{
    /// <summary>
    /// A failed FromArray leaves the stage unchanged, so the same read can be requested and parsed
    /// again.
    /// </summary>
    public class SmartBrightConfigHW : IIncreaseHWInteract
    {
        /// <summary>
        /// Block length taken from the header read; it is both the size of the second read and the
        /// exact length the next FromArray accepts.
        /// </summary>
        private int _level1Lengh = 0;

        /// <summary>
        /// Starts at Level2, so a new instance first asks for the 3-byte header.
        /// </summary>
        private IncreaseLevel _increaseLevel = IncreaseLevel.Level2;



        /// <summary>
        /// Holds the configuration to write, or the parsed result after a completed read;
        /// GetWriteData dereferences it, so it must be set before writing.
        /// </summary>
        public DisplaySmartBrightEasyConfigBase DisplaySmartBrightEasyConfigBase = null;

        public SmartBrightConfigHW()
        {
        }


        public SmartBrightConfigHW(DisplaySmartBrightEasyConfigBase displaySmartBrightEasyConfigBase)
        {
            this.DisplaySmartBrightEasyConfigBase = displaySmartBrightEasyConfigBase;
        }

        public bool FromArray(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            //判断当前读取数据的结构
            else if (_increaseLevel == IncreaseLevel.Level2)
            {
                // Only bytes 1 and 2 are used, low byte first: {x, 0x10, 0x01} gives 16 + 256 =
                // 272.
                if (data.Length != 3)
                {
                    return false;
                }
                int lengh = data[1] + (data[2] << 8);

                if (lengh > 4096)//栅格化1.4版本开发的时候写入寄存器的值最大为4102  内存溢出，读取问题
                {
                    lengh = 4096;
                }

                _level1Lengh = lengh;
                // From here the next read and parse expect the full block of the stored length.
                _increaseLevel = IncreaseLevel.Level1;
                return true;
            }
            else if (_increaseLevel == IncreaseLevel.Level1)
            {
                // With a stored length of 272, only a block of exactly 272 bytes is accepted.
                if (data.Length != _level1Lengh)
                {
                    return false;
                }

                // The field is replaced before parsing, so on failure it holds a new, partly
                // filled object while the stage stays Level1.
                this.DisplaySmartBrightEasyConfigBase = new DisplaySmartBrightEasyConfigBase();
                if (DisplaySmartBrightEasyConfigBase.FromArray(data))
                {
                    _increaseLevel = IncreaseLevel.Level_OK;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Nothing in this class moves the stage back from Level_OK, so reading again needs
                // a new instance.
                return false;
            }
        }

        /// <summary>
        /// Both stages read from the same address and differ only in size; once the stage is
        /// Level_OK it returns false with a default request, which tells the caller the read is
        /// complete.
        /// </summary>
        public bool GetReadData(out HWReadDate hWReadDate)
        {
            if (_increaseLevel == IncreaseLevel.Level2)
            {
                hWReadDate = new HWReadDate(AddressMapping.Sender_EnableProgramBrightAddr, 3);
                return true;
            }
            else if (_increaseLevel == IncreaseLevel.Level1)
            {

                // The length was capped at 4096 in FromArray, so it fits in UInt16.
                hWReadDate = new HWReadDate(AddressMapping.Sender_EnableProgramBrightAddr, (UInt16)_level1Lengh);
                return true;
            }
            else
            {
                hWReadDate = new HWReadDate();
                return false;
            }

        }

        /// <summary>
        /// Yields one write of the whole serialized block at the same address the read stages use.
        /// </summary>
        public List<HWWriteDate> GetWriteData()
        {
            List<HWWriteDate> lstHWDate = new List<HWWriteDate>();

            byte[] bytes;
            if (DisplaySmartBrightEasyConfigBase.ToArray(out bytes))
            {
                lstHWDate.Add(new HWWriteDate(AddressMapping.Sender_EnableProgramBrightAddr, bytes));
            }

            return lstHWDate;
        }

    }

    /// <summary>
    /// Block layout: a 256-byte header of flags, little-endian section offsets (bytes 3–4, 5–6,
    /// 7–8, 10–11) and the total length (bytes 1–2), then sections that each begin with a count
    /// byte.
    /// </summary>
    public class DisplaySmartBrightEasyConfigBase
    {

        public BrightnessHWExecType BrightHWExecType { get; set; }

        public int AutoAdjustPeriod { get; set; }

        public byte AutoBrightReadLuxCnt { get; set; }

        public bool IsSmartEnable { get; set; }

        //屏亮度渐变

        public bool IsBrightGradualEnable { get; set; }

        //夜间模式开关
        public bool IsEnableNightMode { get; set; }

        //夜间模式时间段个数
        public byte NightModeCount { get; set; }

        //夜间模式时间段
        public List<NightMode> NightModuList { get; set; }

        //亮度相关信息
        public AutoBrightExtendData AutoBrightSetting { get; set; }

        //历史亮度数据
        public List<OneSmartBrightEasyConfig> OneDayConfigList { get; set; }


        /// <summary>
        /// A zeroed 256-byte header is written first as a placeholder. Sections are appended at
        /// tracked offsets, and the header is written again at the end, once every offset and the
        /// total length are known.
        /// </summary>
        public bool ToArray(out byte[] arrayData)
        {
            MemoryStream stream = new MemoryStream();
            byte[] writedata = new byte[256];
            int LuxAdjustStartAddr = 256;
            writedata[0] = (byte)BrightHWExecType;
            // The sensor section always starts right after the header, so bytes 3–4 hold 0x00,
            // 0x01.
            writedata[3] = (byte)LuxAdjustStartAddr;
            writedata[4] = (byte)(LuxAdjustStartAddr >> 8);

            writedata[12] = 1;

            int lengh = 0;
            int num = 0;
            int index = 0;
            int curStart = 256; // LuxAdjustStartAddr;

            // Writing the placeholder first makes the stream 256 bytes long before the seek to
            // offset 256.
            stream.Write(writedata, 0, 256);

            if (this != null)
            {

                // The period is stored low byte first in bytes 13–14, so only its low 16 bits are
                // kept: 60 becomes 0x3C, 0x00.
                writedata[13] = (byte)AutoAdjustPeriod;
                writedata[14] = (byte)(AutoAdjustPeriod >> 8);
                writedata[15] = AutoBrightReadLuxCnt;
                writedata[16] = (byte)(IsSmartEnable ? 1 : 0);

                if (IsBrightGradualEnable)
                {
                    writedata[17] = 1;
                }
                else
                {
                    writedata[17] = 0;
                }

                // When AutoBrightSetting is null, byte 9 stays 0, which FromArray reads as
                // AllAverage.
                if (AutoBrightSetting != null)
                {
                    if (AutoBrightSetting.CalcType == AutoBrightCalcType.AllAverage)
                    {
                        //全部平均
                        //计算模式（平均值方式）：
                        //0x00 = 所有点平均MAX/MIN/Average
                        //0x01 = 去除一个最大值和一个最小值Average
                        writedata[9] = 0;
                    }
                    else
                    {
                        //去掉最大值和最小值
                        writedata[9] = 1;
                    }
                }

                if (AutoBrightSetting != null)
                {
                    if (AutoBrightSetting.UseLightSensorList != null && AutoBrightSetting.UseLightSensorList.Count > 0)
                    {

                        #region 采样点数据

                        // The count is written as one byte, so the list must hold at most 255
                        // sensors for FromArray to read them all back.
                        num = AutoBrightSetting.UseLightSensorList.Count;
                        // Each sensor takes 8 bytes after the count byte: 2 sensors give 17 bytes,
                        // filling offsets 256–272, so the next section starts at 273.
                        byte[] byteTemp = new byte[num * 8 + 1];
                        byteTemp[0] = (byte)num;
                        for (int i = 0; i < num; i++)
                        {
                            PeripheralsLocation model = AutoBrightSetting.UseLightSensorList[i];
                            // Entry i begins at i*8+1 to skip the count byte; entry byte 0 is the
                            // type code (1 sender, 2 comm card, 0 otherwise), and bytes 6–7 stay
                            // zero.
                            index = i * 8 + 1;
                            // Sender and comm-card sensors fill only their type byte and one index
                            // byte; every other sensor type uses the full function-card layout,
                            // which FromArray reads back as LightSensorOnFuncCardInPort.
                            if (model.SensorType == PeripheralsType.LightSensorOnSender)
                            {
                                //发送卡光敏
                                byteTemp[index] = 1;
                                byteTemp[index + 5] = (byte)model.SenderIndex;
                            }
                            else if (model.SensorType == PeripheralsType.LightSensorOnComm)
                            {
                                //通讯卡光敏
                                byteTemp[index + 4] = (byte)model.SensorIndex;
                                byteTemp[index] = 2;
                            }
                            else
                            {
                                //功能卡光敏
                                byteTemp[index] = 0;
                                byteTemp[index + 1] = (byte)model.PortIndex;
                                byteTemp[index + 2] = (byte)model.FuncCardIndex;
                                // FuncCardIndex is kept as 16 bits, low byte first, in entry bytes
                                // 2–3.
                                byteTemp[index + 3] = (byte)(model.FuncCardIndex >> 8);
                                byteTemp[index + 4] = (byte)model.SensorIndex;
                                byteTemp[index + 5] = (byte)model.SenderIndex;
                            }
                        }
                        if (byteTemp.Length > 0)
                        {
                            stream.Seek(curStart, SeekOrigin.Begin);
                            stream.Write(byteTemp, 0, byteTemp.Length);
                        }
                        // lengh is now the offset where the schedule section begins.
                        lengh = curStart + byteTemp.Length;
                        #endregion
                    }
                    else
                    {
                        // With no sensors, the section is a single count byte of 0 at offset 256,
                        // so the next section starts at 257.
                        stream.Seek(curStart, SeekOrigin.Begin);
                        stream.WriteByte(00);
                        lengh = curStart + 1;

                    }
                }
                else
                {
                    stream.Seek(curStart, SeekOrigin.Begin);
                    stream.WriteByte(00);
                    lengh = curStart + 1;
                }




                // The schedule section offset goes into header bytes 5–6.
                writedata[5] = (byte)lengh;
                writedata[6] = (byte)(lengh >> 8);



                if (OneDayConfigList != null && OneDayConfigList.Count > 0)
                {
                    #region 历史亮度数据

                    num = OneDayConfigList.Count;
                    // Each schedule takes 16 bytes after the count byte, but only entry bytes 1–7
                    // are filled and the rest stay zero; the count must also fit in one byte.
                    byte[] byteTemp = new byte[num * 16 + 1];
                    byteTemp[0] = (byte)num;
                    for (int i = 0; i < num; i++)
                    {
                        OneSmartBrightEasyConfig model = OneDayConfigList[i];
                        // Entry i spans section bytes i*16+1 to i*16+16 because writes start at
                        // index+1. Start hour, minute and second go in bytes 1–3 as BCD, so
                        // 13:45:30 becomes 0x13, 0x45, 0x30.
                        index = i * 16;
                        //开始时间
                        byteTemp[index + 1] = CustomTransform.INT2BCD(model.StartTime.Hour);
                        byteTemp[index + 2] = CustomTransform.INT2BCD(model.StartTime.Minute);
                        byteTemp[index + 3] = CustomTransform.INT2BCD(model.StartTime.Second);
                        // Byte 4 is 0 for fixed brightness and 1 for any other schedule type;
                        // FromArray maps any non-zero value back to AutoBright.
                        if (model.ScheduleType == SmartBrightAdjustType.FixBright)
                        {
                            byteTemp[index + 4] = 0;
                        }
                        else
                        {
                            byteTemp[index + 4] = 1;
                        }




                        // CustomDayCollection must be non-null here. Days become a bit mask with
                        // Monday at bit 0 through Saturday at bit 5 and Sunday at bit 6, so Monday
                        // plus Sunday gives 0x41.
                        int tempValue = 0;
                        //处理周期
                        foreach (DayOfWeek day in model.CustomDayCollection)
                        {
                            // DayOfWeek numbers Sunday as 0, so Sunday moves to 6 and Monday (1)
                            // to 0 through Saturday (6) to 5.
                            tempValue = (int)day;
                            switch (tempValue)
                            {
                                case 0:
                                    tempValue = 6;
                                    break;
                                default:
                                    tempValue--;
                                    break;
                            }
                            // OR-ing into a freshly zeroed array collects each day's bit; a
                            // repeated day sets the same bit again.
                            byteTemp[index + 5] |= (byte)(1 << tempValue);

                        }
                        //亮度
                        byteTemp[index + 6] = (byte)model.BrightPercent;

                        //使能位
                        if (model.IsConfigEnable)
                        {
                            byteTemp[index + 7] = 1;
                        }
                        else
                        {
                            byteTemp[index + 7] = 0;
                        }

                    }
                    if (byteTemp.Length > 0)
                    {
                        // lengh equals the current end of the stream, so the section is appended
                        // directly after the sensors.
                        stream.Seek(lengh, SeekOrigin.Begin);
                        stream.Write(byteTemp, 0, byteTemp.Length);
                    }
                    // lengh now points to where the brightness mapping section begins.
                    lengh += byteTemp.Length;

                    #endregion

                }
                else
                {
                    // With no schedules, the section is a single 0 count byte.
                    stream.Seek(lengh, SeekOrigin.Begin);
                    stream.WriteByte(00);
                    lengh += 1;
                }



                //LED地址3

                writedata[7] = (byte)lengh;
                // The mapping section offset goes into header bytes 7–8.
                writedata[8] = (byte)(lengh >> 8);



                if (AutoBrightSetting != null)
                {
                    if (AutoBrightSetting.AutoBrightMappingList != null && AutoBrightSetting.AutoBrightMappingList.Count > 0)
                    {

                        #region 自动亮度映射关系


                        num = AutoBrightSetting.AutoBrightMappingList.Count;
                        // Each mapping takes 3 bytes: environment brightness as 16 bits, low byte
                        // first, then display brightness as one byte. Two mappings give 7 bytes
                        // including the count.
                        byte[] byteTemp = new byte[num * 3 + 1];
                        byteTemp[0] = (byte)num;
                        for (int i = 0; i < num; i++)
                        {
                            // As in the other sections, entry i starts one byte past i*3 because
                            // of the leading count byte.
                            index = i * 3;
                            DisplayAutoBrightMapping model = AutoBrightSetting.AutoBrightMappingList[i];
                            //环境亮度
                            byteTemp[index + 1] = (byte)model.EnvironmentBright;
                            byteTemp[index + 2] = (byte)(model.EnvironmentBright >> 8);
                            //所对应的屏幕亮度
                            byteTemp[index + 3] = (byte)model.DisplayBright;

                        }
                        if (byteTemp.Length > 0)
                        {
                            stream.Seek(lengh, SeekOrigin.Begin);
                            stream.Write(byteTemp, 0, byteTemp.Length);
                            lengh += byteTemp.Length;
                        }

                        #endregion
                    }
                    else
                    {
                        // A null or empty mapping list leaves only a 0 count byte.
                        stream.Seek(lengh, SeekOrigin.Begin);
                        stream.WriteByte(00);
                        lengh += 1;
                    }
                }
                else
                {
                    stream.Seek(lengh, SeekOrigin.Begin);
                    stream.WriteByte(00);
                    lengh += 1;
                }



                //LED地址4
                writedata[10] = (byte)lengh;
                // The optical-failure section offset goes into header bytes 10–11.
                writedata[11] = (byte)(lengh >> 8);




                if (AutoBrightSetting != null)
                {
                    if (AutoBrightSetting.OpticalFailureInfo != null)
                    {

                        #region 光探头失效信息



                        // The section has a fixed 3 bytes: a count of 1, an enable flag, then the
                        // fallback brightness.
                        byte[] byteTemp = new byte[3];
                        byteTemp[0] = 1;
                        if (AutoBrightSetting.OpticalFailureInfo.IsEnable)
                        {
                            byteTemp[1] = 1;
                        }
                        else
                        {
                            byteTemp[1] = 0;
                        }
                        // Only the low byte of BrightnessValue is stored, so values above 255 are
                        // reduced modulo 256.
                        byteTemp[2] = (byte)(AutoBrightSetting.OpticalFailureInfo.BrightnessValue);


                        if (byteTemp.Length > 0)
                        {
                            stream.Seek(lengh, SeekOrigin.Begin);
                            stream.Write(byteTemp, 0, byteTemp.Length);
                            lengh += byteTemp.Length;
                        }

                        #endregion
                    }
                    else
                    {
                        // Without failure info, the section is a single 0 count byte.
                        stream.Seek(lengh, SeekOrigin.Begin);
                        stream.WriteByte(00);
                        lengh += 1;
                    }
                }
                else
                {
                    stream.Seek(lengh, SeekOrigin.Begin);
                    stream.WriteByte(00);
                    lengh += 1;
                }


                // Bytes 1–2 get the total block length, the same value the 3-byte header read
                // returns. With every section empty it is 256 + 4 = 260.
                writedata[1] = (byte)lengh;
                writedata[2] = (byte)(lengh >> 8);




                #region 增加夜间模式


                // NightModuList must be non-null. When it is empty, night mode is forced off with
                // a count of 0, whatever the properties said before.
                if (NightModuList.Count == 0)
                {
                    IsEnableNightMode = false;
                    NightModeCount = 0;
                }

                if (IsEnableNightMode)
                {
                    writedata[18] = 1;
                }
                else
                {
                    writedata[18] = 0;
                }

                // Byte 18 packs the enable flag in bit 0 and the period count from bit 1 up.
                // FromArray reads only bits 1–3, so 2 enabled periods give 1 | 2<<1 = 0x05.
                writedata[18] = (byte)(writedata[18] | NightModeCount << 1);



                // Each night period takes 3 bytes from byte 19: max brightness percent, start hour
                // and end hour, as plain values rather than BCD. NightModeCount must not exceed
                // the list length.
                for (int i = 0; i < NightModeCount; i++)
                {
                    writedata[19 + 3 * i] = (byte)NightModuList[i].NightModeMaxBrightPercent;
                    writedata[20 + 3 * i] = (byte)NightModuList[i].NightModeStartTime.Hour;
                    writedata[21 + 3 * i] = (byte)NightModuList[i].NightModeEndTime.Hour;
                }


                #endregion




            }
            else
            {
                writedata[13] = 60;
                writedata[14] = 0;
                writedata[15] = 5;
            }



            // Rewriting the header in place fills in the offsets and night-mode bytes without
            // changing the stream length.
            stream.Seek(0, SeekOrigin.Begin);
            stream.Write(writedata, 0, 256);


            // The result is the header plus every section, and its length equals the value stored
            // in bytes 1–2.
            arrayData = stream.ToArray();

            return true;
        }
        /// <summary>
        /// Parses the layout written by ToArray. It returns false when data is empty, too short,
        /// or has a section offset past the end. Count bytes are not checked against the
        /// data length, so a bad count can index past the array.
        /// </summary>
        public bool FromArray(byte[] data)
        {

            if (data == null || data.Length == 0)
            {
                return false;
            }


            // Unknown execution type codes fall back to SoftWareControl.
            switch (data[0])
            {
                case (byte)BrightnessHWExecType.HardWareControl:
                    BrightHWExecType = BrightnessHWExecType.HardWareControl;
                    break;
                case (byte)BrightnessHWExecType.DisDisplayBlack:
                    BrightHWExecType = BrightnessHWExecType.DisDisplayBlack;
                    break;
                case (byte)BrightnessHWExecType.DisHardWareControl:
                    BrightHWExecType = BrightnessHWExecType.DisHardWareControl;
                    break;
                default:
                    BrightHWExecType = BrightnessHWExecType.SoftWareControl;
                    break;
            }
            // The period is rebuilt from bytes 13–14 low byte first: 0x3C, 0x00 gives 60.
            AutoAdjustPeriod = data[13] + (data[14] << 8);
            AutoBrightReadLuxCnt = data[15];
            // Only the exact value 1 counts as enabled; any other non-zero byte reads as false.
            if (data[16] == 1)
            {
                IsSmartEnable = true;
            }
            else
            {
                IsSmartEnable = false;
            }

            if (data[17] == 1)
            {
                IsBrightGradualEnable = true;
            }
            else
            {
                IsBrightGradualEnable = false;
            }

            //夜间模式

            IsEnableNightMode = (data[18] & 1) == 1;

            // The count comes from bits 1–3 (0–7). Values of 0 or above 4 become 1, so at least
            // one night period is always parsed, even when none was written; byte 18 = 0x05 reads
            // as enabled with 2 periods.
            NightModeCount = (byte)((data[18] >> 1) & 7);


            if (NightModeCount > 4 || NightModeCount <= 0)
            {
                NightModeCount = 1;
            }


            NightModuList = new List<NightMode>();

            for (int i = 0; i < NightModeCount; i++)
            {
                NightMode night = new NightMode();

                night.NightModeMaxBrightPercent = data[19 + 3 * i];


                // Hours outside 0–23 fall back to 18 for the start and 7 for the end. Minute and
                // second are fixed at 1 on a fixed date, so only the hour carries data.
                int startHour = 18;

                startHour = data[20 + 3 * i];

                if (startHour > 23 || startHour < 0)
                {
                    startHour = 18;
                }

                night.NightModeStartTime = new DateTime(2017, 1, 1, startHour, 1, 1);

                int endHour = 7;
                endHour = data[21 + 3 * i];

                if (endHour > 23 || endHour < 0)
                {
                    endHour = 7;
                }
                night.NightModeEndTime = new DateTime(2017, 1, 1, endHour, 1, 1);

                NightModuList.Add(night);
            }




            // This model is parsed from a 256-byte copy that starts at header byte 18, and it is
            // attached to AutoBrightSetting only at the end.
            SetBrightData model = new SetBrightData();

            byte[] bleddata = new byte[256];
            // Up to 256 bytes are copied from offset 18; a shorter block leaves the rest zero.
            if (data.Length <= 18)
            {
                return false;
            }
            Array.Copy(data, 18, bleddata, 0, Math.Min(bleddata.Length, data.Length - 18));

            model.FromBytes(bleddata);


            // Sensor section offset from bytes 3–4; ToArray always writes 256 there.
            int lengh = data[3] + (data[4] << 8);


            AutoBrightExtendData autoBrightData = new AutoBrightExtendData();


            List<PeripheralsLocation> useLightSensorList = new List<PeripheralsLocation>();

            List<OneSmartBrightEasyConfig> oneDayConfigList = new List<OneSmartBrightEasyConfig>();


            // Byte 9 selects AllAverage only when it is 0; any other value gives NoMaxMinAver.
            if (data[9] == 0)
            {
                autoBrightData.CalcType = AutoBrightCalcType.AllAverage;
            }
            else
            {
                autoBrightData.CalcType = AutoBrightCalcType.NoMaxMinAver;
            }

            if (lengh >= data.Length)
            {
                return false;
            }


            int count = data[lengh];
            int index = 0;
            for (int i = 0; i < count; i++)
            {
                // Entry i sits at offset + 1 + 8i, mirroring the layout ToArray writes.
                index = 8 * i + lengh + 1;


                PeripheralsLocation location = new PeripheralsLocation();
                // A type code other than 0, 1 or 2 still adds a location, with SensorType left at
                // its default.
                location.SenderIndex = 0;
                if (data[index] == 0)
                {
                    location.PortIndex = data[index + 1];
                    location.FuncCardIndex = data[index + 2] + (data[index + 3] << 8);
                    location.SensorIndex = data[index + 4];
                    location.SenderIndex = data[index + 5];
                    location.SensorType = PeripheralsType.LightSensorOnFuncCardInPort;
                }
                else if (data[index] == 1)
                {
                    location.SensorType = PeripheralsType.LightSensorOnSender;
                    location.SenderIndex = data[index + 5];
                }
                else if (data[index] == 2)
                {
                    location.SenderIndex = 0;
                    location.SensorIndex = data[index + 4];
                    location.SensorType = PeripheralsType.LightSensorOnComm;
                }

                useLightSensorList.Add(location);
            }


            autoBrightData.UseLightSensorList = useLightSensorList;


            // Schedule section offset from bytes 5–6.
            lengh = data[5] + (data[6] << 8);

            if (lengh >= data.Length)
            {
                return false;
            }
            count = data[lengh];
            for (int i = 0; i < count; i++)
            {
                // Entry fields are read at index+1 to index+7, matching the one-byte shift ToArray
                // applies for the count.
                index = i * 16 + lengh;

                OneSmartBrightEasyConfig config = new OneSmartBrightEasyConfig();

                config.CustomDayCollection = new List<DayOfWeek>();

                //时间
                DateTime _starttime;
                int _customDayNumber;
                DateTime _today = DateTime.Today;
                // StartTime is today's date plus the decoded BCD time; only the time of day comes
                // from the data.
                _today = Convert.ToDateTime(_today.ToString("yyyy-MM-dd"));
                _starttime = _today.Add(new TimeSpan(CustomTransform.BCD2INT(data[index + 1]), CustomTransform.BCD2INT(data[index + 2]), CustomTransform.BCD2INT(data[index + 3])));

                config.StartTime = _starttime;

                if (data[index + 4] == 0)
                {
                    config.ScheduleType = SmartBrightAdjustType.FixBright;
                }
                else
                {
                    config.ScheduleType = SmartBrightAdjustType.AutoBright;
                }

                _customDayNumber = data[index + 5];

                // Bits 0–5 map to Monday through Saturday through the enum value j+1, and bit 6
                // maps to Sunday, so 0x41 reads back as Monday and Sunday.
                for (int j = 0; j < 7; j++)
                {
                    if (((1 << j) & _customDayNumber) != 0)
                    {
                        if (j == 6)
                        {
                            config.CustomDayCollection.Add(DayOfWeek.Sunday);
                        }
                        else
                        {
                            config.CustomDayCollection.Add((DayOfWeek)Enum.Parse(typeof(DayOfWeek), (j + 1).ToString()));
                        }


                    }
                }

                //亮度
                config.BrightPercent = data[index + 6];


                // As with the header flags, only the exact value 1 enables the schedule.
                if (data[index + 7] == 1)
                {
                    config.IsConfigEnable = true;
                }
                else
                {
                    config.IsConfigEnable = false;
                }

                oneDayConfigList.Add(config);
            }


            autoBrightData.AutoBrightMappingList = new List<DisplayAutoBrightMapping>();

            // Mapping section offset from bytes 7–8.
            lengh = data[7] + (data[8] << 8);

            if (lengh >= data.Length)
            {
                return false;
            }

            count = data[lengh];

            for (int i = 0; i < count; i++)
            {
                index = i * 3 + lengh;
                DisplayAutoBrightMapping map = new DisplayAutoBrightMapping();
                // Bytes 0x2C, 0x01, 0x50 give an environment brightness of 300 and a display
                // brightness of 80.
                map.EnvironmentBright = data[index + 1] + (data[index + 2] << 8);
                map.DisplayBright = data[index + 3];

                autoBrightData.AutoBrightMappingList.Add(map);
            }

            // Optical-failure section offset from bytes 10–11.
            lengh = data[10] + (data[11] << 8);


            // This offset is checked like the other sections. A count of 0 leaves the
            // fallback disabled with brightness 0.
            if (lengh >= data.Length)
            {
                return false;
            }
            count = data[lengh];

            autoBrightData.OpticalFailureInfo = new OpticalProbeFailureInfo();
            if (count > 0)
            {
                // Both the flag byte and the brightness byte must lie inside the data before they
                // are read.
                if (lengh + 2 >= data.Length)
                {
                    return false;
                }
                if (data[lengh + 1] == 0)
                {
                    autoBrightData.OpticalFailureInfo.IsEnable = false;
                }
                else
                {
                    autoBrightData.OpticalFailureInfo.IsEnable = true;
                }

                autoBrightData.OpticalFailureInfo.BrightnessValue = data[lengh + 2];
            }

            // These properties are assigned only here, so an early false return leaves
            // AutoBrightSetting and OneDayConfigList as they were, while the header fields and
            // NightModuList have already been replaced.
            autoBrightData.SetBrightData = model;
            AutoBrightSetting = autoBrightData;
            OneDayConfigList = oneDayConfigList;


            return true;
        }
    }



    /// <summary>
    /// When written, only the hour of each time is stored, and the max brightness percent is cast
    /// to a byte, so its fraction is dropped.
    /// </summary>
    public class NightMode
    {
        public DateTime NightModeStartTime { get; set; }

        public DateTime NightModeEndTime { get; set; }

        public Single NightModeMaxBrightPercent { get; set; }
    }
    /// <summary>
    /// ToArray uses every member except SetBrightData, which only FromArray fills.
    /// </summary>
    public class AutoBrightExtendData
    {
        public List<DisplayAutoBrightMapping> AutoBrightMappingList { get; set; }

        public AutoBrightCalcType CalcType { get; set; }

        public List<PeripheralsLocation> UseLightSensorList { get; set; }

        public OpticalProbeFailureInfo OpticalFailureInfo { get; set; }

        public SetBrightData SetBrightData { get; set; }
    }

    public class OpticalProbeFailureInfo
    {
        public bool IsEnable { get; set; }

        public int BrightnessValue { get; set; }
    }

    /// <summary>
    /// ToArray and FromArray serialize only SensorType and the four index fields; IsEable, CommPort
    /// and FirstSenderSN are not part of the block.
    /// </summary>
    public class PeripheralsLocation
    {
        public bool IsEable { get; set; }

        public string CommPort { get; set; }

        public string FirstSenderSN { get; set; }

        public PeripheralsType SensorType { get; set; }

        public int SenderIndex { get; set; }

        public int PortIndex { get; set; }

        public int FuncCardIndex { get; set; }

        public int SensorIndex { get; set; }
    }

    /// <summary>
    /// The block carries only IsConfigEnable, StartTime, ScheduleType, BrightPercent (truncated to
    /// a byte) and CustomDayCollection; the color temperature, gamma and adjustment flags do not
    /// survive a round trip.
    /// </summary>
    public class OneSmartBrightEasyConfig
    {

        /// <summary>
        /// New schedules start enabled.
        /// </summary>
        private bool _isConfigEnable = true;
        /// <summary>
        /// 是否启用该时间区间内亮度配置
        /// </summary>
        public bool IsConfigEnable
        {
            get { return _isConfigEnable; }
            set { _isConfigEnable = value; }
        }

        private DateTime _starttime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }

        private SmartBrightAdjustType _scheduletype;
        /// <summary>
        /// 调试功能方式
        /// </summary>
        public SmartBrightAdjustType ScheduleType
        {
            get { return _scheduletype; }
            set { _scheduletype = value; }
        }

        private bool _isColorTemp;
        /// <summary>
        /// 是否设置了色温
        /// </summary>
        public bool IsColorTemp
        {
            get { return _isColorTemp; }
            set { _isColorTemp = value; }
        }

        private string _colorTempValue;
        /// <summary>
        /// 色温值
        /// </summary>
        public string ColorTempValue
        {
            get { return _colorTempValue; }
            set { _colorTempValue = value; }
        }

        private float _brightPercent;
        /// <summary>
        /// 亮度
        /// </summary>
        public float BrightPercent
        {
            get { return _brightPercent; }
            set { _brightPercent = value; }
        }

        private bool _isEnableGamma;
        /// <summary>
        /// 是否设置了gamma
        /// </summary>
        public bool IsEnableGamma
        {
            get { return _isEnableGamma; }
            set { _isEnableGamma = value; }
        }

        private float _gammaValue;
        /// <summary>
        /// gamma值
        /// </summary>
        public float GammaValue
        {
            get { return _gammaValue; }
            set { _gammaValue = value; }
        }

        /// <summary>
        /// Null by default; ToArray iterates it, so it must be set before a schedule is serialized.
        /// </summary>
        private List<DayOfWeek> _customdaycollection = null;
        /// <summary>
        /// 设置有效天数
        /// </summary>
        public List<DayOfWeek> CustomDayCollection
        {
            get { return _customdaycollection; }
            set { _customdaycollection = value; }
        }

        //标志是否已经调节
        private bool isHasAdjusted = false;

        public bool IsHasAdjusted
        {

            get { return isHasAdjusted; }
            set { isHasAdjusted = value; }
        }
    }

    /// <summary>
    /// When written, EnvironmentBright keeps its low 16 bits and DisplayBright its low 8 bits.
    /// </summary>
    public class DisplayAutoBrightMapping
    {
        private int _environmentBright = 0;
        /// <summary>
        /// 环境亮度
        /// </summary>
        public int EnvironmentBright
        {
            get { return _environmentBright; }
            set { _environmentBright = value; }
        }

        private int _displayBright = 0;
        /// <summary>
        /// 显示屏亮度
        /// </summary>
        public int DisplayBright
        {
            get { return _displayBright; }
            set { _displayBright = value; }
        }
    }
}
