/*
 * Contract for registering bad points and replacing cbb address data, each with an optional smart
 * mode.
 */
namespace Nova.SILayer.HardwareWrapper
{
    public interface ICommonCbbInterface
    {
        void SetRegisterBadPoint(bool isSmartMode=false);
        void IReplacecbbAddress(byte[] data, bool isSmartMode=false);
    }
}
