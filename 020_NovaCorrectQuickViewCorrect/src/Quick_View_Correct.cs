/*
 * Handles one quick-view correction request file. It parses the file, writes result XML files
 * named from a configured base name, and reports written files through
 * CorrectQuickViewResultEvent. Depending on the requested operation, it saves uploaded coefficient
 * data to a folder, reads coefficients back and renders a preview bitmap for
 * CorrectQuickViewEvent, or raises SetGammaEvent so a subscriber can apply a gamma table.
 * Subscribers send results back through the argument objects: IsViewOk decides the result written
 * after a preview, and SetGammaResult decides whether gamma setting succeeded. The folder and base
 * name given to the constructor are the only state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Correct.QuickViewCorrectCommon;
using Nova.Correct.Log;

namespace Nova.Correct.QuickViewCorrect
{
    /// <summary>
    /// Each instance is bound to one coefficient folder and one result base name. Result file names
    /// are that base name plus a suffix, either "Rsaveec" or the operation type.
    /// </summary>
    public class CorrectQuickViewCorrect
    {
        /// <summary>
        /// CorrectQuickViewEventHandle 快速预览操作的委托，用于表示preview.exe是否正常启动
        /// </summary>
        /// <param name="sender">调用事件的对象</param>
        /// <param name="args">与事件关联的参数</param>
        public delegate void CorrectQuickViewEventHandle(object sender, CorrectQuickViewEventArgs args);

        /// <summary>
        /// CorrectQuickViewResultEventHandle 快速预览操作的委托，用于表示检查是否完成并且生成结果XML文件
        /// </summary>
        /// <param name="sender">调用事件的对象</param>
        /// <param name="args">与事件关联的参数</param>
        public delegate void CorrectQuickViewResultEventHandle(object sender, CorrectQuickViewResultEventArgs args);

        /// <summary>
        /// SetGammaEventHandler 快速预览设置Gamma的委托，用于表示设置Gamma
        /// </summary>
        /// <param name="sender">调用事件的对象</param>
        /// <param name="args">与事件关联的参数</param>
        public delegate void SetGammaEventHandler(object sender, SetGammaEventArgs args);

        #region 成员变量，事件相关

        #region 快速预览生成快速预览图像事件
        /// <summary>
        /// 下传系数检查是否一切正常的事件
        /// </summary>
        public event CorrectQuickViewEventHandle CorrectQuickViewEvent = null;

        /// <summary>
        /// 下传系数检查是否一切正常
        /// </summary>
        /// <param name="sender">调用事件的对象</param>
        /// <param name="args">事件参数</param>
        private void OnCorrectQuickViewEvent(object sender, CorrectQuickViewEventArgs args)
        {
            // The preview's result file and result event are produced only when
            // CorrectQuickViewEvent has a subscriber. Without one, nothing more is written or
            // raised after a preview.
            if (CorrectQuickViewEvent != null)
            {
                // Handlers run first because they set args.IsViewOk, which is read right after. It
                // starts false, so a handler that never sets it yields ViewScreenErr.
                CorrectQuickViewEvent(sender, args);
                QuickViewCorrectResultXMLFile quickViewCorrectResultXMLFile = new QuickViewCorrectResultXMLFile(_resultXmlFileName);
                // QuickViewOper passes the parsed request file as sender, so the cast yields the
                // request's operation type.
                quickViewCorrectResultXMLFile.QuickViewCorrectOperType = (sender as QuickViewCorrectXMLFile).QuickViewCorrectOperType;
                if (args.IsViewOk == true)
                {
                    quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.CheckFileOperSuccess;
                }
                else
                {
                    quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.ViewScreenErr;
                }
                //生成Check结果数据到文件
                ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> OnCorrectQuickViewEvent: _tempCoefFileFloder:{0}, _resultXmlFileName:{1}", _tempCoefFileFloder, _resultXmlFileName));
                // The name is the base name plus the operation type, the same name QuickViewOper
                // used for its earlier success write, so the preview outcome is written under that
                // name again.
                string strQuickViewFileName = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + (sender as QuickViewCorrectXMLFile).QuickViewCorrectOperType);
                ErrMessageWrite.OutputErrorString("--------------打屏完毕，开始通知");
                //将结果文件名称返回到上层进行处理
                OnCorrectQuickViewResultEvent(this, new CorrectQuickViewResultEventArgs(strQuickViewFileName, (sender as QuickViewCorrectXMLFile).QuickViewCorrectOperType));
                ErrMessageWrite.OutputErrorString("--------------打屏完毕，通知完成");
            }
        }
        #endregion

        #region 快速预览生成相应的结果事件处理相关
        /// <summary>
        /// 下传系数检查完毕之后生成结果数据文件的事件
        /// </summary>
        public event CorrectQuickViewResultEventHandle CorrectQuickViewResultEvent = null;
        /// <summary>
        /// 下传系数检查完毕之后生成结果数据文件
        /// </summary>
        /// <param name="sender">调用事件的对象</param>
        /// <param name="args">事件参数</param>
        private void OnCorrectQuickViewResultEvent(object sender, CorrectQuickViewResultEventArgs args)
        {
            // The args carry the name returned by ToXmlFile and the operation type, so subscribers
            // can locate the written result file.
            if (CorrectQuickViewResultEvent != null)
            {
                CorrectQuickViewResultEvent(sender, args);
            }
        }
        #endregion

        #region 快速预览设置Gamma相关
        /// <summary>
        /// 设置Gamma的事件
        /// </summary>
        public event SetGammaEventHandler SetGammaEvent = null;
        /// <summary>
        /// 设置Gamma的事件
        /// </summary>
        /// <param name="sender">调用事件的对象</param>
        /// <param name="args">事件参数</param>
        private void OnSetGammaEvent(object sender, SetGammaEventArgs args)
        {
            // With no subscriber, SetGammaResult keeps its initial -1, and QuickViewOper then
            // reports LCTOperErr.
            if (SetGammaEvent != null)
            {
                SetGammaEvent(sender, args);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Folder passed to QuickViewCoefDataOper for both saving and reading coefficients.
        /// </summary>
        private string _tempCoefFileFloder = "";
        /// <summary>
        /// Base name for result XML files; each write appends a suffix to it.
        /// </summary>
        private string _resultXmlFileName = "";

        public CorrectQuickViewCorrect(string tempCoefFileFloder, string resultXmlFileName)
        {
            _tempCoefFileFloder = tempCoefFileFloder;
            _resultXmlFileName = resultXmlFileName;
            ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CorrectQuickViewCorrect: _tempCoefFileFloder:{0}, _resultXmlFileName:{1}", _tempCoefFileFloder, _resultXmlFileName));
        }

        /// <summary>
        /// 快速预览操作
        /// </summary>
        /// <param name="fileName"></param>
        public CommunicationFileFileOperResult QuickViewOper(string fileName)
        {
            // May still be null after parsing; the op-type copy after parsing checks for that.
            QuickViewCorrectXMLFile quickViewCorrectXMLFile = null; //待解析的文件名
            
            //新建解析文件返回数据。。。。。。
            QuickViewCorrectResultXMLFile quickViewCorrectResultXMLFile = new QuickViewCorrectResultXMLFile(_resultXmlFileName); //解析之后的文件名，用于生成文件格式以及结果

            //针对快速预览操作，得到操作的类型和操作的具体内容
            CommunicationFileFactory communicationFileFactory = new CommunicationFileFactory();
            byte[] userData = null;
            // userData is the binary payload handed back by the factory. The save branch treats a
            // null payload as a parameter error.
            CommunicationFileFileOperResult status = communicationFileFactory.AnalysisQuickViewCorrectFile(fileName, out quickViewCorrectXMLFile, out userData);

            quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = status;
            if (quickViewCorrectXMLFile != null) quickViewCorrectResultXMLFile.QuickViewCorrectOperType = quickViewCorrectXMLFile.QuickViewCorrectOperType;
            // A first result file, suffixed "Rsaveec" with FileResultType 0, is written and
            // reported whatever the parse status. The sender of this report may be null.
            quickViewCorrectResultXMLFile.FileResultType = 0; 
            ErrMessageWrite.OutputErrorString("====================================huihuahua-----" + _resultXmlFileName.ToString());
            string strDsiplayFileName = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + "Rsaveec");
            OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strDsiplayFileName, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));

            //解析之后的文件信息写入文件
            if (status != CommunicationFileFileOperResult.CheckFileOperSuccess)
            {
                // A failed parse ends here, after only the "Rsaveec" report.
                return status;
            }
            else
            {
                // On a good parse, a second file with FileResultType 1 and CanQuickState 1 is
                // written under the base name plus operation type. It is not reported through the
                // event, and every later outcome is written under that same name.
                quickViewCorrectResultXMLFile.FileResultType = 1;
                quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = status;
                quickViewCorrectResultXMLFile.CanQuickState = 1; 
                string strResultFileName = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CommunicationFileFileOperResult[ToXmlFile_1]: strResultFileName:{0}", strResultFileName));
            }

            //存储系数文件类
            QuickViewCoefDataOper quickViewCoefDataOper = new QuickViewCoefDataOper();

            // CheckCompatibility and a successful save or SetGamma fall through to the shared success write
            // at the end. The two preview cases return from inside the switch.
            switch (quickViewCorrectXMLFile.QuickViewCorrectOperType)
            {
                case QuickViewCorrectOperType.CheckCompatibility:
                    break;
                case QuickViewCorrectOperType.SaveAreaCoef:
                case QuickViewCorrectOperType.SaveScreenCoef:
                    // Both save operations need a payload; without one, ParamErr is written and
                    // reported.
                    if (userData == null)
                    {
                        quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.ParamErr;
                        string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                        ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CommunicationFileFileOperResult[ToXmlFile_2]: strResultFileNameTemp:{0}", strResultFileNameTemp_1));
                        OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                        return CommunicationFileFileOperResult.ParamErr;
                    }
                    //取出数据，之后保存..........................
                    int row = quickViewCorrectXMLFile.EndCol - quickViewCorrectXMLFile.StartCol + 1;
                    // row is taken from the column span and col from the row span, and only their
                    // product, the cell count, is used. Each cell needs nine 16-bit values, or 18
                    // bytes, so columns 0–3 by rows 0–2 must carry 4 × 3 × 18 = 216 bytes.
                    int col = quickViewCorrectXMLFile.EndRow - quickViewCorrectXMLFile.StartRow + 1;
                    // The payload length must match exactly. A shorter payload gives
                    // CoefLengthLessErr and a longer one gives CoefLengthMoreErr; each is written
                    // and reported before returning.
                    if (userData.Length < row * col * 2 * 9)
                    {
                        quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.CoefLengthLessErr;
                        string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                        ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CommunicationFileFileOperResult[ToXmlFile_3]: strResultFileNameTemp:{0}", strResultFileNameTemp_1));
                        OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                        return (CommunicationFileFileOperResult.CoefLengthLessErr);
                    }
                    if (userData.Length > row * col * 2 * 9)
                    {
                        quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.CoefLengthMoreErr;
                        string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                        ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CommunicationFileFileOperResult[ToXmlFile_4]: strResultFileNameTemp:{0}", strResultFileNameTemp_1));
                        OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                        return (CommunicationFileFileOperResult.CoefLengthMoreErr);
                    }

                    //关键函数
                    ushort[] uData = new ushort[userData.Length / 2];
                    // Each pair of bytes becomes one ushort in the platform's byte order, as
                    // BitConverter reads it, so 216 bytes become 108 values.
                    for (int i = 0; i < uData.Length; i++)
                    {
                        uData[i] = BitConverter.ToUInt16(userData, 2 * i);
                    }

                    //保存数据
                    if (!quickViewCoefDataOper.SaveCoef(_tempCoefFileFloder, quickViewCorrectXMLFile, uData))
                    {
                        // A failed save is written as SaveCoefErr. A successful save breaks out to
                        // the shared success write.
                        quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.SaveCoefErr;
                        string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                        OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                        return (CommunicationFileFileOperResult.SaveCoefErr);
                    }
                    break;
                case QuickViewCorrectOperType.ViewAreaCoef:
                    ushort[] coefData;
                    // Coefficients are looked up by the request's AreaID. ViewScreenCoef below
                    // passes -1 instead.
                    if (quickViewCoefDataOper.ReadCoef(_tempCoefFileFloder, quickViewCorrectXMLFile.AreaID, out coefData))
                    {
                        // TickCount is used only to log how long rendering took, in milliseconds.
                        int iiStart = Environment.TickCount;
                        //生成预览图像
                        Bitmap viewBmp = QuickViewCoefViewBmp.FactoryQuickViewBitmap(quickViewCorrectXMLFile, coefData);
                        // A null bitmap is recorded as ReadCoefErr, the same code used when
                        // reading the coefficients fails.
                        if (viewBmp == null)
                        {
                            ErrMessageWrite.OutputErrorString("生成图像错误，返回null");
                            quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.ReadCoefErr;
                            string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                            ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CommunicationFileFileOperResult[ToXmlFile_5]: strResultFileNameTemp:{0}", strResultFileNameTemp_1));
                            status = CommunicationFileFileOperResult.ReadCoefErr;
                            OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                            return (CommunicationFileFileOperResult.ReadCoefErr);
                        }
                        ErrMessageWrite.OutputErrorString("生成图像耗时：" + (Environment.TickCount - iiStart).ToString());

                        //通知正常生成图像
                        OnCorrectQuickViewEvent(quickViewCorrectXMLFile, new CorrectQuickViewEventArgs(viewBmp, quickViewCorrectXMLFile));

                        // Returns without reaching the shared success write. The preview's outcome
                        // file comes from OnCorrectQuickViewEvent, based on the subscriber's
                        // IsViewOk.
                        return CommunicationFileFileOperResult.CheckFileOperSuccess;
                    }
                    else
                    {
                        // Reading this area's coefficients failed, so ReadCoefErr is written and
                        // reported.
                        quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.ReadCoefErr;
                        string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                        OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                        return CommunicationFileFileOperResult.ReadCoefErr;
                    }
                case QuickViewCorrectOperType.ViewScreenCoef:
                    //从文件里面读取系数
                    if (quickViewCoefDataOper.ReadCoef(_tempCoefFileFloder, -1, out coefData))
                    {
                        int iiStart = Environment.TickCount;
                        //生成预览图像
                        Bitmap viewBmp = QuickViewCoefViewBmp.FactoryQuickViewBitmap(quickViewCorrectXMLFile, coefData);
                        // Handled as in the area preview: a null bitmap gives ReadCoefErr.
                        if (viewBmp == null)
                        {
                            quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.ReadCoefErr;
                            string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                            status = CommunicationFileFileOperResult.ReadCoefErr;
                            OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                            return (CommunicationFileFileOperResult.ReadCoefErr);
                        }
                        ErrMessageWrite.OutputErrorString("生成图像耗时：" + (Environment.TickCount - iiStart).ToString());

                        //通知正常生成图像
                        OnCorrectQuickViewEvent(quickViewCorrectXMLFile, new CorrectQuickViewEventArgs(viewBmp, quickViewCorrectXMLFile));

                        // As in the area case, the outcome file is left to
                        // OnCorrectQuickViewEvent.
                        return CommunicationFileFileOperResult.CheckFileOperSuccess;
                    }
                    else
                    {
                        quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.ReadCoefErr;
                        string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                        OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                        return CommunicationFileFileOperResult.ReadCoefErr;
                    }
                case QuickViewCorrectOperType.SetGamma:
                    // The table and gamma value are copied from the parsed request into the event
                    // args. Subscribers read them there and record SetGammaResult.
                    SetGammaEventArgs setGammaEventArgs = new SetGammaEventArgs(quickViewCorrectXMLFile.GammaTableDic);
                    setGammaEventArgs.GammaValue = quickViewCorrectXMLFile.GammaValue;
                    //OnSetGammaEvent 和 setGammaEventArgs.SetGammaResult 已经知道是否设置成功了
                    OnSetGammaEvent(this, setGammaEventArgs);
                    // The subscriber's result is copied into the result file whether or not it is
                    // 0. Only 0 counts as success; anything else, including the initial -1, is a
                    // failure.
                    quickViewCorrectResultXMLFile.LctOperResult = setGammaEventArgs.SetGammaResult;
                    ErrMessageWrite.OutputErrorString("set gamma...................");
                    if (setGammaEventArgs.SetGammaResult != 0)
                    {
                        //表示设置gamma卡基失败，结果文件的类型，设置成功，其余的错误
                        quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.LCTOperErr;
                        quickViewCorrectResultXMLFile.LctOperResult = setGammaEventArgs.SetGammaResult;
                        string strResultFileNameTemp_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
                        ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CommunicationFileFileOperResult[ToXmlFile_6]: strResultFileNameTemp:{0}", strResultFileNameTemp_1));
                        OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileNameTemp_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
                        return (CommunicationFileFileOperResult.LCTOperErr);
                    }
                    // A result of 0 continues to the shared success write.
                    break;
            }
            //设置操作成功
            quickViewCorrectResultXMLFile.CommunicationFileFileOperResult = CommunicationFileFileOperResult.CheckFileOperSuccess;
            // Reached by CheckCompatibility, successful saves and successful gamma setting. The
            // success outcome is written under the base name plus operation type and reported, so
            // these operations raise two result events in all: the "Rsaveec" one and this one.
            string strResultFileName_1 = quickViewCorrectResultXMLFile.ToXmlFile(_resultXmlFileName + quickViewCorrectResultXMLFile.QuickViewCorrectOperType);
            ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CommunicationFileFileOperResult[ToXmlFile_7]: fileNameTemp:{0}", strResultFileName_1));
            ErrMessageWrite.OutputErrorString("通知操作结束开始");
            OnCorrectQuickViewResultEvent(quickViewCorrectXMLFile, new CorrectQuickViewResultEventArgs(strResultFileName_1, quickViewCorrectResultXMLFile.QuickViewCorrectOperType));
            ErrMessageWrite.OutputErrorString("通知操作结束完成");

            status = CommunicationFileFileOperResult.CheckFileOperSuccess;

            ErrMessageWrite.OutputErrorString(string.Format("#LD >> CorrectQuickViewCorrect >> CommunicationFileFileOperResult[End]: _tempCoefFileFloder:{0}, _resultXmlFileName:{1}", _tempCoefFileFloder, _resultXmlFileName));

            return status;
        }
    }

    /// <summary>
    /// QuickViewCorrect 核查操作事件类
    /// </summary>
    public class CorrectQuickViewEventArgs : EventArgs
    {
        /// <summary>
        /// The parsed request that produced the bitmap.
        /// </summary>
        private QuickViewCorrectXMLFile _quickViewCorrectXMLFile = null;
        private Bitmap _viewBmp = null;
        /// <summary>
        /// Starts false and is not set by the constructor; a handler must set it to true for
        /// OnCorrectQuickViewEvent to record success.
        /// </summary>
        private bool _isViewOk = false;

        public CorrectQuickViewEventArgs(Bitmap viewBmp, QuickViewCorrectXMLFile quickViewCorrectXMLFile)
        {
            _viewBmp = viewBmp;
            _quickViewCorrectXMLFile = quickViewCorrectXMLFile;
        }

        /// <summary>
        /// 生成的预览的图像
        /// </summary>
        public Bitmap ViewBmp
        {
            get
            {
                return _viewBmp;
            }
            set
            {
                _viewBmp = value;
            }
        }

        /// <summary>
        /// 生成的预览的图像是否正常
        /// </summary>
        public bool IsViewOk
        {
            get
            {
                return _isViewOk;
            }
            set
            {
                _isViewOk = value;
            }
        }

        /// <summary>
        /// 被处理的快速预览XML文件
        /// </summary>
        public QuickViewCorrectXMLFile QuickViewCorrectXMLFile
        {
            get
            {
                return _quickViewCorrectXMLFile;
            }
            set
            {
                _quickViewCorrectXMLFile = value;
            }
        }
    }

    #region 事件处理 QuickViewCorrect 核查时间处理类
    /// <summary>
    /// QuickViewCorrect 核查结果事件的数据类
    /// </summary>
    public class CorrectQuickViewResultEventArgs : EventArgs
    {
        /// <summary>
        /// Fixed at construction; only the file name has a setter.
        /// </summary>
        private QuickViewCorrectOperType _quickViewCorrectOperType;
        private string _strResultFileName;
        public CorrectQuickViewResultEventArgs(string strResultFileName, QuickViewCorrectOperType quickViewCorrectOperType)
        {
            _quickViewCorrectOperType = quickViewCorrectOperType;
            _strResultFileName = strResultFileName;
        }

        /// <summary>
        /// 只读，返回事件的类型
        /// </summary>
        public QuickViewCorrectOperType QuickViewCorrectOperType
        {
            get
            {
                return _quickViewCorrectOperType;
            }
        }

        /// <summary>
        /// 生成的检查结果生成文件
        /// </summary>
        public string StrResultFileName
        {
            get
            {
                return _strResultFileName;
            }
            set
            {
                _strResultFileName = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// QuickViewCorrect 设置Gamma的参数
    /// </summary>
    public class SetGammaEventArgs : EventArgs
    {
        /// <summary>
        ///  设置的Gamma值
        /// </summary>
        private float _gammaValue = 1;
        /// <summary>
        /// 设置的Gamma表
        /// </summary>
        private Dictionary<int, int> _gammaTableDic = new Dictionary<int, int>();
        /// <summary>
        /// 设置Gamma表或Gamma值的结果
        /// -1:初始化的值
        /// 0：成功
        /// </summary>
        private int _setGammaResult = -1;
        /// <summary>
        /// Replaces the empty dictionary from the field initializer with the request's table.
        /// GammaValue keeps its default of 1 until it is set.
        /// </summary>
        public SetGammaEventArgs(Dictionary<int, int> gammaTableDic)
        {
            _gammaTableDic = gammaTableDic;
        }
        public float GammaValue
        {
            get
            {
                return _gammaValue;
            }
            set
            {
                _gammaValue = value;
            }
        }
        public Dictionary<int, int> GammaTableDic
        {
            get
            {
                return _gammaTableDic;
            }
        }
        /// <summary>
        /// Subscribers set this to report the outcome, and QuickViewOper treats only 0 as success.
        /// </summary>
        public int SetGammaResult
        {
            get
            {
                return _setGammaResult;
            }
            set
            {
                _setGammaResult = value;
            }
        }
    }
}
