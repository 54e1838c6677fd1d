/*
 * Puts the selected ports and their sending cards into accelerated coefficient-upload mode before
 * a stable upload, and takes the sending cards out of it afterwards. Before writing, each port
 * gets a software-accelerate flag addressed to all scanners on it, and each of these commands
 * blocks until its reply. After a 50 ms pause, each distinct sender is enabled once. After the
 * whole display is written, each distinct sender is disabled once. The per-scanner-board
 * after-write hook does nothing.
 */
using System.Collections.Generic;
using System.Threading;

using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.Message.Client;
using Lct = Nova.Lct;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.CommonCorrectionStableSingleCoefUploadStrategy
{
  #region CommonCorrectionStableSingleSpeedUpCoefUploadStrategy

  /// <summary>
  /// 稳定上传系数模式下，设置端口/屏体为加速模式
  /// </summary>
  internal class CommonCorrectionStableSingleSpeedUpCoefUploadStrategy : ISingleCoefUploadStrategy
  {
    /// <summary>
    /// 上传前执行的策略
    /// </summary>
    /// <param name="uploadTypeImp">上传的类型（Bs/Hs）</param>
    /// <param name="ledDisplay">屏体</param>
    /// <param name="screenPortInfos">屏体被选中的端口</param>
    public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload,
                                                ISingleCoefUploadImp uploadTypeImp,
                                                ILEDDisplayInfo ledDisplay,
                                                List<ScreenPortAddrInfo> screenPortInfos)
    {
      //先单独下发端口的指令，保证原先的时序，再下发发送卡的指令
      for (int i = 0; i < screenPortInfos.Count; i++)
      {
        // Called once per list entry, aimed at the scanner broadcast address on that sender and
        // port; the sequence continues whatever the call returns, and an empty list still pauses
        // 50 ms.
        SetSoftwareAccelerateFlag(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
      }
      //此处延时50ms，否则会导致扩展端口的指令下发不稳定
      Thread.Sleep(50);
      // techSenders makes each sender index enabled once: ports on senders 0, 0 and 1 produce
      // enable calls for 0 and 1 only.
      List<byte> techSenders = new List<byte>();
      for (int i = 0; i < screenPortInfos.Count; i++)
      {
        if (!techSenders.Contains(screenPortInfos[i].SenderIndex))
        {
          CorrectionGlobal.SetSenderFlagEnableAccelerate(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, true);
          techSenders.Add(screenPortInfos[i].SenderIndex);
        }
      }
      techSenders.Clear();
    }

    /// <summary>
    /// 上传后执行的策略
    /// </summary>
    /// <param name="uploadTypeImp">上传的类型（Bs/Hs）</param>
    /// <param name="scanBoardRegionInfo">区域</param>
    public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload,
                                               ISingleCoefUploadImp uploadTypeImp,
                                               ScanBoardRegionInfo scanBoardRegionInfo)
    {
    }

    /// <summary>
    /// 上传后执行的策略
    /// </summary>
    /// <param name="uploadTypeImp">上传的类型（Bs/Hs）</param>
    /// <param name="ledDisplay">屏体</param>
    /// <param name="screenPortInfos">屏体被选中的端口</param>
    public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload,
                                               ISingleCoefUploadImp uploadTypeImp,
                                               ILEDDisplayInfo ledDisplay,
                                               List<ScreenPortAddrInfo> screenPortInfos)
    {
      // Mirrors the enable loop with false, so each sender enabled before the write is disabled
      // once; an empty list sends nothing.
      List<byte> techSenders = new List<byte>();
      for (int i = 0; i < screenPortInfos.Count; i++)
      {
        if (!techSenders.Contains(screenPortInfos[i].SenderIndex))
        {
          CorrectionGlobal.SetSenderFlagEnableAccelerate(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, false);
          techSenders.Add(screenPortInfos[i].SenderIndex);
        }
      }
      techSenders.Clear();
    }

    /// <summary>
    /// <para>
    /// 用期望的加速标识设置扫描板端口的加速标识
    /// </para>
    /// <para>
    /// 接受端只填写ScannerIndex，即把该字段无用的所有扩位索引全置0即可
    /// </para>
    /// </summary>
    /// <param name="serverProxy">服务端代理</param>
    /// <param name="commPort">通讯端口</param>
    /// <param name="senderIndex">发送卡索引</param>
    /// <param name="portIndex">端口索引</param>
    /// <param name="scannerIndex">扫描板索引</param>
    /// <returns></returns>
    private bool SetSoftwareAccelerateFlag(ILCTServerBaseProxy serverProxy, string commPort,
      byte senderIndex, byte portIndex, ushort scannerIndex)
    {
      bool bRes = false;

      // The event turns the callback-based request into a blocking call: this thread waits until
      // the reply callback or the send-failure branch signals it.
      AutoResetEvent locker = new AutoResetEvent(false);

      Nova.Message.Common.PackageRequestWriteData request = TGProtocolParser.SetSoftwareCoefficientAccelerateFlag(
        commPort,
        senderIndex,
        portIndex,
        scannerIndex,
        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
        "",
        true,
        false,
        null,
        (sender, readResult) =>
        {
          _ = readResult.Request;

          // The outcome is whether the framework reports the reply as complete; it is stored
          // before Set so the waiting thread reads it.
          bRes = Lct.Framework.Global.Global.IsCompleteOK(readResult.Request);
          locker.Set();
        });

      // When the request cannot be sent, this branch records false and signals the event itself so
      // WaitOne returns.
      if (!serverProxy.SendRequestWriteData(request))
      {
        bRes = false;
        locker.Set();
      }

      locker.WaitOne();
      locker.Dispose();

      return bRes;
    }
  }
  #endregion
}
