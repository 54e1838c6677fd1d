namespace SyveTra.GigabitSystem.Common
{
    using System;
    using Novc.Platform.DAL.Player.Access.Version;

    /// <summary>
    /// 异步设备固件版本查询
    /// </summary>
    public static class AsyncDeviceVersionmanager
    {
        /// <summary>
        /// 获取固件版本; the outcome goes to resultHandle, which may be null.
        /// </summary>
        public static void getFirmwareVersion(string sn, Action<GetFirmwareVersionResult> resultHandle)
        {
            VersionManager vm = new VersionManager();
            vm.GetFirmwareVersion(sn, (result) =>
            {
                FirmwareVersionInfo info = result.t ?? new FirmwareVersionInfo();
                resultHandle?.Invoke(new GetFirmwareVersionResult
                {
                    Sn = sn,
                    IsSucess = true,
                    ErrorCode = result.ErrorCode,
                    Description = result.Description,
                    ProductName = info.ProductName,
                    RealSN = info.RealSN,
                    Mac = info.Mac,
                    FpgaVersion = info.FpgaVersion,
                    SystemVersion = info.SystemVersion,
                    TerminalMainVersion = info.TerminalMainVersion
                });
            }, (result) =>
            {
                resultHandle?.Invoke(new GetFirmwareVersionResult
                {
                    Sn = sn,
                    IsSucess = false,
                    ErrorCode = result.ErrorCode,
                    Description = result.Description
                });
            });
        }
    }
}
