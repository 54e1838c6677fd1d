using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using SyveTra.CorrectionProtocol;
using Xunit;

namespace Tests.SyveTraCorrectionProtocol
{
    public class CorrectionProtocolTests
    {
        [Fact]
        public void DisplayScreenInfoCrossesTheLinkAsJson()
        {
            var info = new DisplayScreenInfo { Index = 2, CommPort = "COM3" };
            var guid = Guid.NewGuid();
            info.MrvInfoList.Add(new MrvInfo { MrvID = "1@2@3", IsValid = true, Guid = guid, SenderIndex = 1, PortIndex = 2, ConnectIndex = 3 });

            var back = JsonConvert.DeserializeObject<DisplayScreenInfo>(JsonConvert.SerializeObject(info));

            Assert.Equal(2, back.Index);
            Assert.Equal("COM3", back.CommPort);
            MrvInfo card = Assert.Single(back.MrvInfoList);
            Assert.Equal("1@2@3", card.MrvID);
            Assert.True(card.IsValid);
            Assert.Equal(guid, card.Guid);
            Assert.Equal(1, card.SenderIndex);
            Assert.Equal(2, card.PortIndex);
            Assert.Equal(3, card.ConnectIndex);
        }

        [Fact]
        public void EachPatternParameterNamesItsPattern()
        {
            Assert.Equal(DisplayPatternType.DisplayPatternTypeChessboard, new HWDisplayParameterChessboard().PatternType);
            Assert.Equal(OddAndEven.Odd, new HWDisplayParameterChessboard().Odevity);
            Assert.Equal(DisplayPatternType.DisplayPatternTypeReceive, new HWDisplayParameterReturn().PatternType);
            Assert.Equal(DisplayPatternType.DotScreenYXPType, new HWDisplayParameterYiXingPing().PatternType);
            Assert.NotEqual(DisplayPatternType.ChessboardScreen, DisplayPatternType.ReturnScreen);
        }

        [Fact]
        public void PixelArea2IsSixteenBytes()
        {
            Assert.Equal(16, Marshal.SizeOf(typeof(PixelArea2)));
        }
    }
}
