namespace BRARARIO.ControllerMode.Enum
{
    /// <summary>
    /// What to do with a controller's hardware lock (/api/v1/device/hw/lock). Each mode is sent as
    /// the HTTP method of the lock request, which ToString() gives.
    /// </summary>
    public sealed class HwlockMode
    {
        /// <summary>
        /// 读取锁定状态
        /// </summary>
        public static readonly HwlockMode Read = new HwlockMode("GET");

        /// <summary>
        /// 锁定（请求体给出 appids）
        /// </summary>
        public static readonly HwlockMode Lock = new HwlockMode("POST");

        /// <summary>
        /// 解锁
        /// </summary>
        public static readonly HwlockMode Unlock = new HwlockMode("DELETE");

        /// <summary>
        /// 解锁（同 Unlock）
        /// </summary>
        public static readonly HwlockMode Unlocked = Unlock;

        /// <summary>
        /// 切换锁定状态
        /// </summary>
        public static readonly HwlockMode AutoSwitch = new HwlockMode("PUT");

        /// <summary>
        /// 解除原锁定并锁定到请求体给出的 appids
        /// </summary>
        public static readonly HwlockMode UnlockAndLockAppoint = new HwlockMode("PATCH");

        private readonly string _method;

        private HwlockMode(string method)
        {
            _method = method;
        }

        public override string ToString()
        {
            return _method;
        }
    }
}
