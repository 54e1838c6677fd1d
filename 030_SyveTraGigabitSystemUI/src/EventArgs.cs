/*
 * Event argument classes that carry data from the code raising an event to its handlers. They
 * carry a new RGB/CIE type, a message box request, a communication message with its level, and a
 * color restore operation. A plain holder pairs a color restore name with its RGB/CIE type. Each
 * constructor fills every field except the writable dialog result.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class RGBCIETypeChangedEventArgs : EventArgs
    {
        public RGBCIEType NewRGBCIEType
        {
            get { return _newRGBCIEType; }
        }

        /// <summary>
        /// The Single default is always overwritten by the constructor, and there is no setter, so
        /// the type is fixed once the args exist.
        /// </summary>
        private RGBCIEType _newRGBCIEType = RGBCIEType.Single;

        public RGBCIETypeChangedEventArgs(RGBCIEType newRGBCIEType)
        {
            this._newRGBCIEType = newRGBCIEType;
        }
    }
    
    /// <summary>
    /// 显示对话框消息事件参数
    /// </summary>
    public class VMShowDialogMessageBoxEventArgs : EventArgs
    {
        public string StrMsg
        {
            get { return _strMsg; }
        }

        public string StrTitle
        {
            get { return _strTitle; }
        }

        public MessageBoxButtons MsgButton
        {
            get { return _msgButton; }
        }

        public MessageBoxIconType MsgType
        {
            get { return _msgType; }
        }

        /// <summary>
        /// The only settable member of this class, so a handler can write a result back into the
        /// same args object the raiser passed; it stays OK until set.
        /// </summary>
        public DialogResult DialogRes
        {
            get { return _dialogRes; }
            set { _dialogRes = value; }
        }

        private string _strMsg = "";
        private string _strTitle = "";
        private MessageBoxButtons _msgButton = MessageBoxButtons.OK;
        /// <summary>
        /// default(MessageBoxIconType) is the enum's zero value; the constructor always replaces
        /// it.
        /// </summary>
        private MessageBoxIconType _msgType = default(MessageBoxIconType);
        private DialogResult _dialogRes = DialogResult.OK;

        public VMShowDialogMessageBoxEventArgs(string strMsg, string strTitle, MessageBoxButtons msgButton,
            MessageBoxIconType msgType)
        {
            this._strMsg = strMsg;
            this._strTitle = strTitle;
            this._msgButton = msgButton;
            this._msgType = msgType;
        }
    }
	
    /// <summary>
    /// 输出通讯信息
    /// </summary>
    public class OutPutCommunicateInfoEventArgs : EventArgs
    {
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        public MessageLevel MsgLevel
        {
            get { return _msgLevel; }
            set { _msgLevel = value; }
        }

        /// <summary>
        /// The empty default is replaced by whatever the constructor receives, which may be null.
        /// </summary>
        private string _msg = string.Empty;
        private MessageLevel _msgLevel;

        public OutPutCommunicateInfoEventArgs(string msg, MessageLevel msgLevel)
        {
            this._msg = msg;
            this._msgLevel = msgLevel;
        }
    }
	
   /// <summary>
    /// 可用色彩还原个数改变EventArgs
    /// </summary>
    public class ColorRestoreOperateInfoEventArgs : EventArgs
    {
        public ColorRestoreOperate ColorResOperate
        {
            get { return _colorResOperate; }
            set { _colorResOperate = value; }
        }

        /// <summary>
        /// Add is only an initial value: the constructor always sets the operation passed in, and
        /// the setter allows later changes.
        /// </summary>
        private ColorRestoreOperate _colorResOperate = ColorRestoreOperate.Add;

        public ColorRestoreOperateInfoEventArgs(ColorRestoreOperate colorResOperate)
        {
            this._colorResOperate = colorResOperate;
        }
    }
    
        
    /// <summary>
    /// Not an EventArgs type: a plain holder pairing a color restore name with its RGB/CIE type,
    /// both settable after construction.
    /// </summary>
    public class ColorRestoreNameAndType
    {
        /// <summary>
        /// 色彩还原名称
        /// </summary>
        public string ColorRestoreName
        {
            get { return _colorRestoreName; }
            set { _colorRestoreName = value; }
        }

        /// <summary>
        /// 当前单位
        /// </summary>
        public RGBCIEType RgbType
        {
            get { return _rgbType; }
            set { _rgbType = value; }
        }

        private string _colorRestoreName = string.Empty;

        private RGBCIEType _rgbType = default(RGBCIEType);

         public ColorRestoreNameAndType(string colorRestoreName, RGBCIEType rgbType)
        {
            this._colorRestoreName = colorRestoreName;
            this._rgbType = rgbType;
        }
    }
}
