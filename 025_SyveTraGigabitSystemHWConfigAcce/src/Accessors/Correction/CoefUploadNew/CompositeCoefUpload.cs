/*
 * Chains several single uploaders into one upload that runs them one after another. InitCoef drops
 * empty lists and builds one child per remaining key, copying the settings and routing percentages
 * and results back here. Start runs the child at the iterator's position. Each child's result
 * arrives in SingleUploadResult, which stops that child, advances the shared iterator, and then
 * either reports a failure, starts the next child, or, after the last child, reports 100 percent,
 * the elapsed time and the final result. Because every method shares one iterator, its position is
 * the upload's progress.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.LctCommon;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Other.Iterator;
using System;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
    /// <summary>
    /// 组合上传理论可以实现延屏处理，采用组合概念进案重复工作、复用代码量
    /// </summary>
    public sealed class CompositeCoefUpload : BaseCoefUpload
    {
        /// <summary>
        /// Starts as a NullIterator and is replaced by a list iterator over _coefUploads on the
        /// first CreateIterator call. The same instance is returned every time after that.
        /// </summary>
        private Iterator<BaseCoefUpload> _coefUploadIterator;

        private Lazy<List<BaseCoefUpload>> _coefUploads = new Lazy<List<BaseCoefUpload>>();

        public CompositeCoefUpload() : base()
        {
            // Calls base.CreateIterator explicitly to get the NullIterator that marks the list
            // iterator as not yet built.
            _coefUploadIterator = base.CreateIterator();
        }

        public override void Start()
        {
            _startTimeTick = System.Environment.TickCount;
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(0));

            // InitCoef must have added the children first, because this starts the child at the
            // shared iterator's current position.
            CreateIterator().CurrentItem().Start();

            base.Start();
        }

        public override void Stop()
        {
            // Rewinds the shared iterator and stops each child that is still running; the loop
            // leaves the iterator done.
            Iterator<BaseCoefUpload> iter = CreateIterator();
            iter.First();
            while (!iter.IsDone())
            {
                BaseCoefUpload coefUpload = iter.CurrentItem();
                if (!coefUpload.IsStopped()) { coefUpload.Stop(); }
                iter.Next();
            }

            base.Stop();
        }

        public override void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            base.InitCoef(coefDic);

            // After a removal, i is decremented so the same position is read again.
            for (int i = 0; i < coefDic.Count; i++)
            {
                if (coefDic.ElementAt(i).Value == null ||
                    coefDic.ElementAt(i).Value.Count == 0)
                {
                    coefDic.Remove(coefDic.ElementAt(i).Key);
                    i--;
                    continue;
                }

                var coefs = coefDic.Values.ElementAt(i);
                // Children are built by the current upload mode and copy the proxy and custom
                // type, so those must be set before InitCoef.
                BaseSingleCoefUpload coefUpload = CoefUploadFactory.GetCoefUpload(_uploadMode);
                coefUpload.CoefUploadPercentChanged += OnCoefUploadPercentChanged;
                coefUpload.ServerProxy = this._serverProxy;
                coefUpload.CustomType = _customType;
                coefUpload.IsUseExtendScreen = IsUseExtendScreen;
                coefUpload.InitSingleCoefUploadImp(coefs[0].GetCoefType());

                // The lambda runs immediately and gives the child a one-entry dictionary holding
                // the current key and list.
                coefUpload.InitCoef(new Func<Dictionary<byte, List<BaseCoef>>>(() => 
                {
                    Dictionary<byte, List<BaseCoef>> _coefDic = new Dictionary<byte, List<BaseCoef>>();
                    _coefDic.Add(coefDic.ElementAt(i).Key, coefDic.ElementAt(i).Value);
                    return _coefDic;
                })());

                // The child's result comes back to this object instead of going to the caller, and
                // the child's own percentage reporting is turned off.
                coefUpload.SetUploadResultMethod(SingleUploadResult);
                coefUpload.UseSelfPercentInfo = false;

                Add(coefUpload);
            }
        }

        /// <summary>
        /// A child that is already in the list is not added a second time.
        /// </summary>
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
                _coefUploadIterator = new ListIterator<BaseCoefUpload>(_coefUploads.Value);
            }
            return _coefUploadIterator;
        }

        /// <summary>
        /// Runs on the finishing child's worker thread, from its finally block. It stops that child
        /// and moves the iterator on before deciding what to do next.
        /// </summary>
        private void SingleUploadResult(ResultData resultData)
        {
            _resultData = resultData;

            var iter = CreateIterator();

            BaseCoefUpload cu = iter.CurrentItem();
            if (cu != null) 
            {
                cu.Stop();
            }

            iter.Next();

            //response result to UI and exit() when failed
            try
            {
                // Any result other than ResultOk is passed to the caller at once, and the
                // remaining children are not started. An exception from the callback is swallowed.
                if (_resultFunc != null &&
                        _resultData.ReplyPackageResult != ReplyPackageResult.ResultOk)
                {
                    _resultFunc(_resultData);
                    return;
                }
            }
            catch
            {
            }

            //continue to invoke when not last one, return when last one
            if (!iter.IsDone())
            {
                // The next child is started from the previous child's thread, so the uploads run
                // strictly one after another.
                cu = iter.CurrentItem();
                cu.Start();
            }
            else
            {
                // After the last child, 100 percent is reported unless the reply was not
                // processed, followed by the total time since Start and the final callback.
                if (_resultData != null && _resultData.ReplyPackageResult != ReplyPackageResult.ResultOkAndReturnMessageNotProcessed)
                {
                    OnCoefUploadPercentChanged(this,
                        new CoefUploadPercentChangedEventArgs(100));
                }

                int endTimeTick = Environment.TickCount;
                OnCoefUploadProcessingInfo(this,
                            new CoefUploadProcessingInfoEventArgs("本次上传共耗时:" + (endTimeTick - _startTimeTick).ToString() + "毫秒"));

                _resultFunc?.Invoke(_resultData);
            }
        }
    }
}
