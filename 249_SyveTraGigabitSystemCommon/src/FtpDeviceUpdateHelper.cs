/*
 * Exposes the steps of a device update through the FTP update access layer as separate calls:
 * supported update types, a version check of the package, file presence, file MD5, starting the
 * update, polling its state, and reading the device version. Nothing here enforces the order of
 * those calls. Every method forwards to the shared static operation object and turns its two
 * callbacks into one handler call, with ErrorCode 0 and the payload on success and only the error
 * code on failure. Besides operation, the only state is the last polled progress and its device.
 * StartUpdate resets that state, and GetUpdateState both writes it and reads it, so that a lost
 * connection during an advanced update can be reported as a finished one.
 */
using System;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.FtpDeviceUpdate;

namespace SyveTra.GigabitSystem.Common
{
    public static class FtpDeviceUpdateHelper
    {
        /// <summary>
        /// Public and static, so every method and every caller shares one backend; assigning
        /// another IFtpUpdate switches it for all devices at once.
        /// </summary>
        public static IFtpUpdate operation = new FtpUpdateHelper();

        /// <summary>
        /// 支持升级的类型
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="getResultHandle"></param>
        public static void GetFunctionUpdate(string sn, Action<ResultInfo<Object>> getResultHandle)
        {
            // On success ErrorCode is forced to 0 whatever the access result held, and on failure
            // obj is left unset, so callers tell the two apart by ErrorCode.
            operation.GetFunctionList(sn, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<object> { ErrorCode = 0, obj = result.t });
                }
            }, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<object> { ErrorCode = result.ErrorCode });
                }
            });
        }

        /// <summary>
        /// 文件信息(更新模式),发送更新包版本号是否大于当前设备版本号SendUpdateInfo
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="updateJson"></param>
        /// <param name="getResultHandle"></param>
        public static void GetIsViableUpdate(string sn, PackageDescription updateJson, Action<ResultBase> getResultHandle)
        {
            // IsSucess is true from the success callback and false from the failure callback.
            operation.GetIsViableUpdate(sn, updateJson, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultBase
                    {
                        Sn = result.Sn,
                        IsSucess = true,
                        ErrorCode = result.ErrorCode,
                        Description = result.Description
                    });
                }
            }, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultBase
                    {
                        Sn = result.Sn,
                        IsSucess = false,
                        ErrorCode = result.ErrorCode,
                        Description = result.Description
                    });
                }
            });
        }

        /// <summary>
        /// 文件信息(起始位置)是否存在对应文件GetFileIsExistInfo
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="urlPath"></param>
        /// <param name="getResultHandle"></param>
        public static void IsExistUpdateFile(string sn, UrlPath urlPath, Action<ResultInfo<FileIsExist>> getResultHandle)
        {
            // Reports the FileIsExist payload under ErrorCode 0. A failed query carries only its
            // code, which is distinct from a successful reply saying the file is absent.
            operation.IsExistUpdateFile(sn, urlPath, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<FileIsExist>()
                    {
                        ErrorCode = 0,
                        obj = result.t
                    });
                }
            }, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<FileIsExist>()
                    {
                        ErrorCode = result.ErrorCode
                    });
                }
            });
        }

        /// <summary>
        /// 获取md5,文件信息(起始位置)获取升级/转存文件的MD5 
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="getResultHandle"></param>
        public static void GetUpdateFileMd51(string sn, UrlPath urlPath, Action<ResultInfo<FileMd5>> getResultHandle)
        {
            // Takes the same UrlPath as IsExistUpdateFile and forwards it to GetUpdateFileMd5,
            // returning the FileMd5 payload under ErrorCode 0.
            operation.GetUpdateFileMd5(sn, urlPath, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<FileMd5>()
                    {
                        ErrorCode = 0,
                        obj = result.t
                    });
                }
            }, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<FileMd5>()
                    {
                        ErrorCode = result.ErrorCode
                    });
                }
            });
        }

        /// <summary>
        /// 通知设备开始升级,通知设备开始升级或转存
        ///  * 接受者：设备
        //  * 发送者：ncs/lct
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="updateParam"></param>
        /// <param name="getResultHandle"></param>
        public static void StartUpdate(string sn, TaskJson updateParam, Action<ResultInfo<Object>> getResultHandle)
        {
            // Result mapping follows GetFunctionUpdate; obj holds the access layer's untyped
            // payload.
            operation.StartUpdate(sn, updateParam, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<Object>()
                    {
                        ErrorCode = 0,
                        obj = result.t
                    });
                }
            }, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<Object>()
                    {
                        ErrorCode = result.ErrorCode
                    });
                }
            });
            // This reset runs as soon as the access call returns, without waiting for either
            // callback. A new update on the same device therefore starts from progress 0 and
            // cannot reuse a value above 48 from an earlier run in GetUpdateState's failure
            // branch. Progress recorded for a different device is left alone.
            if (progressSn == sn)
            {
                progress = 0;
            }
        }

        /// <summary>
        /// Holds the last progress seen by any successful GetUpdateState poll, and progressSn the
        /// device it came from; the failure branch below reads it only for that device.
        /// </summary>
        public static int progress = 0;
        /// <summary>
        /// Set together with progress on each successful poll that carries a payload; stays null
        /// until the first such poll.
        /// </summary>
        private static string progressSn;
        /// <summary>
        /// 断连重连
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="port"></param>
        public static void Reconect(string sn, string ip, int port)
        {
            // Blocks the calling thread for 2000 ms after asking the backend to reconnect, and
            // does not check the outcome; GetConectState can be used for that.
            operation.Reconect(sn, ip, port);
            System.Threading.Thread.Sleep(2000);
        }

        /// <summary>
        /// 合成屏升级中，tcp连接状态
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static bool GetConectState(string sn)
        {
            // Read by GetUpdateState's failure branch, where a false result is what lets a failed
            // poll be reported as finished.
            return operation.GetConnectState(sn);
        }

        /// <summary>
        /// 通知设备根据上次协议包结果触发后连接发送协议包指令
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="triggerSource"></param>
        /// <param name="getResultHandle"></param>
        public static void GetUpdateState(string sn, GetProgressData triggerSource, Action<ResultInfo<UpdateState>> getResultHandle)
        {
            // The handler runs before progress is recorded, and recording happens only inside the
            // handler null check, so polling with a null handler never updates progress or
            // progressSn.
            operation.GetUpdateState(sn, triggerSource, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<UpdateState>()
                    {
                        ErrorCode = 0,
                        obj = result.t
                    });
                    // A success without a payload keeps the previous progress and device;
                    // otherwise the state is also printed to the console as JSON.
                    if (result.t != null)
                    {
                        progress = result.t.progress;
                        progressSn = sn;
                        Console.WriteLine(Newtonsoft.Json.JsonConvert.SerializeObject(result.t));
                    }
                }
            }, (result) =>
            {
                if (getResultHandle != null)
                {
                    // A failed poll is turned into a completed update (progress 100, stage 3,
                    // status 0, ErrorCode 0) only when the last progress of this same sn exceeded 48
                    // and the TCP connection is down. For example, a last progress of 49 with a lost
                    // connection reports 100. A last progress of 48 passes the error through.
                    if (progress > 48 && (progressSn == null || progressSn == sn) && !GetConectState(sn))
                    {
                        // The synthesized state is a new object with only progress, stage and
                        // status set; any other UpdateState fields keep their defaults.
                        UpdateState updateState = new UpdateState();
                        updateState.progress = 100;
                        updateState.stage = 3;
                        updateState.status = 0;
                        getResultHandle(new ResultInfo<UpdateState>()
                        {
                            ErrorCode = 0,
                            obj = updateState
                        });
                    }
                    else
                    {
                        // Every other failure passes the access error code through with no
                        // payload.
                        getResultHandle(new ResultInfo<UpdateState>()
                        {
                            ErrorCode = result.ErrorCode
                        });
                    }
                }
            });
        }

        /// <summary>
        /// 获取主控的升级文件版本号
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="getResultHandle"></param>
        public static void GetDeviceVersion(string sn, Action<ResultInfo<FtpJson>> getResultHandle)
        {
            // Same mapping as the other getters, returning the version information as an FtpJson
            // payload.
            operation.GetDeviceVersion(sn, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<FtpJson>()
                    {
                        ErrorCode = 0,
                        obj = result.t
                    });
                }
            }, (result) =>
            {
                if (getResultHandle != null)
                {
                    getResultHandle(new ResultInfo<FtpJson>()
                    {
                        ErrorCode = result.ErrorCode
                    });
                }
            });
        }
    }
}
