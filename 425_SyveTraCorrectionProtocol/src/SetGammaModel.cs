/*
 * Lists gamma setting modes Change, Reduction and Unknow, valued 0 to 2.
 */
namespace SyveTra.CorrectionProtocol
{
    public enum SetGammaModel
    {
        Change,
        Reduction,
        Unknow,
    }
}
