/*
 * Declares the callback type and its result enum for a configuration write that finishes with
 * success, a file-writing error or a communication error.
 */
using Nova.DMLayer.Common.Data;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.HardwareWrapper;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using BRARARIO.ControllerMode.XxController;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    public delegate void ThirdGenerationCompleteWriteConfigback(ThirdGenerationWriteConfigResult result);
    public enum ThirdGenerationWriteConfigResult
    {
        Succeed,
        WriteFileError,
        CommunicateError,
    }

}
