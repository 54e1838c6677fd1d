extern alias UI275;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using UI275::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    public class MultiLayerCoefAdjustMethodMendTests
    {
        [Fact]
        public void HLayerGainAboveOneHoldsTwelveBitValueAtMaximum()
        {
            // One 8-word record: red 0xF00 (low byte in word 0, bits 8-11 in word 1), green and blue 0.
            var words = new ushort[8];
            words[1] = 0x0F00;
            var area = new SelectedAreaCoefs(new ScanBoardRegionInfo { Width = 1, Height = 1 }, new Rectangle(0, 0, 1, 1), new Point(0, 0), words, new List<Point>());
            var coef = new BaseCoef(UI275::SyveTra.GigabitSystem.UI.CoefType2.AdjustCommonCorrection) { Coefs = new List<SelectedAreaCoefs> { area } };
            var adjust = new Dictionary<byte, List<BaseCoef>> { { 0, new List<BaseCoef> { coef } } };

            Assembly ui = typeof(BaseCoef).Assembly;
            FieldInfo layer = ui.GetType("SyveTra.GigabitSystem.UI.CorrectionGlobal").GetField("LayerEnum", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            object oldLayer = layer.GetValue(null);
            layer.SetValue(null, MultiLayerCoefType.H_Layer);
            try
            {
                Type methodType = ui.GetType("SyveTra.GigabitSystem.UI.NewCorrectionForms.MultiLayerCoefAdjust.MultiLayerCoefAdjustMethod");
                object method = Activator.CreateInstance(methodType, true);
                methodType.GetMethod("AreaCorrectionCoefAdjust", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(method, new object[] { new Dictionary<byte, List<BaseCoef>>(), adjust, Tuple.Create(1.5, 1.0, 1.0), MultiLayerCoefType.H_Layer, "" });
            }
            finally
            {
                layer.SetValue(null, oldLayer);
            }

            // 0xF00 * 1.5 = 0x1680 does not fit 12 bits; it is held at 0xFFF, not cut to 0x680.
            Assert.Equal(0xFF, words[0] & 0xFF);
            Assert.Equal(0x0F00, words[1] & 0x0F00);
        }
    }
}
