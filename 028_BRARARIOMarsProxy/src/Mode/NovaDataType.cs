using System;

namespace BRARARIO.MarsProxy.Mode
{
    public enum CheckResult
    {
        Success = 0,
        DataError = 1,
        HardwareTimeout = 2,
    }
    /// <summary>
    /// 通讯校验显示结果
    /// </summary>
    [Serializable]
    public enum AckResults
    {
        ok,
        timeout,
        requestCrcErr,          // request CRC error
        replyCrcErr,            // reply CRC error
        unknownCmd,
        /// <summary>
        /// Values run from 0 to 4 in order. IsCompleteOK compares ok, which is 0, against the raw
        /// ack byte.
        /// </summary>
        invalid = 0xFF,         // invalid ack
    }
    /// <summary>
    /// The int values are fixed explicitly.
    /// </summary>
    public enum DataType : int
    {
        Data = 0,
        File = 1,
        Mem = 2
    }
}
