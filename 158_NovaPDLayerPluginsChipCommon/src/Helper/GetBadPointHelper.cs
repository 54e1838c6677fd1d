/*
 * Sends a bad-point removal sequence to the scan board. The byte arrays are joined in list order
 * and written in one V3 packet. After a 50 ms pause, a single command byte is written to a second
 * address. A success message is shown only if both sends report Success, and an error message
 * otherwise.
 */
using Controls.MessageBox;
using LangStrResource;
using Nova.DMLayer.Object.ScanBoard;
using ProtocalLibComomon;
using System;
using System.Collections.Generic;
using System.Linq;
using ThirdGenProtocolLib;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
  /// <summary>
  /// 反向去坏点
  /// </summary>
  public class GetBadPointHelper
  {
    /// <summary>
    /// Read once when the helper is constructed, so a receiver card instance replaced later is not
    /// seen here.
    /// </summary>
    protected ReceiverCard _receiverCard = Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance;
    public virtual void OnButtonSetConfig(List<byte[]> sendDataList, List<byte[]> sendDataParList = null)
    {
      // Returns without sending anything and without showing any message when there is no accessor
      // or no selected chip.
      if (ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor == null || global::ChipCommon.ConstValue.NowSelectChipCommon == null)
      {
        return;
      }

      // Total size of the packet. For example, arrays of 4 and 6 bytes give a 10-byte buffer, with
      // the second array copied in at offset 4.
      int totalLength = sendDataList.Sum(arr => arr.Length);

      byte[] sendData = new byte[totalLength];
      int offset = 0;

      foreach (byte[] arr in sendDataList)
      {
        Buffer.BlockCopy(arr, 0, sendData, offset, arr.Length);
        offset += arr.Length;
      }

      //点亮起始点
      PackageResult eRet = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3() { ScanboardAddr = 55U << 24 | 0x204C00, DataThree = sendData }, true);
      // Waits 50 ms between the first packet and the removal command.
      System.Threading.Thread.Sleep(50);
      //发送去坏点指令
      PackageResult res = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3() { ScanboardAddr = 1 << 24 | 0x9E, DataThree = new byte[] { 0x02 } }, true);
      // Both results must be Success; either failure alone shows the error message.
      if (res == PackageResult.Success && eRet == PackageResult.Success)
      {
        NovaMessageBox.ShowSuccess(ModeBase.GetLangStrEx("去除坏点成功", "Chip_RemoveSuccess"));

      }
      else
      {
        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("去除坏点失败", "Chip_RemoveFail"));
      }
    }
  }
}
