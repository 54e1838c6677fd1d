/*
 * Declares a void callback type taking only a CorrectionFunctionConfig, with no sender argument.
 */
namespace SyveTra.CorrectionProtocol {
    public delegate void GetFunctionConfigEventHandler(CorrectionFunctionConfig res);
}
