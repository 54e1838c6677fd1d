/*
 * Declares a handler signature that passes the sender and a RegionInfo range.
 */
namespace Nova.Control.ScreenViewLib
{
    public delegate void SelectedRegionChangeHandle(object sender, RegionInfo args);
}
