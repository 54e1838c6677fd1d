using System.Text;
using MultiLayerCorrectionFileOperate;
using Xunit;

namespace Tests.MultiLayerCorrectionFileOperate
{
    public class CoefFileOperateTests
    {
        [Fact]
        public void PathsGoToTheNativeLibraryAsUtf8()
        {
            byte[] bytes = new CoefFileOperate().StringToUTF8("D:\\测试\\a.db");
            Assert.Equal(Encoding.UTF8.GetBytes("D:\\测试\\a.db"), bytes);
            Assert.Equal(14, bytes.Length);
        }

        [Fact]
        public void CallsThatCatchReportRaiseAnExceptionWhenTheNativeLibraryIsMissing()
        {
            // gdatabaseimp.dll is a Windows library that is not shipped here: the call fails and is caught.
            var op = new CoefFileOperate();
            Assert.Equal((int)FileOperateResult.RaiseAnException, op.OpenDataBase("a.db"));
            Assert.Equal(-7, op.GreatDataBase("org.db", "dir", 0, 100, 50, 1));
            short[] coefs;
            Assert.Equal(-7, op.ReadCommonCoefsFromFile_Screen(0, 0, 10, 10, out coefs));
            Assert.Null(coefs);
        }
    }
}
