// Moved here from 406_MonitorHWAccesserCommon (SmartBright/SmartBrightConfigHW.cs): the protocol
// parser reads and writes it, and 406 uses this part, so it sits in the lower part. It keeps its
// namespace.
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public class SetBrightData : ICloneable
    {

        private const int SET_STORAGESPACE = 32;

        private bool _isHWAutoBright = false;
        /// <summary>
        /// 是否设置微调亮度
        /// </summary>
        public bool IsHWAutoBright
        {
            get { return _isHWAutoBright; }
            set { _isHWAutoBright = value; }
        }

        private bool _isConfigurationSetted = false;
        /// <summary>
        /// 是否设置了自动亮度
        /// </summary>
        public bool IsConfigurationSetted
        {
            get { return _isConfigurationSetted; }
            set { _isConfigurationSetted = value; }
        }

        private byte _posNumber = 0xFF;
        /// <summary>
        /// 采样点数  1 - 6
        /// </summary>
        public byte PosNumber
        {
            get { return _posNumber; }
            set { _posNumber = value; }
        }

        private byte _sectionNumber = 0xFF;
        /// <summary>
        /// 段数 2 - 10
        /// </summary>
        public byte SectionNumber
        {
            get { return _sectionNumber; }
            set { _sectionNumber = value; }
        }

        private ushort _maxLuxData = 0xFFFF;
        /// <summary>
        /// 最大光照
        /// </summary>
        public ushort MaxLuxData
        {
            get { return _maxLuxData; }
            set { _maxLuxData = value; }
        }

        private ushort _minLuxData = 0xFFFF;
        /// <summary>
        /// 最小光照
        /// </summary>
        public ushort MinLuxData
        {
            get { return _minLuxData; }
            set { _minLuxData = value; }
        }

        private byte _maxAdjustBright = 0xFF;
        /// <summary>
        /// 调节亮度范围 最大亮度 0 - 100
        /// </summary>
        public byte MaxAdjustBright
        {
            get { return _maxAdjustBright; }
            set { _maxAdjustBright = value; }
        }

        private byte _minAdjustBright = 0xFF;
        /// <summary>
        /// 调节亮度范围 最小亮度 0 - 100
        /// </summary>
        public byte MinAdjustBright
        {
            get { return _minAdjustBright; }
            set { _minAdjustBright = value; }
        }

        private List<LightSensorData> _lightSensorDataList = new List<LightSensorData>();
        /// <summary>
        /// 采样点 的 位置列表
        /// </summary>
        public List<LightSensorData> LightSensorDataList
        {
            get { return _lightSensorDataList; }
            set { _lightSensorDataList = value; }
        }

        /// <summary>
        /// 调节模式
        /// </summary>
        private AdjustMode _selectAdjustMode = AdjustMode.CommonMode;
        /// <summary>
        /// 亮度调节模式，只针对一卡通用
        /// </summary>
        public AdjustMode SelectAdjustMode
        {
            get { return _selectAdjustMode; }
            set { _selectAdjustMode = value; }
        }


        public SetBrightData(byte posNumber, byte sectionNumber, ushort maxLuxData,
            ushort minLuxData, byte maxAdjustBright, byte minAdjustBright, bool iSetAutoBright,
            bool isEnablingHardwareBrightSPC, List<LightSensorData> lightSensorDataList)
        {
            _posNumber = posNumber;
            _sectionNumber = sectionNumber;
            _maxLuxData = maxLuxData;
            _minLuxData = minLuxData;
            _maxAdjustBright = maxAdjustBright;
            _minAdjustBright = minAdjustBright;
            _lightSensorDataList = lightSensorDataList;
            _isConfigurationSetted = iSetAutoBright;
            _isHWAutoBright = isEnablingHardwareBrightSPC;

        }

        public SetBrightData(byte posNumber, byte sectionNumber, ushort maxLuxData,
            ushort minLuxData, byte maxAdjustBright, byte minAdjustBright, bool iSetAutoBright,
            bool isEnablingHardwareBrightSPC, List<LightSensorData> lightSensorDataList, AdjustMode selectAdjustMode)
        {
            _posNumber = posNumber;
            _sectionNumber = sectionNumber;
            _maxLuxData = maxLuxData;
            _minLuxData = minLuxData;
            _maxAdjustBright = maxAdjustBright;
            _minAdjustBright = minAdjustBright;
            _lightSensorDataList = lightSensorDataList;
            _isConfigurationSetted = iSetAutoBright;
            _isHWAutoBright = isEnablingHardwareBrightSPC;
            this._selectAdjustMode = selectAdjustMode;
        }

        public SetBrightData()
        { }


        public byte[] ToBytes()
        {
            // The size is 32 header bytes plus 16 per sample point plus one trailing mode byte; 2
            // points give 65 bytes.
            int byteLength = PosNumber * 16 + SET_STORAGESPACE + 1;

            //创建空白字节
            byte[] bytBlackBrightDataArr = new byte[byteLength];

            //将数组项置成写入不动作标志
            for (int i = 0; i < byteLength; i++)
            {
                // 0xFF marks bytes that the device should leave unchanged.
                bytBlackBrightDataArr[i] = 0xFF;
            }

            //初始寄存器序列32位
            bytBlackBrightDataArr[0] = 0x7D;
            // Serialising sets IsHWAutoBright to true as a side effect, which matches the 0x7D
            // marker written above.
            this.IsHWAutoBright = true;

            //采样点个数
            bytBlackBrightDataArr[1] = PosNumber;

            byte maxLuxD = (byte)(this.MaxLuxData >> 8);
            byte maxLuxDD = (byte)this.MaxLuxData;
            byte minLuxD = (byte)(this.MinLuxData >> 8);
            byte minLuxDD = (byte)this.MinLuxData;

            bytBlackBrightDataArr[5] = maxLuxDD;
            bytBlackBrightDataArr[6] = maxLuxD;

            bytBlackBrightDataArr[7] = minLuxDD;
            bytBlackBrightDataArr[8] = minLuxD;

            bytBlackBrightDataArr[9] = MaxAdjustBright;
            bytBlackBrightDataArr[10] = MinAdjustBright;
            bytBlackBrightDataArr[11] = SectionNumber;

            if (IsConfigurationSetted)
            {
                bytBlackBrightDataArr[12] = 0x05;
            }
            else
            {
                bytBlackBrightDataArr[12] = 0x00;
            }
            //采样点对应在参照器上的位置

            for (int i = 0; i < PosNumber; i++)
            {
                //如果为连接光敏
                if (LightSensorDataList[i].LightSensorSite == EnLightSensorSite.SendCard)
                {
                    bytBlackBrightDataArr[SET_STORAGESPACE + (16 * i)] = 0x01;
                }
                else
                {
                    bytBlackBrightDataArr[SET_STORAGESPACE + (16 * i)] = 0x00;
                }
                //光敏所在收发卡的端口号
                bytBlackBrightDataArr[SET_STORAGESPACE + 1 + (16 * i)] = LightSensorDataList[i].PortAddrPosSite;
                //采样点在收发卡端口的位置

                byte tLChar = (byte)(LightSensorDataList[i].FunctionCardPosSite >> 8);
                byte StLChar = (byte)LightSensorDataList[i].FunctionCardPosSite;
                bytBlackBrightDataArr[SET_STORAGESPACE + 2 + (16 * i)] = StLChar;
                bytBlackBrightDataArr[SET_STORAGESPACE + 3 + (16 * i)] = tLChar;

                //采样点在功能卡的位置
                bytBlackBrightDataArr[SET_STORAGESPACE + 4 + (16 * i)] = LightSensorDataList[i].PosInFunctionCardAddr;

            }

            bytBlackBrightDataArr[byteLength - 1] = (byte)this.SelectAdjustMode;

            return bytBlackBrightDataArr;
        }
        public bool FromBytes(byte[] data)
        {

            if (data == null || data.Length < 2)
            {
                return false;
            }

            if (0x7D == data[0])
            {
                this.IsHWAutoBright = true;
            }
            else
            {
                this.IsHWAutoBright = false;
            }

            this.PosNumber = data[1];

            // PosNumber comes from the data. With a 256-byte slice, only 0..13 points fit; larger
            // values return false.
            int byteLength = PosNumber * 16 + SET_STORAGESPACE + 1;
            if (data.Length < byteLength)
            {
                return false;
            }
            byte maxLuxD = data[5];
            byte maxLuxDD = data[6];
            byte minLuxD = data[7];
            byte minLuxDD = data[8];

            this.MaxLuxData = (UInt16)((maxLuxDD << 8) + maxLuxD);

            this.MinLuxData = (UInt16)((minLuxDD << 8) + minLuxD); ;

            this.MaxAdjustBright = data[9];
            this.MinAdjustBright = data[10];
            this.SectionNumber = data[11];

            if (data[12] == 0x05)
            {
                this.IsConfigurationSetted = true;
            }
            else
            {
                IsConfigurationSetted = false;
            }

            for (int i = 0; i < PosNumber; i++)
            {
                LightSensorData model = new LightSensorData();
              

                if (data[SET_STORAGESPACE + 16 * (i)] == 0x00)
                {
                    model.LightSensorSite = EnLightSensorSite.FunctionCard;
                }
                else
                {
                    model.LightSensorSite = EnLightSensorSite.SendCard;
                }
                model.PortAddrPosSite = data[SET_STORAGESPACE + 1 + 16 * (i)];
                byte tLChar = data[SET_STORAGESPACE + 2 + 16 * (i)];
                byte tHChar = data[SET_STORAGESPACE + 3 + 16 * (i)];
                UInt16 tLAddr = (UInt16)((tHChar << 8) + tLChar);


                model.FunctionCardPosSite = tLAddr;
                model.PosInFunctionCardAddr = data[SET_STORAGESPACE + 4 + 16 * (i)];
                // Entries are appended to the existing list, so calling FromBytes twice on one
                // instance duplicates the entries.
                LightSensorDataList.Add(model);
            }
            int tInt;
            tInt = PosNumber * 16 + SET_STORAGESPACE;
            int adjustModeValue = data[tInt];
            // An unknown mode byte falls back to CommonMode.
            if (!Enum.IsDefined(typeof(AdjustMode), adjustModeValue))
            {
                this.SelectAdjustMode = AdjustMode.CommonMode;
            }
            else
            {
                this.SelectAdjustMode = (AdjustMode)Enum.Parse(typeof(AdjustMode), adjustModeValue.ToString());
            }

            return true;
        }

        /// <summary>
        /// Copies all fields into obj and deep-copies the sensor list by cloning each entry.
        /// Returns false if obj is not a SetBrightData.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is SetBrightData))
            {
                return false;
            }
            SetBrightData tSetBrData = obj as SetBrightData;
            tSetBrData.IsConfigurationSetted = this.IsConfigurationSetted;
            tSetBrData.IsHWAutoBright = this.IsHWAutoBright;
            tSetBrData.MaxAdjustBright = this.MaxAdjustBright;
            tSetBrData.MaxLuxData = this.MaxLuxData;
            tSetBrData.MinAdjustBright = this.MinAdjustBright;
            tSetBrData.MinLuxData = this.MinLuxData;
            tSetBrData.PosNumber = this.PosNumber;
            tSetBrData.SectionNumber = this.SectionNumber;
            tSetBrData.SelectAdjustMode = this.SelectAdjustMode;
            if (this.LightSensorDataList == null)
            {
                tSetBrData.LightSensorDataList = null;
            }
            else
            {
                tSetBrData.LightSensorDataList = new List<LightSensorData>();
                for (int i = 0; i < this.LightSensorDataList.Count; i++)
                {
                    LightSensorData tLsData = (LightSensorData)this.LightSensorDataList[i].Clone();
                    tSetBrData.LightSensorDataList.Add(tLsData);
                }
            }
            return true;
        } //CopyTo

        public object Clone()
        {
            SetBrightData tSetBrData = new SetBrightData();
            if (!this.CopyTo(tSetBrData))
            {
                return null;
            }
            return tSetBrData;
        }
    }
}
