using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.EDID;
using Xunit;

namespace Tests.EDID
{
    [Collection("WinForms")]
    public class UC_EDIDGenratorTests
    {
        [Fact]
        public void TheEditedEdidIsSavedWithHeaderAndChecksumsAndReadsBackValid()
        {
            string file = Path.Combine(Path.GetTempPath(), "EDID_" + Guid.NewGuid().ToString("N"), "new.edid");
            using (UC_EDIDGenrator uc = new UC_EDIDGenrator())
            {
                try
                {
                    Assert.True(uc.OutputToFile(file));
                    byte[] saved = File.ReadAllBytes(file);
                    Assert.Equal(256, saved.Length);
                    Assert.Equal(new byte[] { 0, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0 }, new ArraySegment<byte>(saved, 0, 8));
                    byte sum = 0;
                    for (int i = 0; i < 128; i++) sum += saved[i];
                    Assert.Equal(0, sum);

                    byte[] read;
                    Assert.True(uc.InputFromFile(file, out read));
                    Assert.Equal(saved, read);
                }
                finally
                {
                    Directory.Delete(Path.GetDirectoryName(file), true);
                }
            }
        }

        [Fact]
        public void AShortOrBadlySummedEdidIsRejected()
        {
            using (UC_EDIDGenrator uc = new UC_EDIDGenrator())
            {
                byte[] edid;
                uc.OutputToByte(out edid);
                byte[] copy = (byte[])edid.Clone();
                Assert.True(uc.InputFromBye(copy));

                Assert.False(uc.InputFromBye(new byte[127]));
                copy[20]++;
                Assert.False(uc.InputFromBye(copy));
                copy[20]--;
                copy[1] = 0;
                Assert.False(uc.InputFromBye(copy));
            }
        }

        [Fact]
        public void ExpandedEdidKeepsThePreferredTimingBitAndTheExtensionHeader()
        {
            using (UC_EDIDGenrator uc = new UC_EDIDGenrator())
            {
                CheckBox preferred = (CheckBox)typeof(UC_EDIDGenrator).GetField("checkBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc);
                CheckBox expand = (CheckBox)typeof(UC_EDIDGenrator).GetField("checkBox_Expand256", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc);
                byte[] edid;
                preferred.Checked = true;
                expand.Checked = false;
                uc.OutputToByte(out edid);
                expand.Checked = true;
                uc.OutputToByte(out edid);

                Assert.Equal(0x02, edid[24] & 0x02);
                Assert.Equal(new byte[] { 0x02, 0x01, 0x04, 0x00 }, new ArraySegment<byte>(edid, 128, 4));
                Assert.True(uc.InputFromBye(edid));
            }
        }
    }
}
