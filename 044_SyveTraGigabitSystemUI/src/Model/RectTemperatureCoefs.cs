/*
 * Holds a height-by-width grid of red, green and blue coefficients for each pixel, built from a
 * flat byte buffer with PixBitLength bytes per pixel. Callers can add to one channel over
 * rectangles and turn the grid back into bytes. Every update widens a dirty row range
 * (AdjustMinRow to AdjustMaxRow), and GetUpdatedRowData uses that range to return only the changed
 * rows with their byte offset. ResetAjustRow empties the range again, so changed rows are
 * collected between resets. RectTemperatureCoefsOfFile adds the cabinet ID, broadcast flag and bit
 * value that come with a file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SyveTra.GigabitSystem.UI.Model
{
    /// <summary>
    /// Coefficients for one pixel. Because this is a struct, reading it out of the grid gives a
    /// copy, while assigning to coefs[y, x].Red changes the array element in place.
    /// </summary>
    public struct PixelTemperatureCoefs
    {
        public float Red { get; set; }
        public float Green { get; set; }
        public float Blue { get; set; }
    }

    public class RectTemperatureCoefs
    {
        /// <summary>
        /// Indexed as [row, column], that is [y, x], matching every loop below.
        /// </summary>
        PixelTemperatureCoefs[,] coefs;
        /// <summary>
        /// Bytes per pixel in the flat buffers. Only the first three (R, G, B) are read or written,
        /// and the fourth byte of each pixel stays 0 in ToData output.
        /// </summary>
        public static readonly int PixBitLength = 4;
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int AdjustMinRow { get; private set; }
        public int AdjustMaxRow { get; private set; }
        readonly int MaxValueOfColor = 255;

        public RectTemperatureCoefs(int width, int height, byte[] data)
        {
            Width = width;
            Height = height;
            // A minimum of height with a maximum of 0 is an empty dirty range, so
            // GetUpdatedRowData returns no bytes until an update has run. Updates only ever lower
            // the minimum and raise the maximum.
            AdjustMinRow = height;
            AdjustMaxRow = 0;
            coefs = new PixelTemperatureCoefs[height, width];

            for (int rowIndex = 0; rowIndex < height; rowIndex++)
            {
                for (int columnIndex = 0; columnIndex < width; columnIndex++)
                {
                    // Offset of the pixel's first byte. For example, row 1, column 2 of a width-5
                    // grid gives (1*5+2)*4 = 28.
                    var i = (rowIndex * width + columnIndex) * PixBitLength;
                    // If a pixel's three bytes fall past the end of a short buffer, the pixel gets
                    // all-zero coefficients instead of throwing.
                    if (i + 2 < data.Length)
                    {
                        coefs[rowIndex, columnIndex] = new PixelTemperatureCoefs()
                        {
                            Red = data[i],
                            Green = data[i + 1],
                            Blue = data[i + 2],
                        };
                    }
                    else
                    {
                        coefs[rowIndex, columnIndex] = new PixelTemperatureCoefs()
                        {
                            Red = 0,
                            Blue = 0,
                            Green = 0,
                        };
                    }
                }
            }
        }

        /// <summary>
        /// 转换为数据
        /// </summary>
        /// <returns></returns>
        public byte[] ToData()
        {
            var data = new byte[Width * Height * PixBitLength];
            for (int i = 0; i < data.Length; i += PixBitLength)
            {
                // i/PixBitLength is the pixel number. Dividing it by Width gives the row and the
                // remainder gives the column, which reverses the constructor's offset formula.
                var rowIndex = (i / PixBitLength) / Width;
                var columnIndex = (i / PixBitLength) % Width;
                var coefs = this.coefs[rowIndex, columnIndex];
                // Values are clamped to at most 255 by UpdateCoefs, so the byte cast
                // does not overflow for updated pixels.
                data[i] = (byte)Math.Floor(coefs.Red);
                data[i + 1] = (byte)Math.Floor(coefs.Green);
                data[i + 2] = (byte)Math.Floor(coefs.Blue);
            }
            return data;
        }

        public Tuple<int,byte[]> GetUpdatedRowData()
        {
            // Byte offset of the first dirty row in the ToData layout. It is returned with the
            // bytes so the receiver knows where they belong.
            var startReadDataIndex = AdjustMinRow * Width * PixBitLength;
            // Dirty rows are counted inclusively: a minimum of 2 and a maximum of 5 gives 4 rows,
            // so 4*Width*4 bytes. Updates at rows 2-3 and later at 10-11 return rows 2 to 11,
            // including the untouched rows in between. With the empty range the count is 1 -
            // Height, which is at most zero, so the length is 0.
            var readDataLength = (AdjustMaxRow - AdjustMinRow + 1) >= 0 ?( AdjustMaxRow - AdjustMinRow + 1) * Width * PixBitLength : 0;
            // The whole grid is serialized first and then sliced, so this costs a full ToData
            // however few rows changed.
            var data = ToData();
            var resData = new byte[readDataLength];
            for (int i = 0; i < readDataLength; i++)
            {
                resData[i] = data[i + startReadDataIndex];
            }
            return new Tuple<int, byte[]>(startReadDataIndex, resData);
        }

        /// <summary>
        /// Same tuple shape as GetUpdatedRowData, with offset 0 and every row included.
        /// </summary>
        public Tuple<int, byte[]> GetAllData()
        {
            return new Tuple<int, byte[]>(0, ToData());
        }

        /// <summary>
        /// Adds addedValue to one channel of each pixel inside the rectangles and clamps the
        /// result. Both bounds are inclusive, so a rectangle with X=1 and Width=2 touches columns
        /// 1, 2 and 3.
        /// </summary>
        public void UpdateCoefs(IEnumerable<Rectangle> rects, PixelTemperatureCoefsType type, float addedValue)
        {
            // Keys are pixel numbers y*Width+x. A pixel covered by several overlapping rectangles
            // in one call gets addedValue only once. The set is not kept between calls, so calling
            // again adds again.
            var updatedPoint = new Dictionary<int, int>();
            rects.ToList().ForEach(rect =>
            {
                // The dirty range grows to rows rect.Y through rect.Y+rect.Height, matching the
                // inclusive loop below.
                AdjustMinRow = Math.Min(AdjustMinRow, rect.Y);
                AdjustMaxRow = Math.Max(AdjustMaxRow, rect.Y + rect.Height);
                for (int y = rect.Y; y <= rect.Y + rect.Height; y++){
                    for (int x = rect.X; x <= rect.X + rect.Width; x++){
                        var key = y * Width + x;
                        if (updatedPoint.ContainsKey(key))
                            continue;
                        updatedPoint.Add(key, 0);
                        // A type with no case here leaves the pixel's value unchanged, but the
                        // pixel and its rows are still marked.
                        switch (type)
                        {
                            case PixelTemperatureCoefsType.Red:
                                var appliedRedValue = coefs[y, x].Red + addedValue;
                                // Clamped to 0..255, the same as the internal overload.
                                coefs[y, x].Red = appliedRedValue < 0 ? 0 : appliedRedValue > MaxValueOfColor ? MaxValueOfColor : appliedRedValue;
                                break;
                            case PixelTemperatureCoefsType.Green:
                                var appliedGreenValue = coefs[y, x].Green + addedValue;
                                coefs[y, x].Green = appliedGreenValue < 0 ? 0 : appliedGreenValue > MaxValueOfColor ? MaxValueOfColor : appliedGreenValue;
                                break;
                            case PixelTemperatureCoefsType.Blue:
                                var appliedBlueValue = coefs[y, x].Blue + addedValue;
                                coefs[y, x].Blue = appliedBlueValue < 0 ? 0 : appliedBlueValue > MaxValueOfColor ? MaxValueOfColor : appliedBlueValue;
                                break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Variant over an explicit inclusive row and column range. It keeps no set of visited
        /// pixels, because a single range never visits a pixel twice.
        /// </summary>
        internal void UpdateCoefs(int startRowIndex, int stopRowIndex, int startColumnIndex, int stopColumnIndex, PixelTemperatureCoefsType type, float addedValue)
        {
            AdjustMinRow = Math.Min(AdjustMinRow, startRowIndex);
            AdjustMaxRow = Math.Max(AdjustMaxRow, stopRowIndex);
            for (int y = startRowIndex; y <= stopRowIndex; y++)
            {
                for (int x = startColumnIndex; x <= stopColumnIndex; x++)
                {
                    switch (type)
                    {
                        case PixelTemperatureCoefsType.Red:
                            var appliedRedValue = coefs[y, x].Red + addedValue;
                            // Clamped to 0..255, so 250+10 gives 255.
                            coefs[y, x].Red = appliedRedValue<0?0: appliedRedValue > MaxValueOfColor ? MaxValueOfColor : appliedRedValue;
                            break;
                        case PixelTemperatureCoefsType.Green:
                            var appliedGreenValue = coefs[y, x].Green + addedValue;
                            coefs[y, x].Green = appliedGreenValue < 0 ? 0 : appliedGreenValue > MaxValueOfColor ? MaxValueOfColor : appliedGreenValue;
                            break;
                        case PixelTemperatureCoefsType.Blue:
                            var appliedBlueValue = coefs[y, x].Blue + addedValue;
                            coefs[y, x].Blue = appliedBlueValue < 0 ? 0 : appliedBlueValue > MaxValueOfColor ? MaxValueOfColor : appliedBlueValue;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the dirty range to its initial empty state while keeping the coefficients. The
        /// next GetUpdatedRowData returns nothing until another update runs.
        /// </summary>
        public void ResetAjustRow()
        {
            AdjustMinRow = Height ;
            AdjustMaxRow = 0;
        }


        public PixelTemperatureCoefs GetCoefs(int row,int column)
        {
            return coefs[row,column];
        }

        /// <summary>
        /// Returns the live array rather than a copy. Writes through it change this object but do
        /// not widen the dirty range.
        /// </summary>
        public PixelTemperatureCoefs[,] GetCoefs()
        {
            return coefs;
        }
    }

    /// <summary>
    /// Grid read from a coefficient file, carrying the file's cabinet ID, broadcast flag and bit
    /// value alongside the pixels.
    /// </summary>
    public class RectTemperatureCoefsOfFile : RectTemperatureCoefs
    {
        public string CabinetID { get; }
        public bool IsBroadCast { get; }
        public int Bit { get; }
        public RectTemperatureCoefsOfFile(string cabinetID,bool isBroadCast,int bit, int width, int height, byte[] data) : base(width, height, data)
        {
            CabinetID = cabinetID;
            IsBroadCast = isBroadCast;
            Bit = bit;
        }
    }
}
