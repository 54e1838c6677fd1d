extern alias UI275;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Test;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionMultiLayerUploadTests
    {
        /// <summary>
        /// 上传系数 with 全灰阶校正数据库 and a V4 database of 4 layers (rows Width, Height, DatabaseDBType, common,
        /// GrayScaleList, GrayIntervalList, MultiLayer), the card set to 4 layers (Scanner/200 0x22A = 0x04): the page
        /// reads the card's count before its check, the upload completes and the grey levels reach Scanner/200 0x1AA.
        /// </summary>
        [Fact]
        public void FourLayerDatabase_UploadsToACardOfFourLayers()
        {
            string file = Path.Combine(Path.GetTempPath(), "v4layers_" + Guid.NewGuid().ToString("N") + ".db");
            int[] grey = { 16, 64, 256, 1024 };
            byte[] levels = new byte[16];
            Buffer.BlockCopy(grey, 0, levels, 0, 16);
            CorrectionWindow.WriteV4Table(file, "Screen1", new Dictionary<string, byte[]> { { "Width", BitConverter.GetBytes(256) }, { "Height", BitConverter.GetBytes(64) },
                { "DatabaseDBType", BitConverter.GetBytes(1) }, { "common", new byte[256 * 64 * 9 * 2] }, { "GrayScaleList", levels },
                { "GrayIntervalList", new byte[] { 1, 2, 3, 4 } }, { "MultiLayer", new byte[256 * 64 * 8 * 2] } });
            string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
            CorrectionWindow.OpenOnceTheListsAreRead((main, window, page) =>
            {
                CorrectionWindow.SetCardByte(0x22A, 0x04);
                Assert.Equal(new[] { Frm_CorrectionConfig.GetLanguageInfo("UploadComplete") + "！" }, CorrectionWindow.UploadDatabase(window, page, file, "radioButton_MultiLayerCorrectionDb"));
                // Each level is written 4 bytes wide, 3 bytes apart; the intervals follow at 0x1B6.
                Assert.Equal(new byte[] { 16, 0, 0, 64, 0, 0, 0, 1, 0, 0, 4, 0, 1, 2, 3, 4 }, File.ReadAllBytes(card).Skip(0x1AA).Take(16));
            }, @"Scanner\200");
            File.Delete(file);
        }

        /// <summary>
        /// 上传系数 with 全灰阶2.0 and a V4 database of 3 layers (2 full-grey, 1 dynamic), the card set before correction
        /// opens to 4 layers (Scanner/200 0x22A = 0x04) and to adaptive correction (bit 0 of 0x231, its function list's byte
        /// 0x11): the page reads the bit with the list, the upload completes and the database's common row reaches Scanner/700.
        /// </summary>
        [Fact]
        public void DynamicDatabase_UploadsToACardWithAdaptiveCorrection()
        {
            string file = Path.Combine(Path.GetTempPath(), "v4dynamic_" + Guid.NewGuid().ToString("N") + ".db");
            byte[] common = new byte[256 * 64 * 9 * 2];
            for (int pixel = 0; pixel < 256 * 64; pixel++)
            {
                common[pixel * 18] = 0x34;
                common[pixel * 18 + 1] = 0x02;
            }
            CorrectionWindow.WriteV4Table(file, "Screen1", new Dictionary<string, byte[]> { { "Width", BitConverter.GetBytes(256) }, { "Height", BitConverter.GetBytes(64) },
                { "DatabaseDBType", BitConverter.GetBytes(1) }, { "common", common }, { "GrayScaleList", new byte[] { 16, 0, 0, 0, 64, 0, 0, 0 } },
                { "GrayIntervalList", new byte[] { 1, 2 } }, { "DynamicGrayScaleList", new byte[] { 0, 1, 0, 0 } }, { "DynamicGrayIntervalList", new byte[] { 3 } },
                { "DynamicData", new byte[256 * 64 * 27 * 2] } });
            string coefficients = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\700");
            MainWindowsBTests.WithShippedFlash(() =>
            {
                CorrectionWindow.SetCardByte(0x22A, 0x04);
                CorrectionWindow.SetCardByte(0x231, 0x01);
                CorrectionWindow.OpenOnceTheListsAreRead((main, window, page) =>
                {
                    Assert.Equal(new[] { Frm_CorrectionConfig.GetLanguageInfo("UploadComplete") + "！" }, CorrectionWindow.UploadDatabase(window, page, file, "radioButton_DynamicCorrection"));
                    // Card (1,1)'s 128 x 64 pixels, 16 bytes each, each led by the common row's first word (0x234).
                    byte[] flash = File.ReadAllBytes(coefficients);
                    Assert.Equal(128 * 64 * 16, flash.Length);
                    Assert.All(Enumerable.Range(0, 128 * 64), pixel => Assert.Equal(new byte[] { 0x34, 0, 0, 2 }, new ArraySegment<byte>(flash, pixel * 16, 4)));
                });
            }, @"Scanner\200", @"Scanner\700");
            File.Delete(file);
        }
    }
}
