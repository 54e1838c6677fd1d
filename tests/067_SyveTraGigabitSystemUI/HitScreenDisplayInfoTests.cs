using System.Linq;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.HitScreenDisplay
{
    [Collection("WinForms")]
    public class HitScreenDisplayInfoTests
    {
        private static Frm_ConfigColorDisplay OpenOverlay()
        {
            return Application.OpenForms.OfType<Frm_ConfigColorDisplay>().LastOrDefault();
        }

        [Fact]
        public void ShowingPlacesTheOverlayOpaqueAndHidingMakesItInvisible()
        {
            HitScreenDisplayInfo info = new HitScreenDisplayInfo();
            info.Frm_Show(10, 20, 300, 200);
            Frm_ConfigColorDisplay overlay = OpenOverlay();
            try
            {
                Assert.NotNull(overlay);
                Assert.True(overlay.Visible);
                Assert.Equal(1.0, overlay.Opacity, 2);
                Assert.Equal(10, overlay.Left);
                Assert.Equal(20, overlay.Top);

                info.Frm_Hide();
                Assert.False(overlay.Visible);
                Assert.Equal(0.0, overlay.Opacity, 2);
            }
            finally
            {
                info.Frm_Close();
            }
        }

        [Fact]
        public void ClosingSwitchesErasureBackOn()
        {
            HitScreenDisplayInfo info = new HitScreenDisplayInfo();
            info.IsEnableErasure = false;
            info.Frm_Close();
            Assert.True(info.IsEnableErasure);
        }
    }
}
