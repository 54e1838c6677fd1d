/*
 * Runs several coefficient uploads one after another, one child upload per non-empty dictionary
 * entry. InitCoef builds each child with this object's proxy, custom type and extend-screen
 * setting, forwards its progress and resume events, and sends its result to SingleUploadResult.
 * Start starts the child at the shared iterator's position. Each child's result stops that child
 * and advances the iterator, then either ends the run on a non-success result or starts the next
 * child. After the last child it reports 100 percent, the elapsed time and the final result.
 * InitCoef must run before Start.
 */
using SyveTra.CorrectionProtocol;
using Nova.Lct.Framework.Common.Other.Iterator;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// Coefs upload using composite pattern.
    /// </summary>
    sealed internal class CompositeCoefUpload : BaseCoefUpload
    {
        /// <summary>
        /// Children in the order Add received them, which is the order they run; Add ignores a
        /// child that is already in the list.
        /// </summary>
        private readonly System.Lazy<List<BaseCoefUpload>> _coefUploads = new
            System.Lazy<List<BaseCoefUpload>>();

        /// <summary>
        /// Coef upload iterator.
        /// </summary>
        private Iterator<BaseCoefUpload> _coefUploadIterator = null;

        internal CompositeCoefUpload()
        {
            // The field starts as the base class iterator. CreateIterator replaces it with a list
            // iterator over _coefUploads only while it is a NullIterator, so later calls share one
            // iterator and one position.
            _coefUploadIterator = base.CreateIterator();
        }

        /// <summary>
        /// Execute coef upload.
        /// </summary>
        internal override void Start()
        {
            // The composite does the timing and the 0 percent report itself, because InitCoef
            // turns off each child's own percent info.
            _startTimeTick = System.Environment.TickCount;
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(0));
            Iterator<BaseCoefUpload> coefUploadIterator = CreateIterator();
            // Only the child at the current position is started here; the others are started one
            // at a time from SingleUploadResult.
            var coefUpload = coefUploadIterator.CurrentItem();
            coefUpload.Start();
            base.Start();
        }

        /// <summary>
        /// Stop coef upload.
        /// </summary>
        internal override void Stop()
        {
            Iterator<BaseCoefUpload> coefUploadIterator = CreateIterator();
            for (coefUploadIterator.First(); !coefUploadIterator.IsDone(); 
                coefUploadIterator.Next())
            {
                var coefUpload = coefUploadIterator.CurrentItem();
                if (false == coefUpload.IsStopped())
                {
                    coefUpload.Stop();
                }
            }
            base.Stop();
        }

        /// <summary>
        /// Coefs used to be uploaded to LED display controller.
        /// </summary>
        /// <param name="coefDic">Coefs to be uploaded. The first parameter represent an index
        /// in composite upload, it used to decide the order of uploads. The second 
        /// parameter represent coefs to be uploaded.</param>
        internal override void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            base.InitCoef(coefDic);
            // i is advanced only when an entry is kept. After an empty or null list is removed,
            // the same index is read again.
            for (int i = 0; i < coefDic.Count; )
            {
                if (coefDic.ElementAt(i).Value == null || coefDic.ElementAt(i).Value.Count == 0)
                {
                    coefDic.Remove(coefDic.ElementAt(i).Key);
                    continue;
                }
                var coefs = coefDic.Values.ElementAt(i);
                var coefUpload = CoefUploadFactory.GetCoefUpload(_uploadMode);
                coefUpload.CoefUploadPercentChanged += OnCoefUploadPercentChanged;
                coefUpload.ResumeChanged += OnResumeChanged;
                coefUpload.ServerProxy = _serverProxy;
                coefUpload.CustomType = _customType;
                coefUpload.IsUseExtendScreen = IsUseExtendScreen;
                // The type of the list's first coefficient picks the child's implementation, which
                // is created only if the child has none yet.
                coefUpload.InitSingleCoefUploadImp(coefs[0].GetCoefType());
                // The lambda runs at once, so the child gets a one-entry dictionary holding the
                // current key and list, and keeps the composite index byte.
                coefUpload.InitCoef(new System.Func<Dictionary<byte, List<BaseCoef>>>(() =>
                {
                    var tempDic = new Dictionary<byte, List<BaseCoef>>();
                    tempDic.Add(coefDic.ElementAt(i).Key, coefDic.ElementAt(i).Value);
                    return tempDic;
                })());
                coefUpload.SetUploadResultMethod(SingleUploadResult);
                coefUpload.UseSelfPercentInfo = false;
                Add(coefUpload);
                ++i;
            }
        }

        /// <summary>
        /// Add a coef upload to coefUploadIterator.
        /// </summary>
        /// <param name="coefUpload"></param>
        protected override void Add(BaseCoefUpload coefUpload)
        {
            if (_coefUploads.Value.Contains(coefUpload) == false)
            {
                _coefUploads.Value.Add(coefUpload);
            }
        }

        /// <summary>
        /// Remove a coef upload in coefUploadIterator.
        /// </summary>
        /// <param name="coefUpload"></param>
        protected override void Remove(BaseCoefUpload coefUpload)
        {
            if (_coefUploads.Value.Contains(coefUpload))
            {
                _coefUploads.Value.Remove(coefUpload);
            }
        }

        /// <summary>
        /// Create a coef upload iterator.
        /// </summary>
        /// <returns></returns>
        protected override Iterator<BaseCoefUpload> CreateIterator()
        {
            if (_coefUploadIterator is NullIterator<BaseCoefUpload>)
            {
                _coefUploadIterator = new ListIterator<BaseCoefUpload>(_coefUploads.Value);
            }
            return _coefUploadIterator;
        }

        /// <summary>
        /// Coef upload result, this method will be called at coef upload complete.
        /// </summary>
        /// <param name="resultData"></param>
        private void SingleUploadResult(ResultData resultData)
        {
            // Runs when a child completes. The current child is stopped and the shared iterator
            // moves past it before the next step is chosen.
            _resultData = resultData;
            Iterator<BaseCoefUpload> coefUploadIterator = CreateIterator();
            var coefUpload = coefUploadIterator.CurrentItem();
            if (coefUpload != null)
            {
                coefUpload.Stop();
            }
            coefUploadIterator.Next();
            try
            {
                // A non-success result goes straight to the callback and no later child starts. An
                // exception from that callback is caught, and execution falls through to the next
                // child.
                if (_resultFunc != null && _resultData.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    _resultFunc(_resultData);
                    return;
                }
            }
            catch { }
            if (false == coefUploadIterator.IsDone())
            {
                coefUpload = coefUploadIterator.CurrentItem();
                coefUpload.Start();
            }
            else
            {
                // After the last child, 100 percent is reported unless the result is a
                // cancellation, then the elapsed time and the final result.
                if (_resultData != null &&
                    _resultData.ReplyPackageResult != ReplyPackageResult.CorrectionCancelled)
                {
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                }
                int tick = System.Environment.TickCount;
                OnCoefUploadProcessingInfo(this, new CoefUploadProcessingInfoEventArgs("本次上传共耗时:" +
                    (tick - _startTimeTick).ToString() + "毫秒"));
                if(_resultFunc != null)
                {
                    _resultFunc(_resultData);
                }
            }
        }
    }
}
