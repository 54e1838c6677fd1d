/*
 * Handles low-brightness correction uploads. Each pixel becomes four coefficients, R, G, B and R
 * again, taken from the 6-bit, 8-bit or 16-bit global coefficient width. All of them go to one
 * fixed base address, and the Common strategy is used in every mode. Before writing, the cards
 * behind the selected areas are told to reload their coefficients from SPI flash. After writing,
 * nothing is sent. The fast path draws one frame for step 0, broadcasts a DVI read on every port,
 * then waits a fixed 10 s and reports 100 percent without checking any reply.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Nova.Equipment.Protocol;
using Nova.IO.Port;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
   internal class LowLumCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
   {
      private CustomType _customType;

      /// <summary>
      /// 客制化类型
      /// </summary>
      public CustomType CustomType
      {
         get => _customType;
         set => _customType = value;
      }

      /// <summary>
      /// 获取一个低亮矫正系数的大小
      /// </summary>
      /// <param name="compressStrategy">系数压缩策略</param>
      /// <param name="nowUploadIndexForCompsite">当前上传的整卡系数的索引</param>
      /// <returns>系数大小</returns>
      public int GetCoefSize(ISingleCoefCompressStrategy compressStrategy,byte nowUploadIndexForCompsite = 0)
      {
         // The size is fixed at four bytes, R, G, B and a repeated R, and ignores the strategy,
         // which is why SoftCoefsToHWCoefs can pass null.
         return 4;
      }

      /// <summary>
      /// 矫正系数上传后操作
      /// </summary>
      /// <param name="baseCoefUpload">公共矫正系数上传</param>
      /// <param name="scanBoardRegionInfo">矫正系数信息</param>
      /// <returns>操作结果</returns>
      public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
      {
         // Nothing is sent after a low-brightness write.
         return true;
      }

      /// <summary>
      /// 矫正系数上传前操作
      /// </summary>
      /// <param name="baseCoefUpload">公共矫正系数上传</param>
      /// <param name="screenPortInfos">端口矫正系数信息</param>
      /// <returns>操作结果</returns>
      public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
      {
         // Always returns true; the results of the sends are not checked. Without an area list
         // nothing is reloaded.
         if (selectedAreaCoefs != null)
         {
            // Runs only when selected areas are given; a null list reloads nothing.
            ReloadLowLumCoef(baseCoefUpload, selectedAreaCoefs);
         }
         return true;
      }

      /// <summary>
      /// 让选中区域的接收卡重新加载低亮矫正系数
      /// </summary>
      /// <param name="baseCoefUpload">公共矫正系数上传</param>
      /// <param name="selectedAreaCoefsList">选中区域系数</param>
      private void ReloadLowLumCoef(BaseSingleCoefUpload baseCoefUpload, List<SelectedAreaCoefs> selectedAreaCoefsList)
      {
         // Needs a non-null list; BeforeWriteCoefs skips the call for a null one.
         selectedAreaCoefsList.ForEach((area) =>
         {
            // One reload request per area, addressed by sender, port and connect index, always
            // with layer 5.
            var writeData = TGProtocol.TGProtocolParser.SetCoefficientReloadFromSpiFlash(
                                    baseCoefUpload.CommPort, area.ScanBdInfo.SenderIndex, area.ScanBdInfo.PortIndex,
                                    area.ScanBdInfo.ConnectIndex,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", layerIndex: 5);
            baseCoefUpload.ServerProxy.SendRequestWriteData(writeData);

            //为单屏1等预留时间，时间为上传系数数目/256
            Thread.Sleep(area.ScanBdInfo.Width * area.ScanBdInfo.Height / 256);
         });

      }

      /// <summary>
      /// 上传的过程中的倍率
      /// </summary>
      /// <returns>倍率</returns>
      public int GetWidthRate()
      {
         // Nine source values per pixel; only positions 0, 4 and 8 of each group are read.
         return 9;
      }

      /// <summary>
      /// 矫正系数转换
      /// </summary>
      /// <param name="coefArray">系数数组</param>
      /// <returns>转换后的系数数组</returns>
      public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategyy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
      {
         // The 16-bit flag comes from the global coefficient width. If the input length is not a
         // multiple of nine, the conversion fails and null is returned.
         SoftCoefsToHWCoefs(coefArray, out var coefByteArray, ConstValue.CorrectionCoefsBitLength == (int)CoefficientBitLength.Sixteen);

         return coefByteArray;
      }

      /// <summary>
      /// 矫正系数转换
      /// </summary>
      /// <param name="coefsUInt16">系数数组</param>
      /// <param name="coefs">字节数组</param>
      /// <param name="is16Bit">是否位16位</param>
      /// <returns></returns>
      private bool SoftCoefsToHWCoefs(ushort[] coefsUInt16, out byte[] coefs, bool is16Bit = false)
      {
         coefs = null;

         // Rejects input that does not split into whole groups of nine.
         if (coefsUInt16.Length % GetWidthRate() != 0)
         {
            return false;
         }

         int nCoefLen = coefsUInt16.Length / GetWidthRate();
         // Pixels × 4 × extra rate. For example, 18 values give 2 pixels: 8 bytes at rate 1, or 16
         // bytes in 16-bit mode at rate 2.
         coefs = new byte[nCoefLen * GetCoefSize(null,0) * GetExtraRate()];
         int nSrcIndex = 0;
         int nDestIndex = 0;
         // Six-bit mode writes one byte per colour, matching the extra rate of 1 for this width.
         if (ConstValue.CorrectionCoefsBitLength == (int)CoefficientBitLength.Six)
         {
            for (int i = 0; i < nCoefLen; i++)
            {
               // Keeps the low six bits and shifts them to the top of the byte, so 0x2B becomes
               // 0xAC. R, G and B come from positions 0, 4 and 8 of the group.
               coefs[nDestIndex] = (byte)((coefsUInt16[nSrcIndex] & 0x3F) << 2);
               //G
               coefs[nDestIndex + 1] = (byte)((coefsUInt16[nSrcIndex + 4] & 0x3F) << 2);
               //B
               coefs[nDestIndex + 2] = (byte)((coefsUInt16[nSrcIndex + 8] & 0x3F) << 2);

               // 色坐标方式低亮校正取值规则：
               // 1. 固定第 4 个字节为R 点值。模组控制芯片会将当前收到的四字节级联色坐标值的最后一个字节读出作为输出
               coefs[nDestIndex + 3] = coefs[nDestIndex];

               nDestIndex += GetCoefSize(null,0); // 一轮R,G,B占4字节
               nSrcIndex += GetWidthRate(); // 源数据一轮R,G,B,RR,GG,BB...R,G,B占3轮9个short
            }
         }
         else
         {
            // In 8-bit mode only the low bytes are written, four bytes per pixel. In 16-bit mode
            // the high bytes are added, eight bytes per pixel, which matches the extra rate of 2.
            for (int i = 0; i < nCoefLen; i++)
            {
               // 低8位
               byte lowByte = (byte)coefsUInt16[nSrcIndex];
               // 高8位
               byte hightByte = (byte)(coefsUInt16[nSrcIndex] >> 8);

               // 低8位
               byte lowByte1 = (byte)coefsUInt16[nSrcIndex + 4];
               // 高8位
               byte hightByte1 = (byte)(coefsUInt16[nSrcIndex + 4] >> 8);

               // 低8位
               byte lowByte2 = (byte)coefsUInt16[nSrcIndex + 8];
               // 高8位
               byte hightByte2 = (byte)(coefsUInt16[nSrcIndex + 8] >> 8);

               // Low byte first: in 16-bit mode R=0x1234 is written as 0x34 then 0x12.
               coefs[nDestIndex++] = lowByte;
               //低灰
               if (is16Bit)
               {
                  coefs[nDestIndex++] = hightByte;
               }

               coefs[nDestIndex++] = lowByte1;
               if (is16Bit)
               {
                  coefs[nDestIndex++] = hightByte1;
               }

               coefs[nDestIndex++] = lowByte2;
               if (is16Bit)
               {
                  coefs[nDestIndex++] = hightByte2;
               }

               /*4 byte 色坐标*/
               // 色坐标方式低亮校正取值规则：
               // 1. 固定第 4 个字节为R 点值。模组控制芯片会将当前收到的四字节级联色坐标值的最后一个字节读出作为输出
               coefs[nDestIndex++] = lowByte;
               //低灰
               if (is16Bit)
               {
                  coefs[nDestIndex++] = hightByte;
               }

               // Moves to the next pixel's group of nine source values.
               nSrcIndex += GetWidthRate();
            }
         }

         return true;
      }

      /// <summary>
      /// 获取矫正系数基地址中用于保存矫正系数的地址
      /// </summary>
      /// <param name="uploadStrategy">系数上传策略</param>
      /// <returns>矫正系数基地址中用于保存矫正系数的地址</returns>
      public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte layerIndex = 0)
      {
         // A single fixed base is used for every layer index and strategy.
         return 0x2700_0000;
      }

      /// <summary>
      /// 获取系数上传时的基地址倍率
      /// </summary>
      /// <returns>系数上传时的基地址倍率</returns>
      public int GetExtraRate()
      {
         // Any width other than sixteen bits keeps the rate at 1.
         if (ConstValue.CorrectionCoefsBitLength != (int)CoefficientBitLength.Sixteen)
         {
            return 1;
         }

         // Nova 26X上传32位地址容易卡，用倍率*2的方式，上传两遍
         return 2;
      }

      /// <summary>
      /// 获取稳定上传模式下的系数上传策略
      /// </summary>
      /// <param name="baseCoefUpload">公共系数上传实现</param>
      /// <param name="lEDDisplay">屏幕信息</param>
      /// <returns>稳定上传模式下的系数上传策略</returns>
      public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
      {
         // The stable upload strategy does not depend on the display.
         return StableSingleCoefUploadStrategyType.Common;
      }

      /// <summary>
      /// 获取稳定模式下的系数压缩策略
      /// </summary>
      /// <param name="baseCoefUpload">公共系数上传实现类</param>
      /// <param name="lEDDisplay">屏幕信息</param>
      /// <returns>系数压缩策略</returns>
      public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
      {
         // Maps by enum name, so this always resolves to the compress type named Common.
         return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
      }

      /// <summary>
      /// 获取快速模式下的系数压缩策略
      /// </summary>
      /// <param name="baseCoefUpload">公共系数上传实现类</param>
      /// <param name="lEDDisplay">屏幕信息</param>
      /// <returns>系数压缩策略</returns>
      public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
      {
         // Fast mode uses the same compress strategy as stable mode.
         return GetStableSingleCoefCompressStrategyType(baseCoefUpload, lEDDisplay);
      }

      /// <summary>
      /// 发送指令读回系数用于判断是否到了固定时间
      /// </summary>
      /// <param name="ledDisplay">屏幕信息</param>
      private void SendCmdReadCoefficient(BaseSingleCoefUpload baseSingleCoefUpload, ILEDDisplayInfo ledDisplay)
      {
         // A null port list sends nothing. No completion handlers are attached, so replies are not
         // awaited or checked.
         ledDisplay.GetScreenPortAddrInfo(out var screenPortInfos);
         if (screenPortInfos != null)
         {
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
               // Uses the common DVI read command, which takes no step argument, broadcast to all
               // scan boards on each port.
               var writeData = TGProtocol.TGProtocolParser.SetCoefficienceFromDviCommon(
                           baseSingleCoefUpload.CommPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCoefficienceFromDviCommon");
               writeData.Reserved2 = (byte)SubClassType.ST_SENDER_BOARD;
               baseSingleCoefUpload.ServerProxy.SendRequestWriteData(writeData);
            }
         }
      }

      public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
      {
         // Row-major pixel index times nine. For example, a width of 4 at position (1,2) gives
         // (2·4+1)·9 = 81.
         int srcIndex = (position.Y * areaSize.Width + position.X) * GetWidthRate();
         int offSet = 0;
         byte bKr = (byte)((coefficient[srcIndex + offSet] & 0x3F) << 2);
         offSet = 4;
         byte bKg = (byte)((coefficient[srcIndex + offSet] & 0x3F) << 2);
         offSet = 8;
         byte bKb = (byte)((coefficient[srcIndex + offSet] & 0x3F) << 2);
         // Uses the same 6-bit-to-byte rule as six-bit conversion; the strategy and step arguments
         // are ignored.
         color = Color.FromArgb(bKr, bKg, bKb);
      }

      /// <summary>
      /// 快速上传系数(带判断)
      /// </summary>
      /// <param name="baseSingleCoefUpload">系数上传逻辑</param>
      /// <param name="singleCoefUploadStrategy">系数上传策略</param>
      /// <param name="coef">矫正系数</param>
      /// <param name="singleCoefCompressStrategy">系数压缩策略</param>
      public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
      {
         ILEDDisplayInfo ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
         // Holds for one second before the single frame is drawn.
         CustomTransform.Delay(1000, DelayType.Accurate);

         //-------系数写入最速版本----------------
         Bitmap bitSourcePrimary = (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp;
         (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).SetCoefficientToBmp(baseSingleCoefUpload, ref bitSourcePrimary,
             coef, this, singleCoefCompressStrategy, 0);

         (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp = bitSourcePrimary;
         (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).RePaintWriteCoefficientFrm(baseSingleCoefUpload);

         // Lets the drawn frame settle for 450 ms before the cards are told to read it.
         CustomTransform.Delay(450, DelayType.LocalSpinWait);

         //发送系数上传指令
         SendCmdReadCoefficient(baseSingleCoefUpload, ledDisplay);

         // A fixed 10-second wait stands in for any reply check before completion is reported.
         CustomTransform.Delay(10000, DelayType.LocalSpinWait);

         // Reports 100 percent in one jump, since only a single step is sent.
         baseSingleCoefUpload.OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
      }
   }
}
