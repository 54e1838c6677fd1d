/*
 * Burns a hardware program package onto devices. It first extracts the package archive into the
 * send-file directory and finds the folder that holds Config.xml. It then passes that folder to
 * the shared update helper and blocks until the helper reports a result. Auto-detection on the
 * server proxy is switched off before burning and switched back on by the result callback.
 */
using BRARARIO.ControllerMode.Equipment;
using SyveTra.GigabitSystem.HardwareUpdate;
using BRARARIO.MarsProxy.Mars;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Nova.DeviceManager.Upgrade
{
    /// <summary>
    /// 升级服务器固件
    /// </summary>
    public class Upgrade
    {
        public bool UpdgradeProgram(Program program, List<AbstractEquipment> equips, bool isPublic, bool isBoardcast, List<string> unSendFileList = null)
        {
            HardwareFileHandle.DeleteHardwareTampDirectory();

            DataPackage dataPackage = new DataPackage();
            // If extraction fails, a status message is shown and false is returned before
            // auto-detection or any device is touched.
            bool unzipedResult = ZipUtils.UnZip(program.ProgramFilePath, ApplicationConstants.SEND_FILE_DIRECTORY);
            if (!unzipedResult)
            {
                Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("解压文件失败", "Device_UzipFailed");
                Splasher.Show(typeof(WaitWindow), false, null);
                ThreadNewUtils.Delay(1500);
                return false;
            }

            string programFloderPath = ApplicationConstants.SEND_FILE_DIRECTORY;
            string strConfigPath = programFloderPath + @"\Config.xml";
            // Config.xml at the top of the directory means the archive extracted flat; otherwise
            // the program name is appended to find its subfolder.
            if (File.Exists(strConfigPath))
            {
                strConfigPath = programFloderPath + @"\Config.xml";
            }
            else
            {
                programFloderPath += program.ProgramName;
                strConfigPath = programFloderPath + @"\Config.xml";
            }

            string MSG = string.Empty;

            LCTMarsServerProxy.Instance.AutoDetectEnable(false);
            UpdateSoftwareHelper.Instance.SetEquips(equips, isPublic, isBoardcast);
            // The helper is a shared instance, so callbacks are cleared first; otherwise handlers
            // from earlier calls added with += would also fire.
            UpdateSoftwareHelper.Instance.UpdateProcessMsg_Action = null;
            UpdateSoftwareHelper.Instance.UpdateResult_Action = null;
            UpdateSoftwareHelper.Instance.VerifyVersionMsg_Action = null;
            UpdateSoftwareHelper.Instance.VerifyVersionMsg_Action += (string result) => { MSG = result; };

            bool updateRes = false;
            // The result callback sets this event, and WaitOne below waits on it without a
            // timeout.
            AutoResetEvent locker = new AutoResetEvent(false);
            UpdateSoftwareHelper.Instance.UpdateResult_Action += updgradeResult =>
            { updateRes = updgradeResult; locker.Set(); LCTMarsServerProxy.Instance.AutoDetectEnable(true);};
            // Only the first device's IP address is passed, so equips must hold at least one entry
            // or equips[0] throws.
            UpdateSoftwareHelper.Instance.BurnningHwdPrograms(programFloderPath, equips[0].IpAddress, null, LCTMarsServerProxy.Instance.Proxy, false, unSendFileList);
            locker.WaitOne();
            return updateRes;
        }

    }
}
