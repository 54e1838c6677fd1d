using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LightspotCorrectionTool;
using Xunit;

namespace Tests.LightspotCorrectionTool
{
    [Collection("WinForms")]
    public class LightspotCorrectionTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void ResetGivesTheSelectedPixelItsStoredCoefficientsBack()
        {
            using (var form = new Form_LightspotCorrection(null, "COM1", null, null))
            {
                // Two pixels in one row, nine coefficients each.
                ushort[] db = Enumerable.Range(100, 18).Select(i => (ushort)i).ToArray();
                form.LoadCoefs(db, 2);
                ushort[] edited = Field<ushort[]>(form, "_coefsNew");
                for (int i = 0; i < edited.Length; i++) edited[i] = 1;
                var grid = Field<DataGridView>(form, "dataGridView_SelectedPoint");
                grid.Rows.Add(true, 1, 0, 0, 0, 0);
                grid.Rows.Add(false, 0, 0, 0, 0, 0);

                form.GetType().GetMethod("button_Reset_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });

                Assert.Equal(db.Skip(9), edited.Skip(9));
                Assert.Equal(1, edited[0]);
                Assert.Equal((ushort)109, grid.Rows[0].Cells["rCoef"].Value);
                Assert.Equal((ushort)113, grid.Rows[0].Cells["gCoef"].Value);
                Assert.Equal((ushort)117, grid.Rows[0].Cells["bCoef"].Value);
            }
        }

        [Fact]
        public void Ic2053GammaTableIsPackedLowByteFirst()
        {
            using (var form = new Form_LightspotCorrection(null, "COM1", null, null))
            {
                Assert.Equal(new byte[] { 0x34, 0x12, 0x05, 0x00 }, form.GetGammaTableValue2053(new[] { 0x1234, 0x10005 }));
            }
        }
    }
}
