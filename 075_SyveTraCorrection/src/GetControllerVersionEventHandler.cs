/*
 * Declares the handler signature for getting the controller version, which receives its own args
 * type.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    #region 获取FPGA版本事件

    public delegate void GetControllerVersionEventHandler(Object sender, GetControllerVersionEventArgs args);
    #endregion
}
