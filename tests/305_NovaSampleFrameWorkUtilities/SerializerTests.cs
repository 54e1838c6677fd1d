using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Serializer;
using Xunit;

namespace Tests.NovaSampleFrameWorkUtilities
{
    public class SerializerTests
    {
        [Fact]
        public void EncryptedFileReadsBackOnlyWithItsKey()
        {
            string file = Path.Combine(Path.GetTempPath(), "ser-" + Guid.NewGuid().ToString("N") + ".bin");
            var data = new List<int> { 1, 2, 3 };
            ObjectSerializerUtils.Serialize(data, file, "key12345", "iv654321");

            Assert.Equal(data, (List<int>)ObjectSerializerUtils.Deserialize(file, "key12345", "iv654321"));
            Assert.ThrowsAny<Exception>(() => ObjectSerializerUtils.Deserialize(file));
            Assert.ThrowsAny<Exception>(() => (List<int>)ObjectSerializerUtils.Deserialize(file, "otherkey", "iv654321"));
            File.Delete(file);
        }

        [Fact]
        public void BinaryTextIsBase64OfTheObject()
        {
            string text = ObjectSerializerUtils.SerializeBinary(new List<string> { "a" });
            var bytes = Convert.FromBase64String(text);
            Assert.Equal(new List<string> { "a" }, (List<string>)ObjectSerializerUtils.Deserialize(bytes));
        }

        [Fact]
        public void HexDayAndHashConversions()
        {
            Assert.Equal(26u, "0x1A".ToUint32From16());
            Assert.Equal("星期日", new DateTime(2024, 6, 2).DayOfWeekName());
            Assert.Equal(Convert.ToBase64String(MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("abc"))), ZipUtils.MD5Encrypt("abc"));
        }
    }
}
