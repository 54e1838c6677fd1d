/*
 * Holds decode settings: a decode code, timing table options, five numbered loop start, end and
 * count sets, blanking and row-control timings with separate Send values, scan switch offsets and
 * three character tables. All of them map to JSON keys through Newtonsoft attributes. Clone makes
 * a default instance and fills it through CopyTo. CopyTo assigns the scalar settings directly and
 * copies each table element by element into the destination's existing array, so the destination's
 * array decides how much of a table is carried over.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object
{
    public class DecodeParamCbb : IDeepCopyReferenceType<DecodeParamCbb>
    {
        /// <summary>
        /// ABCD解码
        /// </summary>
        [JsonProperty(PropertyName = "abcdCode")]
        public uint ABCDCode { get; set; } = 27;

        /// <summary>
        /// ABCD解码 全采常规，列拉伸
        /// 比如用户指定了 FF FF FF，CBB内部会分析，指定的2个时间点，第3个量是2,20,20
        /// </summary>
        [JsonProperty(PropertyName = "decodACfgPhase")]
        public uint DecodACfgPhase { get; set; }

        /// <summary>
        /// 时间表解码倍数
        /// </summary>
        [JsonProperty(PropertyName = "timingTableMultiple")]
        public uint TimingTableMultiple { get; set; } = 16;

        [JsonProperty(PropertyName = "timingComEn")]
        //是否开启时间表单元：1开启,0关闭
        public bool TimingComEn { get; set; } = false;

        /// <summary>
        /// 时间表单元配置模式：0：模式0、时间表单元分成2组解码；1：全采常规模式
        /// </summary>
        [JsonProperty(PropertyName = "timingConfigMode")]
        public uint TimingConfigMode { get; set; } = 0;

        /// <summary>
        /// 解码并行 0 4并行 1 8并行  客户需求
        /// </summary>
        [JsonProperty(PropertyName = "decodeParallel")]
        public uint DecodeParallel { get; set; } = 0;

        /// <summary>
        /// RepeateDecodeEn, ICSerialNumber and the two bad-point settings are ints with no
        /// initializer, so a new instance holds 0 for each.
        /// </summary>
        [JsonProperty(PropertyName = "repeateDecodeEn")]
        public int RepeateDecodeEn { get; set; }

        [JsonProperty(PropertyName = "icSerialNumber")]
        public int ICSerialNumber { get; set; }

        [JsonProperty(PropertyName = "badPointRepeateDecodeEn")]
        public int BadPointRepeateDecodeEn { get; set; }

        [JsonProperty(PropertyName = "badPointDecodeRepeateCount")]
        public int BadPointDecodeRepeateCount { get; set; }

        /// <summary>
        /// LoopStart, LoopEnd and LoopNum each come in five numbered copies, 0 through 4, as
        /// independent uints that default to 0. CopyTo copies all fifteen.
        /// </summary>
        [JsonProperty(PropertyName = "loopEnd0")]
        public uint LoopEnd0 { get; set; }

        [JsonProperty(PropertyName = "loopEnd1")]
        public uint LoopEnd1 { get; set; }

        [JsonProperty(PropertyName = "loopEnd2")]
        public uint LoopEnd2 { get; set; }

        [JsonProperty(PropertyName = "loopEnd3")]
        public uint LoopEnd3 { get; set; }

        [JsonProperty(PropertyName = "loopEnd4")]
        public uint LoopEnd4 { get; set; }

        [JsonProperty(PropertyName = "loopNum0")]
        public uint LoopNum0 { get; set; }

        [JsonProperty(PropertyName = "loopNum1")]
        public uint LoopNum1 { get; set; }

        [JsonProperty(PropertyName = "loopNum2")]
        public uint LoopNum2 { get; set; }

        [JsonProperty(PropertyName = "loopNum3")]
        public uint LoopNum3 { get; set; }

        [JsonProperty(PropertyName = "loopNum4")]
        public uint LoopNum4 { get; set; }

        [JsonProperty(PropertyName = "loopStart0")]
        public uint LoopStart0 { get; set; }

        [JsonProperty(PropertyName = "loopStart1")]
        public uint LoopStart1 { get; set; }

        [JsonProperty(PropertyName = "loopStart2")]
        public uint LoopStart2 { get; set; }

        [JsonProperty(PropertyName = "loopStart3")]
        public uint LoopStart3 { get; set; }

        [JsonProperty(PropertyName = "loopStart4")]
        public uint LoopStart4 { get; set; }

        /// <summary>
        /// BlankTime, RowChangPointEndLabCbb and RowCtrlEnd default to 0, while their Send
        /// counterparts below start at 1200, 240 and 800. Each pair is two separate properties, and
        /// nothing here keeps them in step.
        /// </summary>
        [JsonProperty(PropertyName = "blankTime")]
        public int BlankTime { get; set; }

        [JsonProperty(PropertyName = "rowChangPointEndLabCbb")]
        public int RowChangPointEndLabCbb { get; set; }

        [JsonProperty(PropertyName = "rowCtrlEnd")]
        public int RowCtrlEnd { get; set; }

        [JsonProperty(PropertyName = "blankTimeSend")]
        public int BlankTimeSend { get; set; } = 1200;

        [JsonProperty(PropertyName = "rowChangPointEndLabCbbSend")]
        public int RowChangPointEndLabCbbSend { get; set; } = 240;

        [JsonProperty(PropertyName = "rowCtrlEndSend")]
        public int RowCtrlEndSend { get; set; } = 800;

        /// <summary>
        /// BalnkStartTimecbb starts at 1 and its Send counterpart at 8.
        /// </summary>
        [JsonProperty(PropertyName = "balnkStartTimecbb")]
        public int BalnkStartTimecbb { get; set; } = 1;

        [JsonProperty(PropertyName = "balnkStartTimecbbSend")]
        public int BalnkStartTimecbbSend { get; set; } = 8;

        /// <summary>
        /// 扫描轮换函数 扫描线数 第2行偏移量  左右，顶灯模式
        /// </summary>
        [JsonProperty(PropertyName = "scanSwitchBaseAddr")]
        public uint ScanSwitchBaseAddr { get; set; }

        /// <summary>
        /// 扫描轮换函数 扫描线数 第2行偏移量  上下，底灯模式
        /// </summary>
        [JsonProperty(PropertyName = "firstScanSwitchBaseAddr")]
        public uint FirstScanSwitchBaseAddr { get; set; }

        /// <summary>
        /// 时间表解码倍数
        /// </summary>
        [JsonProperty(PropertyName = "timingTableScanSwitchMultiple")]
        public uint TimingTableScanSwitchMultiple { get; set; } = 1;

        /// <summary>
        /// The JSON key for table A is decodeRamTable, with no letter, unlike the keys for tables B
        /// and C.
        /// </summary>
        [JsonProperty(PropertyName = "decodeRamTable")]
        public char[] DecodeRamTableA { get; set; }

        [JsonProperty(PropertyName ="decodeRamTableB")]
        public char[] DecodeRamTableB { get; set; }

        [JsonProperty(PropertyName ="decodeRamTableC")]
        public char[] DecodeRamTableC { get; set; }

        public DecodeParamCbb Clone()
        {
            // A fresh instance has null tables, so CopyTo allocates each non-null table at the
            // source's length and the clone receives every element.
            DecodeParamCbb ret = new DecodeParamCbb();
            if (!this.CopyTo(ret))
            {
                return null;
            }
            return ret;
        }

        public bool CopyTo(DecodeParamCbb obj)
        {
            if (obj == null)
            {
                return false;
            }

            DecodeParamCbb destObj = obj;

            // Scalar settings, including values set by the initializers, are overwritten from the
            // source whatever the destination held.
            destObj.ABCDCode = this.ABCDCode;
            destObj.DecodACfgPhase = this.DecodACfgPhase;
            destObj.TimingComEn = this.TimingComEn;
            destObj.TimingConfigMode = this.TimingConfigMode;
            destObj.DecodeParallel = this.DecodeParallel;
            destObj.RepeateDecodeEn = this.RepeateDecodeEn;
            destObj.ICSerialNumber = this.ICSerialNumber;
            destObj.BadPointRepeateDecodeEn = this.BadPointRepeateDecodeEn;
            destObj.BadPointDecodeRepeateCount = this.BadPointDecodeRepeateCount;


            destObj.LoopEnd0 = this.LoopEnd0;
            destObj.LoopEnd1 = this.LoopEnd1;
            destObj.LoopEnd2 = this.LoopEnd2;
            destObj.LoopEnd3 = this.LoopEnd3;
            destObj.LoopEnd4 = this.LoopEnd4;
            destObj.LoopNum0 = this.LoopNum0;
            destObj.LoopNum1 = this.LoopNum1;
            destObj.LoopNum2 = this.LoopNum2;
            destObj.LoopNum3 = this.LoopNum3;
            destObj.LoopNum4 = this.LoopNum4;
            destObj.LoopStart0 = this.LoopStart0;
            destObj.LoopStart1 = this.LoopStart1;
            destObj.LoopStart2 = this.LoopStart2;
            destObj.LoopStart3 = this.LoopStart3;
            destObj.LoopStart4 = this.LoopStart4;
            destObj.BlankTime = this.BlankTime;
            destObj.RowChangPointEndLabCbb = this.RowChangPointEndLabCbb;
            destObj.RowCtrlEnd = this.RowCtrlEnd;

            destObj.BalnkStartTimecbbSend = this.BalnkStartTimecbbSend;
            destObj.BalnkStartTimecbb = this.BalnkStartTimecbb;
            destObj.BlankTimeSend = this.BlankTimeSend;
            destObj.RowChangPointEndLabCbbSend = this.RowChangPointEndLabCbbSend;
            destObj.RowCtrlEndSend = this.RowCtrlEndSend;

            destObj.TimingTableMultiple = this.TimingTableMultiple;
            destObj.TimingTableScanSwitchMultiple = this.TimingTableScanSwitchMultiple;

            destObj.ScanSwitchBaseAddr = this.ScanSwitchBaseAddr;
            destObj.FirstScanSwitchBaseAddr = this.FirstScanSwitchBaseAddr;
            // A null source table leaves the destination's table as it was. When the destination
            // already has a table, its array object is reused and only the shorter length is
            // copied. With a 10-element source and a 6-element destination, elements 0 to 5 are
            // copied and the source's last four are lost. With a longer destination, its extra
            // elements keep their old values.
            if (this.DecodeRamTableA != null)
            {
                if (destObj.DecodeRamTableA == null)
                {
                    destObj.DecodeRamTableA = new char[this.DecodeRamTableA.Length];
                }
                int count = Math.Min(this.DecodeRamTableA.Length, destObj.DecodeRamTableA.Length);
                for (int i = 0; i < count; i++)
                {
                    destObj.DecodeRamTableA[i] = this.DecodeRamTableA[i];
                }
            }
            // Table B follows the same rules as table A: a null source keeps the destination's
            // table, and an existing destination array receives only the overlapping elements.
            if (this.DecodeRamTableB != null)
            {
                if (destObj.DecodeRamTableB == null)
                {
                    destObj.DecodeRamTableB = new char[this.DecodeRamTableB.Length];
                }
                int count = Math.Min(this.DecodeRamTableB.Length, destObj.DecodeRamTableB.Length);
                for (int i = 0; i < count; i++)
                {
                    destObj.DecodeRamTableB[i] = this.DecodeRamTableB[i];
                }
            }
            // Table C follows the same rules again, so its reused destination length limits what
            // is copied.
            if (this.DecodeRamTableC != null)
            {
                if (destObj.DecodeRamTableC == null)
                {
                    destObj.DecodeRamTableC = new char[this.DecodeRamTableC.Length];
                }
                int count = Math.Min(this.DecodeRamTableC.Length, destObj.DecodeRamTableC.Length);
                for (int i = 0; i < count; i++)
                {
                    destObj.DecodeRamTableC[i] = this.DecodeRamTableC[i];
                }
            }
            return true;
        }
    }
}
