/*
 * Declares a void callback type receiving the sender and QuicklyAdjustLinesEventArgs.
 */
namespace SyveTra.CorrectionProtocol {
    public delegate void QuicklyAdjustLinesEventHandler(object sender, QuicklyAdjustLinesEventArgs e);
}
