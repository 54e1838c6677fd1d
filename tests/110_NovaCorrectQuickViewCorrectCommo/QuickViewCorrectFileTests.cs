using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Nova.Correct.QuickViewCorrectCommon;
using Xunit;

namespace Tests.NovaCorrectQuickViewCorrectCommon
{
    public class QuickViewCorrectFileTests
    {
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "qvc-" + Guid.NewGuid() + ".xml");
        }

        [Fact]
        public void ResultFileIsWrittenAndReadBack()
        {
            string file = TempFile();
            try
            {
                var result = new QuickViewCorrectResultXMLFile(file)
                {
                    QuickViewCorrectOperType = QuickViewCorrectOperType.SaveScreenCoef,
                    CommunicationFileFileOperResult = CommunicationFileFileOperResult.SaveCoefErr,
                    LctOperResult = 7,
                    FileResultType = 0,
                    CanQuickState = -1
                };

                Assert.Equal(file, result.ToXmlFile());

                var back = new QuickViewCorrectResultXMLFile().DeSerilizeQuickViewCorrectResultXMLFile(File.ReadAllBytes(file));
                Assert.Equal(QuickViewCorrectOperType.SaveScreenCoef, back.QuickViewCorrectOperType);
                Assert.Equal(CommunicationFileFileOperResult.SaveCoefErr, back.CommunicationFileFileOperResult);
                Assert.Equal(7, back.LctOperResult);
                Assert.Equal(0, back.FileResultType);
                Assert.Equal(-1, back.CanQuickState);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FailuresGiveEmptyNameOrNullAndAreLogged()
        {
            // No file name: the write fails, "" comes back and the cause goes to the error log.
            DateTime before = DateTime.Now;
            Assert.Equal("", new QuickViewCorrectResultXMLFile().ToXmlFile());
            Assert.Null(new QuickViewCorrectResultXMLFile().DeSerilizeQuickViewCorrectResultXMLFile(Encoding.UTF8.GetBytes("not xml")));

            // The day's file is the one of the write's day, which may be the day after the start.
            Func<DateTime, string> log = day =>
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "ErrMessage_" + day.ToString("yyyy-MM-dd") + ".log");
                return File.Exists(file) ? File.ReadAllText(file) : "";
            };
            Assert.Contains("DeSerilizeQuickViewCorrectResultXMLFile---ERROR!!", log(before) + log(DateTime.Now));
        }

        [Fact]
        public void RequestFileKeepsGammaTable()
        {
            var request = new QuickViewCorrectXMLFile { QuickViewCorrectOperType = QuickViewCorrectOperType.SetGamma, GammaValue = 2.2f };
            request.GammaTableDic.Add(0, 0);
            request.GammaTableDic.Add(255, 4095);
            var empty = new QuickViewCorrectXMLFile();

            var xs = new XmlSerializer(typeof(QuickViewCorrectXMLFile));
            Func<QuickViewCorrectXMLFile, QuickViewCorrectXMLFile> roundTrip = f =>
            {
                var sw = new StringWriter();
                xs.Serialize(sw, f);
                return (QuickViewCorrectXMLFile)xs.Deserialize(new StringReader(sw.ToString()));
            };

            var back = roundTrip(request);
            Assert.Equal(QuickViewCorrectOperType.SetGamma, back.QuickViewCorrectOperType);
            Assert.Equal(2.2f, back.GammaValue);
            Assert.Equal(2, back.GammaTableDic.Count);
            Assert.Equal(4095, back.GammaTableDic[255]);

            var backEmpty = roundTrip(empty);
            Assert.Empty(backEmpty.GammaTableDic);
            Assert.Equal(30, backEmpty.ViewBright);
        }
    }
}
