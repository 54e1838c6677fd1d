/*
 * Renders a source bitmap into a target bitmap sized to an LED screen, either once over the whole
 * screen or once per scan board region. Image_FillRect clears its target to black and then draws
 * the source tiled, centered, stretched, or shrunk to fit and centered. If drawing throws, it sets
 * a flag instead of letting the exception escape. CreateScreenImage checks the target size, maps
 * the show mode to a fill mode, and either fills the whole target or fills a temporary bitmap per
 * region and copies it to that region's offset. Each Image_FillRect call resets the flag, so
 * callers must read it right after the call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing.Drawing2D;
using Nova.GigabitController;

namespace SyveTra.GigabitSystem.UI
{
    public class PictureTransform
    {
        /// <summary>
        /// Describes only the most recent Image_FillRect call: set when drawing throws, cleared at
        /// the start of every call.
        /// </summary>
        private bool lastFillFailed;
       

        /// <summary>
        /// As the drawing code uses them: Title tiles the source, Center draws it at native size,
        /// Struk stretches it over the target, and Zoom shrinks it to fit while keeping its aspect
        /// ratio.
        /// </summary>
        public enum FillMode
        {
            Title = 0,
            Center,
            Struk,
            Zoom
        }

        /// <summary>
        /// TargetBmp is drawn into in place and never reassigned. Any exception is written to the
        /// console and reported through lastFillFailed.
        /// </summary>
        public void Image_FillRect(Bitmap SourceBmp, ref Bitmap TargetBmp, FillMode _FillMode)
        {
            lastFillFailed = false;
            try
            {
                using (Graphics g = Graphics.FromImage(TargetBmp))
                {
                    // Areas that Center or Zoom leave uncovered stay black.
                    g.Clear(Color.Black);
                }
                switch (_FillMode)
                {
                    case FillMode.Title:
                        using (TextureBrush textureBrush = new TextureBrush(SourceBmp))
                        {
                            textureBrush.WrapMode = WrapMode.Tile;
                            using (Graphics g = Graphics.FromImage(TargetBmp))
                            {
                                g.FillRectangle(textureBrush, new Rectangle(0, 0, TargetBmp.Width, TargetBmp.Height));
                            }
                        }
                        break;
                    case FillMode.Center:
                        using (Graphics graph = Graphics.FromImage(TargetBmp))
                        {
                            // If the source is larger than the target, the offset goes negative
                            // and the source is cropped evenly on both sides. For example, a
                            // 140-wide source in a 100-wide target gives posX = -20.
                            int posX = (TargetBmp.Width - SourceBmp.Width) / 2;
                            int posY = (TargetBmp.Height - SourceBmp.Height) / 2;
                            graph.DrawImage(SourceBmp, new Rectangle(posX, posY, SourceBmp.Width, SourceBmp.Height), new Rectangle(0, 0, SourceBmp.Width, SourceBmp.Height), GraphicsUnit.Pixel);
                        }
                        break;
                    case FillMode.Struk:
                        using (Graphics g = Graphics.FromImage(TargetBmp))
                        {
                            g.DrawImage(SourceBmp, new Rectangle(0, 0, TargetBmp.Width, TargetBmp.Height), new Rectangle(0, 0, SourceBmp.Width, SourceBmp.Height), GraphicsUnit.Pixel);
                        }
                        break;
                    case FillMode.Zoom:
                        // The image is only ever shrunk, never enlarged. The height check uses the
                        // height left after the width step. For example, a 400x300 source in a
                        // 200x200 target gives multiple 0.5 and a size of 200x150; since 150 ≤
                        // 200, the second step is skipped.
                        double multiple = 0;
                        int nLeft = SourceBmp.Width;
                        int nTop = SourceBmp.Height;

                        if (nLeft > TargetBmp.Width)
                        {
                            multiple = (double)(TargetBmp.Width / (double)SourceBmp.Width);
                            nLeft = (int)(nLeft * multiple);
                            nTop = (int)(nTop * multiple);
                        }

                        if (nTop > TargetBmp.Height)
                        {
                            multiple = (double)((double)TargetBmp.Height / nTop);
                            nLeft = (int)(nLeft * multiple);
                            nTop = (int)(nTop * multiple);
                        }
                        // If scaling rounds a side down to zero, the Bitmap constructor throws.
                        // The catch below then turns that into a failed fill.
                        using (Bitmap bitMapOri = new Bitmap(nLeft, nTop))
                        {
                            using (Graphics graph = Graphics.FromImage(bitMapOri))
                            {
                                graph.DrawImage(SourceBmp, new Rectangle(0, 0, nLeft, nTop), new Rectangle(0, 0, SourceBmp.Width, SourceBmp.Height), GraphicsUnit.Pixel);
                                using (Graphics g = Graphics.FromImage(TargetBmp))
                                {
                                    int posX = (TargetBmp.Width - nLeft) / 2;
                                    int posY = (TargetBmp.Height - nTop) / 2;
                                    g.DrawImage(bitMapOri, new Rectangle(posX, posY, nLeft, nTop), new Rectangle(0, 0, nLeft, nTop), GraphicsUnit.Pixel);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                lastFillFailed = true;
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns false when the target size differs from the screen size or when any fill fails.
        /// Zoom is never chosen here, and any show mode not listed falls back to Struk.
        /// </summary>
        public bool CreateScreenImage(Bitmap sourceBmp, ref Bitmap targetBmp, ILEDDisplayInfo ledDisplayInfo, CabinetStoreEffect storeEffect, PictureShowMode showMode)
        {
            Size screenSize = ledDisplayInfo.GetScreenSize();
            System.Drawing.Point screenLocation = ledDisplayInfo.GetScreenPosition();
            if (targetBmp.Size != screenSize)
            {
                return false;
            }

            // The whole target is filled as one region.
            if (storeEffect == CabinetStoreEffect.EquipmentStore)//单元屏预存储            
            {
                FillMode fillMode = FillMode.Struk;
                switch (showMode)
                {
                    case PictureShowMode.Stretch:
                        fillMode = FillMode.Struk;
                        break;
                    case PictureShowMode.Tile:
                        fillMode = FillMode.Title;
                        break;
                    case PictureShowMode.Center:
                        fillMode = FillMode.Center;
                        break;
                }

                Image_FillRect(sourceBmp, ref targetBmp, fillMode);
                if (lastFillFailed)
                {
                    return false;
                }
            }
            else//单元板预存储
            {
                FillMode fillMode = FillMode.Struk;

                switch (showMode)
                {
                    case PictureShowMode.Stretch:
                        fillMode = FillMode.Struk;
                        break;
                    case PictureShowMode.Tile:
                        fillMode = FillMode.Title;
                        break;
                    case PictureShowMode.Center:
                        fillMode = FillMode.Center;
                        break;
                }

                int scannerCount = ledDisplayInfo.ScannerCount;

                for (int i = 0; i < scannerCount; i++)
                {
                    ScanBoardRegionInfo scannerInfo = ledDisplayInfo[i];

                    //判断该单元板是否不在屏中
                    if (scannerInfo.SenderIndex == 255 && scannerInfo.PortIndex == 255)
                        continue;

                    // Converts the region position from screen coordinates to target coordinates.
                    // For example, a region at X 320 on a screen at X 300 is drawn at 20.
                    int startPosX = scannerInfo.X - screenLocation.X;
                    int startPosY = scannerInfo.Y - screenLocation.Y;
                    int regionWidth = scannerInfo.Width;
                    int regionHeight = scannerInfo.Height;

                    // Zero-sized regions are skipped before a Bitmap is built from their size.
                    if (regionWidth == 0 || regionHeight == 0)
                    {
                        continue;
                    }

                    // Every region gets the whole source fitted to its own size. The picture
                    // therefore repeats in each region rather than being split across them.
                    Bitmap bmpTemp = new Bitmap(regionWidth, regionHeight);
                    Image_FillRect(sourceBmp, ref bmpTemp, fillMode);
                    if (lastFillFailed)
                    {
                        bmpTemp.Dispose();
                        return false;
                    }

                    Graphics gpyTarget = Graphics.FromImage(targetBmp);
                    // Copies the full temporary bitmap to the region's offset in the target. Later
                    // regions overwrite any overlap.
                    gpyTarget.DrawImage(bmpTemp, startPosX, startPosY, new Rectangle(0, 0, regionWidth, regionHeight), GraphicsUnit.Pixel);

                    bmpTemp.Dispose();
                    gpyTarget.Dispose();
                }
            }
            return true;
        }
    }

     
}
