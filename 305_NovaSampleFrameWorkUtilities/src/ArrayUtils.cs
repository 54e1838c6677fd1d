/*
 * Static helpers for copying, slicing, padding, appending and comparing arrays, plus little-endian
 * conversion between byte runs and Int32. Most helpers come as a value-type version and a parallel
 * "Refrence" version for class types. Most methods return a new array; Reset, Set and the
 * four-argument Copy variants write into arrays the caller passes. The helpers lean on one
 * another: Set uses Copy and Slice, Append uses the four-argument Copy, and MakeSureLength goes
 * through SliceOrPadding, which uses Slice, Padding and Append. Null or empty input usually yields
 * an empty array or false instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.SampleFrameWork.Utilities
{
    public static class ArrayUtils
    {
        /// <summary>
        /// Compares element by element through SequenceEqual. A null on either side gives false,
        /// and different lengths return false before any element is compared.
        /// </summary>
        public static bool Equals<T>(T[] arr, T[] otherArr) where T : struct
        {
            if (arr == null || otherArr == null)
            {
                return false;
            }

            if (arr.Length != otherArr.Length)
            {
                return false;
            }

            return arr.SequenceEqual(otherArr);
        }

        /// <summary>
        /// Sets every element back to default(T) in place; null and empty arrays are left alone.
        /// </summary>
        public static void Reset<T>(T[] arr) where T : struct
        {
            if (arr == null || arr.Length == 0)
            {
                return;
            }

            Array.Clear(arr, 0, arr.Length);
        }

        /// <summary>
        /// Wraps the single value in a one-element array so the array overload does the bounds
        /// handling.
        /// </summary>
        public static void Set<T>(T[] arr, int offset, T value) where T : struct
        {
            Set(arr, offset, new T[] { value });
        }

        /// <summary>
        /// Writes valueArr into arr starting at offset and cuts off whatever would run past the end
        /// of arr. Nothing is written for null or empty arrays, or for an offset at or beyond
        /// arr.Length.
        /// </summary>
        public static void Set<T>(T[] arr, int offset, T[] valueArr) where T : struct
        {
            if (arr == null || arr.Length == 0)
            {
                return;
            }

            if (valueArr == null || valueArr.Length == 0)
            {
                return;
            }

            if (arr.Length < offset + 1)
            {
                return;
            }

            // Room left from offset to the end. For example, arr of length 5, offset 3 and four
            // values gives dstLen 2, so only the first two values are sliced and they land in
            // arr[3] and arr[4].
            int dstLen = arr.Length - offset;
            T[] copyArr = null;
            if (dstLen > valueArr.Length)
            {
                copyArr = ArrayUtils.Copy(valueArr);
            }
            else
            {
                copyArr = ArrayUtils.Slice(valueArr, 0, dstLen);
            }

            Array.Copy(copyArr, 0, arr, offset, copyArr.Length);
        }

        /// <summary>
        /// Shallow copy of a value-type array. Null and empty input both give a fresh zero-length
        /// array, so the result is never null.
        /// </summary>
        public static T[] Copy<T>(this T[] arr) where T : struct
        {
            if (arr == null || arr.Length == 0)
            {
                return new T[0];
            }

            T[] dstArr = new T[arr.Length];
            Array.Copy(arr, 0, dstArr, 0, arr.Length);
            return dstArr;
        }

        /// <summary>
        /// Gives the same outcome as Equals but loops by hand, calling each element's Equals and
        /// stopping at the first mismatch.
        /// </summary>
        public static bool EqualsValue<T>(T[] leftArr, T[] rightArr) where T : struct
        {
            if (leftArr == null || rightArr == null)
            {
                return false;
            }

            if (leftArr.Length != rightArr.Length)
            {
                return false;
            }

            for (int i = 0; i < leftArr.Length; i++)
            {
                if (!leftArr[i].Equals(rightArr[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the references, not the objects they point to, so both arrays share the same
        /// elements.
        /// </summary>
        public static T[] CopyRefrence<T>(T[] arr) where T : class
        {
            if (arr == null || arr.Length == 0)
            {
                return new T[0];
            }

            T[] dstArr = new T[arr.Length];
            Array.Copy(arr, 0, dstArr, 0, arr.Length);
            return dstArr;
        }

        /// <summary>
        /// Builds a new array of combined length, with arr first and then appendArr. If either
        /// input is null, the result is empty rather than a copy of the other array.
        /// </summary>
        public static T[] Append<T>(this T[] arr, T[] appendArr) where T : struct
        {
            if (arr == null || appendArr == null)
            {
                return new T[0];
            }

            T[] dstArr = new T[arr.Length + appendArr.Length];
            // An empty source makes Copy return false without writing anything. That does no harm
            // here, because the part to fill has zero length.
            ArrayUtils.Copy(arr, arr.Length, dstArr, 0);
            ArrayUtils.Copy(appendArr, appendArr.Length, dstArr, arr.Length);

            return dstArr;
        }

        public static T[] AppendRefrence<T>(this T[] arr, T[] appendArr) where T : class
        {
            if (arr == null || appendArr == null)
            {
                return new T[0];
            }

            T[] dstArr = new T[arr.Length + appendArr.Length];
            ArrayUtils.CopyRefrence(arr, arr.Length, dstArr, 0);
            ArrayUtils.CopyRefrence(appendArr, appendArr.Length, dstArr, arr.Length);

            return dstArr;
        }

        /// <summary>
        /// Keeps each element that is not the same reference as removeItem and drops every
        /// occurrence that is. Because T is constrained only to class, == compares references, so
        /// equal but distinct objects stay.
        /// </summary>
        public static T[] RemoveRefrence<T>(T[] arr, T removeItem) where T : class
        {
            if (arr == null)
            {
                return new T[0];
            }

            List<T> dstArr = new List<T>();
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == removeItem)
                {
                    continue;
                }

                dstArr.Add(arr[i]);
            }

            T[] arrs = new T[dstArr.Count];
            for (int i = 0; i < dstArr.Count; i++)
            {
                arrs[i] = dstArr[i];
            }

            return arrs;
        }

        public static T[] Append<T>(this T[] arr, T append) where T : struct
        {
            return Append(arr, new T[] { append });
        }

        public static T[] AppendRefrence<T>(this T[] arr, T append) where T : class
        {
            return AppendRefrence(arr, new T[] { append });
        }

        /// <summary>
        /// Copies the first length elements of srcArr into dstArr at startPosition, capping length
        /// at srcArr.Length. It returns false without copying if there is nothing to copy or the
        /// block would overflow dstArr. For example, length 10 from a 4-element source is capped to
        /// 4 elements, and copying them into a 6-element target at position 3 fails because 3 + 4
        /// &gt; 6.
        /// </summary>
        public static bool Copy<T>(T[] srcArr, int length, T[] dstArr, int startPosition) where T : struct
        {
            if (srcArr == null || length == 0)
            {
                return false;
            }

            if (dstArr == null)
            {
                return false;
            }

            int copyLength = length;
            if (srcArr.Length < copyLength)
            {
                copyLength = srcArr.Length;
            }

            if (dstArr.Length < (startPosition + copyLength))
            {
                return false;
            }

            Array.Copy(srcArr, 0, dstArr, startPosition, copyLength);
            return true;
        }

        /// <summary>
        /// Reference-type twin of the four-argument Copy, with the same capping and the same false
        /// results.
        /// </summary>
        public static bool CopyRefrence<T>(T[] srcArr, int length, T[] dstArr, int startPosition) where T : class
        {
            if (srcArr == null || length == 0)
            {
                return false;
            }

            if (dstArr == null)
            {
                return false;
            }

            int copyLength = length;
            if (srcArr.Length < copyLength)
            {
                copyLength = srcArr.Length;
            }

            if (dstArr.Length < (startPosition + copyLength))
            {
                return false;
            }

            Array.Copy(srcArr, 0, dstArr, startPosition, copyLength);
            return true;
        }

        /// <summary>
        /// Reverses a copy, so the input keeps its order; null gives an empty array.
        /// </summary>
        public static T[] Reverse<T>(T[] arr) where T : struct
        {
            if (arr == null)
            {
                return new T[0];
            }

            T[] copyArr = ArrayUtils.Copy(arr);
            Array.Reverse(copyArr);

            return copyArr;
        }

        /// <summary>
        /// Returns exactly length elements starting at fromIndex, filling with default(T) past the
        /// end of arr. A null arr gives length default values.
        /// </summary>
        public static T[] SliceOrPadding<T>(T[] arr, int fromIndex, int length) where T : struct
        {
            if (arr == null)
            {
                return Padding<T>(length);
            }

            int toIndex = fromIndex + length;
            if (arr.Length < toIndex)
            {
                // Example: a 3-element arr, fromIndex 1 and length 4 give toIndex 5. Elements 1
                // and 2 are taken, and two default values are appended.
                T[] copyArr = ArrayUtils.Slice(arr, fromIndex, arr.Length);
                T[] paddingArr = ArrayUtils.Padding<T>(length - copyArr.Length);

                copyArr = ArrayUtils.Append(copyArr, paddingArr);

                return copyArr;
            }
            else
            {
                return Slice(arr, fromIndex, toIndex);
            }
        }

        /// <summary>
        /// Returns a copy holding at most the first maxLength elements.
        /// </summary>
        public static T[] CopyOrSlice<T>(T[] arr, int maxLength) where T : struct
        {
            if (arr == null || arr.Length == 0)
            {
                return new T[0];
            }

            if (arr.Length <= maxLength)
            {
                return Copy(arr);
            }

            return Slice(arr, 0, maxLength);
        }

        /// <summary>
        /// Forces the result to exactly length elements from index 0, padding short or null input
        /// and truncating long input.
        /// </summary>
        public static T[] MakeSureLength<T>(T[] arr, int length) where T : struct
        {
            if (arr == null || arr.Length < length)
            {
                return SliceOrPadding(arr, 0, length);
            }

            return Slice(arr, 0, length);
        }

        public static T[] Padding<T>(int length) where T : struct
        {
            T[] arr = new T[length];
            Array.Clear(arr, 0, length);

            return arr;
        }

        /// <summary>
        /// The result always has toIndex - fromIndex elements, even when toIndex exceeds
        /// arr.Length. Only indices below arr.Length are copied, and the rest stay default(T). A
        /// fromIndex not below toIndex gives an empty array.
        /// </summary>
        public static T[] Slice<T>(this T[] arr, int fromIndex, int toIndex) where T : struct
        {
            if (fromIndex >= toIndex)
            {
                return new T[0];
            }

            int copytoIndex = toIndex;
            if (arr.Length < copytoIndex)
            {
                copytoIndex = arr.Length;
            }

            T[] dstArr = new T[toIndex - fromIndex];
            for (int i = 0; i < copytoIndex - fromIndex; i++)
            {
                dstArr[i] = arr[fromIndex + i];
            }
            return dstArr;
        }

        public static T[] Slice<T>(this T[] arr, int fromIndex) where T : struct
        {
            return Slice(arr, fromIndex, arr.Length);
        }

        /// <summary>
        /// Unlike Slice, a toIndex beyond arr.Length yields an empty array rather than a
        /// default-filled tail.
        /// </summary>
        public static T[] SliceRefrence<T>(T[] arr, int fromIndex, int toIndex) where T : class
        {
            if (fromIndex >= toIndex)
            {
                return new T[0];
            }

            if (arr.Length < toIndex)
            {
                return new T[0];
            }

            T[] dstArr = new T[toIndex - fromIndex];
            for (int i = 0; i < dstArr.Length; i++)
            {
                dstArr[i] = arr[fromIndex + i];
            }
            return dstArr;
        }

        public static T[] SliceRefrence<T>(T[] arr, int fromIndex) where T : class
        {
            return SliceRefrence(arr, fromIndex, arr.Length);
        }

        /// <summary>
        /// Reads converLen bytes from data at offset as a little-endian integer: byte i is shifted
        /// left by 8·i and added. So the bytes 0x34, 0x12 with converLen 2 give 0x1234.
        /// </summary>
        public static Int32 ConvertToInt(byte[] data, int offset, int converLen)
        {
            int ret = 0;
            for (int i = 0; i < converLen; ++i)
                ret += (data[offset + i] << (i * 8));
            return ret;
        }

        /// <summary>
        /// Inverse of ConvertToInt: byte i takes bits 8·i to 8·i+7 of data, lowest byte first. So
        /// 0x1234 with converLen 2 gives 0x34, 0x12.
        /// </summary>
        public static byte[] ConvertToBytes(Int32 data, int converLen)
        {
            byte[] ret = new byte[converLen];
            for (int i = 0; i < converLen; ++i)
                ret[i] = (byte)(data >> (i * 8) & 0xff);
            return ret;
        }
    }
}
