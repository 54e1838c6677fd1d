using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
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

            Assert.Equal(new[] { DviSelectMode.DVI_SL1 }, picture);
            Assert.Equal(new[] { DviSelectMode.HDMI, DviSelectMode.DVI, DviSelectMode.Loop }, video.Distinct().OrderBy(m => (int)m));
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
