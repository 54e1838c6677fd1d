using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// OE表描述符的Item（新OE描述文件中的一项）。
    /// Same record as Nova.DMLayer.Object.CapabilityParam.OEDiscriptionItem (part 119), kept over
    /// the SyveTra.GigabitSystem.Common gray enums that the chip parts pass in.
    /// </summary>
    public class OEDiscriptionItem
    {
        /// <summary>
        /// 灰度实现方式
        /// </summary>
        public GrayRealizeType GrayRealize
        {
            get { return _grayRealize; }
            set { _grayRealize = value; }
        }

        /// <summary>
        /// 低灰查询模式
        /// </summary>
        public LowGrayQueryMode LowGrayQuery
        {
            get { return _lowGrayQuery; }
            set { _lowGrayQuery = value; }
        }

        /// <summary>
        ///  StatusData0 灰度位宽
        /// </summary>
        public byte GrayBitMode
        {
            get { return _grayBitMode; }
            set { _grayBitMode = value; }
        }

        /// <summary>
        /// StatusData2 灰度优化
        /// </summary>
        public GrayModeType GrayMode
        {
            get { return _grayMode; }
            set { _grayMode = value; }
        }

        /// <summary>
        /// 总的子场总数
        /// </summary>
        public int TotalSubFieldsNum
        {
            get { return _totalSubFieldsNum; }
            set { _totalSubFieldsNum = value; }
        }

        /// <summary>
        /// 子场部分（整场/前场/后场）的子场数量
        /// </summary>
        public int SubFieldPartsNum
        {
            get { return _subFieldPartsNum; }
            set { _subFieldPartsNum = value; }
        }

        /// <summary>
        /// 灰度为15位时的颜色输出权重强度
        /// </summary>
        public byte Bit15SingleWeight
        {
            get { return _bit15SingleWeight; }
            set { _bit15SingleWeight = value; }
        }

        /// <summary>
        /// 每一个颜色BIT的属性
        /// </summary>
        public List<EachBitSubFieldsInfo> BitSubFieldsInfoList
        {
            get { return _bitSubFieldsInfo; }
            set { _bitSubFieldsInfo = value; }
        }

        /// <summary>
        /// 头部字节数
        /// </summary>
        public static int HeadCount
        {
            get { return s_headCount; }
        }

        /// <summary>
        /// 转换为字节数组：54字节头部（实现方式、查询模式、两个子场数、项数、位宽、灰度模式、15位权重），其后每项16字节
        /// </summary>
        public byte[] ToBytes()
        {
            var resultDataList = new List<byte>();
            resultDataList.Add((byte)this.GrayRealize);
            resultDataList.Add((byte)this.LowGrayQuery);
            resultDataList.Add((byte)this.TotalSubFieldsNum);
            resultDataList.Add((byte)(this.TotalSubFieldsNum >> 8));
            resultDataList.Add((byte)this.SubFieldPartsNum);
            resultDataList.Add((byte)(this.SubFieldPartsNum >> 8));
            resultDataList.Add((byte)this.BitSubFieldsInfoList.Count);
            resultDataList.Add(this.GrayBitMode);
            resultDataList.Add((byte)this.GrayMode);
            resultDataList.Add(this.Bit15SingleWeight);
            while (resultDataList.Count < s_headCount)
            {
                resultDataList.Add(0);
            }
            for (int i = 0; i < this.BitSubFieldsInfoList.Count; i++)
            {
                resultDataList.AddRange(this.BitSubFieldsInfoList[i].ToBytes());
            }
            return resultDataList.ToArray();
        }

        /// <summary>
        /// 从字节数组（自offset起）读取一项，返回读取的字节数；数据不足时返回0
        /// </summary>
        public int FromBytes(byte[] data, int offset)
        {
            if (data == null || offset < 0 || data.Length - offset < s_headCount)
            {
                return 0;
            }
            int bitSubFieldsInfoCount = data[offset + 6];
            int length = s_headCount + bitSubFieldsInfoCount * EachBitSubFieldsInfo.ItemDataLen;
            if (data.Length - offset < length)
            {
                return 0;
            }
            this.GrayRealize = (GrayRealizeType)data[offset];
            this.LowGrayQuery = (LowGrayQueryMode)data[offset + 1];
            this.TotalSubFieldsNum = (data[offset + 3] << 8) + data[offset + 2];
            this.SubFieldPartsNum = (data[offset + 5] << 8) + data[offset + 4];
            this.GrayBitMode = data[offset + 7];
            this.GrayMode = (GrayModeType)data[offset + 8];
            this.Bit15SingleWeight = data[offset + 9];
            this.BitSubFieldsInfoList = new List<EachBitSubFieldsInfo>();
            int index = offset + s_headCount;
            for (int i = 0; i < bitSubFieldsInfoCount; i++)
            {
                var itemBytes = new byte[EachBitSubFieldsInfo.ItemDataLen];
                System.Array.Copy(data, index, itemBytes, 0, itemBytes.Length);
                var item = new EachBitSubFieldsInfo(0, 0);
                item.FromBytes(itemBytes);
                this.BitSubFieldsInfoList.Add(item);
                index += itemBytes.Length;
            }
            return length;
        }

        #region 属性
        private GrayRealizeType _grayRealize = GrayRealizeType.Traditional;
        private LowGrayQueryMode _lowGrayQuery = LowGrayQueryMode.None;
        private byte _grayBitMode = 15;
        private GrayModeType _grayMode = GrayModeType.Normallight;
        private int _totalSubFieldsNum = 0;
        private int _subFieldPartsNum = 0;
        private byte _bit15SingleWeight = 1;
        private List<EachBitSubFieldsInfo> _bitSubFieldsInfo = new List<EachBitSubFieldsInfo>();
        private static int s_headCount = 54;
        #endregion
    }
}
