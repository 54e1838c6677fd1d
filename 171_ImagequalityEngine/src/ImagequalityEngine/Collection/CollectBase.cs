using System;
using System.Threading;
using CA410;
using Common.ImageQuality.Enum;
using Common.ImageQuality.CommonData;
using ImageQuality;
using Nova.SampleFrameWork.Utilities;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// What every collection item shares: its state, the pause/resume/stop commands (taken at
    /// the item's next CheckCollectStatus), the item it starts after its own run, and one probe
    /// reading of a shown gray.
    /// </summary>
    public abstract class CollectBase : ICollectable
    {
        protected ICollectable _slaveCollect;

        /// <summary>
        /// The item's share of the progress bar.
        /// </summary>
        protected int _totalCollectTime = 100;

        public abstract int Index { get; }

        public ProcessType ProcessTypeEnum { get; set; } = ProcessType.单顺序完成;

        public abstract CollectTypeEnum CollectTypeEnum { get; }

        public CollectStatus CollectStatus { get; set; }

        public CollectStateEnum CollectState { get; set; }

        public bool IsInit { get; protected set; }

        public float CollectHz { get; set; }

        public Action<ProcessDataModel> CollectProgress { get; set; }

        public virtual Tuple<bool, int> InitCollect(ICollectable slaveCollect, object[] pars)
        {
            _slaveCollect = slaveCollect;
            // A joined item runs inside this one, not on its own.
            if (slaveCollect != null)
                slaveCollect.ProcessTypeEnum = ProcessType.随主项完成;
            IsInit = true;
            return new Tuple<bool, int>(true, _totalCollectTime);
        }

        public abstract void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true, params object[] pars);

        public void StopCollect()
        {
            CollectStatus = CollectStatus.中断;
        }

        public void PauseCollect()
        {
            CollectStatus = CollectStatus.暂停;
        }

        public void ContinuedCollect()
        {
            CollectStatus = CollectStatus.继续;
        }

        /// <summary>
        /// Waits while the item is paused.
        /// </summary>
        protected void CheckCollectStatus()
        {
            while (CollectStatus == CollectStatus.暂停)
                ThreadUtils.Delay(100, 10);
        }

        /// <summary>
        /// Whether a probe is there to read: false when the probe is one that is not connected.
        /// </summary>
        protected static bool IsLightGunReady()
        {
            var gun = LightGunCommon.Instance.LightGunCommand as ILingtGunable;
            return LightGunCommon.Instance.LightGunCommand != null && (gun == null || gun.IsConnected);
        }

        /// <summary>
        /// Shows a white gray on the whole screen, waits for it to settle and reads the probe;
        /// null when the probe gives no reading.
        /// </summary>
        protected static MeasureInfo MeasureWhite(int gray)
        {
            ImageQualityCommon.Instance.ImageQualityCommand.ColorTemptureCollectionHitScreen(gray);
            Thread.Sleep(ImageQualityConstConfigValue.Instance.LightGunThreadTime);
            Tuple<double, double, double> data;
            if (!LightGunCommon.Instance.LightGunCommand.Read(out data) || data == null)
                return null;
            return new MeasureInfo { X = data.Item1, Y = data.Item2, Lum = data.Item3 };
        }
    }
}
