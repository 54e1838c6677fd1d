/*
 * Declares a void callback type receiving the sender object and OperateDataEventArgs.
 */
namespace SyveTra.CorrectionProtocol {
    public delegate void OperateDataEventHandler(object sender, OperateDataEventArgs e);
}
