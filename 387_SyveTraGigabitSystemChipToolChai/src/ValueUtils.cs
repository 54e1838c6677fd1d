/*
 * Converts boxed values to a target type by looking up a converter keyed by that type. It also
 * packs four ushort channel buffers into one byte array, with each channel's bytes ordered low
 * byte first.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    internal static class ValueUtils
    {
        /// <summary>
        /// bool is true only when the value converts to exactly decimal 1, so 2 gives false.
        /// ScanType is parsed from the value's ToString text.
        /// </summary>
        private static readonly Dictionary<Type, Func<object, object>> _Map_SpeTypeValuesConv = new Dictionary<Type, Func<object, object>>
        {
            {typeof(short) , x => Convert.ToInt16(x)},
            {typeof(ushort), x => Convert.ToUInt16(x)},
            {typeof(int)   , x => Convert.ToInt32(x)},
            {typeof(uint)  , x => Convert.ToUInt32(x)},
            {typeof(sbyte) , x => Convert.ToSByte(x)},
            {typeof(byte)  , x => Convert.ToByte(x)},
            {typeof(float) , x => Convert.ToSingle(x)},
            {typeof(double), x => Convert.ToDouble(x)},
            {typeof(long)  , x => Convert.ToInt64(x)},
            {typeof(ulong) , x => Convert.ToUInt64(x)},
            {typeof(decimal), x => Convert.ToDecimal(x)},
            {typeof(bool), x=> Convert.ToDecimal(x) == 1},
            {typeof(ScanType), x => Enum.Parse(typeof(ScanType), x.ToString())}
        };

        /// <summary>
        ///     根据泛型值转换对象值类型
        /// </summary>
        /// <typeparam name="TPropertyValue">指定的泛型值类型</typeparam>
        /// <param name="val">要进行转换的值</param>
        /// <returns>转换后的值</returns>
        public static object ConvertToSpecifiedTypeValue<TPropertyValue>(object val)
        {
            var speTypeKey = typeof (TPropertyValue);
            // A type missing from the table gets boxed decimal zero rather than a value of the
            // requested type.
            if (!_Map_SpeTypeValuesConv.ContainsKey(speTypeKey))
                return decimal.Zero;
            return _Map_SpeTypeValuesConv[speTypeKey](val);
        }

        public static byte[] GetSpecialGroupBytes(dynamic exProp, int regLen)
        {
            // The member lookups are bound at run time, so a missing member on exProp fails only
            // when this line runs.
            ushort[] redBuffer = exProp.RegValue[exProp.RedProperty];
            ushort[] greenBuffer = exProp.RegValue[exProp.GreenProperty];
            ushort[] blueBuffer = exProp.RegValue[exProp.BlueProperty];
            ushort[] vRedBuffer = exProp.RegValue[exProp.VRedProperty];
            return GetSpecialGroupBytes(regLen, redBuffer, greenBuffer, blueBuffer, vRedBuffer);
        }

        public static byte[] GetSpecialGroupBytes(int regLen, ushort[] redBuffer, ushort[] greenBuffer, ushort[] blueBuffer, ushort[] vRedBuffer)
        {
            // Each register takes 8 bytes: red, green, blue and VRed, each low byte first, so red
            // 0x1234 stores 0x34 then 0x12. Every buffer needs at least regLen items. regLen 0
            // returns an empty array.
            var registers = new byte[regLen * 8];
            for (var j = 0; j < regLen; j++)
            {
                registers[j * 8] = (byte)redBuffer[j];
                registers[j * 8 + 1] = (byte)(redBuffer[j] >> 8);
                registers[j * 8 + 2] = (byte)greenBuffer[j];
                registers[j * 8 + 3] = (byte)(greenBuffer[j] >> 8);
                registers[j * 8 + 4] = (byte)blueBuffer[j];
                registers[j * 8 + 5] = (byte)(blueBuffer[j] >> 8);
                registers[j * 8 + 6] = (byte)vRedBuffer[j];
                registers[j * 8 + 7] = (byte)(vRedBuffer[j] >> 8);
            }

            return registers;
        }
    }
}
