using System;
using System.Collections.Generic;

namespace Nova.Correct.Application
{
    /// <summary>
    /// Led Zone Info
    /// </summary>
    public class LedZoneInfo
    {
        /// <summary>
        /// Led State
        /// </summary>
        public LedState CurrentState;


        /// <summary>
        /// Area ID
        /// </summary>
        public string AreaID;


        /// <summary>
        /// Pixel Columns
        /// </summary>
        public int PixelColCount;


        /// <summary>
        /// Pixel Rows
        /// </summary>
        public int PixelRowCount;


        /// <summary>
        /// Pixel Begin Column
        /// </summary>
        public int PixelBegCol;


        /// <summary>
        /// Pixel Begin Row
        /// </summary>
        public int PixelBegRow;


        /// <summary>
        /// Pixel Columns Within The Module
        /// </summary>
        public int PixelColInMod;


        /// <summary>
        /// Pixel Rows Within The Module
        /// </summary>
        public int PixelRowInMod;


        /// <summary>
        /// Screen Columns
        /// </summary>
        public int ScreenColCount;


        /// <summary>
        /// Screen Rows
        /// </summary>
        public int ScreenRowCount;


        /// <summary>
        /// Layout Edge Range
        /// </summary>
        public StructBorder StructBorder = new StructBorder();


        /// <summary>
        /// Block Size
        /// </summary>
        public int BlockSize;


        /// <summary>
        /// Module Columns
        /// </summary>
        public int MoudleCol;


        /// <summary>
        /// Modile Rows
        /// </summary>
        public int MoudleRow;

        /// <summary>
        /// 逐单元校准的单元行列数cabRow
        /// </summary>
        public int cabRow = 1;

        /// <summary>
        /// 逐单元校准的单元行列数cabCol
        /// </summary>
        public int cabCol = 1;

        /// <summary>
        /// 箱体名称集合-单元校正
        /// </summary>
        public List<string> lstCabNames;

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            // Returns false for null or any argument that is not a LedZoneInfo. Only the listed
            // fields take part; StructBorder, BlockSize,
            // cabRow, cabCol and lstCabNames are ignored, so two zones that differ only there
            // compare equal.
            LedZoneInfo other = o as LedZoneInfo;
            if (other == null)
                return false;
            // AreaID uses string equality, so two null IDs match while a null and an empty ID do
            // not.
            if (this.CurrentState == other.CurrentState
                && this.AreaID == other.AreaID
                && this.PixelColCount == other.PixelColCount
                && this.PixelRowCount == other.PixelRowCount
                && this.PixelBegCol == other.PixelBegCol
                && this.PixelBegRow == other.PixelBegRow
                && this.PixelColInMod == other.PixelColInMod
                && this.PixelRowInMod == other.PixelRowInMod
                && this.ScreenColCount == other.ScreenColCount
                && this.ScreenRowCount == other.ScreenRowCount
                && this.MoudleCol == other.MoudleCol
                && this.MoudleRow == other.MoudleRow)
            {

                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public LedZoneInfo Clone()
        {
            // A copy of the fields listed below; lstCabNames is copied into a new list.
            LedZoneInfo value = new LedZoneInfo();
            value.CurrentState = this.CurrentState;
            value.AreaID = this.AreaID;
            value.PixelColCount = this.PixelColCount;
            value.PixelRowCount = this.PixelRowCount;
            value.PixelBegCol = this.PixelBegCol;
            value.PixelBegRow = this.PixelBegRow;
            value.PixelColInMod = this.PixelColInMod;
            value.PixelRowInMod = this.PixelRowInMod;
            value.ScreenColCount = this.ScreenColCount;
            value.ScreenRowCount = this.ScreenRowCount;
            // StructBorder is copied by reference, so a change to the border through the copy also
            // shows on the original.
            value.StructBorder = this.StructBorder;
            value.BlockSize = this.BlockSize;
            value.MoudleCol = this.MoudleCol;
            value.MoudleRow = this.MoudleRow;
            value.cabRow = this.cabRow;
            value.cabCol = this.cabCol;
            value.lstCabNames = this.lstCabNames == null ? null : new List<string>(this.lstCabNames);
            return value;
        }
    }
}
