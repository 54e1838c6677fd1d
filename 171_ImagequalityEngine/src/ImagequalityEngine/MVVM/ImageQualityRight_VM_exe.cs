using Common.ImageQuality.CommonData;
using Common.Log;
using Common.Public.Models;
using ImageQuality;
using ProtocalLibComomon;

namespace ImageQualityEngine.MVVM
{
    /// <summary>
    /// The right panel of the stand-alone image-quality window: a gamut chosen there is also
    /// made the card's gamut index (the cabinet tool keeps it in its file only).
    /// </summary>
    public class ImageQualityRight_VM_exe : ImageQualityRight_VM
    {
        protected override void OnColourGamutSelected(KeyAndValue gamut)
        {
            ON_OFF_State.Instance.ColorIndex = gamut.Key;
            if (ImageQualityCommon.Instance.ImageQualityCommand.WriteColorGamutIndex((byte)gamut.Key) != PackageResult.Success)
                LogHelper.WriteLog(new MsgInfo() { Content = "画质引擎色域序号发送失败" });
        }
    }
}
