/*
 * Base for decode-chip parameters attached to a scan board property. It carries three 16-bit
 * values, parses them from a scan board buffer of at least 512 bytes, and leaves encoding, command
 * lists, defaults and copying as virtual hooks for derived decode chips.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板属性扩展芯片参数类型 带解码芯片的父类
    /// </summary>
    [Serializable]
    [DecodeChipXmlInclude((DecodeType)25, null)]
    [DecodeChipXmlInclude((DecodeType)26, null)]
    [DecodeChipXmlInclude((DecodeType)27, null)]
    [DecodeChipXmlInclude((DecodeType)28, null)]
    [DecodeChipXmlInclude((DecodeType)29, null)]
    [DecodeChipXmlInclude((DecodeType)30, null)]
    [DecodeChipXmlInclude((DecodeType)32, null)]
    [DecodeChipXmlInclude((DecodeType)33, null)]
    [DecodeChipXmlInclude((DecodeType)31, null)]
    [DecodeChipXmlInclude((DecodeType)34, null)]
    [DecodeChipXmlInclude((DecodeType)35, null)]
    [DecodeChipXmlInclude((DecodeType)40, null)]
    [DecodeChipXmlInclude((DecodeType)46, null)]
    [DecodeChipXmlInclude((DecodeType)47, null)]
    [DecodeChipXmlInclude((DecodeType)48, null)]
    public class DecodeChipParamBase : NotificationObject, ICopy, ICloneable
    {
        /// <summary>
        /// 空白行数
        /// </summary>
        public int BlankUnitNumPerScan { get; set; }

        /// <summary>
        /// Row_change_point
        /// </summary>
        public int RowChangePoint { get; set; }

        /// <summary>
        /// Ctr_end_point
        /// </summary>
        public int CtrEndPoint { get; set; }

        /// <summary>
        /// A get-only virtual auto-property, so in the base it always reads as the enum's default
        /// value unless it is overridden.
        /// </summary>
        public virtual DecodeType DecodeChipType { get; }

        public virtual bool IsNewDecodeType
        {
            get
            {
                return false;
            }
        }

        public virtual bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Returns true without writing anything into data.
            return true;
        }

        public virtual bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // A null buffer, or one shorter than 512 bytes, is rejected before any index is read,
            // so the highest read, at offset 174, is always in range.
            if (data == null || data.Length < 512)
            {
                return false;
            }

            // Each value is little-endian across two bytes: data[42]=0x10 and data[43]=0x02 give
            // (0x02 << 8) | 0x10 = 0x0210 = 528.
            BlankUnitNumPerScan = (data[43] << 8) | (data[42]);
            RowChangePoint = (data[45] << 8) | data[44];           
            CtrEndPoint = (data[174] << 8) | data[173];        

            // Stores this instance itself on the property, so later changes to this object are
            // visible through scanProperty.
            scanProperty.DecodeChipParamExtendProp = this;
            return true;
        }

        public virtual List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            return null;
        }

        public virtual void SetDecodeChipDefaultParam()
        { }

        public virtual void UpdateCodingFromScanBoard(DecodeParamFromScanBoard ScanCount)
        { }
        #region ICopy Members

        public virtual bool CopyTo(object obj)
        {
            // Returns true without copying anything into obj.
            return true;
        }


        public virtual object Clone()
        {
            // Returns null in the base, so no copy is produced unless a derived class overrides
            // Clone.
            return null;
        }

        #endregion ICopy Members
    }
}
