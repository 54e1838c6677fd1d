/*
 * Scales the brightness coefficients of an adjusted correction in place by three per-channel gamma
 * factors. In two-layer mode it then merges the adjusted entries into the upload dictionary. In
 * the H layer each group holds three 12-bit channel values packed across pairs of 16-bit words. In
 * the L layer each group holds one block of whole 16-bit words per light layer. Scaling is skipped
 * when all three factors equal 1.
 */
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.UI.NewCorrectionForms.MultiLayerCoefAdjust
{
	internal class MultiLayerCoefAdjustMethod
	{
		internal void AreaCorrectionCoefAdjust(Dictionary<byte, List<BaseCoef>> _multiLayerUploadCorrectionCoefDic, Dictionary<byte, List<BaseCoef>> _adjustCoefsDic, Tuple<double, double, double> gammaRanges, MultiLayerCoefType layerEnum, string key = "")
		{
			//调整后视图的处理的参数
			if (!(gammaRanges.Item1 == 1 && gammaRanges.Item2 == 1 && gammaRanges.Item3 == 1))
			{
				ISingleCoefUploadImp _singleUploadTypeImp;
				int rate;
				// Entries are visited by index through ElementAt over Values, so their order
				// follows the dictionary's enumeration order.
				for (int i = 0; i < _adjustCoefsDic.Count; i++)
				{
					for (int j = 0; j < _adjustCoefsDic.Values.ElementAt(i).Count; j++)
					{
						for (int selectedNum = 0; selectedNum < _adjustCoefsDic.Values.ElementAt(i)[j].Coefs.Count; selectedNum++)
						{
							if (layerEnum == MultiLayerCoefType.H_Layer)
							{
								_singleUploadTypeImp = SingleCoefUploadImpFactory.GetImplement(CoefType2.AdjustCommonCorrection, CustomType.SYVOTIX);
								rate = _singleUploadTypeImp.GetWidthRate();
								// count is the number of whole groups of rate words; words past
								// the last full group are left untouched.
								int count = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs.Length / rate;//比特个数
								for (int h = 0; h < count; h++)
								{
									//r亮度  也就是-g2

									UInt16 Uint16ValueR1 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[0 + rate * h];
									UInt16 Uint16ValueR2 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[1 + rate * h];
									// R is 12 bits, taking its low byte from word 0 and bits 8–11
									// from word 1. For example, words 0x1234 and 0x0A00 give
									// 0x0A34 (2612). With factor 1.5 this rounds to 3918 (0xF4E),
									// which is written back as 0x124E and 0x0F00 with the other
									// bits preserved.
									UInt16 Uint16ValueR = (UInt16)((Uint16ValueR1 & 0xFF) | (Uint16ValueR2 & 0x0F00));
									// The rounded product is capped at 0xFFF so it fits the 12
									// bits kept by the masks on write-back.
									Uint16ValueR = UInt16.Parse(Math.Min(Math.Round(Uint16ValueR * gammaRanges.Item1), 0xFFF).ToString());
									_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[0 + rate * h] = (UInt16)((Uint16ValueR1 & 0xFF00) | (Uint16ValueR & 0xFF));
									_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[1 + rate * h] = (UInt16)((Uint16ValueR2 & 0xF0FF) | ((Uint16ValueR & 0x0F00)));


									//g亮度   也就是-b2
									UInt16 Uint16ValueG1 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[3 + rate * h];
									UInt16 Uint16ValueG2 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[4 + rate * h];
									// G is packed differently: its high nibble sits in bits 4–7 of
									// word 4, so it is shifted left by 4 on read and right by 4 on
									// write, and mask 0xFF0F keeps the rest of that word.
									UInt16 Uint16ValueG = (UInt16)((Uint16ValueG1 & 0xFF) | ((Uint16ValueG2 & 0xF0) << 4));
									// Math.Round rounds halves to the even value, so 2.5 becomes 2
									// and 3.5 becomes 4, before the cap applies.
									Uint16ValueG = UInt16.Parse(Math.Min(Math.Round(Uint16ValueG * gammaRanges.Item2), 0xFFF).ToString());
									_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[3 + rate * h] = (UInt16)((Uint16ValueG1 & 0xFF00) | (Uint16ValueG & 0xFF));
									_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[4 + rate * h] = (UInt16)((Uint16ValueG2 & 0xFF0F) | ((Uint16ValueG & 0xF00) >> 4));


									//b亮度    也就是-r2
									UInt16 Uint16ValueB1 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[6 + rate * h];
									UInt16 Uint16ValueB2 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[7 + rate * h];
									// B uses the same layout as R, in words 6 and 7.
									UInt16 Uint16ValueB = (UInt16)((Uint16ValueB1 & 0xFF) | (Uint16ValueB2 & 0x0F00));
									Uint16ValueB = UInt16.Parse(Math.Min(Math.Round(Uint16ValueB * gammaRanges.Item3), 0xFFF).ToString());
									_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[6 + rate * h] = (UInt16)((Uint16ValueB1 & 0xFF00) | (Uint16ValueB & 0xFF));
									_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[7 + rate * h] = (UInt16)((Uint16ValueB2 & 0xF0FF) | ((Uint16ValueB & 0x0F00)));
								}
							}
							else if (layerEnum == MultiLayerCoefType.L_Layer)
							{
								_singleUploadTypeImp = SingleCoefUploadImpFactory.GetImplement(CoefType2.MultiLayerBrightCorrectionAdjust, CustomType.SYVOTIX);
								rate = _singleUploadTypeImp.GetWidthRate();
								// Gives the number of words per light layer within a group. For
								// example, rate 12 and 4 layers give 3, so layer 2 of group 1 uses
								// indices 3+12, 4+12 and 5+12, which are 15, 16 and 17.
								int rangeRate = rate / CorrectionGlobal.MultiLightLayers_scan;
								int count = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs.Length / rate;//比特个数
								// Reads the global layer mode rather than layerEnum: two-layer
								// mode scales every light layer, otherwise only the selected one.
								if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer)
								{
									//循环每一层并且赋值
									for (int x = 1; x <= CorrectionGlobal.MultiLightLayers_scan; x++)
									{
										//循环写数据
										for (int f = 0; f < count; f++)
										{
											UInt16 Uint16ValueR1 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[0 + (x - 1) * rangeRate + rate * f];

											// Here whole words are scaled and capped at 65535
											// rather than 0xFFF, and the first three words of each
											// layer take Item1, Item2 and Item3 in that order.
											double value1 = Math.Min(Math.Round(Uint16ValueR1 * gammaRanges.Item1), UInt16.MaxValue);
											UInt16 Uint16ValueR11 = UInt16.Parse(value1.ToString());
											_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[0 + (x - 1) * rangeRate + rate * f] = Uint16ValueR11;

											UInt16 Uint16ValueR2 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[1 + (x - 1) * rangeRate + rate * f];
											double value2 = Math.Min(Math.Round(Uint16ValueR2 * gammaRanges.Item2), UInt16.MaxValue);
											UInt16 Uint16ValueR22 = UInt16.Parse(value2.ToString());
											_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[1 + (x - 1) * rangeRate + rate * f] = Uint16ValueR22;

											UInt16 Uint16ValueR3 = _adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[2 + (x - 1) * rangeRate + rate * f];
											double value3 = Math.Min(Math.Round(Uint16ValueR3 * gammaRanges.Item3), UInt16.MaxValue);
											UInt16 Uint16ValueR33 = UInt16.Parse(value3.ToString());
											_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[2 + (x - 1) * rangeRate + rate * f] = Uint16ValueR33;
										}
									}
								}
								else
								{
									//循环每一层并且赋值
									int layerIndex = CorrectionGlobal.SelectLayerEnum.GetHashCode() + 1;
									//循环写数据
									for (int f = 0; f < count; f++)
									{
										// Only one layer is scaled here. Its 1-based index is
										// SelectLayerEnum's hash code plus one, which for an
										// int-based enum is its numeric value plus one.
										_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[0 + (layerIndex - 1) * rangeRate + rate * f] = UInt16.Parse(Math.Min(Math.Round(_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[0 + (layerIndex - 1) * rangeRate + rate * f] * gammaRanges.Item1), UInt16.MaxValue).ToString());

										_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[1 + (layerIndex - 1) * rangeRate + rate * f] = UInt16.Parse(Math.Min(Math.Round(_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[1 + (layerIndex - 1) * rangeRate + rate * f] * gammaRanges.Item2), UInt16.MaxValue).ToString());

										_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[2 + (layerIndex - 1) * rangeRate + rate * f] = UInt16.Parse(Math.Min(Math.Round(_adjustCoefsDic.Values.ElementAt(i)[j].Coefs[selectedNum].SelectedRectCoefs[2 + (layerIndex - 1) * rangeRate + rate * f] * gammaRanges.Item3), UInt16.MaxValue).ToString());
									}
								}
							}
						}
					}
				}
			}
			//单双层问题在此方法上做
			if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer)
			{
				// This merge runs even when scaling was skipped. Dictionary.Add throws if a key
				// already exists in the upload dictionary, and the lists are stored by reference,
				// so later changes to them show in both dictionaries.
				foreach (var KeyValue in _adjustCoefsDic)
				{
					_multiLayerUploadCorrectionCoefDic.Add(KeyValue.Key, KeyValue.Value);
				}
			}
		}
	}
}
