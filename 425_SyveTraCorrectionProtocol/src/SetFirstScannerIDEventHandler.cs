/*
 * Declares a void callback type with the same signature as GetFirstScannerIDEventHandler, so
 * handlers fit either.
 */
namespace SyveTra.CorrectionProtocol {
    public delegate void SetFirstScannerIDEventHandler(object sender, ScannerIDEventArgs e);
}
