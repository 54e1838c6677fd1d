using System;
using Common.ImageQuality.Enum;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 采集项: one collection job (brightness, colour temperature, gamut, gray) that DispatchHelper
    /// initialises, starts in Index order and pauses, resumes or stops.
    /// </summary>
    public interface ICollectable
    {
        int Index { get; }

        ProcessType ProcessTypeEnum { get; set; }

        CollectTypeEnum CollectTypeEnum { get; }

        CollectStatus CollectStatus { get; set; }

        CollectStateEnum CollectState { get; set; }

        bool IsInit { get; }

        float CollectHz { get; set; }

        Action<ProcessDataModel> CollectProgress { get; set; }

        /// <summary>
        /// Joins the item that this one starts after its own run (null: none); returns whether
        /// it is ready and its collect time.
        /// </summary>
        Tuple<bool, int> InitCollect(ICollectable slaveCollect, object[] pars);

        /// <summary>
        /// Runs the item off the calling thread; action gets the item, its result and a message
        /// when it ends, whatever the outcome.
        /// </summary>
        void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true, params object[] pars);

        void StopCollect();

        void PauseCollect();

        void ContinuedCollect();
    }
}
