/*
 * Shared base for coefficient upload jobs. It holds the settings a caller fills in before starting
 * (server proxy, custom type, upload mode, extended screen, broadcast), the progress and info
 * events, a stop flag, and a callback that receives the final ResultData. InitCoef only stores the
 * dictionary, and Start and Stop only flip the flag; derived classes override them to do the real
 * work. Add, Remove and CreateIterator are no-op hooks that the composite overrides to hold child
 * jobs, so a single job and a group are driven the same way.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionCommand;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.BrightnessManager.Correction;
using SyveTra.ExtendScreen.Common;
using SyveTra.GigabitSystem.BrightnessManager.Common;
using static SyveTra.GigabitSystem.BrightnessManager.Common.BrightnessCorrectionEnum;
using Nova.Lct.Framework.Common.Other.Iterator;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
    /// <summary>
    /// 上传基类
    /// </summary>
    public abstract class BaseCoefUpload : ICorrectionCommand
    {
        #region 外部需要配置的参数
        protected ILCTServerBaseProxy _serverProxy = null;

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// Write-only. InitSingleCoefUploadImp reads it when choosing an implementation, so it must
        /// be set before that call.
        /// </summary>
        protected CustomType _customType = CustomType.NotCustom;

        /// <summary>
        /// 定制类型
        /// </summary>
        public CustomType CustomType
        {
            set { _customType = value; }
        }

        /// <summary>
        /// Defaults to serial port. Single upload constructors overwrite it with their argument,
        /// and the composite passes it to the factory to build each child.
        /// </summary>
        protected UploadMode _uploadMode = UploadMode.SerialPort;

        /// <summary>
        /// 上传模式
        /// </summary>
        public UploadMode UploadMode
        {
            set { _uploadMode = value; }
        }

        protected bool _isUseExtendScreen = false;
        public bool IsUseExtendScreen
        {
            get
            {
                return _isUseExtendScreen;
            }
            set
            {
                _isUseExtendScreen = value;
            }
        }

        protected bool _isBoardcast = false;

        /// <summary>
        /// 是否是广播模式
        /// </summary>
        public bool IsBoardcast
        {
            get { return _isBoardcast; }
            set { _isBoardcast = value; }
        }
        #endregion
        
        #region 事件
        /// <summary>
        /// 上传进度条变化事件
        /// </summary>
        public event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        /// <summary>
        /// 上传信息变化事件
        /// </summary>
        public event CoefUploadProcessingInfoEventHandler CoefUploadProcessingInfo;

        /// <summary>
        /// 上传处理事件
        /// </summary>
        public event CoefUploadProcessingEventHandler CoefUploadProcessing;

        #endregion

        /// <summary>
        /// 停止标记
        /// </summary>
        protected volatile bool _isStopped = true;

        /// <summary>
        /// Maps a byte key to the coefficient sets for that key. This base keeps only the
        /// reference, so later changes made by the caller or the composite show through.
        /// </summary>
        protected Dictionary<byte, List<BaseCoef>> _coefDic = null;

        /// <summary>
        /// 初始化系数
        /// </summary>
        public virtual void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            _coefDic = coefDic;
        }

        public virtual bool IsStopped()
        {
            return _isStopped;
        }

        public virtual void Start()
        {
            _isStopped = false;
        }

        public virtual void Stop()
        {
            _isStopped = true;
        }

        /// <summary>
        /// Environment.TickCount at start, in milliseconds; the finishing code subtracts it to
        /// report elapsed time.
        /// </summary>
        protected int _startTimeTick = 0;

        /// <summary>
        /// 结果数据类
        /// </summary>
        protected ResultData _resultData = null;

        /// <summary>
        /// 保存上传结果的方法
        /// </summary>
        protected Action<ResultData> _resultFunc = null;

        /// <summary>
        /// 设置上传结果方法
        /// </summary>
        /// <param name="func"></param>
        public void SetUploadResultMethod(Action<ResultData> func)
        {
            // Only one callback is kept; a later call replaces the earlier one.
            _resultFunc = func;
        }

        /// <summary>
        /// 引发上传处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnCoefUploadProcessing(object sender, CoefUploadProcessingEventArgs e)
        {
            // 调用事件绑定者的方法
            if (CoefUploadProcessing != null)
            {
                CoefUploadProcessing(sender, e);
            }
        }

        /// <summary>
        /// 引发上传进度条改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // 调用事件绑定者的方法
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }

        protected BaseCoefUpload()
        {
        }

        protected void OnCoefUploadProcessingInfo(object sender, CoefUploadProcessingInfoEventArgs e)
        {
            // 调用事件绑定者的方法
            if (CoefUploadProcessingInfo != null)
            {
                CoefUploadProcessingInfo(sender, e);
            }
        }

        #region 转变成组合的模式
        // 已经转变成组合类应该有的方法
        protected virtual void Add(BaseCoefUpload coefUpload) { }
        protected virtual void Remove(BaseCoefUpload coefUpload) { }
        /// <summary>
        /// The default is an empty iterator, which the composite's constructor keeps as a marker
        /// that its real list iterator has not been made yet.
        /// </summary>
        protected virtual Iterator<BaseCoefUpload> CreateIterator()
        {
            return new NullIterator<BaseCoefUpload>();
        }
        #endregion

        #region 以后可能需要后期添加的统一功能
        /// <summary>
        /// Start is virtual, so this runs the derived Start: a new worker thread for a single
        /// upload, or the first child for a composite.
        /// </summary>
        public void Execute() { Start(); }
        #endregion
    }
}
