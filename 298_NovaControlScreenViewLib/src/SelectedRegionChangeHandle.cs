/*
 * Declares a public handler type taking a sender and a RegionInfo.
 */
namespace Nova.Control.ScreenViewLib
{
    public delegate void SelectedRegionChangeHandle(object sender, RegionInfo args);
}
