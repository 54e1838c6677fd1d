/*
 * Builds, prepares and runs a set of measurement collection items held in one shared list.
 * CreateCollect adds one item per requested type, picking an implementation variant from
 * configuration. InitCollect links the gray-scale, colour-temperature and overwrite items,
 * initialises the rest, and gives every item the progress callback. StartCollect runs the
 * sequential items one by one in Index order, blocking until each reports back, while
 * SetCollectStatus sends stop, pause or resume to every item, so the expected order is create,
 * then init, then start.
 */
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.ImageQuality.Interface;
using Common.Log;
using Common.Params;
using Nova.DMLayer.Object.ScanBoard.Mode;
using Nova.SampleFrameWork.Utilities;
using Singleton;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ImageQualityEngine.Collection
{
    public class DispatchHelper
    {
        #region==属性&变量==

        /// <summary>
        /// Shared by every method here; items are only appended, never removed, so requesting the
        /// same type twice leaves two items in the list.
        /// </summary>
        List<ICollectable> Collectables;

        #endregion

        #region==构造函数==

        public DispatchHelper()
        {
            Collectables = new List<ICollectable>();
        }

        #endregion

        #region==方法==
        /// <summary>
        /// 创建采集项
        /// </summary>
        /// <param name="collectTypeEnum"></param>
        /// <param name="pars"></param>
        /// <returns></returns>
        public bool CreateCollect(CollectTypeEnum collectTypeEnum, params object[] pars)
        {
            // Any type without a case falls through to return false, telling the caller that
            // nothing was added.
            switch (collectTypeEnum)
            {
                case CollectTypeEnum.亮度:
                    Collectables.Add(new BrightnessCollect());
                    return true;

                case CollectTypeEnum.色温:
                    // The speed-up variant is chosen only when the speed-up flag is on and the
                    // selected equipment connects over SerialPortSocket or CDUSocket; any other
                    // combination gets the standard item.
                    if (FunctionConfigHelper.ControlParam.IsSpeedUp && (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.SerialPortSocket || SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.CDUSocket))
                        Collectables.Add(new ColorTempretureCollect_SpeedUp());
                    else
                        Collectables.Add(new ColorTempretureCollect());
                    return true;
                case CollectTypeEnum.色温覆盖:
                    ColorTempOverwriteCollection overCollectInfo = new ColorTempOverwriteCollection();
                    overCollectInfo.WhiteOverData = new CA410.MeasureInfo() { X = Convert.ToDouble(pars[0]), Y = Convert.ToDouble(pars[1]) };
                    Collectables.Add(overCollectInfo);
                    return true;

                case CollectTypeEnum.色域:
                    ColorGamutCollect colorGamutCollect = new ColorGamutCollect();
                    if (pars != null && pars.Length > 0)
                        colorGamutCollect._colorGamutInfo.LEDColorGamnut = pars[0] as Nova.DMLayer.Object.ColorGamut;
                    Collectables.Add(colorGamutCollect);
                    return true;
                case CollectTypeEnum.灰阶:
                    // The multi-mode high-bit gamma setting selects the advanced gray-scale item;
                    // either branch logs which strategy was chosen.
                    if (ConstFunctionList.Instance.IsMultiModeHighBitGamma)
                    {
                        Collectables.Add(new GrayCollect_Advance());
                        LogHelper.WriteLog(new MsgInfo { Content = "TBS采集策略", FileNamePath = PathEnum.消息提示信息, ErrLevel = ErrLevel.Info });
                    }
                    else
                    {

                        Collectables.Add(new GrayCollect());
                        LogHelper.WriteLog(new MsgInfo { Content = string.Format("默认采集策略,是否开启加速：{0}", ImageQualityConstConfigValue.Instance.IsSpeedUp), FileNamePath = PathEnum.消息提示信息, ErrLevel = ErrLevel.Info });
                    }
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 设置采集状态
        /// </summary>
        /// <param name="collectStatus"></param>
        /// <returns></returns>
        public bool SetCollectStatus(CollectStatus collectStatus)
        {
            if (Collectables != null && Collectables.Count > 0)
            {
                foreach (var item in Collectables)
                {
                    // Stop is sent only to items not already interrupted; status values other than
                    // interrupt, pause and continue leave items untouched.
                    if (collectStatus == CollectStatus.中断 && item.CollectStatus != CollectStatus.中断)
                        item.StopCollect();
                    else if (collectStatus == CollectStatus.暂停)
                        item.PauseCollect();
                    else if (collectStatus == CollectStatus.继续)
                        item.ContinuedCollect();
                }
                return true;
            }
            // The method returns true both when items were signalled and when the list is empty.
            return true;
        }

        /// <summary>
        /// 开始采集
        /// </summary>
        /// <param name="action"></param>
        /// <param name="isAutoCollect"></param>
        public void StartCollect(Action<ICollectable, object, string> action, Action<bool> itemPro, bool isAutoCollect = true)
        {
            // Only items of the single-sequential process type run here, ordered by Index; other
            // items are never started by this method.
            var list = Collectables.Where(x => x.ProcessTypeEnum == ProcessType.单顺序完成).OrderBy(x => x.Index);
            bool res = true;
            bool isAllow = false;
            try
            {
                foreach (var item in list)
                {
                    // Once an item has failed, the remaining items are not started.
                    if (!res)
                    { break; }
                    // Each pass appends another handler to the combined delegate, so the caller's
                    // own action still runs; the handler marks the run failed unless the item
                    // ended with a normal exit, then releases the wait below.
                    action += (a, b, c) =>
                    {
                        if (item.CollectState != CollectStateEnum.正常退出)
                            res = false;
                        isAllow = true;
                    };

                    item.CollectStatus = CollectStatus.未采集;
                    item.StartCollectAsync(action, isAutoCollect, null);
                    // Polls until a callback sets isAllow, so this thread stays blocked until the
                    // started item reports.
                    while (!isAllow)
                    { ThreadUtils.Delay(Convert.ToInt32(100), 50); }
                    // Reset so the next item waits on its own callback; then a configurable pause
                    // separates consecutive items.
                    isAllow = false;
                    // 灵活增加等待
                    ThreadUtils.Delay(ImageQualityConstConfigValue.Instance.SwitchItemCollectTime, 50);
                }
            }
            catch (Exception)
            {
                // Any exception ends the run and is reported as failure through itemPro.
                res = false;
                isAllow = false;
            }
            // itemPro gets true only when every started item exited normally and no exception
            // occurred.
            itemPro?.Invoke(res);
        }

        /// <summary>
        /// 初始化采集
        /// </summary>
        /// <param name="CollectProgress">进度委托</param>
        /// <returns>是否初始化成功</returns>
        public List<Tuple<CollectTypeEnum, bool, int>> InitCollect(Action<ProcessDataModel> CollectProgress, float collectHz)
        {
            List<Tuple<CollectTypeEnum, bool, int>> list = new List<Tuple<CollectTypeEnum, bool, int>>();
            var tasks = Collectables.Where(x => x.ProcessTypeEnum == ProcessType.单顺序完成).OrderBy(x => x.Index);

            // When both a gray-scale and a colour-temperature item exist, the gray item is
            // initialised with the colour-temperature item as its argument, and that item in turn
            // with the overwrite item if one exists.
            var withColorMatrix = Collectables.FirstOrDefault(x => x.CollectTypeEnum == CollectTypeEnum.灰阶);
            if (withColorMatrix != null)
            {
                var adjustChipItem = Collectables.FirstOrDefault(x => x.CollectTypeEnum == CollectTypeEnum.色温);
                if (adjustChipItem != null)
                {
                    var tupleTimeOutState = withColorMatrix.InitCollect(adjustChipItem, new object[0]);
                    list.Add(new Tuple<CollectTypeEnum, bool, int>(withColorMatrix.CollectTypeEnum, tupleTimeOutState.Item1, tupleTimeOutState.Item2));

                    var timeOutItem = Collectables.FirstOrDefault(x => x.CollectTypeEnum == CollectTypeEnum.色温覆盖);
                    if (timeOutItem != null)
                    {
                        var tupleLightUeItemState = adjustChipItem.InitCollect(timeOutItem, null);
                        list.Add(new Tuple<CollectTypeEnum, bool, int>(adjustChipItem.CollectTypeEnum, tupleLightUeItemState.Item1, tupleLightUeItemState.Item2));
                    }
                }
            }
            foreach (var item in tasks)
            {
                // Items whose IsInit is already true, such as those prepared in the linked step if
                // they set it, are not initialised again but still receive the rate.
                if (item.IsInit == false)
                {
                    var tuple = item.InitCollect(null, null);
                    list.Add(new Tuple<CollectTypeEnum, bool, int>(item.CollectTypeEnum, tuple.Item1, tuple.Item2));
                }

                item.CollectHz = collectHz;
            }
            // The progress callback reaches every item, including ones outside the sequential
            // list.
            Collectables.ForEach(x =>
            {
                x.CollectProgress = CollectProgress;
            });
            // One entry per InitCollect call made, holding the item's type and the two values it
            // returned; empty when nothing needed initialising.
            return list;
        }

        #endregion
    }
}
