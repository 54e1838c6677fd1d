/*
 * Base for coefficient upload commands: Execute, the ICorrectionCommand entry point, only calls
 * Start, which clears the volatile stop flag that Stop sets again and IsStopped reads. Callers set
 * up an instance through ServerProxy, CustomType, UploadMode, IsUseExtendScreen, InitCoef and
 * SetUploadResultMethod, which store their values in protected fields for derived classes.
 * Progress, info, processing and resume notifications go out through the On* methods, and each of
 * them does nothing when no handler is attached.
 */
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common.Other.Iterator;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI.CorrectionCommand;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    internal abstract class BaseCoefUpload : ICorrectionCommand
    {
        internal ILCTServerBaseProxy ServerProxy { get { return _serverProxy; } set { _serverProxy = value; } }
        protected ILCTServerBaseProxy _serverProxy = null;
        protected CustomType _customType = CustomType.NotCustom;
        protected UploadMode _uploadMode = UploadMode.SerialPort;
        protected bool _isUseExtendScreen = false;


        /// <summary>
        /// CustomType and UploadMode are write-only here, so derived classes read the protected
        /// fields directly.
        /// </summary>
        internal CustomType CustomType { set { _customType = value; } }
        internal UploadMode UploadMode { set { _uploadMode = value; } }
        internal bool IsUseExtendScreen { get { return _isUseExtendScreen; } set { _isUseExtendScreen = value; } }

        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        internal event CoefUploadProcessingInfoEventHandler CoefUploadProcessingInfo;

        internal event CoefUploadProcessingEventHandler CoefUploadProcessing;

        internal event ResumeChangedEventHandler ResumeChanged;

        //是否停止进度条刷新
        protected volatile bool _isStopped = true;
        /// <summary>
        /// Coefficient lists grouped by a byte key. The field stays null until InitCoef stores the
        /// caller's dictionary reference; the dictionary itself is not copied.
        /// </summary>
        protected Dictionary<byte, List<BaseCoef>> _coefDic = null;
        protected ResultData _resultData = null;
        protected Action<ResultData> _resultFunc = null;
        protected int _startTimeTick = 0;
        internal virtual void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic) { _coefDic = coefDic; }

        /// <summary>
        /// The flag starts true, so an instance reports stopped until Start or Execute runs.
        /// </summary>
        internal virtual bool IsStopped()
        {
            return _isStopped;
        }

        internal virtual void Start()
        {
            _isStopped = false;
        }

        internal virtual void Stop()
        {
            _isStopped = true;
        }
        internal void SetUploadResultMethod(Action<ResultData> func)
        {
            _resultFunc = func;
        }

        /// <summary>
        /// By default Add and Remove do nothing and CreateIterator returns a NullIterator; derived
        /// classes may override all three.
        /// </summary>
        protected virtual void Add(BaseCoefUpload coefUpload) { }
        protected virtual void Remove(BaseCoefUpload coefUpload) { }

        protected virtual Iterator<BaseCoefUpload> CreateIterator() { return new NullIterator<BaseCoefUpload>(); }

        internal virtual void OnCoefUploadProcessing(object sender, CoefUploadProcessingEventArgs e)
        {
            if (CoefUploadProcessing != null) { CoefUploadProcessing(sender, e); }
        }

        protected void OnCoefUploadProcessingInfo(object sender, CoefUploadProcessingInfoEventArgs e)
        {
            if (CoefUploadProcessingInfo != null) { CoefUploadProcessingInfo(sender, e); }
        }

        internal virtual void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null) { CoefUploadPercentChanged(sender, e); }
        }

        /// <summary>
        /// With several ResumeChanged handlers attached, the delegate call returns the last
        /// handler's ResultData; with none attached it returns null.
        /// </summary>
        internal virtual ResultData OnResumeChanged(object sender, ResumeChangedEventArgs e)
        {
            if (ResumeChanged != null) { return ResumeChanged(sender, e); }
            return null;
        }

        public void Execute()
        {
            Start();
        }
    }
}
