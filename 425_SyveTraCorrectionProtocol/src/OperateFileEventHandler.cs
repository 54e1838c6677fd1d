/*
 * Declares a void callback type receiving the sender object and OperateFileEventArgs.
 */
namespace SyveTra.CorrectionProtocol {
    public delegate void OperateFileEventHandler(object sender, OperateFileEventArgs e);
}
