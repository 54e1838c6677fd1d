/*
 * Turns per-sender scan-board regions into single-DVI offset records, keeping the same two levels
 * of byte keys. For each outer entry, every inner entry that has scan-board regions gets an offset
 * record. That record holds the valid region's top-left corner and its width and height. Null or
 * empty input at any level returns null or is skipped, so entries without regions are absent from
 * the result.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public class NormalDVIRegionHelper : IDVIRegionHelper
    {
        /// <summary>
        /// Returns null only when the input has no entries. Otherwise it returns a container that
        /// may be empty if no outer entry yielded any offsets.
        /// </summary>
        public SendersDviRegionBase GetSenderDviRegions(SendersScanBDRegion sendersScanBDRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            if (sendersScanBDRegion == null || sendersScanBDRegion.SendersScanBDRegionDic == null ||
                sendersScanBDRegion.SendersScanBDRegionDic.Count == 0) { return null; }
            SingleDVISendersDviRegion singledviSendersDviRegion = new SingleDVISendersDviRegion();
            foreach (KeyValuePair<byte, SendersScanBDRegionOfDVI> kvp in sendersScanBDRegion.SendersScanBDRegionDic)
            {
                SingleDVISenderDviRegion temp = GetSingleDVISenderDviRegion(kvp.Value);
                // Keys come from the source dictionary and are therefore unique, so Add cannot
                // collide.
                if (temp != null) { singledviSendersDviRegion.SingleDVIsenderDviRegionDic.Add(kvp.Key, temp); }
            }
            return singledviSendersDviRegion;
        }

        private SingleDVISenderDviRegion GetSingleDVISenderDviRegion(SendersScanBDRegionOfDVI sendersScanBDRegionOfDVI)
        {
            if (sendersScanBDRegionOfDVI == null || sendersScanBDRegionOfDVI.SendersScanBDRegionDic == null ||
                sendersScanBDRegionOfDVI.SendersScanBDRegionDic.Count == 0) { return null; }
            SingleDVISenderDviRegion singleDVISenderDviRegion = new SingleDVISenderDviRegion();
            foreach (KeyValuePair<byte, OneSenderScanBDRegionOfPort> kvp in sendersScanBDRegionOfDVI.SendersScanBDRegionDic)
            {
                // Null inner entries are skipped here; GetSingleDVIOffset checks for them again
                // and returns null for entries without scan-board regions.
                if (kvp.Value == null) { continue; }
                SingleDVISenderDviRegion.SingleDVIOffset temp = GetSingleDVIOffset(kvp);
                if (temp != null) { singleDVISenderDviRegion.SingleDVIOffsetsDic.Add(kvp.Key, temp); }
            }
            return singleDVISenderDviRegion;
        }

        private SingleDVISenderDviRegion.SingleDVIOffset GetSingleDVIOffset(KeyValuePair<byte, OneSenderScanBDRegionOfPort> oneDVI)
        {
            if (oneDVI.Value == null || oneDVI.Value.OneSenderScanBDRegionsDic == null || oneDVI.Value.OneSenderScanBDRegionsDic.Count == 0) { return null; }
            SingleDVISenderDviRegion.SingleDVIOffset singleDVIOffset = new SingleDVISenderDviRegion.SingleDVIOffset();
            //长宽X ,Y等 
            singleDVIOffset.SingleDviX = oneDVI.Value.region_Valid.X1;
            singleDVIOffset.SingleDviY = oneDVI.Value.region_Valid.Y1;
            // Width and height are differences of the valid region's corners. For example, X1=100
            // and X2=612 give DviWidth 512, and Y1=0 and Y2=256 give DviHeight 256.
            singleDVIOffset.DviWidth = (ushort)(oneDVI.Value.region_Valid.X2 - oneDVI.Value.region_Valid.X1);
            singleDVIOffset.DviHeight = (ushort)(oneDVI.Value.region_Valid.Y2 - oneDVI.Value.region_Valid.Y1);
            return singleDVIOffset;
        }
    }
}
