using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Members of ScannerPropertyDataProcess that only the other copy of the class,
    /// ScannerPropertyDataProcess.cs (left out of the build as a repeat of
    /// ScannerPropertyDataProcess.ScanBoardData.cs), holds; taken over from it unchanged.
    /// </summary>
    partial class ScannerPropertyDataProcess
    {
        private const int MODULERUNLINETABLEMAXPOINTS = 512;

        /// <summary>
        /// 增加的功能点参数。
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public byte[] GetAdditionalFunParamPackage(ScanBoardProperty scanBdProperty)
        {
            return new byte[] 
            { 
                scanBdProperty.OpenEMCFunValue1,
                scanBdProperty.OpenEMCFunValue2, 
                (byte)(scanBdProperty.IsCloseLcdBacklight == false?0x55:0) 
            };
        }

        /// <summary>
        /// 获取灯板Flash的拓扑值数据。
        /// </summary>
        /// <param name="scanBoardProp">指向扫描板属性的引用。</param>
        /// <returns></returns>
        public byte[] GetLightPlankFlashData1(ref ScanBoardProperty scanBoardProp)
        {
            return LightPlankFlashTopologyValueChangeByte1(scanBoardProp);
        }


        /// <summary>
        /// 是否使用扩展走线表写模组走线表，当模组点数小于512点或者不需要使用扩展走线表时，返回false。
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public bool ShouldUseModuleRunLineTableExt(ScanBoardProperty scanBdProp)
        {
            return scanBdProp != null
                && scanBdProp.StandardLedModuleProp != null
                && global::LCT.Global.Global.CommonGlobal.IsModuleRunLineTableExt  //这里需要取自GLobal里的东西，表示当前扩展走线表是否打开。
                && scanBdProp.StandardLedModuleProp.TotalPointInTable > MODULERUNLINETABLEMAXPOINTS;
        }

        /// <summary>
        /// 获取灯板Flash的拓扑值数据。
        /// </summary>
        /// <param name="scanBdprop"></param>
        /// <returns></returns>
        private byte[] LightPlankFlashTopologyValueChangeByte1(ScanBoardProperty scanBdprop)
        {
            byte[] flashTopologyBytes = new byte[16];
            // 行*列 +1代表灯板Flash配置信息+N行*每行对应的Flash配置信息列表; 
            if (scanBdprop.FlashPTopology.FlashPubTopology != null)
            {
                int topologyLength = scanBdprop.FlashPTopology.FlashPubTopology.FlashRows * scanBdprop.FlashPTopology.FlashPubTopology.FlashCols;
                // Whatever the product, the length is capped at 225 entries, so the buffer is at
                // most (225 + 1) * 16 = 3616 bytes.
                topologyLength = (topologyLength > 225) ? 225 : topologyLength;

                if (scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL == 0x02 &&
                    scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH == 0x05 &&
                    scanBdprop.FlashPTopology.FlashTopologyAndMeaasges != null)
                {
                    // Only valid topology data (marker 0x02 / 0x05 with a message list) produces
                    // header and records. Otherwise 16 zero bytes are returned. The first variant
                    // fills its header even when the marker is absent.
                    flashTopologyBytes = new byte[(topologyLength + 1) * 16];
                    flashTopologyBytes[0] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL;
                    flashTopologyBytes[1] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH;
                    flashTopologyBytes[2] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.BusNum;
                    flashTopologyBytes[3] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.FlashRows;
                    flashTopologyBytes[4] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.FlashCols;
                    int flashTopologyIndex = 1;
                    // Per flash: byte 0 is 0x05 when present, byte 1 the group count, byte 3 the
                    // bus serial number, then the group order from byte 4.
                    foreach (FlashTopologyAndMeaasge flashTopology in scanBdprop.FlashPTopology.FlashTopologyAndMeaasges)
                    {
                        if (flashTopologyIndex > topologyLength)
                        {
                            break;
                        }
                        flashTopologyBytes[16 * flashTopologyIndex] = flashTopology.ThisFlashExist ? (byte)0x05 : (byte)00;
                        flashTopologyBytes[16 * flashTopologyIndex + 1] = (byte)flashTopology.GroupNumInModule;
                        flashTopologyBytes[16 * flashTopologyIndex + 3] = (byte)flashTopology.SerialNumOfThisBus;
                        // Group order bytes start at record offset 4, so up to 12 fit inside one
                        // 16-byte record. More would run into the next record.
                        for (int i = 0; i < flashTopology.GroupOrderInModule.Length; i++)
                        {
                            flashTopologyBytes[16 * flashTopologyIndex + 4 + i] = flashTopology.GroupOrderInModule[i];
                        }
                        flashTopologyIndex++;
                    }
                }
            }
            return flashTopologyBytes;
        }
    }
}
