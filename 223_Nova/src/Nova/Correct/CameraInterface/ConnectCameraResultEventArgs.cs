/*
 * Reports whether connecting to the camera succeeded. The result is read-only once constructed,
 * while the error message can be set later.
 */
using System;

namespace Nova.Correct.CameraInterface
{
    /// <summary>
    /// 连接相机结果
    /// </summary>
    public class ConnectCameraResultEventArgs : EventArgs
    {
        public bool BConnectResult
        {
            get { return _bConnectResult; }
        }

        public string ErrMessage
        {
            get { return _errMessage; }
            set { _errMessage = value; }
        }

        private bool _bConnectResult = false;
        /// <summary>
        /// Stays null unless ErrMessage is assigned after construction.
        /// </summary>
        private string _errMessage = null;

        public ConnectCameraResultEventArgs(bool bConnectResult)
        {
            _bConnectResult = bConnectResult;
        }
    }
}
