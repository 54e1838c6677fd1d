/*
 * Runs several single uploads as one job, one after another. InitCoef builds one child per
 * non-empty dictionary entry and wires each child's progress to this job's event and its result to
 * SingleUploadResult. Start reports 0% and starts only the child at the shared iterator. Each
 * child's result then stops it, advances the iterator and starts the next, so the children are
 * chained through their callbacks. A failure ends the chain at once; after the last child, this
 * job reports 100%, elapsed time and the last result.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionCommand;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.BrightnessManager.Correction;
using SyveTra.ExtendScreen.Common;

using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Common.Other.Iterator;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
    /// <summary>
    /// 组合上传类
    /// </summary>
    public sealed class CompositeCoefUpload : BaseCoefUpload
    {
        /// <summary>
        /// 单体上传类 
        /// </summary>
        private Lazy<List<BaseCoefUpload>> _coefUploads = new Lazy<List<BaseCoefUpload>>();

        private Iterator<BaseCoefUpload> _coefUploadIterator = null;

        public CompositeCoefUpload()
        {
            // The base returns an empty iterator, which CreateIterator treats as a marker and
            // swaps for a list iterator the first time it is needed.
            _coefUploadIterator = base.CreateIterator();
        }

        public override void Start()
        {
            _startTimeTick = Environment.TickCount;
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(0));

            Iterator<BaseCoefUpload> iterator = this.CreateIterator();

            // Relies on the shared iterator still being at its first item; only that child is
            // started here.
            BaseCoefUpload coefUpload = iterator.CurrentItem();
            coefUpload.Start();
            base.Start();
        }

        public override void Stop()
        {
            Iterator<BaseCoefUpload> iterator = this.CreateIterator();
            // Rewinds the shared iterator and walks every child, leaving the iterator at its end.
            iterator.First();
            for (; !iterator.IsDone(); iterator.Next())
            {
                var coefUpload = iterator.CurrentItem();
                if (!coefUpload.IsStopped())
                {
                    coefUpload.Stop();
                }
            }
            base.Stop();
        }

        public override void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            base.InitCoef(coefDic);
            // i advances only after a child is made. Removing a null or empty entry keeps i, so
            // the entry now at that position is checked next. The removal changes the caller's
            // dictionary, which base.InitCoef also holds.
            for (int i = 0; i < coefDic.Count;)
            {
                if (coefDic.ElementAt(i).Value == null || coefDic.ElementAt(i).Value.Count == 0)
                {
                    coefDic.Remove(coefDic.ElementAt(i).Key);
                    continue;
                }
                List<BaseCoef> coefs = coefDic.Values.ElementAt(i);

                BaseSingleCoefUpload coefUpload = CoefUploadFactory.GetCoefUpload(_uploadMode);
                coefUpload.CoefUploadPercentChanged += new CoefUploadPercentChangedEventHandler(OnCoefUploadPercentChanged);
                coefUpload.ServerProxy = _serverProxy;
                //确定上传的策略实现比较有必要（系数类型（色彩校正+GAMMA校正）、定制类型（缺少的模式），确定上传字节，始终关注系数类型的问题）
                coefUpload.CustomType = _customType;
                coefUpload.IsUseExtendScreen = IsUseExtendScreen;
                coefUpload.InitSingleCoefUploadImp(coefs[0].GetCoefType());
                // Each child gets a new dictionary holding only entry i, the one entry its
                // InitCoef reads.
                coefUpload.InitCoef(new Func<Dictionary<byte, List<BaseCoef>>>(() =>
                {
                    Dictionary<byte, List<BaseCoef>> dic = new Dictionary<byte, List<BaseCoef>>();
                    dic.Add(coefDic.ElementAt(i).Key, coefDic.ElementAt(i).Value);
                    return dic;
                })());

                coefUpload.SetUploadResultMethod(new Action<ResultData>(SingleUploadResult));
                // Turns off the child's own 0%, 100% and timing messages so that only this job
                // reports them.
                coefUpload.UseSelfPercentInfo = false;

                Add(coefUpload);
                i++;
            }
        }

        #region 转变成组合模式应该有的方法
        protected override void Add(BaseCoefUpload coefUpload)
        {
            if (!_coefUploads.Value.Contains(coefUpload))
            {
                _coefUploads.Value.Add(coefUpload);
            }
        }
        protected override void Remove(BaseCoefUpload coefUpload)
        {
            if (_coefUploads.Value.Contains(coefUpload))
            {
                _coefUploads.Value.Remove(coefUpload);
            }
        }

        protected override Iterator<BaseCoefUpload> CreateIterator()
        {
            if (_coefUploadIterator is NullIterator<BaseCoefUpload>)
            {
                // Made once over the lazily created list and returned every time after, so Start,
                // Stop and SingleUploadResult share one position.
                _coefUploadIterator = new ListIterator<BaseCoefUpload>(_coefUploads.Value);
            }
            return _coefUploadIterator;
        }
        #endregion

        private void SingleUploadResult(ResultData resultData)
        {
            // Called by each child at the end of its run, on that child's worker thread.
            _resultData = resultData;
            var iterator = this.CreateIterator();
            var curcoefUpload = iterator.CurrentItem();

            if (curcoefUpload != null)
            {
                curcoefUpload.Stop();
            }
            iterator.Next();

            #region 解决提前结束的问题
            try
            {
                // A result other than Successful goes straight to the callback, and the remaining
                // children are not started. Exceptions from the callback here are swallowed by the
                // empty catch.
                if (_resultFunc != null && _resultData.ReplyPackageResult != ReplyPackageResult.Successful)
                {
                    _resultFunc(_resultData);
                    return;
                }
            }
            catch
            {
            }
            #endregion
            if (!iterator.IsDone())
            {
                curcoefUpload = iterator.CurrentItem();
                curcoefUpload.Start();
            }
            else
            {
                // 100% is skipped for a DownloadingError result. The elapsed time is raised as an
                // event and also logged.
                if (_resultData != null && _resultData.ReplyPackageResult != ReplyPackageResult.DownloadingError)
                {
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                }
                int endTimeTick = Environment.TickCount;
                OnCoefUploadProcessingInfo(this, new CoefUploadProcessingInfoEventArgs("本次上传共耗时:" + (endTimeTick - _startTimeTick).ToString() + "毫秒"));
                Log.LogDebug("本次上传共耗时:" + (endTimeTick - _startTimeTick).ToString() + "毫秒");
                if (_resultFunc != null)
                {
                    _resultFunc(_resultData);
                } 
            }

        }
    }
}
