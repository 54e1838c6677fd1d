/*
 * Static methods drive a device's screen test mode: they start and stop it, and set the window,
 * gradient, grid, locating and solid-colour test patterns. Each call first asks AsyncDeviceSearch
 * whether the given serial number is connected and, if not, swaps in the serial number from
 * AsyncLoginService. It then copies the caller's DataContract object into an access-layer info
 * type, turning each Color into an ARGB int, and hands it to a new SetTestScreen. Success and
 * failure callbacks both become a TestScreenResult, and only IsSucess tells them apart. Locating
 * with background type 1 first adds two asynchronous steps: finding the device's background
 * folder, then uploading the image by FTP.
 */
using Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen;
using Novc.Platform.DAL.Player.Access.SyveTra.TestScreen;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Keeps no fields; every call builds its own SetTestScreen, and results reach the caller only
    /// through the handler it passes in.
    /// </summary>
    public class AsyncTestScreen
    {
        /// <summary>
        /// 开始测屏
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="testScreenHandle"></param>
        public static void BeginTestScreen(string sn, Action<TestScreenResult> testScreenHandle)
        {
            // When the requested device is not connected, the command goes to the logged-in device
            // instead, so the Sn in the result may differ from the one the caller passed.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                // Overwrites the parameter itself, so every later step in this method, callbacks
                // included, uses the replacement serial number.
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            // A new SetTestScreen is created for each request; none is reused between calls.
            var param = new SetTestScreen();
            // The first lambda maps success and the second maps failure; both copy Sn, ErrorCode
            // and Description from the device result. A null handler means the command is still
            // sent but its outcome is ignored.
            param.BeginTestScreen(sn,
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
        }

        /// <summary>
        /// 结束测屏
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="testScreenHandle"></param>
        public static void EndTestScreen(string sn, Action<TestScreenResult> testScreenHandle)
        {
            // Same connection fallback as starting the test, so start and end reach the same
            // device as long as the connection and login state have not changed in between.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            // Mirrors BeginTestScreen apart from the SetTestScreen method it calls.
            var param = new SetTestScreen();
            param.EndTestScreen(sn,
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
        }

        /// <summary>
        /// 设置程序窗口
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="winfo"></param>
        /// <param name="testScreenHandle"></param>
        public static void SetWindowInfo(string sn, TestWindowInfo winfo, Action<TestScreenResult> testScreenHandle)
        {
            // Falls back to the logged-in serial number when the given one is not connected.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            var param = new SetTestScreen();
            // Only IsShow is renamed, to Show; X, Y, Width and Height are copied without any
            // bounds check, so a zero or negative size reaches the device unchanged.
            var info = new WindowSettingInfo
            {
                X = winfo.X,
                Y = winfo.Y,
                Width = winfo.Width,
                Height = winfo.Height,
                Show = winfo.IsShow,
            };
            // The result is reported through the same success and failure mapping used by every
            // method in this class.
            param.SetWindow(sn, info,
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
        }

        /// <summary>
        /// 设置渐变色参数
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ginfo"></param>
        /// <param name="testScreenHandle"></param>
        public static void SetGradientColorInfo(string sn, TestGradientColorInfo ginfo, Action<TestScreenResult> testScreenHandle)
        {
            // Falls back to the logged-in serial number when the given one is not connected.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            var param = new SetTestScreen();
            // Color goes through TransformColor.Transform and then Color.ToArgb, which packs
            // alpha, red, green and blue into one int; opaque red, for example, becomes
            // 0xFFFF0000, or -65536. Type is written to the lowercase type member of the
            // access-layer type.
            var info = new GradientColorInfo
            {
                Color = TransformColor.Transform(ginfo.Color).ToArgb(),
                Level = ginfo.Level,
                GradientDirection = ginfo.GradientDirection,
                GradientOrientation = ginfo.GradientOrientation,
                MoveDirection = ginfo.MoveDirection,
                MoveEnable = ginfo.MoveEnable,
                Speed = ginfo.Speed,
                type = ginfo.Type,
            };
            // Sends the gradient settings; the outcome comes back only through testScreenHandle.
            param.SetGradientColor(sn, info,
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
        }

        /// <summary>
        /// 设置网格色参数
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ginfo"></param>
        /// <param name="testScreenHandle"></param>
        public static void SetGridColorInfo(string sn, TestGridColorInfo ginfo, Action<TestScreenResult> testScreenHandle)
        {
            // Falls back to the logged-in serial number when the given one is not connected.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            var param = new SetTestScreen();
            // Line and background colours each become an ARGB int. MixtureModColors is converted
            // as a whole array by TransformColor, and Start is carried over as IsRuning.
            var info = new GridColorInfo
            {
                AutoSpeed = ginfo.AutoSpeed,
                Color = TransformColor.Transform(ginfo.Color).ToArgb(),
                GrayScale = ginfo.GrayScale,
                IsMultiple = ginfo.IsMultiple,
                LineInterval = ginfo.LineInterval,
                LineWidth = ginfo.LineWidth,
                MixtureModColors = TransformColor.TransformMixtureModColors(ginfo.MixtureModColors),
                Multiple = ginfo.Multiple,
                BgColor = TransformColor.Transform(ginfo.BgColor).ToArgb(),
                IsRuning = ginfo.Start,
            };
            // Sends the grid settings; the outcome comes back only through testScreenHandle.
            param.SetGridColor(sn, info,
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
        }

        /// <summary>
        /// 设置定位参数
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="linfo"></param>
        /// <param name="testScreenHandle"></param>
        public static void SetLocationInfo(string sn, TestLocationInfo linfo, Action<TestScreenResult> testScreenHandle)
        {
            // Falls back to the logged-in serial number when the given one is not connected.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            // Created before the branch so both the upload path and the direct path use the same
            // setter instance.
            var setscreen = new SetTestScreen();
            // Background type 1 means BgImageUrl is a local file that must be uploaded to the
            // device first; any other value sends BgImageUrl as given.
            if (linfo.BgType == 1)
            {
                // First asynchronous step: asks the device for its test-screen background folder.
                // The rest of this branch runs only inside this callback.
                AsyncTerminalPath.GetTerminalPath(sn, Pathype.TestScreenBgPath, pathResult =>
                {
                    // Only a successful path lookup leads to the upload; a failed lookup goes
                    // straight to the caller as a failure.
                    if (pathResult.IsSucess)
                    {
                        // Only the file name part of the local path is kept, so the image lands
                        // directly in the device folder under that name.
                        string filename = AsyncCommonHelper.GetFileNameFromPath(linfo.BgImageUrl);
                        // Plain string concatenation: TerminalPathAddr must already end with a
                        // separator, so "/bg/" plus "a.png" gives "/bg/a.png".
                        string uploadpath = pathResult.TerminalPathAddr + filename;
                        // Second asynchronous step: the no-argument lambda runs after a successful
                        // upload, and the (des, code) lambda reports an upload failure.
                        // SetLocation is sent only after the image is on the device.
                        AsyncDeviceFtp.Instance.UpLoadAsync(linfo.BgImageUrl, uploadpath, null, null, null, () =>
                        {
                            // Built the same way as in the direct branch, except that BgImageUrl
                            // is the device-side upload path instead of the caller's local path.
                            var param = new LocationInfo
                            {
                                BgType = linfo.BgType,
                                BgImageUrl = uploadpath,
                                BgColor = TransformColor.Transform(linfo.BgColor).ToArgb(),
                                Direction = linfo.Direction,
                                FontColor = TransformColor.Transform(linfo.FontColor).ToArgb(),
                                FontSize = linfo.FontSize,
                                ModColInScanner = linfo.ModColInScanner,
                                ScannerLineColor = TransformColor.Transform(linfo.ScannerLineColor).ToArgb(),
                                ScannerLineWidth = linfo.ScannerLineWidth,
                                StartColNo = linfo.StartColNo,
                                StartRowNo = linfo.StartRowNo,
                                ModRowInScanner = linfo.ModRowInScanner,
                                ModHeight = linfo.ModHeight,
                                ModLineColor = TransformColor.Transform(linfo.ModLineColor).ToArgb(),
                                ModLineWidth = linfo.ModLineWidth,
                                ModWidth = linfo.ModWidth
                            };
                            // Third and last step. The names result1 keep these lambdas apart from
                            // the outer pathResult, and their results carry the Sn reported by the
                            // device.
                            setscreen.SetLocation(sn, param, 
                                result1 => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result1.Sn, IsSucess = true, ErrorCode = result1.ErrorCode, Description = result1.Description }); },
                                result1 => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result1.Sn, IsSucess = false, ErrorCode = result1.ErrorCode, Description = result1.Description }); });
                        }, (des, code) =>
                        {
                            // Upload failures carry no device Sn, so the serial number this method
                            // chose (possibly the logged-in one) is reported along with the FTP
                            // description and code.
                            if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = sn, IsSucess = false, ErrorCode = code, Description = des });
                        });
                    }
                    else
                    {
                        // A failed path lookup is passed on with its own Sn, ErrorCode and
                        // Description, and no upload is attempted.
                        if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = pathResult.Sn, IsSucess = false, ErrorCode = pathResult.ErrorCode, Description = pathResult.Description });
                    }

                });
            }
            else
            {

                // No upload happens here, so BgImageUrl is passed through untouched and all
                // colours are converted to ARGB ints as in the upload branch.
                var param = new LocationInfo
                {
                    BgType = linfo.BgType,
                    BgImageUrl = linfo.BgImageUrl,
                    BgColor = TransformColor.Transform(linfo.BgColor).ToArgb(),
                    Direction = linfo.Direction,
                    FontColor = TransformColor.Transform(linfo.FontColor).ToArgb(),
                    FontSize = linfo.FontSize,
                    ModColInScanner = linfo.ModColInScanner,
                    ScannerLineColor = TransformColor.Transform(linfo.ScannerLineColor).ToArgb(),
                    ScannerLineWidth = linfo.ScannerLineWidth,
                    StartColNo = linfo.StartColNo,
                    StartRowNo = linfo.StartRowNo,
                    ModRowInScanner = linfo.ModRowInScanner,
                    ModHeight = linfo.ModHeight,
                    ModLineColor = TransformColor.Transform(linfo.ModLineColor).ToArgb(),
                    ModLineWidth = linfo.ModLineWidth,
                    ModWidth = linfo.ModWidth
                };
                // Sent at once; unlike the upload branch, this path makes only one asynchronous
                // call before the handler runs.
                setscreen.SetLocation(sn, param, 
                    result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); }, 
                    result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
            }
        }

        /// <summary>
        /// 设置纯色参数
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="sinfo"></param>
        /// <param name="testScreenHandle"></param>
        public static void SetSolidColorInfo(string sn, TestSolidColorInfo sinfo, Action<TestScreenResult> testScreenHandle)
        {
            // Falls back to the logged-in serial number when the given one is not connected.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            var param = new SetTestScreen();
            // Only Color is converted, to an ARGB int; Auto, AutoSpeed and GrayScale are copied
            // unchanged with no range check.
            var info = new SolidColorInfo
            {
                Auto = sinfo.Auto,
                AutoSpeed = sinfo.AutoSpeed,
                GrayScale = sinfo.GrayScale,
                Color = TransformColor.Transform(sinfo.Color).ToArgb(),
            };
            // Sends the solid-colour settings; the outcome comes back only through
            // testScreenHandle.
            param.SetSolidColor(sn, info,
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (testScreenHandle != null) testScreenHandle(new TestScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
        }

    }

    /// <summary>
    /// 程序窗口
    /// </summary>
    [DataContract]
    public class TestWindowInfo
    {
        /// <summary>
        /// 窗口起始横坐标
        /// </summary>
        [DataMember]
        public int X { get; set; }

        /// <summary>
        /// 窗口起始纵坐标
        /// </summary>
        [DataMember]
        public int Y { get; set; }

        /// <summary>
        /// 窗口宽度
        /// </summary>
        [DataMember]
        public int Width { get; set; }

        /// <summary>
        /// 窗口高度
        /// </summary>
        [DataMember]
        public int Height { get; set; }

        /// <summary>
        /// 是否显示窗口
        /// </summary>
        [DataMember]
        public bool IsShow { get; set; }
    }

    /// <summary>
    /// 渐变色参数
    /// </summary>
    [DataContract]
    public class TestGradientColorInfo
    {
        /// <summary>
        /// 颜色
        /// </summary>
        [DataMember]
        public Color Color { get; set; }

        /// <summary>
        /// 灰度级
        /// </summary>
        [DataMember]
        public int Level { get; set; }

        /// <summary>
        /// 是否移动
        /// </summary>
        [DataMember]
        public bool MoveEnable { get; set; }

        /// <summary>
        /// 移动速度
        /// </summary>
        [DataMember]
        public int Speed { get; set; }

        /// <summary>
        /// 移动方向
        /// </summary>
        [DataMember]
        public int MoveDirection { get; set; }

        /// <summary>
        /// 渐变方向
        /// </summary>
        [DataMember]
        public int GradientOrientation { get; set; }

        /// <summary>
        /// 渐变模样
        /// </summary>
        [DataMember]
        public int GradientDirection { get; set; }

        /// <summary>
        /// 是否正方向
        /// </summary>
        [DataMember]
        public int Type { get; set; }
    }

    /// <summary>
    /// 网格色参数
    /// </summary>
    [DataContract]
    public class TestGridColorInfo
    {
        /// <summary>
        /// 线宽
        /// </summary>
        [DataMember]
        public int LineWidth { get; set; }

        /// <summary>
        /// 线间距
        /// </summary>
        [DataMember]
        public int LineInterval { get; set; }

        /// <summary>
        /// 线条颜色
        /// </summary>
        [DataMember]
        public Color Color { get; set; }

        /// <summary>
        /// 同步颜色
        /// </summary>
        [DataMember]
        public bool IsMultiple { get; set; }

        /// <summary>
        /// 同步颜色(对应线条颜色)
        /// </summary>
        [DataMember]
        public int Multiple { get; set; }

        /// <summary>
        /// 隔行颜色(对应线条颜色)
        /// </summary>
        [DataMember]
        public int[] MixtureModColors { get; set; }

        /// <summary>
        /// 灰度级
        /// </summary>
        [DataMember]
        public int GrayScale { get; set; }

        /// <summary>
        /// 自动移动速度
        /// </summary>
        [DataMember]
        public int AutoSpeed { get; set; }

        /// <summary>
        /// 背景色
        /// </summary>
        [DataMember]
        public Color BgColor { get; set; }

        /// <summary>
        /// 是否启动
        /// </summary>
        [DataMember]
        public bool Start { get; set; }
    }

    /// <summary>
    /// 定位参数
    /// </summary>
    [DataContract]
    public class TestLocationInfo
    {
        /// <summary>
        /// 背景类型
        /// </summary>
        [DataMember]
        public int BgType { get; set; }

        /// <summary>
        /// 背景图地址
        /// </summary>
        [DataMember]
        public string BgImageUrl { get; set; }

        /// <summary>
        /// 背景颜色
        /// </summary>
        [DataMember]
        public Color BgColor { get; set; }

        /// <summary>
        /// 单元板宽度
        /// </summary>
        [DataMember]
        public int ModWidth { get; set; }

        /// <summary>
        /// 单元板高度
        /// </summary>
        [DataMember]
        public int ModHeight { get; set; }

        /// <summary>
        /// 逐行扫描列数
        /// </summary>
        [DataMember]
        public int ModColInScanner { get; set; }

        /// <summary>
        /// 逐列扫描行数
        /// </summary>
        [DataMember]
        public int ModRowInScanner { get; set; }

        /// <summary>
        /// 单元板边界线宽
        /// </summary>
        [DataMember]
        public int ModLineWidth { get; set; }

        /// <summary>
        /// 扫描线宽
        /// </summary>
        [DataMember]
        public int ScannerLineWidth { get; set; }

        /// <summary>
        /// 单元板边界线颜色
        /// </summary>
        [DataMember]
        public Color ModLineColor { get; set; }

        /// <summary>
        /// 扫描线颜色
        /// </summary>
        [DataMember]
        public Color ScannerLineColor { get; set; }

        /// <summary>
        /// 字体颜色
        /// </summary>
        [DataMember]
        public Color FontColor { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
        [DataMember]
        public int FontSize { get; set; }

        /// <summary>
        /// 起始行
        /// </summary>
        [DataMember]
        public int StartRowNo { get; set; }

        /// <summary>
        /// 起始列
        /// </summary>
        [DataMember]
        public int StartColNo { get; set; }

        /// <summary>
        /// 扫描方向
        /// </summary>
        [DataMember]
        public int Direction { get; set; }
    }

    /// <summary>
    /// 纯色参数
    /// </summary>
    [DataContract]
    public class TestSolidColorInfo
    {
        /// <summary>
        /// 颜色
        /// </summary>
        [DataMember]
        public Color Color { get; set; }

        /// <summary>
        /// 灰度级
        /// </summary>
        [DataMember]
        public int GrayScale { get; set; }

        /// <summary>
        /// 自动变色
        /// </summary>
        [DataMember]
        public bool Auto { get; set; }

        /// <summary>
        /// 切换速度
        /// </summary>
        [DataMember]
        public int AutoSpeed { get; set; }
    }

    /// <summary>
    /// 测试屏幕状态
    /// </summary>
    [DataContract]
    public class TestScreenResult : ResultBase
    {
    }

}
