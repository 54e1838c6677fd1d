/*
 * Uploads coefficients for several layers by running one single-layer upload per layer, one after
 * another. InitCoef builds the per-layer uploads from a dictionary keyed by layer index.
 * SetUploadMode and SetLCTServerProxy must be called before it, because InitCoef reads both when
 * it creates the uploads. Start begins the first layer, and each layer's result callback,
 * SingleUploadResult, stops that layer and starts the next, so the chain runs on the layers'
 * worker threads. This class raises the 0%, 100% and elapsed-time events itself and passes on the
 * layers' intermediate percent events.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.UI.CoefUpload
{
    /// <summary>
    /// 多层
    /// </summary>
    internal class MultiLayerCoefUpload
    {
        /// <summary>
        /// 单层列表
        /// </summary>
        private Lazy<List<BaseSingleLayerCoefUpload>> _singleCoefUploads = new Lazy<List<BaseSingleLayerCoefUpload>>();

        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;
        internal event CoefUploadProcessingInfoEventHandler CoefUploadProcessingInfo;

        /// <summary>
        /// Set after Start and by Stop; cancelling packet sending depends on the layers' own flags,
        /// which Stop sets through each layer.
        /// </summary>
        protected volatile bool _isStopped = true;
        protected ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 结果
        /// </summary>
        protected ResultData _resultData = null;
        /// <summary>
        /// 结果回调
        /// </summary>
        protected Action<ResultData> _resultFunc = null;

        /// <summary>
        /// 多层系数包装
        /// </summary>
        protected Dictionary<byte, List<BaseCoef>> _multiLayerCoefs = null;

        /// <summary>
        /// 上传类型
        /// </summary>
        protected UploadMode _uploadMode = UploadMode.SerialPort;

        /// <summary>
        /// Taken in Start and read when the last layer finishes, giving the elapsed time across all
        /// layers.
        /// </summary>
        private int tick0 = 0;
        /// <summary>
        /// 多层系数上传索引
        /// </summary>
        private int _multiLayerCoefsIndex = 0;

        internal MultiLayerCoefUpload()
        {
        }

        internal void SetUploadResultMethod(Action<ResultData> func)
        {
            _resultFunc = func;
        }

        /// <summary>
        /// 单层上传调用的回调函数
        /// </summary>
        /// <param name="resultData"></param>
        internal void SingleUploadResult(ResultData resultData)
        {
            _resultData = resultData;
            // Stops the layer that just reported, which sets its stopped flag and drops its
            // thread, and moves the index to the next layer. The index is never reset, so one
            // object runs its layer sequence once.
            _singleCoefUploads.Value[_multiLayerCoefsIndex++].Stop();

            // With a result callback set, a non-success result, including a cancellation, is
            // passed on at once and no later layer starts.
            if (_resultData.ReplyPackageResult != ReplyPackageResult.Success && _resultFunc != null)
            {
                _resultFunc(_resultData);
            }
            else
            {
                // Example: with three layers, the third result makes the index 3, which is not
                // below 3, so the final events are raised.
                if (_multiLayerCoefsIndex< _multiLayerCoefs.Count)
                {
                    // Called on the finishing layer's worker thread, which ends once this callback
                    // returns.
                    _singleCoefUploads.Value[_multiLayerCoefsIndex].Start();
                }
                else
                {
                    // 百分比，100%
                    if(_resultData.ReplyPackageResult != ReplyPackageResult.CorrectionCancelled)
                        OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                    int tick1 = Environment.TickCount;
                    OnCoefUploadProcessingInfo(this, new CoefUploadProcessingInfoEventArgs("本次稳定上传共耗时:" + (tick1 - tick0).ToString() + "毫秒"));
                    if (_resultFunc!=null)
                        _resultFunc(_resultData);
                }
            }
        }

        #region 启动/
        /// <summary>
        /// 开始
        /// </summary>
        internal void Start()
        {
            //开始记录时间
            tick0 = Environment.TickCount;
            // 百分比，0
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(0));

            // Starts the layer at the current index, which is 0 on a fresh object; the later
            // layers are started one by one from SingleUploadResult.
            _singleCoefUploads.Value[_multiLayerCoefsIndex].Start();

            _isStopped = false;
        }
        /// <summary>
        /// 停止
        /// </summary>
        internal void Stop()
        {
            //如果还在上传
            for (int i = 0; i < _multiLayerCoefs.Count; i++)
            {
                // Layers not yet started and layers already finished both report stopped, so only
                // the layer now running is stopped here.
                if (!_singleCoefUploads.Value[i].IsStopped())
                    _singleCoefUploads.Value[i].Stop();
            }
            _isStopped = true;
        }
        #endregion

        #region 上传百分比 OnCoefUploadPercentChanged/OnCoefUploadProcessingInfo
        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
                CoefUploadPercentChanged(sender, e);
        }
        protected void OnCoefUploadProcessingInfo(object sender, CoefUploadProcessingInfoEventArgs e)
        {
            if (CoefUploadProcessingInfo != null)
                CoefUploadProcessingInfo(sender, e); 
        }
        #endregion

        #region 解析 InitCoef
        /// <summary>
        /// Entries whose list is null or empty are removed from the dictionary passed in, so the
        /// caller's dictionary changes as well.
        /// </summary>
        internal void InitCoef(Dictionary<byte,List<BaseCoef>> multiLayerCoefs, CustomType customType= CustomType.NotCustom)
        {
            _multiLayerCoefs = multiLayerCoefs;
            //几层系数，生成几个上传类
            int i = 0;
            while (i < _multiLayerCoefs.Count)
            {
                // After a removal the same index is checked again, because i advances only when an
                // upload is added.
                if(_multiLayerCoefs.ElementAt(i).Value==null || _multiLayerCoefs.ElementAt(i).Value.Count==0)
                {
                    _multiLayerCoefs.Remove(_multiLayerCoefs.ElementAt(i).Key);
                    continue;
                }
                var item = _multiLayerCoefs.Values.ElementAt(i);

                // Each call returns a new instance for the mode, so the layers share no state.
                BaseSingleLayerCoefUpload coefUpload = CoefUploadFactory.GetCoefUpload(_uploadMode);
                // Only percent events are wired. With UseSelfPercentInfo off, the layers raise
                // just their intermediate percents, which are passed on unchanged and so show
                // progress within the current layer.
                coefUpload.CoefUploadPercentChanged += OnCoefUploadPercentChanged;
                coefUpload.SetLCTServerProxy(_serverProxy);
                coefUpload.SetCustomType(customType);
                // The first coefficient's type picks the upload type implementation for the whole
                // layer.
                coefUpload.InitUploadTypeImp(item[0].GetCoefType());

                coefUpload.InitCoef(item);
                coefUpload.SetUploadResultMethod(SingleUploadResult);
                // The dictionary key becomes the layer index used in address calculation.
                coefUpload.SetLayerIndex(_multiLayerCoefs.Keys.ElementAt(i));
                coefUpload.UseSelfPercentInfo = false;
                _singleCoefUploads.Value.Add(coefUpload);
                i++;
            }
        }
        #endregion

        internal void SetUploadMode(UploadMode uploadMode)
        {
            _uploadMode = uploadMode;
        }

        internal void SetLCTServerProxy(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        internal bool IsStopped()
        {
            return _isStopped;
        }
    }
}
