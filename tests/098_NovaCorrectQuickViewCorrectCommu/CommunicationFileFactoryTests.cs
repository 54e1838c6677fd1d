using System;
using System.IO;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Correct.QuickViewCorrectCommon;
using Xunit;

namespace Tests.QuickViewCorrectCommunicationFile
{
    public class CommunicationFileFactoryTests
    {
        private static string Temp()
        {
            return Path.Combine(Path.GetTempPath(), "qvc098_" + Guid.NewGuid().ToString("N") + ".bin");
        }

        private static QuickViewCorrectXMLFile Xml(QuickViewCorrectOperType type)
        {
            var x = new QuickViewCorrectXMLFile { QuickViewCorrectOperType = type, AreaID = 7, StartCol = 2, EndRow = 40, ViewBright = 55 };
            x.GammaTableDic.Add(1, 300);
            return x;
        }

        [Fact]
        public void PackedSaveRequest_IsReadBackWithItsXmlAndCoefficients()
        {
            string xmlFile = Temp(), packed = Temp();
            try
            {
                var f = new CommunicationFileFactory();
                byte[] data;
                Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess,
                    f.FactoryQuickViewCorrectFile(xmlFile, QuickViewCorrectOperType.SaveAreaCoef, Xml(QuickViewCorrectOperType.SaveAreaCoef), new byte[] { 5, 6, 7 }, out data));
                Assert.Equal(new byte[] { 0x89, 0x01, 0x11, 0x19, 0, 0, 0, 0x01 }, new ArraySegment<byte>(data, 0, 8));
                int xmlLen = BitConverter.ToInt32(data, 8);
                Assert.Equal(128 + xmlLen + 3, data.Length);
                File.WriteAllBytes(packed, data);

                QuickViewCorrectXMLFile back;
                byte[] coefs;
                Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess, f.AnalysisQuickViewCorrectFile(packed, out back, out coefs));
                Assert.Equal(QuickViewCorrectOperType.SaveAreaCoef, back.QuickViewCorrectOperType);
                Assert.Equal(7, back.AreaID);
                Assert.Equal(55, back.ViewBright);
                Assert.Equal(300, back.GammaTableDic[1]);
                Assert.Equal(new byte[] { 5, 6, 7 }, coefs);
            }
            finally
            {
                File.Delete(xmlFile);
                File.Delete(packed);
            }
        }

        [Fact]
        public void Packing_ChecksThatOnlySaveJobsCarryCoefficients()
        {
            string xmlFile = Temp();
            var f = new CommunicationFileFactory();
            byte[] data;
            Assert.Equal(CommunicationFileFileOperResult.ParamErr,
                f.FactoryQuickViewCorrectFile(xmlFile, QuickViewCorrectOperType.SaveScreenCoef, Xml(QuickViewCorrectOperType.SaveScreenCoef), null, out data));
            Assert.Null(data);
            Assert.Equal(CommunicationFileFileOperResult.ParamErr,
                f.FactoryQuickViewCorrectFile(xmlFile, QuickViewCorrectOperType.ViewAreaCoef, Xml(QuickViewCorrectOperType.ViewAreaCoef), new byte[1], out data));
            Assert.False(File.Exists(xmlFile));
        }

        [Fact]
        public void ViewRequest_IsReadBackWithoutCoefficients()
        {
            string xmlFile = Temp(), packed = Temp();
            try
            {
                var f = new CommunicationFileFactory();
                byte[] data;
                f.FactoryQuickViewCorrectFile(xmlFile, QuickViewCorrectOperType.ViewScreenCoef, Xml(QuickViewCorrectOperType.ViewScreenCoef), null, out data);
                Assert.Equal(0x04, data[7]);
                File.WriteAllBytes(packed, data);
                QuickViewCorrectXMLFile back;
                byte[] coefs;
                Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess, f.AnalysisQuickViewCorrectFile(packed, out back, out coefs));
                Assert.Equal(QuickViewCorrectOperType.ViewScreenCoef, back.QuickViewCorrectOperType);
                Assert.Null(coefs);
            }
            finally
            {
                File.Delete(xmlFile);
                File.Delete(packed);
            }
        }

        [Fact]
        public void Reading_RejectsShortOrForeignFilesAndBadLengths()
        {
            string packed = Temp();
            try
            {
                var f = new CommunicationFileFactory();
                QuickViewCorrectXMLFile back;
                byte[] coefs;

                File.WriteAllBytes(packed, new byte[100]);
                Assert.Equal(CommunicationFileFileOperResult.QuickViewCorrectFileTypeErr, f.AnalysisQuickViewCorrectFile(packed, out back, out coefs));

                byte[] data = new byte[200];
                File.WriteAllBytes(packed, data);
                Assert.Equal(CommunicationFileFileOperResult.QuickViewCorrectFileTypeErr, f.AnalysisQuickViewCorrectFile(packed, out back, out coefs));

                data[0] = 0x89; data[1] = 0x01; data[2] = 0x11; data[3] = 0x19;
                BitConverter.GetBytes(500).CopyTo(data, 8);
                File.WriteAllBytes(packed, data);
                Assert.Equal(CommunicationFileFileOperResult.DeSerilizeQuickViewCorrectErr, f.AnalysisQuickViewCorrectFile(packed, out back, out coefs));

                BitConverter.GetBytes(10).CopyTo(data, 8);
                File.WriteAllBytes(packed, data);
                Assert.Equal(CommunicationFileFileOperResult.DeSerilizeQuickViewCorrectErr, f.AnalysisQuickViewCorrectFile(packed, out back, out coefs));
                Assert.Null(back);
            }
            finally
            {
                File.Delete(packed);
            }
        }
    }
}
