/*
 * Holds a resizable array of 32-bit words and converts it to and from byte arrays in two layouts.
 * GetSendICVLEDValue and SetICVLEDValueFromRead use a swapped order per word (bits 8-15, 0-7,
 * 24-31, 16-23) and undo each other, while SetICVLEDValue and GetICVLEDValue use plain
 * little-endian order. The array is the only state, and its length is the word count that
 * ICVLEDNumber reports. The read and resize paths replace the array, SetICVLEDValue writes into it
 * in place, and CopyTo and Clone give another instance its own copy.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipMBI5850BCustomExtendProperty
        : ICopy, ICloneable
    {
        public const int CVLED_CHANNEL_NUMBER = 4;

        /// <summary>
        /// Resizing keeps the leading words. Growing copies every old word and leaves the new slots
        /// zero, shrinking keeps the first value words, and an equal value leaves the array
        /// untouched. For example, setting 32 words to 8 keeps words 0-7.
        /// </summary>
        public int ICVLEDNumber
        {
            get
            {
                return this.MBI5759ICVLED.Length;
            }
            set
            {
                uint[] tempMBI5759ICVLED = MBI5759ICVLED;
                if (value > MBI5759ICVLED.Length)
                {
                    MBI5759ICVLED = new uint[value];
                    Array.Copy(tempMBI5759ICVLED, MBI5759ICVLED, tempMBI5759ICVLED.Length);
                }
                else if(value < MBI5759ICVLED.Length)
                {
                    MBI5759ICVLED = new uint[value];
                    Array.Copy(tempMBI5759ICVLED, MBI5759ICVLED, MBI5759ICVLED.Length);
                }
            }
        }

        /// <summary>
        /// The constructor replaces this default with 32 patterned words.
        /// </summary>
        public uint[] MBI5759ICVLED = new uint[32];

        public ChipMBI5850BCustomExtendProperty()
        {
            this.MBI5759ICVLED = new uint[32];
            for (int i = 0; i < 32; i++)
            {
                // Word i packs the bytes 1+4i to 4+4i from low to high. For example, word 0 is
                // 0x04030201 and word 1 is 0x08070605.
                MBI5759ICVLED[i] = (uint)(((4 + 4 * i) << 24)
                                         | ((3 + 4 * i) << 16)
                                         | ((2 + 4 * i) << 8)
                                         | ((1 + 4 * i) << 0));
            }
        }

        /// <summary>
        /// Emits four bytes per word in swapped order, so 0x04030201 becomes 02 01 04 03.
        /// SetICVLEDValueFromRead reverses this layout.
        /// </summary>
        public byte[] GetSendICVLEDValue()
        {
            byte[] temp = new byte[this.ICVLEDNumber * 4];
            for (int i = 0; i < this.ICVLEDNumber; i ++)
            {
                temp[i * 4] = (byte)(this.MBI5759ICVLED[i] >> 8);
                temp[i * 4 + 1] = (byte)(this.MBI5759ICVLED[i] >> 0);
                temp[i * 4 + 2] = (byte)(this.MBI5759ICVLED[i] >> 24);
                temp[i * 4 + 3] = (byte)(this.MBI5759ICVLED[i] >> 16);
            }
            return temp;
        }

        /// <summary>
        /// Rejects null, empty, or a length that is not a multiple of 4 without touching the array.
        /// Otherwise it replaces the array with one word per four bytes, so 02 01 04 03 becomes
        /// 0x04030201 again.
        /// </summary>
        public bool SetICVLEDValueFromRead(byte[] iCVLEDValueFromRead)
        {
            if (iCVLEDValueFromRead == null
                || iCVLEDValueFromRead.Length == 0
                || iCVLEDValueFromRead.Length % 4 != 0)
            {
                return false;
            }

            this.MBI5759ICVLED = new uint[iCVLEDValueFromRead.Length/4];

            for (int i = 0; i < (iCVLEDValueFromRead.Length / 4); i ++)
            {
                this.MBI5759ICVLED[i] = (uint)(iCVLEDValueFromRead[i * 4 + 2] << 24
                                         | iCVLEDValueFromRead[i * 4 + 3] << 16
                                         | iCVLEDValueFromRead[i * 4 + 0] << 8
                                         | iCVLEDValueFromRead[i * 4 + 1]);
            }
            
            return true;
        }

        /// <summary>
        /// Writes little-endian words into the existing array without resizing it. The input is
        /// zero-padded to a multiple of four, then to (icNumber + 1) * 4 bytes, and icNumber + 1
        /// words are written from index 0. For example, five bytes with icNumber 1 give two words,
        /// the second holding only the fifth byte. The padded input must not be longer than
        /// (icNumber + 1) * 4 and the array must hold icNumber + 1 words, or the copy or the
        /// indexer throws.
        /// </summary>
        public bool SetICVLEDValue(byte[] customByte, int icNumber)
        {
            if (customByte == null || customByte.Length == 0)
            {
                return false;
            }

            int length = customByte.Length;
            if (length % 4 != 0)
            {
                length = length / 4 * 4 + 4;
            }
            byte[] temp = new byte[length];
            Array.Copy(customByte, temp, customByte.Length);

            byte[] temp1 = new byte[(icNumber + 1) * 4];
            Array.Copy(temp, temp1, temp.Length);

            for (int i = 0; i < temp1.Length / 4; i++)
            {
                this.MBI5759ICVLED[i] = (uint)(temp1[i * 4 + 3] << 24
                                         | temp1[i * 4 + 2] << 16
                                         | temp1[i * 4 + 1] << 8
                                         | temp1[i * 4 + 0]);
                
            }
            return true;
        }

        /// <summary>
        /// Little-endian counterpart of SetICVLEDValue: 0x04030201 becomes 01 02 03 04.
        /// </summary>
        public byte[] GetICVLEDValue()
        {
            byte[] temp = new byte[this.ICVLEDNumber * 4];
            for (int i = 0; i < this.ICVLEDNumber; i ++)
            {
                temp[i * 4] = (byte)(this.MBI5759ICVLED[i]);
                temp[i * 4 + 1] = (byte)(this.MBI5759ICVLED[i] >> 8);
                temp[i * 4 + 2] = (byte)(this.MBI5759ICVLED[i] >> 16);
                temp[i * 4 + 3] = (byte)(this.MBI5759ICVLED[i] >> 24);
            }
            return temp;
        }
        public void GetMBI5759ICVLED(int length)
        {
            // Replaces the array with length * 4 zeroed words, so length 8 gives 32 words.
            this.MBI5759ICVLED = new uint[length * 4];
            return;
        }
       
        #region ICopy 成员
        //复制一个对象到目标对象中
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5850BCustomExtendProperty))
            {
                return false;
            }
            ChipMBI5850BCustomExtendProperty txdObject = (ChipMBI5850BCustomExtendProperty)obj;
            // An empty source gives the target an empty array, whatever the target held before.
            if (this.MBI5759ICVLED == null || this.MBI5759ICVLED.Length == 0)
            {
                txdObject.MBI5759ICVLED = new uint[0];
            }
            else if (this.MBI5759ICVLED != null && txdObject.MBI5759ICVLED != null
                && this.MBI5759ICVLED.Length == txdObject.MBI5759ICVLED.Length)
            {
                // When the target has the same length, its entries are overwritten in place.
                Array.Copy(this.MBI5759ICVLED, txdObject.MBI5759ICVLED, this.MBI5759ICVLED.Length);
            }
            else
            {
                // Any other length mismatch, including a null target array, gets a new array of
                // the source length.
                txdObject.MBI5759ICVLED = new uint[this.ICVLEDNumber];
                Array.Copy(this.MBI5759ICVLED, txdObject.MBI5759ICVLED, txdObject.MBI5759ICVLED.Length);
            }
            return true;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The fresh object starts with an empty array; CopyTo gives it an array of exactly this
        /// object's length and values.
        /// </summary>
        public object Clone()
        {
            ChipMBI5850BCustomExtendProperty obj = new ChipMBI5850BCustomExtendProperty();
            obj.MBI5759ICVLED = new uint[0];
            // CopyTo fails only for a null object or one of another type, so it succeeds for this
            // fresh instance.
            if (this.CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
