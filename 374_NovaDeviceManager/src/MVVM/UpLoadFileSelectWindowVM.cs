/*
 * Backs the upload-file type dialog. SendFileType holds the chosen type as an integer, and both
 * commands report it to ReturnSelectResult, with true for confirm and false for cancel. Each
 * command is created on first read, and the same instance is returned afterwards.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using Nova.DeviceManager.Comm;

namespace Nova.DeviceManager.MVVM
{
    public class UpLoadFileSelectWindowVM: ViewModelBase
    {
        /// <summary>
        /// 发送文件类型 0-信息文件；1-整屏文件
        /// </summary>
        private int sendFileType = 0;

        /// <summary>
        /// 确认发送文件命令
        /// </summary>
        private RelayCommand btnConfirmCommand;

        /// <summary>
        /// 取消发送文件命令
        /// </summary>
        private RelayCommand btnCancelCommand;

        /// <summary>
        /// 函数句柄，用于响应点击取消发送文件或确认发送文件的事件
        /// </summary>
        public Action<bool, UpLoadFileType> ReturnSelectResult { get; set; }

        /// <summary>
        /// 发送文件类型 0-信息文件（Normal）；1-整屏文件（Whole）
        /// </summary>
        public int SendFileType
        {
            get { return sendFileType; }
            set
            {
                this.sendFileType = value;
                base.RaisePropertyChanged(() => SendFileType);
            }
        }

        /// <summary>
        /// 确认发送文件命令
        /// </summary>
        public RelayCommand BtnConfirmCommand
        {
            get
            {
                if (btnConfirmCommand == null)
                    btnConfirmCommand = new RelayCommand(() =>
                    {
                        if (ReturnSelectResult != null)
                            ReturnSelectResult(true, (UpLoadFileType)Enum.Parse(typeof(UpLoadFileType), this.SendFileType.ToString()));
                    });
                return btnConfirmCommand;
            }
        }

        /// <summary>
        /// 取消发送文件命令
        /// </summary>
        public RelayCommand BtnCancelCommand
        {
            get
            {
                if (btnCancelCommand == null)
                    btnCancelCommand = new RelayCommand(() =>
                    {
                        if (ReturnSelectResult != null)
                            ReturnSelectResult(false, (UpLoadFileType)Enum.Parse(typeof(UpLoadFileType), this.SendFileType.ToString()));
                    });
                return btnCancelCommand;
            }
        }
    }
}
