/*
 * Fixed package ID bytes reserved for saving parameters, factory reset and recalculation.
 */
namespace Nova.SILayer.InternalCommon
{
    public class SpecialPackIDConstant
    {
        public const byte SAVE_PARAMS_ID = 6;
        public const byte RETURN_FACTORY_ID = 7;
        public const byte RECACULATE_PARAMS_ID = 8;
    }
}
