using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.LS9926Caculater
{
    /// <summary>
    /// The custom-gamma flag and gamma value of the LS9926 calculator, as LS9930's (040) set them in
    /// the same configDLL6619.dll (the LS99xx custom gamma form of 030 calls them).
    /// </summary>
    public unsafe partial class LS9926SpecialParamterCaculate
    {
        [DllImport("configDLL6619.dll", EntryPoint = "SetCustomGammaFlag")]
        private static extern int SetCustomGammaFlag(int val);

        [DllImport("configDLL6619.dll", EntryPoint = "SetGammaPara")]
        private static extern int SetGammaPara(double val);

        /// <summary>
        /// 设置自定义Gamma参数
        /// </summary>
        public int UpdateCustomGamma(bool isCustomGamma)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            return SetCustomGammaFlag(isCustomGamma ? 1 : 0);
        }

        /// <summary>
        /// 更新gamma值
        /// </summary>
        public int UpdateGammaPara(float val)
        {
            if (_ls9926Data == null)
            {
                return 0;
            }
            _ls9926Data.GammaValue = val;
            return SetGammaPara(val);
        }
    }
}
