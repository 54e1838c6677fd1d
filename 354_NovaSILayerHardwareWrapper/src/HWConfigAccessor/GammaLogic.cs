/*
 * Builds a gamma lookup table for a receiver card and sends it to hardware. The private table
 * builder either reuses the card's stored custom red table or asks the chip manager's script layer
 * to compute one from the card's capability data. It then caches eight-bit results back into the
 * card's red, green and blue gamma info. The public send method packs that table, and optionally
 * the gamma value, into a request for the data accessor.
 */
using Common.Log;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.DisplayParam;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using System;
using System.Linq;
using Nova.DMLayer.Common.Data;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// Description: 伽马数据
    /// </summary>
    public class GammaLogic : NormalSingleton<GammaLogic>
    {
        /// <summary>
        /// Gamma表带有偏移时的偏移值（-1），每颗芯片的寄存器组值都不一样，以FM6363的为基础
        /// </summary>
        private const int offsetConst = -1;

        /// <summary>
        /// Gamma表不带偏移时的偏移值（0）,每颗芯片的寄存器组值都不一样
        /// </summary>
        private const int withoffsetConst = 0;

        #region Private Methods

        /// <summary>
        /// 获得伽马表
        /// </summary>
        /// <param name="ReceiverCard">接收卡参数</param>
        /// <param name="gamma">Gamma值</param>
        /// <param name="depth">源位深</param>
        /// <param name="isXBit">检测原图位深</param>
        /// <returns>伽马表</returns>
        private GammaInfo GettGammaTable(ReceiverCard ReceiverCard, double gamma = 2.8, SourceBitDepth depth = SourceBitDepth.EightBit, bool isXBit = false)
        {
            GammaParameter gammaParameter;
            // A custom gamma with an eight-bit source returns the stored red table as-is, so the
            // gamma argument is ignored on that path.
            if (ReceiverCard.VarData.DisplayParam.Gamma.IsCustomGamma && depth == SourceBitDepth.EightBit)
                return ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo;
            else
            {
                // Cell scale and low-gray setting are fixed here, while refresh count, subfields
                // and gray depth come from the card's constant capability data.
                gammaParameter = new GammaParameter()
                {
                    Gamma = gamma,
                    RefNumPerVs = ReceiverCard.ConstData.CapabilityParam.RefNumPerVs,
                    SubFields = ReceiverCard.ConstData.CapabilityParam.SubFields,
                    Bit = depth,
                    IsXBit = isXBit,
                    GrayScale = (int)ReceiverCard.ConstData.CapabilityParam.GrayDepth,
                    CellScale = 16,
                    LowGraySet = 0.0625
                };
                //加入7、5、3系驱动芯片系统移动路径，开环伽玛需要regvalue计算
                if(ReceiverCard!=null&&ReceiverCard.ConstData.ChipRegisterGroups!=null&&ReceiverCard.ConstData.ChipRegisterGroups.Length > 0)
                    gammaParameter.ChipRegisterGroups = ReceiverCard.ConstData.ChipRegisterGroups;
                try
                {
                    // The driver chip type of the first module decides which chip script computes
                    // the table.
                    var objResult = ChipManager.Instance.CallToJs(
                        (ModuleChipType)ReceiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType,
                        "getNewGammaTable",
                        new object[]
                        {
                            true,
                            gammaParameter
                        }
                    );

                    // Without a script result there is no table and nothing is cached into the
                    // card.
                    if (objResult == null)
                    {
                        return null;
                    }

                    // The script returns JSON text that is parsed as an array of unsigned
                    // integers.
                    UInt32[] array8 = JsonConvert.DeserializeObject<UInt32[]>(objResult.ToString());
                   
                    // In these two connection modes each entry is multiplied by 4, so a driver
                    // value of 1023 becomes 4092.
                    if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.TionWindow ||
                        SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.ListenLanSocket)
                    {
                        //从驱动层得到的数据是为10位，数据发送需要16位bit,所以这里要转换下(比完全转化为16位精度小0.045)
                        array8 = array8.ToList().Select(r => r * 4).ToArray();
                    }

                    GammaInfo result = new GammaInfo()
                    {
                        Value = (float)gamma,
                        GammaTable = array8
                    };

                    // Only eight-bit tables are written back into the card, so later custom-gamma
                    // reads see the most recent eight-bit result.
                    if (result != null && depth == SourceBitDepth.EightBit)
                    {
                        ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo = result;
                        ReceiverCard.VarData.DisplayParam.Gamma.GGammaInfo = result;
                        ReceiverCard.VarData.DisplayParam.Gamma.BGammaInfo = result;
                        ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo.Value = (float)gamma;
                        ReceiverCard.VarData.DisplayParam.Gamma.GGammaInfo.Value = (float)gamma;
                        ReceiverCard.VarData.DisplayParam.Gamma.BGammaInfo.Value = (float)gamma;
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    // Any failure in the script call, parsing or caching is logged and reported to
                    // the caller as a null table.
                    LogHelper.WriteLog("GammaLogic.GettGammaTable", ex, ErrLevel.Error, PathEnum.Error);
                    return null;
                }
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// 在传输器模式下，加伽玛表
        /// </summary>
        /// <param name="recivecard">接收卡对象</param>
        /// <param name="gamma">伽玛值</param>
        /// <param name="isXBit">检测原图位深</param>
        /// <param name="sendGammaData">伽玛数据是否发送</param>
        /// <returns>发送是否成功</returns>
        public bool SendGammaTableAll(ReceiverCard recivecard, double gamma = 2.8, bool isXBit = false, bool sendGammaData = false)
        {
            bool flag = false;
            try
            {
                PackageRequest patchJsonData = new PackageRequest();
                // Only the hardware-library connection mode sends anything; in every other mode
                // the method returns false without sending.
                if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.HardwareLib)
                {
                    // If no table comes back, the byte conversion below throws, which the outer
                    // handler logs, and the method returns false.
                    GammaInfo array2 = GettGammaTable(recivecard, gamma, SourceBitDepth.EightBit, isXBit);
                    patchJsonData.DataThree =SendPackage.GetBinArray(array2.TwoToByte(2), 83886080u);
                    // The send result is kept so a later gamma-value send can only lower it, not
                    // raise it.
                    flag = DataAccessor.Instance.SendData(patchJsonData);
                    if (sendGammaData)
                    {
                        // The gamma value is sent as one byte holding ten times its value, so 2.8
                        // is sent as 28.
                        patchJsonData.DataThree = SendPackage.GetBinArray(new byte[] { (byte)((gamma) * 10) }, 33554432u);
                        // The result reflects both the table send and the gamma-value send.
                        flag = DataAccessor.Instance.SendData(patchJsonData) && flag;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged by message only and are not rethrown.
                LogHelper.WriteLog("GammaLogic.SendGammaTableAll", ex.Message, ErrLevel.Error);
            }
            return flag;
        }
        #endregion
    }
}
