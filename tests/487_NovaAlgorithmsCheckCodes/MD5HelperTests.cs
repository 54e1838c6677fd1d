using System;
using System.IO;
using System.Security.Cryptography;
using Nova.Algorithms.CheckCodes;
using Xunit;

namespace Tests.AlgorithmsCheckCodes
{
    public class MD5HelperTests
    {
        private static string Hex(byte[] hash)
        {
            return BitConverter.ToString(hash).Replace("-", "");
        }

        [Fact]
        public void WholeAndTailChecksums_MatchTheFileBytes()
        {
            string file = Path.Combine(Path.GetTempPath(), "md5_487_" + Guid.NewGuid().ToString("N"));
            byte[] data = new byte[100000];
            new Random(3).NextBytes(data);
            File.WriteAllBytes(file, data);
            try
            {
                string md5 = null;
                Assert.Equal(MD5Helper.FileMD5ErrorMode.Success, MD5Helper.CreateMD5(file, ref md5));
                using (MD5 m = MD5.Create())
                {
                    Assert.Equal(Hex(m.ComputeHash(data)), md5);
                    MD5Helper.CreateMD5(file, MD5Helper.CaculateMode.Part, 1000, ref md5);
                    Assert.Equal(Hex(m.ComputeHash(data, data.Length - 1000, 1000)), md5);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MissingFile_GivesAnEmptyChecksum()
        {
            string md5 = "x";
            Assert.Equal(MD5Helper.FileMD5ErrorMode.FileNotExist, MD5Helper.CreateMD5(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), ref md5));
            Assert.Equal("", md5);
        }
    }
}
