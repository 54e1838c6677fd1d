/*
 * Declares a void callback type receiving the sender object and ScannerIDEventArgs.
 */
namespace SyveTra.CorrectionProtocol {
    public delegate void GetFirstScannerIDEventHandler(object sender, ScannerIDEventArgs e);
}
