using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    /// <summary>
    /// 通知硬件显示的相应参数
    /// </summary>
   public class SetHWDisplayScreenEventArgs : CorrectionEventArgs
    {
       /// <summary>
       /// 硬件显示图像所需要的参数
       /// </summary>
       public HWDisplayParameterTemp HWParameter { get; set; }
    }
} 
