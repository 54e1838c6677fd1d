/*
 * Converts per-sender scan-board regions into DVI input regions. For each sender and each of its
 * DVI entries it takes the valid region's top-left corner as the DVI offset and the
 * corner-to-corner difference as its width and height. Each nesting level skips null or empty
 * input instead of failing. The outer call returns null only when the whole input is empty;
 * otherwise it returns a container that may hold fewer senders than the input.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper;

public class NormalDVIRegionHelper : IDVIRegionHelper
{
    /// <summary>
    /// The result keys are the sender keys of the input dictionary, so they are unique and the Add
    /// below cannot collide.
    /// </summary>
    public SendersDviRegionBase GetSenderDviRegions(SendersScanBDRegion sendersScanBDRegion, List<SenderRedundancyInfo> senderReduInfoList)
    {
        //发送端扫描板分区  为空 或者 1个扫描板也不存在，则 返回 null
        if (sendersScanBDRegion == null || sendersScanBDRegion.SendersScanBDRegionDic == null || sendersScanBDRegion.SendersScanBDRegionDic.Count == 0)
        {
            // Null here means nothing was supplied at all, as opposed to an empty container, which
            // means no sender had a usable DVI entry.
            return null;
        }
        SingleDVISendersDviRegion singleDVISendersDviRegion = new SingleDVISendersDviRegion();
        foreach (var sendserScanBds in sendersScanBDRegion.SendersScanBDRegionDic)
        {
            // A sender whose scan-board dictionary is null or empty yields null and is left out of
            // the result rather than added as an empty entry.
            SingleDVISenderDviRegion singleDVISenderDviRegion = GetSingleDVISenderDviRegion(sendserScanBds.Value);
            if (singleDVISenderDviRegion != null)
            {
                singleDVISendersDviRegion.SingleDVIsenderDviRegionDic.Add(sendserScanBds.Key, singleDVISenderDviRegion);
            }

        }
        return singleDVISendersDviRegion;
    }
    /// <summary>
    /// 计算单DVI接口的发送端 DVI分区信息
    /// </summary>
    /// <param name="sendersScanBDRegionOfDVI"></param>
    /// <returns></returns>
    private SingleDVISenderDviRegion GetSingleDVISenderDviRegion(SendersScanBDRegionOfDVI sendersScanBDRegionOfDVI)
    {
        //空检查
        //发送端扫描板分区  为空 或者 字典为空 或者 1个扫描板都不存在，则 返回 null
        if (sendersScanBDRegionOfDVI == null || sendersScanBDRegionOfDVI.SendersScanBDRegionDic == null || sendersScanBDRegionOfDVI.SendersScanBDRegionDic.Count == 0)
        {
            // Same null-versus-empty rule as the outer method, applied to one sender.
            return null;
        }
        SingleDVISenderDviRegion singleDVIsenderDviRegion = new SingleDVISenderDviRegion();

        //遍历单DVI接口组对象
        foreach (var oneDVI in sendersScanBDRegionOfDVI.SendersScanBDRegionDic)
        {
            // Null entries and entries without scan boards (see GetSingleDVIOffset) are skipped,
            // so the offset dictionary may have gaps in its keys.
            if (oneDVI.Value != null)
            {
                //单个DVI接口的区域信息
                SingleDVISenderDviRegion.SingleDVIOffset singleDVIOffset = GetSingleDVIOffset(oneDVI);
                if (singleDVIOffset != null)
                {
                    //添加到端口组件字典
                    singleDVIsenderDviRegion.SingleDVIOffsetsDic.Add(oneDVI.Key, singleDVIOffset);
                }
            }
        }

        return singleDVIsenderDviRegion;
    }
    /// <summary>
    /// 单个DVI配置信息
    /// </summary>
    /// <param name="oneDVI"></param>
    /// <returns></returns>
    private SingleDVISenderDviRegion.SingleDVIOffset GetSingleDVIOffset(KeyValuePair<byte, OneSenderScanBDRegionOfPort> oneDVI)
    {
        //判空处理
        if (oneDVI.Value == null || oneDVI.Value.OneSenderScanBDRegionsDic == null || oneDVI.Value.OneSenderScanBDRegionsDic.Count == 0)
        {
            return null;
        }

        // Width and height are exclusive differences of the valid region. For example, X1 = 0, X2
        // = 1920, Y1 = 0, Y2 = 1080 gives offset (0, 0) and size 1920 × 1080. If X2 < X1, the
        // negative difference wraps around in the ushort cast in an unchecked context rather than
        // throwing.
        SingleDVISenderDviRegion.SingleDVIOffset singleDVIOffset = new SingleDVISenderDviRegion.SingleDVIOffset()
        {
            //下发给发送端的DVI分区参数
            SingleDviX = oneDVI.Value.region_Valid.X1,
            SingleDviY = oneDVI.Value.region_Valid.Y1,
            DviWidth = (ushort)(oneDVI.Value.region_Valid.X2 - oneDVI.Value.region_Valid.X1),
            DviHeight = (ushort)(oneDVI.Value.region_Valid.Y2 - oneDVI.Value.region_Valid.Y1)
        };
        return singleDVIOffset;
    }
}
