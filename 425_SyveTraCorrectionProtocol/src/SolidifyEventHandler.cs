/*
 * Declares a void callback type receiving the sender object and SolidifyEventArgs.
 */
namespace SyveTra.CorrectionProtocol {
    public delegate void SolidifyEventHandler(object sender, SolidifyEventArgs e);
}
