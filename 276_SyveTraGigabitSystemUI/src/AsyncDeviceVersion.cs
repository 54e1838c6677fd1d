/*
 * Process-wide store of device details, reached through the Instance singleton. Most values live
 * in static fields behind get/set pairs and are filled by other code, for example setVersion from
 * UpgradeDeviceCheck. JTCardAllowOpt parses TerminalMainVersion to decide whether a JT card may be
 * operated on, and as a side effect records the parsed three-part version in
 * JTCardTerminalMainVersion.
 */
using System;
using System.Windows.Forms;
using System.Reflection.Emit;
using SyveTra.GigabitSystem;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using System.Net.NetworkInformation;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public class AsyncDeviceVersion
    {
        /// <summary>
        /// Created lazily by Instance() under _lockClient with double-checked locking.
        /// </summary>
        private static AsyncDeviceVersion _instance = null;
        private static object _lockClient = new object();

        public string RealSN { get; set; }
        public string Mac { get; set; }
        public string FpgaVersion { get; set; }
        public string SystemVersion { get; set; }
        public string TerminalMainVersion { get; set; }

        /// <summary>
        /// Static backing fields: they are shared process-wide and stay null until their setter
        /// runs.
        /// </summary>
        private static string _version = null;
        private static string _productName = null;
        private static string _sn = null;
        private static string _IntSn = null;
        private static string _platform = null;
        private static string _ipAdress = null;
        private static string _ftpPoint = null;
        private static string _systemftpPoint = null;
        private static string _ftpPassword = null;
        private static string _loocalFilePath = null;
        private static string _localUpdatePackageVersion = null;
        private static string _loginUsername = null;
        private static string _loginPassword = null;
        /// <summary>
        /// Instance field that defaults to false until setIsUpload is called.
        /// </summary>
        private bool _isUploading ;

        #region JT卡
        public bool IsJTCard
        {
            get
            {
                if (string.IsNullOrEmpty(SystemVersion))
                {
                    return false;
                }

                // The prefix test ignores case, so both "JT-1.9.6" and "jt-1.9.6" count as JT
                // cards.
                return SystemVersion.ToUpper().StartsWith("JT");
            }
        }

        public string JTCardTerminalMainVersion { get; set; }

        /// <summary>
        /// 是否支持操作JT卡
        /// 1、升级
        /// </summary>
        public bool JTCardAllowOpt
        {
            get
            {
                try
                {
                    // Reset on every read, so reading this property always overwrites
                    // JTCardTerminalMainVersion. A null TerminalMainVersion throws below and is
                    // caught, leaving "0.0.0".
                    JTCardTerminalMainVersion = "0.0.0";

                    //1.9.4.xxx及更新版本支持操作，1.9.4.xxx版本之前不支持操作
                    {
                        //例：JT-1.9.6.2303-R9_PRO    取 1.9.6.2303
                        string[] vers = TerminalMainVersion.Replace("JT-", "").Replace("JT", "").Split('.');

                        if (vers.Length < 3)
                        {
                            JTCardTerminalMainVersion = "0.0.0";
                            return false;
                        }

                        // Example: "JT-1.9.6.2303-R9_PRO" becomes the parts 1, 9, 6 and
                        // "2303-R9_PRO", so the recorded version is "1.9.6". A non-numeric part
                        // throws in Convert.ToInt32 after this assignment, and the getter then
                        // returns false.
                        JTCardTerminalMainVersion = vers[0] + "." + vers[1] + "." + vers[2];

                        if (Convert.ToInt32(vers[0]) < 1)
                        {
                            return false;
                        }

                        if (Convert.ToInt32(vers[0]) == 1 && Convert.ToInt32(vers[1]) < 9)
                        {
                            return false;
                        }

                        // By this point the minor version is at least 9, so this rejects only
                        // 1.9.x with a patch below 4. For example, 1.9.3 fails, while 1.9.4 and
                        // 1.10.0 pass.
                        if (Convert.ToInt32(vers[0]) == 1 && Convert.ToInt32(vers[1]) <= 9 && Convert.ToInt32(vers[2]) < 4)
                        {
                            return false;
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Info("JT卡异常，SystemVersion = " + SystemVersion + "，TerminalMainVersion = " + TerminalMainVersion + "，Error:" + ex.ToString());
                    return false;
                }
            }
        }
        #endregion

        public static AsyncDeviceVersion Instance()
        {
            if (_instance == null)
            {
                lock (_lockClient)
                {
                    if (_instance == null)
                    {
                        _instance = new AsyncDeviceVersion();
                    }
                }
            }
            return _instance;
        }
        /// <summary>
        /// Writes a static field, so the value is visible through any reference to the class.
        /// </summary>
        public void setVersion(string version)
        {
            _version = version ;
        }
        public string getVersion()
        {
            return _version;
        }
        public void setProductName(string data)
        {
             _productName = data ;
        }
        public string getProductName()
        {
            return _productName;
        }

        public void setSn(string sn)
        {
              _sn = sn;
        }
        public string getSn()
        {
            return _sn;
        }
        public void setIpAdress(string data)
        {
             _ipAdress = data ;
        }
        public string getIpAdress()
        {
            return _ipAdress;
        }
        public void setFtpPort(string data)
        {
             _ftpPoint = data ;
        }
        public string getFtpPort()
        {
            return _ftpPoint;
        }
        public void setFtpPassword(string data)
        {
            _ftpPassword = data;
        }
        public string getFtpPassword()
        {
            return _ftpPassword;
        }
        public void setSystemFtpPort(string data)
        {
             _systemftpPoint = data ;
        }
        public string getSystemFtpPort()
        {
            return _systemftpPoint;
        }

        public void setLocalFilePath(string data)
        {
            _loocalFilePath = data;
        }
        public string getLocalFilePath()
        {
            return _loocalFilePath;
        }

        public void setIntSn(string data)
        {
            _IntSn = data;
        }
        public string getIntSn()
        {
            return _IntSn;
        }
        public void setPlatForm(string data)
        {
            _platform = data;
        }
        public string getPlatForm()
        {
            return _platform;
        }
        public void setLocalUpdatePackageVersion(string data)
        {
            _localUpdatePackageVersion = data;
        }
        public string getLocalUpdatePackageVersion()
        {
            return _localUpdatePackageVersion;
        }
        public void setLoginUsername(string data)
        {
             _loginUsername = data;
        }
        public string getLoginUsername()
        {
            return _loginUsername;
        }
        public void setLoginpasswoed(string data)
        {
             _loginPassword = data;
        }
        public string getLoginpasswoed()
        {
            return _loginPassword;
        }

        /// <summary>
        /// Sets the upload flag read back by getIsUpload. No code here changes it on its own.
        /// </summary>
        public void setIsUpload(bool data)
        {
            _isUploading = data;
        }
        public bool getIsUpload()
        {
            return _isUploading;
        }

    }
}
