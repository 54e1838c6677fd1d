using SyveTra.Message.Client;
using Xunit;

namespace Tests.SyveTraMessageClient
{
    public class CommonMethedTests
    {
        [Fact]
        public void EquipmentMessageIsReadFromItsXml()
        {
            string xml = "<?xml version=\"1.0\"?><EquipmentInfoMsg><CommPort>COM3</CommPort><ModuleID>258</ModuleID>"
                + "<EquipmentInfoList><EquipmentInfo><ModuleID>7</ModuleID><SenderName>LCT</SenderName></EquipmentInfo></EquipmentInfoList>"
                + "<MaxCommuPackageSize>512</MaxCommuPackageSize></EquipmentInfoMsg>";

            Assert.True(CommonMethed.IsXml(xml));
            EquipmentInfoMsg msg = CommonMethed.DeserializeXml<EquipmentInfoMsg>(xml);

            Assert.Equal("COM3", msg.CommPort);
            Assert.Equal((ushort)258, msg.ModuleID);
            Assert.Equal(512, msg.MaxCommuPackageSize);
            Assert.Equal("LCT", Assert.Single(msg.EquipmentInfoList).SenderName);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("<EquipmentInfoMsg/>")]
        public void TextWithoutXmlDeclarationIsNotXml(string text)
        {
            Assert.False(CommonMethed.IsXml(text));
        }

        [Fact]
        public void BrokenXmlGivesNoMessage()
        {
            Assert.Null(CommonMethed.DeserializeXml<EquipmentInfoMsg>("<?xml version=\"1.0\"?><EquipmentInfoMsg><CommPort>"));
        }

        [Fact]
        public void BinaryPayloadIsHandedBackToTheCaller()
        {
            var stream = new System.IO.MemoryStream();
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, "COM3");
            string text = null;

            Assert.True(CommonMethed.DesrializeBinary(ref text, System.Convert.ToBase64String(stream.ToArray())));
            Assert.Equal("COM3", text);
        }
    }
}
