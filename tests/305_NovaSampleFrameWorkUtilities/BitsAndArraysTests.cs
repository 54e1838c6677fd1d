using System.Reflection;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.DataFileKeyCodec;
using Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation;
using Xunit;

namespace Tests.NovaSampleFrameWorkUtilities
{
    public class BitsAndArraysTests
    {
        public class Row
        {
            public decimal Price { get; set; }
        }

        [Fact]
        public void BitFieldsAreReadAndReplaced()
        {
            Assert.Equal((ushort)0xC, ((ushort)0xABCD).GetBitsValue(7, 4));
            Assert.Equal((ushort)0xFF3F, ((ushort)0xFFFF).SetBitsValue(7, 4, 3));
        }

        [Fact]
        public void ArraysAreSlicedAndAppended()
        {
            var arr = new byte[] { 1, 2, 3, 4, 5 };
            Assert.Equal(new byte[] { 2, 3 }, ArrayUtils.Slice(arr, 1, 3));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, ArrayUtils.Append(arr, (byte)6));
        }

        [Fact]
        public void StringCrcCodeIsCrc32OfItsBytes()
        {
            Assert.Equal(0xCBF43926L, DataFileKeyCodecUtils.GetStringSpecCRCCode("123456789"));
        }

        [Fact]
        public void EncryptedDataDecryptsBack()
        {
            var data = new byte[3000];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)i;
            Assert.True(DataFileKeyCodecUtils.EncryptData(data, out byte[] encrypted));
            Assert.NotEqual(data, encrypted);
            Assert.True(DataFileKeyCodecUtils.DecryptData(encrypted, out byte[] decrypted));
            Assert.Equal(data, decrypted);
        }

        [Fact]
        public void DataWithWholeBlocksEncryptedDecryptsBack()
        {
            var data = new byte[3000];
            Assert.True(DataFileKeyCodecUtils.EncryptData(data, out byte[] encrypted, 1024));
            Assert.True(DataFileKeyCodecUtils.DecryptData(encrypted, out byte[] decrypted, 1024));
            Assert.Equal(data, decrypted);
        }

        [Fact]
        public void DecimalForDecimalPropertyIsRoundedToDecimalDigit()
        {
            PropertyInfo pi = typeof(Row).GetProperty(nameof(Row.Price));
            Assert.Equal(1.2346m, ReflectUtils.ConvertValue(1.23456m, pi));
        }
    }
}
