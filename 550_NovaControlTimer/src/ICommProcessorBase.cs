using Nova.IO.Port;

namespace Nova.Control.Timer
{
    /// <summary>
    /// 通讯处理器：queues requests for a port and ends them.
    /// </summary>
    public interface ICommProcessorBase
    {
        bool SendRequest(CommPackageRequestBase package);

        bool SendReply(CommPackageReplyBase package);

        void Terminate();
    }
}
