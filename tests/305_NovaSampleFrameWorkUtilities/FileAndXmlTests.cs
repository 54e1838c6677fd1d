using System;
using System.IO;
using System.Text;
using Nova.ProductPlatform.Common.Helper;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Helper;
using Xunit;

namespace Tests.NovaSampleFrameWorkUtilities
{
    public class FileAndXmlTests
    {
        public class Settings
        {
            public string Name { get; set; }

            public int Count { get; set; }
        }

        private static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "util-" + Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void XmlFileRoundTripsObject()
        {
            string file = TempFile(".xml");
            Assert.True(XmlUtils.SerializeData(file, new Settings { Name = "n", Count = 3 }));
            var back = new Settings();
            Assert.True(XmlUtils.DeSerializeData(file, ref back));
            Assert.Equal("n", back.Name);
            Assert.Equal(3, back.Count);
            File.Delete(file);
        }

        [Fact]
        public void MissingXmlFileGivesFalseOrThrows()
        {
            var param = new Settings { Name = "kept" };
            Assert.False(XmlUtils.ParamDeSerializedXmlFromFile(TempFile(".xml"), ref param));
            Assert.Equal("kept", param.Name);
            Assert.ThrowsAny<Exception>(() => XmlUtils.DeSerializeData(TempFile(".xml"), ref param));
        }

        [Fact]
        public void TextFileWrittenAndReadWithEncoding()
        {
            string file = TempFile(".txt");
            Assert.True(FileHelper.WriteFile(file, Encoding.UTF8, "文本"));
            Assert.True(FileHelper.ReadFile(file, Encoding.UTF8, out string text));
            Assert.Equal("文本", text);
            Assert.False(FileHelper.ReadFile(TempFile(".txt"), Encoding.UTF8, out text));
            Assert.Equal("", text);
            File.Delete(file);
        }

        [Fact]
        public void DogIdsAreReadFromInfoXml()
        {
            string xml = "<hasp_info><hasp id=\"11\" type=\"HASP\" /><hasp id=\"22\" type=\"HASP\" /></hasp_info>";
            Assert.Equal(new[] { "11", "22" }, XmlHelper.GetXmlDogIdsByXml(xml, "hasp_info", "id"));
        }

        [Fact]
        public void JsonRoundTripsObject()
        {
            string json = new Settings { Name = "j", Count = 2 }.ToJson();
            var back = json.FromJson<Settings>();
            Assert.Equal("j", back.Name);
            Assert.Equal(2, back.Count);
        }
    }
}
