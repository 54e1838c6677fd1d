/*
 * Lists three model choices, ModelOne to ModelThree, valued 0 to 2.
 */
namespace SyveTra.CorrectionProtocol
{
    public enum LowModel
    {
        ModelOne,
        ModelTWO,
        ModelThree
    }
}
