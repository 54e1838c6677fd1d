using System.Drawing;
using System.Xml;
using SyveTra.CorrectionProtocol;
using Xunit;
using CommonCoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace Tests.SyveTraCorrectionProtocol
{
    public class ProtocolDatagramCodecTests
    {
        private readonly ProtocolDatagramCodec _codec = new ProtocolDatagramCodec();

        [Fact]
        public void DisplaySectionIsReadFromItsFields()
        {
            var section = new DisplaySection();
            Assert.True(_codec.DeserializeDisplaySection("1,2,30,40,1,200,3,4,True", ref section));
            Assert.Equal(new long[] { 1, 2, 30, 40, 1, 200, 3, 4 },
                new[] { section.BegModCol, section.BegModRow, section.EndModCol, section.EndModRow, section.Correction, section.Intensity, section.color, section.Pattern });
            Assert.True(section.ShowAlong);
            Assert.False(_codec.DeserializeDisplaySection("1,2,3", ref section));
        }

        [Fact]
        public void ModuleFlashRectCarriesAreaOperationChecksumAndCoefType()
        {
            Assert.True(_codec.DeserialModelFlashOperationRect("0,0,64,32,SaveCoefsToModuleFlash,4660,lowlum",
                out Rectangle area, out ModuleFlashOperation op, out ushort sum, out CommonCoefType type));
            Assert.Equal(new Rectangle(0, 0, 64, 32), area);
            Assert.Equal(ModuleFlashOperation.SaveCoefsToModuleFlash, op);
            Assert.Equal(4660, sum);
            Assert.Equal(CommonCoefType.lowlum, type);

            Assert.False(_codec.DeserialModelFlashOperation("Format", out op));
            Assert.False(_codec.DeserialModelFlashOperation("99", out op));
        }

        [Fact]
        public void CorrectModeFormsAreToldApartByFieldCount()
        {
            Assert.True(_codec.DeserialCorrectMode("True,5,False", out bool on, out long mode, out bool lowGray));
            Assert.Equal((true, 5L, false), (on, mode, lowGray));

            Assert.True(_codec.DeserialCorrectMode("1,2,3,4,True,7", out Rectangle area, out on, out mode));
            Assert.Equal(new Rectangle(1, 2, 3, 4), area);
            Assert.Equal(7, mode);
            Assert.False(_codec.DeserialCorrectMode("True,7", out area, out on, out mode));

            Assert.True(_codec.DeserialCorrectMode("False,9", out on, out mode));
            Assert.False(_codec.DeserialCorrectMode("1,2,3,4,True,7", out on, out mode));
        }

        [Fact]
        public void QuicklyAdjustLinesNeedsAreaAndData()
        {
            Assert.True(_codec.DeserializeQuicklyAdjustLinesInfo("0,0,8,4|1,2,65535", out Rectangle area, out ushort[] data));
            Assert.Equal(new Rectangle(0, 0, 8, 4), area);
            Assert.Equal(new ushort[] { 1, 2, 65535 }, data);
            Assert.False(_codec.DeserializeQuicklyAdjustLinesInfo("0,0,8,4|1,70000", out area, out data));
            Assert.False(_codec.DeserializeQuicklyAdjustLinesInfo("0,0,8,4", out area, out data));
        }

        [Fact]
        public void FirstScannerIdRoundTrips()
        {
            var guid = System.Guid.NewGuid();
            string text = _codec.SerialFirstScannerIDData(true, "mode7", guid);
            Assert.True(_codec.DeserialFirstScannerIDData(text, out bool valid, out string modeId, out System.Guid back));
            Assert.Equal((true, "mode7", guid), (valid, modeId, back));
            Assert.False(_codec.DeserialFirstScannerIDData("True,mode7,not-a-guid", out valid, out modeId, out back));
        }

        [Fact]
        public void JsonHelpersReturnDefaultOnBadTextAndDropTheXmlRoot()
        {
            Assert.Null(_codec.GetDeJsonSerialization<HWDisplayParameterTemp>("{not json"));
            Assert.Equal(new Rectangle(1, 2, 3, 4), _codec.GetDeJsonSerialization<Rectangle>(_codec.GetJsonSerialization(new Rectangle(1, 2, 3, 4))));

            var doc = new XmlDocument();
            doc.LoadXml("<FunctionList><Item>A</Item></FunctionList>");
            Assert.Equal("{\"Item\":\"A\"}", _codec.GetJsonSerialization(doc.SelectSingleNode("FunctionList"), true));
        }

        [Fact]
        public void BytesTravelAsBase64()
        {
            string text = _codec.SerializeByte(new byte[] { 0, 1, 254 });
            Assert.True(_codec.DeserializeByte(text, out byte[] back));
            Assert.Equal(new byte[] { 0, 1, 254 }, back);
            Assert.False(_codec.DeserializeByte("***", out back));
        }
    }
}
