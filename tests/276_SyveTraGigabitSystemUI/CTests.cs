extern alias UI276;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI276
{
    public class CTests
    {
        [Fact]
        public void ThreeDInputListKeepsOnlySingleLinkDviForPictures()
        {
            var presenter = new UC_SendCard_Presenter(null, null, null);

            var picture = presenter.Get3DDviSelectedModeList(DVIMode_4K.图片).Select(c => (DviSelectMode)c.Data);
            var video = presenter.Get3DDviSelectedModeList(DVIMode_4K.视频).Select(c => (DviSelectMode)c.Data);

            Assert.Equal(new[] { (int)DviSelectMode.DVI_SL1 }, picture.Select(m => (int)m));
            Assert.Equal(new[] { (int)DviSelectMode.HDMI, (int)DviSelectMode.DVI, (int)DviSelectMode.Loop }.OrderBy(m => m), video.Select(m => (int)m).Distinct().OrderBy(m => m));
        }

        [Fact]
        public void IrregularAddBuildsRowsTimesColumnsCabinetsOnlyFromABoardFile()
        {
            var info = new ScanBoardRegionInfo();
            var add = Frm_ComplexSetting_CommonIrregular.ComplexSettingType.Add;

            var fromFile = new Frm_ComplexSetting_CommonIrregular.ComplexSettingCompleteEventArgs(info, add, -1, "cab.rcfgx", 2, 3);
            var noFile = new Frm_ComplexSetting_CommonIrregular.ComplexSettingCompleteEventArgs(info, add, -1, "", 2, 3);

            Assert.Equal(6, fromFile.Number);
            Assert.Equal(0, noFile.Number);
        }
    }
}
