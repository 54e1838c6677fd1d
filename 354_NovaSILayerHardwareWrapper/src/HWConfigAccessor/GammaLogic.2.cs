/*
 * Computes gamma lookup tables for a receiver card and writes them to the scan board, choosing the
 * transport by the connection mode held in the shared SelectedEquipmentManager singleton.
 * GettGammaTable either returns the card's stored custom table or asks the driver chip's script
 * for a new one, then caches 8-bit results back onto the card. SendGammaTableAll calls it once per
 * source bit depth and sends the results plus an apply command. Failures in both methods are
 * absorbed into a null or false result.
 */
using System;
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.DisplayParam;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.CommunicationProtocol;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using Nova.SILayer.InternalObject;
using Nova.SILayer.FourthGenerationNetworkLayer;
using System.Linq;
using Newtonsoft.Json;
using System.Threading;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
	public class GammaLogic : NormalSingleton<GammaLogic>
	{
        /// <summary>
        /// Passed as the offset argument of the apply send in SendGammaTableAll.
        /// </summary>
        const int offsetConst = -1;
        const int withoffsetConst = 0;

        /// <summary>
        /// Returns null when the script yields nothing or when any step throws, so callers must
        /// null-check every result.
        /// </summary>
        GammaInfo GettGammaTable(ReceiverCard ReceiverCard, double gamma = 2.8, SourceBitDepth depth = SourceBitDepth._8BIT, bool isXBit = false)
        {
            // A custom gamma is honoured only for 8-bit requests; 10- and 12-bit tables are always
            // recomputed from the gamma value.
            if (ReceiverCard.VarData.DisplayParam.Gamma.IsCustomGamma && depth == SourceBitDepth._8BIT)
            {
                GammaInfo GammaInfo = ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo;
                return GammaInfo;
            }
            else
            {
                GammaParameter State = new GammaParameter();
                State.Gamma = gamma;
                State.RefNumPerVs = ReceiverCard.ConstData.CapabilityParam.RefNumPerVs;
                State.SubFields = ReceiverCard.ConstData.CapabilityParam.SubFields;
                State.Bit = depth;
                State.IsXBit = isXBit;

                State.GrayScale = (int)ReceiverCard.ConstData.CapabilityParam.GrayDepth;
                
                // These two are fixed for every card, unlike the capability-derived fields above.
                State.CellScale = 16;
                State.LowGraySet = 0.0625;

                // When the card has no register groups, the parameter keeps its default
                // ChipRegisterGroups.
                if (ReceiverCard != null && ReceiverCard.ConstData.ChipRegisterGroups != null && ReceiverCard.ConstData.ChipRegisterGroups.Length > 0)
                {
                    State.ChipRegisterGroups = ReceiverCard.ConstData.ChipRegisterGroups;
                }                
                //使用新函数
                try
                {
                    // The first module's driver chip type selects the script; an empty ModuleInfos
                    // throws here and the catch turns that into null.
                    object GammaTable = ChipManager.Instance.CallToJs(ReceiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getNewGammaTable", new object[] { true, State });
                    if (GammaTable == null)
                    {
                        return null;
                    }
                    
                    // The script result's string form must be a JSON array of unsigned integers,
                    // for example "[0,4,9]".
                    var bratio = JsonConvert.DeserializeObject<uint[]>(GammaTable.ToString());
                    if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.N4 || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Cx)
                    {
                        // N4 and Cx modes get every entry scaled by four, for example 255 becomes
                        // 1020.
                        bratio = bratio.ToList().Select(r => r *= 4).ToArray();
                    }
                    GammaInfo gammaInfo = new GammaInfo
                    {
                        Value = (float)gamma,
                        GammaTable = bratio
                    };
                    // Only 8-bit results are cached, and the same instance is stored for all three
                    // channels, so changing one channel's table changes all three.
                    if (gammaInfo != null && depth == SourceBitDepth._8BIT)
                    {
                        ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo = gammaInfo;
                        ReceiverCard.VarData.DisplayParam.Gamma.GGammaInfo = gammaInfo;
                        ReceiverCard.VarData.DisplayParam.Gamma.BGammaInfo = gammaInfo;
                        ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo.Value = (float)gamma;
                        ReceiverCard.VarData.DisplayParam.Gamma.GGammaInfo.Value = (float)gamma;
                        ReceiverCard.VarData.DisplayParam.Gamma.BGammaInfo.Value = (float)gamma;
                    }

                    return gammaInfo;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns false when the connection mode is none of N4, Cx or X1, when any table cannot be
        /// computed, or when an exception occurs. When the gamma value is stored, that send must
        /// succeed as well.
        /// </summary>
        public bool SendGammaTableAll(ReceiverCard recivecard, double gamma = 2.8,bool isXBit = false,bool sendGammaData=false)
        {
            // Stays false for any connection mode not handled below.
            bool re = false;
            try
            {
                // Used only by the X1 branch.
                PackageRequest request = new PackageRequest();

                if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.N4 || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Cx)
                {
                    // The variable names follow colours but hold the 8-, 10- and 12-bit tables.
                    // The 8-bit call also overwrites the card's stored R, G and B gamma info, and
                    // when custom gamma is set it returns the stored custom table instead of a
                    // computed one.
                    GammaInfo RGammaInfo = GettGammaTable(recivecard, gamma, SourceBitDepth._8BIT, isXBit);
                    GammaInfo GGammaInfo = GettGammaTable(recivecard, gamma, SourceBitDepth._10BIT, isXBit);
                    GammaInfo BGammaInfo = GettGammaTable(recivecard, gamma, SourceBitDepth._12BIT, isXBit);
                    if (RGammaInfo!=null && GGammaInfo!=null && BGammaInfo!=null)
                    {
                        // Each table is written to three consecutive codes: without isXBit, 8-bit
                        // goes to 0x61–0x63, 10-bit to 0x64–0x66 and 12-bit to 0x67–0x69; with
                        // isXBit the range 0x7F–0x87 is used. These nine results are not checked.
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(RGammaInfo.ToByte(), (isXBit? 0x7F : (uint)0x61));
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(RGammaInfo.ToByte(), (isXBit ? 0x80 : (uint)0x62 ));
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(RGammaInfo.ToByte(), (isXBit ? 0x81 : (uint)0x63 ));
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(GGammaInfo.ToByte(), (isXBit ? 0x82 : (uint)0x64 ));
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(GGammaInfo.ToByte(), (isXBit ? 0x83 : (uint)0x65 ));
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(GGammaInfo.ToByte(), (isXBit ? 0x84 : (uint)0x66 ));
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(BGammaInfo.ToByte(), (isXBit ? 0x85 : (uint)0x67 ));
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(BGammaInfo.ToByte(), (isXBit ? 0x86 : (uint)0x68 ));
                        NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(BGammaInfo.ToByte(), (isXBit ? 0x87 : (uint)0x69 ));

                        FourthGenerationScanBoardGammaApplyPackage CmdPackage = new FourthGenerationScanBoardGammaApplyPackage(0, 3);

                        // The apply command is sent only after all nine tables are written, with a
                        // 2000 timeout. Its result is what the method reports, combined with the
                        // gamma-value send when that is also stored.
                        re = NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(new byte[] { 0, 3 }, 110, offsetConst, 0,2000);
                        if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast)
                        {
                            // In broadcast mode the method waits two seconds after the apply
                            // before any further send.
                            Thread.Sleep(2000);
                        }
                        if (sendGammaData)
                            re = NormalSingleton<FourthScanBdPropertyCXData>.Instance.SendData(new byte[] { (byte)(gamma * 10) }, 160) && re;
                    }
                }
                else if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.X1)
                {
                    GammaInfo RGammaInfo = GettGammaTable(recivecard, gamma, SourceBitDepth._8BIT, isXBit);
                    // If the table is null, TwoToByte throws and the catch below returns false.
                    request.DataThree= SendPackage.GetBinArray(RGammaInfo.TwoToByte(2), 0x05000000u);
                    re = NormalSingleton<DataAccessor>.Instance.SendData(request);

                    if (sendGammaData)
                    {
                        // The same request object is reused, so only DataThree changes between the
                        // table send and the gamma-value send.
                        request.DataThree = SendPackage.GetBinArray(new byte[] { (byte)(gamma * 10)}, 0x02000000u);
                        re = NormalSingleton<DataAccessor>.Instance.SendData(request) && re;
                    }
                }
            }
            catch (Exception ex) { }
            // Holds the last combined send result, or false if an exception was thrown before any
            // result was assigned.
            return re;
        }


	}
}
