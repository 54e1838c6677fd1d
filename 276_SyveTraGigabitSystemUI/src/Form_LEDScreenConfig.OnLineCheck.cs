using System;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LEDScreenConfig
    {
        /// <summary>
        /// The online check (165) sets this to ask the open screen configuration form to save the
        /// screen's .oscfg file into the check's folder, then polls the two flags below.
        /// </summary>
        public static readonly AutoResetEvent OnLineCheckSaveFileEvent = new AutoResetEvent(false);

        /// <summary>
        /// False while a requested save runs; true once it has ended, well or not.
        /// </summary>
        public static volatile bool OnLineCheckSaveFileFinished;

        /// <summary>
        /// Whether the last requested save wrote the file.
        /// </summary>
        public static volatile bool OnLineCheckSaveFileSuccess;

        /// <summary>
        /// The folder under TEMP_FOLDER that the online check zips and uploads from.
        /// </summary>
        private const string OnLineCheckFolder = "OnLineCheck\\offlinedata";

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Thread listener = new Thread(() =>
            {
                while (!IsDisposed)
                {
                    if (OnLineCheckSaveFileEvent.WaitOne(1000))
                    {
                        SaveOnLineCheckFile();
                    }
                }
            });
            listener.IsBackground = true;
            listener.Start();
        }

        /// <summary>
        /// Saves the .oscfg file as the cloud backup does (DataExportor's online-check export),
        /// with the sender's SN as the device when no asynchronous card is logged in.
        /// </summary>
        private void SaveOnLineCheckFile()
        {
            OnLineCheckSaveFileFinished = false;
            OnLineCheckSaveFileSuccess = false;
            try
            {
                BackUpFromParam param = (BackUpFromParam)Invoke(new Func<BackUpFromParam>(createCareParam));
                DeviceDetail.IsSyncDevice = !AsyncDeviceDetail.IsLogined;
                if (!AsyncDeviceDetail.IsLogined)
                {
                    DeviceDetail.LoginedDeviceSn = SenderProp.SN;
                }
                DataExportor exportor = new DataExportor(this, param, _serverProxy as ILCTServerMessageProxyAsyncDevice, true, OnLineCheckFolder);
                OnLineCheckSaveFileSuccess = exportor.Export_OnlineCheck();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("[OnLineCheckSaveFile] " + ex);
            }
            finally
            {
                OnLineCheckSaveFileFinished = true;
            }
        }
    }
}
