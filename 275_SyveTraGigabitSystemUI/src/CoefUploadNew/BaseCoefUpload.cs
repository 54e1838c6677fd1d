/*
 * Forms the shared base of the correction-coefficient upload commands. It holds the server proxy,
 * upload mode, custom type, extend-screen flag, the coefficient dictionary and the result data
 * that subclasses fill in, and it raises progress, info and resume events to the UI. A caller sets
 * the properties, calls InitCoef, then calls Execute, which only calls Start. Subclasses override
 * Start and Stop to run and abort the real upload, and read _isStopped to know when to quit. Add,
 * Remove and CreateIterator are empty hooks, so composite subclasses can hold child uploads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common.Other.Iterator;
using Nova.Lct.Framework.Common.Log;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.UI.CorrectionCommand;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 校正系数上传抽象基类 2017.1.13
    /// </summary>
    internal abstract class BaseCoefUpload : ICorrectionCommand
    {
        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;
        internal event CoefUploadProcessingInfoEventHandler CoefUploadProcessingInfo;
        internal event CoefUploadProcessingEventHandler CoefUploadProcessing;
        internal event ResumeChangedEventHandler ResumeChanged;
        internal event ResumeChangedForModuleEventHandler ResumeChangedForModule;

        // 通讯器
        protected ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// Starts as NotCustom, and the CustomType property below is set-only, so only subclasses
        /// read this value.
        /// </summary>
        protected CustomType _customType = CustomType.NotCustom;
        // 校正系数上传方式，串口或网络
        protected UploadMode _uploadMode = UploadMode.SerialPort;
        
        //是否是扩展屏
        protected bool _isUseExtendScreen = false;

        // 上传是否停止标志
        protected volatile bool _isStopped = true;

        // 存储的系数数据
        protected Dictionary<Byte, List<BaseCoef>> _coefDic = null;
        //post后返回的数据
        protected ResultData _resultData = null;
        //post的后续操作
        protected Action<ResultData> _resultFunc = null;
		// 开始上传的时间
		protected int _startTimeTick = 0;

		/**
		 * 初始化数据
		 */
		internal ILCTServerBaseProxy ServerProxy
		{
			get { return _serverProxy; }
			set { _serverProxy = value; }
		}

		/// <summary>
		/// 上传方式
		/// </summary>
		internal UploadMode UploadMode
		{
			// Set-only, like CustomType; subclasses read _uploadMode, for example to pick the
			// strategy factory in GetSingleCoefUploadStrategy.
			set { _uploadMode = value; }
		}

		/// <summary>
		/// 是否是扩展屏，默认为false
		/// </summary>
		internal bool IsUseExtendScreen
		{
			get { return _isUseExtendScreen; }
			set { _isUseExtendScreen = value; }
		}

		/// <summary>
		/// 自定义标志
		/// </summary>
		internal CustomType CustomType
		{
			set { _customType = value; }
		}

		/// <summary>
		/// 校正系数信息初始化
		/// </summary>
		/// <param name="coefDic"></param>
		internal virtual void InitCoef(Dictionary<Byte, List<BaseCoef>> coefDic)
		{
			// Stores the caller's dictionary reference as given, each byte key mapping to a list
			// of coefficient sets; nothing here checks it, so null is accepted too.
			_coefDic = coefDic;
		}

		/// <summary>
		/// 是否停止
		/// </summary>
		/// <returns></returns>
		internal virtual bool IsStopped()
		{
			return _isStopped;
		}

		/// <summary>
		/// 开始上传，供子类调用
		/// </summary>
		internal virtual void Start()
		{
			// Only clears the stop flag; _isStopped is volatile, so a loop on another thread that
			// reads it sees a later Stop's write.
			_isStopped = false;
		}

		/// <summary>
		/// 停止上传操作
		/// </summary>
		internal virtual void Stop()
		{
			// Overrides call this base version so IsStopped turns true; the module upload does so
			// before it stops its data analyser.
			_isStopped = true;
		}

		/// <summary>
		/// 设置，返回情况
		/// </summary>
		/// <param name="func"></param>
		internal void SetUploadResultMethod(Action<ResultData> func)
		{
			_resultFunc = func;
		}

		#region 事件触发
		/// <summary>
		/// 校正进度触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal virtual void OnCoefUploadProcessing(object sender, CoefUploadProcessingEventArgs e)
		{
			if (CoefUploadProcessing != null)
			{
				CoefUploadProcessing(sender, e);
			}
		}

		/// <summary>
		/// 校正进度改变触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e>"></param>
		internal virtual void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
		{
			if (CoefUploadPercentChanged != null)
			{
				CoefUploadPercentChanged(sender, e);
			}
		}

		/// <summary>
		/// 校正上传继续触发事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal virtual ResultData OnResumeChanged(object sender, ResumeChangedEventArgs e)
		{
			if (ResumeChanged != null)
			{
				// Returns whatever the subscriber returns, and with several handlers attached the
				// multicast call yields the last handler's result. With no subscriber the result
				// is null, so callers must cope with a null ResultData.
				return this.ResumeChanged(sender, e);
			}

			return null;
		}
		internal virtual ResultData OnResumeChangedForModule(object sender, ResumeChangedForModuelEventArgs e)
		{
			if (ResumeChangedForModule != null)
			{
				return this.ResumeChangedForModule(sender, e);
			}

			return null;
		}
		#endregion // 事件触发

		/// <summary>
		/// 组合
		/// </summary>
		/// <param name="coefUpload"></param>
		protected virtual void Add(BaseCoefUpload coefUpload)
		{ }

		/// <summary>
		/// 移除
		/// </summary>
		/// <param name="coefUpload"></param>
		protected virtual void Remove(BaseCoefUpload coefUpload)
		{ }

		/// <summary>
		/// 生成迭代器，如果子类需要遍历，返回生成的迭代器
		/// </summary>
		/// <returns></returns>
		protected virtual Iterator<BaseCoefUpload> CreateIterator()
		{
			// Default for a single upload: a NullIterator, matching the empty Add and Remove; a
			// subclass that holds children overrides all three together.
			return new NullIterator<BaseCoefUpload>();
		}

        /// <summary>
        /// 校正系进度信息触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnCoefUploadProcessingInfo(object sender, CoefUploadProcessingInfoEventArgs e)
		{
			if (CoefUploadProcessingInfo != null)
			{
				CoefUploadProcessingInfo(sender, e);
			}
		}
		/// <summary>
		/// 开始上传
		/// </summary>
		public void Execute()
		{
			// Entry point required by ICorrectionCommand; virtual dispatch sends it to a
			// subclass's Start override.
			this.Start();
		}
	}
}
