namespace BRARARIO.ControllerMode.XxController.UServer
{
    /// <summary>
    /// Upgrade state names that UpdateState.status is compared with; any other name is a state
    /// still in progress (or failed).
    /// </summary>
    public static class UpdateStatusEnum
    {
        /// <summary>
        /// 升级成功
        /// </summary>
        public const string UPDATE_UPGRADE_OK = "UPDATE_UPGRADE_OK";
    }
}
