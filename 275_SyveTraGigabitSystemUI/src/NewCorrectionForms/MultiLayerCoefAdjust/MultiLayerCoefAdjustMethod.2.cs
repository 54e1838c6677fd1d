/*
 * Scales correction coefficients in place by three gains: Item1 for red, Item2 for green and Item3
 * for blue. It walks every SelectedRectCoefs array held by the coefficients in _adjustCoefsDic.
 * The layerEnum argument picks the layout. H_Layer packs each channel as a 12-bit value split
 * across two words and clamps it to 0x0FFF. L_Layer scales whole 16-bit words, clamped to
 * ushort.MaxValue, for every layer or just the selected one. When the global LayerEnum is
 * H_And_L_Layer, the adjusted groups are then added to _multiLayerUploadCorrectionCoefDic.
 */
using Nova.Database;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.UI.NewCorrectionForms.MultiLayerCoefAdjust
{
    /// <summary>
    /// 多层系数微调方法类：实现各类系数的微调算法
    /// </summary>
    internal class MultiLayerCoefAdjustMethod
    {
        /// <summary>
        /// 矫正数据微调
        /// </summary>
        internal void AreaCorrectionCoefAdjust(Dictionary<byte, List<BaseCoef>> _multiLayerUploadCorrectionCoefDic, Dictionary<byte, List<BaseCoef>> _adjustCoefsDic, Tuple<double, double, double> gammaRanges, MultiLayerCoefType layerEnum, string key = "")
        {
            // When all three gains are exactly 1 the scaling is skipped, but the groups are still
            // added at the end.
            if (gammaRanges.Item1 != 1 || gammaRanges.Item2 != 1 || gammaRanges.Item3 != 1)//增加各个增益系数倍比为1的情况
            {
                // ElementAt walks the dictionary values by position, and the gains apply to every
                // entry of every list with no filtering by key.
                for (int i = 0; i < _adjustCoefsDic.Count; i++)
                {
                    for (int j = 0; j < _adjustCoefsDic.Values.ElementAt(i).Count; j++)
                    {
                        for (int n = 0; n < _adjustCoefsDic.Values.ElementAt(i)[j].Coefs.Count; n++)
                        {
                            if (layerEnum == MultiLayerCoefType.H_Layer)
                            {
                                var imp = SingleCoefUploadImpFactory.GetImplement(CoefType2.AdjustCommonCorrection, CustomType.SYVOTIX);
                                //一个校正系数中有几个组，例如 H_R_valid，有 8 - 12，一共有3组，Width == 3
                                //或者有 8，一共有1组，Width == 1
                                var Height = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs.Length / imp.GetWidthRate();

                                int Width = imp.GetWidthRate();
                                // Height is the integer quotient of the array length by Width.
                                // With Width 9 and 27 words there are 3 rows and row 1 starts at
                                // index 9; any words past the last full row are not scaled.
                                for (int num = 0; num < Height; num++)
                                {
                                    ushort valueR_24_23 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[Width * num];
                                    ushort valueR_22_21 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[1 + Width * num];
                                    // Red takes its low 8 bits from the first word and bits 8 to
                                    // 11 from the same bits of the second word. Example: words
                                    // 0xAB34 and 0x0C56 give 0x0C34 (3124). A gain of 1.1 gives
                                    // 3436.4, rounded to 3436 (0x0D6C), so the words become 0xAB6C
                                    // and 0x0D56.
                                    ushort valueR_23 = (ushort)((valueR_24_23 & 0x00FF) | (valueR_22_21 & 0x0F00));
                                    // The scaled value is rounded, held at the 12-bit maximum and
                                    // parsed back as ushort.
                                    valueR_23 = ushort.Parse(Math.Min(0x0FFF, Math.Round(valueR_23 * gammaRanges.Item1)).ToString());
                                    // Only the low byte and one nibble are written back, so the
                                    // other bits of each word keep their old values.
                                    _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[Width * num] = (ushort)(valueR_24_23 & 0xFF00 | (valueR_23 & 0x00FF));
                                    _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[1 + Width * num] = (ushort)((valueR_22_21 & 0xF0FF) | (valueR_23 & 0x0F00));


                                    ushort valueG_12_11 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[3 + Width * num];
                                    ushort valueG_10_9 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[4 + Width * num];
                                    // Green differs: its high nibble sits in bits 4 to 7 of the
                                    // second word and is shifted up by 4. Example: 0x1234 and
                                    // 0x00A0 give 0x0A34.
                                    ushort valueG_11 = (ushort)((valueG_12_11 & 0x00FF) | ((valueG_10_9 & 0x00F0) << 4));
                                    // Math.Round rounds half to even by default, so 2.5 becomes 2
                                    // and 3.5 becomes 4. A negative gain produces a negative
                                    // string, which ushort.Parse rejects with an exception.
                                    valueG_11 = ushort.Parse(Math.Min(0x0FFF, Math.Round(valueG_11 * gammaRanges.Item2)).ToString());
                                    _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[3 + Width * num] = (ushort)(valueG_12_11 & 0xFF00 | (valueG_11 & 0x00FF));
                                    // The new high nibble is shifted back into bits 4 to 7, and
                                    // the 0xFF0F mask keeps the second word's other bits.
                                    _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[4 + Width * num] = (ushort)((valueG_10_9 & 0xFF0F) | ((valueG_11 & 0x0F00) >> 4));

                                    ushort valueB_0_1 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[6 + Width * num];
                                    ushort valueB_2_3 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[7 + Width * num];
                                    // Blue uses the same split as red, at word offsets 6 and 7 of
                                    // the row.
                                    ushort valueB_1 = (ushort)((valueB_0_1 & 0x00FF) | (valueB_2_3 & 0x0F00));
                                    valueB_1 = ushort.Parse(Math.Min(0x0FFF, Math.Round(valueB_1 * gammaRanges.Item3)).ToString());
                                    _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[6 + Width * num] = (ushort)(valueB_0_1 & 0xFF00 | (valueB_1 & 0x00FF));
                                    _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[7 + Width * num] = (ushort)((valueB_2_3 & 0xF0FF) | (valueB_1 & 0x0F00));
                                }
                            }
                            else if (layerEnum == MultiLayerCoefType.L_Layer)
                            {
                                var imp = SingleCoefUploadImpFactory.GetImplement(CoefType2.MultiLayerBrightCorrectionAdjust, CustomType.SYVOTIX);
                                //一个校正系数中有几个组，例如 H_R_valid，有 8 - 12，一共有3组，Width == 3
                                //或者有 8，一共有1组，Width == 1
                                int Width = imp.GetWidthRate();
                                // Each row holds one red, green and blue triple per layer, step
                                // words apart. Width 9 with 3 layers gives step 3, so layer 2 uses
                                // offsets 3, 4 and 5. Integer division drops any remainder.
                                int step = Width / CorrectionGlobal.MultiLightLayers_scan;
                                var Height = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs.Length / imp.GetWidthRate();
                                // This check reads the global LayerEnum, not the layerEnum
                                // argument. The multi-layer flow scales every layer; the
                                // single-layer flow scales only the selected one.
                                if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer)//多层流程
                                {
                                    for (int num = 1; num <= CorrectionGlobal.MultiLightLayers_scan; num++)
                                    {
                                        for (int id = 0; id < Height; id++)
                                        {
                                            ushort valueR_24_23 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[(num - 1) * step + Width * id];
                                            // Whole words are scaled and clamped to
                                            // ushort.MaxValue rather than to 12 bits, so 60000
                                            // with gain 1.2 stays at 65535.
                                            double valueR_24_23_mul = Math.Min(ushort.MaxValue, Math.Round(valueR_24_23 * gammaRanges.Item1));
                                            var vR_24_23 = ushort.Parse(valueR_24_23_mul.ToString());
                                            _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[(num - 1) * step + Width * id] = vR_24_23;

                                            ushort valueG_12_11 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[1 + (num - 1) * step + Width * id];
                                            double valueG_12_11_mul = Math.Min(ushort.MaxValue, Math.Round(valueG_12_11 * gammaRanges.Item2));
                                            var vG_12_11 = ushort.Parse(valueG_12_11_mul.ToString());
                                            _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[1 + (num - 1) * step + Width * id] = vG_12_11;

                                            ushort valueB_0_1 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[2 + (num - 1) * step + Width * id];
                                            double valueB_0_1_mul = Math.Min(ushort.MaxValue, Math.Round(valueB_0_1 * gammaRanges.Item3));
                                            var vB_0_1 = ushort.Parse(valueB_0_1_mul.ToString());
                                            _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[2 + (num - 1) * step + Width * id] = vB_0_1;
                                        }
                                    }
                                }
                                else//单层流程处理
                                {
                                    // The layer number is SelectLayerEnum's hash code plus 1, so a
                                    // hash of 1 with step 3 scales offsets 3, 4 and 5 of each row.
                                    var num = CorrectionGlobal.SelectLayerEnum.GetHashCode() + 1;
                                    for (int id = 0; id < Height; id++)
                                    {
                                        _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[(num - 1) * step + Width * id] = ushort.Parse(Math.Min(ushort.MaxValue, Math.Round(_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[(num - 1) * step + Width * id] * gammaRanges.Item1)).ToString());
                                        _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[1 + (num - 1) * step + Width * id] = ushort.Parse(Math.Min(ushort.MaxValue, Math.Round(_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[1 + (num - 1) * step + Width * id] * gammaRanges.Item2)).ToString());
                                        _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[2 + (num - 1) * step + Width * id] = ushort.Parse(Math.Min(ushort.MaxValue, Math.Round(_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[n].SelectedRectCoefs[2 + (num - 1) * step + Width * id] * gammaRanges.Item3)).ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Dictionary.Add throws if a key is already present. The same List objects are stored,
            // so later changes made through either dictionary are seen by both.
            if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer)//多层流程
            {
                foreach (var keyValue in _adjustCoefsDic)
                {
                    _multiLayerUploadCorrectionCoefDic.Add(keyValue.Key, keyValue.Value);
                }
            }
        }
    }
}
